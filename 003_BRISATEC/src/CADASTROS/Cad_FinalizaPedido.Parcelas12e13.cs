/*
 * Spreads the unpaid rest of an order over the later value boxes of the payment form when focus
 * leaves box 12 or box 13. Each handler parses every box up to and including the one just left and
 * subtracts their sum from totalPedido. When that balance is not negative, the handler splits it
 * evenly from the next box up to the highest-numbered later box that already holds a positive
 * amount. Shares are rounded to two decimals, and the last box of the split also gets the
 * somaCents value for its index. Any failure, an empty box included, is caught, passed with con to
 * NG_Funcoes.gravaErro and shown in a message box.
 */
using System;
using System.Windows.Forms;
using NEGOCIO;
using BANCO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Runs when focus leaves box 12. The balance is computed again from boxes 1 to 12 on every
        /// call, so editing an earlier box and leaving box 12 again redoes the split from scratch.
        /// Boxes 13 to 24 are never added to the sum here; they are only read to decide how far the
        /// split reaches.
        /// </summary>
        private void txtValor12_Leave(object sender, EventArgs e)
        {
            try
            {
                // Copied into a local, so this handler only reads totalPedido and never changes
                // it.
                double totalFinalizar = totalPedido;
                // Holds the somaCents value for the last box of the split; each branch that runs
                // sets it again.
                double soma = 0;

                // Sum of the boxes up to and including the one just left. Example: totalPedido
                // 1000 and 50 in each of boxes 1 to 12 give 600 here and a balance of 400 after
                // the subtraction.
                double valorPedido = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + (Convert.ToDouble(txtValor4.Text));
                valorPedido += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + (Convert.ToDouble(txtValor8.Text));
                valorPedido += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + (Convert.ToDouble(txtValor12.Text));



                // Computed fresh on each Leave, so nothing carries over between calls except the
                // text already in the boxes.
                totalFinalizar -= valorPedido;


                // A balance of zero writes zero in fields 13 to 24. Amounts already entered are
                // not cleared or reduced when the first twelve fields exceed the order total.
                if (totalFinalizar >= 0)
                {

                    // Default when no later box holds a positive amount: box 13 takes the whole
                    // balance. With a balance of 400 and boxes 14 to 24 all zero, box 13 shows 400
                    // and nothing else changes.
                    txtValor13.Text = totalFinalizar.ToString();
                    // The eleven tests run in ascending order, and each branch overwrites every
                    // box it covers, so the last branch taken wins. Box k is written only by the
                    // branches for k or higher, so each test reads the value box k had on entry.
                    // The split therefore reaches the highest box from 14 to 24 that was positive,
                    // and zero boxes in between are filled as well. Example: if only box 16 is
                    // positive, boxes 13 to 16 each get a quarter.
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        // The split writes each share rounded to cents. Example: a balance of 100
                        // over 3 fields becomes 33.33 in each one until the leftover is added to
                        // the last field.
                        txtValor13.Text = (Math.Round(totalFinalizar / 2, 2)).ToString();
                        // Math.Round without a MidpointRounding argument rounds exact halves to
                        // the even digit, so a share of 0.125 becomes 0.12, not 0.13.
                        txtValor14.Text = (Math.Round(totalFinalizar / 2, 2)).ToString();
                        // Called only after every share of this split has been written. The
                        // argument is the number of the last box covered, here 14.
                        soma = somaCents(14);
                        // The adjustment is added to the rounded share already in box 14 by
                        // parsing that share back from Text. The double is turned into a string
                        // and back with the same culture both ways.
                        txtValor14.Text = ((Convert.ToDouble(txtValor14.Text) + soma).ToString());
                    }
                    // Same pattern with three boxes: a balance of 400 gives 133.33 in boxes 13, 14
                    // and 15 before box 15 is adjusted. Taking this branch replaces whatever the
                    // box-14 branch wrote.
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor13.Text = (Math.Round(totalFinalizar / 3, 2)).ToString();
                        txtValor14.Text = (Math.Round(totalFinalizar / 3, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 3, 2)).ToString();
                        soma = somaCents(15);
                        // Only the last box of each split gets the somaCents amount, so after this
                        // line box 15 can differ from boxes 13 and 14.
                        txtValor15.Text = ((Convert.ToDouble(txtValor15.Text) + soma).ToString());
                    }
                    // The divisor is always the count of boxes from 13 to the tested box, here 16
                    // minus 12 = 4. Adding a box to this chain means changing three things
                    // together: the divisor, the list of boxes written and the somaCents index.
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor13.Text = (Math.Round(totalFinalizar / 4, 2)).ToString();
                        txtValor14.Text = (Math.Round(totalFinalizar / 4, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 4, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 4, 2)).ToString();
                        soma = somaCents(16);
                        txtValor16.Text = ((Convert.ToDouble(txtValor16.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor13.Text = (Math.Round(totalFinalizar / 5, 2)).ToString();
                        txtValor14.Text = (Math.Round(totalFinalizar / 5, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 5, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 5, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 5, 2)).ToString();
                        soma = somaCents(17);
                        txtValor17.Text = ((Convert.ToDouble(txtValor17.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor13.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        txtValor14.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        soma = somaCents(18);
                        txtValor18.Text = ((Convert.ToDouble(txtValor18.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor13.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor14.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        soma = somaCents(19);
                        txtValor19.Text = ((Convert.ToDouble(txtValor19.Text) + soma).ToString());
                    }
                    // Eight boxes, 13 to 20: a balance of 400 gives exactly 50 each, so rounding
                    // leaves no fraction of a cent before somaCents(20) is added.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor13.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor14.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor20.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        soma = somaCents(20);
                        txtValor20.Text = ((Convert.ToDouble(txtValor20.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor13.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor14.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor20.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor21.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        soma = somaCents(21);
                        txtValor21.Text = ((Convert.ToDouble(txtValor21.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor13.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor14.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor20.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor21.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor22.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        soma = somaCents(22);
                        txtValor22.Text = ((Convert.ToDouble(txtValor22.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor13.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor14.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor20.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor21.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor22.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor23.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        soma = somaCents(23);
                        txtValor23.Text = ((Convert.ToDouble(txtValor23.Text) + soma).ToString());
                    }
                    // Widest split in this handler: all twelve boxes from 13 to 24 share the
                    // balance. With 400, each gets 33.33 before box 24 receives its somaCents(24)
                    // adjustment.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor13.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor14.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor20.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor21.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor22.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor23.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        txtValor24.Text = (Math.Round(totalFinalizar / 12, 2)).ToString();
                        soma = somaCents(24);
                        // Box 24 is the last box tested, so whenever box 24 held a positive amount
                        // on entry, this write is final.
                        txtValor24.Text = ((Convert.ToDouble(txtValor24.Text) + soma).ToString());
                    }

                }

            }

            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes with con to
                // NG_Funcoes.gravaErro before the dialog opens. MessageBox.Show then blocks until
                // the user presses OK.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The same full text is shown to the user, prefixed with "ERRO: ".
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Runs when focus leaves box 13 and mirrors the box-12 handler shifted by one. The sum
        /// includes box 13, the default goes to box 14, and the tests cover boxes 15 to 24. So the
        /// widest split is eleven boxes, and box 13 keeps whatever the user typed.
        /// </summary>
        private void txtValor13_Leave(object sender, EventArgs e)
        {
            try
            {
                // Local copy, as in the box-12 handler; totalPedido is only read.
                double totalFinalizar = totalPedido;
                double soma = 0;

                double valorPedido = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + (Convert.ToDouble(txtValor4.Text));
                valorPedido += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + (Convert.ToDouble(txtValor8.Text));
                valorPedido += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + (Convert.ToDouble(txtValor12.Text));
                // Adding box 13 to the sum is what keeps the user's own entry out of the split.
                // Example: totalPedido 1000, 50 in each of boxes 1 to 12 and 150 in box 13 give
                // 750 here and a balance of 250.
                valorPedido += Convert.ToDouble(txtValor13.Text);



                totalFinalizar -= valorPedido;


                // Here the test also covers box 13: an entry in box 13 larger than the balance
                // left by boxes 1 to 12 makes this negative, and boxes 14 to 24 are left
                // untouched.
                if (totalFinalizar >= 0)
                {

                    // Box 14 takes the whole balance when none of boxes 15 to 24 is positive. With
                    // the 250 balance above, box 14 shows 250.
                    txtValor14.Text = totalFinalizar.ToString();
                    // As in the box-12 handler, the highest box from 15 to 24 that was positive on
                    // entry decides the split. Here the divisor is the tested box number minus 13.
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        // With the 250 balance, boxes 14 and 15 each get 125, an exact split
                        // before the somaCents(15) adjustment.
                        txtValor14.Text = (Math.Round(totalFinalizar / 2, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 2, 2)).ToString();
                        soma = somaCents(15);
                        // The adjustment lands on box 15, the last box of this split; box 14 keeps
                        // its plain rounded share.
                        txtValor15.Text = ((Convert.ToDouble(txtValor15.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor14.Text = (Math.Round(totalFinalizar / 3, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 3, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 3, 2)).ToString();
                        soma = somaCents(16);
                        txtValor16.Text = ((Convert.ToDouble(txtValor16.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor14.Text = (Math.Round(totalFinalizar / 4, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 4, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 4, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 4, 2)).ToString();
                        soma = somaCents(17);
                        txtValor17.Text = ((Convert.ToDouble(txtValor17.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor14.Text = (Math.Round(totalFinalizar / 5, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 5, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 5, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 5, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 5, 2)).ToString();
                        soma = somaCents(18);
                        txtValor18.Text = ((Convert.ToDouble(txtValor18.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor14.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 6, 2)).ToString();
                        soma = somaCents(19);
                        txtValor19.Text = ((Convert.ToDouble(txtValor19.Text) + soma).ToString());
                    }
                    // Seven boxes, 14 to 20: a balance of 250 gives 35.71 each, 249.97 in total.
                    // So 0.03 of the balance is missing from the rounded shares before box 20 is
                    // adjusted.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor14.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        txtValor20.Text = (Math.Round(totalFinalizar / 7, 2)).ToString();
                        soma = somaCents(20);
                        txtValor20.Text = ((Convert.ToDouble(txtValor20.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor14.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor20.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        txtValor21.Text = (Math.Round(totalFinalizar / 8, 2)).ToString();
                        soma = somaCents(21);
                        txtValor21.Text = ((Convert.ToDouble(txtValor21.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor14.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor20.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor21.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        txtValor22.Text = (Math.Round(totalFinalizar / 9, 2)).ToString();
                        soma = somaCents(22);
                        txtValor22.Text = ((Convert.ToDouble(txtValor22.Text) + soma).ToString());
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor14.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor20.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor21.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor22.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        txtValor23.Text = (Math.Round(totalFinalizar / 10, 2)).ToString();
                        soma = somaCents(23);
                        txtValor23.Text = ((Convert.ToDouble(txtValor23.Text) + soma).ToString());
                    }
                    // Widest split in this handler: eleven boxes from 14 to 24, with a divisor of
                    // 11 rather than 12 because box 13 is left out.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor14.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor15.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor16.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor17.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor18.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor19.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor20.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor21.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor22.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor23.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        txtValor24.Text = (Math.Round(totalFinalizar / 11, 2)).ToString();
                        // The index is 24, the last box covered. This branch is tested last, so
                        // its writes are final whenever box 24 was positive on entry.
                        soma = somaCents(24);
                        // Field 24 gets its share plus the leftover. Whether all fields add up
                        // exactly to the balance depends on what somaCents returns for the
                        // rounded shares written above.
                        txtValor24.Text = ((Convert.ToDouble(txtValor24.Text) + soma).ToString());
                    }

                }

            }

            catch (Exception ex)
            {
                // Same error path as the box-12 handler: an exception from parsing, from somaCents
                // or from a Text assignment ends the handler here.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
