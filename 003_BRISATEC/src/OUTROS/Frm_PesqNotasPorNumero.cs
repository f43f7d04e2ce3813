/*
 * Looks up notes by number as soon as the form is built and decides the outcome when it is first
 * shown. The constructor calls buscarListaNotas with only the number and tiponf taken from the
 * caller and fixed values for every other argument. OnShown closes at once with no match or takes
 * the single match, so the grid stays open only when two or more notes come back. A double-click
 * picks a row, and Sair returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.PESQUISAS
{
    // The notes with a given number (of the kind tiponf, as NG_Movnf.buscarListaNotas reads it);
    // a single note is taken at once, several are offered in the grid. The chosen one comes back
    // in Movnf (null for none).
    public partial class Frm_PesqNotasPorNumero : Form
    {
        string con;
        List<CL_Movnf> objListNotas;
        public CL_Movnf Movnf { get; private set; }

        public Frm_PesqNotasPorNumero(string con, long nota, string tiponf)
        {
            InitializeComponent();
            this.con = con;
            gvNotas.AutoGenerateColumns = false;
            // The box is read-only and only shows the number being searched.
            txtNota.Text = nota.ToString();
            try
            {
                // If this throws, objListNotas stays null, and OnShown then treats it the same as
                // no match.
                objListNotas = new NG_Movnf().buscarListaNotas(nota, 0, "", tiponf, DateTime.MinValue, DateTime.MinValue, "T", 0, "nf_data", 0, 0, "TODOS", "", "", "", 0, "", "", "", 0, 0, con);
                gvNotas.DataSource = objListNotas;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // For example, 0 rows shows the warning and leaves Movnf null, 1 row is taken without
            // asking, and 3 rows leave the grid open.
            if (objListNotas == null || objListNotas.Count == 0)
            {
                MessageBox.Show("Nota não encontrada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }
            else if (objListNotas.Count == 1)
            {
                Movnf = objListNotas[0];
                Close();
            }
        }

        private void gvNotas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && objListNotas != null)
            {
                // The row index matches the list position because the grid is bound directly to
                // objListNotas.
                Movnf = objListNotas.ElementAt(e.RowIndex);
                Close();
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Movnf = null;
            Close();
        }
    }
}
