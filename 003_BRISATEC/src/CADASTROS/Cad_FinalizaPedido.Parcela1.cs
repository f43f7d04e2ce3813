using System;
using System.Data.OleDb;
using System.Windows.Forms;

using NEGOCIO;
using CLASSE;
using Microsoft.Reporting.WinForms;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Runs when the first instalment field loses focus. It rebuilds instalments 2 to 24 from
        /// the order total minus the value typed in txtValor1. A field from txtValor3 onward counts
        /// as "in use" only if its current text parses to a number greater than zero.
        /// </summary>
        private void txtValor1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Holds what is left to pay after the first instalment. It is set once and never
                // changed after the subtraction, so every block below divides the same amount.
                double somaValorParcela;

                // Only ever holds the number of the field passed to somaCents. It is assigned
                // inline in each call, so after the method runs it holds the number of the last
                // block that ran.
                int aux = 0;


                // Starts from the order total kept on the form, so the split never depends on
                // instalments 2 to 24 as they were before. Only whether they are above zero
                // matters.
                somaValorParcela = totalPedido;

                //AQUI ELE DESCONTA O VALOR DA PRIMEIRA PARCELA DO TOTAL DO PEDIDO
                somaValorParcela = somaValorParcela - Convert.ToDouble(txtValor1.Text);


                // When the first instalment covers the whole total exactly, the blocks below
                // write zero in the other fields. When it covers more, nothing is redistributed.
                if (somaValorParcela >= 0)
                {
                    // Reset to zero on each pass so the cents from an earlier pass never carry
                    // over. Each block overwrites it before using it.
                    double cents = 0.00;
                    // With txtValor3 at zero or below, only this line takes effect and txtValor2
                    // gets the whole remainder. No cents correction runs in that case. Example:
                    // total 100 and first instalment 30 put 70 in txtValor2.
                    txtValor2.Text = somaValorParcela.ToString();

                    // AQUI ELE SE A SEGUNDA PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor3.Text) > 0)
                    {
                        // The blocks run in order and do not return early. Each later block that
                        // runs overwrites the fields written by the earlier ones. The final split
                        // is set by the highest-numbered field, up to txtValor24, that was above
                        // zero when the method started. Example: with txtValor3 and txtValor5 in
                        // use and txtValor4 at zero, the block for txtValor5 still runs and
                        // divides by 4, which fills txtValor4 as well. The blocks only read the
                        // field they test, and no block writes a field past its own, so a block's
                        // test never sees a value put there by this pass.
                        txtValor2.Text = Math.Round(somaValorParcela / 2, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 2, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 3);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor3.Text = (Convert.ToDouble(txtValor3.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 3ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        // Three instalments share the remainder, in fields 2 to 4. Example: total
                        // 100 and first instalment 10 leave 90, which gives 30 in each. A
                        // remainder of 100 gives 33.33 in each, because the quotient is
                        // rounded to cents before it is turned into text.
                        txtValor2.Text = Math.Round(somaValorParcela / 3, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 3, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 3, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 4);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor4.Text = (Convert.ToDouble(txtValor4.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 4ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        // Four-way split over fields 2 to 5. Example: a remainder of 90 gives 22.5
                        // in each. How the field text looks depends on the current culture's
                        // decimal separator, and so does the parse on the next pass.
                        txtValor2.Text = Math.Round(somaValorParcela / 4, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 4, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 4, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 4, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 5);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor5.Text = (Convert.ToDouble(txtValor5.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 5ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        // Five-way split over fields 2 to 6. The divisor is always one less than
                        // the number of the last field in the block, because txtValor1 is paid
                        // separately and is not part of the split.
                        txtValor2.Text = Math.Round(somaValorParcela / 5, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 5, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 5, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 5, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 5, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 6);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor6.Text = (Convert.ToDouble(txtValor6.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 6ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        // Six-way split over fields 2 to 7. Any new instalment field needs its own
                        // block in this same pattern, placed after this chain's current last block
                        // so that it overrides the smaller splits.
                        txtValor2.Text = Math.Round(somaValorParcela / 6, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 6, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 6, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 6, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 6, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 6, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 7);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor7.Text = (Convert.ToDouble(txtValor7.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 7ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        // Seven-way split over fields 2 to 8. Fields beyond txtValor8 keep their
                        // old values here unless a later block runs.
                        txtValor2.Text = Math.Round(somaValorParcela / 7, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 7, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 7, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 7, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 7, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 7, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 7, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 8);

                        //aqui ele acrescena o valor com os centavos
                        txtValor8.Text = (Convert.ToDouble(txtValor8.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 8ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        // Eight-way split over fields 2 to 9.
                        txtValor2.Text = Math.Round(somaValorParcela / 8, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 8, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 8, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 8, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 8, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 8, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 8, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 8, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 9);

                        //aqui ele acresceram o valor com os centavos
                        txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 9ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        // Nine-way split over fields 2 to 10.
                        txtValor2.Text = Math.Round(somaValorParcela / 9, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 9, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 9, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 9, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 9, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 9, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 9, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 9, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 9, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 10);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 10ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        // Ten-way split over fields 2 to 11. Example: a remainder of 1000 gives
                        // 100 in each with no fractional part.
                        txtValor2.Text = Math.Round(somaValorParcela / 10, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 10, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 10, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 10, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 10, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 10, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 10, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 10, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 10, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 10, 2).ToString();

                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 11);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 11ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        // Eleven-way split over fields 2 to 12.
                        txtValor2.Text = Math.Round(somaValorParcela / 11, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 11, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 11, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 11, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 11, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 11, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 11, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 11, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 11, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 11, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 11, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 12);

                        //aqui ele acrescana o valor com os centavos
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 12ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        // Twelve-way split over fields 2 to 13. Example: a remainder of 1200 gives
                        // 100 in each.
                        txtValor2.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 12, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 12, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 13);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 13ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        // Thirteen-way split over fields 2 to 14.
                        txtValor2.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 13, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 13, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 14);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 14ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        // Fourteen-way split over fields 2 to 15.
                        txtValor2.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 14, 2).ToString();
                        txtValor15.Text = Math.Round(somaValorParcela / 14, 2).ToString();

                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 15);


                        //aqui ele acrescena o valor com os centavos
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 15ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        // Fifteen-way split over fields 2 to 16.
                        txtValor2.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor15.Text = Math.Round(somaValorParcela / 15, 2).ToString();
                        txtValor16.Text = Math.Round(somaValorParcela / 15, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 16);

                        //aqui ele acresceram o valor com os centavos
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 16ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        // Sixteen-way split over fields 2 to 17.
                        txtValor2.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor15.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor16.Text = Math.Round(somaValorParcela / 16, 2).ToString();
                        txtValor17.Text = Math.Round(somaValorParcela / 16, 2).ToString();

                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 17);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 17ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        // Seventeen-way split over fields 2 to 18.
                        txtValor2.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor15.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor16.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor17.Text = Math.Round(somaValorParcela / 17, 2).ToString();
                        txtValor18.Text = Math.Round(somaValorParcela / 17, 2).ToString();

                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 18);

                        //aqui ele acresceram o valor com os centavos
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 18ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        // Eighteen-way split over fields 2 to 19.
                        txtValor2.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor15.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor16.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor17.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor18.Text = Math.Round(somaValorParcela / 18, 2).ToString();
                        txtValor19.Text = Math.Round(somaValorParcela / 18, 2).ToString();

                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 19);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 19ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        // Nineteen-way split over fields 2 to 20.
                        txtValor2.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor15.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor16.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor17.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor18.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor19.Text = Math.Round(somaValorParcela / 19, 2).ToString();
                        txtValor20.Text = Math.Round(somaValorParcela / 19, 2).ToString();

                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 20);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 20ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        // Twenty-way split over fields 2 to 21.
                        txtValor2.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor15.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor16.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor17.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor18.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor19.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor20.Text = Math.Round(somaValorParcela / 20, 2).ToString();
                        txtValor21.Text = Math.Round(somaValorParcela / 20, 2).ToString();

                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 21);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 21ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        // Twenty-one-way split over fields 2 to 22.
                        txtValor2.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor15.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor16.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor17.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor18.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor19.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor20.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor21.Text = Math.Round(somaValorParcela / 21, 2).ToString();
                        txtValor22.Text = Math.Round(somaValorParcela / 21, 2).ToString();

                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 22);

                        //aqui ele acresceram o valor com os centavos
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + cents).ToString();
                    }

                    // AQUI ELE SE A 22ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        // Twenty-two-way split over fields 2 to 23.
                        txtValor2.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor15.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor16.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor17.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor18.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor19.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor20.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor21.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor22.Text = Math.Round(somaValorParcela / 22, 2).ToString();
                        txtValor23.Text = Math.Round(somaValorParcela / 22, 2).ToString();

                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 23);

                        //aqui ele acrescena o valor com os centavos
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + cents).ToString();

                    }

                    // AQUI ELE SE A 23ª PARCELA É MAIOR QUE ZERO SOME O VALOR QUE FALTA PARA QUITAR A CONTA
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        // This is the last block. Twenty-three instalments share the remainder
                        // over fields 2 to 24. Fields past txtValor24 are never read or written by
                        // this method. The value from somaCents is added only to txtValor24, so
                        // whatever it returns for field 24 ends up in that field alone. The other
                        // instalments stay at the plain quotient.
                        txtValor2.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor3.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor4.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor5.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor6.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor7.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor8.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor9.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor10.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor11.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor12.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor13.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor14.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor15.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor16.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor17.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor18.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor19.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor20.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor21.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor22.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor23.Text = Math.Round(somaValorParcela / 23, 2).ToString();
                        txtValor24.Text = Math.Round(somaValorParcela / 23, 2).ToString();


                        // aqui ele verifica os CENTAVOS
                        cents = somaCents(aux = 24);

                        //aqui ele acrescenta o valor com os centavos
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + cents).ToString();

                    }


                }
            }

            catch (Exception ex)
            {
                // The error is saved through the form's connection before the message box appears.
                // The user sees the message only after the log call returns. If gravaErro itself
                // throws, that exception is not caught here.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // Shows the full exception text, stack trace included, so the user can report
                // exactly where the parse or the calculation failed.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }
    }
}
