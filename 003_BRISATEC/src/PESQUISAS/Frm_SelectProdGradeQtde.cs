using System;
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
    public partial class Frm_SelectProdGradeQtde : Form
    {
        public CL_ProdGradeQtde grade { get; private set; }

        public Frm_SelectProdGradeQtde(string con, List<CL_ProdGradeQtde> lista)
        {
            InitializeComponent();
            gvGrade.AutoGenerateColumns = false;
            gvGrade.DataSource = lista;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            selecionar();
        }

        private void gvGrade_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                selecionar();
            }
        }

        void selecionar()
        {
            if (gvGrade.CurrentRow == null) return;
            grade = (CL_ProdGradeQtde)gvGrade.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }
    }
}
