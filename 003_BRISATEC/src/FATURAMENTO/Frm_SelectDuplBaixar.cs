/*
 * Loads the participant's receivables with the "A" filter through NG_Duprec once in the
 * constructor and binds them to a multi-select grid that starts with nothing selected. Confirma
 * copies the selected rows' items into duprec. Abandona, an empty selection and a failed load all
 * leave duprec null. Row indexes are used as positions in objListDuprec, so the grid must keep the
 * list's order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    // The participant's open receivables; the rows the user selects come back in duprec (null
    // when none is chosen or the user gives up).
    public partial class Frm_SelectDuplBaixar : Form
    {
        string con;
        List<CL_Duprec> objListDuprec;
        public List<CL_Duprec> duprec { get; private set; }

        public Frm_SelectDuplBaixar(string con, CL_Particip objParticip)
        {
            InitializeComponent();
            this.con = con;
            gvDuplicatas.AutoGenerateColumns = false;
            gvDuplicatas.MultiSelect = true;
            try
            {
                // Without a participant nothing is loaded and objListDuprec stays null, so
                // Confirma returns nothing.
                if (objParticip != null)
                {
                    txtParticip.Text = objParticip.p_clicod + " - " + objParticip.p_nome;
                    objListDuprec = new NG_Duprec().listaDuprec("A", "", objParticip.p_clicod, DateTime.MinValue, DateTime.MinValue, false, false, 0, 0, con);
                    gvDuplicatas.DataSource = objListDuprec;
                    // Clearing the selection after binding means nothing counts as chosen until
                    // the user selects it.
                    gvDuplicatas.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            if (objListDuprec != null && gvDuplicatas.SelectedRows.Count > 0)
            {
                // the chosen titles in the grid's order
                duprec = new List<CL_Duprec>();
                // SelectedRows is not guaranteed to be in grid order, so every row is scanned and
                // its Index is used as the list position.
                foreach (DataGridViewRow row in gvDuplicatas.Rows)
                {
                    if (row.Selected)
                        duprec.Add(objListDuprec.ElementAt(row.Index));
                }
            }
            Close();
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            duprec = null;
            Close();
        }
    }
}
