using System;
using System.Windows.Forms;
using static NEGOCIO.NG_Funcoes;


namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Runs when focus leaves the fifth payment field. It splits whatever the first five fields
        /// leave unpaid across field 6 and the later instalment fields. A later field counts as in
        /// use when its current value is above zero.
        /// </summary>
        private void txtValor5_Leave(object sender, EventArgs e)
        {
            try
            {
                // totalPedido is read once per Leave, so the split always starts from the full
                // order total and never from an earlier split.
                double diferenca = totalPedido;
                double complemento = 0.00;
                double valorPago = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text); 
                valorPago = valorPago + Convert.ToDouble(txtValor5.Text);
                // Worked example: a total of 250 with 100 and 50 already entered leaves 100 to
                // split.
                diferenca = diferenca - valorPago;

                // When the remainder is zero or negative (exact payment or overpayment), no
                // instalment field is changed and earlier values stay on screen.
                if (diferenca > 0.00)
                {

                    // Field 6 always receives the whole remainder first. It keeps that value only
                    // when none of fields 7 to 24 holds a value above zero.
                    txtValor6.Text = diferenca.ToString();

                    // The blocks below must stay in ascending order. Each one rewrites every field
                    // from 6 up to its own, so the last block that runs, the one for the highest
                    // field in use, sets the final split. A block only writes fields up to its own
                    // index, so the field tested by the next block is still the cashier's own
                    // value when it is read.
                    if (Convert.ToDouble(txtValor7.Text) > 0.00)
                    {
                        // The divisor is the field number minus 5, which is the count of fields 6
                        // to N. With a remainder of 100 split over fields 6 and 7, each gets 50.
                        txtValor6.Text = (diferenca / 2).ToString();
                        txtValor7.Text = (diferenca / 2).ToString();
                        // Only the highest field in use gets the somaCents value added, so the
                        // rounding cents from the even split go on the last instalment. Adding
                        // them before that field has been overwritten by the even share would lose
                        // them.
                        complemento = somaCents(7);
                        txtValor7.Text = (Convert.ToDouble(txtValor7.Text) + complemento).ToString();
                    }

                    // Fields that sit between field 6 and the highest field in use are filled even
                    // when the cashier left them at zero. With only field 9 in use, fields 6 to 9
                    // each end up with a quarter of the remainder.
                    if (Convert.ToDouble(txtValor8.Text) > 0.00)
                    {
                        // Worked example: a remainder of 100 over fields 6 to 8 gives 100 / 3
                        // each, which ToString writes in full double precision as 33.3333333333333
                        // before field 8 gets its somaCents amount.
                        txtValor6.Text = (diferenca / 3).ToString();
                        txtValor7.Text = (diferenca / 3).ToString();
                        txtValor8.Text = (diferenca / 3).ToString();
                        complemento = somaCents(8);
                        txtValor8.Text = (Convert.ToDouble(txtValor8.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor9.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 4).ToString();
                        txtValor7.Text = (diferenca / 4).ToString();
                        txtValor8.Text = (diferenca / 4).ToString();
                        txtValor9.Text = (diferenca / 4).ToString();
                        complemento = somaCents(9);
                        txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + complemento).ToString();
                    }

                    // The same pattern holds for every later block: the field number N is tested,
                    // fields 6 to N each get diferenca / (N - 5), and field N alone gets
                    // somaCents(N) added.
                    if (Convert.ToDouble(txtValor10.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 5).ToString();
                        txtValor7.Text = (diferenca / 5).ToString();
                        txtValor8.Text = (diferenca / 5).ToString();
                        txtValor9.Text = (diferenca / 5).ToString();
                        txtValor10.Text = (diferenca / 5).ToString();
                        complemento = somaCents(10);
                        txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 6).ToString();
                        txtValor7.Text = (diferenca / 6).ToString();
                        txtValor8.Text = (diferenca / 6).ToString();
                        txtValor9.Text = (diferenca / 6).ToString();
                        txtValor10.Text = (diferenca / 6).ToString();
                        txtValor11.Text = (diferenca / 6).ToString();
                        complemento = somaCents(11);
                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor12.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 7).ToString();
                        txtValor7.Text = (diferenca / 7).ToString();
                        txtValor8.Text = (diferenca / 7).ToString();
                        txtValor9.Text = (diferenca / 7).ToString();
                        txtValor10.Text = (diferenca / 7).ToString();
                        txtValor11.Text = (diferenca / 7).ToString();
                        txtValor12.Text = (diferenca / 7).ToString();
                        complemento = somaCents(12);
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor13.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 8).ToString();
                        txtValor7.Text = (diferenca / 8).ToString();
                        txtValor8.Text = (diferenca / 8).ToString();
                        txtValor9.Text = (diferenca / 8).ToString();
                        txtValor10.Text = (diferenca / 8).ToString();
                        txtValor11.Text = (diferenca / 8).ToString();
                        txtValor12.Text = (diferenca / 8).ToString();
                        txtValor13.Text = (diferenca / 8).ToString();
                        complemento = somaCents(13);
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor14.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 9).ToString();
                        txtValor7.Text = (diferenca / 9).ToString();
                        txtValor8.Text = (diferenca / 9).ToString();
                        txtValor9.Text = (diferenca / 9).ToString();
                        txtValor10.Text = (diferenca / 9).ToString();
                        txtValor11.Text = (diferenca / 9).ToString();
                        txtValor12.Text = (diferenca / 9).ToString();
                        txtValor13.Text = (diferenca / 9).ToString();
                        txtValor14.Text = (diferenca / 9).ToString();
                        complemento = somaCents(14);
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + complemento).ToString();
                    }

                    // With field 15 in use, the divisor is 10, so a remainder of 1000 becomes 100
                    // in each of fields 6 to 15.
                    if (Convert.ToDouble(txtValor15.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 10).ToString();
                        txtValor7.Text = (diferenca / 10).ToString();
                        txtValor8.Text = (diferenca / 10).ToString();
                        txtValor9.Text = (diferenca / 10).ToString();
                        txtValor10.Text = (diferenca / 10).ToString();
                        txtValor11.Text = (diferenca / 10).ToString();
                        txtValor12.Text = (diferenca / 10).ToString();
                        txtValor13.Text = (diferenca / 10).ToString();
                        txtValor14.Text = (diferenca / 10).ToString();
                        txtValor15.Text = (diferenca / 10).ToString();
                        complemento = somaCents(15);
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor16.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 11).ToString();
                        txtValor7.Text = (diferenca / 11).ToString();
                        txtValor8.Text = (diferenca / 11).ToString();
                        txtValor9.Text = (diferenca / 11).ToString();
                        txtValor10.Text = (diferenca / 11).ToString();
                        txtValor11.Text = (diferenca / 11).ToString();
                        txtValor12.Text = (diferenca / 11).ToString();
                        txtValor13.Text = (diferenca / 11).ToString();
                        txtValor14.Text = (diferenca / 11).ToString();
                        txtValor15.Text = (diferenca / 11).ToString();
                        txtValor16.Text = (diferenca / 11).ToString();
                        complemento = somaCents(16);
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor17.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 12).ToString();
                        txtValor7.Text = (diferenca / 12).ToString();
                        txtValor8.Text = (diferenca / 12).ToString();
                        txtValor9.Text = (diferenca / 12).ToString();
                        txtValor10.Text = (diferenca / 12).ToString();
                        txtValor11.Text = (diferenca / 12).ToString();
                        txtValor12.Text = (diferenca / 12).ToString();
                        txtValor13.Text = (diferenca / 12).ToString();
                        txtValor14.Text = (diferenca / 12).ToString();
                        txtValor15.Text = (diferenca / 12).ToString();
                        txtValor16.Text = (diferenca / 12).ToString();
                        txtValor17.Text = (diferenca / 12).ToString();
                        complemento = somaCents(17);
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor18.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 13).ToString();
                        txtValor7.Text = (diferenca / 13).ToString();
                        txtValor8.Text = (diferenca / 13).ToString();
                        txtValor9.Text = (diferenca / 13).ToString();
                        txtValor10.Text = (diferenca / 13).ToString();
                        txtValor11.Text = (diferenca / 13).ToString();
                        txtValor12.Text = (diferenca / 13).ToString();
                        txtValor13.Text = (diferenca / 13).ToString();
                        txtValor14.Text = (diferenca / 13).ToString();
                        txtValor15.Text = (diferenca / 13).ToString();
                        txtValor16.Text = (diferenca / 13).ToString();
                        txtValor17.Text = (diferenca / 13).ToString();
                        txtValor18.Text = (diferenca / 13).ToString();
                        complemento = somaCents(18);
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor19.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 14).ToString();
                        txtValor7.Text = (diferenca / 14).ToString();
                        txtValor8.Text = (diferenca / 14).ToString();
                        txtValor9.Text = (diferenca / 14).ToString();
                        txtValor10.Text = (diferenca / 14).ToString();
                        txtValor11.Text = (diferenca / 14).ToString();
                        txtValor12.Text = (diferenca / 14).ToString();
                        txtValor13.Text = (diferenca / 14).ToString();
                        txtValor14.Text = (diferenca / 14).ToString();
                        txtValor15.Text = (diferenca / 14).ToString();
                        txtValor16.Text = (diferenca / 14).ToString();
                        txtValor17.Text = (diferenca / 14).ToString();
                        txtValor18.Text = (diferenca / 14).ToString();
                        txtValor19.Text = (diferenca / 14).ToString();
                        complemento = somaCents(19);
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + complemento).ToString();
                    }

                    // With field 20 in use, the divisor is 15. A remainder of 100 gives
                    // 6.66666666666667 per field before the adjustment on field 20.
                    if (Convert.ToDouble(txtValor20.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 15).ToString();
                        txtValor7.Text = (diferenca / 15).ToString();
                        txtValor8.Text = (diferenca / 15).ToString();
                        txtValor9.Text = (diferenca / 15).ToString();
                        txtValor10.Text = (diferenca / 15).ToString();
                        txtValor11.Text = (diferenca / 15).ToString();
                        txtValor12.Text = (diferenca / 15).ToString();
                        txtValor13.Text = (diferenca / 15).ToString();
                        txtValor14.Text = (diferenca / 15).ToString();
                        txtValor15.Text = (diferenca / 15).ToString();
                        txtValor16.Text = (diferenca / 15).ToString();
                        txtValor17.Text = (diferenca / 15).ToString();
                        txtValor18.Text = (diferenca / 15).ToString();
                        txtValor19.Text = (diferenca / 15).ToString();
                        txtValor20.Text = (diferenca / 15).ToString();
                        complemento = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor21.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 16).ToString();
                        txtValor7.Text = (diferenca / 16).ToString();
                        txtValor8.Text = (diferenca / 16).ToString();
                        txtValor9.Text = (diferenca / 16).ToString();
                        txtValor10.Text = (diferenca / 16).ToString();
                        txtValor11.Text = (diferenca / 16).ToString();
                        txtValor12.Text = (diferenca / 16).ToString();
                        txtValor13.Text = (diferenca / 16).ToString();
                        txtValor14.Text = (diferenca / 16).ToString();
                        txtValor15.Text = (diferenca / 16).ToString();
                        txtValor16.Text = (diferenca / 16).ToString();
                        txtValor17.Text = (diferenca / 16).ToString();
                        txtValor18.Text = (diferenca / 16).ToString();
                        txtValor19.Text = (diferenca / 16).ToString();
                        txtValor20.Text = (diferenca / 16).ToString();
                        txtValor21.Text = (diferenca / 16).ToString();
                        complemento = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor22.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 17).ToString();
                        txtValor7.Text = (diferenca / 17).ToString();
                        txtValor8.Text = (diferenca / 17).ToString();
                        txtValor9.Text = (diferenca / 17).ToString();
                        txtValor10.Text = (diferenca / 17).ToString();
                        txtValor11.Text = (diferenca / 17).ToString();
                        txtValor12.Text = (diferenca / 17).ToString();
                        txtValor13.Text = (diferenca / 17).ToString();
                        txtValor14.Text = (diferenca / 17).ToString();
                        txtValor15.Text = (diferenca / 17).ToString();
                        txtValor16.Text = (diferenca / 17).ToString();
                        txtValor17.Text = (diferenca / 17).ToString();
                        txtValor18.Text = (diferenca / 17).ToString();
                        txtValor19.Text = (diferenca / 17).ToString();
                        txtValor20.Text = (diferenca / 17).ToString();
                        txtValor21.Text = (diferenca / 17).ToString();
                        txtValor22.Text = (diferenca / 17).ToString();
                        complemento = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor23.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 18).ToString();
                        txtValor7.Text = (diferenca / 18).ToString();
                        txtValor8.Text = (diferenca / 18).ToString();
                        txtValor9.Text = (diferenca / 18).ToString();
                        txtValor10.Text = (diferenca / 18).ToString();
                        txtValor11.Text = (diferenca / 18).ToString();
                        txtValor12.Text = (diferenca / 18).ToString();
                        txtValor13.Text = (diferenca / 18).ToString();
                        txtValor14.Text = (diferenca / 18).ToString();
                        txtValor15.Text = (diferenca / 18).ToString();
                        txtValor16.Text = (diferenca / 18).ToString();
                        txtValor17.Text = (diferenca / 18).ToString();
                        txtValor18.Text = (diferenca / 18).ToString();
                        txtValor19.Text = (diferenca / 18).ToString();
                        txtValor20.Text = (diferenca / 18).ToString();
                        txtValor21.Text = (diferenca / 18).ToString();
                        txtValor22.Text = (diferenca / 18).ToString();
                        txtValor23.Text = (diferenca / 18).ToString();
                        complemento = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + complemento).ToString();
                    }

                    // Field 24 is the highest field this handler reads or writes. A divisor of 19
                    // covers fields 6 to 24.
                    if (Convert.ToDouble(txtValor24.Text) > 0.00)
                    {
                        txtValor6.Text = (diferenca / 19).ToString();
                        txtValor7.Text = (diferenca / 19).ToString();
                        txtValor8.Text = (diferenca / 19).ToString();
                        txtValor9.Text = (diferenca / 19).ToString();
                        txtValor10.Text = (diferenca / 19).ToString();
                        txtValor11.Text = (diferenca / 19).ToString();
                        txtValor12.Text = (diferenca / 19).ToString();
                        txtValor13.Text = (diferenca / 19).ToString();
                        txtValor14.Text = (diferenca / 19).ToString();
                        txtValor15.Text = (diferenca / 19).ToString();
                        txtValor16.Text = (diferenca / 19).ToString();
                        txtValor17.Text = (diferenca / 19).ToString();
                        txtValor18.Text = (diferenca / 19).ToString();
                        txtValor19.Text = (diferenca / 19).ToString();
                        txtValor20.Text = (diferenca / 19).ToString();
                        txtValor21.Text = (diferenca / 19).ToString();
                        txtValor22.Text = (diferenca / 19).ToString();
                        txtValor23.Text = (diferenca / 19).ToString();
                        txtValor24.Text = (diferenca / 19).ToString();
                        complemento = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + complemento).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // A parse failure part-way through leaves every field written before it unchanged
                // on screen, so the split can be left half applied. The full exception text,
                // including the stack, is both logged through con and shown to the cashier.
                gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
       
       
    }
}
