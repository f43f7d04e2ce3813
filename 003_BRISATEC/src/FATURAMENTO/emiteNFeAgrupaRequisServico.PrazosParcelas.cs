/*
 * Splits an invoice amount into up to twelve installment fields and fills in their due dates. The
 * txtPrazoN handlers for installments 8 to 12 turn a day count into a date counted from today.
 * When that installment's value is still exactly "0,00", they also spread the amount evenly over
 * fields 1 to N. The txtValor1 and txtValor2 handlers keep what the user typed in the first one or
 * two fields and spread the rest over the later fields that already hold a positive value. Every
 * handler starts from txtTotal, less txtIpi when objCondic.c_ipidupl is "N", and passes the
 * installment count and the last field it wrote to somaCents. Any exception is logged through
 * NG_Funcoes.gravaErro on con and shown in a message box, and fields already written stay as they
 * are.
 */
using System;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;


namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequisServico : Form
    {
        /// <summary>
        /// Handler for installment 8's day count. It sets the due date and, only if installment 8
        /// has no value yet, splits the amount evenly over installments 1 to 8.
        /// </summary>
        private void txtPrazo8_Leave(object sender, EventArgs e)
        {
            try
            {
                // A day count of exactly "0" leaves both the date and the values untouched. Any
                // other text, including an empty one, goes on to be parsed.
                if (txtPrazo8.Text != "0")
                {
                    // Here the amount is parsed before the date is written, so unreadable text in
                    // txtTotal or txtIpi stops the handler with the date unchanged.
                    var s = Convert.ToDouble(txtTotal.Text);
                    // Only the value "N" removes the IPI from the amount to be split. Any other
                    // value, null included, keeps the full total. For example, total 1000 with IPI
                    // 50 and "N" gives s = 950.
                    if (objCondic.c_ipidupl == "N")
                    {
                        s = s - Convert.ToDouble(txtIpi.Text);
                    }

                    // Dots are stripped so a grouped count such as "1.000" parses as 1000 days.
                    // Empty or non-numeric text throws and lands in the catch block. A negative
                    // count gives a date in the past. The date counts from the current clock and
                    // is printed in the current culture's short format.
                    txtDt8.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo8.Text.Replace(".", ""))).ToShortDateString();

                    // The values are redistributed only when the field holds exactly "0,00". Text
                    // such as "0" or "0.00" counts as already filled, so only the date changes.
                    if (txtValor8.Text == "0,00")
                    {
                        // Each share is rounded to two places, so the shares need not add back to
                        // s. For s = 100, eight shares of 12.5 add up exactly, but nine shares of
                        // 11.11 add up to 99.99.
                        txtValor1.Text = Math.Round(s / 8.0, 2).ToString();
                        txtValor2.Text = Math.Round(s / 8.0, 2).ToString();
                        txtValor3.Text = Math.Round(s / 8.0, 2).ToString();
                        txtValor4.Text = Math.Round(s / 8.0, 2).ToString();
                        txtValor5.Text = Math.Round(s / 8.0, 2).ToString();
                        txtValor6.Text = Math.Round(s / 8.0, 2).ToString();
                        txtValor7.Text = Math.Round(s / 8.0, 2).ToString();
                        txtValor8.Text = Math.Round(s / 8.0, 2).ToString();

                        // The call receives the installment count and installment 8's field, after
                        // all eight shares have been written.
                        somaCents(8, txtValor8);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same job as the installment 8 handler, spread over nine installments.
        /// </summary>
        private void txtPrazo9_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo9.Text != "0")
                {
                    // Unlike installments 8 and 12, the date is written before the amount is read,
                    // so a bad total still leaves the new date in place.
                    txtDt9.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo9.Text.Replace(".", ""))).ToShortDateString();

                    if (txtValor9.Text == "0,00")
                    {
                        // The amount is parsed only when a redistribution is needed, so an already
                        // filled installment 9 never depends on txtTotal being readable.
                        var s = Convert.ToDouble(txtTotal.Text);
                        if (objCondic.c_ipidupl == "N")
                        {
                            s = s - Convert.ToDouble(txtIpi.Text);
                        }
                        // With s = 100, each of the nine fields gets 11.11, which adds up to
                        // 99.99. That is 0.01 short of s when somaCents is called.
                        txtValor1.Text = Math.Round(s / 9.0, 2).ToString();
                        txtValor2.Text = Math.Round(s / 9.0, 2).ToString();
                        txtValor3.Text = Math.Round(s / 9.0, 2).ToString();
                        txtValor4.Text = Math.Round(s / 9.0, 2).ToString();
                        txtValor5.Text = Math.Round(s / 9.0, 2).ToString();
                        txtValor6.Text = Math.Round(s / 9.0, 2).ToString();
                        txtValor7.Text = Math.Round(s / 9.0, 2).ToString();
                        txtValor8.Text = Math.Round(s / 9.0, 2).ToString();
                        txtValor9.Text = Math.Round(s / 9.0, 2).ToString();
                        // The call receives the count 9 and the field of the last installment.
                        somaCents(9, txtValor9);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Ten-installment version of the same handler: the date first, then an even split over
        /// fields 1 to 10 only while installment 10 reads "0,00".
        /// </summary>
        private void txtPrazo10_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo10.Text != "0")
                {
                    txtDt10.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo10.Text.Replace(".", ""))).ToShortDateString();

                    if (txtValor10.Text == "0,00")
                    {
                        var s = Convert.ToDouble(txtTotal.Text);
                        if (objCondic.c_ipidupl == "N")
                        {
                            s = s - Convert.ToDouble(txtIpi.Text);
                        }
                        // With s = 100 every share is exactly 10, so the rounded shares add back
                        // to the amount.
                        txtValor1.Text = Math.Round(s / 10.0, 2).ToString();
                        txtValor2.Text = Math.Round(s / 10.0, 2).ToString();
                        txtValor3.Text = Math.Round(s / 10.0, 2).ToString();
                        txtValor4.Text = Math.Round(s / 10.0, 2).ToString();
                        txtValor5.Text = Math.Round(s / 10.0, 2).ToString();
                        txtValor6.Text = Math.Round(s / 10.0, 2).ToString();
                        txtValor7.Text = Math.Round(s / 10.0, 2).ToString();
                        txtValor8.Text = Math.Round(s / 10.0, 2).ToString();
                        txtValor9.Text = Math.Round(s / 10.0, 2).ToString();
                        txtValor10.Text = Math.Round(s / 10.0, 2).ToString();
                        // The call receives the count 10 and the field of the last installment.
                        somaCents(10, txtValor10);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Eleven-installment version: the date first, then an even split over fields 1 to 11 only
        /// while installment 11 reads "0,00".
        /// </summary>
        private void txtPrazo11_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo11.Text != "0")
                {
                    txtDt11.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo11.Text.Replace(".", ""))).ToShortDateString();

                    if (txtValor11.Text == "0,00")
                    {
                        var s = Convert.ToDouble(txtTotal.Text);
                        if (objCondic.c_ipidupl == "N")
                        {
                            s = s - Convert.ToDouble(txtIpi.Text);
                        }
                        // With s = 100 each share rounds to 9.09, and the eleven shares add up to
                        // 99.99.
                        txtValor1.Text = Math.Round(s / 11.0, 2).ToString();
                        txtValor2.Text = Math.Round(s / 11.0, 2).ToString();
                        txtValor3.Text = Math.Round(s / 11.0, 2).ToString();
                        txtValor4.Text = Math.Round(s / 11.0, 2).ToString();
                        txtValor5.Text = Math.Round(s / 11.0, 2).ToString();
                        txtValor6.Text = Math.Round(s / 11.0, 2).ToString();
                        txtValor7.Text = Math.Round(s / 11.0, 2).ToString();
                        txtValor8.Text = Math.Round(s / 11.0, 2).ToString();
                        txtValor9.Text = Math.Round(s / 11.0, 2).ToString();
                        txtValor10.Text = Math.Round(s / 11.0, 2).ToString();
                        txtValor11.Text = Math.Round(s / 11.0, 2).ToString();
                        // The call receives the count 11 and the field of the last installment.
                        somaCents(11, txtValor11);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Twelve-installment version. Like installment 8, it parses the amount before writing the
        /// date.
        /// </summary>
        private void txtPrazo12_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtPrazo12.Text != "0")
                {
                    var s = Convert.ToDouble(txtTotal.Text);
                    if (objCondic.c_ipidupl == "N")
                    {
                        s = s - Convert.ToDouble(txtIpi.Text);
                    }

                    txtDt12.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo12.Text.Replace(".", ""))).ToShortDateString();

                    if (txtValor12.Text == "0,00")
                    {
                        // With s = 1000, each of the twelve shares rounds to 83.33, and the shares
                        // add up to 999.96.
                        txtValor1.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor2.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor3.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor4.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor5.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor6.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor7.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor8.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor9.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor10.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor11.Text = Math.Round(s / 12.0, 2).ToString();
                        txtValor12.Text = Math.Round(s / 12.0, 2).ToString();
                        // The call receives the count 12 and the field of the last installment.
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region CALCULA VALORES

        /// <summary>
        /// Handler for installment 1's value. It keeps what was typed there and spreads the rest of
        /// the amount over installment 2 up to the highest later installment that already holds a
        /// positive value.
        /// </summary>
        private void txtValor1_Leave(object sender, EventArgs e)
        {
            try
            {
                var s = Convert.ToDouble(txtTotal.Text);

                if (objCondic.c_ipidupl == "N")
                {
                    s -= Convert.ToDouble(txtIpi.Text);
                }

                var v = Convert.ToDouble(txtValor1.Text);

                // The remainder is rounded to cents before any test. A first installment equal to
                // or above the amount leaves s at zero or below.
                s = Math.Round(s - v, 2);

                // When nothing remains, no field is touched. Earlier values in installments 2 to
                // 12 stay as they were, even if they no longer add up to the amount.
                if (s > 0)
                {
                    // If no later field is positive, installment 2 takes the whole remainder.
                    txtValor2.Text = s.ToString();

                    // The blocks run in ascending order and each tests its own field's current
                    // value. Each later block rewrites every field an earlier block wrote, so the
                    // split that stands is the one for the highest positive installment. A zero
                    // field below it is overwritten too.
                    if (Convert.ToDouble(txtValor3.Text) > 0)
                    {
                        // These quotients are not rounded, unlike in the day-count handlers. For s
                        // = 100 over two fields each gets 50, but over three fields each gets a
                        // repeating decimal.
                        txtValor2.Text = (s / 2.0).ToString();
                        txtValor3.Text = (s / 2.0).ToString();
                        somaCents(3, txtValor3);
                    }
                    // Worked case: total 1000, IPI 50 with "N", and installment 1 typed as 200
                    // leave s = 750. If installment 4 is the highest positive field, fields 2 to 4
                    // get 250 each.
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor2.Text = (s / 3.0).ToString();
                        txtValor3.Text = (s / 3.0).ToString();
                        txtValor4.Text = (s / 3.0).ToString();

                        // The call receives the count 4 and the field of the last installment.
                        somaCents(4, txtValor4);
                    }
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor2.Text = (s / 4.0).ToString();
                        txtValor3.Text = (s / 4.0).ToString();
                        txtValor4.Text = (s / 4.0).ToString();
                        txtValor5.Text = (s / 4.0).ToString();
                        somaCents(5, txtValor5);
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor2.Text = (s / 5.0).ToString();
                        txtValor3.Text = (s / 5.0).ToString();
                        txtValor4.Text = (s / 5.0).ToString();
                        txtValor5.Text = (s / 5.0).ToString();
                        txtValor6.Text = (s / 5.0).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor2.Text = (s / 6.0).ToString();
                        txtValor3.Text = (s / 6.0).ToString();
                        txtValor4.Text = (s / 6.0).ToString();
                        txtValor5.Text = (s / 6.0).ToString();
                        txtValor6.Text = (s / 6.0).ToString();
                        txtValor7.Text = (s / 6.0).ToString();
                        somaCents(7, txtValor7);
                    }
                    // The divisor is always one less than the installment number, because
                    // installment 1 is excluded from the split.
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor2.Text = (s / 7.0).ToString();
                        txtValor3.Text = (s / 7.0).ToString();
                        txtValor4.Text = (s / 7.0).ToString();
                        txtValor5.Text = (s / 7.0).ToString();
                        txtValor6.Text = (s / 7.0).ToString();
                        txtValor7.Text = (s / 7.0).ToString();
                        txtValor8.Text = (s / 7.0).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor2.Text = (s / 8.0).ToString();
                        txtValor3.Text = (s / 8.0).ToString();
                        txtValor4.Text = (s / 8.0).ToString();
                        txtValor5.Text = (s / 8.0).ToString();
                        txtValor6.Text = (s / 8.0).ToString();
                        txtValor7.Text = (s / 8.0).ToString();
                        txtValor8.Text = (s / 8.0).ToString();
                        txtValor9.Text = (s / 8.0).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor2.Text = (s / 9.0).ToString();
                        txtValor3.Text = (s / 9.0).ToString();
                        txtValor4.Text = (s / 9.0).ToString();
                        txtValor5.Text = (s / 9.0).ToString();
                        txtValor6.Text = (s / 9.0).ToString();
                        txtValor7.Text = (s / 9.0).ToString();
                        txtValor8.Text = (s / 9.0).ToString();
                        txtValor9.Text = (s / 9.0).ToString();
                        txtValor10.Text = (s / 9.0).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor2.Text = (s / 10.0).ToString();
                        txtValor3.Text = (s / 10.0).ToString();
                        txtValor4.Text = (s / 10.0).ToString();
                        txtValor5.Text = (s / 10.0).ToString();
                        txtValor6.Text = (s / 10.0).ToString();
                        txtValor7.Text = (s / 10.0).ToString();
                        txtValor8.Text = (s / 10.0).ToString();
                        txtValor9.Text = (s / 10.0).ToString();
                        txtValor10.Text = (s / 10.0).ToString();
                        txtValor11.Text = (s / 10.0).ToString();
                        somaCents(11, txtValor11);
                    }
                    // The last block covers all twelve installments, splitting the remainder
                    // eleven ways over fields 2 to 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor2.Text = (s / 11.0).ToString();
                        txtValor3.Text = (s / 11.0).ToString();
                        txtValor4.Text = (s / 11.0).ToString();
                        txtValor5.Text = (s / 11.0).ToString();
                        txtValor6.Text = (s / 11.0).ToString();
                        txtValor7.Text = (s / 11.0).ToString();
                        txtValor8.Text = (s / 11.0).ToString();
                        txtValor9.Text = (s / 11.0).ToString();
                        txtValor10.Text = (s / 11.0).ToString();
                        txtValor11.Text = (s / 11.0).ToString();
                        txtValor12.Text = (s / 11.0).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same scheme as the installment 1 handler, but it keeps installments 1 and 2 as typed and
        /// spreads the rest from installment 3 upward.
        /// </summary>
        private void txtValor2_Leave(object sender, EventArgs e)
        {
            try
            {
                var s = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                    s = s - Convert.ToDouble(txtIpi.Text);

                // Both typed values are taken off. Either field being empty or unreadable throws
                // before any field is changed.
                var v = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text);
                // For example, an amount of 950 with 200 and 150 typed leaves s = 600.
                s = Math.Round(s - v, 2);

                // A remainder of zero or below changes nothing, as in the installment 1 handler.
                if (s > 0)
                {
                    // If no later field is positive, installment 3 takes the whole remainder.
                    txtValor3.Text = s.ToString();

                    // The divisor is the installment number minus two. With s = 600 and
                    // installment 4 the highest positive field, fields 3 and 4 get 300 each.
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor3.Text = (s / 2.0).ToString();
                        txtValor4.Text = (s / 2.0).ToString();
                        somaCents(4, txtValor4);
                    }
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor3.Text = (s / 3.0).ToString();
                        txtValor4.Text = (s / 3.0).ToString();
                        txtValor5.Text = (s / 3.0).ToString();
                        somaCents(5, txtValor5);
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor3.Text = (s / 4.0).ToString();
                        txtValor4.Text = (s / 4.0).ToString();
                        txtValor5.Text = (s / 4.0).ToString();
                        txtValor6.Text = (s / 4.0).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor3.Text = (s / 5.0).ToString();
                        txtValor4.Text = (s / 5.0).ToString();
                        txtValor5.Text = (s / 5.0).ToString();
                        txtValor6.Text = (s / 5.0).ToString();
                        txtValor7.Text = (s / 5.0).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor3.Text = (s / 6.0).ToString();
                        txtValor4.Text = (s / 6.0).ToString();
                        txtValor5.Text = (s / 6.0).ToString();
                        txtValor6.Text = (s / 6.0).ToString();
                        txtValor7.Text = (s / 6.0).ToString();
                        txtValor8.Text = (s / 6.0).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor3.Text = (s / 7.0).ToString();
                        txtValor4.Text = (s / 7.0).ToString();
                        txtValor5.Text = (s / 7.0).ToString();
                        txtValor6.Text = (s / 7.0).ToString();
                        txtValor7.Text = (s / 7.0).ToString();
                        txtValor8.Text = (s / 7.0).ToString();
                        txtValor9.Text = (s / 7.0).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor3.Text = (s / 8.0).ToString();
                        txtValor4.Text = (s / 8.0).ToString();
                        txtValor5.Text = (s / 8.0).ToString();
                        txtValor6.Text = (s / 8.0).ToString();
                        txtValor7.Text = (s / 8.0).ToString();
                        txtValor8.Text = (s / 8.0).ToString();
                        txtValor9.Text = (s / 8.0).ToString();
                        txtValor10.Text = (s / 8.0).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor3.Text = (s / 9.0).ToString();
                        txtValor4.Text = (s / 9.0).ToString();
                        txtValor5.Text = (s / 9.0).ToString();
                        txtValor6.Text = (s / 9.0).ToString();
                        txtValor7.Text = (s / 9.0).ToString();
                        txtValor8.Text = (s / 9.0).ToString();
                        txtValor9.Text = (s / 9.0).ToString();
                        txtValor10.Text = (s / 9.0).ToString();
                        txtValor11.Text = (s / 9.0).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Covers installments 3 to 12, dividing by 10. Because the blocks run in
                    // order, this one wins whenever installment 12 is positive.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor3.Text = (s / 10.0).ToString();
                        txtValor4.Text = (s / 10.0).ToString();
                        txtValor5.Text = (s / 10.0).ToString();
                        txtValor6.Text = (s / 10.0).ToString();
                        txtValor7.Text = (s / 10.0).ToString();
                        txtValor8.Text = (s / 10.0).ToString();
                        txtValor9.Text = (s / 10.0).ToString();
                        txtValor10.Text = (s / 10.0).ToString();
                        txtValor11.Text = (s / 10.0).ToString();
                        txtValor12.Text = (s / 10.0).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
    }
}
