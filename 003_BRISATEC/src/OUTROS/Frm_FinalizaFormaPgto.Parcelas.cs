/*
 * Keeps the installment grid of a payment form consistent: up to twelve rows, each with a term
 * box, a date box and a value box. When the user leaves value box 4, 5 or 6, its handler works out
 * how much of the sale is still unassigned. That amount is the note total plus surcharge, minus
 * discount and down payment, less the values typed in every row up to the one just left. The
 * handler spreads that remainder over the rows that follow, or clears those rows through
 * zeraProximasParcelas when nothing is left. All three handlers read the form's objMovnf and text
 * boxes and log failures through NG_Funcoes.gravaErro with the form's con, showing the error in a
 * message box instead of letting it escape the event.
 */
using NEGOCIO;
using System;
using System.Windows.Forms;
namespace BRISATEC.OUTROS
{
    public partial class Frm_FinalizaFormaPgto : Form
    {
        /// <summary>
        /// Resets every row after the given one, setting term and value to "0" and the date to
        /// empty; rows up to and including parcela keep what they hold. For example, parcela 4
        /// resets rows 5 through 12. Only 1 to 11 match a branch, so 12 (no row follows it), zero,
        /// negatives and larger numbers change nothing.
        /// </summary>
        private void zeraProximasParcelas(int parcela)
        {
            try
            {
                // Each branch clears exactly the rows above its own number, so each one is a
                // shorter version of the branch before it; a new row added to the grid has to be
                // added to every branch below its number.
                if (parcela == 1)
                {
                    txtPrazo2.Text = "0";
                    txtDt2.Text = string.Empty;
                    txtValor2.Text = "0";
                    txtPrazo3.Text = "0";
                    txtDt3.Text = string.Empty;
                    txtValor3.Text = "0";
                    txtPrazo4.Text = "0";
                    txtDt4.Text = string.Empty;
                    txtValor4.Text = "0";
                    txtPrazo5.Text = "0";
                    txtDt5.Text = string.Empty;
                    txtValor5.Text = "0";
                    txtPrazo6.Text = "0";
                    txtDt6.Text = string.Empty;
                    txtValor6.Text = "0";
                    txtPrazo7.Text = "0";
                    txtDt7.Text = string.Empty;
                    txtValor7.Text = "0";
                    txtPrazo8.Text = "0";
                    txtDt8.Text = string.Empty;
                    txtValor8.Text = "0";
                    txtPrazo9.Text = "0";
                    txtDt9.Text = string.Empty;
                    txtValor9.Text = "0";
                    txtPrazo10.Text = "0";
                    txtDt10.Text = string.Empty;
                    txtValor10.Text = "0";
                    txtPrazo11.Text = "0";
                    txtDt11.Text = string.Empty;
                    txtValor11.Text = "0";
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
                else if (parcela == 2)
                {
                    txtPrazo3.Text = "0";
                    txtDt3.Text = string.Empty;
                    txtValor3.Text = "0";
                    txtPrazo4.Text = "0";
                    txtDt4.Text = string.Empty;
                    txtValor4.Text = "0";
                    txtPrazo5.Text = "0";
                    txtDt5.Text = string.Empty;
                    txtValor5.Text = "0";
                    txtPrazo6.Text = "0";
                    txtDt6.Text = string.Empty;
                    txtValor6.Text = "0";
                    txtPrazo7.Text = "0";
                    txtDt7.Text = string.Empty;
                    txtValor7.Text = "0";
                    txtPrazo8.Text = "0";
                    txtDt8.Text = string.Empty;
                    txtValor8.Text = "0";
                    txtPrazo9.Text = "0";
                    txtDt9.Text = string.Empty;
                    txtValor9.Text = "0";
                    txtPrazo10.Text = "0";
                    txtDt10.Text = string.Empty;
                    txtValor10.Text = "0";
                    txtPrazo11.Text = "0";
                    txtDt11.Text = string.Empty;
                    txtValor11.Text = "0";
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
                else if (parcela == 3)
                {
                    txtPrazo4.Text = "0";
                    txtDt4.Text = string.Empty;
                    txtValor4.Text = "0";
                    txtPrazo5.Text = "0";
                    txtDt5.Text = string.Empty;
                    txtValor5.Text = "0";
                    txtPrazo6.Text = "0";
                    txtDt6.Text = string.Empty;
                    txtValor6.Text = "0";
                    txtPrazo7.Text = "0";
                    txtDt7.Text = string.Empty;
                    txtValor7.Text = "0";
                    txtPrazo8.Text = "0";
                    txtDt8.Text = string.Empty;
                    txtValor8.Text = "0";
                    txtPrazo9.Text = "0";
                    txtDt9.Text = string.Empty;
                    txtValor9.Text = "0";
                    txtPrazo10.Text = "0";
                    txtDt10.Text = string.Empty;
                    txtValor10.Text = "0";
                    txtPrazo11.Text = "0";
                    txtDt11.Text = string.Empty;
                    txtValor11.Text = "0";
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
                else if (parcela == 4)
                {
                    txtPrazo5.Text = "0";
                    txtDt5.Text = string.Empty;
                    txtValor5.Text = "0";
                    txtPrazo6.Text = "0";
                    txtDt6.Text = string.Empty;
                    txtValor6.Text = "0";
                    txtPrazo7.Text = "0";
                    txtDt7.Text = string.Empty;
                    txtValor7.Text = "0";
                    txtPrazo8.Text = "0";
                    txtDt8.Text = string.Empty;
                    txtValor8.Text = "0";
                    txtPrazo9.Text = "0";
                    txtDt9.Text = string.Empty;
                    txtValor9.Text = "0";
                    txtPrazo10.Text = "0";
                    txtDt10.Text = string.Empty;
                    txtValor10.Text = "0";
                    txtPrazo11.Text = "0";
                    txtDt11.Text = string.Empty;
                    txtValor11.Text = "0";
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
                else if (parcela == 5)
                {
                    txtPrazo6.Text = "0";
                    txtDt6.Text = string.Empty;
                    txtValor6.Text = "0";
                    txtPrazo7.Text = "0";
                    txtDt7.Text = string.Empty;
                    txtValor7.Text = "0";
                    txtPrazo8.Text = "0";
                    txtDt8.Text = string.Empty;
                    txtValor8.Text = "0";
                    txtPrazo9.Text = "0";
                    txtDt9.Text = string.Empty;
                    txtValor9.Text = "0";
                    txtPrazo10.Text = "0";
                    txtDt10.Text = string.Empty;
                    txtValor10.Text = "0";
                    txtPrazo11.Text = "0";
                    txtDt11.Text = string.Empty;
                    txtValor11.Text = "0";
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
                else if (parcela == 6)
                {
                    txtPrazo7.Text = "0";
                    txtDt7.Text = string.Empty;
                    txtValor7.Text = "0";
                    txtPrazo8.Text = "0";
                    txtDt8.Text = string.Empty;
                    txtValor8.Text = "0";
                    txtPrazo9.Text = "0";
                    txtDt9.Text = string.Empty;
                    txtValor9.Text = "0";
                    txtPrazo10.Text = "0";
                    txtDt10.Text = string.Empty;
                    txtValor10.Text = "0";
                    txtPrazo11.Text = "0";
                    txtDt11.Text = string.Empty;
                    txtValor11.Text = "0";
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
                else if (parcela == 7)
                {
                    txtPrazo8.Text = "0";
                    txtDt8.Text = string.Empty;
                    txtValor8.Text = "0";
                    txtPrazo9.Text = "0";
                    txtDt9.Text = string.Empty;
                    txtValor9.Text = "0";
                    txtPrazo10.Text = "0";
                    txtDt10.Text = string.Empty;
                    txtValor10.Text = "0";
                    txtPrazo11.Text = "0";
                    txtDt11.Text = string.Empty;
                    txtValor11.Text = "0";
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
                else if (parcela == 8)
                {
                    txtPrazo9.Text = "0";
                    txtDt9.Text = string.Empty;
                    txtValor9.Text = "0";
                    txtPrazo10.Text = "0";
                    txtDt10.Text = string.Empty;
                    txtValor10.Text = "0";
                    txtPrazo11.Text = "0";
                    txtDt11.Text = string.Empty;
                    txtValor11.Text = "0";
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
                else if (parcela == 9)
                {
                    txtPrazo10.Text = "0";
                    txtDt10.Text = string.Empty;
                    txtValor10.Text = "0";
                    txtPrazo11.Text = "0";
                    txtDt11.Text = string.Empty;
                    txtValor11.Text = "0";
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
                else if (parcela == 10)
                {
                    txtPrazo11.Text = "0";
                    txtDt11.Text = string.Empty;
                    txtValor11.Text = "0";
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
                else if (parcela == 11)
                {
                    // Branch 11 leaves only row 12 to reset; no branch exists for 12, since no row
                    // follows it.
                    txtPrazo12.Text = "0";
                    txtDt12.Text = string.Empty;
                    txtValor12.Text = "0";
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is logged with the form's
                // connection first and then shown. This keeps a failure from leaving the control
                // event unhandled, although rows already reset before the failure stay reset.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when focus leaves row 4's value box. It fills rows 5 onward with whatever rows 1–4
        /// leave unpaid, keeping the number of later rows the user had already given a positive
        /// value. With nothing left, or with too much entered, it clears rows 5–12 instead.
        /// </summary>
        private void txtValor4_Leave(object sender, EventArgs e)
        {
            try
            {
                var valorVenda = objMovnf.nf_totnota + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text) - Convert.ToDouble(txtEntrada.Text);
                // Sums rows 1–4, including the value just typed in row 4. Rows left at "0" add
                // nothing.
                var valorInserido = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                // After this line valorVenda holds the remainder, not the sale value. Rounding to
                // two decimals makes a tiny floating-point residue such as 0.0000000001 become 0,
                // so it takes the else branch instead of being spread as a fraction of a cent.
                // Continuing the example, 900 − 4 × 200 = 100.
                valorVenda = Math.Round((valorVenda - valorInserido), 2);
                if (valorVenda > 0)
                {
                    // By default the whole remainder goes to row 5. This value stands only if none
                    // of the checks below for rows 6–12 passes.
                    txtValor5.Text = valorVenda.ToString();
                    // Each check reads a later row's text as it stood before this handler ran. The
                    // blocks themselves write only boxes up to their own row number, so one block
                    // does not set up the check that follows it.
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor5.Text = (valorVenda / 2).ToString();
                        txtValor6.Text = (valorVenda / 2).ToString();
                        // After each equal split, somaCents is called with the number of the last
                        // row in the split and that row's box.
                        somaCents(6, txtValor6);
                    }
                    // Later blocks overwrite every box the earlier ones wrote. When several checks
                    // pass, only the last passing block's split remains.
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor5.Text = (valorVenda / 3).ToString();
                        txtValor6.Text = (valorVenda / 3).ToString();
                        txtValor7.Text = (valorVenda / 3).ToString();
                        somaCents(7, txtValor7);
                    }
                    // The divisor counts every row from 5 up to this one, so rows in between that
                    // held 0 still get a share. For example, with a remainder of 500 and only rows
                    // 6 and 8 positive, block 6 writes 250 into rows 5–6, then block 8 writes 125
                    // into each of rows 5–8, including row 7.
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor5.Text = (valorVenda / 4).ToString();
                        txtValor6.Text = (valorVenda / 4).ToString();
                        txtValor7.Text = (valorVenda / 4).ToString();
                        txtValor8.Text = (valorVenda / 4).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor5.Text = (valorVenda / 5).ToString();
                        txtValor6.Text = (valorVenda / 5).ToString();
                        txtValor7.Text = (valorVenda / 5).ToString();
                        txtValor8.Text = (valorVenda / 5).ToString();
                        txtValor9.Text = (valorVenda / 5).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor5.Text = (valorVenda / 6).ToString();
                        txtValor6.Text = (valorVenda / 6).ToString();
                        txtValor7.Text = (valorVenda / 6).ToString();
                        txtValor8.Text = (valorVenda / 6).ToString();
                        txtValor9.Text = (valorVenda / 6).ToString();
                        txtValor10.Text = (valorVenda / 6).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor5.Text = (valorVenda / 7).ToString();
                        txtValor6.Text = (valorVenda / 7).ToString();
                        txtValor7.Text = (valorVenda / 7).ToString();
                        txtValor8.Text = (valorVenda / 7).ToString();
                        txtValor9.Text = (valorVenda / 7).ToString();
                        txtValor10.Text = (valorVenda / 7).ToString();
                        txtValor11.Text = (valorVenda / 7).ToString();
                        somaCents(11, txtValor11);
                    }
                    // If row 12 is positive, this last block sets the final split across all eight
                    // rows 5–12. A remainder of 800 gives 100 each.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor5.Text = (valorVenda / 8).ToString();
                        txtValor6.Text = (valorVenda / 8).ToString();
                        txtValor7.Text = (valorVenda / 8).ToString();
                        txtValor8.Text = (valorVenda / 8).ToString();
                        txtValor9.Text = (valorVenda / 8).ToString();
                        txtValor10.Text = (valorVenda / 8).ToString();
                        txtValor11.Text = (valorVenda / 8).ToString();
                        txtValor12.Text = (valorVenda / 8).ToString();
                        somaCents(12, txtValor12);
                    }
                }
                else
                {
                    // The remainder is zero or negative. Rows 5–12 are reset even if the user had
                    // typed values there, while rows 1–4 keep what was entered. An exact zero
                    // clears them without any message.
                    zeraProximasParcelas(4);
                    if (valorVenda < 0)
                    {
                        // The warning appears only when rows 1–4 add up to more than the amount
                        // due. The rows after 4 are already reset, so the user has to correct the
                        // first four rows.
                        MessageBox.Show("Total das Parcelas é maior que total da venda!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and shown the same way as in zeraProximasParcelas. Any boxes already
                // rewritten before the exception keep their new text.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same scheme as the row 4 handler, shifted by one row: rows 1–5 count as entered, rows
        /// 6–12 receive the remainder, and the split divisors run from 2 to 7.
        /// </summary>
        private void txtValor5_Leave(object sender, EventArgs e)
        {
            try
            {
                // Must stay the same formula as in the other Leave handlers; otherwise leaving
                // different rows would compute different totals for the same sale.
                var valorVenda = objMovnf.nf_totnota + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text) - Convert.ToDouble(txtEntrada.Text);
                var valorInserido = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                // Row 5's own value now counts as entered, so the remainder starts at row 6.
                valorInserido = valorInserido + Convert.ToDouble(txtValor5.Text);
                // Example: 900 due with rows 1–5 at 150 each leaves 900 − 750 = 150 for row 6 and
                // beyond.
                valorVenda = Math.Round((valorVenda - valorInserido), 2);
                if (valorVenda > 0)
                {
                    // The whole remainder goes to row 6 unless a later row passes one of the
                    // checks below.
                    txtValor6.Text = valorVenda.ToString();
                    // The divisor is this row number minus 5. Row 7 positive gives a split by 2
                    // over rows 6–7, and row 12 positive gives a split by 7 over rows 6–12.
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor6.Text = (valorVenda / 2).ToString();
                        txtValor7.Text = (valorVenda / 2).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor6.Text = (valorVenda / 3).ToString();
                        txtValor7.Text = (valorVenda / 3).ToString();
                        txtValor8.Text = (valorVenda / 3).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor6.Text = (valorVenda / 4).ToString();
                        txtValor7.Text = (valorVenda / 4).ToString();
                        txtValor8.Text = (valorVenda / 4).ToString();
                        txtValor9.Text = (valorVenda / 4).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor6.Text = (valorVenda / 5).ToString();
                        txtValor7.Text = (valorVenda / 5).ToString();
                        txtValor8.Text = (valorVenda / 5).ToString();
                        txtValor9.Text = (valorVenda / 5).ToString();
                        txtValor10.Text = (valorVenda / 5).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor6.Text = (valorVenda / 6).ToString();
                        txtValor7.Text = (valorVenda / 6).ToString();
                        txtValor8.Text = (valorVenda / 6).ToString();
                        txtValor9.Text = (valorVenda / 6).ToString();
                        txtValor10.Text = (valorVenda / 6).ToString();
                        txtValor11.Text = (valorVenda / 6).ToString();
                        somaCents(11, txtValor11);
                    }
                    // With a remainder of 140 and row 12 positive, each of rows 6–12 gets 20, and
                    // this split replaces any earlier one.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor6.Text = (valorVenda / 7).ToString();
                        txtValor7.Text = (valorVenda / 7).ToString();
                        txtValor8.Text = (valorVenda / 7).ToString();
                        txtValor9.Text = (valorVenda / 7).ToString();
                        txtValor10.Text = (valorVenda / 7).ToString();
                        txtValor11.Text = (valorVenda / 7).ToString();
                        txtValor12.Text = (valorVenda / 7).ToString();
                        somaCents(12, txtValor12);
                    }
                }
                else
                {
                    // Resets rows 6–12 and leaves rows 1–5 as entered.
                    zeraProximasParcelas(5);
                    if (valorVenda < 0)
                    {
                        // This message is shown only for a negative remainder; an exact zero
                        // clears silently.
                        MessageBox.Show("Total das Parcelas é maior que total da venda!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged and shown the same way as in the other handlers.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles leaving row 6's value box: rows 1–6 count as entered, and rows 7–12 share the
        /// remainder with divisors from 2 to 6.
        /// </summary>
        private void txtValor6_Leave(object sender, EventArgs e)
        {
            try
            {
                var valorVenda = objMovnf.nf_totnota + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text) - Convert.ToDouble(txtEntrada.Text);
                var valorInserido = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                // Adds rows 5 and 6 to the sum of rows 1–4, so every row up to the one just left
                // is subtracted.
                valorInserido = valorInserido + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                // Example: 900 due with rows 1–6 at 100 each leaves 300 for rows 7–12.
                valorVenda = Math.Round((valorVenda - valorInserido), 2);
                if (valorVenda > 0)
                {
                    // Row 7 gets the whole remainder unless one of rows 8–12 is already positive.
                    txtValor7.Text = valorVenda.ToString();
                    // Same ordering as the other handlers: each passing check replaces the split
                    // before it, so the last passing check decides how many rows share the
                    // remainder.
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor7.Text = (valorVenda / 2).ToString();
                        txtValor8.Text = (valorVenda / 2).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor7.Text = (valorVenda / 3).ToString();
                        txtValor8.Text = (valorVenda / 3).ToString();
                        txtValor9.Text = (valorVenda / 3).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor7.Text = (valorVenda / 4).ToString();
                        txtValor8.Text = (valorVenda / 4).ToString();
                        txtValor9.Text = (valorVenda / 4).ToString();
                        txtValor10.Text = (valorVenda / 4).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor7.Text = (valorVenda / 5).ToString();
                        txtValor8.Text = (valorVenda / 5).ToString();
                        txtValor9.Text = (valorVenda / 5).ToString();
                        txtValor10.Text = (valorVenda / 5).ToString();
                        txtValor11.Text = (valorVenda / 5).ToString();
                        somaCents(11, txtValor11);
                    }
                    // With the example's 300 and row 12 positive, rows 7–12 get 50 each before
                    // somaCents is called for row 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor7.Text = (valorVenda / 6).ToString();
                        txtValor8.Text = (valorVenda / 6).ToString();
                        txtValor9.Text = (valorVenda / 6).ToString();
                        txtValor10.Text = (valorVenda / 6).ToString();
                        txtValor11.Text = (valorVenda / 6).ToString();
                        txtValor12.Text = (valorVenda / 6).ToString();
                        somaCents(12, txtValor12);
                    }
                }
                else
                {
                    // Resets rows 7–12 when rows 1–6 already cover the amount or exceed it.
                    zeraProximasParcelas(6);
                    if (valorVenda < 0)
                    {
                        // Shown after the reset, so the rows after 6 are already empty when the
                        // user sees the warning.
                        MessageBox.Show("Total das Parcelas é maior que total da venda!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in this handler is logged with the form's connection and then
                // shown in a message box.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
