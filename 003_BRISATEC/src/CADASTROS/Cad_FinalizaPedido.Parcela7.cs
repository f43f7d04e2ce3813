/*
 * Splits what is left of the order total, after the first seven installment fields, across the
 * later installment text boxes. It reads the form-level totalPedido and the Text of txtValor1 to
 * txtValor7, subtracts their sum, and rewrites txtValor8 onward in place, so the form's text boxes
 * are both the input and the output. How many later fields share the remainder depends on which of
 * txtValor9 to txtValor24 already hold a positive number. The last field of the final split also
 * receives whatever somaCents returns. Any parse or other failure is logged through
 * NG_Funcoes.gravaErro with the form's con field and then shown to the user.
 */
using System;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS
{
    partial class Cad_FinalizaPedido
    {
        /// <summary>
        /// Handler with the standard event signature, named for leaving txtValor7, so the later
        /// installments are recalculated only when this method runs, not as each installment is
        /// typed. All work happens inside one try block, so a failure part way through leaves any
        /// fields already rewritten with their new text.
        /// </summary>
        private void txtValor7_Leave(object sender, EventArgs e)
        {
            try
            {
                // Starts from the form-level totalPedido, which must already hold the order total
                // when this runs. The method reads it but never writes it.
                double valorRestante = totalPedido;
                // Holds the somaCents result for whichever block runs. It is reassigned in each
                // block and never carried from one block to the next.
                double centavos = 0;
                double p = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                p = p + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text);
                // Example: a totalPedido of 1000 and fields one to seven summing to 700 leave a
                // remainder of 300.
                valorRestante = valorRestante - p;

                // A negative remainder, where the first seven fields already exceed the total,
                // skips all redistribution, so txtValor8 onward keep whatever they held. A
                // remainder of exactly zero still runs and writes zeros.
                if ((valorRestante >= 0) )
                {
                    // Default case: when no later field is positive, the whole remainder goes to
                    // txtValor8 alone, unrounded and formatted by double.ToString under the
                    // current culture.
                    txtValor8.Text = valorRestante.ToString();
                    // Each check reads field N before any block has written it, because the block
                    // for N only touches fields 8 through N. So every block whose field is
                    // positive runs in turn, each one overwriting the previous split, and the
                    // highest positive field among 9 to 24 decides the final count. Zero fields
                    // below that one are still filled: txtValor9 at 0 with txtValor11 positive
                    // ends with fields 8 to 11 each holding a quarter.
                    if(Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        // Two-way split. Each share is Math.Round(remainder / 2, 2), which uses
                        // the default midpoint-to-even rounding. A remainder of 300 puts 150 in
                        // both fields.
                        txtValor8.Text = Math.Round(valorRestante / 2, 2).ToString(); 
                        txtValor9.Text = Math.Round(valorRestante / 2, 2).ToString();
                        // somaCents receives the index of the last field in this split. Its return
                        // value is added only to that last field, and the earlier shares stay as
                        // rounded.
                        centavos = somaCents(9);
                        // Parses the text just written back to a double before adding, so this
                        // value makes the same culture-formatted round trip as the other fields.
                        txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + centavos).ToString();
                    }
                    // Three-way split, replacing the two-way one when both fields are positive.
                    // Example: a remainder of 100 gives 33.33 in each of fields 8, 9 and 10, which
                    // sum to 99.99. Field 10 then gets the somaCents(10) value added.
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 3, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 3, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 3, 2).ToString();
                        centavos = somaCents(10);
                        txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + centavos).ToString();
                    }
                    // The same pattern continues in every block: the one for field N divides by N
                    // minus 7, the count of fields from 8 to N, and passes N to somaCents.
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 4, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 4, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 4, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 4, 2).ToString();
                        centavos = somaCents(11);
                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + centavos).ToString();
                    }
                    // Five shares across fields 8 to 12. A remainder of 250 gives 50 each before
                    // the adjustment on field 12.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 5, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 5, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 5, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 5, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 5, 2).ToString();
                        centavos = somaCents(12);
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + centavos).ToString();
                    }
                    // Six shares. A remainder of 60 gives 10 in each of fields 8 through 13.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 6, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 6, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 6, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 6, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 6, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 6, 2).ToString();
                        centavos = somaCents(13);
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 7, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 7, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 7, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 7, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 7, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 7, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 7, 2).ToString();
                        centavos = somaCents(14);
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 8, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 8, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 8, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 8, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 8, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 8, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 8, 2).ToString();
                        txtValor15.Text = Math.Round(valorRestante / 8, 2).ToString();
                        centavos = somaCents(15);
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + centavos).ToString();
                    }
                    // Nine shares. The divisor, the list of fields written and the somaCents
                    // argument must change together, or the split would cover the wrong number of
                    // boxes.
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 9, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 9, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 9, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 9, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 9, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 9, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 9, 2).ToString();
                        txtValor15.Text = Math.Round(valorRestante / 9, 2).ToString();
                        txtValor16.Text = Math.Round(valorRestante / 9, 2).ToString();
                        centavos = somaCents(16);
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 10, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 10, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 10, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 10, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 10, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 10, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 10, 2).ToString();
                        txtValor15.Text = Math.Round(valorRestante / 10, 2).ToString();
                        txtValor16.Text = Math.Round(valorRestante / 10, 2).ToString();
                        txtValor17.Text = Math.Round(valorRestante / 10, 2).ToString();
                        centavos = somaCents(17);
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + centavos).ToString();
                    }
                    // Eleven shares. Math.Round(remainder / 11, 2) is computed again for every
                    // field, but the remainder does not change inside the block, so all eleven get
                    // the same text.
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 11, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 11, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 11, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 11, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 11, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 11, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 11, 2).ToString();
                        txtValor15.Text = Math.Round(valorRestante / 11, 2).ToString();
                        txtValor16.Text = Math.Round(valorRestante / 11, 2).ToString();
                        txtValor17.Text = Math.Round(valorRestante / 11, 2).ToString();
                        txtValor18.Text = Math.Round(valorRestante / 11, 2).ToString();
                        centavos = somaCents(18);
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor15.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor16.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor17.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor18.Text = Math.Round(valorRestante / 12, 2).ToString();
                        txtValor19.Text = Math.Round(valorRestante / 12, 2).ToString();
                        centavos = somaCents(19);
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + centavos).ToString();
                    }
                    // Thirteen shares across fields 8 to 20, overriding any smaller split written
                    // above.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor15.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor16.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor17.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor18.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor19.Text = Math.Round(valorRestante / 13, 2).ToString();
                        txtValor20.Text = Math.Round(valorRestante / 13, 2).ToString();
                        centavos = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + centavos).ToString();
                    }
                    // Fourteen shares. Like every block, it writes its last field twice: first
                    // with the rounded share, then with that share plus the somaCents value.
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor15.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor16.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor17.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor18.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor19.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor20.Text = Math.Round(valorRestante / 14, 2).ToString();
                        txtValor21.Text = Math.Round(valorRestante / 14, 2).ToString();
                        centavos = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor15.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor16.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor17.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor18.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor19.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor20.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor21.Text = Math.Round(valorRestante / 15, 2).ToString();
                        txtValor22.Text = Math.Round(valorRestante / 15, 2).ToString();
                        centavos = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + centavos).ToString();
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor8.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor15.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor16.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor17.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor18.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor19.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor20.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor21.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor22.Text = Math.Round(valorRestante / 16, 2).ToString();
                        txtValor23.Text = Math.Round(valorRestante / 16, 2).ToString();
                        centavos = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + centavos).ToString();
                    }
                    // Widest case: a positive txtValor24 means seventeen equal shares over fields
                    // 8 to 24, overriding every smaller split above it. No field past txtValor24
                    // is read or written by this handler.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        // Example: a remainder of 170 gives 10 in each of the seventeen fields
                        // before the adjustment.
                        txtValor8.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor9.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor10.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor11.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor12.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor13.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor14.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor15.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor16.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor17.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor18.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor19.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor20.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor21.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor22.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor23.Text = Math.Round(valorRestante / 17, 2).ToString();
                        txtValor24.Text = Math.Round(valorRestante / 17, 2).ToString();
                        // Same adjustment as in the other blocks, applied to txtValor24 as the
                        // last share.
                        centavos = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + centavos).ToString();
                    }
                }

            }
            catch (Exception erro)
            {
                // Logs the full exception text, stack trace included, through gravaErro using the
                // form's con field before the user is told.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), this.con);
                // Shows the same full exception text in an error dialog. The handler then returns
                // normally, and any fields written before the failure keep their new values.
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
