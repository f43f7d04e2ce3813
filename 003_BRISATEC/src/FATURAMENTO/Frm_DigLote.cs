/*
 * The constructor loads the batches with balance for est_cod into the grid. A double-click copies
 * one row into the three text boxes. Confirming checks them and writes them into the CL_Est passed
 * in, which the caller reads back through est after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.OUTROS
{
    // Batch of a product on the note: a batch with balance is picked from the grid, or number,
    // manufacture and expiry dates are typed. They go back in est_nrlote / est_fablote /
    // est_vallote of est; the number stays empty when the user gives up.
    public partial class Frm_DigLote : Form
    {
        string con;
        List<CL_Lote> objListLote;
        public CL_Est est { get; private set; }

        public Frm_DigLote(string con, CL_Est objEst)
        {
            InitializeComponent();
            this.con = con;
            est = objEst;
            gvLotes.AutoGenerateColumns = false;
            txtProduto.Text = objEst.est_cod + " - " + objEst.est_nome;
            // If loading fails, the error is logged and shown, objListLote stays null and the form
            // still opens with an empty grid.
            try
            {
                objListLote = new NG_Lote().buscaSaldoLote(objEst.est_cod, con);
                gvLotes.DataSource = objListLote;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvLotes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give row -1; a failed load leaves no list to index.
            if (e.RowIndex < 0 || objListLote == null)
                return;
            // The row index is used as the position in the bound list, so it relies on the grid
            // keeping the list's own order.
            CL_Lote lote = objListLote.ElementAt(e.RowIndex);
            txtNrLote.Text = lote.l_nrlote;
            txtFabricacao.Text = lote.l_fabric.ToShortDateString();
            txtValidade.Text = lote.l_validade.ToShortDateString();
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            DateTime fab, val;
            // A blank batch number or a date that does not parse stops the save, so est is left
            // untouched and the form stays open.
            if (txtNrLote.Text.Trim() == "" || !DateTime.TryParse(txtFabricacao.Text, out fab) || !DateTime.TryParse(txtValidade.Text, out val))
            {
                MessageBox.Show("Informe o lote, a fabricação e a validade", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            est.est_nrlote = txtNrLote.Text.Trim();
            est.est_fablote = fab;
            est.est_vallote = val;
            Close();
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            // Only the number is cleared; any batch dates already in est are kept.
            est.est_nrlote = "";
            Close();
        }
    }
}
