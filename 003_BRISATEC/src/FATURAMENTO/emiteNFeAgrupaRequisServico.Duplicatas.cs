/*
 * Builds the invoice's instalment schedule of up to twelve slots, each with a term in days, a due
 * date and a value, from the payment condition in objCondic and the amounts typed on the form.
 * verificaDuplicata adds products, IPI, freight and expenses into txtTotal. It then picks a
 * fixed-date, cash or split-term layout. somaCents reads txtTotal and the filled value boxes back
 * and moves the rounding remainder onto the last instalment, and limpaVcto resets every slot. The
 * term boxes' Leave handlers recompute a slot's due date and, when that slot's value reads 0,00,
 * spread the total again over the slots up to it. All working state lives in the text boxes and
 * objCondic, so txtTotal must hold the total before somaCents or any Leave handler runs.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using BRISATEC.ComprasCanc;
using FontAwesome.Sharp;
using NEGOCIO;
using WinFormAnimation;

namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequisServico : Form
    {

       
        /// <summary>
        /// On focus, replaces the participant box text with the p_clicod value of the participant
        /// held in objParticip. With objParticip null, the typed text stays as it is.
        /// </summary>
        private void txtParticip_Enter(object sender, EventArgs e)
        {
            if (objParticip != null)
            {
                txtParticip.Text = objParticip.p_clicod.ToString();
            }
        }


        #region FUNCTIONS

        #region SOBRECARGA

        /// <summary>
        /// Three cases are checked in order. A set c_dtafixa gives one instalment due on that date.
        /// c_cond1 and c_cond2 both zero give one instalment due today with term 0. Otherwise each
        /// positive c_condN fills slot N and spreads the amount evenly over slots 1 to N. The
        /// blocks run one after another and each rewrites the values from slot 1 up, so the highest
        /// positive c_condN decides how many parts the amount is split into. Slots above it are not
        /// touched here.
        /// </summary>
        private void verificaDuplicata()
        {

            try
            {
                double valorTotal = Math.Round(Convert.ToDouble(txtValorProdutos.Text) + Convert.ToDouble(txtIpi.Text) + Convert.ToDouble(txtFrete.Text) + Convert.ToDouble(txtDespesa.Text), 2);

                // txtTotal keeps the full sum including IPI. somaCents and the Leave handlers read
                // it back and apply the IPI rule again themselves.
                txtTotal.Text = valorTotal.ToString();
                // With c_ipidupl "N" the IPI stays out of the instalments. In the example above,
                // 1100 - 50 leaves 1050 to split, while txtTotal still shows 1100.
                if (objCondic.c_ipidupl == "N")
                {
                    valorTotal -= Convert.ToDouble(txtIpi.Text);
                }

                // An unset c_dtafixa is recognised by its short date text being 01/01/0001. That
                // is how DateTime's default value prints under a day/month/year or month/day/year
                // short date format.
                if (objCondic.c_dtafixa.ToShortDateString() != "01/01/0001")
                {
                    // The difference is measured from this moment and TimeSpan.Days drops the
                    // partial day. A fixed date of tomorrow at midnight, seen at 15:00 today, is 9
                    // hours away and gives a term of 0. A past date gives a negative term.
                    TimeSpan result = objCondic.c_dtafixa - DateTime.Now;
                    txtPrazo1.Text = result.Days.ToString();
                    txtDt1.Text = objCondic.c_dtafixa.ToShortDateString();
                    // The whole amount goes into slot 1 as a single instalment, so no remainder
                    // step is needed.
                    txtValor1.Text = valorTotal.ToString();
                }
                else
                {
                    // Both first terms at zero means payment on the day: one instalment, dated
                    // today, for the whole amount.
                    if (objCondic.c_cond1 == 0 && objCondic.c_cond2 == 0)
                    {

                        txtPrazo1.Text = "0";
                        txtDt1.Text = DateTime.Now.ToShortDateString();
                        txtValor1.Text = valorTotal.ToString();
                    }
                    else
                    {
                        // With one term, slot 1 gets the whole amount. Any later positive term
                        // overwrites this value below.
                        if (objCondic.c_cond1 > 0)
                        {
                            txtPrazo1.Text = objCondic.c_cond1.ToString();
                            txtDt1.Text = DateTime.Now.AddDays(objCondic.c_cond1).ToShortDateString();
                            txtValor1.Text = valorTotal.ToString();
                        }
                        // From here each block fills its own term and date, rewrites every value
                        // up to its slot with the amount divided by its count, and passes its last
                        // box to somaCents. Example: 100 over two gives 50 and 50 with nothing
                        // left over.
                        if (objCondic.c_cond2 > 0)
                        {
                            txtPrazo2.Text = objCondic.c_cond2.ToString();
                            txtDt2.Text = DateTime.Now.AddDays(objCondic.c_cond2).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 2, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 2, 2)).ToString();
                            somaCents(2, txtValor2);

                        }
                        // Example: 100 over three rounds to 33.33 each, and somaCents finds 99.99
                        // against 100 and raises slot 3 to 33.34. For 200 the parts round up to
                        // 66.67, the sum is 200.01, and slot 3 drops to 66.66.
                        if (objCondic.c_cond3 > 0)
                        {
                            txtPrazo3.Text = objCondic.c_cond3.ToString();
                            txtDt3.Text = DateTime.Now.AddDays(objCondic.c_cond3).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 3, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 3, 2)).ToString();
                            txtValor3.Text = (Math.Round(valorTotal / 3, 2)).ToString();
                            somaCents(3, txtValor3);
                        }
                        // Same pattern for four parts; the values written here replace the halves
                        // or thirds set by the blocks above.
                        if (objCondic.c_cond4 > 0)
                        {
                            txtPrazo4.Text = objCondic.c_cond4.ToString();
                            txtDt4.Text = DateTime.Now.AddDays(objCondic.c_cond4).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 4, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 4, 2)).ToString();
                            txtValor3.Text = (Math.Round(valorTotal / 4, 2)).ToString();
                            txtValor4.Text = (Math.Round(valorTotal / 4, 2)).ToString();
                            somaCents(4, txtValor4);
                        }
                        if (objCondic.c_cond5 > 0)
                        {
                            txtPrazo5.Text = objCondic.c_cond5.ToString();
                            txtDt5.Text = DateTime.Now.AddDays(objCondic.c_cond5).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 5, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 5, 2)).ToString();
                            txtValor3.Text = (Math.Round(valorTotal / 5, 2)).ToString();
                            txtValor4.Text = (Math.Round(valorTotal / 5, 2)).ToString();
                            txtValor5.Text = (Math.Round(valorTotal / 5, 2)).ToString();
                            somaCents(5, txtValor5);
                        }
                        if (objCondic.c_cond6 > 0)
                        {
                            txtPrazo6.Text = objCondic.c_cond6.ToString();
                            txtDt6.Text = DateTime.Now.AddDays(objCondic.c_cond6).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 6, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 6, 2)).ToString();
                            txtValor3.Text = (Math.Round(valorTotal / 6, 2)).ToString();
                            txtValor4.Text = (Math.Round(valorTotal / 6, 2)).ToString();
                            txtValor5.Text = (Math.Round(valorTotal / 6, 2)).ToString();
                            txtValor6.Text = (Math.Round(valorTotal / 6, 2)).ToString();
                            somaCents(6, txtValor6);
                        }
                        // Example: 100 over seven gives 14.29 each, 100.03 in all, so somaCents
                        // lowers slot 7 to 14.26.
                        if (objCondic.c_cond7 > 0)
                        {
                            txtPrazo7.Text = objCondic.c_cond7.ToString();
                            txtDt7.Text = DateTime.Now.AddDays(objCondic.c_cond7).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 7, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 7, 2)).ToString();
                            txtValor3.Text = (Math.Round(valorTotal / 7, 2)).ToString();
                            txtValor4.Text = (Math.Round(valorTotal / 7, 2)).ToString();
                            txtValor5.Text = (Math.Round(valorTotal / 7, 2)).ToString();
                            txtValor6.Text = (Math.Round(valorTotal / 7, 2)).ToString();
                            txtValor7.Text = (Math.Round(valorTotal / 7, 2)).ToString();
                            somaCents(7, txtValor7);
                        }
                        if (objCondic.c_cond8 > 0)
                        {
                            txtPrazo8.Text = objCondic.c_cond8.ToString();
                            txtDt8.Text = DateTime.Now.AddDays(objCondic.c_cond8).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 8, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 8, 2)).ToString();
                            txtValor3.Text = (Math.Round(valorTotal / 8, 2)).ToString();
                            txtValor4.Text = (Math.Round(valorTotal / 8, 2)).ToString();
                            txtValor5.Text = (Math.Round(valorTotal / 8, 2)).ToString();
                            txtValor6.Text = (Math.Round(valorTotal / 8, 2)).ToString();
                            txtValor7.Text = (Math.Round(valorTotal / 8, 2)).ToString();
                            txtValor8.Text = (Math.Round(valorTotal / 8, 2)).ToString();
                            somaCents(8, txtValor8);
                        }
                        if (objCondic.c_cond9 > 0)
                        {
                            txtPrazo9.Text = objCondic.c_cond9.ToString();
                            txtDt9.Text = DateTime.Now.AddDays(objCondic.c_cond9).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 9, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 9, 2)).ToString();
                            txtValor3.Text = (Math.Round(valorTotal / 9, 2)).ToString();
                            txtValor4.Text = (Math.Round(valorTotal / 9, 2)).ToString();
                            txtValor5.Text = (Math.Round(valorTotal / 9, 2)).ToString();
                            txtValor6.Text = (Math.Round(valorTotal / 9, 2)).ToString();
                            txtValor7.Text = (Math.Round(valorTotal / 9, 2)).ToString();
                            txtValor8.Text = (Math.Round(valorTotal / 9, 2)).ToString();
                            txtValor9.Text = (Math.Round(valorTotal / 9, 2)).ToString();
                            somaCents(9, txtValor9);
                        }
                        // Example: 1000 over ten gives exactly 100 each, and somaCents adds
                        // nothing.
                        if (objCondic.c_cond10 > 0)
                        {
                            txtPrazo10.Text = objCondic.c_cond10.ToString();
                            txtDt10.Text = DateTime.Now.AddDays(objCondic.c_cond10).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 10, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 10, 2)).ToString();
                            txtValor3.Text = (Math.Round(valorTotal / 10, 2)).ToString();
                            txtValor4.Text = (Math.Round(valorTotal / 10, 2)).ToString();
                            txtValor5.Text = (Math.Round(valorTotal / 10, 2)).ToString();
                            txtValor6.Text = (Math.Round(valorTotal / 10, 2)).ToString();
                            txtValor7.Text = (Math.Round(valorTotal / 10, 2)).ToString();
                            txtValor8.Text = (Math.Round(valorTotal / 10, 2)).ToString();
                            txtValor9.Text = (Math.Round(valorTotal / 10, 2)).ToString();
                            txtValor10.Text = (Math.Round(valorTotal / 10, 2)).ToString();
                            somaCents(10, txtValor10);
                        }
                        if (objCondic.c_cond11 > 0)
                        {
                            txtPrazo11.Text = objCondic.c_cond11.ToString();
                            txtDt11.Text = DateTime.Now.AddDays(objCondic.c_cond11).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            txtValor3.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            txtValor4.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            txtValor5.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            txtValor6.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            txtValor7.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            txtValor8.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            txtValor9.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            txtValor10.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            txtValor11.Text = (Math.Round(valorTotal / 11, 2)).ToString();
                            somaCents(11, txtValor11);
                        }
                        // Example: 100 over twelve gives 8.33 each, 99.96 in all, so slot 12
                        // becomes 8.37.
                        if (objCondic.c_cond12 > 0)
                        {
                            txtPrazo12.Text = objCondic.c_cond12.ToString();
                            txtDt12.Text = DateTime.Now.AddDays(objCondic.c_cond12).ToShortDateString();
                            txtValor1.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor2.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor3.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor4.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor5.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor6.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor7.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor8.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor9.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor10.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor11.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            txtValor12.Text = (Math.Round(valorTotal / 12, 2)).ToString();
                            somaCents(12, txtValor12);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Any parse failure lands here. The exception text goes with the connection con to
                // NG_Funcoes.gravaErro and is then shown. Slots written before the failure keep
                // their new text.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gives the last instalment whatever separates the payable total from the sum of slots 1
        /// to parcela, so the parts add up exactly. The total is read again from txtTotal under the
        /// same IPI rule that verificaDuplicata and the Leave handlers use, so those callers and
        /// this method must apply that rule alike. The remainder is negative when the even parts
        /// round up. txtParcela is expected to be the box of slot parcela, but the adjustment goes
        /// into whichever box is passed.
        /// </summary>
        private void somaCents(int parcela, NumericBox.NumericBox txtParcela)
        {
            try
            {

                // A parcela above 12 sums the same slots as 12. A parcela of 0 or less sums
                // nothing, so the whole payable total would be added to txtParcela.
                double parciais = 0;
                if (parcela >= 1)
                {
                    parciais += Convert.ToDouble(txtValor1.Text);
                }
                if (parcela >= 2)
                {
                    parciais += Convert.ToDouble(txtValor2.Text);
                }
                if (parcela >= 3)
                {
                    parciais += Convert.ToDouble(txtValor3.Text);
                }
                if (parcela >= 4)
                {
                    parciais += Convert.ToDouble(txtValor4.Text);
                }
                if (parcela >= 5)
                {
                    parciais += Convert.ToDouble(txtValor5.Text);
                }
                if (parcela >= 6)
                {
                    parciais += Convert.ToDouble(txtValor6.Text);
                }
                if (parcela >= 7)
                {
                    parciais += Convert.ToDouble(txtValor7.Text);
                }
                if (parcela >= 8)
                {
                    parciais += Convert.ToDouble(txtValor8.Text);
                }
                if (parcela >= 9)
                {
                    parciais += Convert.ToDouble(txtValor9.Text);
                }
                if (parcela >= 10)
                {
                    parciais += Convert.ToDouble(txtValor10.Text);
                }
                if (parcela >= 11)
                {
                    parciais += Convert.ToDouble(txtValor11.Text);
                }
                if (parcela >= 12)
                {
                    parciais += Convert.ToDouble(txtValor12.Text);
                }

                // Parsed in the current culture like the values above. A failure here aborts the
                // adjustment and leaves the even parts as the caller wrote them.
                double total = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    total -= Convert.ToDouble(txtIpi.Text);
                }

                // parciais now holds the leftover. For a total of 100 and three parts of 33.33, it
                // is 0.01.
                parciais = (total - parciais);
                // The leftover is added to the box's current text rather than replacing it, so the
                // box must already hold its even share.
                txtParcela.Text = (Convert.ToDouble(txtParcela.Text) + parciais).ToString();
            }
            catch (Exception ex)
            {

                // Parse errors are logged through NG_Funcoes.gravaErro and shown, as in
                // verificaDuplicata.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets all twelve slots to an empty schedule: terms and values to 0 and dates to blank
        /// text. Only the text boxes change; objCondic and txtTotal are left alone.
        /// </summary>
        private void limpaVcto()
        {
            try
            {
                txtPrazo1.Text = "0";
                txtPrazo2.Text = "0";
                txtPrazo3.Text = "0";
                txtPrazo4.Text = "0";
                txtPrazo5.Text = "0";
                txtPrazo6.Text = "0";
                txtPrazo7.Text = "0";
                txtPrazo8.Text = "0";
                txtPrazo9.Text = "0";
                txtPrazo10.Text = "0";
                txtPrazo11.Text = "0";
                txtPrazo12.Text = "0";
                txtDt1.Text = "";
                txtDt2.Text = "";
                txtDt3.Text = "";
                txtDt4.Text = "";
                txtDt5.Text = "";
                txtDt6.Text = "";
                txtDt7.Text = "";
                txtDt8.Text = "";
                txtDt9.Text = "";
                txtDt10.Text = "";
                txtDt11.Text = "";
                txtDt12.Text = "";
                // Values are set to the text 0, whereas the Leave handlers below test for the
                // exact text 0,00.
                txtValor1.Text = "0";
                txtValor2.Text = "0";
                txtValor3.Text = "0";
                txtValor4.Text = "0";
                txtValor5.Text = "0";
                txtValor6.Text = "0";
                txtValor7.Text = "0";
                txtValor8.Text = "0";
                txtValor9.Text = "0";
                txtValor10.Text = "0";
                txtValor11.Text = "0";
                txtValor12.Text = "0";
            }
            catch (Exception ex)
            {

                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region VALIDACOES SALVAR
        /// <summary>
        /// When focus leaves the first term box, recomputes its due date from today. If slot 1
        /// still reads 0,00, it is filled with the whole payable total. A term of exactly 0 skips
        /// both steps and leaves date and value unchanged.
        /// </summary>
        private void txtPrazo1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo1.Text != "0")
                {
                    // The total comes from txtTotal, so that box must already be filled. An empty
                    // txtTotal throws and is reported by the catch.
                    var total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total -= Convert.ToDouble(txtIpi.Text);
                    }
                    // Dots are removed before parsing, so a term shown as 1.000 becomes 1000 days.
                    // A blank term passes the 0 test above and then fails to parse here. Example:
                    // a term of 30 gives a date 30 days from today.
                    txtDt1.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo1.Text.Replace(".", ""))).ToShortDateString();
                    // Only the exact text 0,00 counts as unfilled; an amount the user typed is
                    // kept.
                    if(txtValor1.Text == "0,00"){
                      // This uses txtTotal, less the IPI when c_ipidupl is "N".
                      txtValor1.Text = Math.Round(total,2).ToString();
                    }
                }
            
        }
            catch (Exception ex)
            {

                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps for slot 2. An unfilled slot 2 spreads the total in halves over slots 1 and
        /// 2, overwriting slot 1 even if it held a typed amount.
        /// </summary>
        private void txtPrazo2_Leave(object sender, EventArgs e)
        {
            try { 
                if (txtPrazo2.Text != "0")
                {
                    var total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total -= Convert.ToDouble(txtIpi.Text);
                    }
                    // The date depends only on this box's term and today. Example: a term of 60
                    // gives today plus 60 days, whatever slot 1 holds.
                    txtDt2.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo2.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor2.Text == "0,00")
                    {
                        // Here total follows the same IPI rule as somaCents, so the last
                        // instalment absorbs only the rounding cents.
                        txtValor1.Text = Math.Round(total / 2, 2).ToString();
                        txtValor2.Text = Math.Round(total / 2, 2).ToString();
                        // With an even number of cents the halves match and the remainder is zero.
                        // With an odd cent, each half falls on a half-cent before rounding, and
                        // this call moves the resulting difference onto slot 2.
                        somaCents(2, txtValor2);
                    }
                }
                }
                catch (Exception ex)
                {

                    NG_Funcoes.gravaErro(ex.ToString(), con);
                    MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
    }

        /// <summary>
        /// Slot 3 version. An unfilled slot 3 splits the total into thirds over slots 1 to 3,
        /// replacing whatever those slots held.
        /// </summary>
        private void txtPrazo3_Leave(object sender, EventArgs e)
        {
            try { 
                if (txtPrazo3.Text != "0")
                {
                    var total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        // Example: a total of 1100 with IPI 50 and c_ipidupl "N" leaves 1050,
                        // which splits into 350 each with no remainder.
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt3.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo3.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor3.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(total / 3, 2).ToString();
                        txtValor2.Text = Math.Round(total / 3, 2).ToString();
                        txtValor3.Text = Math.Round(total / 3, 2).ToString();
                        // Example: 10 over three gives 3.33 each, 9.99 in all, so slot 3 becomes
                        // 3.34.
                        somaCents(3, txtValor3);
                    }
                }
                }
                catch (Exception ex)
                {

                    NG_Funcoes.gravaErro(ex.ToString(), con);
                    MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
}

        /// <summary>
        /// Slot 4 version. An unfilled slot 4 splits the total into quarters over slots 1 to 4,
        /// replacing any amounts typed in slots 1 to 3.
        /// </summary>
        private void txtPrazo4_Leave(object sender, EventArgs e)
        {
            try { 
                if (txtPrazo4.Text != "0")
                {
                    var total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt4.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo4.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor4.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(total / 4, 2).ToString();
                        txtValor2.Text = Math.Round(total / 4, 2).ToString();
                        txtValor3.Text = Math.Round(total / 4, 2).ToString();
                        txtValor4.Text = Math.Round(total / 4, 2).ToString();
                        // Example: 100 over four is exactly 25 each, so the remainder is zero.
                        somaCents(4, txtValor4);
                    }
                }
            }
            catch (Exception ex)
            {

                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
}

        /// <summary>
        /// Slot 5 version. The split covers slots 1 to 5 and leaves higher slots as they were;
        /// somaCents does not count their values against the total.
        /// </summary>
        private void txtPrazo5_Leave(object sender, EventArgs e)
        {
            try { 
                if (txtPrazo5.Text != "0")
                {
                    var total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt5.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo5.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor5.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(total / 5, 2).ToString();
                        txtValor2.Text = Math.Round(total / 5, 2).ToString();
                        txtValor3.Text = Math.Round(total / 5, 2).ToString();
                        txtValor4.Text = Math.Round(total / 5, 2).ToString();
                        txtValor5.Text = Math.Round(total / 5, 2).ToString();
                        // Example: 10.01 over five gives 2.00 each, 10.00 in all, so slot 5
                        // becomes 2.01.
                        somaCents(5, txtValor5);
                    }
                }
                }
                catch (Exception ex)
                {

                    NG_Funcoes.gravaErro(ex.ToString(), con);
                    MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
}

        /// <summary>
        /// Slot 6 version, splitting the payable total into sixths over slots 1 to 6 when slot 6
        /// reads 0,00.
        /// </summary>
        private void txtPrazo6_Leave(object sender, EventArgs e)
        {
            try { 
                if (txtPrazo6.Text != "0")
                {
                    var total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt6.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo6.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor6.Text == "0,00")
                    {


                        txtValor1.Text = Math.Round(total / 6, 2).ToString();
                        txtValor2.Text = Math.Round(total / 6, 2).ToString();
                        txtValor3.Text = Math.Round(total / 6, 2).ToString();
                        txtValor4.Text = Math.Round(total / 6, 2).ToString();
                        txtValor5.Text = Math.Round(total / 6, 2).ToString();
                        txtValor6.Text = Math.Round(total / 6, 2).ToString();
                        // Example: 100 over six gives 16.67 each, 100.02 in all, so slot 6 drops
                        // to 16.65.
                        somaCents(6, txtValor6);
                    }
                }
            }
            catch (Exception ex)
            {

                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
}

        /// <summary>
        /// Slot 7 version, splitting the payable total into sevenths over slots 1 to 7 when slot 7
        /// reads 0,00.
        /// </summary>
        private void txtPrazo7_Leave(object sender, EventArgs e)
        {
            try { 
                if (txtPrazo7.Text != "0")
                {
                    var total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt7.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo7.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor7.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(total / 7, 2).ToString();
                        txtValor2.Text = Math.Round(total / 7, 2).ToString();
                        txtValor3.Text = Math.Round(total / 7, 2).ToString();
                        txtValor4.Text = Math.Round(total / 7, 2).ToString();
                        txtValor5.Text = Math.Round(total / 7, 2).ToString();
                        txtValor6.Text = Math.Round(total / 7, 2).ToString();
                        txtValor7.Text = Math.Round(total / 7, 2).ToString();
                        // Example: 70 over seven is 10 each. 100 gives 14.29 each, and slot 7
                        // becomes 14.26, the same result verificaDuplicata reaches.
                        somaCents(7, txtValor7);
                    }
                }
            }
            catch (Exception ex)
            {

                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion

    }

}
