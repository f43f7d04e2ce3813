/*
 * Splits the amount still owed on an order into equal instalments across the form's due-date and
 * value boxes. The remainder is the order total box minus the down payment, cheque and card boxes.
 * It is compared with objPedido's stored total minus down payment, and only a different figure
 * triggers a rewrite. The highest due-date box holding ten characters sets the slot count, and
 * every slot up to it gets an equal share. A final loop then rounds the shares to cents, with the
 * last slot absorbing the leftover. A null objPedido or an unparsable box ends in the catch block,
 * which logs through con and shows a message box.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BarcodeLib;
using BRISATEC.Handler;
using NEGOCIO;
using RJCodeUI_M1.Handler;
using CLASSE;
using Controller;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    public partial class Frm_EncerraPedido : Form
    {



        /// <summary>
        /// Recomputes the instalment amounts from the order total, payments and filled-in due
        /// dates. It only writes to the txtValor boxes and does not change objPedido.
        /// </summary>
        private void recalculaPrazos()
        {
            // Any failure in parsing or writing is caught here, so this method never throws to its
            // caller.
            try
            {
                double novo = Convert.ToDouble(txtTotalPedido.Text) - (Convert.ToDouble(txtEntradaPgto.Text) + Convert.ToDouble(txtCheque.Text) + Convert.ToDouble(txtCartao.Text));

                // Nothing is rewritten when the remainder equals the stored order total minus the
                // stored down payment, so the instalments keep whatever values they already show.
                // The test is exact double equality: 0.1 + 0.2 gives 0.30000000000000004, which
                // does not equal 0.3, so a remainder reached by another sum counts as changed.
                if (novo != (objPedido.p_total - objPedido.p_entrad))
                {
                    // A due date counts as filled only when its trimmed text is exactly ten
                    // characters long. Any other length leaves this block skipped. When date 1 is
                    // the only filled date, value 1 receives the whole remainder.
                    if (txtDt1.Text.Trim().Length == 10)
                    {
                        // ToString on a double uses the current culture. The shares are rounded
                        // to cents after the last block.
                        this.txtValor1.Text = novo.ToString();
                    }

                    // The blocks run in ascending order and each later block overwrites every
                    // value an earlier one wrote. The highest filled-in due date therefore sets
                    // the divisor for all slots up to it. With dates 1, 2 and 3 filled, values 1
                    // to 3 end up holding novo / 3, not novo / 2. Reordering these blocks would
                    // change which split wins.
                    if (txtDt2.Text.Trim().Length == 10)
                    {

                        // With two dates, each slot gets half. For example, 600 / 2 = 300 goes
                        // into value 1 and value 2.
                        this.txtValor1.Text = (novo / 2).ToString();
                        // Both halves come from the same expression, so the two slots always show
                        // identical text here. With 600 both show 300, and the rounding loop keeps
                        // 300 and 300 because 600 - 300 leaves 300 for the last slot.
                        this.txtValor2.Text = (novo / 2).ToString();
                    }

                    // Only the block's own date is checked, not the dates below it. If date 3 is
                    // filled and date 2 is blank, this block still writes novo / 3 into value 2.
                    // It splits across three slots even though only two dates are filled.
                    if (txtDt3.Text.Trim().Length == 10)
                    {

                        // For 200 each of these three first shows 66.666…, and the rounding loop
                        // then turns them into 66.67, 66.67 and 200 - 2 * 66.67 = 66.66. The last
                        // slot can come out below the others when the shared share is rounded up.
                        this.txtValor1.Text = (novo / 3).ToString();
                        this.txtValor2.Text = (novo / 3).ToString();
                        this.txtValor3.Text = (novo / 3).ToString();
                    }

                    // Values above the highest filled date are never touched by any block. If the
                    // plan shrinks from six dates to four, values 5 and 6 keep their earlier
                    // amounts.
                    if (txtDt4.Text.Trim().Length == 10)
                    {

                        // With four dates, 600 / 4 = 150 is written to values 1 to 4.
                        this.txtValor1.Text = (novo / 4).ToString();
                        // With 600 the quarter is exactly 150. The rounding loop writes 150 to all
                        // four slots, and the last slot gets 600 - 3 * 150 = 150, so there is no
                        // leftover to absorb.
                        this.txtValor2.Text = (novo / 4).ToString();
                        this.txtValor3.Text = (novo / 4).ToString();
                        this.txtValor4.Text = (novo / 4).ToString();

                    }

                    // Five dates split the remainder into fifths. For example, 600 / 5 = 120.
                    if (txtDt5.Text.Trim().Length == 10)
                    {

                        // For 601 the fifth is 120.2, already exact to cents. The rounding loop
                        // therefore gives all five slots 120.2, since 601 - 4 * 120.2 = 120.2.
                        this.txtValor1.Text = (novo / 5).ToString();
                        this.txtValor2.Text = (novo / 5).ToString();
                        this.txtValor3.Text = (novo / 5).ToString();
                        this.txtValor4.Text = (novo / 5).ToString();
                        this.txtValor5.Text = (novo / 5).ToString();
                    }

                    // Six dates split it into sixths. For example, 600 / 6 = 100.
                    if (txtDt6.Text.Trim().Length == 10)
                    {

                        // ToString on a whole-valued double prints no decimals, so with 600 these
                        // six boxes show the text 100 rather than 100.00.
                        this.txtValor1.Text = (novo / 6).ToString();
                        this.txtValor2.Text = (novo / 6).ToString();
                        this.txtValor3.Text = (novo / 6).ToString();
                        this.txtValor4.Text = (novo / 6).ToString();
                        this.txtValor5.Text = (novo / 6).ToString();
                        this.txtValor6.Text = (novo / 6).ToString();

                    }

                    // Seven dates give 600 / 7 per slot.
                    if (txtDt7.Text.Trim().Length == 10)
                    {

                        // With 600 each slot first shows about 85.714. The rounding loop then
                        // writes 85.71 to slots 1 to 6 and 600 - 6 * 85.71 = 85.74 to slot 7.
                        this.txtValor1.Text = (novo / 7).ToString();
                        this.txtValor2.Text = (novo / 7).ToString();
                        this.txtValor3.Text = (novo / 7).ToString();
                        this.txtValor4.Text = (novo / 7).ToString();
                        this.txtValor5.Text = (novo / 7).ToString();
                        this.txtValor6.Text = (novo / 7).ToString();
                        this.txtValor7.Text = (novo / 7).ToString();

                    }

                    // Eight dates give 600 / 8 = 75 per slot.
                    if (txtDt8.Text.Trim().Length == 10)
                    {

                        // 600 splits exactly, but 601 would give 75.125. Math.Round to two places
                        // turns that into 75.12 under its default rule of rounding midpoints to
                        // even, and the last slot then takes 601 - 7 * 75.12 = 75.16.
                        this.txtValor1.Text = (novo / 8).ToString();
                        this.txtValor2.Text = (novo / 8).ToString();
                        this.txtValor3.Text = (novo / 8).ToString();
                        this.txtValor4.Text = (novo / 8).ToString();
                        this.txtValor5.Text = (novo / 8).ToString();
                        this.txtValor6.Text = (novo / 8).ToString();
                        this.txtValor7.Text = (novo / 8).ToString();
                        this.txtValor8.Text = (novo / 8).ToString();

                    }

                    // Nine dates give 600 / 9 = 66.66666666666667 per slot.
                    if (txtDt9.Text.Trim().Length == 10)
                    {

                        // After rounding, slots 1 to 8 hold 66.67 and slot 9 holds 600 - 8 * 66.67
                        // = 66.64. This is lower than the rest because each shared share was
                        // rounded up.
                        this.txtValor1.Text = (novo / 9).ToString();
                        this.txtValor2.Text = (novo / 9).ToString();
                        this.txtValor3.Text = (novo / 9).ToString();
                        this.txtValor4.Text = (novo / 9).ToString();
                        this.txtValor5.Text = (novo / 9).ToString();
                        this.txtValor6.Text = (novo / 9).ToString();
                        this.txtValor7.Text = (novo / 9).ToString();
                        this.txtValor8.Text = (novo / 9).ToString();
                        this.txtValor9.Text = (novo / 9).ToString();

                    }

                    // Ten dates give 600 / 10 = 60 per slot.
                    if (txtDt10.Text.Trim().Length == 10)
                    {

                        // 600 divides evenly into tenths, so the rounding loop leaves all ten
                        // slots at 60 and the text shown is 60.
                        this.txtValor1.Text = (novo / 10).ToString();
                        this.txtValor2.Text = (novo / 10).ToString();
                        this.txtValor3.Text = (novo / 10).ToString();
                        this.txtValor4.Text = (novo / 10).ToString();
                        this.txtValor5.Text = (novo / 10).ToString();
                        this.txtValor6.Text = (novo / 10).ToString();
                        this.txtValor7.Text = (novo / 10).ToString();
                        this.txtValor8.Text = (novo / 10).ToString();
                        this.txtValor9.Text = (novo / 10).ToString();
                        this.txtValor10.Text = (novo / 10).ToString();

                    }

                    // Eleven dates give 600 / 11 = 54.54545454545455 per slot.
                    if (txtDt11.Text.Trim().Length == 10)
                    {

                        // After rounding, slots 1 to 10 hold 54.55 and slot 11 holds 600 - 10 *
                        // 54.55 = 54.5. It shows as 54.5, not 54.50, because the rounded double is
                        // printed without a fixed format.
                        this.txtValor1.Text = (novo / 11).ToString();
                        this.txtValor2.Text = (novo / 11).ToString();
                        this.txtValor3.Text = (novo / 11).ToString();
                        this.txtValor4.Text = (novo / 11).ToString();
                        this.txtValor5.Text = (novo / 11).ToString();
                        this.txtValor6.Text = (novo / 11).ToString();
                        this.txtValor7.Text = (novo / 11).ToString();
                        this.txtValor8.Text = (novo / 11).ToString();
                        this.txtValor9.Text = (novo / 11).ToString();
                        this.txtValor10.Text = (novo / 11).ToString();
                        this.txtValor11.Text = (novo / 11).ToString();
                    }

                    // Twelve dates give 600 / 12 = 50 per slot.
                    if (txtDt12.Text.Trim().Length == 10)
                    {

                        // Twelve slots of 50 each sum exactly to 600, so rounding changes nothing
                        // here.
                        this.txtValor1.Text = (novo / 12).ToString();
                        this.txtValor2.Text = (novo / 12).ToString();
                        this.txtValor3.Text = (novo / 12).ToString();
                        this.txtValor4.Text = (novo / 12).ToString();
                        this.txtValor5.Text = (novo / 12).ToString();
                        this.txtValor6.Text = (novo / 12).ToString();
                        this.txtValor7.Text = (novo / 12).ToString();
                        this.txtValor8.Text = (novo / 12).ToString();
                        this.txtValor9.Text = (novo / 12).ToString();
                        this.txtValor10.Text = (novo / 12).ToString();
                        this.txtValor11.Text = (novo / 12).ToString();
                        this.txtValor12.Text = (novo / 12).ToString();

                    }

                    // Thirteen dates give 600 / 13 per slot.
                    if (txtDt13.Text.Trim().Length == 10)
                    {

                        // After rounding, slots 1 to 12 hold 46.15 and slot 13 holds 600 - 12 *
                        // 46.15 = 46.2.
                        this.txtValor1.Text = (novo / 13).ToString();
                        this.txtValor2.Text = (novo / 13).ToString();
                        this.txtValor3.Text = (novo / 13).ToString();
                        this.txtValor4.Text = (novo / 13).ToString();
                        this.txtValor5.Text = (novo / 13).ToString();
                        this.txtValor6.Text = (novo / 13).ToString();
                        this.txtValor7.Text = (novo / 13).ToString();
                        this.txtValor8.Text = (novo / 13).ToString();
                        this.txtValor9.Text = (novo / 13).ToString();
                        this.txtValor10.Text = (novo / 13).ToString();
                        this.txtValor11.Text = (novo / 13).ToString();
                        this.txtValor12.Text = (novo / 13).ToString();
                        this.txtValor13.Text = (novo / 13).ToString();

                    }

                    // Fourteen dates give 600 / 14 per slot.
                    if (txtDt14.Text.Trim().Length == 10)
                    {

                        // After rounding, slots 1 to 13 hold 42.86 and slot 14 holds 600 - 13 *
                        // 42.86 = 42.82.
                        this.txtValor1.Text = (novo / 14).ToString();
                        this.txtValor2.Text = (novo / 14).ToString();
                        this.txtValor3.Text = (novo / 14).ToString();
                        this.txtValor4.Text = (novo / 14).ToString();
                        this.txtValor5.Text = (novo / 14).ToString();
                        this.txtValor6.Text = (novo / 14).ToString();
                        this.txtValor7.Text = (novo / 14).ToString();
                        this.txtValor8.Text = (novo / 14).ToString();
                        this.txtValor9.Text = (novo / 14).ToString();
                        this.txtValor10.Text = (novo / 14).ToString();
                        this.txtValor11.Text = (novo / 14).ToString();
                        this.txtValor12.Text = (novo / 14).ToString();
                        this.txtValor13.Text = (novo / 14).ToString();
                        this.txtValor14.Text = (novo / 14).ToString();

                    }

                    // Fifteen dates give 600 / 15 = 40 per slot.
                    if (txtDt15.Text.Trim().Length == 10)
                    {

                        // 600 gives exactly 40 per slot. For 601 the share would round to 40.07
                        // and the last slot would take 601 - 14 * 40.07 = 40.02.
                        this.txtValor1.Text = (novo / 15).ToString();
                        this.txtValor2.Text = (novo / 15).ToString();
                        this.txtValor3.Text = (novo / 15).ToString();
                        this.txtValor4.Text = (novo / 15).ToString();
                        this.txtValor5.Text = (novo / 15).ToString();
                        this.txtValor6.Text = (novo / 15).ToString();
                        this.txtValor7.Text = (novo / 15).ToString();
                        this.txtValor8.Text = (novo / 15).ToString();
                        this.txtValor9.Text = (novo / 15).ToString();
                        this.txtValor10.Text = (novo / 15).ToString();
                        this.txtValor11.Text = (novo / 15).ToString();
                        this.txtValor12.Text = (novo / 15).ToString();
                        this.txtValor13.Text = (novo / 15).ToString();
                        this.txtValor14.Text = (novo / 15).ToString();
                        this.txtValor15.Text = (novo / 15).ToString();

                    }

                    // Sixteen dates give 600 / 16 = 37.5 per slot.
                    if (txtDt16.Text.Trim().Length == 10)
                    {

                        // 37.5 is already exact to cents, so rounding keeps it, and each of the
                        // sixteen boxes shows the text 37.5.
                        this.txtValor1.Text = (novo / 16).ToString();
                        this.txtValor2.Text = (novo / 16).ToString();
                        this.txtValor3.Text = (novo / 16).ToString();
                        this.txtValor4.Text = (novo / 16).ToString();
                        this.txtValor5.Text = (novo / 16).ToString();
                        this.txtValor6.Text = (novo / 16).ToString();
                        this.txtValor7.Text = (novo / 16).ToString();
                        this.txtValor8.Text = (novo / 16).ToString();
                        this.txtValor9.Text = (novo / 16).ToString();
                        this.txtValor10.Text = (novo / 16).ToString();
                        this.txtValor11.Text = (novo / 16).ToString();
                        this.txtValor12.Text = (novo / 16).ToString();
                        this.txtValor13.Text = (novo / 16).ToString();
                        this.txtValor14.Text = (novo / 16).ToString();
                        this.txtValor15.Text = (novo / 16).ToString();
                        this.txtValor16.Text = (novo / 16).ToString();

                    }

                    // Seventeen dates give 600 / 17 per slot.
                    if (txtDt17.Text.Trim().Length == 10)
                    {

                        // After rounding, slots 1 to 16 hold 35.29 and slot 17 holds 600 - 16 *
                        // 35.29 = 35.36. The gap from the others is sixteen times the rounding
                        // error of one share.
                        this.txtValor1.Text = (novo / 17).ToString();
                        this.txtValor2.Text = (novo / 17).ToString();
                        this.txtValor3.Text = (novo / 17).ToString();
                        this.txtValor4.Text = (novo / 17).ToString();
                        this.txtValor5.Text = (novo / 17).ToString();
                        this.txtValor6.Text = (novo / 17).ToString();
                        this.txtValor7.Text = (novo / 17).ToString();
                        this.txtValor8.Text = (novo / 17).ToString();
                        this.txtValor9.Text = (novo / 17).ToString();
                        this.txtValor10.Text = (novo / 17).ToString();
                        this.txtValor11.Text = (novo / 17).ToString();
                        this.txtValor12.Text = (novo / 17).ToString();
                        this.txtValor13.Text = (novo / 17).ToString();
                        this.txtValor14.Text = (novo / 17).ToString();
                        this.txtValor15.Text = (novo / 17).ToString();
                        this.txtValor16.Text = (novo / 17).ToString();
                        this.txtValor17.Text = (novo / 17).ToString();
                    }

                    // Eighteen dates give 600 / 18 per slot.
                    if (txtDt18.Text.Trim().Length == 10)
                    {

                        // After rounding, slots 1 to 17 hold 33.33 and slot 18 holds 600 - 17 *
                        // 33.33 = 33.39. The difference the last slot absorbs grows with the
                        // number of slots.
                        this.txtValor1.Text = (novo / 18).ToString();
                        this.txtValor2.Text = (novo / 18).ToString();
                        this.txtValor3.Text = (novo / 18).ToString();
                        this.txtValor4.Text = (novo / 18).ToString();
                        this.txtValor5.Text = (novo / 18).ToString();
                        this.txtValor6.Text = (novo / 18).ToString();
                        this.txtValor7.Text = (novo / 18).ToString();
                        this.txtValor8.Text = (novo / 18).ToString();
                        this.txtValor9.Text = (novo / 18).ToString();
                        this.txtValor10.Text = (novo / 18).ToString();
                        this.txtValor11.Text = (novo / 18).ToString();
                        this.txtValor12.Text = (novo / 18).ToString();
                        this.txtValor13.Text = (novo / 18).ToString();
                        this.txtValor14.Text = (novo / 18).ToString();
                        this.txtValor15.Text = (novo / 18).ToString();
                        this.txtValor16.Text = (novo / 18).ToString();
                        this.txtValor17.Text = (novo / 18).ToString();
                        this.txtValor18.Text = (novo / 18).ToString();

                    }

                    // Nineteen dates give 600 / 19 per slot.
                    if (txtDt19.Text.Trim().Length == 10)
                    {

                        // After rounding, slots 1 to 18 hold 31.58 and slot 19 holds 600 - 18 *
                        // 31.58 = 31.56. Here the share was rounded up, so the last slot is
                        // smaller.
                        this.txtValor1.Text = (novo / 19).ToString();
                        this.txtValor2.Text = (novo / 19).ToString();
                        this.txtValor3.Text = (novo / 19).ToString();
                        this.txtValor4.Text = (novo / 19).ToString();
                        this.txtValor5.Text = (novo / 19).ToString();
                        this.txtValor6.Text = (novo / 19).ToString();
                        this.txtValor7.Text = (novo / 19).ToString();
                        this.txtValor8.Text = (novo / 19).ToString();
                        this.txtValor9.Text = (novo / 19).ToString();
                        this.txtValor10.Text = (novo / 19).ToString();
                        this.txtValor11.Text = (novo / 19).ToString();
                        this.txtValor12.Text = (novo / 19).ToString();
                        this.txtValor13.Text = (novo / 19).ToString();
                        this.txtValor14.Text = (novo / 19).ToString();
                        this.txtValor15.Text = (novo / 19).ToString();
                        this.txtValor16.Text = (novo / 19).ToString();
                        this.txtValor17.Text = (novo / 19).ToString();
                        this.txtValor18.Text = (novo / 19).ToString();
                        this.txtValor19.Text = (novo / 19).ToString();
                    }

                    // Twenty dates give 600 / 20 = 30 per slot.
                    if (txtDt20.Text.Trim().Length == 10)
                    {

                        // Twenty slots of 30 sum exactly to 600, so every slot, including the
                        // last, ends at 30.
                        this.txtValor1.Text = (novo / 20).ToString();
                        this.txtValor2.Text = (novo / 20).ToString();
                        this.txtValor3.Text = (novo / 20).ToString();
                        this.txtValor4.Text = (novo / 20).ToString();
                        this.txtValor5.Text = (novo / 20).ToString();
                        this.txtValor6.Text = (novo / 20).ToString();
                        this.txtValor7.Text = (novo / 20).ToString();
                        this.txtValor8.Text = (novo / 20).ToString();
                        this.txtValor9.Text = (novo / 20).ToString();
                        this.txtValor10.Text = (novo / 20).ToString();
                        this.txtValor11.Text = (novo / 20).ToString();
                        this.txtValor12.Text = (novo / 20).ToString();
                        this.txtValor13.Text = (novo / 20).ToString();
                        this.txtValor14.Text = (novo / 20).ToString();
                        this.txtValor15.Text = (novo / 20).ToString();
                        this.txtValor16.Text = (novo / 20).ToString();
                        this.txtValor17.Text = (novo / 20).ToString();
                        this.txtValor18.Text = (novo / 20).ToString();
                        this.txtValor19.Text = (novo / 20).ToString();
                        this.txtValor20.Text = (novo / 20).ToString();
                    }

                    // Twenty-one dates give 600 / 21 per slot.
                    if (txtDt21.Text.Trim().Length == 10)
                    {

                        // After rounding, slots 1 to 20 hold 28.57 and slot 21 holds 600 - 20 *
                        // 28.57 = 28.6.
                        this.txtValor1.Text = (novo / 21).ToString();
                        this.txtValor2.Text = (novo / 21).ToString();
                        this.txtValor3.Text = (novo / 21).ToString();
                        this.txtValor4.Text = (novo / 21).ToString();
                        this.txtValor5.Text = (novo / 21).ToString();
                        this.txtValor6.Text = (novo / 21).ToString();
                        this.txtValor7.Text = (novo / 21).ToString();
                        this.txtValor8.Text = (novo / 21).ToString();
                        this.txtValor9.Text = (novo / 21).ToString();
                        this.txtValor10.Text = (novo / 21).ToString();
                        this.txtValor11.Text = (novo / 21).ToString();
                        this.txtValor12.Text = (novo / 21).ToString();
                        this.txtValor13.Text = (novo / 21).ToString();
                        this.txtValor14.Text = (novo / 21).ToString();
                        this.txtValor15.Text = (novo / 21).ToString();
                        this.txtValor16.Text = (novo / 21).ToString();
                        this.txtValor17.Text = (novo / 21).ToString();
                        this.txtValor18.Text = (novo / 21).ToString();
                        this.txtValor19.Text = (novo / 21).ToString();
                        this.txtValor20.Text = (novo / 21).ToString();
                        this.txtValor21.Text = (novo / 21).ToString();
                    }

                    // Twenty-two dates give 600 / 22 per slot.
                    if (txtDt22.Text.Trim().Length == 10)
                    {

                        // After rounding, slots 1 to 21 hold 27.27 and slot 22 holds 600 - 21 *
                        // 27.27 = 27.33.
                        this.txtValor1.Text = (novo / 22).ToString();
                        this.txtValor2.Text = (novo / 22).ToString();
                        this.txtValor3.Text = (novo / 22).ToString();
                        this.txtValor4.Text = (novo / 22).ToString();
                        this.txtValor5.Text = (novo / 22).ToString();
                        this.txtValor6.Text = (novo / 22).ToString();
                        this.txtValor7.Text = (novo / 22).ToString();
                        this.txtValor8.Text = (novo / 22).ToString();
                        this.txtValor9.Text = (novo / 22).ToString();
                        this.txtValor10.Text = (novo / 22).ToString();
                        this.txtValor11.Text = (novo / 22).ToString();
                        this.txtValor12.Text = (novo / 22).ToString();
                        this.txtValor13.Text = (novo / 22).ToString();
                        this.txtValor14.Text = (novo / 22).ToString();
                        this.txtValor15.Text = (novo / 22).ToString();
                        this.txtValor16.Text = (novo / 22).ToString();
                        this.txtValor17.Text = (novo / 22).ToString();
                        this.txtValor18.Text = (novo / 22).ToString();
                        this.txtValor19.Text = (novo / 22).ToString();
                        this.txtValor20.Text = (novo / 22).ToString();
                        this.txtValor21.Text = (novo / 22).ToString();
                        this.txtValor22.Text = (novo / 22).ToString();
                    }

                    // Twenty-three dates give 600 / 23 per slot.
                    if (txtDt23.Text.Trim().Length == 10)
                    {

                        // After rounding, slots 1 to 22 hold 26.09 and slot 23 holds 600 - 22 *
                        // 26.09 = 26.02.
                        this.txtValor1.Text = (novo / 23).ToString();
                        this.txtValor2.Text = (novo / 23).ToString();
                        this.txtValor3.Text = (novo / 23).ToString();
                        this.txtValor4.Text = (novo / 23).ToString();
                        this.txtValor5.Text = (novo / 23).ToString();
                        this.txtValor6.Text = (novo / 23).ToString();
                        this.txtValor7.Text = (novo / 23).ToString();
                        this.txtValor8.Text = (novo / 23).ToString();
                        this.txtValor9.Text = (novo / 23).ToString();
                        this.txtValor10.Text = (novo / 23).ToString();
                        this.txtValor11.Text = (novo / 23).ToString();
                        this.txtValor12.Text = (novo / 23).ToString();
                        this.txtValor13.Text = (novo / 23).ToString();
                        this.txtValor14.Text = (novo / 23).ToString();
                        this.txtValor15.Text = (novo / 23).ToString();
                        this.txtValor16.Text = (novo / 23).ToString();
                        this.txtValor17.Text = (novo / 23).ToString();
                        this.txtValor18.Text = (novo / 23).ToString();
                        this.txtValor19.Text = (novo / 23).ToString();
                        this.txtValor20.Text = (novo / 23).ToString();
                        this.txtValor21.Text = (novo / 23).ToString();
                        this.txtValor22.Text = (novo / 23).ToString();
                        this.txtValor23.Text = (novo / 23).ToString();
                    }

                    // This block runs last, so when date 24 is filled it overrides every earlier
                    // block. All twenty-four values hold novo / 24, for example 600 / 24 = 25.
                    // There is no slot beyond twenty-four, so a plan can never have more
                    // instalments than this.
                    if (txtDt24.Text.Trim().Length == 10)
                    {

                        // 600 splits into exactly 25 per slot, and the rounding loop keeps all
                        // twenty-four at 25. Only the rounding loop writes to these boxes after
                        // this block.
                        this.txtValor1.Text = (novo / 24).ToString();
                        this.txtValor2.Text = (novo / 24).ToString();
                        this.txtValor3.Text = (novo / 24).ToString();
                        this.txtValor4.Text = (novo / 24).ToString();
                        this.txtValor5.Text = (novo / 24).ToString();
                        this.txtValor6.Text = (novo / 24).ToString();
                        this.txtValor7.Text = (novo / 24).ToString();
                        this.txtValor8.Text = (novo / 24).ToString();
                        this.txtValor9.Text = (novo / 24).ToString();
                        this.txtValor10.Text = (novo / 24).ToString();
                        this.txtValor11.Text = (novo / 24).ToString();
                        this.txtValor12.Text = (novo / 24).ToString();
                        this.txtValor13.Text = (novo / 24).ToString();
                        this.txtValor14.Text = (novo / 24).ToString();
                        this.txtValor15.Text = (novo / 24).ToString();
                        this.txtValor16.Text = (novo / 24).ToString();
                        this.txtValor17.Text = (novo / 24).ToString();
                        this.txtValor18.Text = (novo / 24).ToString();
                        this.txtValor19.Text = (novo / 24).ToString();
                        this.txtValor20.Text = (novo / 24).ToString();
                        this.txtValor21.Text = (novo / 24).ToString();
                        this.txtValor22.Text = (novo / 24).ToString();
                        this.txtValor23.Text = (novo / 24).ToString();
                        this.txtValor24.Text = (novo / 24).ToString();
                    }

                    // The shares are rounded to cents, and the last one takes what the rounding
                    // leaves, so they sum back to novo. For example, 100 / 3 gives 33.33, 33.33
                    // and 33.34.
                    MaskedTextBox[] datas = { txtDt1, txtDt2, txtDt3, txtDt4, txtDt5, txtDt6, txtDt7, txtDt8, txtDt9, txtDt10, txtDt11, txtDt12, txtDt13, txtDt14, txtDt15, txtDt16, txtDt17, txtDt18, txtDt19, txtDt20, txtDt21, txtDt22, txtDt23, txtDt24 };
                    // The two arrays pair by index, so datas[i] is the due date for valores[i].
                    // Both must list the boxes in the same numbered order, or a share would land
                    // beside the wrong date.
                    NumericBox.NumericBox[] valores = { txtValor1, txtValor2, txtValor3, txtValor4, txtValor5, txtValor6, txtValor7, txtValor8, txtValor9, txtValor10, txtValor11, txtValor12, txtValor13, txtValor14, txtValor15, txtValor16, txtValor17, txtValor18, txtValor19, txtValor20, txtValor21, txtValor22, txtValor23, txtValor24 };
                    // n ends as the number of the highest filled due date. It is 0 when no date is
                    // filled, and then the next loop does not run and no value box is changed at
                    // all.
                    int n = 0;
                    // Every one of the twenty-four dates is checked, using the same ten-character
                    // test as the blocks above.
                    for (int i = 0; i < datas.Length; i++)
                        if (datas[i].Text.Trim().Length == 10) n = i + 1;
                    // Slots 1 to n - 1 get novo / n rounded to two places. Slot n gets novo minus
                    // those n - 1 rounded shares, rounded again to clear floating-point noise left
                    // by the subtraction. The result replaces the unrounded text written above. n
                    // is at least 1 inside this loop, so the division never uses zero.
                    for (int i = 0; i < n; i++)
                        valores[i].Text = (i < n - 1 ? Math.Round(novo / n, 2) : Math.Round(novo - (n - 1) * Math.Round(novo / n, 2), 2)).ToString();
                }

            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is logged through con before
                // the message box is shown. Logging therefore happens even if the user dismisses
                // the box at once.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The message box blocks until the user presses OK. Any instalment values written
                // before the exception stay on screen, because nothing is rolled back.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
