/*
 * Binds the caller's CL_Movest list to an editable grid whose columns come from the designer. Only
 * the est_cod and est_nome columns are locked; every other bound column accepts typing. Confirming
 * commits the open cell edit and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.FATURAMENTO
{
    // Edits the tax figures of the note's items in a grid; the items are changed in place.
    public partial class Frm_AlteraTotaisMovestProdutos : Form
    {
        string con;
        List<CL_Movest> objListMovest;

        public Frm_AlteraTotaisMovestProdutos(string con, List<CL_Movest> objListMovest)
        {
            InitializeComponent();
            this.con = con;
            this.objListMovest = objListMovest;
            gvItens.AutoGenerateColumns = false;
            gvItens.ReadOnly = false;
            // A null list is swapped for an empty one, so the grid binds with no rows instead of
            // failing.
            gvItens.DataSource = new BindingSource() { DataSource = objListMovest ?? new List<CL_Movest>() };
            foreach (DataGridViewColumn c in gvItens.Columns)
                c.ReadOnly = c.DataPropertyName == "est_cod" || c.DataPropertyName == "est_nome";
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            // Writes the cell still being edited into its bound object; without this, the last
            // typed value is lost on close.
            gvItens.EndEdit();
            Close();
        }
    }
}
