/*
 * Recomputes the later installment fields of the order-closing form when focus leaves installment
 * field 14, 15 or 16. Each handler adds the values of fields 1 through the one just left,
 * subtracts that sum from totalPedido and, if the rest is not negative, writes it into the next
 * field. It then tests the later fields up to 24 in ascending order. Each one that holds a
 * positive value makes the rest split evenly, rounded to two decimals, across every field from the
 * next one up to it, and the somaCents result for that field is added onto it. Later tests
 * overwrite earlier splits, so the highest positive later field decides how many installments
 * share the rest. Any exception, such as text that does not parse as a number, is passed with con
 * to NG_Funcoes.gravaErro and shown in an error box.
 */
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Runs when focus leaves installment 16, so installments 1 to 16 count as fixed and 17 to
        /// 24 share what is left of totalPedido. Example: totalPedido 500 and fields 1 to 16
        /// summing 470 leave 30, which is first written into field 17. If field 20 is the only
        /// positive field among 18 to 24, the field 20 block writes 7.5 into fields 17 to 20 and
        /// adds somaCents(20) to field 20.
        /// </summary>
        private void txtValor16_Leave(object sender, EventArgs e)
        {
            try
            {
                // totalPedido is only read here and this handler never changes it, so repeated
                // leaves all start from the same order total.
                double total = totalPedido;
                double somaCent = 0;
                double somaValores = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                somaValores = somaValores + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                somaValores = somaValores + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                somaValores = somaValores + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                // total now holds the rest still to be spread. A negative value means the fixed
                // installments already exceed the order.
                total = total - somaValores;
                // When nothing is left, fields 17 to 24 get zero. When the installments already
                // exceed the order, fields 17 to 24 keep whatever they held.
                if (total >= 0)
                {
                    // The whole rest goes into field 17 without rounding. It stays there only when
                    // none of 18 to 24 is positive, because every block below overwrites field 17.
                    txtValor17.Text = Convert.ToString(total);
                    // Each test reads a field that no earlier block has written, because the block
                    // for field k writes only fields 17 to k. The tests therefore see the values
                    // held before this leave, and a field still positive from an earlier split
                    // keeps the same installment count.
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        // Math.Round with two digits uses the default to-even rule on midpoints.
                        // Because each share is rounded on its own, the shares together can miss
                        // the rest by a few cents.
                        txtValor17.Text = Convert.ToString(Math.Round(total / 2, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 2, 2));
                        // somaCents is called only after every share of this split is written, and
                        // its result goes onto the last field of the split rather than being
                        // spread over the others.
                        somaCent = somaCents(18);
                        // Field 18 is read back from the text just written, so it ends up holding
                        // the rounded share plus somaCent.
                        txtValor18.Text = Convert.ToString(Convert.ToDouble(txtValor18.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        // Example: a rest of 10 gives 3.33 in fields 17, 18 and 19, which together
                        // make 9.99, before somaCents(19) is added to field 19.
                        txtValor17.Text = Convert.ToString(Math.Round(total / 3, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 3, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 3, 2));
                        somaCent = somaCents(19);
                        txtValor19.Text = Convert.ToString(Convert.ToDouble(txtValor19.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor17.Text = Convert.ToString(Math.Round(total / 4, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 4, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 4, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 4, 2));
                        somaCent = somaCents(20);
                        txtValor20.Text = Convert.ToString(Convert.ToDouble(txtValor20.Text) + somaCent);
                    }
                    // The blocks for fields 21 to 23 follow the same pattern with divisors 5 to 7,
                    // and each one replaces all shares written by the blocks above it.
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor17.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 5, 2));
                        somaCent = somaCents(21);
                        txtValor21.Text = Convert.ToString(Convert.ToDouble(txtValor21.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor17.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor22.Text = Convert.ToString(Math.Round(total / 6, 2));
                        somaCent = somaCents(22);
                        txtValor22.Text = Convert.ToString(Convert.ToDouble(txtValor22.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor17.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor22.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor23.Text = Convert.ToString(Math.Round(total / 7, 2));
                        somaCent = somaCents(23);
                        txtValor23.Text = Convert.ToString(Convert.ToDouble(txtValor23.Text) + somaCent);
                    }
                    // Field 24 is the last installment field, so when this block runs it makes the
                    // final split of eight shares over fields 17 to 24, and nothing after it
                    // overwrites them.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor17.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor22.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor23.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor24.Text = Convert.ToString(Math.Round(total / 8, 2));
                        somaCent = somaCents(24);
                        txtValor24.Text = Convert.ToString(Convert.ToDouble(txtValor24.Text) + somaCent);
                    }
                }
            }
            catch (Exception ex)
            {
                // gravaErro receives the full exception text and con before the modal box appears,
                // so that call happens whatever the user then does with the dialog.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The box shows ex.ToString(), which includes the stack trace. The handler then
                // ends without restoring fields changed before the failure.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Same scheme one field earlier: fields 1 to 14 are fixed and the rest is shared by fields
        /// 15 to 24, so the divisor grows from 2 up to 10.
        /// </summary>
        private void txtValor14_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = totalPedido;
                double somaCent = 0;
                double somaValores = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                somaValores = somaValores + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                somaValores = somaValores + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                // Only fields 1 to 14 are summed. Field 15 and later are left out even if they
                // hold shares from an earlier split, because they are the fields that get
                // rewritten.
                somaValores = somaValores + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text);
                // Example: totalPedido 1000 and fields 1 to 14 summing 900 leave 100 for fields 15
                // onward.
                total = total - somaValores;
                // A rest of zero writes zero in installments 15 to 24; below zero leaves them.
                if (total >= 0)
                {
                    // With the 100 above and no positive field among 16 to 24, field 15 alone
                    // receives 100.
                    txtValor15.Text = Convert.ToString(total);
                    // If field 16 is positive, 100 splits into 50 and 50. A positive field 24
                    // further down replaces that with ten shares of 10.
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor15.Text = Convert.ToString(Math.Round(total / 2, 2));
                        txtValor16.Text = Convert.ToString(Math.Round(total / 2, 2));
                        somaCent = somaCents(16);
                        txtValor16.Text = Convert.ToString(Convert.ToDouble(txtValor16.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor15.Text = Convert.ToString(Math.Round(total / 3, 2));
                        txtValor16.Text = Convert.ToString(Math.Round(total / 3, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 3, 2));
                        somaCent = somaCents(17);
                        txtValor17.Text = Convert.ToString(Convert.ToDouble(txtValor17.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor15.Text = Convert.ToString(Math.Round(total / 4, 2));
                        txtValor16.Text = Convert.ToString(Math.Round(total / 4, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 4, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 4, 2));
                        somaCent = somaCents(18);
                        txtValor18.Text = Convert.ToString(Convert.ToDouble(txtValor18.Text) + somaCent);
                    }
                    // The blocks for fields 19 to 23 repeat the pattern with divisors 5 to 9, each
                    // widening the split up to its own field.
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor15.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor16.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 5, 2));
                        somaCent = somaCents(19);
                        txtValor19.Text = Convert.ToString(Convert.ToDouble(txtValor19.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor15.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor16.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 6, 2));
                        somaCent = somaCents(20);
                        txtValor20.Text = Convert.ToString(Convert.ToDouble(txtValor20.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor15.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor16.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 7, 2));
                        somaCent = somaCents(21);
                        txtValor21.Text = Convert.ToString(Convert.ToDouble(txtValor21.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor15.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor16.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor22.Text = Convert.ToString(Math.Round(total / 8, 2));
                        somaCent = somaCents(22);
                        txtValor22.Text = Convert.ToString(Convert.ToDouble(txtValor22.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor15.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor16.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor22.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor23.Text = Convert.ToString(Math.Round(total / 9, 2));
                        somaCent = somaCents(23);
                        txtValor23.Text = Convert.ToString(Convert.ToDouble(txtValor23.Text) + somaCent);
                    }
                    // Ten fields, 15 through 24, use the highest divisor in this file. This block
                    // runs last, so whenever the rest is not negative, a positive field 24 decides
                    // the split here.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor15.Text = Convert.ToString(Math.Round(total / 10, 2));
                        txtValor16.Text = Convert.ToString(Math.Round(total / 10, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 10, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 10, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 10, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 10, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 10, 2));
                        txtValor22.Text = Convert.ToString(Math.Round(total / 10, 2));
                        txtValor23.Text = Convert.ToString(Math.Round(total / 10, 2));
                        txtValor24.Text = Convert.ToString(Math.Round(total / 10, 2));
                        // As in every block, the argument to somaCents is the number of the field
                        // that receives its result.
                        somaCent = somaCents(24);
                        txtValor24.Text = Convert.ToString(Convert.ToDouble(txtValor24.Text) + somaCent);
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse failure in any of fields 1 to 14, or in a later field that gets tested,
                // ends up here.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Middle case: fields 1 to 15 are fixed and fields 16 to 24 share the rest, with divisors
        /// 2 to 9.
        /// </summary>
        private void txtValor15_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = totalPedido;
                double somaCent = 0;
                double somaValores = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                somaValores = somaValores + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                somaValores = somaValores + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                // Field 15, the one just left, is the last value counted as fixed.
                somaValores = somaValores + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);
                total = total - somaValores;
                // A rest of exactly zero still runs the blocks, writing 0 shares plus the
                // somaCents result on the last field of the split. A negative rest skips all of
                // them and leaves fields 16 to 24 as they are.
                if (total >= 0)
                {
                    // Field 16 first gets the whole rest, and it is the only field written when
                    // none of 17 to 24 is positive.
                    txtValor16.Text = Convert.ToString(total);
                    // Example: a rest of 18 with field 17 positive gives 9 and 9. If field 19 is
                    // also positive, its block replaces them with 4.5 in each of fields 16 to 19.
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor16.Text = Convert.ToString(Math.Round(total / 2, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 2, 2));
                        somaCent = somaCents(17);
                        txtValor17.Text = Convert.ToString(Convert.ToDouble(txtValor17.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor16.Text = Convert.ToString(Math.Round(total / 3, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 3, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 3, 2));
                        somaCent = somaCents(18);
                        txtValor18.Text = Convert.ToString(Convert.ToDouble(txtValor18.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor16.Text = Convert.ToString(Math.Round(total / 4, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 4, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 4, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 4, 2));
                        somaCent = somaCents(19);
                        txtValor19.Text = Convert.ToString(Convert.ToDouble(txtValor19.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor16.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 5, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 5, 2));
                        somaCent = somaCents(20);
                        txtValor20.Text = Convert.ToString(Convert.ToDouble(txtValor20.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor16.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 6, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 6, 2));
                        somaCent = somaCents(21);
                        txtValor21.Text = Convert.ToString(Convert.ToDouble(txtValor21.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor16.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 7, 2));
                        txtValor22.Text = Convert.ToString(Math.Round(total / 7, 2));
                        somaCent = somaCents(22);
                        txtValor22.Text = Convert.ToString(Convert.ToDouble(txtValor22.Text) + somaCent);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor16.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor22.Text = Convert.ToString(Math.Round(total / 8, 2));
                        txtValor23.Text = Convert.ToString(Math.Round(total / 8, 2));
                        somaCent = somaCents(23);
                        txtValor23.Text = Convert.ToString(Convert.ToDouble(txtValor23.Text) + somaCent);
                    }
                    // Nine shares over fields 16 to 24. For example, a rest of 100 gives 11.11
                    // each, 99.99 together, before somaCents(24) is added to field 24.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor16.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor17.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor18.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor19.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor20.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor21.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor22.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor23.Text = Convert.ToString(Math.Round(total / 9, 2));
                        txtValor24.Text = Convert.ToString(Math.Round(total / 9, 2));
                        somaCent = somaCents(24);
                        txtValor24.Text = Convert.ToString(Convert.ToDouble(txtValor24.Text) + somaCent);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging and display match the other two handlers, and fields written before the
                // exception stay as they are.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
