/*
 * Search parses the participant code and both dates, then queries the notes with the model text
 * and an "S"/"N" flag taken from the checkbox. The list it returns is both the grid's data source
 * and kept in objListNotas, so confirm can turn selected row indexes back into the same objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    // Authorised notes of a participant in a period, to be referenced by the note being issued;
    // the rows selected come back in movnfs (null when the user gives up).
    public partial class Frm_NotaRef : Form
    {
        string con;
        List<CL_Movnf> objListNotas;
        public List<CL_Movnf> movnfs { get; private set; }

        public Frm_NotaRef(string con)
        {
            InitializeComponent();
            this.con = con;
            // Only the designer columns are shown, each bound through its DataPropertyName.
            gvNotas.AutoGenerateColumns = false;
            gvNotas.MultiSelect = true;
            // The blank first entry sends an empty model to the search.
            cmbModelo.Items.AddRange(new object[] { "", "55", "65" });
            cmbModelo.SelectedIndex = 0;
            // The default period runs from one month ago to today.
            txtDataI.Text = DateTime.Now.AddMonths(-1).ToShortDateString();
            txtDataF.Text = DateTime.Now.ToShortDateString();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            try
            {
                int clicod;
                DateTime dataI, dataF;
                // Any of the three failing to parse stops before querying.
                if (!int.TryParse(txtParticip.Text.Replace(".", "").Trim(), out clicod) || !DateTime.TryParse(txtDataI.Text, out dataI) || !DateTime.TryParse(txtDataF.Text, out dataF))
                {
                    MessageBox.Show("Informe o participante e o período", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                objListNotas = new NG_Movnf().buscarNotasReferenciar(clicod, dataI, dataF, cmbModelo.Text, chkEmpresa.Checked ? "S" : "N", con);
                gvNotas.DataSource = objListNotas;
                // Nothing counts as chosen until the user picks rows.
                gvNotas.ClearSelection();
                // A null result also empties the grid before the error is shown.
                if (objListNotas == null)
                    MessageBox.Show("Não foi possível buscar as notas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            // With no rows selected, movnfs stays null and the form still closes.
            if (objListNotas != null && gvNotas.SelectedRows.Count > 0)
            {
                // the chosen notes in the grid's order
                movnfs = new List<CL_Movnf>();
                // row.Index is the position in objListNotas because the grid shows that list as
                // bound.
                foreach (DataGridViewRow row in gvNotas.Rows)
                {
                    if (row.Selected)
                        movnfs.Add(objListNotas.ElementAt(row.Index));
                }
            }
            Close();
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            // Null tells the caller that no note was chosen.
            movnfs = null;
            Close();
        }
    }
}
