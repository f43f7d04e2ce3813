/*
 * Rebalances installment amounts 9 through 24 of an order when the focus leaves installment field
 * 8. The code subtracts the sum of fields 1 to 8 from totalPedido. A positive remainder is spread
 * evenly from field 9 onward; a remainder of zero or less zeroes fields 9 to 24. The
 * highest-numbered field from 10 to 24 that already holds a value above zero decides how many
 * fields share the remainder, and the last field of that range also gets the somaCents result
 * added. All amounts live as TextBox text, so each read is a parse that can throw; any failure is
 * caught, logged and shown at the end.
 */
using System;
using System.Windows.Forms;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        private void txtValor8_Leave(object sender, EventArgs e)
        {
            try
            {
                // vlRest starts as the order total and becomes what fields 1 to 8 leave unpaid. It
                // is not changed again, so every block below divides the same amount.
                double vlRest = totalPedido;

                // Holds the latest somaCents result and is used only inside the block that set it.
                double cents = 0;
                // Built in two statements, the sum covers exactly fields 1 to 8, including the
                // field just left. An empty field throws FormatException here rather than counting
                // as zero.
                double somaParcelas = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) +
                                        Convert.ToDouble(txtValor4.Text));
                somaParcelas = somaParcelas + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);

                // Example: a total of 1000 with fields 1 to 8 summing 800 gives vlRest 200. If the
                // fields sum to 1000 or 1050, vlRest is 0 or -50 and the else branch runs.
                vlRest = vlRest - somaParcelas;

                // When the first eight already reach or pass the total, fields 9 to 24 are set
                // to zero.
                if (vlRest > 0)
                {
                    // Default when no field from 10 to 24 is positive: field 9 alone takes the
                    // whole remainder, unrounded, for example 200.
                    txtValor9.Text = vlRest.ToString();
                    // Each test reads the field's text as it stood on entry, because the blocks
                    // before it write only fields 9 up to their own number. These are separate
                    // ifs, not else-ifs, so every positive field runs its block and each block
                    // overwrites the earlier ones. The highest positive field therefore sets the
                    // final count. Example: with only field 13 positive, blocks 10 to 12 are
                    // skipped and block 13 splits 200 into five shares of 40 over fields 9 to 13.
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        // Two-way split: vlRest 200 gives 100 in fields 9 and 10.
                        // Math.Round(double, int) rounds an exact midpoint to the even digit by
                        // default.
                        txtValor9.Text = Math.Round(vlRest / 2, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 2, 2).ToString();
                        // somaCents gets the number of the last field in this split and is called
                        // only after every share of the block is written. Its result is added on
                        // top of that field's rounded share, so with vlRest 200, field 10 shows
                        // 100 plus that result.
                        cents = somaCents(10);
                        txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + cents).ToString();
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        // With vlRest 100, each of fields 9 to 11 gets 100/3, rounded to 33.33.
                        txtValor9.Text = Math.Round(vlRest / 3, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 3, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 3, 2).ToString();
                        // Three shares of 33.33 add up to 99.99 against vlRest 100, one cent
                        // short. Whatever somaCents(11) returns is added to field 11 alone, not
                        // spread over the others.
                        cents = somaCents(11);
                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + cents).ToString();
                    }
                    // Four-way split. A field 10 or 11 that the user left at zero is still
                    // overwritten here, since the block fills every field from 9 to 12 whatever
                    // its current value.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 4, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 4, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 4, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 4, 2).ToString();
                        cents = somaCents(12);
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + cents).ToString();
                    }
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 5, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 5, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 5, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 5, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 5, 2).ToString();
                        cents = somaCents(13);
                        // Five-way split: vlRest 200 gives 40 in fields 9 to 12, and field 13
                        // shows 40 plus the somaCents(13) result.
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + cents).ToString();
                    }
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 6, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 6, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 6, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 6, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 6, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 6, 2).ToString();
                        cents = somaCents(14);
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + cents).ToString();
                    }
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 7, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 7, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 7, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 7, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 7, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 7, 2).ToString();
                        txtValor15.Text = Math.Round(vlRest / 7, 2).ToString();
                        cents = somaCents(15);
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + cents).ToString();
                    }
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 8, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 8, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 8, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 8, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 8, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 8, 2).ToString();
                        txtValor15.Text = Math.Round(vlRest / 8, 2).ToString();
                        txtValor16.Text = Math.Round(vlRest / 8, 2).ToString();
                        cents = somaCents(16);
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + cents).ToString();
                    }
                    // From here the pattern repeats with the divisor equal to the field number
                    // minus 8, so block 17 divides vlRest by 9 over fields 9 to 17.
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 9, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 9, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 9, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 9, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 9, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 9, 2).ToString();
                        txtValor15.Text = Math.Round(vlRest / 9, 2).ToString();
                        txtValor16.Text = Math.Round(vlRest / 9, 2).ToString();
                        txtValor17.Text = Math.Round(vlRest / 9, 2).ToString();
                        cents = somaCents(17);
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + cents).ToString();
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 10, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 10, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 10, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 10, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 10, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 10, 2).ToString();
                        txtValor15.Text = Math.Round(vlRest / 10, 2).ToString();
                        txtValor16.Text = Math.Round(vlRest / 10, 2).ToString();
                        txtValor17.Text = Math.Round(vlRest / 10, 2).ToString();
                        txtValor18.Text = Math.Round(vlRest / 10, 2).ToString();
                        cents = somaCents(18);
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + cents).ToString();
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 11, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 11, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 11, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 11, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 11, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 11, 2).ToString();
                        txtValor15.Text = Math.Round(vlRest / 11, 2).ToString();
                        txtValor16.Text = Math.Round(vlRest / 11, 2).ToString();
                        txtValor17.Text = Math.Round(vlRest / 11, 2).ToString();
                        txtValor18.Text = Math.Round(vlRest / 11, 2).ToString();
                        txtValor19.Text = Math.Round(vlRest / 11, 2).ToString();
                        cents = somaCents(19);
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + cents).ToString();
                    }
                    // Twelve-way split: vlRest 100 gives 8.33 per field, and twelve of those total
                    // 99.96.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor15.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor16.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor17.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor18.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor19.Text = Math.Round(vlRest / 12, 2).ToString();
                        txtValor20.Text = Math.Round(vlRest / 12, 2).ToString();
                        cents = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + cents).ToString();
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor15.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor16.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor17.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor18.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor19.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor20.Text = Math.Round(vlRest / 13, 2).ToString();
                        txtValor21.Text = Math.Round(vlRest / 13, 2).ToString();
                        cents = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + cents).ToString();
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor15.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor16.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor17.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor18.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor19.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor20.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor21.Text = Math.Round(vlRest / 14, 2).ToString();
                        txtValor22.Text = Math.Round(vlRest / 14, 2).ToString();
                        cents = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + cents).ToString();
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor15.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor16.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor17.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor18.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor19.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor20.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor21.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor22.Text = Math.Round(vlRest / 15, 2).ToString();
                        txtValor23.Text = Math.Round(vlRest / 15, 2).ToString();
                        cents = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + cents).ToString();
                    }
                    // Last and widest block, dividing vlRest by 16 over fields 9 to 24; when field
                    // 24 is positive it replaces every earlier split. Example: 200 / 16 gives 12.5
                    // in each field.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor9.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor10.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor11.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor12.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor13.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor14.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor15.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor16.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor17.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor18.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor19.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor20.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor21.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor22.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor23.Text = Math.Round(vlRest / 16, 2).ToString();
                        txtValor24.Text = Math.Round(vlRest / 16, 2).ToString();
                        cents = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + cents).ToString();
                    }
                }
                else
                {
                    // Every field from 9 to 24 is set to the text "0", so no earlier split
                    // survives. Later reads of these fields then parse as zero instead of failing
                    // on empty text.
                    foreach (TextBox txt in new TextBox[] { txtValor9, txtValor10, txtValor11, txtValor12, txtValor13, txtValor14, txtValor15, txtValor16,
                                                            txtValor17, txtValor18, txtValor19, txtValor20, txtValor21, txtValor22, txtValor23, txtValor24 })
                        txt.Text = "0";
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is passed to NG_Funcoes.gravaErro
                // together with the form's con before the dialog appears.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The same full text is shown to the user. The handler then returns, and if the
                // error came mid-way, fields 9 to 24 are left partly updated.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
