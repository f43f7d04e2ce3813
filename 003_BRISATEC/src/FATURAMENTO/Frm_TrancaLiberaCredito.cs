using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    // Shows the customer's credit position before a sale: the limit, what is overdue, the open
    // duplicates, orders and requisitions, and the credit left.
    public partial class Frm_TrancaLiberaCredito : Form
    {
        string con;
        int codPedido;

        public Frm_TrancaLiberaCredito(double limite, double vlAtraso, double vlAberto, double vlPedido, double vlRequis, int codPedido, string con)
        {
            InitializeComponent();
            this.con = con;
            this.codPedido = codPedido;
            txtLimite.Text = limite.ToString("N2");
            txtAtraso.Text = vlAtraso.ToString("N2");
            txtAberto.Text = vlAberto.ToString("N2");
            txtPedidos.Text = vlPedido.ToString("N2");
            txtRequisicoes.Text = vlRequis.ToString("N2");
            txtDisponivel.Text = (limite - vlAtraso - vlAberto - vlPedido - vlRequis).ToString("N2");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
