/*
 * Splits the credit of paid deliveries across their matching multiples, within a date range the
 * user types. On the button click the two masked dates are parsed, and NG_Entrega.buscaMultiplas
 * lists the deliveries to process. For each one, buscaMultiplaAwb finds the related entries by
 * sender, AWB and client code. The credit is divided evenly among the paid delivery and its
 * multiples, and the multiples are updated in memory. They are then handed, together with an
 * UPDATE for the paid delivery, to atualizaMultiplas, and a failure is reported per AWB while the
 * loop goes on.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.LOGISTICA
{
    public partial class Frm_AcertaMultiplas : Form
    {
        #region Propriedades
        /// <summary>
        /// Passed in by the caller and handed unchanged to every NG_Entrega call.
        /// </summary>
        string con;
        #endregion
        #region Métodos
        public Frm_AcertaMultiplas(string con)
        {
            this.con = con;
            InitializeComponent();
        }

        /// <summary>
        /// Método que permite com que cada campo (controles da tela), receba o foco ao se pressionar Enter. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_AcertaMultiplas_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Enter reaches this handler before the focused
            // control. Suppressing the key stops its default action, and Shift+Enter moves focus
            // backwards.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }
        #endregion

        private void btnAcertar_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank or partial masked dates throw here and land in the catch, so nothing is
                // queried.
                DateTime dtIni = Convert.ToDateTime(txtDataI.Text);
                DateTime dtFim = Convert.ToDateTime(txtDataF.Text);

                List<CL_Entrega> objListEnt = new NG_Entrega().buscaMultiplas(dtIni, dtFim, con);

                if (objListEnt != null)
                {
                    foreach(CL_Entrega objEnt in objListEnt)
                    {
                        List<CL_Entrega> objListMul = new NG_Entrega().buscaMultiplaAwb(objEnt.e_remetent, objEnt.e_awb, objEnt.e_clicod, dtIni, dtFim, con);

                        // An empty list means there are no multiples, and the delivery is skipped
                        // without a message; only null is reported as a listing failure.
                        if(objListMul != null && objListMul.Count > 0)
                        {
                            // The paid delivery counts as one share: a credit of 90 with 2
                            // multiples gives 90 / 3 = 30 for each.
                            Double valMul = objEnt.e_vlrcredito / (objListMul.Count + 1);
                            objEnt.e_vlrmultip = objEnt.e_vlrcredito;

                            foreach(CL_Entrega objMul in objListMul)
                            {
                                objMul.e_situac = "R";
                                objMul.e_recebido = objEnt.e_recebido;
                                objMul.e_fatura = objEnt.e_fatura;
                                objMul.e_vlrcredito = valMul;
                                objMul.e_multipla = objEnt.e_awb;
                                objMul.e_vlrmultip = objEnt.e_vlrcredito;
                            }

                            // Double.ToString follows the current culture, so a decimal comma is
                            // swapped for the dot SQL expects. The WHERE clause matches the paid
                            // delivery itself, not other deliveries that share its AWB number.
                            string sqlMul = "UPDATE entregas SET e_vlrcredito=" + valMul.ToString().Replace(",", ".") + ", e_vlrmultip=" + objEnt.e_vlrcredito.ToString().Replace(",", ".") +
                                " WHERE e_id=" + objEnt.e_id;

                            // The result must be exactly "OK"; any other text counts as a failure
                            // for this AWB only.
                            string retMul = NG_Entrega.atualizaMultiplas(objListMul, sqlMul, con);

                            if(retMul != "OK")
                            {
                                MessageBox.Show("Não foi possível atualizar as múltiplas da AWB: " + objEnt.e_awb, "ERRO",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }else if(objListMul == null)
                        {
                            MessageBox.Show("Não foi possível listr as múltiplas da AWB: " + objEnt.e_awb, "ERRO",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // Shown once after the loop, even when some AWBs reported errors. An exception
                    // inside the loop stops the remaining deliveries and skips this message.
                    MessageBox.Show("Fim da Verificação", "Atençõ",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }else
                {
                    MessageBox.Show("Erro ao buscar as entregas", "ERRO",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }catch(Exception ex)
            {
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
