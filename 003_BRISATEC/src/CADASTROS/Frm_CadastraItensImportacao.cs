using System;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.OUTROS
{
    /// <summary>
    /// Splits an imported NF-e item into a product of its own: the user gives the product code
    /// (the company's next item number by default), names, the quantity taken from the item, the
    /// sale price and the tank. Confirma hands them back in est; the caller saves the product.
    /// Closing without confirming leaves est null.
    /// </summary>
    public class Frm_CadastraItensImportacao : Form
    {
        public CL_Est est { get; private set; }

        readonly CL_Movest objMovest;
        readonly TextBox txtCodigo = new TextBox { Name = "txtCodigo", MaxLength = 20 };
        readonly TextBox txtNome = new TextBox { Name = "txtNome", MaxLength = 120 };
        readonly TextBox txtNome2 = new TextBox { Name = "txtNome2", MaxLength = 120 };
        readonly NumericBox.NumericBox txtQtde = new NumericBox.NumericBox { Name = "txtQtde", NoDigitsAfterDecimalSymbol = 4 };
        readonly NumericBox.NumericBox txtVenda = new NumericBox.NumericBox { Name = "txtVenda", NoDigitsAfterDecimalSymbol = 4 };
        readonly NumericBox.NumericBox txtTanque = new NumericBox.NumericBox { Name = "txtTanque", NoDigitsAfterDecimalSymbol = 0 };

        public Frm_CadastraItensImportacao(CL_Movest objMovest, CL_Particip objFornec, CL_Empresa objEmpresa, string con)
        {
            this.objMovest = objMovest;
            Text = "Cadastrar item da importação" + (objFornec != null ? " - " + objFornec.p_nome : "");
            Name = "Frm_CadastraItensImportacao";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 230);
            Control[] campos = { txtCodigo, txtNome, txtNome2, txtQtde, txtVenda, txtTanque };
            string[] rotulos = { "Código do produto", "Nome", "Complemento", "Quantidade", "Preço de venda", "Tanque" };
            for (int i = 0; i < campos.Length; i++)
            {
                Controls.Add(new Label { Text = rotulos[i] + ":", Left = 10, Top = 15 + i * 28, Width = 120 });
                campos[i].Left = 135;
                campos[i].Top = 12 + i * 28;
                campos[i].Width = (campos[i] == txtNome || campos[i] == txtNome2) ? 370 : 120;
                Controls.Add(campos[i]);
            }
            txtCodigo.Text = objEmpresa != null ? objEmpresa.emp_prxite.ToString() : "";
            txtNome.Text = objMovest.est_nome;
            txtQtde.Text = objMovest.mov_qtdade.ToString();
            txtTanque.Text = objMovest.mov_tanque.ToString();
            Button btnConfirma = new Button { Text = "Confirma", Left = 320, Top = 195, Width = 90, Name = "btnConfirma" };
            Button btnSair = new Button { Text = "Sair", Left = 415, Top = 195, Width = 90, Name = "btnSair", DialogResult = DialogResult.Cancel };
            btnConfirma.Click += btnConfirma_Click;
            CancelButton = btnSair;
            Controls.Add(btnConfirma);
            Controls.Add(btnSair);
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            double qtde = txtQtde.Text == "" ? 0 : Convert.ToDouble(txtQtde.Text);
            if (txtCodigo.Text.Trim() == "" || txtNome.Text.Trim() == "")
            {
                MessageBox.Show("Informe o código e o nome do produto", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The split part cannot be empty nor take more than the item holds.
            if (qtde <= 0 || qtde > objMovest.mov_qtdade)
            {
                MessageBox.Show("Quantidade deve ser maior que zero e no máximo " + objMovest.mov_qtdade, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            est = new CL_Est();
            est.est_cod = txtCodigo.Text.Trim();
            est.est_nome = txtNome.Text.Trim();
            est.est_nome2 = txtNome2.Text.Trim();
            est.est_qtde = qtde;
            est.est_pcven = txtVenda.Text == "" ? 0 : Convert.ToDouble(txtVenda.Text);
            est.est_tanque = txtTanque.Text == "" ? 0 : Convert.ToInt32(Convert.ToDouble(txtTanque.Text));
            DialogResult = DialogResult.OK;
        }
    }
}
