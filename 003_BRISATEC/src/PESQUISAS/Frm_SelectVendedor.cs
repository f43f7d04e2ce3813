/*
 * Loads every seller into the grid as soon as the form is built, with an empty filter, so the list
 * stays fixed while it is open; OK, a double click on a row or Enter in the grid call selecionar,
 * which takes con_cod from the current row and closes with OK.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Picks the seller or courier of an order (Cons_PedidoDelivery): the sellers from
    /// NG_Convenio in a list; a double click or OK puts the code in vendedor, closing without a
    /// pick leaves 0.
    /// </summary>
    public partial class Frm_SelectVendedor : Form
    {
        public int vendedor { get; private set; }

        string con;

        public Frm_SelectVendedor(string con)
        {
            InitializeComponent();
            this.con = con;
            gvVendedor.AutoGenerateColumns = false;

            try
            {
                var lista = new NG_Convenio().listar("", con);
                // On a null list the message shows and null is bound, leaving the grid empty; a
                // thrown error is logged with gravaErro and shown, and the form can still be
                // opened.
                if (lista == null)
                    MessageBox.Show("Erro ao listar os vendedores", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                gvVendedor.DataSource = lista;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void gvVendedor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // -1 means the header row.
            if (e.RowIndex >= 0)
            {
                selecionar();
            }
        }

        private void gvVendedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                selecionar();
            }
        }

        void selecionar()
        {
            // With no current row, as with an empty list, the dialog stays open and vendedor is
            // unchanged.
            if (gvVendedor.CurrentRow == null) return;
            vendedor = ((CL_Convenio)gvVendedor.CurrentRow.DataBoundItem).con_cod;
            DialogResult = DialogResult.OK;
        }
    }
}
