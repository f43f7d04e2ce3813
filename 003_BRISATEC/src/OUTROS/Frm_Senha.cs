using System;
using System.Windows.Forms;
using NEGOCIO;

namespace BRISATEC.OUTROS
{
    /// <summary>
    /// Asks for a manager's password to release an operation. The five flags ("S"/"N") are the
    /// manager rights the password's user must hold (system, stock, finance, sales, accounting),
    /// checked by NG_Funcoes.confereSenhaGer. senha is true only after a password passes; a wrong
    /// one keeps the dialog open, and closing it leaves senha false.
    /// </summary>
    public partial class Frm_Senha : Form
    {
        public bool senha { get; private set; }

        readonly string con, u_gersis, u_gerest, u_gerfin, u_gerven, u_gerctb;

        public Frm_Senha(string con, string u_gersis, string u_gerest, string u_gerfin, string u_gerven, string u_gerctb)
        {
            InitializeComponent();
            this.con = con;
            this.u_gersis = u_gersis;
            this.u_gerest = u_gerest;
            this.u_gerfin = u_gerfin;
            this.u_gerven = u_gerven;
            this.u_gerctb = u_gerctb;
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (new NG_Funcoes().confereSenhaGer(txtSenha.Text, u_gersis, u_gerest, u_gerfin, u_gerven, u_gerctb, con))
                {
                    senha = true;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Senha incorreta", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtSenha.Text = "";
                    txtSenha.Focus();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
