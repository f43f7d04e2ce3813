/*
 * Fills in installment due dates and amounts for the invoice's payment terms of 11 through 21
 * installments. Each handler runs when its days-term box loses focus and works the same way. A
 * term other than "0" gives a due date of today plus that many days. When the last amount box for
 * that count still reads "0,00", the handler splits the total, minus txtIpi when
 * objCondic.c_ipidupl is "N", evenly over boxes 1..N. It then calls somaCents with the count and
 * the last box. Parse or date errors are logged through NG_Funcoes.gravaErro and shown to the
 * user.
 */
#region "using assemblys"
using System;
using System.Threading;
using System.Windows.Forms;
using Hiro;
using System.Drawing.Imaging;
using System.Xml.XPath;
using System.Timers;
using System.Security.Policy;
using System.Security.Permissions;
using System.Data.OleDb;
using System.Security.Cryptography;
using Microsoft.Reporting.WinForms;
using Timer = System.Timers.Timer;
using FontAwesome.Sharp;
using NEGOCIO;
using DPUruNet;
using AForge.Video;
using AForge.Video.DirectShow;
using RJCodeAdvance.RJControls;
using CLASSE;
using RJCodeUI_M1;
using BarcodeLib;
using Newtonsoft.Json.Linq;
#endregion
namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        #region "PARCELAMENTO"

        #region "P11"
        /// <summary>
        /// Runs when the 11-day-term box loses focus. A non-"0" term sets txtDt11, and amounts
        /// 1..11 are filled only while txtValor11 still holds "0,00"; boxes 12..21 are left alone.
        /// </summary>
        private void txtPrazo11_Leave(object sender, EventArgs e)
        {
            // Every failure below lands in the single catch: a non-numeric term or total, or a
            // date past DateTime's range.
            try
            {
                // Only the exact text "0" skips the handler. Any other text, such as "00" or a
                // blank box, goes on to Convert.ToInt32, which throws on a blank and is caught
                // below.
                if (txtPrazo11.Text != "0")
                {
                    // Dots are stripped before parsing, so "1.000" becomes 1000 days. The date
                    // counts from DateTime.Now and is shown in the current culture's short date
                    // format. A negative term gives a past date.
                    txtDt11.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo11.Text.Replace(".", ""))).ToShortDateString();
                    // Only the last box is tested, so amounts the user typed into boxes 1..10 are
                    // overwritten whenever box 11 still reads "0,00". The literal uses a comma, so
                    // the match relies on the text being exactly that string.
                    if (txtValor11.Text == "0,00")
                    {
                        // Unlike the handlers for 12 to 21, this one parses the total only after
                        // the date is set and only when a split is due. A bad total therefore
                        // leaves txtDt11 updated, then fails in the catch.
                        var t = Convert.ToDouble(txtTotal.Text);
                        // With the flag "N" the txtIpi amount is left out of the split. Total 1100
                        // and txtIpi 100 give t = 1000, so each of the 11 shares is 1000/11 =
                        // 90.909... rounded to 90.91.
                        if (objCondic.c_ipidupl == "N")
                        {
                            t = t - Convert.ToDouble(txtIpi.Text);
                        }
                        // Math.Round with two digits uses the default to-even rounding on
                        // midpoints, and ToString writes the current culture's format without
                        // forced decimals, so a whole share shows as "9" rather than "9,00".
                        txtValor1.Text = Math.Round((t / 11), 2).ToString();
                        txtValor2.Text = Math.Round((t / 11), 2).ToString();
                        txtValor3.Text = Math.Round((t / 11), 2).ToString();
                        txtValor4.Text = Math.Round((t / 11), 2).ToString();
                        txtValor5.Text = Math.Round((t / 11), 2).ToString();
                        txtValor6.Text = Math.Round((t / 11), 2).ToString();
                        txtValor7.Text = Math.Round((t / 11), 2).ToString();
                        txtValor8.Text = Math.Round((t / 11), 2).ToString();
                        txtValor9.Text = Math.Round((t / 11), 2).ToString();
                        txtValor10.Text = Math.Round((t / 11), 2).ToString();
                        txtValor11.Text = Math.Round((t / 11), 2).ToString();
                        // Rounded equal shares need not add back to t: 100/11 = 9.0909 rounds to
                        // 9.09, and 11 × 9.09 = 99.99, one cent short. somaCents receives the
                        // count and the last box after all eleven are written.
                        somaCents(11, txtValor11);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is written through the form's
                // connection con and then shown in an error dialog. Nothing is rethrown, so the
                // form stays open with whatever boxes were already set.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region "P12"
        /// <summary>
        /// Handles the 12-installment term: it sets txtDt12 and, while txtValor12 is "0,00",
        /// rewrites amounts 1..12.
        /// </summary>
        private void txtPrazo12_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo12.Text != "0")
                {
                    // Here the total and txtIpi are parsed before the date. A non-numeric total
                    // stops the handler before txtDt12 is set, even when no split is needed.
                    var t = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        t = t - Convert.ToDouble(txtIpi.Text);
                    }
                    // Same date rule as the other terms: dots removed, days added to the current
                    // moment, short date text.
                    txtDt12.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo12.Text.Replace(".", ""))).ToShortDateString();
                    // If the total was 0, the shares are written as "0", not "0,00". A later Leave
                    // on this box then sees no "0,00" and does not split again.
                    if (txtValor12.Text == "0,00")
                    {
                        // Every one of the twelve boxes gets the same rounded value; no box
                        // carries a remainder here.
                        txtValor1.Text = Math.Round((t / 12), 2).ToString();
                        txtValor2.Text = Math.Round((t / 12), 2).ToString();
                        txtValor3.Text = Math.Round((t / 12), 2).ToString();
                        txtValor4.Text = Math.Round((t / 12), 2).ToString();
                        txtValor5.Text = Math.Round((t / 12), 2).ToString();
                        txtValor6.Text = Math.Round((t / 12), 2).ToString();
                        txtValor7.Text = Math.Round((t / 12), 2).ToString();
                        txtValor8.Text = Math.Round((t / 12), 2).ToString();
                        txtValor9.Text = Math.Round((t / 12), 2).ToString();
                        txtValor10.Text = Math.Round((t / 12), 2).ToString();
                        txtValor11.Text = Math.Round((t / 12), 2).ToString();
                        txtValor12.Text = Math.Round((t / 12), 2).ToString();
                        // With t = 100: 100/12 = 8.333 rounds to 8.33, and 12 × 8.33 = 99.96, so
                        // the boxes fall 0.04 short of t before somaCents runs.
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception ex)
            {
                // Same error path as the other terms: log through NG_Funcoes.gravaErro, then a
                // modal message with the exception text.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region "P13"
        /// <summary>
        /// Handles the 13-installment term: it sets txtDt13 and fills amounts 1..13 when txtValor13
        /// is still "0,00".
        /// </summary>
        private void txtPrazo13_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo13.Text != "0")
                {
                    // The optional txtIpi subtraction happens before the division, so the
                    // deduction is spread over all thirteen shares rather than taken from one.
                    var t = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        t = t - Convert.ToDouble(txtIpi.Text);
                    }
                    // A term such as "30" gives a date thirty days after the moment the box is
                    // left.
                    txtDt13.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo13.Text.Replace(".", ""))).ToShortDateString();
                    // Only box 13 decides whether to split; boxes 14..21 are never touched by this
                    // handler.
                    if (txtValor13.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((t / 13), 2).ToString();
                        txtValor2.Text = Math.Round((t / 13), 2).ToString();
                        txtValor3.Text = Math.Round((t / 13), 2).ToString();
                        txtValor4.Text = Math.Round((t / 13), 2).ToString();
                        txtValor5.Text = Math.Round((t / 13), 2).ToString();
                        txtValor6.Text = Math.Round((t / 13), 2).ToString();
                        txtValor7.Text = Math.Round((t / 13), 2).ToString();
                        txtValor8.Text = Math.Round((t / 13), 2).ToString();
                        txtValor9.Text = Math.Round((t / 13), 2).ToString();
                        txtValor10.Text = Math.Round((t / 13), 2).ToString();
                        txtValor11.Text = Math.Round((t / 13), 2).ToString();
                        txtValor12.Text = Math.Round((t / 13), 2).ToString();
                        txtValor13.Text = Math.Round((t / 13), 2).ToString();
                        // With t = 100: 100/13 = 7.6923 rounds to 7.69, and 13 × 7.69 = 99.97,
                        // three cents under t when somaCents is called.
                        somaCents(13, txtValor13);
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

        #region "P14"
        /// <summary>
        /// Handles the 14-installment term with the same steps: a date in txtDt14, then an even
        /// split over boxes 1..14 guarded by txtValor14.
        /// </summary>
        private void txtPrazo14_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo14.Text != "0")
                {
                    var t = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        t = t - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt14.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo14.Text.Replace(".", ""))).ToShortDateString();
                    // Prefilled amounts in boxes 1..13 are replaced as long as box 14 reads
                    // "0,00".
                    if (txtValor14.Text == "0,00")
                    {

                        txtValor1.Text = Math.Round((t / 14), 2).ToString();
                        txtValor2.Text = Math.Round((t / 14), 2).ToString();
                        txtValor3.Text = Math.Round((t / 14), 2).ToString();
                        txtValor4.Text = Math.Round((t / 14), 2).ToString();
                        txtValor5.Text = Math.Round((t / 14), 2).ToString();
                        txtValor6.Text = Math.Round((t / 14), 2).ToString();
                        txtValor7.Text = Math.Round((t / 14), 2).ToString();
                        txtValor8.Text = Math.Round((t / 14), 2).ToString();
                        txtValor9.Text = Math.Round((t / 14), 2).ToString();
                        txtValor10.Text = Math.Round((t / 14), 2).ToString();
                        txtValor11.Text = Math.Round((t / 14), 2).ToString();
                        txtValor12.Text = Math.Round((t / 14), 2).ToString();
                        txtValor13.Text = Math.Round((t / 14), 2).ToString();
                        txtValor14.Text = Math.Round((t / 14), 2).ToString();
                        // With t = 100: 100/14 = 7.142857 rounds to 7.14, and 14 × 7.14 = 99.96,
                        // leaving 0.04 between the boxes' sum and t.
                        somaCents(14, txtValor14);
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

        #region "P15"
        /// <summary>
        /// Handles the 15-installment term: it sets txtDt15 and, while txtValor15 is "0,00",
        /// spreads t over boxes 1..15.
        /// </summary>
        private void txtPrazo15_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo15.Text != "0")
                {
                    var t = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        t = t - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt15.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo15.Text.Replace(".", ""))).ToShortDateString();
                    // The guard compares text only, so a box showing "0" or "0.00" does not count
                    // as empty and blocks the split.
                    if (txtValor15.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round((t / 15), 2).ToString();
                        txtValor2.Text = Math.Round((t / 15), 2).ToString();
                        txtValor3.Text = Math.Round((t / 15), 2).ToString();
                        txtValor4.Text = Math.Round((t / 15), 2).ToString();
                        txtValor5.Text = Math.Round((t / 15), 2).ToString();
                        txtValor6.Text = Math.Round((t / 15), 2).ToString();
                        txtValor7.Text = Math.Round((t / 15), 2).ToString();
                        txtValor8.Text = Math.Round((t / 15), 2).ToString();
                        txtValor9.Text = Math.Round((t / 15), 2).ToString();
                        txtValor10.Text = Math.Round((t / 15), 2).ToString();
                        txtValor11.Text = Math.Round((t / 15), 2).ToString();
                        txtValor12.Text = Math.Round((t / 15), 2).ToString();
                        txtValor13.Text = Math.Round((t / 15), 2).ToString();
                        txtValor14.Text = Math.Round((t / 15), 2).ToString();
                        txtValor15.Text = Math.Round((t / 15), 2).ToString();
                        // Rounding can also overshoot: with t = 100, 100/15 = 6.666 rounds to
                        // 6.67, and 15 × 6.67 = 100.05, five cents over t.
                        somaCents(15, txtValor15);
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

        #region "P16"
        /// <summary>
        /// Handles the 16-installment term: it sets txtDt16 and splits t over boxes 1..16 when
        /// txtValor16 still reads "0,00".
        /// </summary>
        private void txtPrazo16_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo16.Text != "0")
                {
                    var t = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        t = t - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt16.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo16.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor16.Text == "0,00")
                    {
                        // Some totals divide exactly: t = 100 gives 100/16 = 6.25, so all sixteen
                        // boxes add back to 100.00.
                        txtValor1.Text = Math.Round((t / 16), 2).ToString();
                        txtValor2.Text = Math.Round((t / 16), 2).ToString();
                        txtValor3.Text = Math.Round((t / 16), 2).ToString();
                        txtValor4.Text = Math.Round((t / 16), 2).ToString();
                        txtValor5.Text = Math.Round((t / 16), 2).ToString();
                        txtValor6.Text = Math.Round((t / 16), 2).ToString();
                        txtValor7.Text = Math.Round((t / 16), 2).ToString();
                        txtValor8.Text = Math.Round((t / 16), 2).ToString();
                        txtValor9.Text = Math.Round((t / 16), 2).ToString();
                        txtValor10.Text = Math.Round((t / 16), 2).ToString();
                        txtValor11.Text = Math.Round((t / 16), 2).ToString();
                        txtValor12.Text = Math.Round((t / 16), 2).ToString();
                        txtValor13.Text = Math.Round((t / 16), 2).ToString();
                        txtValor14.Text = Math.Round((t / 16), 2).ToString();
                        txtValor15.Text = Math.Round((t / 16), 2).ToString();
                        txtValor16.Text = Math.Round((t / 16), 2).ToString();
                        // somaCents gets the count and the last box even when the split was exact,
                        // as in the 6.25 case.
                        somaCents(16, txtValor16);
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

        #region "P17"
        /// <summary>
        /// Handles the 17-installment term: it sets txtDt17 and fills boxes 1..17 from the reduced
        /// or full total.
        /// </summary>
        private void txtPrazo17_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo17.Text != "0")
                {
                    var t = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        t = t - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt17.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo17.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor17.Text == "0,00")
                    {
                        // With t = 100: 100/17 = 5.88235 rounds to 5.88 in each of the seventeen
                        // boxes.
                        txtValor1.Text = Math.Round((t / 17), 2).ToString();
                        txtValor2.Text = Math.Round((t / 17), 2).ToString();
                        txtValor3.Text = Math.Round((t / 17), 2).ToString();
                        txtValor4.Text = Math.Round((t / 17), 2).ToString();
                        txtValor5.Text = Math.Round((t / 17), 2).ToString();
                        txtValor6.Text = Math.Round((t / 17), 2).ToString();
                        txtValor7.Text = Math.Round((t / 17), 2).ToString();
                        txtValor8.Text = Math.Round((t / 17), 2).ToString();
                        txtValor9.Text = Math.Round((t / 17), 2).ToString();
                        txtValor10.Text = Math.Round((t / 17), 2).ToString();
                        txtValor11.Text = Math.Round((t / 17), 2).ToString();
                        txtValor12.Text = Math.Round((t / 17), 2).ToString();
                        txtValor13.Text = Math.Round((t / 17), 2).ToString();
                        txtValor14.Text = Math.Round((t / 17), 2).ToString();
                        txtValor15.Text = Math.Round((t / 17), 2).ToString();
                        txtValor16.Text = Math.Round((t / 17), 2).ToString();
                        txtValor17.Text = Math.Round((t / 17), 2).ToString();
                        // Those shares sum to 17 × 5.88 = 99.96, four cents below t, when
                        // somaCents is given 17 and txtValor17.
                        somaCents(17, txtValor17);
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

        #region "P18"
        /// <summary>
        /// Handles the 18-installment term: it sets txtDt18 and, guarded by txtValor18, fills boxes
        /// 1..18.
        /// </summary>
        private void txtPrazo18_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo18.Text != "0")
                {
                    var t = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        t = t - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt18.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo18.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor18.Text == "0,00")
                    {
                        // With t = 100: 100/18 = 5.5555 rounds up to 5.56 for every box.
                        txtValor1.Text = Math.Round((t / 18), 2).ToString();
                        txtValor2.Text = Math.Round((t / 18), 2).ToString();
                        txtValor3.Text = Math.Round((t / 18), 2).ToString();
                        txtValor4.Text = Math.Round((t / 18), 2).ToString();
                        txtValor5.Text = Math.Round((t / 18), 2).ToString();
                        txtValor6.Text = Math.Round((t / 18), 2).ToString();
                        txtValor7.Text = Math.Round((t / 18), 2).ToString();
                        txtValor8.Text = Math.Round((t / 18), 2).ToString();
                        txtValor9.Text = Math.Round((t / 18), 2).ToString();
                        txtValor10.Text = Math.Round((t / 18), 2).ToString();
                        txtValor11.Text = Math.Round((t / 18), 2).ToString();
                        txtValor12.Text = Math.Round((t / 18), 2).ToString();
                        txtValor13.Text = Math.Round((t / 18), 2).ToString();
                        txtValor14.Text = Math.Round((t / 18), 2).ToString();
                        txtValor15.Text = Math.Round((t / 18), 2).ToString();
                        txtValor16.Text = Math.Round((t / 18), 2).ToString();
                        txtValor17.Text = Math.Round((t / 18), 2).ToString();
                        txtValor18.Text = Math.Round((t / 18), 2).ToString();
                        // Here the boxes exceed t: 18 × 5.56 = 100.08, eight cents over, before
                        // somaCents runs.
                        somaCents(18, txtValor18);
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

        #region "P19"
        /// <summary>
        /// Handles the 19-installment term: it sets txtDt19 and fills boxes 1..19 when txtValor19
        /// still reads "0,00".
        /// </summary>
        private void txtPrazo19_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo19.Text != "0")
                {
                    var t = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        t = t - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt19.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo19.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor19.Text == "0,00")
                    {
                        // With t = 100: 100/19 = 5.263 rounds to 5.26 per box.
                        txtValor1.Text = Math.Round((t / 19), 2).ToString();
                        txtValor2.Text = Math.Round((t / 19), 2).ToString();
                        txtValor3.Text = Math.Round((t / 19), 2).ToString();
                        txtValor4.Text = Math.Round((t / 19), 2).ToString();
                        txtValor5.Text = Math.Round((t / 19), 2).ToString();
                        txtValor6.Text = Math.Round((t / 19), 2).ToString();
                        txtValor7.Text = Math.Round((t / 19), 2).ToString();
                        txtValor8.Text = Math.Round((t / 19), 2).ToString();
                        txtValor9.Text = Math.Round((t / 19), 2).ToString();
                        txtValor10.Text = Math.Round((t / 19), 2).ToString();
                        txtValor11.Text = Math.Round((t / 19), 2).ToString();
                        txtValor12.Text = Math.Round((t / 19), 2).ToString();
                        txtValor13.Text = Math.Round((t / 19), 2).ToString();
                        txtValor14.Text = Math.Round((t / 19), 2).ToString();
                        txtValor15.Text = Math.Round((t / 19), 2).ToString();
                        txtValor16.Text = Math.Round((t / 19), 2).ToString();
                        txtValor17.Text = Math.Round((t / 19), 2).ToString();
                        txtValor18.Text = Math.Round((t / 19), 2).ToString();
                        txtValor19.Text = Math.Round((t / 19), 2).ToString();
                        // Nineteen boxes of 5.26 sum to 99.94, six cents under t, when somaCents
                        // is called with 19 and the last box.
                        somaCents(19, txtValor19);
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

        #region "P20"
        /// <summary>
        /// Handles the 20-installment term: it sets txtDt20 and, while txtValor20 is "0,00", writes
        /// boxes 1..20.
        /// </summary>
        private void txtPrazo20_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo20.Text != "0")
                {
                    var t = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        t = t - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt20.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo20.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor20.Text == "0,00")
                    {
                        // With t = 250 each share is exactly 12.5, and ToString writes "12,5" or
                        // "12.5" depending on culture, not a two-decimal form.
                        txtValor1.Text = Math.Round((t / 20), 2).ToString();
                        txtValor2.Text = Math.Round((t / 20), 2).ToString();
                        txtValor3.Text = Math.Round((t / 20), 2).ToString();
                        txtValor4.Text = Math.Round((t / 20), 2).ToString();
                        txtValor5.Text = Math.Round((t / 20), 2).ToString();
                        txtValor6.Text = Math.Round((t / 20), 2).ToString();
                        txtValor7.Text = Math.Round((t / 20), 2).ToString();
                        txtValor8.Text = Math.Round((t / 20), 2).ToString();
                        txtValor9.Text = Math.Round((t / 20), 2).ToString();
                        txtValor10.Text = Math.Round((t / 20), 2).ToString();
                        txtValor11.Text = Math.Round((t / 20), 2).ToString();
                        txtValor12.Text = Math.Round((t / 20), 2).ToString();
                        txtValor13.Text = Math.Round((t / 20), 2).ToString();
                        txtValor14.Text = Math.Round((t / 20), 2).ToString();
                        txtValor15.Text = Math.Round((t / 20), 2).ToString();
                        txtValor16.Text = Math.Round((t / 20), 2).ToString();
                        txtValor17.Text = Math.Round((t / 20), 2).ToString();
                        txtValor18.Text = Math.Round((t / 20), 2).ToString();
                        txtValor19.Text = Math.Round((t / 20), 2).ToString();
                        txtValor20.Text = Math.Round((t / 20), 2).ToString();
                        // With t = 100 every box becomes 5, whose text is "5", and twenty of them
                        // add back to exactly 100.
                        somaCents(20, txtValor20);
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

        #region "P21"
        /// <summary>
        /// Handles the 21-installment term, the largest here: it sets txtDt21 and fills all boxes
        /// 1..21 when txtValor21 is "0,00".
        /// </summary>
        private void txtPrazo21_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo21.Text != "0")
                {
                    var t = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        t = t - Convert.ToDouble(txtIpi.Text);
                    }
                    txtDt21.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo21.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor21.Text == "0,00")
                    {
                        // With t = 100: 100/21 = 4.7619 rounds to 4.76 for each of the twenty-one
                        // boxes.
                        txtValor1.Text = Math.Round((t / 21), 2).ToString();
                        txtValor2.Text = Math.Round((t / 21), 2).ToString();
                        txtValor3.Text = Math.Round((t / 21), 2).ToString();
                        txtValor4.Text = Math.Round((t / 21), 2).ToString();
                        txtValor5.Text = Math.Round((t / 21), 2).ToString();
                        txtValor6.Text = Math.Round((t / 21), 2).ToString();
                        txtValor7.Text = Math.Round((t / 21), 2).ToString();
                        txtValor8.Text = Math.Round((t / 21), 2).ToString();
                        txtValor9.Text = Math.Round((t / 21), 2).ToString();
                        txtValor10.Text = Math.Round((t / 21), 2).ToString();
                        txtValor11.Text = Math.Round((t / 21), 2).ToString();
                        txtValor12.Text = Math.Round((t / 21), 2).ToString();
                        txtValor13.Text = Math.Round((t / 21), 2).ToString();
                        txtValor14.Text = Math.Round((t / 21), 2).ToString();
                        txtValor15.Text = Math.Round((t / 21), 2).ToString();
                        txtValor16.Text = Math.Round((t / 21), 2).ToString();
                        txtValor17.Text = Math.Round((t / 21), 2).ToString();
                        txtValor18.Text = Math.Round((t / 21), 2).ToString();
                        txtValor19.Text = Math.Round((t / 21), 2).ToString();
                        txtValor20.Text = Math.Round((t / 21), 2).ToString();
                        txtValor21.Text = Math.Round((t / 21), 2).ToString();
                        // The shares sum to 21 × 4.76 = 99.96, four cents below t, as handed to
                        // somaCents with 21 and txtValor21.
                        somaCents(21, txtValor21);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in every term handler, the error is logged with con first and shown
                // afterwards, so the log entry exists even if the dialog is dismissed.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #endregion
    }
}
