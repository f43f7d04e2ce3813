using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Picks one of a participant's extra addresses from the list the caller read. The address is
    /// read from partCompl; closing without a pick leaves it null.
    /// </summary>
    public partial class Frm_SelectPesqPartCompl : Form
    {
        public CL_Partcomplende partCompl { get; private set; }

        public Frm_SelectPesqPartCompl()
        {
            InitializeComponent();
            gvCompl.AutoGenerateColumns = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void gvCompl_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                selecionar();
            }
        }

        /// <summary>
        /// The participant only titles the dialog; con is taken as the callers pass it.
        /// </summary>
        public DialogResult ShowDialog(CL_Particip objParticip, List<CL_Partcomplende> lista, string con)
        {
            Text = "Endereços adicionais" + (objParticip == null ? "" : " - " + objParticip.p_clicod + " - " + objParticip.p_nome);
            gvCompl.DataSource = lista;
            return ShowDialog();
        }

        void selecionar()
        {
            if (gvCompl.CurrentRow == null) return;
            partCompl = (CL_Partcomplende)gvCompl.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
