/*
 * Spreads the still-uncovered part of a total over the value boxes that follow, whenever focus
 * leaves box 15, 16, 17, 18 or 19. Each Leave handler works alone and the same way. It takes the
 * total from txtTotal and drops txtIpi when objCondic.c_ipidupl is "N". It then subtracts every
 * box up to and including the one just left, and if something is still owed it writes that amount
 * into the later boxes, up to box 24. The spread reaches as far as the last later box that already
 * holds a positive amount, and each matching branch calls somaCents with the number and control of
 * the last box it filled. Any parse or other failure is logged through NG_Funcoes.gravaErro and
 * shown in a message box, and boxes written before the failure keep their new text.
 */
using System;
using System.Windows.Forms;
using NEGOCIO;
using CLASSE;
using System.Data.SqlClient;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        /// <summary>
        /// Runs when focus leaves box 15. Boxes 1 to 15 are taken as fixed, and whatever of the
        /// total they leave uncovered is spread over box 16 onward, across at most nine boxes (16
        /// to 24).
        /// </summary>
        private void txtValor15_Leave(object sender, EventArgs e)
        {
            try
            {
                double vGeral = Convert.ToDouble(txtTotal.Text);
                // Only the exact string "N" takes the IPI amount out of the amount to be covered;
                // any other value, including lowercase, leaves the IPI inside it. Example: a total
                // of 1000 and IPI of 100 with "N" gives 900.
                if (objCondic.c_ipidupl == "N")
                    vGeral = vGeral - Convert.ToDouble(txtIpi.Text);

                // Sums boxes 1 through 15 only. The boxes after the one just left are not counted,
                // since they are the ones this handler may refill.
                double vAtual = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text) +
                    Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) +
                    Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text) +
                    Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text);

                // Rounding to cents absorbs binary floating-point noise from the long sum, so a
                // fully covered total yields 0 rather than a tiny residue. Example: 900 minus
                // boxes summing 600 leaves 300.
                vGeral = Math.Round(vGeral - vAtual, 2);

                // When the earlier boxes already cover or exceed the total, nothing changes; a
                // negative remainder is never pushed into any box.
                if (vGeral > 0)
                {
                    // Default case: if no later box holds a positive amount, box 16 alone receives
                    // the whole remainder and somaCents is not called.
                    txtValor16.Text = vGeral.ToString();
                    // The tests below run in order, and each reads a box that no earlier branch
                    // has written, so they see the values the user left. Every matching branch
                    // overwrites the previous split, so the last positive box among 17 to 24
                    // decides the divisor, and a zero box in between still gets a share. Example:
                    // a remainder of 300 with only box 19 positive gives 300 / 4 = 75 in boxes 16
                    // to 19.
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor16.Text = (vGeral / 2).ToString();
                        txtValor17.Text = (vGeral / 2).ToString();
                        // somaCents receives the number and control of the last box this branch
                        // filled. A later matching branch calls it again for its own last box.
                        somaCents(17, txtValor17);
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        // The quotient is written unrounded, so 100 / 3 puts 33.333… into each
                        // box, with the full double precision in the text rather than cents.
                        txtValor16.Text = (vGeral / 3).ToString(); ;
                        txtValor17.Text = (vGeral / 3).ToString(); ;
                        txtValor18.Text = (vGeral / 3).ToString(); ;
                        somaCents(18, txtValor18);
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor16.Text = (vGeral / 4).ToString(); ;
                        txtValor17.Text = (vGeral / 4).ToString(); ;
                        txtValor18.Text = (vGeral / 4).ToString(); ;
                        txtValor19.Text = (vGeral / 4).ToString(); ;
                        somaCents(19, txtValor19);
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor16.Text = (vGeral / 5).ToString(); ;
                        txtValor17.Text = (vGeral / 5).ToString(); ;
                        txtValor18.Text = (vGeral / 5).ToString(); ;
                        txtValor19.Text = (vGeral / 5).ToString(); ;
                        txtValor20.Text = (vGeral / 5).ToString(); ;
                        somaCents(20, txtValor20);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor16.Text = (vGeral / 6).ToString(); ;
                        txtValor17.Text = (vGeral / 6).ToString(); ;
                        txtValor18.Text = (vGeral / 6).ToString(); ;
                        txtValor19.Text = (vGeral / 6).ToString(); ;
                        txtValor20.Text = (vGeral / 6).ToString(); ;
                        txtValor21.Text = (vGeral / 6).ToString(); ;
                        somaCents(21, txtValor21);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor16.Text = (vGeral / 7).ToString(); ;
                        txtValor17.Text = (vGeral / 7).ToString(); ;
                        txtValor18.Text = (vGeral / 7).ToString(); ;
                        txtValor19.Text = (vGeral / 7).ToString(); ;
                        txtValor20.Text = (vGeral / 7).ToString(); ;
                        txtValor21.Text = (vGeral / 7).ToString(); ;
                        txtValor22.Text = (vGeral / 7).ToString(); ;
                        somaCents(22, txtValor22);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor16.Text = (vGeral / 8).ToString(); ;
                        txtValor17.Text = (vGeral / 8).ToString(); ;
                        txtValor18.Text = (vGeral / 8).ToString(); ;
                        txtValor19.Text = (vGeral / 8).ToString(); ;
                        txtValor20.Text = (vGeral / 8).ToString(); ;
                        txtValor21.Text = (vGeral / 8).ToString(); ;
                        txtValor22.Text = (vGeral / 8).ToString(); ;
                        txtValor23.Text = (vGeral / 8).ToString(); ;
                        somaCents(23, txtValor23);
                    }
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor16.Text = (vGeral / 9).ToString(); ;
                        txtValor17.Text = (vGeral / 9).ToString(); ;
                        txtValor18.Text = (vGeral / 9).ToString(); ;
                        txtValor19.Text = (vGeral / 9).ToString(); ;
                        txtValor20.Text = (vGeral / 9).ToString(); ;
                        txtValor21.Text = (vGeral / 9).ToString(); ;
                        txtValor22.Text = (vGeral / 9).ToString(); ;
                        txtValor23.Text = (vGeral / 9).ToString(); ;
                        txtValor24.Text = (vGeral / 9).ToString(); ;
                        // Box 24 is the last box this handler examines; the divisor of 9 gives one
                        // share to each box from 16 through 24.
                        somaCents(24, txtValor24);
                    }
                }

            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is recorded through gravaErro
                // with the form's connection and then shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The dialog is modal, so the user must close it before working on the form again.
                System.Windows.Forms.MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the box 15 scheme shifted by one. Boxes 1 to 16 are fixed, and the remainder
        /// goes to box 17 onward, split among at most eight boxes (17 to 24).
        /// </summary>
        private void txtValor16_Leave(object sender, EventArgs e)
        {
            try
            {
                double vGeral = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                    vGeral = vGeral - Convert.ToDouble(txtIpi.Text);

                // Includes box 16, the box just left, so the user's own edit is what shrinks the
                // remainder handed to the later boxes.
                double vAtual = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text) +
                    Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) +
                    Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text) +
                    Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);

                // Math.Round with no mode uses round-half-to-even, so an exact midpoint such as
                // 0.125 becomes 0.12, not 0.13.
                vGeral = Math.Round(vGeral - vAtual, 2);

                if (vGeral > 0)
                {
                    // Box 17 keeps the whole remainder only if boxes 18 to 24 all hold zero or
                    // less.
                    txtValor17.Text = vGeral.ToString();
                    // The divisor equals the count of boxes from 17 up to the matched box. Here
                    // box 18 matched, so there are two shares.
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor17.Text = (vGeral / 2).ToString(); ;
                        txtValor18.Text = (vGeral / 2).ToString(); ;
                        somaCents(18, txtValor18);
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor17.Text = (vGeral / 3).ToString(); ;
                        txtValor18.Text = (vGeral / 3).ToString(); ;
                        txtValor19.Text = (vGeral / 3).ToString(); ;
                        somaCents(19, txtValor19);
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor17.Text = (vGeral / 4).ToString(); ;
                        txtValor18.Text = (vGeral / 4).ToString(); ;
                        txtValor19.Text = (vGeral / 4).ToString(); ;
                        txtValor20.Text = (vGeral / 4).ToString(); ;
                        somaCents(20, txtValor20);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor17.Text = (vGeral / 5).ToString(); ;
                        txtValor18.Text = (vGeral / 5).ToString(); ;
                        txtValor19.Text = (vGeral / 5).ToString(); ;
                        txtValor20.Text = (vGeral / 5).ToString(); ;
                        txtValor21.Text = (vGeral / 5).ToString(); ;
                        somaCents(21, txtValor21);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor17.Text = (vGeral / 6).ToString(); ;
                        txtValor18.Text = (vGeral / 6).ToString(); ;
                        txtValor19.Text = (vGeral / 6).ToString(); ;
                        txtValor20.Text = (vGeral / 6).ToString(); ;
                        txtValor21.Text = (vGeral / 6).ToString(); ;
                        txtValor22.Text = (vGeral / 6).ToString(); ;
                        somaCents(22, txtValor22);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor17.Text = (vGeral / 7).ToString(); ;
                        txtValor18.Text = (vGeral / 7).ToString(); ;
                        txtValor19.Text = (vGeral / 7).ToString(); ;
                        txtValor20.Text = (vGeral / 7).ToString(); ;
                        txtValor21.Text = (vGeral / 7).ToString(); ;
                        txtValor22.Text = (vGeral / 7).ToString(); ;
                        txtValor23.Text = (vGeral / 7).ToString(); ;
                        somaCents(23, txtValor23);
                    }
                    // A positive box 24 spreads the remainder over all eight boxes from 17 to 24
                    // and replaces every split chosen above.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor17.Text = (vGeral / 8).ToString(); ;
                        txtValor18.Text = (vGeral / 8).ToString(); ;
                        txtValor19.Text = (vGeral / 8).ToString(); ;
                        txtValor20.Text = (vGeral / 8).ToString(); ;
                        txtValor21.Text = (vGeral / 8).ToString(); ;
                        txtValor22.Text = (vGeral / 8).ToString(); ;
                        txtValor23.Text = (vGeral / 8).ToString(); ;
                        txtValor24.Text = (vGeral / 8).ToString(); ;
                        somaCents(24, txtValor24);
                    }
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles box 17: boxes 1 to 17 are fixed, and the remainder spreads over 18 onward,
        /// across at most seven boxes. Example: a total of 700, boxes 1 to 17 summing 560, box 21
        /// positive and 22 to 24 zero gives 140 / 4 = 35 in boxes 18 to 21.
        /// </summary>
        private void txtValor17_Leave(object sender, EventArgs e)
        {
            try
            {
                double vGeral = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                    vGeral = vGeral - Convert.ToDouble(txtIpi.Text);

                double vAtual = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text) +
                    Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) +
                    Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text) +
                    Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text) +
                    Convert.ToDouble(txtValor17.Text);

                // A remainder of 0.004 rounds to 0 here, fails the positive test below and leaves
                // every box untouched.
                vGeral = Math.Round(vGeral - vAtual, 2);

                if (vGeral > 0)
                {
                    // Box 18 receives the whole remainder first; any later matching branch then
                    // replaces it with a share.
                    txtValor18.Text = vGeral.ToString();
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor18.Text = (vGeral / 2).ToString(); ;
                        txtValor19.Text = (vGeral / 2).ToString(); ;
                        somaCents(19, txtValor19);
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor18.Text = (vGeral / 3).ToString(); ;
                        txtValor19.Text = (vGeral / 3).ToString(); ;
                        txtValor20.Text = (vGeral / 3).ToString(); ;
                        somaCents(20, txtValor20);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor18.Text = (vGeral / 4).ToString(); ;
                        txtValor19.Text = (vGeral / 4).ToString(); ;
                        txtValor20.Text = (vGeral / 4).ToString(); ;
                        txtValor21.Text = (vGeral / 4).ToString(); ;
                        somaCents(21, txtValor21);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor18.Text = (vGeral / 5).ToString(); ;
                        txtValor19.Text = (vGeral / 5).ToString(); ;
                        txtValor20.Text = (vGeral / 5).ToString(); ;
                        txtValor21.Text = (vGeral / 5).ToString(); ;
                        txtValor22.Text = (vGeral / 5).ToString(); ;
                        somaCents(22, txtValor22);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor18.Text = (vGeral / 6).ToString(); ;
                        txtValor19.Text = (vGeral / 6).ToString(); ;
                        txtValor20.Text = (vGeral / 6).ToString(); ;
                        txtValor21.Text = (vGeral / 6).ToString(); ;
                        txtValor22.Text = (vGeral / 6).ToString(); ;
                        txtValor23.Text = (vGeral / 6).ToString(); ;
                        somaCents(23, txtValor23);
                    }
                    // Divisor 7 covers boxes 18 to 24. A positive box 24 therefore replaces any
                    // smaller split chosen above.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor18.Text = (vGeral / 7).ToString(); ;
                        txtValor19.Text = (vGeral / 7).ToString(); ;
                        txtValor20.Text = (vGeral / 7).ToString(); ;
                        txtValor21.Text = (vGeral / 7).ToString(); ;
                        txtValor22.Text = (vGeral / 7).ToString(); ;
                        txtValor23.Text = (vGeral / 7).ToString(); ;
                        txtValor24.Text = (vGeral / 7).ToString(); ;
                        somaCents(24, txtValor24);
                    }
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles box 18: boxes 1 to 18 count as fixed, and the remainder fills box 19 and at most
        /// five more boxes, through 24.
        /// </summary>
        private void txtValor18_Leave(object sender, EventArgs e)
        {
            try
            {
                double vGeral = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                    vGeral = vGeral - Convert.ToDouble(txtIpi.Text);

                double vAtual = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text) +
                    Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) +
                    Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text) +
                    Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text) +
                    Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text);

                vGeral = Math.Round(vGeral - vAtual, 2);

                if (vGeral > 0)
                {
                    // Box 19 starts with the whole remainder and keeps it only if boxes 20 to 24
                    // all hold zero or less.
                    txtValor19.Text = vGeral.ToString();
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor19.Text = (vGeral / 2).ToString(); ;
                        txtValor20.Text = (vGeral / 2).ToString(); ;
                        somaCents(20, txtValor20);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor19.Text = (vGeral / 3).ToString(); ;
                        txtValor20.Text = (vGeral / 3).ToString(); ;
                        txtValor21.Text = (vGeral / 3).ToString(); ;
                        somaCents(21, txtValor21);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor19.Text = (vGeral / 4).ToString(); ;
                        txtValor20.Text = (vGeral / 4).ToString(); ;
                        txtValor21.Text = (vGeral / 4).ToString(); ;
                        txtValor22.Text = (vGeral / 4).ToString(); ;
                        somaCents(22, txtValor22);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor19.Text = (vGeral / 5).ToString(); ;
                        txtValor20.Text = (vGeral / 5).ToString(); ;
                        txtValor21.Text = (vGeral / 5).ToString(); ;
                        txtValor22.Text = (vGeral / 5).ToString(); ;
                        txtValor23.Text = (vGeral / 5).ToString(); ;
                        somaCents(23, txtValor23);
                    }
                    // A six-way split across boxes 19 to 24, the widest this handler allows.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor19.Text = (vGeral / 6).ToString(); ;
                        txtValor20.Text = (vGeral / 6).ToString(); ;
                        txtValor21.Text = (vGeral / 6).ToString(); ;
                        txtValor22.Text = (vGeral / 6).ToString(); ;
                        txtValor23.Text = (vGeral / 6).ToString(); ;
                        txtValor24.Text = (vGeral / 6).ToString(); ;
                        somaCents(24, txtValor24);
                    }
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles box 19, the last in this group: boxes 1 to 19 are fixed, and the remainder can
        /// reach only boxes 20 to 24, so the split is at most five-way.
        /// </summary>
        private void txtValor19_Leave(object sender, EventArgs e)
        {
            try
            {
                double vGeral = Convert.ToDouble(txtTotal.Text);
                if (objCondic.c_ipidupl == "N")
                    vGeral = vGeral - Convert.ToDouble(txtIpi.Text);

                // Nineteen parses. A blank box anywhere from 1 to 19 stops the handler before any
                // box is written.
                double vAtual = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text) +
                    Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text) +
                    Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text) +
                    Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text) +
                    Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text);

                vGeral = Math.Round(vGeral - vAtual, 2);

                if (vGeral > 0)
                {
                    // Example: a remainder of 50 with box 22 as the last positive box gives 50 / 3
                    // = 16.666… in boxes 20, 21 and 22, and somaCents is then called for 22.
                    txtValor20.Text = vGeral.ToString();
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor20.Text = (vGeral / 2).ToString(); ;
                        txtValor21.Text = (vGeral / 2).ToString(); ;
                        somaCents(21, txtValor21);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor20.Text = (vGeral / 3).ToString(); ;
                        txtValor21.Text = (vGeral / 3).ToString(); ;
                        txtValor22.Text = (vGeral / 3).ToString(); ;
                        somaCents(22, txtValor22);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor20.Text = (vGeral / 4).ToString(); ;
                        txtValor21.Text = (vGeral / 4).ToString(); ;
                        txtValor22.Text = (vGeral / 4).ToString(); ;
                        txtValor23.Text = (vGeral / 4).ToString(); ;
                        somaCents(23, txtValor23);
                    }
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor20.Text = (vGeral / 5).ToString(); ;
                        txtValor21.Text = (vGeral / 5).ToString(); ;
                        txtValor22.Text = (vGeral / 5).ToString(); ;
                        txtValor23.Text = (vGeral / 5).ToString(); ;
                        txtValor24.Text = (vGeral / 5).ToString(); ;
                        // A positive box 24 splits the whole remainder five ways; for example, 50
                        // / 5 = 10 goes into each of boxes 20 to 24.
                        somaCents(24, txtValor24);
                    }
                }

            }
            catch (Exception ex)
            {
                // Failure handling matches the other handlers. The error is logged with the
                // connection and reported in an error dialog, and boxes already changed are not
                // rolled back.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                System.Windows.Forms.MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
