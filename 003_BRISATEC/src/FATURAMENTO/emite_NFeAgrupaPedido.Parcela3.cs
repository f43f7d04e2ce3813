/*
 * Recomputes the later installment amounts whenever focus leaves the third installment box. The
 * amount still to be covered is the total, less IPI when the payment condition's c_ipidupl flag is
 * "N", minus the first three installments, rounded to two places. A positive remainder first goes
 * entirely into box 4. It is then split evenly across boxes 4 through k, where k is the highest
 * box from 5 to 24 already holding a positive value, and somaCents is called with k and that box.
 * Conversion errors are logged through NG_Funcoes.gravaErro with the form's con and shown to the
 * user.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        private void txtValor3_Leave(System.Object sender, System.EventArgs e)
        {
            // All the work, including the box rewrites, sits inside this try. If a conversion
            // throws midway, boxes already rewritten keep their new text and the later ones keep
            // their old text.
            try
            {
                // Starts from the total shown in txtTotal. Empty or non-numeric text throws
                // FormatException, which is handled by the catch below.
                double valor1 = Convert.ToDouble(this.txtTotal.Text);
                // When c_ipidupl is "N", the IPI amount is taken out of the base, so the
                // installments cover only the total without IPI. Any other value, including null,
                // leaves IPI inside the base. A null objCondic would throw here and end in the
                // catch.
                if (objCondic.c_ipidupl == "N")
                {
                    // Example: total 1150 with IPI 150 gives a base of 1000 for the installments.
                    valor1 -= Convert.ToDouble(this.txtIpi.Text);
                }
                // Holds the sum of the installments already set in boxes 1 to 3. Box 3 is the one
                // just left, so the value the user typed there is counted.
                double valor2;
                //VALIDA OS demais valores
                valor2 = Convert.ToDouble(this.txtValor1.Text) + Convert.ToDouble(this.txtValor2.Text)
                                                               + Convert.ToDouble(this.txtValor3.Text);
                // The remainder is rounded to two decimals with Math.Round's default
                // midpoint-to-even rule, which also removes binary noise from the double
                // subtraction. Example: 1000 - (100 + 100 + 100) gives 700, used in the examples
                // below.
                valor1 = System.Math.Round(valor1 - valor2, 2);
                // A zero or negative remainder means boxes 1 to 3 already cover or exceed the
                // base. In that case boxes 4 to 24 are left untouched and somaCents is not called.
                if (valor1 > 0)
                {
                    // Default case: if no later box is positive, box 4 alone takes the whole
                    // remainder, so with 700 box 4 shows 700.
                    this.txtValor4.Text = valor1.ToString();
                    // Each test below reads box k's current text, and each block writes only boxes
                    // 4 to k, so no test sees a value written by an earlier block. Every block
                    // whose box is positive runs and overwrites the previous split. The highest
                    // positive box from 5 to 24 therefore decides the final number of shares,
                    // which is k minus 3. Boxes in that range that held zero are filled as well.
                    if (Convert.ToDouble(this.txtValor5.Text) > 0)
                    {
                        // Two shares over boxes 4 and 5: with a remainder of 700, each box shows
                        // 350.
                        this.txtValor4.Text = (valor1 / 2).ToString();
                        this.txtValor5.Text = (valor1 / 2).ToString();
                        // somaCents receives the index of the last box in this split together with
                        // that box. The same pairing of k with txtValor k repeats in every block
                        // below.
                        somaCents(5, this.txtValor5);
                    }
                    // Three shares over boxes 4 to 6. The text written is ToString of the
                    // unrounded double quotient, so 700 / 3 shows many decimal places before
                    // somaCents(6, txtValor6) is called.
                    if (Convert.ToDouble(this.txtValor6.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 3).ToString();
                        this.txtValor5.Text = (valor1 / 3).ToString();
                        this.txtValor6.Text = (valor1 / 3).ToString();
                        somaCents(6, this.txtValor6);
                    }
                    // Four shares: 700 / 4 = 175 in each of boxes 4 to 7. If boxes 5 and 7 were
                    // positive and box 6 was zero, the block for box 5 runs first. This block then
                    // rewrites boxes 4 and 5 and fills box 6 too.
                    if (Convert.ToDouble(this.txtValor7.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 4).ToString();
                        this.txtValor5.Text = (valor1 / 4).ToString();
                        this.txtValor6.Text = (valor1 / 4).ToString();
                        this.txtValor7.Text = (valor1 / 4).ToString();
                        somaCents(7, this.txtValor7);
                    }
                    // Five shares over boxes 4 to 8: 700 / 5 gives 140 in each.
                    if (Convert.ToDouble(this.txtValor8.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 5).ToString();
                        this.txtValor5.Text = (valor1 / 5).ToString();
                        this.txtValor6.Text = (valor1 / 5).ToString();
                        this.txtValor7.Text = (valor1 / 5).ToString();
                        this.txtValor8.Text = (valor1 / 5).ToString();
                        somaCents(8, this.txtValor8);
                    }
                    // Six shares over boxes 4 to 9. In every block the divisor equals the tested
                    // box number minus 3, here 9 - 3 = 6.
                    if (Convert.ToDouble(this.txtValor9.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 6).ToString();
                        this.txtValor5.Text = (valor1 / 6).ToString();
                        this.txtValor6.Text = (valor1 / 6).ToString();
                        this.txtValor7.Text = (valor1 / 6).ToString();
                        this.txtValor8.Text = (valor1 / 6).ToString();
                        this.txtValor9.Text = (valor1 / 6).ToString();
                        somaCents(9, this.txtValor9);
                    }
                    // Seven shares: 700 / 7 = 100 in each of boxes 4 to 10, then somaCents(10,
                    // txtValor10).
                    if (Convert.ToDouble(this.txtValor10.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 7).ToString();
                        this.txtValor5.Text = (valor1 / 7).ToString();
                        this.txtValor6.Text = (valor1 / 7).ToString();
                        this.txtValor7.Text = (valor1 / 7).ToString();
                        this.txtValor8.Text = (valor1 / 7).ToString();
                        this.txtValor9.Text = (valor1 / 7).ToString();
                        this.txtValor10.Text = (valor1 / 7).ToString();
                        somaCents(10, this.txtValor10);
                    }
                    // Eight shares over boxes 4 to 11: 700 / 8 gives 87.5 in each, written without
                    // a second decimal digit by ToString.
                    if (Convert.ToDouble(this.txtValor11.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 8).ToString();
                        this.txtValor5.Text = (valor1 / 8).ToString();
                        this.txtValor6.Text = (valor1 / 8).ToString();
                        this.txtValor7.Text = (valor1 / 8).ToString();
                        this.txtValor8.Text = (valor1 / 8).ToString();
                        this.txtValor9.Text = (valor1 / 8).ToString();
                        this.txtValor10.Text = (valor1 / 8).ToString();
                        this.txtValor11.Text = (valor1 / 8).ToString();
                        somaCents(11, this.txtValor11);
                    }
                    // Nine shares over boxes 4 to 12. This block runs only if box 12 is positive,
                    // whatever boxes 5 to 11 held before.
                    if (Convert.ToDouble(this.txtValor12.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 9).ToString();
                        this.txtValor5.Text = (valor1 / 9).ToString();
                        this.txtValor6.Text = (valor1 / 9).ToString();
                        this.txtValor7.Text = (valor1 / 9).ToString();
                        this.txtValor8.Text = (valor1 / 9).ToString();
                        this.txtValor9.Text = (valor1 / 9).ToString();
                        this.txtValor10.Text = (valor1 / 9).ToString();
                        this.txtValor11.Text = (valor1 / 9).ToString();
                        this.txtValor12.Text = (valor1 / 9).ToString();
                        somaCents(12, this.txtValor12);
                    }
                    // Ten shares: 700 / 10 = 70 in each of boxes 4 to 13.
                    if (Convert.ToDouble(this.txtValor13.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 10).ToString();
                        this.txtValor5.Text = (valor1 / 10).ToString();
                        this.txtValor6.Text = (valor1 / 10).ToString();
                        this.txtValor7.Text = (valor1 / 10).ToString();
                        this.txtValor8.Text = (valor1 / 10).ToString();
                        this.txtValor9.Text = (valor1 / 10).ToString();
                        this.txtValor10.Text = (valor1 / 10).ToString();
                        this.txtValor11.Text = (valor1 / 10).ToString();
                        this.txtValor12.Text = (valor1 / 10).ToString();
                        this.txtValor13.Text = (valor1 / 10).ToString();
                        somaCents(13, this.txtValor13);
                    }
                    // Eleven shares over boxes 4 to 14. This rewrites all ten boxes set by any
                    // earlier block and adds box 14.
                    if (Convert.ToDouble(this.txtValor14.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 11).ToString();
                        this.txtValor5.Text = (valor1 / 11).ToString();
                        this.txtValor6.Text = (valor1 / 11).ToString();
                        this.txtValor7.Text = (valor1 / 11).ToString();
                        this.txtValor8.Text = (valor1 / 11).ToString();
                        this.txtValor9.Text = (valor1 / 11).ToString();
                        this.txtValor10.Text = (valor1 / 11).ToString();
                        this.txtValor11.Text = (valor1 / 11).ToString();
                        this.txtValor12.Text = (valor1 / 11).ToString();
                        this.txtValor13.Text = (valor1 / 11).ToString();
                        this.txtValor14.Text = (valor1 / 11).ToString();
                        somaCents(14, this.txtValor14);
                    }
                    // Twelve shares over boxes 4 to 15, with somaCents given index 15 and
                    // txtValor15.
                    if (Convert.ToDouble(this.txtValor15.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 12).ToString();
                        this.txtValor5.Text = (valor1 / 12).ToString();
                        this.txtValor6.Text = (valor1 / 12).ToString();
                        this.txtValor7.Text = (valor1 / 12).ToString();
                        this.txtValor8.Text = (valor1 / 12).ToString();
                        this.txtValor9.Text = (valor1 / 12).ToString();
                        this.txtValor10.Text = (valor1 / 12).ToString();
                        this.txtValor11.Text = (valor1 / 12).ToString();
                        this.txtValor12.Text = (valor1 / 12).ToString();
                        this.txtValor13.Text = (valor1 / 12).ToString();
                        this.txtValor14.Text = (valor1 / 12).ToString();
                        this.txtValor15.Text = (valor1 / 12).ToString();
                        somaCents(15, this.txtValor15);
                    }
                    // Thirteen shares over boxes 4 to 16.
                    if (Convert.ToDouble(this.txtValor16.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 13).ToString();
                        this.txtValor5.Text = (valor1 / 13).ToString();
                        this.txtValor6.Text = (valor1 / 13).ToString();
                        this.txtValor7.Text = (valor1 / 13).ToString();
                        this.txtValor8.Text = (valor1 / 13).ToString();
                        this.txtValor9.Text = (valor1 / 13).ToString();
                        this.txtValor10.Text = (valor1 / 13).ToString();
                        this.txtValor11.Text = (valor1 / 13).ToString();
                        this.txtValor12.Text = (valor1 / 13).ToString();
                        this.txtValor13.Text = (valor1 / 13).ToString();
                        this.txtValor14.Text = (valor1 / 13).ToString();
                        this.txtValor15.Text = (valor1 / 13).ToString();
                        this.txtValor16.Text = (valor1 / 13).ToString();
                        somaCents(16, this.txtValor16);
                    }
                    // Fourteen shares: 700 / 14 = 50 in each of boxes 4 to 17.
                    if (Convert.ToDouble(this.txtValor17.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 14).ToString();
                        this.txtValor5.Text = (valor1 / 14).ToString();
                        this.txtValor6.Text = (valor1 / 14).ToString();
                        this.txtValor7.Text = (valor1 / 14).ToString();
                        this.txtValor8.Text = (valor1 / 14).ToString();
                        this.txtValor9.Text = (valor1 / 14).ToString();
                        this.txtValor10.Text = (valor1 / 14).ToString();
                        this.txtValor11.Text = (valor1 / 14).ToString();
                        this.txtValor12.Text = (valor1 / 14).ToString();
                        this.txtValor13.Text = (valor1 / 14).ToString();
                        this.txtValor14.Text = (valor1 / 14).ToString();
                        this.txtValor15.Text = (valor1 / 14).ToString();
                        this.txtValor16.Text = (valor1 / 14).ToString();
                        this.txtValor17.Text = (valor1 / 14).ToString();
                        somaCents(17, this.txtValor17);
                    }
                    // Fifteen shares over boxes 4 to 18.
                    if (Convert.ToDouble(this.txtValor18.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 15).ToString();
                        this.txtValor5.Text = (valor1 / 15).ToString();
                        this.txtValor6.Text = (valor1 / 15).ToString();
                        this.txtValor7.Text = (valor1 / 15).ToString();
                        this.txtValor8.Text = (valor1 / 15).ToString();
                        this.txtValor9.Text = (valor1 / 15).ToString();
                        this.txtValor10.Text = (valor1 / 15).ToString();
                        this.txtValor11.Text = (valor1 / 15).ToString();
                        this.txtValor12.Text = (valor1 / 15).ToString();
                        this.txtValor13.Text = (valor1 / 15).ToString();
                        this.txtValor14.Text = (valor1 / 15).ToString();
                        this.txtValor15.Text = (valor1 / 15).ToString();
                        this.txtValor16.Text = (valor1 / 15).ToString();
                        this.txtValor17.Text = (valor1 / 15).ToString();
                        this.txtValor18.Text = (valor1 / 15).ToString();
                        somaCents(18, this.txtValor18);
                    }
                    // Sixteen shares over boxes 4 to 19: 700 / 16 gives 43.75 in each.
                    if (Convert.ToDouble(this.txtValor19.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 16).ToString();
                        this.txtValor5.Text = (valor1 / 16).ToString();
                        this.txtValor6.Text = (valor1 / 16).ToString();
                        this.txtValor7.Text = (valor1 / 16).ToString();
                        this.txtValor8.Text = (valor1 / 16).ToString();
                        this.txtValor9.Text = (valor1 / 16).ToString();
                        this.txtValor10.Text = (valor1 / 16).ToString();
                        this.txtValor11.Text = (valor1 / 16).ToString();
                        this.txtValor12.Text = (valor1 / 16).ToString();
                        this.txtValor13.Text = (valor1 / 16).ToString();
                        this.txtValor14.Text = (valor1 / 16).ToString();
                        this.txtValor15.Text = (valor1 / 16).ToString();
                        this.txtValor16.Text = (valor1 / 16).ToString();
                        this.txtValor17.Text = (valor1 / 16).ToString();
                        this.txtValor18.Text = (valor1 / 16).ToString();
                        this.txtValor19.Text = (valor1 / 16).ToString();
                        somaCents(19, this.txtValor19);
                    }
                    // Seventeen shares over boxes 4 to 20.
                    if (Convert.ToDouble(this.txtValor20.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 17).ToString();
                        this.txtValor5.Text = (valor1 / 17).ToString();
                        this.txtValor6.Text = (valor1 / 17).ToString();
                        this.txtValor7.Text = (valor1 / 17).ToString();
                        this.txtValor8.Text = (valor1 / 17).ToString();
                        this.txtValor9.Text = (valor1 / 17).ToString();
                        this.txtValor10.Text = (valor1 / 17).ToString();
                        this.txtValor11.Text = (valor1 / 17).ToString();
                        this.txtValor12.Text = (valor1 / 17).ToString();
                        this.txtValor13.Text = (valor1 / 17).ToString();
                        this.txtValor14.Text = (valor1 / 17).ToString();
                        this.txtValor15.Text = (valor1 / 17).ToString();
                        this.txtValor16.Text = (valor1 / 17).ToString();
                        this.txtValor17.Text = (valor1 / 17).ToString();
                        this.txtValor18.Text = (valor1 / 17).ToString();
                        this.txtValor19.Text = (valor1 / 17).ToString();
                        this.txtValor20.Text = (valor1 / 17).ToString();
                        somaCents(20, this.txtValor20);
                    }
                    // Eighteen shares over boxes 4 to 21.
                    if (Convert.ToDouble(this.txtValor21.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 18).ToString();
                        this.txtValor5.Text = (valor1 / 18).ToString();
                        this.txtValor6.Text = (valor1 / 18).ToString();
                        this.txtValor7.Text = (valor1 / 18).ToString();
                        this.txtValor8.Text = (valor1 / 18).ToString();
                        this.txtValor9.Text = (valor1 / 18).ToString();
                        this.txtValor10.Text = (valor1 / 18).ToString();
                        this.txtValor11.Text = (valor1 / 18).ToString();
                        this.txtValor12.Text = (valor1 / 18).ToString();
                        this.txtValor13.Text = (valor1 / 18).ToString();
                        this.txtValor14.Text = (valor1 / 18).ToString();
                        this.txtValor15.Text = (valor1 / 18).ToString();
                        this.txtValor16.Text = (valor1 / 18).ToString();
                        this.txtValor17.Text = (valor1 / 18).ToString();
                        this.txtValor18.Text = (valor1 / 18).ToString();
                        this.txtValor19.Text = (valor1 / 18).ToString();
                        this.txtValor20.Text = (valor1 / 18).ToString();
                        this.txtValor21.Text = (valor1 / 18).ToString();
                        somaCents(21, this.txtValor21);
                    }
                    // Nineteen shares over boxes 4 to 22.
                    if (Convert.ToDouble(this.txtValor22.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 19).ToString();
                        this.txtValor5.Text = (valor1 / 19).ToString();
                        this.txtValor6.Text = (valor1 / 19).ToString();
                        this.txtValor7.Text = (valor1 / 19).ToString();
                        this.txtValor8.Text = (valor1 / 19).ToString();
                        this.txtValor9.Text = (valor1 / 19).ToString();
                        this.txtValor10.Text = (valor1 / 19).ToString();
                        this.txtValor11.Text = (valor1 / 19).ToString();
                        this.txtValor12.Text = (valor1 / 19).ToString();
                        this.txtValor13.Text = (valor1 / 19).ToString();
                        this.txtValor14.Text = (valor1 / 19).ToString();
                        this.txtValor15.Text = (valor1 / 19).ToString();
                        this.txtValor16.Text = (valor1 / 19).ToString();
                        this.txtValor17.Text = (valor1 / 19).ToString();
                        this.txtValor18.Text = (valor1 / 19).ToString();
                        this.txtValor19.Text = (valor1 / 19).ToString();
                        this.txtValor20.Text = (valor1 / 19).ToString();
                        this.txtValor21.Text = (valor1 / 19).ToString();
                        this.txtValor22.Text = (valor1 / 19).ToString();
                        somaCents(22, this.txtValor22);
                    }
                    // Twenty shares: 700 / 20 = 35 in each of boxes 4 to 23.
                    if (Convert.ToDouble(this.txtValor23.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 20).ToString();
                        this.txtValor5.Text = (valor1 / 20).ToString();
                        this.txtValor6.Text = (valor1 / 20).ToString();
                        this.txtValor7.Text = (valor1 / 20).ToString();
                        this.txtValor8.Text = (valor1 / 20).ToString();
                        this.txtValor9.Text = (valor1 / 20).ToString();
                        this.txtValor10.Text = (valor1 / 20).ToString();
                        this.txtValor11.Text = (valor1 / 20).ToString();
                        this.txtValor12.Text = (valor1 / 20).ToString();
                        this.txtValor13.Text = (valor1 / 20).ToString();
                        this.txtValor14.Text = (valor1 / 20).ToString();
                        this.txtValor15.Text = (valor1 / 20).ToString();
                        this.txtValor16.Text = (valor1 / 20).ToString();
                        this.txtValor17.Text = (valor1 / 20).ToString();
                        this.txtValor18.Text = (valor1 / 20).ToString();
                        this.txtValor19.Text = (valor1 / 20).ToString();
                        this.txtValor20.Text = (valor1 / 20).ToString();
                        this.txtValor21.Text = (valor1 / 20).ToString();
                        this.txtValor22.Text = (valor1 / 20).ToString();
                        this.txtValor23.Text = (valor1 / 20).ToString();
                        somaCents(23, this.txtValor23);
                    }
                    // Last block. Box 24 is the highest box this handler reads, so at most 21
                    // shares are made, one for each of boxes 4 to 24. With 700 each share is 700 /
                    // 21, about 33.33, before somaCents(24, txtValor24) is called.
                    if (Convert.ToDouble(this.txtValor24.Text) > 0)
                    {
                        this.txtValor4.Text = (valor1 / 21).ToString();
                        this.txtValor5.Text = (valor1 / 21).ToString();
                        this.txtValor6.Text = (valor1 / 21).ToString();
                        this.txtValor7.Text = (valor1 / 21).ToString();
                        this.txtValor8.Text = (valor1 / 21).ToString();
                        this.txtValor9.Text = (valor1 / 21).ToString();
                        this.txtValor10.Text = (valor1 / 21).ToString();
                        this.txtValor11.Text = (valor1 / 21).ToString();
                        this.txtValor12.Text = (valor1 / 21).ToString();
                        this.txtValor13.Text = (valor1 / 21).ToString();
                        this.txtValor14.Text = (valor1 / 21).ToString();
                        this.txtValor15.Text = (valor1 / 21).ToString();
                        this.txtValor16.Text = (valor1 / 21).ToString();
                        this.txtValor17.Text = (valor1 / 21).ToString();
                        this.txtValor18.Text = (valor1 / 21).ToString();
                        this.txtValor19.Text = (valor1 / 21).ToString();
                        this.txtValor20.Text = (valor1 / 21).ToString();
                        this.txtValor21.Text = (valor1 / 21).ToString();
                        this.txtValor22.Text = (valor1 / 21).ToString();
                        this.txtValor23.Text = (valor1 / 21).ToString();
                        this.txtValor24.Text = (valor1 / 21).ToString();
                        // After this call, boxes 4 to 24 all hold the 21-way split. No later test
                        // can change them.
                        somaCents(24, this.txtValor24);
                    }
                }
            }
            catch (Exception err)
            {
                // Error path: the full exception text is stored through NG_Funcoes.gravaErro with
                // the form's con before the dialog appears. If that call itself throws, no message
                // is shown and the exception leaves the Leave handler.
                NG_Funcoes.gravaErro(err.ToString(), con);
                // The user sees the whole exception text, including the stack trace, after the
                // "ERRO: " prefix. The Leave event takes plain EventArgs and cannot be cancelled,
                // so focus still moves on.
                MessageBox.Show("ERRO: " + err.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
