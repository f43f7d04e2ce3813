using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Picks one of a participant's extra addresses from the list the caller read. The address is
    /// read from partCompl; closing without a pick leaves it null.
    /// </summary>
    public class Frm_SelectPesqPartCompl : Form
    {
        public CL_Partcomplende partCompl { get; private set; }

        readonly DataGridView gvCompl = new DataGridView { Left = 10, Top = 10, Width = 660, Height = 300, Name = "gvCompl",
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Frm_SelectPesqPartCompl()
        {
            Name = "Frm_SelectPesqPartCompl";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(680, 360);
            gvCompl.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Código", DataPropertyName = "pc_codigo", Width = 60 });
            gvCompl.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Nome", DataPropertyName = "pc_nome", Width = 180 });
            gvCompl.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Endereço", DataPropertyName = "pc_ende", Width = 180 });
            gvCompl.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Nº", DataPropertyName = "pc_nr", Width = 50 });
            gvCompl.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Cidade", DataPropertyName = "pc_cida", Width = 110 });
            gvCompl.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "UF", DataPropertyName = "pc_uf", Width = 35 });
            Button btnOk = new Button { Text = "OK", Left = 490, Top = 322, Width = 85, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancela = new Button { Text = "Cancelar", Left = 585, Top = 322, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnOk.Click += (s, e) => selecionar();
            gvCompl.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { gvCompl, btnOk, btnCancela });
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
