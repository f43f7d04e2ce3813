using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;

namespace BRISATEC.PESQUISAS
{
    /// <summary>
    /// Picks one colour/size row of a product's grid from the list the caller read with
    /// NG_ProdGradeQtde.listar (con is taken as the callers pass it). The row is read from grade;
    /// closing without a pick leaves it null.
    /// </summary>
    public class Frm_SelectProdGradeQtde : Form
    {
        public CL_ProdGradeQtde grade { get; private set; }

        readonly DataGridView gvGrade = new DataGridView { Left = 10, Top = 10, Width = 500, Height = 260, Name = "gvGrade",
            AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Frm_SelectProdGradeQtde(string con, List<CL_ProdGradeQtde> lista)
        {
            Text = "Selecione a Grade";
            Name = "Frm_SelectProdGradeQtde";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 320);
            gvGrade.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Produto", DataPropertyName = "q_estcod", Width = 100 });
            gvGrade.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Cor", DataPropertyName = "q_nomecor", Width = 140 });
            gvGrade.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Tamanho", DataPropertyName = "q_nometamanh", Width = 120 });
            gvGrade.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Saldo", DataPropertyName = "q_saldo", Width = 90, DefaultCellStyle = { Format = "N3" } });
            Button btnOk = new Button { Text = "OK", Left = 330, Top = 282, Width = 85, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancela = new Button { Text = "Cancelar", Left = 425, Top = 282, Width = 85, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnOk.Click += (s, e) => selecionar();
            gvGrade.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selecionar(); };
            CancelButton = btnCancela;
            Controls.AddRange(new Control[] { gvGrade, btnOk, btnCancela });
            gvGrade.DataSource = lista;
        }

        void selecionar()
        {
            if (gvGrade.CurrentRow == null) return;
            grade = (CL_ProdGradeQtde)gvGrade.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
