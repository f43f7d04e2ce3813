using System;
using System.Windows.Forms;
using CLASSE;
using NumericBox;
using NEGOCIO;

namespace BRISATEC.OUTROS
{
    public partial class Frm_FinalizaFormaPgto : Form
    {
        /// <summary>
        /// Rebalances boxes 2 to 12 after box 1 changes. The boxes it writes are changed through
        /// their Text property, which does not raise Leave, so txtValor2_Leave and txtValor3_Leave
        /// do not run as a side effect.
        /// </summary>
        private void txtValor1_Leave(object sender, EventArgs e)
        {
            try
            {
                //Calcula proximas parcelas
                
                double vlr = objMovnf.nf_totnota + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text) - Convert.ToDouble(txtEntrada.Text);
                // Only box 1 is committed here; boxes 2 to 12 are treated as free to overwrite.
                double vlr1 = Convert.ToDouble(txtValor1.Text);
                // Rounding to cents removes floating-point leftovers, so a remainder that should
                // be exactly zero lands in the else branch without a spurious warning. Example:
                // total 100, no surcharge or discount, down payment 10, box 1 at 30 gives 60.
                vlr = Math.Round(vlr - vlr1, 2); //resultado menos parcela 1

                // Zero is excluded on purpose, so exactly matching the total clears the later
                // boxes without showing the message.
                if (vlr > 0)
                {
                    // With no later box above zero, the whole remainder goes to box 2 and no
                    // somaCents call is made.
                    txtValor2.Text = vlr.ToString();

                    // Each later test reads the box's value from before this handler ran, since
                    // block k only writes boxes 2 to k. So the highest-numbered positive box among
                    // 3 to 12 decides the divisor, and blocks that ran before it are overwritten.
                    // A zero box in the middle is still filled. Example: remainder 60, box 3 and
                    // box 4 positive, the rest zero: block 3 writes 30 and 30, block 4 then writes
                    // 20, 20 and 20.
                    if (Convert.ToDouble(txtValor3.Text) > 0)
                    {
                        // Only vlr was rounded, so each share is the unrounded quotient. For
                        // example, 100 split three ways is written with many decimals.
                        txtValor2.Text = (vlr / 2).ToString();
                        txtValor3.Text = (vlr / 2).ToString();
                        // somaCents receives the index and the textbox of the last box in the
                        // split, the same pair used by every later block.
                        somaCents(3, txtValor3);
                    }
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor2.Text = (vlr / 3).ToString();
                        txtValor3.Text = (vlr / 3).ToString();
                        txtValor4.Text = (vlr / 3).ToString();
                        somaCents(4, txtValor4);
                    }
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor2.Text = (vlr / 4).ToString();
                        txtValor3.Text = (vlr / 4).ToString();
                        txtValor4.Text = (vlr / 4).ToString();
                        txtValor5.Text = (vlr / 4).ToString();
                        somaCents(5, txtValor5);
                    }
                    // The divisor is always the number of boxes from 2 up to the tested box. Here
                    // box 6 gives five shares.
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor2.Text = (vlr / 5).ToString();
                        txtValor3.Text = (vlr / 5).ToString();
                        txtValor4.Text = (vlr / 5).ToString();
                        txtValor5.Text = (vlr / 5).ToString();
                        txtValor6.Text = (vlr / 5).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor2.Text = (vlr / 6).ToString();
                        txtValor3.Text = (vlr / 6).ToString();
                        txtValor4.Text = (vlr / 6).ToString();
                        txtValor5.Text = (vlr / 6).ToString();
                        txtValor6.Text = (vlr / 6).ToString();
                        txtValor7.Text = (vlr / 6).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor2.Text = (vlr / 7).ToString();
                        txtValor3.Text = (vlr / 7).ToString();
                        txtValor4.Text = (vlr / 7).ToString();
                        txtValor5.Text = (vlr / 7).ToString();
                        txtValor6.Text = (vlr / 7).ToString();
                        txtValor7.Text = (vlr / 7).ToString();
                        txtValor8.Text = (vlr / 7).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor2.Text = (vlr / 8).ToString();
                        txtValor3.Text = (vlr / 8).ToString();
                        txtValor4.Text = (vlr / 8).ToString();
                        txtValor5.Text = (vlr / 8).ToString();
                        txtValor6.Text = (vlr / 8).ToString();
                        txtValor7.Text = (vlr / 8).ToString();
                        txtValor8.Text = (vlr / 8).ToString();
                        txtValor9.Text = (vlr / 8).ToString();
                        somaCents(9, txtValor9);
                    }
                    // Each block rewrites every box from 2 to its own, so the result depends only
                    // on the last block that runs, not on the earlier ones.
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor2.Text = (vlr / 9).ToString();
                        txtValor3.Text = (vlr / 9).ToString();
                        txtValor4.Text = (vlr / 9).ToString();
                        txtValor5.Text = (vlr / 9).ToString();
                        txtValor6.Text = (vlr / 9).ToString();
                        txtValor7.Text = (vlr / 9).ToString();
                        txtValor8.Text = (vlr / 9).ToString();
                        txtValor9.Text = (vlr / 9).ToString();
                        txtValor10.Text = (vlr / 9).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor2.Text = (vlr / 10).ToString();
                        txtValor3.Text = (vlr / 10).ToString();
                        txtValor4.Text = (vlr / 10).ToString();
                        txtValor5.Text = (vlr / 10).ToString();
                        txtValor6.Text = (vlr / 10).ToString();
                        txtValor7.Text = (vlr / 10).ToString();
                        txtValor8.Text = (vlr / 10).ToString();
                        txtValor9.Text = (vlr / 10).ToString();
                        txtValor10.Text = (vlr / 10).ToString();
                        txtValor11.Text = (vlr / 10).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Box 12 is the last one checked. If it is positive, the remainder is always
                    // split over eleven boxes regardless of boxes 3 to 11.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor2.Text = (vlr / 11).ToString();
                        txtValor3.Text = (vlr / 11).ToString();
                        txtValor4.Text = (vlr / 11).ToString();
                        txtValor5.Text = (vlr / 11).ToString();
                        txtValor6.Text = (vlr / 11).ToString();
                        txtValor7.Text = (vlr / 11).ToString();
                        txtValor8.Text = (vlr / 11).ToString();
                        txtValor9.Text = (vlr / 11).ToString();
                        txtValor10.Text = (vlr / 11).ToString();
                        txtValor11.Text = (vlr / 11).ToString();
                        txtValor12.Text = (vlr / 11).ToString();
                        somaCents(12, txtValor12);
                    }
                }
                else
                {
                    // Reached when the remainder is zero or negative. The argument is the number
                    // of the box just left, and the later boxes are handed to zeraProximasParcelas
                    // rather than being given a share.
                    zeraProximasParcelas(1);
                    // Only a truly negative remainder warns. Example: sale 90 after down payment,
                    // box 1 at 100 gives -10 and the message.
                    if (vlr < 0)
                    {
                        MessageBox.Show("Total das Parcelas é maior que total da venda!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is logged through con and then
                // shown to the user. No box is restored.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Same scheme as txtValor1_Leave, shifted one box: boxes 1 and 2 are committed, and the
        /// remainder goes to box 3 onward. The divisor for a tested box k is k minus 2.
        /// </summary>
        private void txtValor2_Leave(object sender, EventArgs e)
        {
            try
            {
                //Calcula proximas parcelas
                double vlr = objMovnf.nf_totnota + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text) - Convert.ToDouble(txtEntrada.Text);
                // Box 1 is included as typed even if the box-1 handler previously overwrote
                // nothing here. Its current text is what counts.
                double vlr1 = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text);
                vlr = Math.Round(vlr - vlr1, 2);

                // A positive remainder overwrites box 3, and boxes 4 to 12 are tested from their
                // pre-handler values, the same as in the box-1 handler.
                if (vlr > 0)
                {
                    txtValor3.Text = vlr.ToString();

                    // Example: remainder 90 with box 4 positive and boxes 5 to 12 zero: boxes 3
                    // and 4 become 45 each, then somaCents(4, txtValor4) runs.
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor3.Text = (vlr / 2).ToString();
                        txtValor4.Text = (vlr / 2).ToString();
                        somaCents(4, txtValor4);
                    }
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor3.Text = (vlr / 3).ToString();
                        txtValor4.Text = (vlr / 3).ToString();
                        txtValor5.Text = (vlr / 3).ToString();
                        somaCents(5, txtValor5);
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor3.Text = (vlr / 4).ToString();
                        txtValor4.Text = (vlr / 4).ToString();
                        txtValor5.Text = (vlr / 4).ToString();
                        txtValor6.Text = (vlr / 4).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor3.Text = (vlr / 5).ToString();
                        txtValor4.Text = (vlr / 5).ToString();
                        txtValor5.Text = (vlr / 5).ToString();
                        txtValor6.Text = (vlr / 5).ToString();
                        txtValor7.Text = (vlr / 5).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor3.Text = (vlr / 6).ToString();
                        txtValor4.Text = (vlr / 6).ToString();
                        txtValor5.Text = (vlr / 6).ToString();
                        txtValor6.Text = (vlr / 6).ToString();
                        txtValor7.Text = (vlr / 6).ToString();
                        txtValor8.Text = (vlr / 6).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor3.Text = (vlr / 7).ToString();
                        txtValor4.Text = (vlr / 7).ToString();
                        txtValor5.Text = (vlr / 7).ToString();
                        txtValor6.Text = (vlr / 7).ToString();
                        txtValor7.Text = (vlr / 7).ToString();
                        txtValor8.Text = (vlr / 7).ToString();
                        txtValor9.Text = (vlr / 7).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor3.Text = (vlr / 8).ToString();
                        txtValor4.Text = (vlr / 8).ToString();
                        txtValor5.Text = (vlr / 8).ToString();
                        txtValor6.Text = (vlr / 8).ToString();
                        txtValor7.Text = (vlr / 8).ToString();
                        txtValor8.Text = (vlr / 8).ToString();
                        txtValor9.Text = (vlr / 8).ToString();
                        txtValor10.Text = (vlr / 8).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor3.Text = (vlr / 9).ToString();
                        txtValor4.Text = (vlr / 9).ToString();
                        txtValor5.Text = (vlr / 9).ToString();
                        txtValor6.Text = (vlr / 9).ToString();
                        txtValor7.Text = (vlr / 9).ToString();
                        txtValor8.Text = (vlr / 9).ToString();
                        txtValor9.Text = (vlr / 9).ToString();
                        txtValor10.Text = (vlr / 9).ToString();
                        txtValor11.Text = (vlr / 9).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Box 12 positive spreads the remainder over the ten boxes 3 to 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor3.Text = (vlr / 10).ToString();
                        txtValor4.Text = (vlr / 10).ToString();
                        txtValor5.Text = (vlr / 10).ToString();
                        txtValor6.Text = (vlr / 10).ToString();
                        txtValor7.Text = (vlr / 10).ToString();
                        txtValor8.Text = (vlr / 10).ToString();
                        txtValor9.Text = (vlr / 10).ToString();
                        txtValor10.Text = (vlr / 10).ToString();
                        txtValor11.Text = (vlr / 10).ToString();
                        txtValor12.Text = (vlr / 10).ToString();
                        somaCents(12, txtValor12);
                    }
                }
                else
                {
                    // Here the number passed is 2, so box 2 itself is left as the user typed it.
                    zeraProximasParcelas(2);
                    if (vlr < 0)
                    {
                        MessageBox.Show("Total das Parcelas é maior que total da venda!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Third step of the same scheme: boxes 1 to 3 are committed and boxes 4 to 12 are
        /// rebalanced. The divisor for a tested box k is k minus 3.
        /// </summary>
        private void txtValor3_Leave(object sender, EventArgs e)
        {
            try
            {
                //Calcula proximas parcelas
                double vlr = objMovnf.nf_totnota + Convert.ToDouble(txtVlrAcres.Text) - Convert.ToDouble(txtVlrDesc.Text) - Convert.ToDouble(txtEntrada.Text);
                // The sum reads all three first boxes, so if any of them is empty the catch runs
                // and no box is changed.
                double vlr1 = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text);
                vlr = Math.Round(vlr - vlr1, 2);

                if (vlr > 0)
                {
                    txtValor4.Text = vlr.ToString();

                    // Example: remainder 40 with box 5 positive and boxes 6 to 12 zero: boxes 4
                    // and 5 become 20 each.
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor4.Text = (vlr / 2).ToString();
                        txtValor5.Text = (vlr / 2).ToString();
                        somaCents(5, txtValor5);
                    }
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor4.Text = (vlr / 3).ToString();
                        txtValor5.Text = (vlr / 3).ToString();
                        txtValor6.Text = (vlr / 3).ToString();
                        somaCents(6, txtValor6);
                    }
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor4.Text = (vlr / 4).ToString();
                        txtValor5.Text = (vlr / 4).ToString();
                        txtValor6.Text = (vlr / 4).ToString();
                        txtValor7.Text = (vlr / 4).ToString();
                        somaCents(7, txtValor7);
                    }
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor4.Text = (vlr / 5).ToString();
                        txtValor5.Text = (vlr / 5).ToString();
                        txtValor6.Text = (vlr / 5).ToString();
                        txtValor7.Text = (vlr / 5).ToString();
                        txtValor8.Text = (vlr / 5).ToString();
                        somaCents(8, txtValor8);
                    }
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor4.Text = (vlr / 6).ToString();
                        txtValor5.Text = (vlr / 6).ToString();
                        txtValor6.Text = (vlr / 6).ToString();
                        txtValor7.Text = (vlr / 6).ToString();
                        txtValor8.Text = (vlr / 6).ToString();
                        txtValor9.Text = (vlr / 6).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor4.Text = (vlr / 7).ToString();
                        txtValor5.Text = (vlr / 7).ToString();
                        txtValor6.Text = (vlr / 7).ToString();
                        txtValor7.Text = (vlr / 7).ToString();
                        txtValor8.Text = (vlr / 7).ToString();
                        txtValor9.Text = (vlr / 7).ToString();
                        txtValor10.Text = (vlr / 7).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor4.Text = (vlr / 8).ToString();
                        txtValor5.Text = (vlr / 8).ToString();
                        txtValor6.Text = (vlr / 8).ToString();
                        txtValor7.Text = (vlr / 8).ToString();
                        txtValor8.Text = (vlr / 8).ToString();
                        txtValor9.Text = (vlr / 8).ToString();
                        txtValor10.Text = (vlr / 8).ToString();
                        txtValor11.Text = (vlr / 8).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Box 12 is the last test, giving nine shares over boxes 4 to 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor4.Text = (vlr / 9).ToString();
                        txtValor5.Text = (vlr / 9).ToString();
                        txtValor6.Text = (vlr / 9).ToString();
                        txtValor7.Text = (vlr / 9).ToString();
                        txtValor8.Text = (vlr / 9).ToString();
                        txtValor9.Text = (vlr / 9).ToString();
                        txtValor10.Text = (vlr / 9).ToString();
                        txtValor11.Text = (vlr / 9).ToString();
                        txtValor12.Text = (vlr / 9).ToString();
                        somaCents(12, txtValor12);
                    }
                }
                else
                {
                    // With the box number 3, this mirrors the zero-or-negative handling of the
                    // box-1 and box-2 handlers.
                    zeraProximasParcelas(3);
                    if (vlr < 0)
                    {
                        MessageBox.Show("Total das Parcelas é maior que total da venda!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // The same logging and message as the other handlers. Boxes written before the
                // failing Convert call keep their new values.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
