/*
 * Turns an invoice total into a schedule of up to twelve installment slots. Each slot is a term in
 * days, a due date and an amount, held in the txtPrazoN, txtDtN and txtValorN boxes.
 * verificaDuplicata builds the gross total, stores it in txtTotal, and fills the slots from the
 * payment condition in objCondic. somaCents moves the rounding leftover into the last slot, and
 * limpaVcto resets all twelve. The txtPrazoN_Leave handlers recompute a date when the user edits a
 * term, and they re-split the amounts when that slot's amount is empty. carregarGrid loads the
 * records of the selected participant into a grid; every method logs a failure through
 * NG_Funcoes.gravaErro on con and shows the exception text.
 */
using System;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;
using CLASSE.Criptografia;

namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequis : Form
    {
        /// <summary>
        /// Fills the participant box and replaces the grid contents with the list NG_OServ returns
        /// for objParticip's code. If objParticip is null, the resulting exception goes to the
        /// catch block, which logs and reports it.
        /// </summary>
        private void carregarGrid()
        {
            try
            {
                // Shows the combined code-and-name text; txtParticip_Enter later swaps this for
                // the bare numeric code while the box has focus.
                txtParticip.Text = objParticip.p_codNome;
                int clicod = objParticip.p_clicod;
                // The old binding is dropped first, so if the lookup fails or returns null the
                // grid shows nothing rather than the previous participant's rows.
                gvRequis.DataSource = null;

                DateTime dataI = txtDataI.Text.Trim().Length == 10 ? Convert.ToDateTime(txtDataI.Text) : Convert.ToDateTime("01/01/0001");
                DateTime dataF = txtDataF.Text.Trim().Length == 10 ? Convert.ToDateTime(txtDataF.Text) : Convert.ToDateTime("01/01/0001");
                // The participant's code is the only value taken from the form; every other
                // argument is a fixed literal, and dataI and dataF are not passed.
                objListOserv = new NG_OServ().listar("", con, "", "T", clicod, "0");

                // A null result is treated as a failed lookup: the grid stays unbound and a
                // message is shown.
                if (objListOserv != null)
                {
                    gvRequis.DataSource = objListOserv;
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os OS", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            catch (Exception erro)
            {
                // Logs the full exception text with the current connection and then shows it in a
                // message box; the method returns normally afterwards.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// When the participant box gets focus, its code-and-name text is replaced by the numeric
        /// code alone. With no participant selected, the box keeps whatever it held.
        /// </summary>
        private void txtParticip_Enter(object sender, EventArgs e)
        {
            if (objParticip != null)
            {
                txtParticip.Text = objParticip.p_clicod.ToString();
            }
        }

        /// <summary>
        /// Computes the installment schedule from objCondic. A fixed due date gives one slot. Terms
        /// that are all zero give one slot due today. Otherwise each positive term fills its own
        /// slot and re-splits the amount. Any parse failure in the boxes is caught at the end,
        /// logged and shown.
        /// </summary>
        private void verificaDuplicata()
        {
            try
            {
                double total = Math.Round((Convert.ToDouble(txtValorProdutos.Text) + Convert.ToDouble(txtIpi.Text) + Convert.ToDouble(txtFrete.Text) + Convert.ToDouble(txtDespesa.Text)), 2);
                // txtTotal keeps the gross figure including IPI. somaCents and the Leave handlers
                // reread this box and subtract IPI themselves, so it must be written before they
                // run.
                txtTotal.Text = total.ToString();

                // With c_ipidupl equal to "N", IPI is left out of the amount being split. In the
                // example above, 1080,50 - 50 leaves 1030,50 to spread over the installments.
                if (objCondic.c_ipidupl == "N")
                {
                    total = total - Convert.ToDouble(txtIpi.Text);
                }

                // A fixed date counts as set whenever its short-date text differs from
                // "01/01/0001", the default DateTime. In that case the whole amount goes to slot
                // 1, and the return skips every term-based split below.
                if (objCondic.c_dtafixa.ToShortDateString() != "01/01/0001")
                {
                    // TimeSpan.Days truncates partial days, so a date 9 days and 9 hours ahead
                    // shows a term of 9. A date already past gives a negative term.
                    TimeSpan days = objCondic.c_dtafixa - DateTime.Now;
                    txtPrazo1.Text = days.Days.ToString();
                    txtDt1.Text = objCondic.c_dtafixa.ToShortDateString();
                    txtValor1.Text = total.ToString();
                    return;
                }

                // Only c_cond1 and c_cond2 are tested here. When both are zero, a single
                // installment due today takes the whole amount, and no later term is looked at.
                if (objCondic.c_cond1 == 0 && objCondic.c_cond2 == 0)
                {
                    txtPrazo1.Text = "0";
                    txtDt1.Text = DateTime.Now.ToShortDateString();
                    txtValor1.Text = total.ToString();
                }
                else
                {
                    // The blocks below run in order from term 1 to 12. Each positive term k writes
                    // slot k's term and date, then overwrites slots 1..k with an even k-way split,
                    // so the highest-numbered positive term decides how many installments there
                    // are. For example, 100 with terms 30, 60 and 90 becomes 50/50 after term 2
                    // and 33,33 ×3 after term 3. somaCents then lifts slot 3 to 33,34.
                    if (objCondic.c_cond1 > 0)
                    {
                        txtPrazo1.Text = objCondic.c_cond1.ToString();
                        txtDt1.Text = DateTime.Now.AddDays(objCondic.c_cond1).ToShortDateString();
                        txtValor1.Text = total.ToString();
                    }
                    // The split size is the slot number, not the count of positive terms. With
                    // c_cond1 = 0 and c_cond2 = 30, slots 1 and 2 each get half, but slot 1's term
                    // and date are left untouched.
                    if (objCondic.c_cond2 > 0)
                    {
                        txtPrazo2.Text = objCondic.c_cond2.ToString();
                        txtDt2.Text = DateTime.Now.AddDays(objCondic.c_cond2).ToShortDateString();

                        // Math.Round on a double rounds midpoints to even by default, and each
                        // share is rounded on its own. The shares can therefore miss the total by
                        // a few cents until somaCents corrects the last one.
                        txtValor1.Text = (Math.Round((total / 2), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 2), 2)).ToString();
                        // Called after all the shares are written, because somaCents reads every
                        // slot up to this one to find the leftover.
                        somaCents(2, txtValor2);
                    }
                    if (objCondic.c_cond3 > 0)
                    {
                        txtPrazo3.Text = objCondic.c_cond3.ToString();
                        txtDt3.Text = DateTime.Now.AddDays(objCondic.c_cond3).ToShortDateString();

                        txtValor1.Text = (Math.Round((total / 3), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 3), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 3), 2)).ToString();
                        somaCents(3, txtValor3);
                    }
                    if (objCondic.c_cond4 > 0)
                    {
                        txtPrazo4.Text = objCondic.c_cond4.ToString();
                        txtDt4.Text = DateTime.Now.AddDays(objCondic.c_cond4).ToShortDateString();

                        txtValor1.Text = (Math.Round((total / 4), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 4), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 4), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 4), 2)).ToString();
                        somaCents(4, txtValor4);
                    }
                    if (objCondic.c_cond5 > 0)
                    {
                        txtPrazo5.Text = objCondic.c_cond5.ToString();
                        txtDt5.Text = DateTime.Now.AddDays(objCondic.c_cond5).ToShortDateString();

                        txtValor1.Text = (Math.Round((total / 5), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 5), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 5), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 5), 2)).ToString();
                        txtValor5.Text = (Math.Round((total / 5), 2)).ToString();
                        somaCents(5, txtValor5);
                    }
                    // Six slots show a negative correction. 100 / 6 rounds to 16,67, and six of
                    // these make 100,02, so somaCents lowers slot 6 to 16,65.
                    if (objCondic.c_cond6 > 0)
                    {
                        txtPrazo6.Text = objCondic.c_cond6.ToString();
                        txtDt6.Text = DateTime.Now.AddDays(objCondic.c_cond6).ToShortDateString();

                        txtValor1.Text = (Math.Round((total / 6), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 6), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 6), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 6), 2)).ToString();
                        txtValor5.Text = (Math.Round((total / 6), 2)).ToString();
                        txtValor6.Text = (Math.Round((total / 6), 2)).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (objCondic.c_cond7 > 0)
                    {
                        txtPrazo7.Text = objCondic.c_cond7.ToString();
                        txtDt7.Text = DateTime.Now.AddDays(objCondic.c_cond7).ToShortDateString();

                        txtValor1.Text = (Math.Round((total / 7), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 7), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 7), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 7), 2)).ToString();
                        txtValor5.Text = (Math.Round((total / 7), 2)).ToString();
                        txtValor6.Text = (Math.Round((total / 7), 2)).ToString();
                        txtValor7.Text = (Math.Round((total / 7), 2)).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (objCondic.c_cond8 > 0)
                    {
                        txtPrazo8.Text = objCondic.c_cond8.ToString();
                        txtDt8.Text = DateTime.Now.AddDays(objCondic.c_cond8).ToShortDateString();

                        txtValor1.Text = (Math.Round((total / 8), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 8), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 8), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 8), 2)).ToString();
                        txtValor5.Text = (Math.Round((total / 8), 2)).ToString();
                        txtValor6.Text = (Math.Round((total / 8), 2)).ToString();
                        txtValor7.Text = (Math.Round((total / 8), 2)).ToString();
                        txtValor8.Text = (Math.Round((total / 8), 2)).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (objCondic.c_cond9 > 0)
                    {
                        txtPrazo9.Text = objCondic.c_cond9.ToString();
                        txtDt9.Text = DateTime.Now.AddDays(objCondic.c_cond9).ToShortDateString();

                        txtValor1.Text = (Math.Round((total / 9), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 9), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 9), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 9), 2)).ToString();
                        txtValor5.Text = (Math.Round((total / 9), 2)).ToString();
                        txtValor6.Text = (Math.Round((total / 9), 2)).ToString();
                        txtValor7.Text = (Math.Round((total / 9), 2)).ToString();
                        txtValor8.Text = (Math.Round((total / 9), 2)).ToString();
                        txtValor9.Text = (Math.Round((total / 9), 2)).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (objCondic.c_cond10 > 0)
                    {
                        txtPrazo10.Text = objCondic.c_cond10.ToString();
                        txtDt10.Text = DateTime.Now.AddDays(objCondic.c_cond10).ToShortDateString();

                        txtValor1.Text = (Math.Round((total / 10), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 10), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 10), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 10), 2)).ToString();
                        txtValor5.Text = (Math.Round((total / 10), 2)).ToString();
                        txtValor6.Text = (Math.Round((total / 10), 2)).ToString();
                        txtValor7.Text = (Math.Round((total / 10), 2)).ToString();
                        txtValor8.Text = (Math.Round((total / 10), 2)).ToString();
                        txtValor9.Text = (Math.Round((total / 10), 2)).ToString();
                        txtValor10.Text = (Math.Round((total / 10), 2)).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (objCondic.c_cond11 > 0)
                    {
                        txtPrazo11.Text = objCondic.c_cond11.ToString();
                        txtDt11.Text = DateTime.Now.AddDays(objCondic.c_cond11).ToShortDateString();

                        txtValor1.Text = (Math.Round((total / 11), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 11), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 11), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 11), 2)).ToString();
                        txtValor5.Text = (Math.Round((total / 11), 2)).ToString();
                        txtValor6.Text = (Math.Round((total / 11), 2)).ToString();
                        txtValor7.Text = (Math.Round((total / 11), 2)).ToString();
                        txtValor8.Text = (Math.Round((total / 11), 2)).ToString();
                        txtValor9.Text = (Math.Round((total / 11), 2)).ToString();
                        txtValor10.Text = (Math.Round((total / 11), 2)).ToString();
                        txtValor11.Text = (Math.Round((total / 11), 2)).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Term 12 is the last slot. A condition can produce at most twelve
                    // installments, and slots above the highest positive term keep whatever they
                    // held before.
                    if (objCondic.c_cond12 > 0)
                    {
                        txtPrazo12.Text = objCondic.c_cond12.ToString();
                        txtDt12.Text = DateTime.Now.AddDays(objCondic.c_cond12).ToShortDateString();

                        txtValor1.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor5.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor6.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor7.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor8.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor9.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor10.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor11.Text = (Math.Round((total / 12), 2)).ToString();
                        txtValor12.Text = (Math.Round((total / 12), 2)).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception exc) { NG_Funcoes.gravaErro(exc.ToString(), con); MessageBox.Show("ERRO: " + exc.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Makes slots 1..parcela add up exactly to the amount being split by adding the difference
        /// to txtParcela, normally the last slot. A parcela of 0 sums nothing, so the whole amount
        /// is added to the box; values above 12 behave like 12.
        /// </summary>
        private void somaCents(int parcela, NumericBox.NumericBox txtParcela)
        {
            try
            {
                double parciais = 0;
                // The checks add up rather than exclude each other: parcela = 3 passes the first
                // three tests and adds slots 1, 2 and 3.
                if (parcela >= 1)
                {
                    parciais = parciais + Convert.ToDouble(txtValor1.Text);
                }
                if (parcela >= 2)
                {
                    parciais = parciais + Convert.ToDouble(txtValor2.Text);
                }
                if (parcela >= 3)
                {
                    parciais = parciais + Convert.ToDouble(txtValor3.Text);
                }
                if (parcela >= 4)
                {
                    parciais = parciais + Convert.ToDouble(txtValor4.Text);
                }
                if (parcela >= 5)
                {
                    parciais = parciais + Convert.ToDouble(txtValor5.Text);
                }
                if (parcela >= 6)
                {
                    parciais = parciais + Convert.ToDouble(txtValor6.Text);
                }
                if (parcela >= 7)
                {
                    parciais = parciais + Convert.ToDouble(txtValor7.Text);
                }
                if (parcela >= 8)
                {
                    parciais = parciais + Convert.ToDouble(txtValor8.Text);
                }
                if (parcela >= 9)
                {
                    parciais = parciais + Convert.ToDouble(txtValor9.Text);
                }
                if (parcela >= 10)
                {
                    parciais = parciais + Convert.ToDouble(txtValor10.Text);
                }
                if (parcela >= 11)
                {
                    parciais = parciais + Convert.ToDouble(txtValor11.Text);
                }
                if (parcela >= 12)
                {
                    parciais = parciais + Convert.ToDouble(txtValor12.Text);
                }
                // Rebuilds the amount being split the same way the callers do: the gross txtTotal,
                // less IPI when c_ipidupl is "N". If either box changed after the split, the whole
                // difference lands in txtParcela as well.
                double total = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    total = total - Convert.ToDouble(txtIpi.Text);
                }
                // The leftover can be positive or negative. For example 100 - 99,99 = 0,01, while
                // 100 - 100,02 = -0,02.
                parciais = total - parciais;
                // The leftover is added to the box's current amount instead of replacing it, and
                // the sum is not rounded again before it is written back.
                txtParcela.Text = (Convert.ToDouble(txtParcela.Text) + parciais).ToString();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets all twelve slots: term "0", empty date and amount "0". verificaDuplicata writes
        /// only up to the highest positive term, so slots above it keep their earlier contents
        /// unless this runs first.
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
                // The Leave handlers treat an amount as unfilled only when its text reads exactly
                // "0,00".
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
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        /// <summary>
        /// Runs when focus leaves the first term box. A term of exactly "0" changes nothing. Any
        /// other value recomputes slot 1's due date and, if slot 1 has no amount, puts the whole
        /// amount there.
        /// </summary>
        private void txtPrazo1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo1.Text != "0")
                {
                    // Same amount as in verificaDuplicata: gross txtTotal, with IPI removed when
                    // c_ipidupl is "N".
                    double total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    // Dots are stripped before parsing, so a grouped entry like "1.000" becomes
                    // 1000 days. Text that is still not an integer, including an empty box, throws
                    // and is reported by the catch block. The date counts from today, not from any
                    // invoice date.
                    txtDt1.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo1.Text.Replace(".", ""))).ToShortDateString();


                    // An amount the user has typed in slot 1 is kept; only the exact "0,00" text
                    // is replaced.
                    if (txtValor1.Text == "0,00")
                    {
                        // The first installment takes the whole total from txtTotal, with the
                        // IPI deduction applied in verificaDuplicata.
                        txtValor1.Text = (Math.Round((total), 2)).ToString();
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the first-term handler, except that an empty slot 2 triggers a two-way split.
        /// That split overwrites slot 1 as well, even if the user had typed an amount there.
        /// </summary>
        private void txtPrazo2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo2.Text != "0")
                {
                    // The total is read gross from txtTotal. As in somaCents, IPI is taken out
                    // when c_ipidupl is "N" before the split.
                    double total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt2.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo2.Text.Replace(".", ""))).ToShortDateString();
                    // Only slot 2's amount is checked; slot 1's content plays no part in the
                    // decision to re-split.
                    if (txtValor2.Text == "0,00")
                    {
                        txtValor1.Text = (Math.Round((total / 2), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 2), 2)).ToString();
                        // For example 100,01 splits into two rounded halves, and somaCents then
                        // adjusts slot 2 so the two add back to 100,01.
                        somaCents(2, txtValor2);
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes slot 3's due date. If slot 3's amount reads "0,00", it re-splits the amount
        /// three ways over slots 1 to 3, overwriting slots 1 and 2.
        /// </summary>
        private void txtPrazo3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo3.Text != "0")
                {
                    double total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt3.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo3.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor3.Text == "0,00")
                    {
                        txtValor1.Text = (Math.Round((total / 3), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 3), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 3), 2)).ToString();
                        // With 100, each share is 33,33, and somaCents raises slot 3 to 33,34 so
                        // the three add to 100.
                        somaCents(3, txtValor3);
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes slot 4's due date. If slot 4's amount reads "0,00", it re-splits the amount
        /// four ways over slots 1 to 4, overwriting any earlier amounts in them.
        /// </summary>
        private void txtPrazo4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo4.Text != "0")
                {
                    double total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt4.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo4.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor4.Text == "0,00")
                    {
                        txtValor1.Text = (Math.Round((total / 4), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 4), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 4), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 4), 2)).ToString();
                        // With 100,03, each rounded quarter is 25,01 and four make 100,04, so
                        // somaCents lowers slot 4 to 25,00.
                        somaCents(4, txtValor4);
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes slot 5's due date. If slot 5's amount reads "0,00", it re-splits the amount
        /// five ways over slots 1 to 5; slots 6 to 12 are not touched.
        /// </summary>
        private void txtPrazo5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo5.Text != "0")
                {
                    double total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt5.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo5.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor5.Text == "0,00")
                    {
                        txtValor1.Text = (Math.Round((total / 5), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 5), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 5), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 5), 2)).ToString();
                        txtValor5.Text = (Math.Round((total / 5), 2)).ToString();
                        // Five even shares of 100 are exactly 20 each, so the leftover is zero and
                        // slot 5 stays at 20.
                        somaCents(5, txtValor5);
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes slot 6's due date. If slot 6's amount reads "0,00", it re-splits the amount
        /// six ways over slots 1 to 6, with the same IPI deduction as the other handlers.
        /// </summary>
        private void txtPrazo6_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo6.Text != "0")
                {
                    double total = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        total = total - Convert.ToDouble(txtIpi.Text);
                    }
                    // The term is read from the box as typed, not from objCondic, so a user-edited
                    // term moves this due date without changing the payment condition.
                    txtDt6.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo6.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor6.Text == "0,00")
                    {
                        txtValor1.Text = (Math.Round((total / 6), 2)).ToString();
                        txtValor2.Text = (Math.Round((total / 6), 2)).ToString();
                        txtValor3.Text = (Math.Round((total / 6), 2)).ToString();
                        txtValor4.Text = (Math.Round((total / 6), 2)).ToString();
                        txtValor5.Text = (Math.Round((total / 6), 2)).ToString();
                        txtValor6.Text = (Math.Round((total / 6), 2)).ToString();
                        // With 100, six shares of 16,67 add to 100,02, so somaCents sets slot 6 to
                        // 16,65.
                        somaCents(6, txtValor6);
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
