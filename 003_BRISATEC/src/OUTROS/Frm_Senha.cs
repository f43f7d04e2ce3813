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
    public class Frm_Senha : Form
    {
        public bool senha { get; private set; }

        readonly string con, u_gersis, u_gerest, u_gerfin, u_gerven, u_gerctb;
        readonly TextBox txtSenha = new TextBox { Left = 10, Top = 35, Width = 260, Name = "txtSenha", UseSystemPasswordChar = true };

        public Frm_Senha(string con, string u_gersis, string u_gerest, string u_gerfin, string u_gerven, string u_gerctb)
        {
            this.con = con;
            this.u_gersis = u_gersis;
            this.u_gerest = u_gerest;
            this.u_gerfin = u_gerfin;
            this.u_gerven = u_gerven;
            this.u_gerctb = u_gerctb;
            Text = "Liberação";
            Name = "Frm_Senha";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(280, 110);
            Button btnOk = new Button { Text = "OK", Left = 90, Top = 72, Width = 85 };
            Button btnCancela = new Button { Text = "Cancelar", Left = 185, Top = 72, Width = 85, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            AcceptButton = btnOk;
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { new Label { Text = "Senha do gerente", Left = 10, Top = 12, Width = 260 }, txtSenha, btnOk, btnCancela });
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
