/*
 * Keeps a form's instalment value boxes and term-in-days boxes in step with the invoice total as
 * the user moves between fields. Every calculation starts from txtTotal, minus txtIpi when
 * objCondic.c_ipidupl is exactly "N". Leaving value boxes 20 to 23 subtracts what boxes 1 up to
 * that one already hold and spreads the remainder over the boxes after it. Leaving term boxes 1 to
 * 10 writes a due date of today plus the days and, while the matching value box reads "0,00",
 * splits the whole base evenly over boxes 1 up to that one. Most splits end by passing the count
 * of boxes and the last box to somaCents. Errors go to NG_Funcoes.gravaErro with con and a message
 * box, and anything already written stays as it is.
 */
using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        /// <summary>
        /// Fills boxes 21 to 24 from what is left after boxes 1 to 20. For example, with a base of
        /// 1000 and boxes 1 to 20 summing 700, the remainder is 300. It goes wholly into box 21, or
        /// is split evenly over 21 up to the furthest of boxes 22 to 24 whose current value is
        /// positive.
        /// </summary>
        private void txtValor20_Leave(object sender, EventArgs e)
        {
            try
            {
                double vrTotal = Convert.ToDouble(txtTotal.Text);
                // With "N", the IPI is left out of the amount the instalments must cover: a total
                // of 1100 with IPI 100 gives a base of 1000. Any other value, including lower-case
                // "n", keeps the IPI in.
                if (objCondic.c_ipidupl == "N")
                {
                    vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                }
                // Every one of boxes 1 to 20 must hold parseable text. A single empty box throws
                // here, and no redistribution happens.
                double outrosValores = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);

                // Rounding to cents before the sign test turns a floating-point residue such as
                // 0,004 into 0, so no box is filled. If the earlier boxes already cover or exceed
                // the base, the later boxes are left untouched.
                vrTotal = Math.Round(vrTotal - outrosValores, 2);
                if (vrTotal > 0)
                {
                    // The whole remainder stays in box 21 only when boxes 22, 23 and 24 all parse
                    // to zero or less.
                    txtValor21.Text = vrTotal.ToString();
                    // The three checks are separate ifs, not else-if. Each one reads a box that
                    // the earlier blocks have not written, so the block for the furthest positive
                    // box runs last and its split wins. With a remainder of 300 and boxes 22 and
                    // 24 positive, 21 and 22 first get 150 each, then 21 to 24 get 75 each.
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        // Each half is rounded to cents, so 100,01 / 2 is written as 50 in each box. The
                        // last box is then passed to somaCents with the count of boxes used.
                        txtValor21.Text = Math.Round(vrTotal / 2, 2).ToString();
                        txtValor22.Text = Math.Round(vrTotal / 2, 2).ToString();
                        somaCents(22, txtValor22);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        // Splitting 100 three ways writes 33,33 into each box. These values are
                        // parsed again as entered instalments on the next Leave.
                        txtValor21.Text = Math.Round(vrTotal / 3, 2).ToString();
                        txtValor22.Text = Math.Round(vrTotal / 3, 2).ToString();
                        txtValor23.Text = Math.Round(vrTotal / 3, 2).ToString();
                        somaCents(23, txtValor23);
                    }
                    // A four-way split of 300 writes 75 into each of boxes 21 to 24, overwriting
                    // any two-way or three-way split made just above.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor21.Text = Math.Round(vrTotal / 4, 2).ToString();
                        txtValor22.Text = Math.Round(vrTotal / 4, 2).ToString();
                        txtValor23.Text = Math.Round(vrTotal / 4, 2).ToString();
                        txtValor24.Text = Math.Round(vrTotal / 4, 2).ToString();
                        somaCents(24, txtValor24);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged before the modal message box, so the record exists while the
                // box waits to be dismissed.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works the same way one box further on. The remainder after boxes 1 to 21 goes to box 22,
        /// or is split over 22 and 23, or over 22 to 24. For example, with a base of 1000 and boxes
        /// 1 to 21 summing 940, box 22 gets 60. If box 24 is positive, boxes 22, 23 and 24 get 20
        /// each.
        /// </summary>
        private void txtValor21_Leave(object sender, EventArgs e)
        {
            try
            {
                double vrTotal = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                }
                double outrosValores = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);
                // Box 21 is counted here as well, because it is now among the boxes already
                // filled.
                outrosValores = outrosValores + Convert.ToDouble(txtValor21.Text);

                vrTotal = Math.Round(vrTotal - outrosValores, 2);
                if (vrTotal > 0)
                {
                    txtValor22.Text = vrTotal.ToString();
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        // These shares are written without Math.Round. A remainder of 100 split
                        // three ways is written as the double's full text, with many decimals
                        // rather than 33,33.
                        txtValor22.Text = (vrTotal / 2).ToString();
                        txtValor23.Text = (vrTotal / 2).ToString();
                        somaCents(23, txtValor23);
                    }
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor22.Text = (vrTotal / 3).ToString();
                        txtValor23.Text = (vrTotal / 3).ToString();
                        txtValor24.Text = (vrTotal / 3).ToString();
                        somaCents(24, txtValor24);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills box 23 with the remainder after boxes 1 to 22. When box 24 already holds a
        /// positive value, the remainder is halved between 23 and 24 instead.
        /// </summary>
        private void txtValor22_Leave(object sender, EventArgs e)
        {
            try
            {
                double vrTotal = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                }
                double outrosValores = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor21.Text) + Convert.ToDouble(txtValor22.Text);
                
                vrTotal = Math.Round(vrTotal - outrosValores, 2);
                if (vrTotal > 0)
                {
                    txtValor23.Text = vrTotal.ToString();
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        // A remainder of 50 puts 25 in box 23 and 25 in box 24, both unrounded,
                        // and then box 24 is passed to somaCents with the count 24.
                        txtValor23.Text = (vrTotal / 2).ToString();
                        txtValor24.Text = (vrTotal / 2).ToString();
                        somaCents(24, txtValor24);
                    }
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor23.Text = (vrTotal / 2).ToString();
                        txtValor24.Text = (vrTotal / 2).ToString();
                        somaCents(24, txtValor24);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Box 24 is the last box, so the remainder after boxes 1 to 23 goes into it whole and
        /// nothing is split. With a base of 1000 and boxes 1 to 23 summing 990, box 24 gets 10.
        /// </summary>
        private void txtValor23_Leave(object sender, EventArgs e)
        {
            try
            {
                double vrTotal = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                {
                    vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                }
                double outrosValores = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);
                outrosValores = outrosValores + Convert.ToDouble(txtValor21.Text) + Convert.ToDouble(txtValor22.Text) + Convert.ToDouble(txtValor23.Text);

                vrTotal = Math.Round(vrTotal - outrosValores, 2);
                if (vrTotal > 0)
                {
                    txtValor24.Text = (vrTotal).ToString();
                    // somaCents is called here even though only one box was written.
                    somaCents(24, txtValor24);
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// WinForms raises Enter before Leave on the same box, so by the time verificaDuplicata
        /// runs, valorFrete holds the value the box had before this edit.
        /// </summary>
        private void txtFrete_Leave(object sender, EventArgs e)
        {
            verificaDuplicata();
        }

        /// <summary>
        /// The freight value is saved on entering the box so there is a value from before the edit.
        /// Text that is not a number is saved as zero.
        /// </summary>
        private void txtFrete_Enter(object sender, EventArgs e)
        {
            double frete;
            double.TryParse(txtFrete.Text, out frete);
            valorFrete = frete;
        }

        /// <summary>
        /// Writes due date 1. While box 1 reads "0,00", it also puts the whole base there. No
        /// somaCents call follows, because only one box is filled.
        /// </summary>
        private void txtPrazo1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only the exact text "0" skips the handler. Empty text carries on, makes
                // Convert.ToInt32 throw, and ends in the catch.
                if (txtPrazo1.Text != "0")
                {
                    // In handlers 1 to 8 the base is parsed before the date. An unparseable total
                    // or IPI therefore stops the due date from being written as well.
                    double vrTotal = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                    }
                    // Dots are removed before parsing, so "1.000" becomes 1000 days. A negative
                    // count gives a past date. The time of day from DateTime.Now is dropped by
                    // ToShortDateString, which formats in the current culture. A day count that
                    // leaves the DateTime range throws ArgumentOutOfRangeException, which the
                    // catch handles.
                    DateTime vrData = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo1.Text.Replace(".", "")));
                    txtDt1.Text = vrData.ToShortDateString();
                    // The match is on the exact text "0,00". A box reading "0", "" or any typed
                    // amount counts as filled and is kept.
                    if (txtValor1.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(vrTotal, 2).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes due date 2. While box 2 reads "0,00", it splits the base in half over boxes 1 and
        /// 2: a base of 1000 gives 500 each, then somaCents(2, txtValor2) runs.
        /// </summary>
        private void txtPrazo2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo2.Text != "0")
                {
                    double vrTotal = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                    }
                    DateTime vrData = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo2.Text.Replace(".", "")));
                    txtDt2.Text = vrData.ToShortDateString();
                    // Only box 2's text is checked. Box 1 is overwritten by the split even if the
                    // user typed a value there.
                    if (txtValor2.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(vrTotal / 2, 2).ToString();
                        txtValor2.Text = Math.Round(vrTotal / 2, 2).ToString();
                        somaCents(2, txtValor2);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes due date 3 and, while box 3 is unset, splits over three boxes. A base of 100
        /// gives 33,33 in each box, summing to 99,99, before somaCents(3, txtValor3) runs.
        /// </summary>
        private void txtPrazo3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo3.Text != "0")
                {
                    double vrTotal = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                    }
                    DateTime vrData = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo3.Text.Replace(".", "")));
                    txtDt3.Text = vrData.ToShortDateString();
                    if (txtValor3.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(vrTotal / 3, 2).ToString();
                        txtValor2.Text = Math.Round(vrTotal / 3, 2).ToString();
                        txtValor3.Text = Math.Round(vrTotal / 3, 2).ToString();
                        somaCents(3, txtValor3);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes due date 4 and, while box 4 is unset, splits over boxes 1 to 4. A base of 1000
        /// gives 250 each.
        /// </summary>
        private void txtPrazo4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo4.Text != "0")
                {
                    double vrTotal = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                    }
                    DateTime vrData = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo4.Text.Replace(".", "")));
                    txtDt4.Text = vrData.ToShortDateString();
                    if (txtValor4.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(vrTotal / 4, 2).ToString();
                        txtValor2.Text = Math.Round(vrTotal / 4, 2).ToString();
                        txtValor3.Text = Math.Round(vrTotal / 4, 2).ToString();
                        txtValor4.Text = Math.Round(vrTotal / 4, 2).ToString();
                        somaCents(4, txtValor4);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes due date 5 and, while box 5 is unset, splits over boxes 1 to 5. A base of 1000
        /// gives 200 each, an exact split.
        /// </summary>
        private void txtPrazo5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo5.Text != "0")
                {
                    double vrTotal = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                    }
                    DateTime vrData = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo5.Text.Replace(".", "")));
                    txtDt5.Text = vrData.ToShortDateString();
                    if (txtValor5.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(vrTotal / 5, 2).ToString();
                        txtValor2.Text = Math.Round(vrTotal / 5, 2).ToString();
                        txtValor3.Text = Math.Round(vrTotal / 5, 2).ToString();
                        txtValor4.Text = Math.Round(vrTotal / 5, 2).ToString();
                        txtValor5.Text = Math.Round(vrTotal / 5, 2).ToString();
                        somaCents(5, txtValor5);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes due date 6 and, while box 6 is unset, splits over boxes 1 to 6. 1000 / 6 =
        /// 166,666… rounds to 166,67 per box, so the six boxes sum to 1000,02 before somaCents(6,
        /// txtValor6).
        /// </summary>
        private void txtPrazo6_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo6.Text != "0")
                {
                    double vrTotal = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                    }
                    DateTime vrData = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo6.Text.Replace(".", "")));
                    txtDt6.Text = vrData.ToShortDateString();
                    if (txtValor6.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(vrTotal / 6, 2).ToString();
                        txtValor2.Text = Math.Round(vrTotal / 6, 2).ToString();
                        txtValor3.Text = Math.Round(vrTotal / 6, 2).ToString();
                        txtValor4.Text = Math.Round(vrTotal / 6, 2).ToString();
                        txtValor5.Text = Math.Round(vrTotal / 6, 2).ToString();
                        txtValor6.Text = Math.Round(vrTotal / 6, 2).ToString();
                        somaCents(6, txtValor6);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes due date 7 and, while box 7 is unset, splits over boxes 1 to 7. 1000 / 7 =
        /// 142,857… rounds to 142,86, so the seven boxes sum to 1000,02.
        /// </summary>
        private void txtPrazo7_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo7.Text != "0")
                {
                    double vrTotal = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                    }
                    DateTime vrData = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo7.Text.Replace(".", "")));
                    txtDt7.Text = vrData.ToShortDateString();
                    if (txtValor7.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(vrTotal / 7, 2).ToString();
                        txtValor2.Text = Math.Round(vrTotal / 7, 2).ToString();
                        txtValor3.Text = Math.Round(vrTotal / 7, 2).ToString();
                        txtValor4.Text = Math.Round(vrTotal / 7, 2).ToString();
                        txtValor5.Text = Math.Round(vrTotal / 7, 2).ToString();
                        txtValor6.Text = Math.Round(vrTotal / 7, 2).ToString();
                        txtValor7.Text = Math.Round(vrTotal / 7, 2).ToString();
                        somaCents(7, txtValor7);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes due date 8 and, while box 8 is unset, splits over boxes 1 to 8. A base of 1000
        /// gives 125 each.
        /// </summary>
        private void txtPrazo8_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo8.Text != "0")
                {
                    double vrTotal = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                    }
                    DateTime vrData = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo8.Text.Replace(".", "")));
                    txtDt8.Text = vrData.ToShortDateString();
                    if (txtValor8.Text == "0,00")
                    {
                        txtValor1.Text = Math.Round(vrTotal / 8, 2).ToString();
                        txtValor2.Text = Math.Round(vrTotal / 8, 2).ToString();
                        txtValor3.Text = Math.Round(vrTotal / 8, 2).ToString();
                        txtValor4.Text = Math.Round(vrTotal / 8, 2).ToString();
                        txtValor5.Text = Math.Round(vrTotal / 8, 2).ToString();
                        txtValor6.Text = Math.Round(vrTotal / 8, 2).ToString();
                        txtValor7.Text = Math.Round(vrTotal / 8, 2).ToString();
                        txtValor8.Text = Math.Round(vrTotal / 8, 2).ToString();
                        somaCents(8, txtValor8);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike handlers 1 to 8, this one writes the date first and reads the total and IPI only
        /// when box 9 is unset. A bad total then neither blocks the date nor is read at all once
        /// box 9 holds a value. A base of 1000 gives 111,11 per box, summing to 999,99.
        /// </summary>
        private void txtPrazo9_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo9.Text != "0")
                {
                    DateTime vrData = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo9.Text.Replace(".", "")));
                    txtDt9.Text = vrData.ToShortDateString();
                    if (txtValor9.Text == "0,00")
                    {
                        double vrTotal = Convert.ToDouble(txtTotal.Text);
                        if (objCondic.c_ipidupl == "N")
                        {
                            vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                        }
                        txtValor1.Text = Math.Round(vrTotal / 9, 2).ToString();
                        txtValor2.Text = Math.Round(vrTotal / 9, 2).ToString();
                        txtValor3.Text = Math.Round(vrTotal / 9, 2).ToString();
                        txtValor4.Text = Math.Round(vrTotal / 9, 2).ToString();
                        txtValor5.Text = Math.Round(vrTotal / 9, 2).ToString();
                        txtValor6.Text = Math.Round(vrTotal / 9, 2).ToString();
                        txtValor7.Text = Math.Round(vrTotal / 9, 2).ToString();
                        txtValor8.Text = Math.Round(vrTotal / 9, 2).ToString();
                        txtValor9.Text = Math.Round(vrTotal / 9, 2).ToString();
                        somaCents(9, txtValor9);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the same order as the box 9 handler: date first, base only when box 10 reads
        /// "0,00". A base of 1000 gives 100 in each of boxes 1 to 10, then somaCents(10,
        /// txtValor10) runs.
        /// </summary>
        private void txtPrazo10_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo10.Text != "0")
                {// carrega as parcelas
                    DateTime vrData = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo10.Text.Replace(".", "")));
                    txtDt10.Text = vrData.ToShortDateString();
                    if (txtValor10.Text == "0,00")
                    {
                        double vrTotal = Convert.ToDouble(txtTotal.Text);
                        if (objCondic.c_ipidupl == "N")
                        {
                            vrTotal = vrTotal - Convert.ToDouble(txtIpi.Text);
                        }
                        txtValor1.Text = Math.Round(vrTotal / 10, 2).ToString();
                        txtValor2.Text = Math.Round(vrTotal / 10, 2).ToString();
                        txtValor3.Text = Math.Round(vrTotal / 10, 2).ToString();
                        txtValor4.Text = Math.Round(vrTotal / 10, 2).ToString();
                        txtValor5.Text = Math.Round(vrTotal / 10, 2).ToString();
                        txtValor6.Text = Math.Round(vrTotal / 10, 2).ToString();
                        txtValor7.Text = Math.Round(vrTotal / 10, 2).ToString();
                        txtValor8.Text = Math.Round(vrTotal / 10, 2).ToString();
                        txtValor9.Text = Math.Round(vrTotal / 10, 2).ToString();
                        txtValor10.Text = Math.Round(vrTotal / 10, 2).ToString();
                        somaCents(10, txtValor10);
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
