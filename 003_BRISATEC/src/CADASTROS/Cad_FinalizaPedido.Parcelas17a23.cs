using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using FontAwesome.Sharp;

using NumericBox;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Runs when focus leaves box 17. It puts whatever part of totalPedido is not yet covered
        /// by boxes 1 to 17 into box 18. If any of boxes 19 to 24 already holds a positive amount,
        /// the remainder is instead split in equal two-place shares from box 18 up to the highest
        /// such box.
        /// </summary>
        private void txtValor17_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = totalPedido;
                // Holds the amount returned by somaCents for the split block that ran last. It is
                // only ever added to the final box of that block.
                double cents = 0;

                // The sum covers box 17 itself, so the value just typed counts. All 17 conversions
                // run before anything is written. An empty or non-numeric box here ends the
                // handler in the catch block with no box changed.
                double valoresPositivos = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                valoresPositivos += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                valoresPositivos += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                valoresPositivos += Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                valoresPositivos += Convert.ToDouble(txtValor17.Text);

                // Example: totalPedido 1000 and boxes 1 to 17 adding to 850 leave a remainder of
                // 150 for boxes 18 onward. If the boxes add to more than 1000, the remainder is
                // negative and nothing below runs.
                total = total - valoresPositivos;

                // When the entered installments reach the order total exactly, the later fields
                // are zeroed. When they pass it, the later fields are left as they were.
                if (total >= 0)
                {
                    // The whole remainder lands in box 18 as a raw double string with no rounding.
                    // This stands as the result when none of boxes 19 to 24 is positive. A
                    // remainder of exactly 0 writes "0" here.
                    txtValor18.Text = total.ToString();
                    // These are separate ifs, not else-ifs, so a later block overwrites the shares
                    // of an earlier one. Each test reads a box that no earlier block has written
                    // yet, so the highest positive box decides the split. Example: box 19 is 0,
                    // box 21 is 5, the rest are 0. The blocks for 21 and below run, and the one
                    // for 21 runs last, splitting 150 four ways into 37.5 each for boxes 18 to 21.
                    // Boxes 19 and 20 get a share although they held 0.
                    if(Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor18.Text = Math.Round(total / 2, 2).ToString();
                        txtValor19.Text = Math.Round(total / 2, 2).ToString();

                        cents = somaCents(19);
                        // The rounding amount from somaCents goes on the last installment of the
                        // split, so the shares should add back to the rest. Each share is rounded
                        // to cents, e.g. 100 / 3 shows as 33.33 before adjustment.
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + cents).ToString();
                    }

                    // Three-way split over boxes 18 to 20. Example: 50 / 3 rounds to 16.67 in each
                    // box, 50.01 in all, before the somaCents amount is added to box 20.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor18.Text = Math.Round(total / 3, 2).ToString();
                        txtValor19.Text = Math.Round(total / 3, 2).ToString();
                        txtValor20.Text = Math.Round(total / 3, 2).ToString();
                        cents = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + cents).ToString();
                    }

                    // Four-way split over boxes 18 to 21. This replaces any two- or three-way
                    // shares written above.
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor18.Text = Math.Round(total / 4, 2).ToString();
                        txtValor19.Text = Math.Round(total / 4, 2).ToString();
                        txtValor20.Text = Math.Round(total / 4, 2).ToString();
                        txtValor21.Text = Math.Round(total / 4, 2).ToString();
                        cents = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + cents).ToString();
                    }

                    // Five-way split over boxes 18 to 22. As in every block, only the last box
                    // receives the somaCents amount.
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor18.Text = Math.Round(total / 5, 2).ToString();
                        txtValor19.Text = Math.Round(total / 5, 2).ToString();
                        txtValor20.Text = Math.Round(total / 5, 2).ToString();
                        txtValor21.Text = Math.Round(total / 5, 2).ToString();
                        txtValor22.Text = Math.Round(total / 5, 2).ToString();
                        cents = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + cents).ToString();
                    }

                    // Six-way split over boxes 18 to 23. Example: 50 / 6 rounds to 8.33 each,
                    // 49.98 in all.
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor18.Text = Math.Round(total / 6, 2).ToString();
                        txtValor19.Text = Math.Round(total / 6, 2).ToString();
                        txtValor20.Text = Math.Round(total / 6, 2).ToString();
                        txtValor21.Text = Math.Round(total / 6, 2).ToString();
                        txtValor22.Text = Math.Round(total / 6, 2).ToString();
                        txtValor23.Text = Math.Round(total / 6, 2).ToString();
                        cents = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + cents).ToString();
                    }

                    // Box 24 is the last box the chain reaches, so this is the widest split, seven
                    // ways. Example: 100 / 7 rounds to 14.29 each, 100.03 in all, and then
                    // somaCents(24) is added to box 24.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor18.Text = Math.Round(total / 7, 2).ToString();
                        txtValor19.Text = Math.Round(total / 7, 2).ToString();
                        txtValor20.Text = Math.Round(total / 7, 2).ToString();
                        txtValor21.Text = Math.Round(total / 7, 2).ToString();
                        txtValor22.Text = Math.Round(total / 7, 2).ToString();
                        txtValor23.Text = Math.Round(total / 7, 2).ToString();
                        txtValor24.Text = Math.Round(total / 7, 2).ToString();
                        cents = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + cents).ToString();
                    }

                }

            }
            catch (Exception ex)
            {
                // Passes the full exception text and the shared connection con to
                // NG_Funcoes.gravaErro before the modal message box. If a conversion inside the
                // split blocks throws, boxes already written keep their new text.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same scheme shifted one box. Boxes 1 to 18 are summed and the remainder goes to box 19.
        /// The split then reaches from box 19 up to the highest positive box among 20 to 24, at
        /// most six ways.
        /// </summary>
        private void txtValor18_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = totalPedido;
                double cents = 0;

                double valoresPositivos = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                valoresPositivos += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                valoresPositivos += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                valoresPositivos += Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                // Box 18 joins the sum here. Any value the box-17 handler wrote into it counts as
                // already entered.
                valoresPositivos += Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text);

                total = total - valoresPositivos;

                // A negative remainder leaves boxes 19 to 24 as they were. A zero remainder still
                // writes 0 into box 19 and lets the split blocks run, so positive later boxes are
                // reset to zero-valued shares plus the somaCents amount.
                if (total >= 0)
                {
                    txtValor19.Text = total.ToString();
                    // The same override order applies as in the box-17 handler. Each test sees a
                    // box not yet written by this handler, so the last block that runs fixes how
                    // many boxes share the remainder.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor19.Text = Math.Round(total / 2, 2).ToString();
                        txtValor20.Text = Math.Round(total / 2, 2).ToString();

                        cents = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + cents).ToString();
                    }

                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor19.Text = Math.Round(total / 3, 2).ToString();
                        txtValor20.Text = Math.Round(total / 3, 2).ToString();
                        txtValor21.Text = Math.Round(total / 3, 2).ToString();
                        cents = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + cents).ToString();
                    }

                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor19.Text = Math.Round(total / 4, 2).ToString();
                        txtValor20.Text = Math.Round(total / 4, 2).ToString();
                        txtValor21.Text = Math.Round(total / 4, 2).ToString();
                        txtValor22.Text = Math.Round(total / 4, 2).ToString();
                        cents = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + cents).ToString();
                    }

                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor19.Text = Math.Round(total / 5, 2).ToString();
                        txtValor20.Text = Math.Round(total / 5, 2).ToString();
                        txtValor21.Text = Math.Round(total / 5, 2).ToString();
                        txtValor22.Text = Math.Round(total / 5, 2).ToString();
                        txtValor23.Text = Math.Round(total / 5, 2).ToString();
                        cents = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + cents).ToString();
                    }

                    // Six-way split over boxes 19 to 24. Example: a remainder of 50 gives 8.33 in
                    // each box, 49.98 before somaCents(24) is added to box 24.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor19.Text = Math.Round(total / 6, 2).ToString();
                        txtValor20.Text = Math.Round(total / 6, 2).ToString();
                        txtValor21.Text = Math.Round(total / 6, 2).ToString();
                        txtValor22.Text = Math.Round(total / 6, 2).ToString();
                        txtValor23.Text = Math.Round(total / 6, 2).ToString();
                        txtValor24.Text = Math.Round(total / 6, 2).ToString();
                        cents = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + cents).ToString();
                    }

                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sums boxes 1 to 19 and places the remainder in box 20. It then splits from box 20 up to
        /// the highest positive box among 21 to 24, at most five ways.
        /// </summary>
        private void txtValor19_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = totalPedido;
                double cents = 0;

                double valoresPositivos = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                valoresPositivos += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                valoresPositivos += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                valoresPositivos += Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                valoresPositivos += Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text);

                total = total - valoresPositivos;

                // The test is on the raw double difference. Sums of values such as 0.1 and 0.2
                // carry binary rounding, so the comparison uses whatever the subtraction produced.
                if (total >= 0)
                {
                    txtValor20.Text = total.ToString();
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor20.Text = Math.Round(total / 2, 2).ToString();
                        txtValor21.Text = Math.Round(total / 2, 2).ToString();

                        cents = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + cents).ToString();
                    }

                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor20.Text = Math.Round(total / 3, 2).ToString();
                        txtValor21.Text = Math.Round(total / 3, 2).ToString();
                        txtValor22.Text = Math.Round(total / 3, 2).ToString();
                        cents = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + cents).ToString();
                    }

                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor20.Text = Math.Round(total / 4, 2).ToString();
                        txtValor21.Text = Math.Round(total / 4, 2).ToString();
                        txtValor22.Text = Math.Round(total / 4, 2).ToString();
                        txtValor23.Text = Math.Round(total / 4, 2).ToString();
                        cents = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + cents).ToString();
                    }

                    // Five-way split over boxes 20 to 24. Example: 100 / 5 gives exactly 20 per
                    // box, so no rounding arises in the shares.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor20.Text = Math.Round(total / 5, 2).ToString();
                        txtValor21.Text = Math.Round(total / 5, 2).ToString();
                        txtValor22.Text = Math.Round(total / 5, 2).ToString();
                        txtValor23.Text = Math.Round(total / 5, 2).ToString();
                        txtValor24.Text = Math.Round(total / 5, 2).ToString();
                        cents = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + cents).ToString();
                    }

                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sums boxes 1 to 20 and places the remainder in box 21. It splits from box 21 up to the
        /// highest positive box among 22 to 24, at most four ways.
        /// </summary>
        private void txtValor20_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = totalPedido;
                double cents = 0;
                // Any box from 1 to 20 that is empty or holds text the current culture cannot
                // parse throws here. The catch then reports it, and boxes 21 to 24 are unchanged.
                double valoresPositivos = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                valoresPositivos += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                valoresPositivos += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                valoresPositivos += Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                valoresPositivos += Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);

                total = total - valoresPositivos;

                if (total >= 0)
                {
                    txtValor21.Text = total.ToString();
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor21.Text = Math.Round(total / 2, 2).ToString();
                        txtValor22.Text = Math.Round(total / 2, 2).ToString();

                        cents = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + cents).ToString();
                    }

                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor21.Text = Math.Round(total / 3, 2).ToString();
                        txtValor22.Text = Math.Round(total / 3, 2).ToString();
                        txtValor23.Text = Math.Round(total / 3, 2).ToString();
                        cents = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + cents).ToString();
                    }

                    // Four-way split over boxes 21 to 24. Example: 150 / 4 gives 37.5 per box,
                    // exact at two places.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor21.Text = Math.Round(total / 4, 2).ToString();
                        txtValor22.Text = Math.Round(total / 4, 2).ToString();
                        txtValor23.Text = Math.Round(total / 4, 2).ToString();
                        txtValor24.Text = Math.Round(total / 4, 2).ToString();
                        cents = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + cents).ToString();
                    }

                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sums boxes 1 to 21 and places the remainder in box 22. It splits from box 22 up to box
        /// 23 or box 24, whichever is the higher positive one, at most three ways.
        /// </summary>
        private void txtValor21_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = totalPedido;
                double cents = 0;
                double valoresPositivos = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                valoresPositivos += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                valoresPositivos += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                valoresPositivos += Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                valoresPositivos += Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);
                valoresPositivos += Convert.ToDouble(txtValor21.Text);

                total = total - valoresPositivos;

                if (total >= 0)
                {
                    txtValor22.Text = total.ToString();
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor22.Text = Math.Round(total / 2, 2).ToString();
                        txtValor23.Text = Math.Round(total / 2, 2).ToString();

                        cents = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + cents).ToString();
                    }

                    // Three-way split over boxes 22 to 24. Example: 50 / 3 gives 16.67 in each,
                    // 50.01 in all, before somaCents(24) is added to box 24.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor22.Text = Math.Round(total / 3, 2).ToString();
                        txtValor23.Text = Math.Round(total / 3, 2).ToString();
                        txtValor24.Text = Math.Round(total / 3, 2).ToString();
                        cents = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + cents).ToString();
                    }

                }

            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sums boxes 1 to 22 and places the remainder in box 23. Only box 24 is left to test, so
        /// the split is either none or two ways.
        /// </summary>
        private void txtValor22_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = totalPedido;
                double cents = 0;

                double valoresPositivos = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                valoresPositivos += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                valoresPositivos += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                valoresPositivos += Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                valoresPositivos += Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);
                valoresPositivos += Convert.ToDouble(txtValor21.Text) + Convert.ToDouble(txtValor22.Text);

                total = total - valoresPositivos;

                if (total >= 0)
                {
                    txtValor23.Text = total.ToString();
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        // Math.Round(double, 2) rounds midpoints to even by default. The two
                        // shares are equal strings, and only box 24 receives the somaCents amount.
                        txtValor23.Text = Math.Round(total / 2, 2).ToString();
                        txtValor24.Text = Math.Round(total / 2, 2).ToString();
                        cents = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + cents).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The last handler in the chain. Boxes 1 to 23 are summed and the remainder goes straight
        /// into box 24, with no split, no rounding and no somaCents call.
        /// </summary>
        private void txtValor23_Leave(object sender, EventArgs e)
        {
            try
            {
                double total = totalPedido;

                double valoresPositivos = (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text));
                valoresPositivos += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                valoresPositivos += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                valoresPositivos += Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                valoresPositivos += Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);
                valoresPositivos += Convert.ToDouble(txtValor21.Text) + Convert.ToDouble(txtValor22.Text) + Convert.ToDouble(txtValor23.Text);

                total = total - valoresPositivos;

                if (total >= 0)
                {
                    // Written with the default ToString, so box 24 shows every digit the double
                    // subtraction leaves. Example: 1000 minus 999.5 shows 0.5.
                    txtValor24.Text = total.ToString();
                }
            }
            catch (Exception ex)
            {
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the route search form modally with the shared connection. It then copies the
        /// chosen route's id and description into txtrota and txtNomeRota.
        /// </summary>
        private void btn_pesqRota_Click(object sender, EventArgs e)
        {
            try
            {
                CLASSE.CL_Rota obj = new CLASSE.CL_Rota();
                PESQUISAS.Frm_PesquisaRota frm = new PESQUISAS.Frm_PesquisaRota(con);
                // ShowDialog blocks until the search form closes, so rota is read only after the
                // user has chosen or closed it.
                frm.ShowDialog();
                obj = frm?.rota;
                if (obj != null)
                {
                    // The id is stored as text in txtrota and the description goes to txtNomeRota.
                    txtrota.Text = obj.r_id.ToString();
                    txtNomeRota.Text = obj.r_descri;
                }
                else
                {
                    // When the dialog yields no route, the id box is set to "0" and the name is
                    // cleared, so txtrota still holds a numeric string.
                    txtrota.Text = "0";
                    txtNomeRota.Text = "";
                }
            }
            catch (Exception ex)
            {
                // The same reporting as the Leave handlers: gravaErro receives the exception text
                // and con, and then the message box shows it.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
