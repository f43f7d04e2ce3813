/*
 * Spreads the unpaid remainder of the order over the installment fields after field 9 when focus
 * leaves txtValor9. It sums the amounts typed in fields 1 to 9 and subtracts them from the form's
 * totalPedido. If anything is left, or exactly nothing, it writes that remainder into field 10. If
 * any of fields 11 to 24 already holds a positive amount, the remainder is split evenly over field
 * 10 through the highest such field, and the last of those fields also gets whatever somaCents
 * returns for it. The TextBoxes' Text is both the input and the output. Any exception is passed
 * with the form's con to NG_Funcoes.gravaErro and shown in a message box.
 */
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        private void txtValor9_Leave(object sender, EventArgs e)
        {
            try
            {
                // resto ends as the unpaid part of the total. For example, a total of 1000 with
                // fields 1 to 9 summing to 900 gives resto 100, which is then spread from field 10
                // onward.
                double resto = totalPedido;
                // Holds only the latest somaCents result and is reassigned by each block that
                // runs.
                double somaParcelas = 0;
                // Only fields 1 to 9 count as already paid. Whatever field 10 held before plays no
                // part in resto and is overwritten below.
                double valorPagamento = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) +
                                 Convert.ToDouble(txtValor4.Text);
                valorPagamento += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) +
                                  Convert.ToDouble(txtValor8.Text);
                valorPagamento += Convert.ToDouble(txtValor9.Text);
                resto -= valorPagamento;
                // When payments cover the total exactly, the later fields get zero. When they
                // exceed it, no installment field is changed, not even txtValor10.
                if (resto >= 0)
                {
                    // This first write is the raw double remainder, not rounded to cents. It stays
                    // as the final value when none of fields 11 to 24 is positive, and field 10
                    // then takes the whole remainder.
                    txtValor10.Text = resto.ToString();
                    // These checks are separate ifs, not else-ifs. Block N writes only fields 10
                    // to N, so each check reads its field as it stood when the handler started.
                    // Every block whose field was positive runs in turn and overwrites the
                    // previous split. The highest positive field decides the final divisor, N
                    // minus 9. Example: fields 11 and 13 positive, 12 zero. Block 11 splits 100
                    // into two, block 12 is skipped, and block 13 then splits over four, giving 25
                    // to each of fields 10 to 13, including the zero field 12.
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        // Values are rounded to cents and written in the current culture, for
                        // example 100 / 3 shows as 33.33.
                        txtValor10.Text = Math.Round(resto / 2, 2).ToString();
                        // Math.Round with two digits uses the default midpoint rule, to even, so a
                        // share of 2.125 becomes 2.12 rather than 2.13.
                        txtValor11.Text = Math.Round(resto / 2, 2).ToString();
                        // somaCents is called after all shares are written and takes the number of
                        // the last field in the split. What it returns is added only to that last
                        // field.
                        somaParcelas = somaCents(11);
                        // The rounded share is parsed back from the text and the sum written
                        // unrounded. With resto 100 the field becomes 50 plus somaCents(11).
                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + somaParcelas).ToString();
                    }
                    // A three-way split of the same remainder replaces the two-way one if field 12
                    // was positive. Field 11 is rewritten whether or not it was positive.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 3, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 3, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 3, 2).ToString();
                        somaParcelas = somaCents(12);
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + somaParcelas).ToString();
                    }
                    // Fields after the highest positive one are never written. If only field 13 is
                    // positive, fields 14 to 24 keep their text.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 4, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 4, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 4, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 4, 2).ToString();
                        somaParcelas = somaCents(13);
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + somaParcelas).ToString();
                    }
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 5, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 5, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 5, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 5, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 5, 2).ToString();
                        somaParcelas = somaCents(14);
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + somaParcelas).ToString();
                    }
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 6, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 6, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 6, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 6, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 6, 2).ToString();
                        txtValor15.Text = Math.Round(resto / 6, 2).ToString();
                        somaParcelas = somaCents(15);
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + somaParcelas).ToString();
                    }
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        // With resto 100 each share is 14.285714..., which rounds to 14.29, so the
                        // seven shares add up to 100.03. Field 16 then becomes 14.29 plus
                        // somaCents(16).
                        txtValor10.Text = Math.Round(resto / 7, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 7, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 7, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 7, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 7, 2).ToString();
                        txtValor15.Text = Math.Round(resto / 7, 2).ToString();
                        txtValor16.Text = Math.Round(resto / 7, 2).ToString();
                        somaParcelas = somaCents(16);
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + somaParcelas).ToString();
                    }
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 8, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 8, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 8, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 8, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 8, 2).ToString();
                        txtValor15.Text = Math.Round(resto / 8, 2).ToString();
                        txtValor16.Text = Math.Round(resto / 8, 2).ToString();
                        txtValor17.Text = Math.Round(resto / 8, 2).ToString();
                        somaParcelas = somaCents(17);
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + somaParcelas).ToString();
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 9, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 9, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 9, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 9, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 9, 2).ToString();
                        txtValor15.Text = Math.Round(resto / 9, 2).ToString();
                        txtValor16.Text = Math.Round(resto / 9, 2).ToString();
                        txtValor17.Text = Math.Round(resto / 9, 2).ToString();
                        txtValor18.Text = Math.Round(resto / 9, 2).ToString();
                        somaParcelas = somaCents(18);
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + somaParcelas).ToString();
                    }
                    // From here on the divisor reaches double digits. For field 19 the remainder
                    // goes over ten fields, e.g. 100 gives exactly 10 each before somaCents(19) is
                    // added to field 19.
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 10, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 10, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 10, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 10, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 10, 2).ToString();
                        txtValor15.Text = Math.Round(resto / 10, 2).ToString();
                        txtValor16.Text = Math.Round(resto / 10, 2).ToString();
                        txtValor17.Text = Math.Round(resto / 10, 2).ToString();
                        txtValor18.Text = Math.Round(resto / 10, 2).ToString();
                        txtValor19.Text = Math.Round(resto / 10, 2).ToString();
                        somaParcelas = somaCents(19);
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + somaParcelas).ToString();
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 11, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 11, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 11, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 11, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 11, 2).ToString();
                        txtValor15.Text = Math.Round(resto / 11, 2).ToString();
                        txtValor16.Text = Math.Round(resto / 11, 2).ToString();
                        txtValor17.Text = Math.Round(resto / 11, 2).ToString();
                        txtValor18.Text = Math.Round(resto / 11, 2).ToString();
                        txtValor19.Text = Math.Round(resto / 11, 2).ToString();
                        txtValor20.Text = Math.Round(resto / 11, 2).ToString();
                        somaParcelas = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + somaParcelas).ToString();
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor15.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor16.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor17.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor18.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor19.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor20.Text = Math.Round(resto / 12, 2).ToString();
                        txtValor21.Text = Math.Round(resto / 12, 2).ToString();
                        somaParcelas = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + somaParcelas).ToString();
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor15.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor16.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor17.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor18.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor19.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor20.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor21.Text = Math.Round(resto / 13, 2).ToString();
                        txtValor22.Text = Math.Round(resto / 13, 2).ToString();
                        somaParcelas = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + somaParcelas).ToString();
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor15.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor16.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor17.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor18.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor19.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor20.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor21.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor22.Text = Math.Round(resto / 14, 2).ToString();
                        txtValor23.Text = Math.Round(resto / 14, 2).ToString();
                        somaParcelas = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + somaParcelas).ToString();
                    }
                    // The last block splits over fifteen fields, 10 to 24. No field past
                    // txtValor24 is read or written by this handler, so 24 is the furthest the
                    // split can reach.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor10.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor11.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor12.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor13.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor14.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor15.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor16.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor17.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor18.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor19.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor20.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor21.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor22.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor23.Text = Math.Round(resto / 15, 2).ToString();
                        txtValor24.Text = Math.Round(resto / 15, 2).ToString();
                        somaParcelas = somaCents(24);
                        // As in every block, the final installment's text is the rounded share
                        // plus the somaCents value for field 24.
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + somaParcelas).ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                // Catches everything raised above, such as a FormatException from a blank or
                // non-numeric field. Fields written before the failure are not rolled back.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The user sees the full exception text after the ERRO prefix. The handler then
                // returns normally, so leaving the field is not blocked.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }
        }

    }
}
