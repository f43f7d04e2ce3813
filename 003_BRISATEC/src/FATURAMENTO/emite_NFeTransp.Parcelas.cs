/*
 * Recomputes the installment amounts and the last due date on the form whenever the user leaves an
 * installment box. Each handler first rebuilds the amount to split: objMovnf.nf_totnota plus the
 * freight, insurance and accessory-expense boxes, minus the down payment in txtEntrada, all read
 * back from the text boxes as currently shown. Leaving amount box n subtracts boxes 1 to n from
 * that amount and spreads what is left evenly over the following boxes, up to the highest-numbered
 * one that already holds a positive value, then passes that count and box to somaCents. Leaving
 * the twelfth term box sets its due date and, while the twelfth amount still reads "0,00", splits
 * the whole amount into twelve rounded parts. Any parse or runtime error is logged through
 * NG_Funcoes.gravaErro with the form's con and then shown in a message box.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeTransp : Form
    {
        /// <summary>
        /// Runs when focus leaves the twelfth term box: it turns the typed number of days into a
        /// due date and, only on a first pass, fills all twelve amount boxes with equal shares.
        /// </summary>
        private void txtPrazo12_Leave(object sender, EventArgs e)
        {
            try
            {
                // This is an exact text comparison, so only the literal "0" skips the work; "00"
                // enters the block, and an empty box also enters and then fails in Convert, which
                // lands in the catch below.
                if (txtPrazo12.Text != "0")
                {
                    // The amount to split is rebuilt from the boxes on every call, so edits to
                    // freight, insurance, expenses or down payment are picked up. Example:
                    // nf_totnota 1000, freight 50, insurance 0, expenses 0, down payment 250 gives
                    // 800.
                    double total = (objMovnf.nf_totnota + Convert.ToDouble(txtVlrFrete.Text) + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text)) - Convert.ToDouble(txtEntrada.Text);
                    // The due date counts days from today, not from any invoice date, and
                    // ToShortDateString drops the time of day. Periods are stripped before
                    // parsing, so a masked "1.080" becomes 1080 days.
                    txtDt12.Text = DateTime.Now.AddDays(Convert.ToInt32(txtPrazo12.Text.Replace(".", ""))).ToShortDateString();
                    // The split only happens while the twelfth amount still has exactly the text
                    // "0,00"; once the user or an earlier pass has put anything else there,
                    // including "0" or "0.00", leaving this box changes only the date.
                    if (txtValor12.Text == "0,00")
                    {
                        // Each share is rounded to two decimals on its own, so the twelve parts
                        // need not add up to the total. With 800, each becomes 66.67 and twelve of
                        // them make 800.04, four cents over.
                        txtValor1.Text = Math.Round(total / 12, 2).ToString();
                        txtValor2.Text = Math.Round(total / 12, 2).ToString();
                        txtValor3.Text = Math.Round(total / 12, 2).ToString();
                        txtValor4.Text = Math.Round(total / 12, 2).ToString();
                        txtValor5.Text = Math.Round(total / 12, 2).ToString();
                        txtValor6.Text = Math.Round(total / 12, 2).ToString();
                        txtValor7.Text = Math.Round(total / 12, 2).ToString();
                        txtValor8.Text = Math.Round(total / 12, 2).ToString();
                        txtValor9.Text = Math.Round(total / 12, 2).ToString();
                        txtValor10.Text = Math.Round(total / 12, 2).ToString();
                        txtValor11.Text = Math.Round(total / 12, 2).ToString();
                        txtValor12.Text = Math.Round(total / 12, 2).ToString();
                        // Called once, after all twelve boxes are written, with the count and the
                        // last box.
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception erro)
            {
                // The full exception text is both logged and shown; the boxes keep whatever was
                // written before the failure.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when focus leaves the first amount box: whatever the first installment does not
        /// cover is shared out over box 2 and the later boxes already in use.
        /// </summary>
        private void txtValor1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same amount-to-split formula as the other handlers; an empty or non-numeric box
                // anywhere in it throws and is caught below.
                double total = (objMovnf.nf_totnota + Convert.ToDouble(txtVlrFrete.Text) + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text)) - Convert.ToDouble(txtEntrada.Text);
                double temp = Convert.ToDouble(txtValor1.Text);
                // The remainder is rounded to cents before the sign test, so a leftover that is
                // only floating-point noise, such as 1e-13, rounds to 0 and triggers no
                // redistribution.
                total = Math.Round(total - temp, 2);

                // When the first installment equals or exceeds the amount, nothing is rewritten
                // and the later boxes keep their old values.
                if (total > 0)
                {
                    // Default case: the whole remainder goes into box 2, which stands when no
                    // later box holds a positive value.
                    txtValor2.Text = total.ToString();
                    // Each following test reads box k, which no earlier branch writes, so the
                    // highest-numbered positive box among 3 to 12 decides the final split: its
                    // branch rewrites every box from 2 up to it, gaps included. Example: remainder
                    // 600, box 3 at 0 and box 5 positive gives 150 in boxes 2 to 5.
                    if (Convert.ToDouble(txtValor3.Text) > 0)
                    {
                        // Unlike the twelve-way split, these shares are not rounded, so a
                        // remainder of 100 over three boxes shows 33.3333333333333 in each.
                        txtValor2.Text = (total / 2).ToString();
                        txtValor3.Text = (total / 2).ToString();
                        // somaCents runs once for every branch taken, so with several positive
                        // later boxes it is called repeatedly with a growing count.
                        somaCents(3, txtValor3);
                    }
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor2.Text = (total / 3).ToString();
                        txtValor3.Text = (total / 3).ToString();
                        txtValor4.Text = (total / 3).ToString();
                        somaCents(4, txtValor4);
                    }
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor2.Text = (total / 4).ToString();
                        txtValor3.Text = (total / 4).ToString();
                        txtValor4.Text = (total / 4).ToString();
                        txtValor5.Text = (total / 4).ToString();
                        somaCents(5, txtValor5);
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor2.Text = (total / 5).ToString();
                        txtValor3.Text = (total / 5).ToString();
                        txtValor4.Text = (total / 5).ToString();
                        txtValor5.Text = (total / 5).ToString();
                        txtValor6.Text = (total / 5).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor2.Text = (total / 6).ToString();
                        txtValor3.Text = (total / 6).ToString();
                        txtValor4.Text = (total / 6).ToString();
                        txtValor5.Text = (total / 6).ToString();
                        txtValor6.Text = (total / 6).ToString();
                        txtValor7.Text = (total / 6).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor2.Text = (total / 7).ToString();
                        txtValor3.Text = (total / 7).ToString();
                        txtValor4.Text = (total / 7).ToString();
                        txtValor5.Text = (total / 7).ToString();
                        txtValor6.Text = (total / 7).ToString();
                        txtValor7.Text = (total / 7).ToString();
                        txtValor8.Text = (total / 7).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor2.Text = (total / 8).ToString();
                        txtValor3.Text = (total / 8).ToString();
                        txtValor4.Text = (total / 8).ToString();
                        txtValor5.Text = (total / 8).ToString();
                        txtValor6.Text = (total / 8).ToString();
                        txtValor7.Text = (total / 8).ToString();
                        txtValor8.Text = (total / 8).ToString();
                        txtValor9.Text = (total / 8).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor2.Text = (total / 9).ToString();
                        txtValor3.Text = (total / 9).ToString();
                        txtValor4.Text = (total / 9).ToString();
                        txtValor5.Text = (total / 9).ToString();
                        txtValor6.Text = (total / 9).ToString();
                        txtValor7.Text = (total / 9).ToString();
                        txtValor8.Text = (total / 9).ToString();
                        txtValor9.Text = (total / 9).ToString();
                        txtValor10.Text = (total / 9).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor2.Text = (total / 10).ToString();
                        txtValor3.Text = (total / 10).ToString();
                        txtValor4.Text = (total / 10).ToString();
                        txtValor5.Text = (total / 10).ToString();
                        txtValor6.Text = (total / 10).ToString();
                        txtValor7.Text = (total / 10).ToString();
                        txtValor8.Text = (total / 10).ToString();
                        txtValor9.Text = (total / 10).ToString();
                        txtValor10.Text = (total / 10).ToString();
                        txtValor11.Text = (total / 10).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Last branch: boxes 2 to 12, eleven shares, taken whenever box 12 is
                    // positive.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor2.Text = (total / 11).ToString();
                        txtValor3.Text = (total / 11).ToString();
                        txtValor4.Text = (total / 11).ToString();
                        txtValor5.Text = (total / 11).ToString();
                        txtValor6.Text = (total / 11).ToString();
                        txtValor7.Text = (total / 11).ToString();
                        txtValor8.Text = (total / 11).ToString();
                        txtValor9.Text = (total / 11).ToString();
                        txtValor10.Text = (total / 11).ToString();
                        txtValor11.Text = (total / 11).ToString();
                        txtValor12.Text = (total / 11).ToString();
                        somaCents(12, txtValor12);
                    }
                }
            }
            catch (Exception erro)
            {
                // Logged and shown the same way as in the other handlers; boxes already rewritten
                // before the error stay changed.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same scheme shifted by one: boxes 1 and 2 are both subtracted, and the remainder goes
        /// into box 3 and the later boxes in use.
        /// </summary>
        private void txtValor2_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = (objMovnf.nf_totnota + Convert.ToDouble(txtVlrFrete.Text) + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text)) - Convert.ToDouble(txtEntrada.Text);
                // Only the first two installments count as fixed; boxes 3 onward are recomputed
                // from what is left.
                double temp = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text);
                total = Math.Round(total - temp, 2);

                // A zero or negative remainder leaves boxes 3 to 12 untouched.
                if (total > 0)
                {
                    // Without a positive box after it, box 3 takes the whole remainder.
                    txtValor3.Text = total.ToString();
                    // Divisor is k minus 2 for box k, the number of boxes from 3 up to k; as
                    // before, the highest positive box wins and rewrites any zero boxes in
                    // between.
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor3.Text = (total / 2).ToString();
                        txtValor4.Text = (total / 2).ToString();
                        somaCents(4, txtValor4);
                    }
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor3.Text = (total / 3).ToString();
                        txtValor4.Text = (total / 3).ToString();
                        txtValor5.Text = (total / 3).ToString();
                        somaCents(5, txtValor5);
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor3.Text = (total / 4).ToString();
                        txtValor4.Text = (total / 4).ToString();
                        txtValor5.Text = (total / 4).ToString();
                        txtValor6.Text = (total / 4).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor3.Text = (total / 5).ToString();
                        txtValor4.Text = (total / 5).ToString();
                        txtValor5.Text = (total / 5).ToString();
                        txtValor6.Text = (total / 5).ToString();
                        txtValor7.Text = (total / 5).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor3.Text = (total / 6).ToString();
                        txtValor4.Text = (total / 6).ToString();
                        txtValor5.Text = (total / 6).ToString();
                        txtValor6.Text = (total / 6).ToString();
                        txtValor7.Text = (total / 6).ToString();
                        txtValor8.Text = (total / 6).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor3.Text = (total / 7).ToString();
                        txtValor4.Text = (total / 7).ToString();
                        txtValor5.Text = (total / 7).ToString();
                        txtValor6.Text = (total / 7).ToString();
                        txtValor7.Text = (total / 7).ToString();
                        txtValor8.Text = (total / 7).ToString();
                        txtValor9.Text = (total / 7).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor3.Text = (total / 8).ToString();
                        txtValor4.Text = (total / 8).ToString();
                        txtValor5.Text = (total / 8).ToString();
                        txtValor6.Text = (total / 8).ToString();
                        txtValor7.Text = (total / 8).ToString();
                        txtValor8.Text = (total / 8).ToString();
                        txtValor9.Text = (total / 8).ToString();
                        txtValor10.Text = (total / 8).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor3.Text = (total / 9).ToString();
                        txtValor4.Text = (total / 9).ToString();
                        txtValor5.Text = (total / 9).ToString();
                        txtValor6.Text = (total / 9).ToString();
                        txtValor7.Text = (total / 9).ToString();
                        txtValor8.Text = (total / 9).ToString();
                        txtValor9.Text = (total / 9).ToString();
                        txtValor10.Text = (total / 9).ToString();
                        txtValor11.Text = (total / 9).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Box 12 positive spreads the remainder over boxes 3 to 12, ten shares.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor3.Text = (total / 10).ToString();
                        txtValor4.Text = (total / 10).ToString();
                        txtValor5.Text = (total / 10).ToString();
                        txtValor6.Text = (total / 10).ToString();
                        txtValor7.Text = (total / 10).ToString();
                        txtValor8.Text = (total / 10).ToString();
                        txtValor9.Text = (total / 10).ToString();
                        txtValor10.Text = (total / 10).ToString();
                        txtValor11.Text = (total / 10).ToString();
                        txtValor12.Text = (total / 10).ToString();
                        somaCents(12, txtValor12);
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
        /// Boxes 1 to 3 are fixed here and the remainder is shared from box 4 onward, with the same
        /// highest-positive-box rule.
        /// </summary>
        private void txtValor3_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = (objMovnf.nf_totnota + Convert.ToDouble(txtVlrFrete.Text) + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text)) - Convert.ToDouble(txtEntrada.Text);
                // Sum of the three fixed installments subtracted from the amount to split.
                double temp = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                total = Math.Round(total - temp, 2);

                if (total > 0)
                {
                    // Default: box 4 alone takes the remainder when no later box is positive.
                    txtValor4.Text = total.ToString();
                    // Divisor is k minus 3 for box k. Example: remainder 90 with box 6 positive
                    // gives 30 in boxes 4, 5 and 6.
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor4.Text = (total / 2).ToString();
                        txtValor5.Text = (total / 2).ToString();
                        somaCents(5, txtValor5);
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor4.Text = (total / 3).ToString();
                        txtValor5.Text = (total / 3).ToString();
                        txtValor6.Text = (total / 3).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor4.Text = (total / 4).ToString();
                        txtValor5.Text = (total / 4).ToString();
                        txtValor6.Text = (total / 4).ToString();
                        txtValor7.Text = (total / 4).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor4.Text = (total / 5).ToString();
                        txtValor5.Text = (total / 5).ToString();
                        txtValor6.Text = (total / 5).ToString();
                        txtValor7.Text = (total / 5).ToString();
                        txtValor8.Text = (total / 5).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor4.Text = (total / 6).ToString();
                        txtValor5.Text = (total / 6).ToString();
                        txtValor6.Text = (total / 6).ToString();
                        txtValor7.Text = (total / 6).ToString();
                        txtValor8.Text = (total / 6).ToString();
                        txtValor9.Text = (total / 6).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor4.Text = (total / 7).ToString();
                        txtValor5.Text = (total / 7).ToString();
                        txtValor6.Text = (total / 7).ToString();
                        txtValor7.Text = (total / 7).ToString();
                        txtValor8.Text = (total / 7).ToString();
                        txtValor9.Text = (total / 7).ToString();
                        txtValor10.Text = (total / 7).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor4.Text = (total / 8).ToString();
                        txtValor5.Text = (total / 8).ToString();
                        txtValor6.Text = (total / 8).ToString();
                        txtValor7.Text = (total / 8).ToString();
                        txtValor8.Text = (total / 8).ToString();
                        txtValor9.Text = (total / 8).ToString();
                        txtValor10.Text = (total / 8).ToString();
                        txtValor11.Text = (total / 8).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Box 12 positive gives nine shares across boxes 4 to 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor4.Text = (total / 9).ToString();
                        txtValor5.Text = (total / 9).ToString();
                        txtValor6.Text = (total / 9).ToString();
                        txtValor7.Text = (total / 9).ToString();
                        txtValor8.Text = (total / 9).ToString();
                        txtValor9.Text = (total / 9).ToString();
                        txtValor10.Text = (total / 9).ToString();
                        txtValor11.Text = (total / 9).ToString();
                        txtValor12.Text = (total / 9).ToString();
                        somaCents(12, txtValor12);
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
        /// Boxes 1 to 4 are fixed, and the remainder is shared from box 5 onward, following the
        /// same pattern as the earlier handlers.
        /// </summary>
        private void txtValor4_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = (objMovnf.nf_totnota + Convert.ToDouble(txtVlrFrete.Text) + Convert.ToDouble(txtVlrSeguro.Text) + Convert.ToDouble(txtDespAces.Text)) - Convert.ToDouble(txtEntrada.Text);
                // Four fixed installments are summed here; any unparsable one sends control to the
                // catch before any box changes.
                double temp = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                total = Math.Round(total - temp, 2);

                if (total > 0)
                {
                    // Box 5 takes the whole remainder unless a later box is positive.
                    txtValor5.Text = total.ToString();
                    // Divisor is k minus 4 for box k, so box 6 positive splits in two and box 12
                    // positive in eight.
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor5.Text = (total / 2).ToString();
                        txtValor6.Text = (total / 2).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor5.Text = (total / 3).ToString();
                        txtValor6.Text = (total / 3).ToString();
                        txtValor7.Text = (total / 3).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor5.Text = (total / 4).ToString();
                        txtValor6.Text = (total / 4).ToString();
                        txtValor7.Text = (total / 4).ToString();
                        txtValor8.Text = (total / 4).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor5.Text = (total / 5).ToString();
                        txtValor6.Text = (total / 5).ToString();
                        txtValor7.Text = (total / 5).ToString();
                        txtValor8.Text = (total / 5).ToString();
                        txtValor9.Text = (total / 5).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor5.Text = (total / 6).ToString();
                        txtValor6.Text = (total / 6).ToString();
                        txtValor7.Text = (total / 6).ToString();
                        txtValor8.Text = (total / 6).ToString();
                        txtValor9.Text = (total / 6).ToString();
                        txtValor10.Text = (total / 6).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor5.Text = (total / 7).ToString();
                        txtValor6.Text = (total / 7).ToString();
                        txtValor7.Text = (total / 7).ToString();
                        txtValor8.Text = (total / 7).ToString();
                        txtValor9.Text = (total / 7).ToString();
                        txtValor10.Text = (total / 7).ToString();
                        txtValor11.Text = (total / 7).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Highest case: boxes 5 to 12 each get one eighth, and somaCents receives 12
                    // and the last box.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor5.Text = (total / 8).ToString();
                        txtValor6.Text = (total / 8).ToString();
                        txtValor7.Text = (total / 8).ToString();
                        txtValor8.Text = (total / 8).ToString();
                        txtValor9.Text = (total / 8).ToString();
                        txtValor10.Text = (total / 8).ToString();
                        txtValor11.Text = (total / 8).ToString();
                        txtValor12.Text = (total / 8).ToString();
                        somaCents(12, txtValor12);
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
