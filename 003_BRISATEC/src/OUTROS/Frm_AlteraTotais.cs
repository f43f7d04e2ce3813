using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.OUTROS
{
    /// <summary>
    /// Lets the user type the invoice totals by hand (products, ICMS base/rate/value, ST base and
    /// value, IPI, freight, insurance, other expenses, discount and invoice total). OK writes them
    /// onto the invoice given; movnf is that same invoice, unchanged when the dialog is cancelled.
    /// </summary>
    public class Frm_AlteraTotais : Form
    {
        public CL_Movnf movnf { get; private set; }

        readonly string con;
        static readonly string[,] campos = {
            { "Total dos produtos", "nf_totiten" }, { "Base do ICMS", "nf_baseicm" }, { "Alíquota ICMS", "nf_aliq" },
            { "Valor do ICMS", "nf_toticm" }, { "Base do ICMS ST", "nf_subtri" }, { "Valor do ICMS ST", "nf_icmsub" },
            { "Valor do IPI", "nf_totipi" }, { "Frete", "nf_frete" }, { "Seguro", "nf_seguro" },
            { "Outras despesas", "nf_acesso" }, { "Desconto", "nf_totdesc" }, { "Total da nota", "nf_totnota" } };
        readonly TextBox[] txtCampos = new TextBox[campos.GetLength(0)];

        public Frm_AlteraTotais(string con, CL_Movnf objMovnf)
        {
            this.con = con;
            movnf = objMovnf;
            Text = "Altera Totais";
            Name = "Frm_AlteraTotais";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            int linhas = campos.GetLength(0);
            ClientSize = new System.Drawing.Size(300, 30 * linhas + 55);
            for (int i = 0; i < linhas; i++)
            {
                object valor = typeof(CL_Movnf).GetProperty(campos[i, 1]).GetValue(objMovnf);
                txtCampos[i] = new TextBox { Left = 150, Top = 10 + 30 * i, Width = 140, Name = "txt" + campos[i, 1], TextAlign = HorizontalAlignment.Right,
                    Text = Convert.ToDouble(valor).ToString("N2") };
                Controls.Add(new Label { Text = campos[i, 0], Left = 10, Top = 13 + 30 * i, Width = 135 });
                Controls.Add(txtCampos[i]);
            }
            Button btnOk = new Button { Text = "OK", Left = 110, Top = 30 * linhas + 18, Width = 85 };
            Button btnCancela = new Button { Text = "Cancelar", Left = 205, Top = 30 * linhas + 18, Width = 85, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            AcceptButton = btnOk;
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { btnOk, btnCancela });
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                double[] valores = new double[txtCampos.Length];
                for (int i = 0; i < txtCampos.Length; i++)
                {
                    if (!double.TryParse(txtCampos[i].Text, out valores[i]))
                    {
                        MessageBox.Show("Valor inválido: " + campos[i, 0], "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCampos[i].Focus();
                        return;
                    }
                }
                for (int i = 0; i < txtCampos.Length; i++)
                    typeof(CL_Movnf).GetProperty(campos[i, 1]).SetValue(movnf, valores[i]);
                DialogResult = DialogResult.OK;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
