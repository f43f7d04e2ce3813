/*
 * Fills a read-only grid with the product's pumps open today. Confirma takes the current row's
 * pump from that list, sets the typed amount on it and closes. Abandona closes with no choice, so
 * callers read bico after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    // The pumps (bicos) of a fuel product open today; the chosen one comes back in bico with the
    // amount filled in b_vlrabastec (null when none is chosen).
    public partial class Dig_BicoFaturamento : Form
    {
        string con;
        List<CL_Bico> objListBico;
        public CL_Bico bico { get; private set; }

        public Dig_BicoFaturamento(CL_Est objEst, string con)
        {
            InitializeComponent();
            this.con = con;
            gvBicos.AutoGenerateColumns = false;
            txtProduto.Text = objEst.est_cod + " - " + objEst.est_nome;
            try
            {
                // DateTime.Now.Date drops the time of day, so the query is for today's date only.
                // If it throws, objListBico stays null and the grid stays empty, which
                // btnConfirma_Click checks for.
                objListBico = new NG_Bico().listarBicosCombData(objEst.est_cod, DateTime.Now.Date, con);
                gvBicos.DataSource = objListBico;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnConfirma_Click(object sender, EventArgs e)
        {
            if (gvBicos.CurrentRow == null || objListBico == null || objListBico.Count == 0)
            {
                MessageBox.Show("Selecione o bico", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The grid is bound straight to objListBico, so a row's index is the same as its
            // position in the list.
            bico = objListBico.ElementAt(gvBicos.CurrentRow.Index);
            bico.b_vlrabastec = Convert.ToDouble(txtValor.Text);
            Close();
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            bico = null;
            Close();
        }
    }
}
