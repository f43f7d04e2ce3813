/*
 * Builds the invoice's installment schedule from what the user types in the form. Leaving a days
 * box for installments 7 through 12 sets that installment's due date from today. If its amount box
 * still reads 0,00, the handler also splits the total evenly over amount boxes 1 to N. Leaving
 * amount box 1 or 2 keeps the boxes already typed and spreads what remains of the total over the
 * later boxes. Every handler starts from txtTotal, less txtIpi when objCondic.c_ipidupl is "N",
 * calls somaCents after each split, and logs and shows parse errors instead of letting them
 * escape.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using RJCodeUI_M1;
using System.Net.Mail;
using NEGOCIO;
using RestSharp;

namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequis : Form
    {
        /// <summary>
        /// Runs when focus leaves the seventh days box: it sets the seventh due date and, only
        /// while the seventh amount is untouched, resets all seven amounts to an even share.
        /// </summary>
        private void txtPrazo7_Leave(object sender, EventArgs e)
        {
            try
            {
                // A days value of exactly "0" means the seventh installment is not in use, so
                // neither its date nor any amount is changed.
                if (txtPrazo7.Text != "0")
                {
                    // Parsing uses the current culture, which the "0,00" tests below assume has a
                    // comma decimal separator; empty or non-numeric text throws and jumps to the
                    // catch before the date is set.
                    double valFinal = Convert.ToDouble(txtTotal.Text);
                    // The flag only decides whether the IPI box is taken out of the amount to be
                    // split; any other value, including null, keeps the full total.
                    if (objCondic.c_ipidupl == "N")
                    {
                        valFinal = valFinal - Convert.ToDouble(txtIpi.Text);
                    }
                    // Dots are stripped first so a grouped entry like "1.000" parses as 1000 days;
                    // a negative number gives a past date, and text with letters throws a
                    // FormatException.
                    txtDt7.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo7.Text.Replace(".", ""))).ToShortDateString();

                    // This is an exact text match, so an amount box holding "0", "" or any typed
                    // value skips the split and only the date is refreshed; when it does match,
                    // boxes 1 to 6 are overwritten even if the user filled them earlier.
                    if (txtValor7.Text == "0,00")
                    {
                        // This splits the total, less the excise tax when c_ipidupl is "N".
                        // Math.Round uses banker's
                        // rounding by default. For example, 100,00 / 7 = 14,2857... gives 14,29
                        // seven times, which sums to 100,03. The difference is passed to somaCents
                        // along with the last box.
                        txtValor1.Text = Math.Round(valFinal / 7, 2).ToString();
                        txtValor2.Text = Math.Round(valFinal / 7, 2).ToString();
                        txtValor3.Text = Math.Round(valFinal / 7, 2).ToString();
                        txtValor4.Text = Math.Round(valFinal / 7, 2).ToString();
                        txtValor5.Text = Math.Round(valFinal / 7, 2).ToString();
                        txtValor6.Text = Math.Round(valFinal / 7, 2).ToString();
                        txtValor7.Text = Math.Round(valFinal / 7, 2).ToString();
                        // The first argument is the installment count and the second is the box
                        // that closes the schedule; both must agree with the number of boxes just
                        // filled.
                        somaCents(7, txtValor7);
                    }
                }
            }
            catch (Exception myerror)
            {
                // The full exception text, with its stack trace, is stored through the form's con
                // and then shown, so a bad entry never leaves the Leave event with an unhandled
                // exception.
                NG_Funcoes.gravaErro(myerror.ToString(), con);
                MessageBox.Show("ERRO: " + myerror.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as the seventh days box but for eight installments.
        /// </summary>
        private void txtPrazo8_Leave(object sender, EventArgs e)
        {
            try
            {

                if (txtPrazo8.Text != "0")
                {
                    // As in the seventh handler, the total and IPI are parsed before the date, so
                    // a bad total leaves the eighth date box unchanged.
                    double valFinal = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        valFinal = valFinal - Convert.ToDouble(txtIpi.Text);
                    }
                    // The date is counted from the moment focus leaves, not from any invoice date,
                    // so leaving the box again on another day moves it.
                    txtDt8.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo8.Text.Replace(".", ""))).ToShortDateString();

                    if (txtValor8.Text == "0,00")
                    {
                        // Eight divides many totals exactly: 100,00 / 8 gives 12,50 eight times,
                        // summing back to 100,00 with nothing left for somaCents to settle.
                        txtValor1.Text = Math.Round(valFinal / 8, 2).ToString();
                        txtValor2.Text = Math.Round(valFinal / 8, 2).ToString();
                        txtValor3.Text = Math.Round(valFinal / 8, 2).ToString();
                        txtValor4.Text = Math.Round(valFinal / 8, 2).ToString();
                        txtValor5.Text = Math.Round(valFinal / 8, 2).ToString();
                        txtValor6.Text = Math.Round(valFinal / 8, 2).ToString();
                        txtValor7.Text = Math.Round(valFinal / 8, 2).ToString();
                        txtValor8.Text = Math.Round(valFinal / 8, 2).ToString();
                        // Called with 8 and the eighth box, the last one written above.
                        somaCents(8, txtValor8);
                    }
                }
            }
            catch (Exception myerror)
            {
                NG_Funcoes.gravaErro(myerror.ToString(), con);
                MessageBox.Show("ERRO: " + myerror.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Nine-installment version; here the date is written before the total is read, so a bad
        /// total or IPI still updates the ninth date and only skips the split.
        /// </summary>
        private void txtPrazo9_Leave(object sender, EventArgs e)
        {
            try
            {

                if (txtPrazo9.Text != "0")
                {
                    txtDt9.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo9.Text.Replace(".", ""))).ToShortDateString();

                    // The total and IPI are parsed only inside this branch, so they are read just
                    // when a split will actually happen.
                    if (txtValor9.Text == "0,00")
                    {
                        double valFinal = Convert.ToDouble(txtTotal.Text);
                        if (objCondic.c_ipidupl == "N")
                        {
                            valFinal = valFinal - Convert.ToDouble(txtIpi.Text);
                        }
                        // For example, 100,00 / 9 = 11,111... rounds to 11,11, and nine of those
                        // sum to 99,99, one cent short of the total.
                        txtValor1.Text = Math.Round(valFinal / 9, 2).ToString();
                        txtValor2.Text = Math.Round(valFinal / 9, 2).ToString();
                        txtValor3.Text = Math.Round(valFinal / 9, 2).ToString();
                        txtValor4.Text = Math.Round(valFinal / 9, 2).ToString();
                        txtValor5.Text = Math.Round(valFinal / 9, 2).ToString();
                        txtValor6.Text = Math.Round(valFinal / 9, 2).ToString();
                        txtValor7.Text = Math.Round(valFinal / 9, 2).ToString();
                        txtValor8.Text = Math.Round(valFinal / 9, 2).ToString();
                        txtValor9.Text = Math.Round(valFinal / 9, 2).ToString();
                        // The count 9 and the ninth box are passed together, matching the nine
                        // boxes filled above.
                        somaCents(9, txtValor9);
                    }
                }
            }
            catch (Exception myerror)
            {
                NG_Funcoes.gravaErro(myerror.ToString(), con);
                MessageBox.Show("ERRO: " + myerror.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ten-installment version, following the same order as the ninth: date first, then the
        /// total is read only if a split is needed.
        /// </summary>
        private void txtPrazo10_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo10.Text != "0")
                {
                    // Any parse failure here stops the whole handler before the split, since the
                    // date is the first step.
                    txtDt10.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo10.Text.Replace(".", ""))).ToShortDateString();

                    if (txtValor10.Text == "0,00")
                    {
                        double valFinal = Convert.ToDouble(txtTotal.Text);
                        if (objCondic.c_ipidupl == "N")
                        {
                            valFinal = valFinal - Convert.ToDouble(txtIpi.Text);
                        }
                        // With 1000,01 the share is 100,001, which rounds to 100,00, so ten boxes
                        // sum to 1000,00 and fall one cent short.
                        txtValor1.Text = Math.Round(valFinal / 10, 2).ToString();
                        txtValor2.Text = Math.Round(valFinal / 10, 2).ToString();
                        txtValor3.Text = Math.Round(valFinal / 10, 2).ToString();
                        txtValor4.Text = Math.Round(valFinal / 10, 2).ToString();
                        txtValor5.Text = Math.Round(valFinal / 10, 2).ToString();
                        txtValor6.Text = Math.Round(valFinal / 10, 2).ToString();
                        txtValor7.Text = Math.Round(valFinal / 10, 2).ToString();
                        txtValor8.Text = Math.Round(valFinal / 10, 2).ToString();
                        txtValor9.Text = Math.Round(valFinal / 10, 2).ToString();
                        txtValor10.Text = Math.Round(valFinal / 10, 2).ToString();
                        // Called with 10 and the tenth box after all ten boxes hold the same
                        // rounded share.
                        somaCents(10, txtValor10);
                    }
                }
            }
            catch (Exception myerror)
            {
                NG_Funcoes.gravaErro(myerror.ToString(), con);
                MessageBox.Show("ERRO: " + myerror.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Eleven-installment version, with the same date-first order as the ninth and tenth
        /// handlers.
        /// </summary>
        private void txtPrazo11_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo11.Text != "0")
                {
                    // Grouping dots are removed here too, so "1.095" becomes 1095 days.
                    txtDt11.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo11.Text.Replace(".", ""))).ToShortDateString();

                    if (txtValor11.Text == "0,00")
                    {
                        double valFinal = Convert.ToDouble(txtTotal.Text);
                        if (objCondic.c_ipidupl == "N")
                        {
                            valFinal = valFinal - Convert.ToDouble(txtIpi.Text);
                        }
                        // For example, 100,00 / 11 = 9,0909... gives 9,09 eleven times, a total of
                        // 99,99.
                        txtValor1.Text = Math.Round(valFinal / 11, 2).ToString();
                        txtValor2.Text = Math.Round(valFinal / 11, 2).ToString();
                        txtValor3.Text = Math.Round(valFinal / 11, 2).ToString();
                        txtValor4.Text = Math.Round(valFinal / 11, 2).ToString();
                        txtValor5.Text = Math.Round(valFinal / 11, 2).ToString();
                        txtValor6.Text = Math.Round(valFinal / 11, 2).ToString();
                        txtValor7.Text = Math.Round(valFinal / 11, 2).ToString();
                        txtValor8.Text = Math.Round(valFinal / 11, 2).ToString();
                        txtValor9.Text = Math.Round(valFinal / 11, 2).ToString();
                        txtValor10.Text = Math.Round(valFinal / 11, 2).ToString();
                        txtValor11.Text = Math.Round(valFinal / 11, 2).ToString();
                        // The count 11 and the eleventh box go to somaCents once the eleven even
                        // shares are written.
                        somaCents(11, txtValor11);
                    }
                }
            }
            catch (Exception myerror)
            {
                NG_Funcoes.gravaErro(myerror.ToString(), con);
                MessageBox.Show("ERRO: " + myerror.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Twelve-installment version; like the seventh and eighth, it parses the total before
        /// setting the date.
        /// </summary>
        private void txtPrazo12_Leave(object sender, EventArgs e)
        {
            try
            {

                if (txtPrazo12.Text != "0")
                {
                    // A failure reading txtTotal or txtIpi here leaves the twelfth date box
                    // unchanged as well.
                    double valFinal = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        valFinal = valFinal - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt12.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo12.Text.Replace(".", ""))).ToShortDateString();

                    if (txtValor12.Text == "0,00")
                    {
                        // For example, 1000,00 / 12 = 83,333... gives 83,33 in each of the twelve
                        // boxes, summing to 999,96.
                        txtValor1.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor2.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor3.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor4.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor5.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor6.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor7.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor8.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor9.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor10.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor11.Text = Math.Round(valFinal / 12, 2).ToString();
                        txtValor12.Text = Math.Round(valFinal / 12, 2).ToString();
                        // Twelve is the largest count, so this call covers every amount box on the
                        // form.
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception myerror)
            {
                NG_Funcoes.gravaErro(myerror.ToString(), con);
                MessageBox.Show("ERRO: " + myerror.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when focus leaves the first amount box: it keeps the value typed there and shares
        /// the rest of the total among boxes 2 up to the last later box that already holds a
        /// positive amount.
        /// </summary>
        private void txtValor1_Leave(object sender, EventArgs e)
        {
            try
            {
                // The starting figure is worked out the same way as in the days handlers, so box 1
                // is compared against the total less IPI when the flag is "N".
                double valFinal = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    valFinal -= Convert.ToDouble(txtIpi.Text);
                }
                // An empty or non-numeric first box throws here, and the catch leaves all other
                // boxes as they were.
                double valPar1 = Convert.ToDouble(txtValor1.Text);
                // Rounding the remainder to cents removes floating-point residue, so a first
                // installment equal to the total leaves exactly 0 and fails the test below.
                valFinal = Math.Round(valFinal - valPar1, 2);
                // When box 1 takes the whole amount or more, the later boxes are not touched and
                // keep whatever they held.
                if (valFinal > 0)
                {
                    // Box 2 first gets the whole remainder; this stands as the result when none of
                    // boxes 3 to 12 holds a positive value.
                    txtValor2.Text = valFinal.ToString();

                    // Each block k writes only boxes 2 to k, so the test on box k+1 still reads
                    // that box's own value. The blocks run from 3 to 12, and each later one
                    // overwrites the earlier ones, so the highest positive box decides the final
                    // split. Zero boxes below it are filled in too.
                    if (Convert.ToDouble(txtValor3.Text) > 0)
                    {
                        // These shares are not rounded, so a remainder of 100,00 over three boxes
                        // is written as 33,333... with all its decimal digits.
                        txtValor2.Text = (valFinal / 2).ToString();
                        txtValor3.Text = (valFinal / 2).ToString();
                        // The count passed is the index of the last box, which includes box 1, not
                        // the number of boxes just divided.
                        somaCents(3, txtValor3);
                    }

                    // If boxes 3 and 4 are both positive, the split over two is done and then
                    // replaced by this one. For example, a remainder of 600 first becomes 300 and
                    // 300, then 200 in each of boxes 2 to 4, and somaCents runs for both counts.
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor2.Text = (valFinal / 3).ToString();
                        txtValor3.Text = (valFinal / 3).ToString();
                        txtValor4.Text = (valFinal / 3).ToString();
                        somaCents(4, txtValor4);
                    }

                    // Same pattern for a positive fifth box: the remainder is divided by four over
                    // boxes 2 to 5.
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor2.Text = (valFinal / 4).ToString();
                        txtValor3.Text = (valFinal / 4).ToString();
                        txtValor4.Text = (valFinal / 4).ToString();
                        txtValor5.Text = (valFinal / 4).ToString();
                        somaCents(5, txtValor5);
                    }

                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor2.Text = (valFinal / 5).ToString();
                        txtValor3.Text = (valFinal / 5).ToString();
                        txtValor4.Text = (valFinal / 5).ToString();
                        txtValor5.Text = (valFinal / 5).ToString();
                        txtValor6.Text = (valFinal / 5).ToString();
                        somaCents(6, txtValor6);
                    }

                    // A positive seventh box spreads the remainder over six boxes, 2 to 7.
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor2.Text = (valFinal / 6).ToString();
                        txtValor3.Text = (valFinal / 6).ToString();
                        txtValor4.Text = (valFinal / 6).ToString();
                        txtValor5.Text = (valFinal / 6).ToString();
                        txtValor6.Text = (valFinal / 6).ToString();
                        txtValor7.Text = (valFinal / 6).ToString();
                        somaCents(7, txtValor7);
                    }

                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor2.Text = (valFinal / 7).ToString();
                        txtValor3.Text = (valFinal / 7).ToString();
                        txtValor4.Text = (valFinal / 7).ToString();
                        txtValor5.Text = (valFinal / 7).ToString();
                        txtValor6.Text = (valFinal / 7).ToString();
                        txtValor7.Text = (valFinal / 7).ToString();
                        txtValor8.Text = (valFinal / 7).ToString();
                        somaCents(8, txtValor8);
                    }

                    // A positive ninth box spreads the remainder over eight boxes, 2 to 9.
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor2.Text = (valFinal / 8).ToString();
                        txtValor3.Text = (valFinal / 8).ToString();
                        txtValor4.Text = (valFinal / 8).ToString();
                        txtValor5.Text = (valFinal / 8).ToString();
                        txtValor6.Text = (valFinal / 8).ToString();
                        txtValor7.Text = (valFinal / 8).ToString();
                        txtValor8.Text = (valFinal / 8).ToString();
                        txtValor9.Text = (valFinal / 8).ToString();
                        somaCents(9, txtValor9);
                    }

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor2.Text = (valFinal / 9).ToString();
                        txtValor3.Text = (valFinal / 9).ToString();
                        txtValor4.Text = (valFinal / 9).ToString();
                        txtValor5.Text = (valFinal / 9).ToString();
                        txtValor6.Text = (valFinal / 9).ToString();
                        txtValor7.Text = (valFinal / 9).ToString();
                        txtValor8.Text = (valFinal / 9).ToString();
                        txtValor9.Text = (valFinal / 9).ToString();
                        txtValor10.Text = (valFinal / 9).ToString();
                        somaCents(10, txtValor10);
                    }

                    // A positive eleventh box spreads the remainder over ten boxes, 2 to 11.
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor2.Text = (valFinal / 10).ToString();
                        txtValor3.Text = (valFinal / 10).ToString();
                        txtValor4.Text = (valFinal / 10).ToString();
                        txtValor5.Text = (valFinal / 10).ToString();
                        txtValor6.Text = (valFinal / 10).ToString();
                        txtValor7.Text = (valFinal / 10).ToString();
                        txtValor8.Text = (valFinal / 10).ToString();
                        txtValor9.Text = (valFinal / 10).ToString();
                        txtValor10.Text = (valFinal / 10).ToString();
                        txtValor11.Text = (valFinal / 10).ToString();
                        somaCents(11, txtValor11);
                    }

                    // Last block: a positive twelfth box overrides every earlier split and divides
                    // the remainder by eleven across boxes 2 to 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor2.Text = (valFinal / 11).ToString();
                        txtValor3.Text = (valFinal / 11).ToString();
                        txtValor4.Text = (valFinal / 11).ToString();
                        txtValor5.Text = (valFinal / 11).ToString();
                        txtValor6.Text = (valFinal / 11).ToString();
                        txtValor7.Text = (valFinal / 11).ToString();
                        txtValor8.Text = (valFinal / 11).ToString();
                        txtValor9.Text = (valFinal / 11).ToString();
                        txtValor10.Text = (valFinal / 11).ToString();
                        txtValor11.Text = (valFinal / 11).ToString();
                        txtValor12.Text = (valFinal / 11).ToString();
                        // Called with 12 and the twelfth box, after every box from 2 to 12 has
                        // been rewritten.
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception myerror)
            {
                // As in the other handlers, any parse error anywhere above is stored and shown,
                // and boxes already rewritten before the error keep their new text.
                NG_Funcoes.gravaErro(myerror.ToString(), con);
                MessageBox.Show("ERRO: " + myerror.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when focus leaves the second amount box; it works like the first-box handler, but
        /// boxes 1 and 2 are both kept and the rest is shared from box 3 onward.
        /// </summary>
        private void txtValor2_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same base as every other handler, total less IPI when the flag is "N",
                // so all handlers divide the same figure.
                double valFinal = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    valFinal -= Convert.ToDouble(txtIpi.Text);
                }
                // Both fixed boxes are parsed here, so an empty or malformed box 1 aborts this
                // handler as well.
                double valOutros = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text);
                // For example, total 1000,00 with 300,00 in box 1 and 300,00 in box 2 leaves
                // 400,00, rounded to cents before the test.
                valFinal = Math.Round(valFinal - valOutros, 2);
                // If the first two boxes already cover the total, nothing from box 3 onward
                // changes.
                if (valFinal > 0)
                {
                    // The whole remainder goes to box 3 unless a later positive box triggers one
                    // of the splits below.
                    txtValor3.Text = valFinal.ToString();

                    // Each test reads a box that no earlier block has written, so the highest
                    // positive box from 4 to 12 sets how many boxes share the remainder.
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor3.Text = (valFinal / 2).ToString();
                        txtValor4.Text = (valFinal / 2).ToString();
                        somaCents(4, txtValor4);
                    }

                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor3.Text = (valFinal / 3).ToString();
                        txtValor4.Text = (valFinal / 3).ToString();
                        txtValor5.Text = (valFinal / 3).ToString();
                        somaCents(5, txtValor5);
                    }

                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor3.Text = (valFinal / 4).ToString();
                        txtValor4.Text = (valFinal / 4).ToString();
                        txtValor5.Text = (valFinal / 4).ToString();
                        txtValor6.Text = (valFinal / 4).ToString();
                        somaCents(6, txtValor6);
                    }

                    // With the 400,00 example and box 7 as the highest positive box, this gives
                    // 80,00 in each of boxes 3 to 7, and somaCents receives 7.
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor3.Text = (valFinal / 5).ToString();
                        txtValor4.Text = (valFinal / 5).ToString();
                        txtValor5.Text = (valFinal / 5).ToString();
                        txtValor6.Text = (valFinal / 5).ToString();
                        txtValor7.Text = (valFinal / 5).ToString();
                        somaCents(7, txtValor7);
                    }

                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor3.Text = (valFinal / 6).ToString();
                        txtValor4.Text = (valFinal / 6).ToString();
                        txtValor5.Text = (valFinal / 6).ToString();
                        txtValor6.Text = (valFinal / 6).ToString();
                        txtValor7.Text = (valFinal / 6).ToString();
                        txtValor8.Text = (valFinal / 6).ToString();
                        somaCents(8, txtValor8);
                    }

                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor3.Text = (valFinal / 7).ToString();
                        txtValor4.Text = (valFinal / 7).ToString();
                        txtValor5.Text = (valFinal / 7).ToString();
                        txtValor6.Text = (valFinal / 7).ToString();
                        txtValor7.Text = (valFinal / 7).ToString();
                        txtValor8.Text = (valFinal / 7).ToString();
                        txtValor9.Text = (valFinal / 7).ToString();
                        somaCents(9, txtValor9);
                    }

                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor3.Text = (valFinal / 8).ToString();
                        txtValor4.Text = (valFinal / 8).ToString();
                        txtValor5.Text = (valFinal / 8).ToString();
                        txtValor6.Text = (valFinal / 8).ToString();
                        txtValor7.Text = (valFinal / 8).ToString();
                        txtValor8.Text = (valFinal / 8).ToString();
                        txtValor9.Text = (valFinal / 8).ToString();
                        txtValor10.Text = (valFinal / 8).ToString();
                        somaCents(10, txtValor10);
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor3.Text = (valFinal / 9).ToString();
                        txtValor4.Text = (valFinal / 9).ToString();
                        txtValor5.Text = (valFinal / 9).ToString();
                        txtValor6.Text = (valFinal / 9).ToString();
                        txtValor7.Text = (valFinal / 9).ToString();
                        txtValor8.Text = (valFinal / 9).ToString();
                        txtValor9.Text = (valFinal / 9).ToString();
                        txtValor10.Text = (valFinal / 9).ToString();
                        txtValor11.Text = (valFinal / 9).ToString();
                        somaCents(11, txtValor11);
                    }

                    // Last block: a positive twelfth box divides the remainder by ten over boxes 3
                    // to 12, overwriting any earlier split.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor3.Text = (valFinal / 10).ToString();
                        txtValor4.Text = (valFinal / 10).ToString();
                        txtValor5.Text = (valFinal / 10).ToString();
                        txtValor6.Text = (valFinal / 10).ToString();
                        txtValor7.Text = (valFinal / 10).ToString();
                        txtValor8.Text = (valFinal / 10).ToString();
                        txtValor9.Text = (valFinal / 10).ToString();
                        txtValor10.Text = (valFinal / 10).ToString();
                        txtValor11.Text = (valFinal / 10).ToString();
                        txtValor12.Text = (valFinal / 10).ToString();
                        // Passes 12 and the twelfth box, since the full twelve-installment
                        // schedule has been written.
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception myerror)
            {
                // Errors are logged through con and shown, and any boxes rewritten before the
                // failing parse keep their new values.
                NG_Funcoes.gravaErro(myerror.ToString(), con);
                MessageBox.Show("ERRO: " + myerror.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
