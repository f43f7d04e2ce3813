/*
 * Spreads the unpaid part of the order across the later instalment fields when focus leaves the
 * fifth payment field. The handler parses fields 1 to 5 from their text and subtracts them from
 * totalPedido. It then runs one block per later field, from 7 to 24. Each block whose field
 * already holds a positive value rewrites fields 6 through that field with an equal rounded share
 * and adds somaCents for that index onto the last one. All state here is the text of the txtValor
 * boxes plus totalPedido, and nothing is written to objPedido, so the split reaches the order only
 * when getDados later copies the boxes.
 */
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
            // The handler fires on every Leave, and a split left by an earlier run counts on the
            // next one. After fields 6 to 8 were filled with positive shares, leaving field 5
            // again still finds field 8 above zero, so the remainder is spread over 6 to 8 once
            // more unless the cashier has set those fields to zero.
            try
            {
                // totalPedido is read once per Leave, so the split always starts from the full
                // order total and never from an earlier split.
                double diferenca = totalPedido;
                // complemento only carries the latest somaCents result from a block to the
                // assignment that follows it. Its starting zero is never added to any field.
                double complemento = 0.00;
                double valorPago = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text); 
                // Field 5 is the box being left, so its value is what the cashier just typed. It
                // has to parse like fields 1 to 4, because a blank box throws instead of counting
                // as zero.
                valorPago = valorPago + Convert.ToDouble(txtValor5.Text);
                // Worked example: a total of 250 with 100 and 50 already entered leaves 100 to
                // split.
                diferenca = diferenca - valorPago;

                // An exact payment writes zero in the later instalment fields. On overpayment no
                // instalment field is changed and earlier values stay on screen.
                if (diferenca >= 0.00)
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
                        txtValor6.Text = Math.Round(diferenca / 2, 2).ToString();
                        // Both fields get the same share, Math.Round(diferenca / 2, 2), which by
                        // default rounds exact midpoints to the even cent. A field 7 holding zero
                        // or a negative number skips this block, and every later test uses the
                        // same strict above-zero check.
                        txtValor7.Text = Math.Round(diferenca / 2, 2).ToString();
                        // Only the highest field in use gets the somaCents value added, so the
                        // rounding cents from the even split go on the last instalment. Adding
                        // them before that field has been overwritten by the even share would lose
                        // them.
                        complemento = somaCents(7);
                        // The even share just written is parsed back from the box and complemento
                        // is added with no further rounding, so field 7 ends with whatever that
                        // double sum prints as.
                        txtValor7.Text = (Convert.ToDouble(txtValor7.Text) + complemento).ToString();
                    }

                    // Fields that sit between field 6 and the highest field in use are filled even
                    // when the cashier left them at zero. With only field 9 in use, fields 6 to 9
                    // each end up with a quarter of the remainder.
                    if (Convert.ToDouble(txtValor8.Text) > 0.00)
                    {
                        // Worked example: a remainder of 100 over fields 6 to 8 gives 100 / 3
                        // each, rounded to cents as 33.33, before field 8 gets its somaCents
                        // amount.
                        txtValor6.Text = Math.Round(diferenca / 3, 2).ToString();
                        // Each field in a block gets its own call to Math.Round with the same
                        // divisor, so all of fields 6 to N show an identical share before the
                        // adjustment on N.
                        txtValor7.Text = Math.Round(diferenca / 3, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 3, 2).ToString();
                        complemento = somaCents(8);
                        txtValor8.Text = (Convert.ToDouble(txtValor8.Text) + complemento).ToString();
                    }

                    // With field 9 in use, a remainder of 100 divides exactly into 25 for each of
                    // fields 6 to 9, so the four shares already total 100 before somaCents(9) is
                    // added.
                    if (Convert.ToDouble(txtValor9.Text) > 0.00)
                    {
                        txtValor6.Text = Math.Round(diferenca / 4, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 4, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 4, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 4, 2).ToString();
                        complemento = somaCents(9);
                        txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + complemento).ToString();
                    }

                    // The same pattern holds for every later block: the field number N is tested,
                    // fields 6 to N each get diferenca / (N - 5), and field N alone gets
                    // somaCents(N) added.
                    if (Convert.ToDouble(txtValor10.Text) > 0.00)
                    {
                        // With field 10 in use, a remainder of 100 gives 20 in each of fields 6 to
                        // 10, again an exact split before the adjustment.
                        txtValor6.Text = Math.Round(diferenca / 5, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 5, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 5, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 5, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 5, 2).ToString();
                        complemento = somaCents(10);
                        txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor11.Text) > 0.00)
                    {
                        // With field 11 in use, 100 / 6 is 16.666..., rounded to 16.67. Six shares
                        // then total 100.02, two cents above the remainder, before somaCents(11)
                        // is added to field 11.
                        txtValor6.Text = Math.Round(diferenca / 6, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 6, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 6, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 6, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 6, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 6, 2).ToString();
                        complemento = somaCents(11);
                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor12.Text) > 0.00)
                    {
                        // With field 12 in use, 100 / 7 is 14.2857..., rounded to 14.29. Seven
                        // shares total 100.03 before field 12 gets its somaCents amount.
                        txtValor6.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 7, 2).ToString();
                        complemento = somaCents(12);
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor13.Text) > 0.00)
                    {
                        // With field 13 in use, 100 / 8 is exactly 12.5, so the eight shares total
                        // the remainder with no rounding gap.
                        txtValor6.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 8, 2).ToString();
                        complemento = somaCents(13);
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor14.Text) > 0.00)
                    {
                        // With field 14 in use, 100 / 9 rounds to 11.11. Nine shares total 99.99,
                        // one cent below the remainder, before somaCents(14) is added to field 14.
                        txtValor6.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 9, 2).ToString();
                        complemento = somaCents(14);
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + complemento).ToString();
                    }

                    // With field 15 in use, the divisor is 10, so a remainder of 1000 becomes 100
                    // in each of fields 6 to 15.
                    if (Convert.ToDouble(txtValor15.Text) > 0.00)
                    {
                        // A remainder of 100 here gives exactly 10 in each of the ten fields, so
                        // rounding leaves no gap for this divisor.
                        txtValor6.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 10, 2).ToString();
                        complemento = somaCents(15);
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor16.Text) > 0.00)
                    {
                        // With field 16 in use, 100 / 11 is 9.0909..., rounded to 9.09. Eleven
                        // shares total 99.99 before field 16 gets its somaCents amount.
                        txtValor6.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 11, 2).ToString();
                        complemento = somaCents(16);
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor17.Text) > 0.00)
                    {
                        // With field 17 in use, 100 / 12 rounds to 8.33. Twelve shares total
                        // 99.96, four cents short, before somaCents(17) is added to field 17.
                        txtValor6.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 12, 2).ToString();
                        complemento = somaCents(17);
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor18.Text) > 0.00)
                    {
                        // With field 18 in use, 100 / 13 is 7.6923..., rounded to 7.69. Thirteen
                        // shares total 99.97 before the adjustment on field 18.
                        txtValor6.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor18.Text = Math.Round(diferenca / 13, 2).ToString();
                        complemento = somaCents(18);
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor19.Text) > 0.00)
                    {
                        // With field 19 in use, 100 / 14 is 7.1428..., rounded to 7.14. Fourteen
                        // shares total 99.96 before somaCents(19) is added.
                        txtValor6.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor18.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor19.Text = Math.Round(diferenca / 14, 2).ToString();
                        complemento = somaCents(19);
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + complemento).ToString();
                    }

                    // With field 20 in use, the divisor is 15. A remainder of 100 gives
                    // 6.66666666666667 per field before the adjustment on field 20.
                    if (Convert.ToDouble(txtValor20.Text) > 0.00)
                    {
                        // After rounding, each of the fifteen fields shows 6.67, so the shares
                        // total 100.05, five cents above a remainder of 100, before somaCents(20)
                        // is added to field 20.
                        txtValor6.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor18.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor19.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor20.Text = Math.Round(diferenca / 15, 2).ToString();
                        complemento = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor21.Text) > 0.00)
                    {
                        // With field 21 in use, 100 / 16 is exactly 6.25, so the sixteen shares
                        // total the remainder with no gap.
                        txtValor6.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor18.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor19.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor20.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor21.Text = Math.Round(diferenca / 16, 2).ToString();
                        complemento = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor22.Text) > 0.00)
                    {
                        // With field 22 in use, 100 / 17 is 5.8823..., rounded to 5.88. Seventeen
                        // shares total 99.96 before field 22 gets its somaCents amount.
                        txtValor6.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor18.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor19.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor20.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor21.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor22.Text = Math.Round(diferenca / 17, 2).ToString();
                        complemento = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + complemento).ToString();
                    }

                    if (Convert.ToDouble(txtValor23.Text) > 0.00)
                    {
                        // With field 23 in use, 100 / 18 is 5.5555..., rounded to 5.56. Eighteen
                        // shares total 100.08, eight cents over, before somaCents(23) is added to
                        // field 23.
                        txtValor6.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor18.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor19.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor20.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor21.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor22.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor23.Text = Math.Round(diferenca / 18, 2).ToString();
                        complemento = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + complemento).ToString();
                    }

                    // Field 24 is the highest field this handler reads or writes. A divisor of 19
                    // covers fields 6 to 24.
                    if (Convert.ToDouble(txtValor24.Text) > 0.00)
                    {
                        // A remainder of 100 gives 5.2631..., rounded to 5.26 per field. Nineteen
                        // shares total 99.94 before the adjustment on field 24.
                        txtValor6.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor18.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor19.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor20.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor21.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor22.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor23.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor24.Text = Math.Round(diferenca / 19, 2).ToString();
                        complemento = somaCents(24);
                        // Whatever somaCents(24) returns is the last change the handler makes. No
                        // later code touches the instalment fields.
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
                // Once the message is closed the handler returns normally, so focus still moves on
                // with any partly written split left on screen.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
       
       
    }
}
