/*
 * Splits the unpaid balance of an order over the value fields txtValor1 to txtValor24 when the
 * user leaves field 10 or field 11. Each handler adds up the fields up to and including the one
 * being left and subtracts that sum from totalPedido. It then spreads the remainder in equal
 * shares, rounded to cents, over the following fields up to the last one holding a positive value,
 * and adds somaCents' result to that last field. The two handlers share only the form's text
 * boxes, totalPedido and con. A value the field 10 handler writes into field 11 counts as paid
 * when field 11 is left next. Any parse failure is logged and shown in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BANCO;
using NEGOCIO;
using NumericBox;
using Point = System.Drawing.Point;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        #region Interface
        /// <summary>
        /// Fields 1 to 10 count as paid and only fields 11 to 24 are rewritten. The sum includes
        /// field 10 itself, so the value just typed there takes part in the split.
        /// </summary>
        private void txtValor10_Leave(object sender, EventArgs e)
        {
            try
            {

                // The balance is always recomputed from the order total and the current field
                // texts, so leaving the field twice gives the same split instead of subtracting
                // the same amount again.
                double total = totalPedido;
                // sobra only carries the value of the latest somaCents call into the field it is
                // added to. It starts at zero on every run, so nothing leaks from an earlier
                // leave.
                double sobra = 0;
                // The sum is built over three statements from the text of each box, parsed with
                // the current culture. The shares written below go through ToString with the same
                // culture, so they parse back on the next run.
                double somaValores = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                somaValores = somaValores + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                // Field 10 is the last field in the sum. Fields 11 to 24 are left out even if they
                // already hold values, because those are the ones the split rewrites.
                somaValores = somaValores + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text);

                // This is the amount still owed after fields 1 to 10. For example, with an order
                // total of 100 and fields 1 to 10 summing to 40, the balance is 60.
                total = total - somaValores;

                // If fields 1 to 10 cover the order exactly, the following fields get zero. If
                // they exceed it, the following fields keep their current values.
                if (total >= 0)
                {
                    // This is the single-field case. The whole balance goes to field 11, and each
                    // later block below replaces it when a further field is in use.
                    txtValor11.Text = total.ToString();
                    // These checks must stay in ascending order, each reading its own field before
                    // any block has written to it. The last field holding a positive value fixes
                    // the divisor, and that block overwrites every share written before it.
                    // Because each block fills every field up to its own, an empty field sitting
                    // before a used one also receives a share. For example, if only fields 12 and
                    // 14 are positive, field 13 still gets a quarter.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        // With a balance of 60 and field 12 in use, fields 11 and 12 each get 30.
                        // Each share is rounded to cents, so a balance of 100 over three
                        // fields shows 33.33 in each field.
                        txtValor11.Text = Math.Round(total / 2, 2).ToString();
                        // Every share is computed from the same local total, not from any field
                        // text. Writing a field therefore never changes the shares given to the
                        // other fields.
                        txtValor12.Text = Math.Round(total / 2, 2).ToString();
                        // The value somaCents returns for the count of fields now filled is added
                        // only to the last filled field. This keeps the rounding leftover in one
                        // place. A later block redoes this for its own last field.
                        sobra = somaCents(12);
                        // The text just written is parsed back before sobra is added. With a
                        // balance of 60 the field holds 30, and the final text is 30 plus whatever
                        // somaCents(12) returns.
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + sobra).ToString();
                    }
                    // The blocks so far have written only fields 11 and 12, so this check still
                    // reads field 13 as the user left it. With a balance of 90 and field 13 in
                    // use, fields 11 to 13 each get 30.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        // This replaces the halves written by the block for field 12, whether or
                        // not that block ran.
                        txtValor11.Text = Math.Round(total / 3, 2).ToString();
                        txtValor12.Text = Math.Round(total / 3, 2).ToString();
                        txtValor13.Text = Math.Round(total / 3, 2).ToString();
                        // Calling this again discards the sobra already added to field 12, because
                        // field 12 has just been overwritten with a plain third.
                        sobra = somaCents(13);
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + sobra).ToString();
                    }
                    // With a balance of 60 and field 14 as the last positive field, fields 11 to
                    // 14 each get 15. No rounding is needed in this case.
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 4, 2).ToString();
                        txtValor12.Text = Math.Round(total / 4, 2).ToString();
                        txtValor13.Text = Math.Round(total / 4, 2).ToString();
                        txtValor14.Text = Math.Round(total / 4, 2).ToString();
                        sobra = somaCents(14);
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + sobra).ToString();
                    }
                    // With a balance of 100 and field 15 as the last positive field, fields 11 to
                    // 15 each get 20.
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 5, 2).ToString();
                        txtValor12.Text = Math.Round(total / 5, 2).ToString();
                        txtValor13.Text = Math.Round(total / 5, 2).ToString();
                        txtValor14.Text = Math.Round(total / 5, 2).ToString();
                        txtValor15.Text = Math.Round(total / 5, 2).ToString();
                        sobra = somaCents(15);
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + sobra).ToString();
                    }
                    // With a balance of 100, each of the six fields gets 16.67 after rounding, and
                    // the six shares add up to 100.02 before somaCents' value goes into field 16.
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 6, 2).ToString();
                        txtValor12.Text = Math.Round(total / 6, 2).ToString();
                        txtValor13.Text = Math.Round(total / 6, 2).ToString();
                        txtValor14.Text = Math.Round(total / 6, 2).ToString();
                        txtValor15.Text = Math.Round(total / 6, 2).ToString();
                        txtValor16.Text = Math.Round(total / 6, 2).ToString();
                        sobra = somaCents(16);
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + sobra).ToString();
                    }
                    // With a balance of 100, 100 / 7 rounds to 14.29, and the seven shares add up
                    // to 100.03 before field 17 takes the somaCents value.
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 7, 2).ToString();
                        txtValor12.Text = Math.Round(total / 7, 2).ToString();
                        txtValor13.Text = Math.Round(total / 7, 2).ToString();
                        txtValor14.Text = Math.Round(total / 7, 2).ToString();
                        txtValor15.Text = Math.Round(total / 7, 2).ToString();
                        txtValor16.Text = Math.Round(total / 7, 2).ToString();
                        txtValor17.Text = Math.Round(total / 7, 2).ToString();
                        sobra = somaCents(17);
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + sobra).ToString();
                    }
                    // With a balance of 100 and field 18 as the last positive field, fields 11 to
                    // 18 each get 12.5, which ToString writes without a trailing zero.
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 8, 2).ToString();
                        txtValor12.Text = Math.Round(total / 8, 2).ToString();
                        txtValor13.Text = Math.Round(total / 8, 2).ToString();
                        txtValor14.Text = Math.Round(total / 8, 2).ToString();
                        txtValor15.Text = Math.Round(total / 8, 2).ToString();
                        txtValor16.Text = Math.Round(total / 8, 2).ToString();
                        txtValor17.Text = Math.Round(total / 8, 2).ToString();
                        txtValor18.Text = Math.Round(total / 8, 2).ToString();
                        sobra = somaCents(18);
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + sobra).ToString();
                    }
                    // With a balance of 100, each of the nine shares rounds to 11.11, for a total
                    // of 99.99 before field 19 takes the somaCents value.
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 9, 2).ToString();
                        txtValor12.Text = Math.Round(total / 9, 2).ToString();
                        txtValor13.Text = Math.Round(total / 9, 2).ToString();
                        txtValor14.Text = Math.Round(total / 9, 2).ToString();
                        txtValor15.Text = Math.Round(total / 9, 2).ToString();
                        txtValor16.Text = Math.Round(total / 9, 2).ToString();
                        txtValor17.Text = Math.Round(total / 9, 2).ToString();
                        txtValor18.Text = Math.Round(total / 9, 2).ToString();
                        txtValor19.Text = Math.Round(total / 9, 2).ToString();
                        sobra = somaCents(19);
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + sobra).ToString();
                    }
                    // With a balance of 100 and field 20 as the last positive field, fields 11 to
                    // 20 each get 10.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 10, 2).ToString();
                        txtValor12.Text = Math.Round(total / 10, 2).ToString();
                        txtValor13.Text = Math.Round(total / 10, 2).ToString();
                        txtValor14.Text = Math.Round(total / 10, 2).ToString();
                        txtValor15.Text = Math.Round(total / 10, 2).ToString();
                        txtValor16.Text = Math.Round(total / 10, 2).ToString();
                        txtValor17.Text = Math.Round(total / 10, 2).ToString();
                        txtValor18.Text = Math.Round(total / 10, 2).ToString();
                        txtValor19.Text = Math.Round(total / 10, 2).ToString();
                        txtValor20.Text = Math.Round(total / 10, 2).ToString();
                        sobra = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + sobra).ToString();
                    }
                    // With a balance of 100, 100 / 11 rounds to 9.09, and the eleven shares add up
                    // to 99.99.
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 11, 2).ToString();
                        txtValor12.Text = Math.Round(total / 11, 2).ToString();
                        txtValor13.Text = Math.Round(total / 11, 2).ToString();
                        txtValor14.Text = Math.Round(total / 11, 2).ToString();
                        txtValor15.Text = Math.Round(total / 11, 2).ToString();
                        txtValor16.Text = Math.Round(total / 11, 2).ToString();
                        txtValor17.Text = Math.Round(total / 11, 2).ToString();
                        txtValor18.Text = Math.Round(total / 11, 2).ToString();
                        txtValor19.Text = Math.Round(total / 11, 2).ToString();
                        txtValor20.Text = Math.Round(total / 11, 2).ToString();
                        txtValor21.Text = Math.Round(total / 11, 2).ToString();
                        sobra = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + sobra).ToString();
                    }
                    // With a balance of 100, each of the twelve shares rounds to 8.33, for a total
                    // of 99.96 before field 22 takes the somaCents value.
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 12, 2).ToString();
                        txtValor12.Text = Math.Round(total / 12, 2).ToString();
                        txtValor13.Text = Math.Round(total / 12, 2).ToString();
                        txtValor14.Text = Math.Round(total / 12, 2).ToString();
                        txtValor15.Text = Math.Round(total / 12, 2).ToString();
                        txtValor16.Text = Math.Round(total / 12, 2).ToString();
                        txtValor17.Text = Math.Round(total / 12, 2).ToString();
                        txtValor18.Text = Math.Round(total / 12, 2).ToString();
                        txtValor19.Text = Math.Round(total / 12, 2).ToString();
                        txtValor20.Text = Math.Round(total / 12, 2).ToString();
                        txtValor21.Text = Math.Round(total / 12, 2).ToString();
                        txtValor22.Text = Math.Round(total / 12, 2).ToString();
                        sobra = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + sobra).ToString();
                    }
                    // With a balance of 100, 100 / 13 rounds to 7.69, and the thirteen shares add
                    // up to 99.97.
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 13, 2).ToString();
                        txtValor12.Text = Math.Round(total / 13, 2).ToString();
                        txtValor13.Text = Math.Round(total / 13, 2).ToString();
                        txtValor14.Text = Math.Round(total / 13, 2).ToString();
                        txtValor15.Text = Math.Round(total / 13, 2).ToString();
                        txtValor16.Text = Math.Round(total / 13, 2).ToString();
                        txtValor17.Text = Math.Round(total / 13, 2).ToString();
                        txtValor18.Text = Math.Round(total / 13, 2).ToString();
                        txtValor19.Text = Math.Round(total / 13, 2).ToString();
                        txtValor20.Text = Math.Round(total / 13, 2).ToString();
                        txtValor21.Text = Math.Round(total / 13, 2).ToString();
                        txtValor22.Text = Math.Round(total / 13, 2).ToString();
                        txtValor23.Text = Math.Round(total / 13, 2).ToString();
                        sobra = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + sobra).ToString();
                    }
                    // Field 24 is the highest field this handler checks, so at most fourteen
                    // fields share the balance. With 100 each gets 7.14, for a total of 99.96
                    // before field 24 takes the somaCents value.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor11.Text = Math.Round(total / 14, 2).ToString();
                        txtValor12.Text = Math.Round(total / 14, 2).ToString();
                        txtValor13.Text = Math.Round(total / 14, 2).ToString();
                        txtValor14.Text = Math.Round(total / 14, 2).ToString();
                        txtValor15.Text = Math.Round(total / 14, 2).ToString();
                        txtValor16.Text = Math.Round(total / 14, 2).ToString();
                        txtValor17.Text = Math.Round(total / 14, 2).ToString();
                        txtValor18.Text = Math.Round(total / 14, 2).ToString();
                        txtValor19.Text = Math.Round(total / 14, 2).ToString();
                        txtValor20.Text = Math.Round(total / 14, 2).ToString();
                        txtValor21.Text = Math.Round(total / 14, 2).ToString();
                        txtValor22.Text = Math.Round(total / 14, 2).ToString();
                        txtValor23.Text = Math.Round(total / 14, 2).ToString();
                        txtValor24.Text = Math.Round(total / 14, 2).ToString();
                        sobra = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + sobra).ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged through the shared connection and then shown
                // to the user. If fields after 10 were written before the failure, they are left
                // partly updated.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The message box is modal, so the handler ends only after the user closes it.
                // MessageBoxIcon.Hand shows the same stop icon as MessageBoxIcon.Error.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Fields 1 to 11 count as paid, and only fields 12 to 24 are rewritten. Because field 11
        /// is part of the sum, running this handler right after the one for field 10 gives a
        /// balance of zero whenever field 10's handler wrote the whole balance into field 11.
        /// </summary>
        private void txtValor11_Leave(object sender, EventArgs e)
        {
            try
            {

                // This works like the handler for field 10, shifted by one. Fields 1 to 11 count
                // as paid, and the balance is split from field 12 onward.
                double total = totalPedido;
                // This handler only assigns sobra after a call to somaCents, so it stays zero when
                // no later field is positive.
                double sobra = 0;
                // The sum is parsed from the current text of each box. A share that the field 10
                // handler wrote into field 11 is read back here as an ordinary paid value.
                double somaValores = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                somaValores = somaValores + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                // Field 11 is included here, so any value this handler reads was typed by the user
                // or written earlier by the handler for field 10.
                somaValores = somaValores + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text);

                // For example, with an order total of 90 and fields 1 to 11 summing to 30, the
                // balance of 60 is split across field 12 and the later fields in use.
                total = total - somaValores;

                // A balance of zero writes zero in fields 12 to 24; a negative one leaves them.
                if (total >= 0)
                {
                    // This is the single-field case for field 12. Each later positive field widens
                    // the split and overwrites this value.
                    txtValor12.Text = total.ToString();
                    // Each check must read its field before any block writes to it. The last
                    // positive field decides how many fields share the balance, and every field
                    // between 12 and that one is overwritten, including empty ones.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        // With a balance of 60 and field 13 in use, fields 12 and 13 each get 30.
                        txtValor12.Text = Math.Round(total / 2, 2).ToString();
                        // Both shares come from the same local total. With a balance of 90 and
                        // field 13 in use, each gets 45.
                        txtValor13.Text = Math.Round(total / 2, 2).ToString();
                        // The value somaCents returns for field 13 is added only to that field,
                        // the last filled one in this split.
                        sobra = somaCents(13);
                        // The rounded text is parsed back before sobra is added, so the field ends
                        // up holding its share plus somaCents(13).
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + sobra).ToString();
                    }
                    // This check still sees field 14 as the user left it, because only fields 12
                    // and 13 have been written so far. With a balance of 90, fields 12 to 14 each
                    // get 30.
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor12.Text = Math.Round(total / 3, 2).ToString();
                        txtValor13.Text = Math.Round(total / 3, 2).ToString();
                        txtValor14.Text = Math.Round(total / 3, 2).ToString();
                        sobra = somaCents(14);
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + sobra).ToString();
                    }
                    // With a balance of 100 and field 15 as the last positive field, fields 12 to
                    // 15 each get 25.
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor12.Text = Math.Round(total / 4, 2).ToString();
                        txtValor13.Text = Math.Round(total / 4, 2).ToString();
                        txtValor14.Text = Math.Round(total / 4, 2).ToString();
                        txtValor15.Text = Math.Round(total / 4, 2).ToString();
                        sobra = somaCents(15);
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + sobra).ToString();
                    }
                    // With a balance of 100, fields 12 to 16 each get 20.
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor12.Text = Math.Round(total / 5, 2).ToString();
                        txtValor13.Text = Math.Round(total / 5, 2).ToString();
                        txtValor14.Text = Math.Round(total / 5, 2).ToString();
                        txtValor15.Text = Math.Round(total / 5, 2).ToString();
                        txtValor16.Text = Math.Round(total / 5, 2).ToString();
                        sobra = somaCents(16);
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + sobra).ToString();
                    }
                    // With a balance of 100, each of the six shares rounds to 16.67, for a total
                    // of 100.02 before field 17 takes the somaCents value.
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor12.Text = Math.Round(total / 6, 2).ToString();
                        txtValor13.Text = Math.Round(total / 6, 2).ToString();
                        txtValor14.Text = Math.Round(total / 6, 2).ToString();
                        txtValor15.Text = Math.Round(total / 6, 2).ToString();
                        txtValor16.Text = Math.Round(total / 6, 2).ToString();
                        txtValor17.Text = Math.Round(total / 6, 2).ToString();
                        sobra = somaCents(17);
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + sobra).ToString();
                    }
                    // With a balance of 100, each of the seven shares rounds to 14.29, for a total
                    // of 100.03.
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor12.Text = Math.Round(total / 7, 2).ToString();
                        txtValor13.Text = Math.Round(total / 7, 2).ToString();
                        txtValor14.Text = Math.Round(total / 7, 2).ToString();
                        txtValor15.Text = Math.Round(total / 7, 2).ToString();
                        txtValor16.Text = Math.Round(total / 7, 2).ToString();
                        txtValor17.Text = Math.Round(total / 7, 2).ToString();
                        txtValor18.Text = Math.Round(total / 7, 2).ToString();
                        sobra = somaCents(18);
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + sobra).ToString();
                    }
                    // With a balance of 100, fields 12 to 19 each get 12.5.
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor12.Text = Math.Round(total / 8, 2).ToString();
                        txtValor13.Text = Math.Round(total / 8, 2).ToString();
                        txtValor14.Text = Math.Round(total / 8, 2).ToString();
                        txtValor15.Text = Math.Round(total / 8, 2).ToString();
                        txtValor16.Text = Math.Round(total / 8, 2).ToString();
                        txtValor17.Text = Math.Round(total / 8, 2).ToString();
                        txtValor18.Text = Math.Round(total / 8, 2).ToString();
                        txtValor19.Text = Math.Round(total / 8, 2).ToString();
                        sobra = somaCents(19);
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + sobra).ToString();
                    }
                    // With a balance of 100, each of the nine shares rounds to 11.11, for a total
                    // of 99.99.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor12.Text = Math.Round(total / 9, 2).ToString();
                        txtValor13.Text = Math.Round(total / 9, 2).ToString();
                        txtValor14.Text = Math.Round(total / 9, 2).ToString();
                        txtValor15.Text = Math.Round(total / 9, 2).ToString();
                        txtValor16.Text = Math.Round(total / 9, 2).ToString();
                        txtValor17.Text = Math.Round(total / 9, 2).ToString();
                        txtValor18.Text = Math.Round(total / 9, 2).ToString();
                        txtValor19.Text = Math.Round(total / 9, 2).ToString();
                        txtValor20.Text = Math.Round(total / 9, 2).ToString();
                        sobra = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + sobra).ToString();
                    }
                    // With a balance of 100, fields 12 to 21 each get 10.
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor12.Text = Math.Round(total / 10, 2).ToString();
                        txtValor13.Text = Math.Round(total / 10, 2).ToString();
                        txtValor14.Text = Math.Round(total / 10, 2).ToString();
                        txtValor15.Text = Math.Round(total / 10, 2).ToString();
                        txtValor16.Text = Math.Round(total / 10, 2).ToString();
                        txtValor17.Text = Math.Round(total / 10, 2).ToString();
                        txtValor18.Text = Math.Round(total / 10, 2).ToString();
                        txtValor19.Text = Math.Round(total / 10, 2).ToString();
                        txtValor20.Text = Math.Round(total / 10, 2).ToString();
                        txtValor21.Text = Math.Round(total / 10, 2).ToString();
                        sobra = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + sobra).ToString();
                    }
                    // With a balance of 100, each of the eleven shares rounds to 9.09, for a total
                    // of 99.99.
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor12.Text = Math.Round(total / 11, 2).ToString();
                        txtValor13.Text = Math.Round(total / 11, 2).ToString();
                        txtValor14.Text = Math.Round(total / 11, 2).ToString();
                        txtValor15.Text = Math.Round(total / 11, 2).ToString();
                        txtValor16.Text = Math.Round(total / 11, 2).ToString();
                        txtValor17.Text = Math.Round(total / 11, 2).ToString();
                        txtValor18.Text = Math.Round(total / 11, 2).ToString();
                        txtValor19.Text = Math.Round(total / 11, 2).ToString();
                        txtValor20.Text = Math.Round(total / 11, 2).ToString();
                        txtValor21.Text = Math.Round(total / 11, 2).ToString();
                        txtValor22.Text = Math.Round(total / 11, 2).ToString();
                        sobra = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + sobra).ToString();
                    }
                    // With a balance of 100, each of the twelve shares rounds to 8.33, for a total
                    // of 99.96 before field 23 takes the somaCents value.
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor12.Text = Math.Round(total / 12, 2).ToString();
                        txtValor13.Text = Math.Round(total / 12, 2).ToString();
                        txtValor14.Text = Math.Round(total / 12, 2).ToString();
                        txtValor15.Text = Math.Round(total / 12, 2).ToString();
                        txtValor16.Text = Math.Round(total / 12, 2).ToString();
                        txtValor17.Text = Math.Round(total / 12, 2).ToString();
                        txtValor18.Text = Math.Round(total / 12, 2).ToString();
                        txtValor19.Text = Math.Round(total / 12, 2).ToString();
                        txtValor20.Text = Math.Round(total / 12, 2).ToString();
                        txtValor21.Text = Math.Round(total / 12, 2).ToString();
                        txtValor22.Text = Math.Round(total / 12, 2).ToString();
                        txtValor23.Text = Math.Round(total / 12, 2).ToString();
                        sobra = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + sobra).ToString();
                    }
                    // This is the widest split in this handler. With a balance of 100, each of the
                    // thirteen fields gets 7.69, and together they add up to 99.97 before field 24
                    // takes the somaCents value.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        // Field 24 is the last field handled. With all thirteen fields from 12 to
                        // 24 in use, each receives a thirteenth of the balance, and field 24 also
                        // takes the value somaCents returns.
                        txtValor12.Text = Math.Round(total / 13, 2).ToString();
                        txtValor13.Text = Math.Round(total / 13, 2).ToString();
                        txtValor14.Text = Math.Round(total / 13, 2).ToString();
                        txtValor15.Text = Math.Round(total / 13, 2).ToString();
                        txtValor16.Text = Math.Round(total / 13, 2).ToString();
                        txtValor17.Text = Math.Round(total / 13, 2).ToString();
                        txtValor18.Text = Math.Round(total / 13, 2).ToString();
                        txtValor19.Text = Math.Round(total / 13, 2).ToString();
                        txtValor20.Text = Math.Round(total / 13, 2).ToString();
                        txtValor21.Text = Math.Round(total / 13, 2).ToString();
                        txtValor22.Text = Math.Round(total / 13, 2).ToString();
                        txtValor23.Text = Math.Round(total / 13, 2).ToString();
                        txtValor24.Text = Math.Round(total / 13, 2).ToString();
                        sobra = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + sobra).ToString();

                    }

                }
            }
            catch (Exception ex)
            {
                // Parse failures from any field land here. The error is logged and shown, and
                // fields already rewritten keep their new text.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // As in the field 10 handler, the full exception text appears in the message box,
                // and the Hand icon gives the stop symbol.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion
    }
}
