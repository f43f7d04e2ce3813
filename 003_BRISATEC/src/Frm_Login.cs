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
    public class Frm_Login : Form
    {
        public CL_Dalbetor objDalbetor;
        readonly string con;
        readonly TextBox txtEmail = new TextBox { Left = 90, Top = 15, Width = 220, Name = "txtEmail" };
        readonly TextBox txtSenha = new TextBox { Left = 90, Top = 45, Width = 220, Name = "txtSenha", UseSystemPasswordChar = true };
        readonly Label lblErro = new Label { Left = 10, Top = 110, Width = 300, Height = 40, Name = "lblErro", ForeColor = System.Drawing.Color.Red };

        public Frm_Login(string con)
        {
            this.con = con;
            Text = "Login";
            Name = "Frm_Login";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(330, 160);
            Button btnEntrar = new Button { Text = "Entrar", Left = 90, Top = 75, Width = 100, Name = "btnEntrar" };
            btnEntrar.Click += btnEntrar_Click;
            AcceptButton = btnEntrar;
            Controls.AddRange(new Control[] {
                new Label { Text = "E-mail", Left = 10, Top = 18, Width = 75 }, txtEmail,
                new Label { Text = "Senha", Left = 10, Top = 48, Width = 75 }, txtSenha,
                btnEntrar, lblErro });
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
