/*
 * Computes the instalment schedule on the order-finishing form, writing day counts, due dates and
 * amounts into 24 numbered triples of text boxes. It works entirely on form state it does not own.
 * altera chooses between building from objPedido.condic and rescaling what the boxes already hold.
 * totalPedido and totalPedidoAnterior supply the new and previous totals, objEmpresa.emp_emissor
 * can switch it off, and con goes to the error recorder. The value boxes are output in one path
 * and input in the other. So a rescale only gives a consistent result when totalPedidoAnterior
 * still matches the total that produced the current boxes.
 */
#region

using System;
using System.Windows.Forms;
using NEGOCIO;
using NumericBox;
using WinFormAnimation;

#endregion

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Fills the instalment boxes (txtPrazoN for the day count, txtDtN for the due date,
        /// txtValorN for the amount, for N from 1 to 24) from the order's payment terms or from the
        /// values already on screen. It only writes boxes that a branch reaches. Boxes past the
        /// last instalment it fills keep whatever text they held before.
        /// </summary>
        private void calculaPrazo()
        {
            // Any failure stops the calculation where it happened. Boxes already written in this
            // call keep their new text, and the others keep their old text.
            try
            {
                // When altera is 0, the instalments are rebuilt from the payment terms. When it is
                // 1, the existing values are rescaled to the new total. Any other value leaves
                // every box as it is.
                if (altera == 0)
                {
                    // The schedule is built only when condic is set, c_dupl is exactly "S" (an
                    // ordinal, case-sensitive comparison), and emp_emissor is anything other than
                    // "EXCLUSIVE". Otherwise nothing is written.
                    if (objPedido.condic != null && objPedido.condic.c_dupl == "S" && objEmpresa.emp_emissor != "EXCLUSIVE")
                    {
                        // This local is used only for the unset-date test below. The lines inside
                        // that branch read c_dtafixa from condic directly.
                        DateTime dt = objPedido.condic.c_dtafixa;
                        // An unset fixed date is recognised only by its short-date text. This
                        // works because DateTime.MinValue prints as 01/01/0001 under the current
                        // culture. When a fixed date is present, every c_condN term is ignored and
                        // only instalment 1 is filled.
                        if (dt.ToShortDateString() != "01/01/0001")
                        {
                            // The fixed-date term is counted from the current moment, not from
                            // p_data, so it includes the time of day. TimeSpan.Days drops the
                            // fractional day. A fixed date at midnight five days ahead, taken at
                            // 14:00 today, spans 4 days 10 hours and shows 4. A fixed date already
                            // past gives a negative number.
                            TimeSpan dias = objPedido.condic.c_dtafixa - DateTime.Now;

                            // The day count goes into the same box as the term days used by the
                            // other branches.
                            txtPrazo1.Text = dias.Days.ToString();
                            // The box shows the fixed date itself, not today plus the day count.
                            // So when the time of day trims the count above, the two disagree by
                            // one: 4 days beside a date five days ahead.
                            txtDt1.Text = objPedido.condic.c_dtafixa.ToShortDateString();
                            // With a fixed date, the whole total goes on one instalment,
                            // unrounded.
                            txtValor1.Text = totalPedido.ToString();
                        }
                        else if (objPedido.condic.c_cond1 == 0 && objPedido.condic.c_cond2 == 0)
                        {
                            // When both the first and second terms are zero, the order gets a
                            // single instalment due one day after today, even if a higher term is
                            // positive.
                            txtPrazo1.Text = "1";
                            // The due date is one day after the current moment. Only the date part
                            // is shown.
                            txtDt1.Text = DateTime.Now.AddDays(1).ToShortDateString();
                            txtValor1.Text = totalPedido.ToString();
                        }
                        else
                        {
                            // The blocks run in order from 1 to 24, and each positive term
                            // overwrites every value from 1 up to its own index. So the number of
                            // instalments is set by the highest positive c_condN, not by how many
                            // terms are positive. A zero term between two positive ones leaves its
                            // txtPrazo and txtDt boxes untouched, yet its txtValor box still
                            // receives an even share.
                            if (objPedido.condic.c_cond1 > 0)
                            {
                                // Any positive term is used as given, with no upper limit. A
                                // negative term fails the test above just as zero does, so it is
                                // skipped.
                                txtPrazo1.Text = objPedido.condic.c_cond1.ToString();
                                // Due dates from the c_condN terms count from the order date
                                // p_data, unlike the fixed-date and default branches, which count
                                // from today. The short date drops the time part.
                                txtDt1.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond1).ToShortDateString();
                                // A single positive term keeps the whole total on instalment 1.
                                // Any higher positive term overwrites this value with an even
                                // share.
                                txtValor1.Text = totalPedido.ToString();
                            }

                            // Two instalments: both are set to half the total, then the second
                            // takes the difference. With an odd number of cents the half falls on
                            // a midpoint. Math.Round rounds midpoints to the even digit by
                            // default, and the binary form of the half can land just off the
                            // midpoint. Either way, the correction on instalment 2 restores the
                            // total.
                            if (objPedido.condic.c_cond2 > 0)
                            {
                                // Each block declares its own resto, so no remainder carries over
                                // from one split to the next.
                                double resto;
                                // Term 2 goes only into its own boxes. Box 1 keeps what block 1
                                // wrote, or its older text when c_cond1 is zero.
                                txtPrazo2.Text = objPedido.condic.c_cond2.ToString();
                                // Terms are offsets from p_data, not gaps after the previous
                                // instalment. Terms 30 and 60 give due dates 30 and 60 days after
                                // the order date, not 30 and 90.
                                txtDt2.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond2).ToShortDateString();

                                // The rounding is to two decimals so each instalment is a whole
                                // number of cents. Only the last instalment of the split gets the
                                // leftover cents.
                                txtValor1.Text = Math.Round(totalPedido / 2, 2).ToString();
                                // Both halves come from the same quotient and the same rounding,
                                // so they are equal before the correction below.
                                txtValor2.Text = Math.Round(totalPedido / 2, 2).ToString();

                                // The halves are read back from the box text rather than kept in
                                // variables, so the remainder is measured against what the boxes
                                // actually hold.
                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text);
                                // For a total of 10.01: if each half shows 5, the remainder is
                                // 0.01 and instalment 2 ends at 5.01. If each half shows 5.01, the
                                // remainder is −0.01 and instalment 2 ends at 5.
                                resto = totalPedido - resto;

                                // The remainder can be negative when the even share rounds up, so
                                // the last instalment may be a few cents smaller than the others.
                                // Each share is off by at most half a cent, so the correction is
                                // at most 0.005 × N, at most 0.12 for 24 instalments.
                                txtValor2.Text = (Convert.ToDouble(txtValor2.Text) + resto).ToString();
                            }

                            // Three instalments: 10 / 3 gives 3.33 three times, a sum of 9.99, a
                            // remainder of 0.01, and a last value of 3.34. 200 / 3 gives 66.67
                            // three times, a sum of 200.01, a remainder of −0.01, and a last value
                            // of 66.66.
                            if (objPedido.condic.c_cond3 > 0)
                            {
                                double resto;
                                // Terms are never sorted or compared. With c_cond2 = 60 and
                                // c_cond3 = 30, instalment 3 shows a due date before instalment 2.
                                txtPrazo3.Text = objPedido.condic.c_cond3.ToString();
                                txtDt3.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond3).ToShortDateString();

                                // Instalments 1 and 2, written by the earlier blocks, are
                                // overwritten here with a third of the total. Only the highest
                                // positive term's split survives.
                                txtValor1.Text = Math.Round(totalPedido / 3, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 3, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 3, 2).ToString();

                                // All three boxes are summed in one left-to-right expression after
                                // all three were written, so the sum sees the new thirds, not
                                // older values.
                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = totalPedido - resto;

                                // The correction always lands on the box whose index equals the
                                // instalment count, never on instalment 1.
                                txtValor3.Text = (Convert.ToDouble(txtValor3.Text) + resto).ToString();
                            }

                            // A leading zero term still lets this block run. With c_cond1 = 0,
                            // c_cond2 = 30 and c_cond4 = 90, values 1 to 4 all get quarters. Terms
                            // and dates land only in boxes 2 and 4, so txtPrazo1, txtDt1,
                            // txtPrazo3 and txtDt3 keep whatever they held.
                            if (objPedido.condic.c_cond4 > 0)
                            {
                                double resto;
                                txtPrazo4.Text = objPedido.condic.c_cond4.ToString();
                                txtDt4.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond4).ToShortDateString();

                                // When the total divides evenly, as 1000 / 4 = 250, every quarter
                                // is exact. The sum is 1000, the remainder is 0, and instalment 4
                                // keeps 250.
                                txtValor1.Text = Math.Round(totalPedido / 4, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 4, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 4, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 4, 2).ToString();

                                // The sum is spread over several statements, but it must still
                                // cover every box from 1 to the instalment count. A box left out
                                // would have its cents pushed onto the last instalment.
                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                // This adds box 4 to the first three. For a total of 100.03, each
                                // quarter is 25.0075, which rounds to 25.01, and the four sum to
                                // 100.04.
                                resto = resto + Convert.ToDouble(txtValor4.Text);
                                // Continuing the example, 100.03 − 100.04 gives about −0.01.
                                // Instalment 4 ends near 25.00 while the other three keep 25.01.
                                resto = totalPedido - resto;

                                txtValor4.Text = (Convert.ToDouble(txtValor4.Text) + resto).ToString();
                            }

                            // From here on, each block repeats the pattern with a larger divisor
                            // N. It writes the term and date to index N, an even share to boxes 1
                            // through N, and the remainder to box N. Changing one block means
                            // keeping all three parts in step.
                            if (objPedido.condic.c_cond5 > 0)
                            {
                                double resto;
                                // Within a block, the term and date are written before the values.
                                // If a parse below throws, this block's term and date are already
                                // on screen beside a partly updated set of values.
                                txtPrazo5.Text = objPedido.condic.c_cond5.ToString();
                                txtDt5.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond5).ToShortDateString();

                                // 100.03 / 5 = 20.006, which rounds to 20.01. Five such shares
                                // make 100.05.
                                txtValor1.Text = Math.Round(totalPedido / 5, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 5, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 5, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 5, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 5, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text);
                                // The remainder here is about −0.02, so instalment 5 ends near
                                // 19.99 while the other four keep 20.01.
                                resto = totalPedido - resto;

                                txtValor5.Text = (Convert.ToDouble(txtValor5.Text) + resto).ToString();
                            }

                            // Six instalments: 100 / 6 rounds to 16.67, six of these make 100.02,
                            // and the last value becomes 16.65.
                            if (objPedido.condic.c_cond6 > 0)
                            {
                                double resto;
                                txtPrazo6.Text = objPedido.condic.c_cond6.ToString();
                                txtDt6.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond6).ToShortDateString();

                                // Shares are recomputed from totalPedido, not from the previous
                                // block's values. Any rounding done by block 5 has no effect on
                                // block 6.
                                txtValor1.Text = Math.Round(totalPedido / 6, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 6, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 6, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 6, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 6, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 6, 2).ToString();

                                // The six shares are summed in two statements of three. This is
                                // the same left-to-right addition as one long expression.
                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = totalPedido - resto;

                                txtValor6.Text = (Convert.ToDouble(txtValor6.Text) + resto).ToString();
                            }

                            // Seven instalments: 100 / 7 rounds to 14.29, seven of these make
                            // 100.03, and the last value becomes 14.26.
                            if (objPedido.condic.c_cond7 > 0)
                            {
                                double resto;
                                txtPrazo7.Text = objPedido.condic.c_cond7.ToString();
                                // The due date is kept only as text in the culture's short date
                                // format. No DateTime for it is stored by this method.
                                txtDt7.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond7).ToShortDateString();

                                // Each of the seven lines divides and rounds anew. The results are
                                // identical because nothing in this method changes totalPedido.
                                txtValor1.Text = Math.Round(totalPedido / 7, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 7, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 7, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 7, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 7, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 7, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 7, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text);
                                resto = totalPedido - resto;

                                txtValor7.Text = (Convert.ToDouble(txtValor7.Text) + resto).ToString();
                            }

                            // A midpoint share: a total of 1 splits into 0.125, which binary
                            // represents exactly. Math.Round sends it to the even digit, 0.12,
                            // eight such shares make 0.96, and instalment 8 ends near 0.16.
                            if (objPedido.condic.c_cond8 > 0)
                            {
                                double resto;
                                txtPrazo8.Text = objPedido.condic.c_cond8.ToString();
                                txtDt8.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond8).ToShortDateString();

                                txtValor1.Text = Math.Round(totalPedido / 8, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 8, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 8, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 8, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 8, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 8, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 8, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 8, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                                resto = totalPedido - resto;

                                // With a share that sits exactly on a midpoint, the whole gap from
                                // rounding to even lands on this one instalment rather than being
                                // spread.
                                txtValor8.Text = (Convert.ToDouble(txtValor8.Text) + resto).ToString();
                            }

                            // Nine instalments: 100 / 9 rounds to 11.11, nine of these make 99.99,
                            // and the last value becomes 11.12.
                            if (objPedido.condic.c_cond9 > 0)
                            {
                                double resto;
                                txtPrazo9.Text = objPedido.condic.c_cond9.ToString();
                                // Equal terms are not detected. Two c_condN with the same value
                                // give two instalments with the same due date.
                                txtDt9.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond9).ToShortDateString();

                                txtValor1.Text = Math.Round(totalPedido / 9, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 9, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 9, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 9, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 9, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 9, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 9, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 9, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 9, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                // Here the remainder is positive, about 0.01, so instalment 9 is
                                // the largest. Its sign depends only on whether the share was
                                // rounded down or up.
                                resto = totalPedido - resto;

                                txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + resto).ToString();
                            }

                            if (objPedido.condic.c_cond10 > 0)
                            {
                                double resto;
                                txtPrazo10.Text = objPedido.condic.c_cond10.ToString();
                                txtDt10.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond10).ToShortDateString();

                                // 12.34 / 10 = 1.234, which rounds to 1.23. Ten such shares make
                                // 12.30.
                                txtValor1.Text = Math.Round(totalPedido / 10, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 10, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 10, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 10, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 10, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 10, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 10, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 10, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 10, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 10, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text);
                                // Continuing the example, the remainder is about 0.04, so
                                // instalment 10 ends near 1.27.
                                resto = totalPedido - resto;

                                txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + resto).ToString();
                            }

                            // Eleven instalments: 100 / 11 = 9.0909…, which rounds to 9.09. Eleven
                            // make 99.99, the remainder is about 0.01, and instalment 11 ends near
                            // 9.10.
                            if (objPedido.condic.c_cond11 > 0)
                            {
                                double resto;
                                txtPrazo11.Text = objPedido.condic.c_cond11.ToString();
                                // A term of 1 here gives a due date one day after p_data. The
                                // single-instalment default branch instead counts its 1 from
                                // today.
                                txtDt11.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond11).ToShortDateString();

                                txtValor1.Text = Math.Round(totalPedido / 11, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 11, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 11, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 11, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 11, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 11, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 11, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 11, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 11, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 11, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 11, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text);
                                resto = totalPedido - resto;

                                txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + resto).ToString();
                            }

                            // Twelve instalments: 1000 / 12 rounds to 83.33, twelve of these make
                            // 999.96, and the last value becomes 83.37.
                            if (objPedido.condic.c_cond12 > 0)
                            {
                                double resto;
                                txtPrazo12.Text = objPedido.condic.c_cond12.ToString();
                                // Every term in this branch counts from p_data. Recalculating
                                // after p_data changes therefore shifts all due dates by the same
                                // number of days.
                                txtDt12.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond12).ToShortDateString();

                                txtValor1.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 12, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 12, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = totalPedido - resto;

                                txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + resto).ToString();
                            }

                            // Thirteen instalments: 100 / 13 = 7.6923…, which rounds to 7.69.
                            // Thirteen make 99.97, the remainder is about 0.03, and instalment 13
                            // ends near 7.72.
                            if (objPedido.condic.c_cond13 > 0)
                            {
                                double resto;
                                txtPrazo13.Text = objPedido.condic.c_cond13.ToString();
                                txtDt13.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond13).ToShortDateString();

                                txtValor1.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 13, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 13, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text);
                                resto = totalPedido - resto;

                                txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + resto).ToString();
                            }

                            // Fourteen instalments: 100 / 14 = 7.1428…, which rounds to 7.14.
                            // Fourteen make 99.96, and instalment 14 ends near 7.18.
                            if (objPedido.condic.c_cond14 > 0)
                            {
                                double resto;
                                // The blocks are separate if statements, not else-ifs. With every
                                // term positive, all 24 run in turn. Each block rewrites the
                                // values, and only the final split into 24 survives, but all 24
                                // terms and dates are kept.
                                txtPrazo14.Text = objPedido.condic.c_cond14.ToString();
                                txtDt14.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond14).ToShortDateString();

                                txtValor1.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 14, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 14, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text);
                                resto = totalPedido - resto;

                                txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + resto).ToString();
                            }

                            // Fifteen instalments: 100 / 15 = 6.666…, which rounds to 6.67.
                            // Fifteen make 100.05, the remainder is about −0.05, and instalment 15
                            // ends near 6.62.
                            if (objPedido.condic.c_cond15 > 0)
                            {
                                double resto;
                                txtPrazo15.Text = objPedido.condic.c_cond15.ToString();
                                txtDt15.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond15).ToShortDateString();

                                txtValor1.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 15, 2).ToString();
                                txtValor15.Text = Math.Round(totalPedido / 15, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                                resto = totalPedido - resto;

                                txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + resto).ToString();
                            }

                            // Sixteen divides a total of 100 exactly. Each share is 6.25, which
                            // binary holds exactly, the sum is 100 and the remainder is 0, so all
                            // sixteen values match.
                            if (objPedido.condic.c_cond16 > 0)
                            {
                                double resto;
                                txtPrazo16.Text = objPedido.condic.c_cond16.ToString();
                                txtDt16.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond16).ToShortDateString();

                                txtValor1.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor15.Text = Math.Round(totalPedido / 16, 2).ToString();
                                txtValor16.Text = Math.Round(totalPedido / 16, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                                resto = resto + Convert.ToDouble(txtValor16.Text);
                                resto = totalPedido - resto;

                                txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + resto).ToString();
                            }

                            // Seventeen instalments: 100 / 17 = 5.882…, which rounds to 5.88.
                            // Seventeen make 99.96, and instalment 17 ends near 5.92.
                            if (objPedido.condic.c_cond17 > 0)
                            {
                                double resto;
                                txtPrazo17.Text = objPedido.condic.c_cond17.ToString();
                                txtDt17.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond17).ToShortDateString();

                                txtValor1.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor15.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor16.Text = Math.Round(totalPedido / 17, 2).ToString();
                                txtValor17.Text = Math.Round(totalPedido / 17, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                                resto = resto + Convert.ToDouble(txtValor16.Text) + Convert.ToDouble(txtValor17.Text);
                                resto = totalPedido - resto;

                                txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + resto).ToString();
                            }

                            // Eighteen instalments: 100 / 18 = 5.555…, which rounds to 5.56.
                            // Eighteen make 100.08, the remainder is about −0.08, and instalment
                            // 18 ends near 5.48.
                            if (objPedido.condic.c_cond18 > 0)
                            {
                                double resto;
                                txtPrazo18.Text = objPedido.condic.c_cond18.ToString();
                                txtDt18.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond18).ToShortDateString();

                                // Work grows with the highest index. With every term positive, the
                                // blocks write even shares 1 + 2 + … + 24 = 300 times before the
                                // final values settle.
                                txtValor1.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor15.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor16.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor17.Text = Math.Round(totalPedido / 18, 2).ToString();
                                txtValor18.Text = Math.Round(totalPedido / 18, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                                resto = resto + Convert.ToDouble(txtValor16.Text) + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text);
                                resto = totalPedido - resto;

                                txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + resto).ToString();
                            }

                            // Nineteen instalments: 100 / 19 = 5.263…, which rounds to 5.26.
                            // Nineteen make 99.94, the remainder is about 0.06, and instalment 19
                            // ends near 5.32.
                            if (objPedido.condic.c_cond19 > 0)
                            {
                                double resto;
                                txtPrazo19.Text = objPedido.condic.c_cond19.ToString();
                                txtDt19.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond19).ToShortDateString();

                                txtValor1.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor15.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor16.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor17.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor18.Text = Math.Round(totalPedido / 19, 2).ToString();
                                txtValor19.Text = Math.Round(totalPedido / 19, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                                resto = resto + Convert.ToDouble(txtValor16.Text) + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text);
                                resto = resto + Convert.ToDouble(txtValor19.Text);
                                resto = totalPedido - resto;

                                txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + resto).ToString();
                            }


                            // 20

                            if (objPedido.condic.c_cond20 > 0)
                            {
                                double resto;
                                txtPrazo20.Text = objPedido.condic.c_cond20.ToString();
                                txtDt20.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond20).ToShortDateString();

                                // A very small total: 0.05 over twenty gives a share of 0.0025,
                                // which rounds to 0. Boxes 1 to 19 show 0, the sum is 0, and
                                // instalment 20 takes the whole 0.05.
                                txtValor1.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor15.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor16.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor17.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor18.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor19.Text = Math.Round(totalPedido / 20, 2).ToString();
                                txtValor20.Text = Math.Round(totalPedido / 20, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                                resto = resto + Convert.ToDouble(txtValor16.Text) + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text);
                                resto = resto + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);
                                resto = totalPedido - resto;

                                txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + resto).ToString();
                            }


                            // 21

                            if (objPedido.condic.c_cond21 > 0)
                            {
                                double resto;
                                txtPrazo21.Text = objPedido.condic.c_cond21.ToString();
                                txtDt21.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond21).ToShortDateString();

                                // Twenty-one instalments: 100 / 21 = 4.7619…, which rounds to
                                // 4.76. Twenty-one make 99.96, and instalment 21 ends near 4.80.
                                txtValor1.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor15.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor16.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor17.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor18.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor19.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor20.Text = Math.Round(totalPedido / 21, 2).ToString();
                                txtValor21.Text = Math.Round(totalPedido / 21, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                                resto = resto + Convert.ToDouble(txtValor16.Text) + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text);
                                resto = resto + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text) + Convert.ToDouble(txtValor21.Text);
                                resto = totalPedido - resto;

                                txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + resto).ToString();
                            }

                            // 22

                            if (objPedido.condic.c_cond22 > 0)
                            {
                                double resto;
                                txtPrazo22.Text = objPedido.condic.c_cond22.ToString();
                                txtDt22.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond22).ToShortDateString();

                                // Twenty-two instalments: 100 / 22 = 4.5454…, which rounds to
                                // 4.55. Twenty-two make 100.10, the remainder is about −0.10, and
                                // instalment 22 ends near 4.45.
                                txtValor1.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor15.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor16.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor17.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor18.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor19.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor20.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor21.Text = Math.Round(totalPedido / 22, 2).ToString();
                                txtValor22.Text = Math.Round(totalPedido / 22, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                                resto = resto + Convert.ToDouble(txtValor16.Text) + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text);
                                resto = resto + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text) + Convert.ToDouble(txtValor21.Text);
                                resto = resto + Convert.ToDouble(txtValor22.Text);
                                resto = totalPedido - resto;

                                txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + resto).ToString();
                            }

                            // 23

                            if (objPedido.condic.c_cond23 > 0)
                            {
                                double resto;
                                txtPrazo23.Text = objPedido.condic.c_cond23.ToString();
                                txtDt23.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond23).ToShortDateString();

                                // Twenty-three instalments: 100 / 23 = 4.3478…, which rounds to
                                // 4.35. Twenty-three make 100.05, and instalment 23 ends near
                                // 4.30.
                                txtValor1.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor2.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor15.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor16.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor17.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor18.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor19.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor20.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor21.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor22.Text = Math.Round(totalPedido / 23, 2).ToString();
                                txtValor23.Text = Math.Round(totalPedido / 23, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                                resto = resto + Convert.ToDouble(txtValor16.Text) + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text);
                                resto = resto + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text) + Convert.ToDouble(txtValor21.Text);
                                resto = resto + Convert.ToDouble(txtValor22.Text) + Convert.ToDouble(txtValor23.Text);
                                resto = totalPedido - resto;

                                txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + resto).ToString();
                            }

                            // 24

                            if (objPedido.condic.c_cond24 > 0)
                            {
                                // Twenty-four is the largest split. Its correction can reach the
                                // 0.12 bound.
                                double resto;
                                txtPrazo24.Text = objPedido.condic.c_cond24.ToString();
                                // Twenty-four is the highest index the form has. After this block,
                                // a term at every index has been read, and term and date boxes are
                                // filled wherever the matching c_condN was positive.
                                txtDt24.Text = objPedido.p_data.AddDays(objPedido.condic.c_cond24).ToShortDateString();

                                // Twenty-four instalments: 1000 / 24 rounds to 41.67, twenty-four
                                // of these make 1000.08, and the last value becomes 41.59.
                                txtValor1.Text = Math.Round(totalPedido / 24, 2).ToString();
                                // After this block, every value box from 1 to 24 has been
                                // rewritten. Term and date boxes are only as complete as the
                                // positive terms below 24.
                                txtValor2.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor3.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor4.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor5.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor6.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor7.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor8.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor9.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor10.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor11.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor12.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor13.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor14.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor15.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor16.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor17.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor18.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor19.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor20.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor21.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor22.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor23.Text = Math.Round(totalPedido / 24, 2).ToString();
                                txtValor24.Text = Math.Round(totalPedido / 24, 2).ToString();

                                resto = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                                resto = resto + Convert.ToDouble(txtValor4.Text) + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                                resto = resto + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) + Convert.ToDouble(txtValor9.Text);
                                resto = resto + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                                resto = resto + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                                resto = resto + Convert.ToDouble(txtValor16.Text) + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text);
                                resto = resto + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text) + Convert.ToDouble(txtValor21.Text);
                                resto = resto + Convert.ToDouble(txtValor22.Text) + Convert.ToDouble(txtValor23.Text) + Convert.ToDouble(txtValor24.Text);
                                // Reaching this line means c_cond24 is positive, so every box from
                                // 1 to 24 has been written in this block.
                                resto = totalPedido - resto;

                                // This is the last write of the build path. Control then leaves
                                // the try without entering the rescale branch.
                                txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + resto).ToString();
                            }
                        }
                    }
                }
                else if (altera == 1 && objPedido.condic.c_dupl == "S" && objEmpresa.emp_emissor != "EXCLUSIVE")
                {
                    // The first value decides whether the rescale runs at all. If the rescale
                    // runs, all 24 boxes are parsed. A box whose text does not parse throws midway
                    // through the list. The boxes before it keep their rescaled values, the boxes
                    // after it keep their old ones, and the catch below reports the error. This
                    // branch also reads objPedido.condic without a null test, so a null condic
                    // throws and is reported the same way.
                    if ((Convert.ToDouble(txtValor1.Text) > 0))
                    {
                        // Each value is scaled by the same factor, new total over previous total,
                        // so the proportions between instalments are kept. For example,
                        // 100/100/100 under a previous total of 300 becomes 150/150/150 for a new
                        // total of 450. Nothing is rounded to cents here and no remainder is
                        // moved, so 100 × 200 / 300 shows as 66.6666666666667. Because this is
                        // floating-point division, a totalPedidoAnterior of zero raises no
                        // exception. It writes Infinity, or NaN when the value itself is zero.
                        txtValor1.Text = (Convert.ToDouble(txtValor1.Text) * totalPedido / totalPedidoAnterior).ToString();
                        // Box 2 onward is rescaled whatever its own value. Only box 1's old value,
                        // checked before box 1 was rescaled, gates these assignments. A schedule
                        // whose box 1 reads 0, such as one built from a zero total, is never
                        // rescaled even when other boxes hold amounts.
                        txtValor2.Text = (Convert.ToDouble(txtValor2.Text) * totalPedido / totalPedidoAnterior).ToString();
                        // Each assignment parses, scales and writes one box before the next is
                        // read. At any moment, the boxes above hold new values and those below
                        // still hold old ones.
                        txtValor3.Text = (Convert.ToDouble(txtValor3.Text) * totalPedido / totalPedidoAnterior).ToString();
                        // The product is formed before the division. For a value of 80 with totals
                        // 300 and 450: 80 × 450 = 36000, and 36000 / 300 = 120, the same as 80 ×
                        // 1.5.
                        txtValor4.Text = (Convert.ToDouble(txtValor4.Text) * totalPedido / totalPedidoAnterior).ToString();
                        // Only value boxes change here. The txtPrazo and txtDt boxes are left
                        // alone, so day counts and due dates stay as they were.
                        txtValor5.Text = (Convert.ToDouble(txtValor5.Text) * totalPedido / totalPedidoAnterior).ToString();
                        // The rescaled values sum to their old sum times the ratio. Boxes summing
                        // to 290, with a previous total of 300 and a new total of 600, end up
                        // summing to 580, because no remainder is moved.
                        txtValor6.Text = (Convert.ToDouble(txtValor6.Text) * totalPedido / totalPedidoAnterior).ToString();
                        // Each call scales the current box text, so calls compound. Running twice
                        // with totals 300 and 450 scales by 1.5 twice and turns 100 into 225. A
                        // single step from 300 to 450 takes it only to 150.
                        txtValor7.Text = (Convert.ToDouble(txtValor7.Text) * totalPedido / totalPedidoAnterior).ToString();
                        // A smaller new total shrinks every value by the same ratio. 120, with
                        // totals 300 and 150, becomes 60.
                        txtValor8.Text = (Convert.ToDouble(txtValor8.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor9.Text = (Convert.ToDouble(txtValor9.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor10.Text = (Convert.ToDouble(txtValor10.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) * totalPedido / totalPedidoAnterior).ToString();
                        // A value of 0 stays 0 when totalPedidoAnterior is nonzero, so the boxes
                        // past the last instalment of a built schedule remain empty of amounts.
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) * totalPedido / totalPedidoAnterior).ToString();
                        // The new text comes straight from double.ToString, so a rescaled value
                        // can carry many decimal places. Nothing here brings it back to cents
                        // before the next rescale reads it.
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) * totalPedido / totalPedidoAnterior).ToString();
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) * totalPedido / totalPedidoAnterior).ToString();
                        // All 24 boxes are rescaled whatever the instalment count. Boxes that read
                        // zero stay zero.
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) * totalPedido / totalPedidoAnterior).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is recorded before the dialog opens. MessageBox.Show blocks until the
                // user closes it, so recording first keeps the record from waiting on the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The full exception text, stack trace included, is shown to the user.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
