/*
 * Lists card transactions for a date range and returns the one the user picks. The constructor
 * stores the connection and status filter, puts today's date in both boxes and loads the grid at
 * once. After that, only the search button reloads it, using whatever dates are typed.
 * objListMovtef is the same list bound to the grid, so a grid row index is also a list index.
 * Double-click and Selecionar both go through one handler, which sets movtef and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    // Lists the card transactions of a period (by default today) whose validation status is the
    // one asked for ("T" for any) and hands back the chosen one in movtef (null if none).
    public partial class Frm_PesqMovTef : Form
    {
        string con;
        string tipo;
        List<CL_Movtef> objListMovtef;
        public CL_Movtef movtef { get; private set; }

        public Frm_PesqMovTef(string con, string tipo)
        {
            InitializeComponent();
            this.con = con;
            this.tipo = tipo;
            // Without this, the bound grid would add a column for every public property of
            // CL_Movtef alongside the designer's columns.
            gvMovtef.AutoGenerateColumns = false;
            txtDataI.Text = DateTime.Now.ToShortDateString();
            txtDataF.Text = DateTime.Now.ToShortDateString();
            carregarGrid();
        }

        void carregarGrid()
        {
            try
            {
                DateTime dataI, dataF;
                // Both dates must parse; if either fails, the grid keeps the rows of the last
                // search.
                if (!DateTime.TryParse(txtDataI.Text, out dataI) || !DateTime.TryParse(txtDataF.Text, out dataF))
                {
                    MessageBox.Show("Informe as datas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                objListMovtef = new NG_Movtef().listar(dataI, dataF, tipo, con);
                // Unbinding first means a null result leaves an empty grid rather than the
                // previous search's rows.
                gvMovtef.DataSource = null;
                if (objListMovtef != null)
                    gvMovtef.DataSource = objListMovtef;
                else
                    MessageBox.Show("Não foi possível buscar as transações", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            carregarGrid();
        }

        private void gvMovtef_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && objListMovtef != null)
            {
                // The grid is bound directly to this list, so the row index picks the matching
                // item.
                movtef = objListMovtef.ElementAt(e.RowIndex);
                Close();
            }
        }

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            // Passes the current row's index so this button behaves exactly like a double-click on
            // that row.
            if (gvMovtef.CurrentRow != null)
                gvMovtef_CellDoubleClick(sender, new DataGridViewCellEventArgs(0, gvMovtef.CurrentRow.Index));
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            // Clears any earlier selection so the caller gets null.
            movtef = null;
            Close();
        }
    }
}
