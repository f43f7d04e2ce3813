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
    public partial class Frm_CadastraItensImportacao : Form
    {
        public CL_Est est { get; private set; }

        readonly CL_Movest objMovest;

        public Frm_CadastraItensImportacao(CL_Movest objMovest, CL_Particip objFornec, CL_Empresa objEmpresa, string con)
        {
            InitializeComponent();
            this.objMovest = objMovest;
            Text = "Cadastrar item da importação" + (objFornec != null ? " - " + objFornec.p_nome : "");
            txtCodigo.Text = objEmpresa != null ? objEmpresa.emp_prxite.ToString() : "";
            txtNome.Text = objMovest.est_nome;
            txtQtde.Text = objMovest.mov_qtdade.ToString();
            txtTanque.Text = objMovest.mov_tanque.ToString();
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
