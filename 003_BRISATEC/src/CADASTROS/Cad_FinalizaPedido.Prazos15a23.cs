/*
 * Leave handlers for the txtPrazo15 to txtPrazo23 boxes of the partial Cad_FinalizaPedido form,
 * all of the same shape, numbered N. When box N does not read "0", its number is added as days to
 * objPedido.p_data to fill txtDtN. When txtValorN still reads "0,00", totalPedido is then split
 * evenly across txtValor1 to txtValorN, and the value somaCents(N) returns is added to the last
 * box only. The handlers share the form fields totalPedido, objPedido and con and write only text
 * boxes. Boxes numbered above N are never touched.
 */
using CLASSE;
using BRISATEC;
using BRISATEC.Properties;
using FontAwesome.Sharp;
using NEGOCIO;
using Newtonsoft.Json;
using RJCodeUI;
using RJCodeUI.Classes;
using RJCodeUI.Components;
using RJCodeUI.Sources;
using System;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Runs when focus leaves txtPrazo15. The date always comes first and the amounts second,
        /// so input that won't parse as a day count stops the handler before any amount changes. An
        /// exception thrown later, while the amounts are being rewritten, leaves behind the boxes
        /// written up to that point, because nothing is rolled back.
        /// </summary>
        private void txtPrazo15_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only the exact text "0" skips the handler. Empty text passes this check and
                // fails in Convert.ToInt32 with a FormatException. "00" passes too, parses to 0
                // and sets the date to objPedido.p_data itself.
                if (txtPrazo15.Text != "0")
                {
                    // Dots are stripped before parsing so that a grouped number like "1.000" reads
                    // as 1000 days. A negative count such as "-5" gives a date five days before
                    // p_data. The date is written with the current culture's short date pattern.
                    txtDt15.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo15.Text.Replace(".", ""))).ToShortDateString();
                    // The exact text "0,00" is what opens the split. After one split, box 15 holds
                    // the computed share, so leaving this box again refreshes only the date and
                    // keeps the amounts, including any the user has edited.
                    if (txtValor15.Text == "0,00")
                    {
                        // Boxes 1 to 14 are overwritten even if they already held amounts, because
                        // only box 15 is checked. Math.Round rounds to even at a midpoint. For a
                        // total of 100, each box gets 100 / 15 = 6.666…, which rounds to 6.67, and
                        // 15 × 6.67 = 100.05.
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
                        // The somaCents result is added to the last installment only. Whatever the
                        // rounding left over, boxes 1 to 14 keep the plain rounded share.
                        double fcents = somaCents(15);
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + fcents).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // The full exception text and the form's connection are passed to
                // NG_Funcoes.gravaErro, and then the same text is shown to the user. The event
                // does not rethrow, so the form stays open with whatever the fields hold at that
                // point.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same steps for 16 installments: date into txtDt16, and an even split over txtValor1 to
        /// txtValor16 only while txtValor16 reads "0,00".
        /// </summary>
        private void txtPrazo16_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo16.Text != "0")
                {
                    txtDt16.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo16.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor16.Text == "0,00")
                    {
                        // A total of 100 divides exactly into 6.25 per box. A total of 2 shows the
                        // rounding rule: 2 / 16 = 0.125 is a midpoint and rounds to even, 0.12, so
                        // the sixteen boxes add up to 1.92 before box 16 receives the somaCents
                        // value.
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
                        // The count passed here must match the number of boxes filled above, 16,
                        // so that somaCents and the split use the same divisor.
                        double fcents = somaCents(16);
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + fcents).ToString();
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
        /// Handles leaving txtPrazo17. The day count fills txtDt17, and a "0,00" in txtValor17
        /// starts the split over boxes 1 to 17.
        /// </summary>
        private void txtPrazo17_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo17.Text != "0")
                {
                    txtDt17.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo17.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor17.Text == "0,00")
                    {
                        // For a total of 100, 100 / 17 = 5.882…, which rounds to 5.88 in each of
                        // the seventeen boxes. 17 × 5.88 = 99.96, so the rounded shares fall short
                        // of the total here rather than exceeding it.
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
                        double fcents = somaCents(17);
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + fcents).ToString();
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
        /// Handles leaving txtPrazo18. The steps match the other handlers, with 18 as both the
        /// divisor and the somaCents argument.
        /// </summary>
        private void txtPrazo18_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo18.Text != "0")
                {
                    txtDt18.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo18.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor18.Text == "0,00")
                    {
                        // For a total of 100, 100 / 18 = 5.555…, which rounds to 5.56, and 18 ×
                        // 5.56 = 100.08. Boxes 1 to 18 all get 5.56 before box 18 is adjusted.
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
                        double fcents = somaCents(18);
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + fcents).ToString();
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
        /// Handles leaving txtPrazo19. It writes txtDt19 and, if txtValor19 reads "0,00", spreads
        /// the total over the first 19 value boxes.
        /// </summary>
        private void txtPrazo19_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo19.Text != "0")
                {
                    // With p_data plus a count of "30", the date shown is thirty calendar days
                    // after the order date. A count that pushes past the DateTime range throws,
                    // and the catch below reports it.
                    txtDt19.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo19.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor19.Text == "0,00")
                    {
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
                        double fcents = somaCents(19);
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + fcents).ToString();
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
        /// Handles leaving txtPrazo20. The divisor and the somaCents argument are both 20, and
        /// boxes 21 to 23 are left untouched.
        /// </summary>
        private void txtPrazo20_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo20.Text != "0")
                {
                    txtDt20.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo20.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor20.Text == "0,00")
                    {
                        // For a total of 100 the share is exactly 5, so no cent is lost to
                        // rounding.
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
                        double fcents = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + fcents).ToString();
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
        /// Handles leaving txtPrazo21. The date goes into txtDt21, and the split over boxes 1 to 21
        /// runs only while txtValor21 reads "0,00".
        /// </summary>
        private void txtPrazo21_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo21.Text != "0")
                {
                    txtDt21.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo21.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor21.Text == "0,00")
                    {
                        // For a total of 100, 100 / 21 = 4.761…, which rounds to 4.76, and 21 ×
                        // 4.76 = 99.96.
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
                        double fcents = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + fcents).ToString();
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
        /// Handles leaving txtPrazo22. The same pattern applies, with 22 installments.
        /// </summary>
        private void txtPrazo22_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo22.Text != "0")
                {
                    txtDt22.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo22.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor22.Text == "0,00")
                    {
                        // For a total of 100, 100 / 22 = 4.545…, which is below the midpoint and
                        // rounds to 4.55. 22 × 4.55 = 100.10, the largest excess of the shown
                        // counts for this total.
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
                        double fcents = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + fcents).ToString();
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
        /// Handles leaving txtPrazo23, the highest count in this group. It fills txtDt23 and, on
        /// "0,00" in txtValor23, splits the total over all twenty-three value boxes.
        /// </summary>
        private void txtPrazo23_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo23.Text != "0")
                {
                    txtDt23.Text = objPedido.p_data.AddDays(Convert.ToInt32(txtPrazo23.Text.Replace(".", ""))).ToShortDateString();
                    if (txtValor23.Text == "0,00")
                    {
                        // For a total of 100, 100 / 23 = 4.347…, which rounds to 4.35, and 23 ×
                        // 4.35 = 100.05.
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
                        double fcents = somaCents(23);
                        // Only box 23 is reparsed and increased by somaCents(23). Boxes 1 to 22
                        // keep the rounded share written above.
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + fcents).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
