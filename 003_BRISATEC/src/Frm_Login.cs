using System;
using System.Windows.Forms;
using BANCO;
using CLASSE;
using NEGOCIO;

namespace BRISATEC
{
    /// <summary>
    /// Asks for the user's e-mail and password and checks them with NG_Login.validaLogin. A failed
    /// check shows the reason (u_conectou) and keeps the dialog open.
    /// </summary>
    public partial class Frm_Login : Form
    {
        public CL_Dalbetor objDalbetor;
        readonly string con;

        public Frm_Login(string con)
        {
            InitializeComponent();
            this.con = con;
        }

        void btnEntrar_Click(object sender, EventArgs e)
        {
            DB_Funcoes.DesmontaConexao(con);
            CL_Dalbetor usuario = new NG_Login().validaLogin(new CL_Login { u_login = txtEmail.Text.Trim(), u_senha = txtSenha.Text });
            if (usuario.u_conectou == "OK")
            {
                objDalbetor = usuario;
                DialogResult = DialogResult.OK;
            }
            else
            {
                lblErro.Text = usuario.u_conectou;
            }
        }
    }
}
