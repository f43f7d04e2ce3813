/*
 * Recomputes the installment boxes of this form when the user leaves the first installment box.
 * The handler reads the grand total and may first subtract the IPI amount, depending on
 * objCondic.c_ipidupl. It then subtracts the first installment and spreads the rest evenly over
 * boxes 2 onward. The number of boxes that share the balance is set by the highest-numbered box,
 * from 3 to 24, that already holds a positive value, and somaCents is then called for that box.
 * Any parse or other exception is logged through NG_Funcoes.gravaErro with the form's connection
 * and is also shown to the user.
 */
using System;
using System.Windows.Forms;
using NEGOCIO;
using NumericBox;

namespace BRISATEC.FATURAMENTO
{

    public partial class emite_NFeAgrupaPedido : Form
    {
        /// <summary>
        /// Runs when focus leaves txtValor1. It writes only boxes 2 to 24; the total, IPI and first
        /// installment boxes are read but never changed. When the balance comes out zero or
        /// negative, for example when the first installment equals or exceeds the total, no box is
        /// touched and boxes 2 onward keep whatever values they held.
        /// </summary>
        private void txtValor1_Leave(object sender, EventArgs e)
        {
            try
            {
                // v_tot starts as the grand total and is reduced step by step to the balance that
                // boxes 2 onward must cover.
                double v_tot = Convert.ToDouble(txtTotal.Text);
                // Only the exact, case-sensitive string "N" removes IPI from the amount to split;
                // any other value, null included, keeps IPI inside the installments. Example: a
                // total of 1100 with IPI 100 and "N" leaves 1000 to share.
                if (objCondic.c_ipidupl == "N") v_tot -= Convert.ToDouble(txtIpi.Text);
                // The first installment is whatever the user just typed. It is not checked for
                // being positive or for staying below the total.
                double v_fat = Convert.ToDouble(txtValor1.Text);
                // Rounding to two decimals removes floating-point noise from the subtraction, so
                // 1000 - 300.1 becomes 699.9 rather than a long fraction. The divided shares
                // written later are not rounded, so they can carry many decimals.
                v_tot = Math.Round(v_tot - v_fat, 2);
                // A zero or negative balance skips all redistribution.
                if (v_tot > 0)
                {
                    // With one remaining installment the whole balance goes to box 2. This stays
                    // the final result when no box from 3 to 24 holds a positive value.
                    txtValor2.Text = v_tot.ToString();
                    // Block k writes only boxes 2 to k, so each later test reads a box that no
                    // earlier block has written and sees the value the user left there. Blocks run
                    // in order and each match overwrites the previous split, so the highest
                    // positive box wins. Boxes between it and box 2 need not be positive; a zero
                    // box below the winner is filled too.
                    if (Convert.ToDouble(txtValor3.Text) > 0)
                    {
                        // Two shares over boxes 2 and 3. Example: a balance of 700 gives 350 in
                        // each.
                        txtValor2.Text = (v_tot / 2).ToString();
                        txtValor3.Text = (v_tot / 2).ToString();

                        // somaCents receives the number of the last box in the split and that box
                        // itself. What it changes in the shares is defined outside this handler.
                        somaCents(3, txtValor3);
                    }
                    // Three shares over boxes 2 to 4. Example: a balance of 100 gives an unrounded
                    // 33.333... in each box before somaCents runs, because the share is never
                    // rounded here.
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 3).ToString();
                        txtValor3.Text = (v_tot / 3).ToString();
                        txtValor4.Text = (v_tot / 3).ToString();
                        somaCents(4, txtValor4);
                    }
                    // Four shares over boxes 2 to 5. The divisor is always one less than the
                    // number of the box tested, because box 1 is kept out of the split.
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 4).ToString();
                        txtValor3.Text = (v_tot / 4).ToString();
                        txtValor4.Text = (v_tot / 4).ToString();
                        txtValor5.Text = (v_tot / 4).ToString();
                        somaCents(5, txtValor5);
                    }
                    // Five shares over boxes 2 to 6. Example: a balance of 1000 gives 200 in each,
                    // an even split with no fractional share.
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 5).ToString();
                        txtValor3.Text = (v_tot / 5).ToString();
                        txtValor4.Text = (v_tot / 5).ToString();
                        txtValor5.Text = (v_tot / 5).ToString();
                        txtValor6.Text = (v_tot / 5).ToString();
                        somaCents(6, txtValor6);
                    }
                    // Six shares over boxes 2 to 7. Example: a balance of 600 gives 100 each. If
                    // box 5 was zero but box 7 positive, the block for box 5 is skipped, yet this
                    // block still fills box 5.
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 6).ToString();
                        txtValor3.Text = (v_tot / 6).ToString();
                        txtValor4.Text = (v_tot / 6).ToString();
                        txtValor5.Text = (v_tot / 6).ToString();
                        txtValor6.Text = (v_tot / 6).ToString();
                        txtValor7.Text = (v_tot / 6).ToString();
                        somaCents(7, txtValor7);
                    }
                    // Seven shares over boxes 2 to 8. Example: a balance of 700 gives 100 each,
                    // while 1000 gives 142.857... each.
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 7).ToString();
                        txtValor3.Text = (v_tot / 7).ToString();
                        txtValor4.Text = (v_tot / 7).ToString();
                        txtValor5.Text = (v_tot / 7).ToString();
                        txtValor6.Text = (v_tot / 7).ToString();
                        txtValor7.Text = (v_tot / 7).ToString();
                        txtValor8.Text = (v_tot / 7).ToString();
                        somaCents(8, txtValor8);
                    }
                    // Eight shares over boxes 2 to 9. Example: a balance of 1000 gives 125 each.
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 8).ToString();
                        txtValor3.Text = (v_tot / 8).ToString();
                        txtValor4.Text = (v_tot / 8).ToString();
                        txtValor5.Text = (v_tot / 8).ToString();
                        txtValor6.Text = (v_tot / 8).ToString();
                        txtValor7.Text = (v_tot / 8).ToString();
                        txtValor8.Text = (v_tot / 8).ToString();
                        txtValor9.Text = (v_tot / 8).ToString();
                        somaCents(9, txtValor9);
                    }
                    // Nine shares over boxes 2 to 10. Example: a balance of 900 gives 100 each.
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 9).ToString();
                        txtValor3.Text = (v_tot / 9).ToString();
                        txtValor4.Text = (v_tot / 9).ToString();
                        txtValor5.Text = (v_tot / 9).ToString();
                        txtValor6.Text = (v_tot / 9).ToString();
                        txtValor7.Text = (v_tot / 9).ToString();
                        txtValor8.Text = (v_tot / 9).ToString();
                        txtValor9.Text = (v_tot / 9).ToString();
                        txtValor10.Text = (v_tot / 9).ToString();
                        somaCents(10, txtValor10);
                    }
                    // Ten shares over boxes 2 to 11. Example: a balance of 1234.50 gives 123.45
                    // each.
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 10).ToString();
                        txtValor3.Text = (v_tot / 10).ToString();
                        txtValor4.Text = (v_tot / 10).ToString();
                        txtValor5.Text = (v_tot / 10).ToString();
                        txtValor6.Text = (v_tot / 10).ToString();
                        txtValor7.Text = (v_tot / 10).ToString();
                        txtValor8.Text = (v_tot / 10).ToString();
                        txtValor9.Text = (v_tot / 10).ToString();
                        txtValor10.Text = (v_tot / 10).ToString();
                        txtValor11.Text = (v_tot / 10).ToString();
                        somaCents(11, txtValor11);
                    }
                    // Eleven shares over boxes 2 to 12. Example: a balance of 1100 gives 100 each,
                    // while 1000 gives 90.909... each.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 11).ToString();
                        txtValor3.Text = (v_tot / 11).ToString();
                        txtValor4.Text = (v_tot / 11).ToString();
                        txtValor5.Text = (v_tot / 11).ToString();
                        txtValor6.Text = (v_tot / 11).ToString();
                        txtValor7.Text = (v_tot / 11).ToString();
                        txtValor8.Text = (v_tot / 11).ToString();
                        txtValor9.Text = (v_tot / 11).ToString();
                        txtValor10.Text = (v_tot / 11).ToString();
                        txtValor11.Text = (v_tot / 11).ToString();
                        txtValor12.Text = (v_tot / 11).ToString();
                        somaCents(12, txtValor12);
                    }
                    // Twelve shares over boxes 2 to 13. Example: a balance of 1200 gives 100 each,
                    // while 1000 gives 83.333... each.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 12).ToString();
                        txtValor3.Text = (v_tot / 12).ToString();
                        txtValor4.Text = (v_tot / 12).ToString();
                        txtValor5.Text = (v_tot / 12).ToString();
                        txtValor6.Text = (v_tot / 12).ToString();
                        txtValor7.Text = (v_tot / 12).ToString();
                        txtValor8.Text = (v_tot / 12).ToString();
                        txtValor9.Text = (v_tot / 12).ToString();
                        txtValor10.Text = (v_tot / 12).ToString();
                        txtValor11.Text = (v_tot / 12).ToString();
                        txtValor12.Text = (v_tot / 12).ToString();
                        txtValor13.Text = (v_tot / 12).ToString();
                        somaCents(13, txtValor13);
                    }
                    // Thirteen shares over boxes 2 to 14. Example: a balance of 1300 gives 100
                    // each.
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 13).ToString();
                        txtValor3.Text = (v_tot / 13).ToString();
                        txtValor4.Text = (v_tot / 13).ToString();
                        txtValor5.Text = (v_tot / 13).ToString();
                        txtValor6.Text = (v_tot / 13).ToString();
                        txtValor7.Text = (v_tot / 13).ToString();
                        txtValor8.Text = (v_tot / 13).ToString();
                        txtValor9.Text = (v_tot / 13).ToString();
                        txtValor10.Text = (v_tot / 13).ToString();
                        txtValor11.Text = (v_tot / 13).ToString();
                        txtValor12.Text = (v_tot / 13).ToString();
                        txtValor13.Text = (v_tot / 13).ToString();
                        txtValor14.Text = (v_tot / 13).ToString();
                        somaCents(14, txtValor14);
                    }
                    // Fourteen shares over boxes 2 to 15. Example: a balance of 700 gives 50 each.
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 14).ToString();
                        txtValor3.Text = (v_tot / 14).ToString();
                        txtValor4.Text = (v_tot / 14).ToString();
                        txtValor5.Text = (v_tot / 14).ToString();
                        txtValor6.Text = (v_tot / 14).ToString();
                        txtValor7.Text = (v_tot / 14).ToString();
                        txtValor8.Text = (v_tot / 14).ToString();
                        txtValor9.Text = (v_tot / 14).ToString();
                        txtValor10.Text = (v_tot / 14).ToString();
                        txtValor11.Text = (v_tot / 14).ToString();
                        txtValor12.Text = (v_tot / 14).ToString();
                        txtValor13.Text = (v_tot / 14).ToString();
                        txtValor14.Text = (v_tot / 14).ToString();
                        txtValor15.Text = (v_tot / 14).ToString();
                        somaCents(15, txtValor15);
                    }
                    // Fifteen shares over boxes 2 to 16. Example: a balance of 1500 gives 100
                    // each.
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 15).ToString();
                        txtValor3.Text = (v_tot / 15).ToString();
                        txtValor4.Text = (v_tot / 15).ToString();
                        txtValor5.Text = (v_tot / 15).ToString();
                        txtValor6.Text = (v_tot / 15).ToString();
                        txtValor7.Text = (v_tot / 15).ToString();
                        txtValor8.Text = (v_tot / 15).ToString();
                        txtValor9.Text = (v_tot / 15).ToString();
                        txtValor10.Text = (v_tot / 15).ToString();
                        txtValor11.Text = (v_tot / 15).ToString();
                        txtValor12.Text = (v_tot / 15).ToString();
                        txtValor13.Text = (v_tot / 15).ToString();
                        txtValor14.Text = (v_tot / 15).ToString();
                        txtValor15.Text = (v_tot / 15).ToString();
                        txtValor16.Text = (v_tot / 15).ToString();
                        somaCents(16, txtValor16);
                    }
                    // Sixteen shares over boxes 2 to 17. Example: a balance of 400 gives 25 each.
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 16).ToString();
                        txtValor3.Text = (v_tot / 16).ToString();
                        txtValor4.Text = (v_tot / 16).ToString();
                        txtValor5.Text = (v_tot / 16).ToString();
                        txtValor6.Text = (v_tot / 16).ToString();
                        txtValor7.Text = (v_tot / 16).ToString();
                        txtValor8.Text = (v_tot / 16).ToString();
                        txtValor9.Text = (v_tot / 16).ToString();
                        txtValor10.Text = (v_tot / 16).ToString();
                        txtValor11.Text = (v_tot / 16).ToString();
                        txtValor12.Text = (v_tot / 16).ToString();
                        txtValor13.Text = (v_tot / 16).ToString();
                        txtValor14.Text = (v_tot / 16).ToString();
                        txtValor15.Text = (v_tot / 16).ToString();
                        txtValor16.Text = (v_tot / 16).ToString();
                        txtValor17.Text = (v_tot / 16).ToString();
                        somaCents(17, txtValor17);
                    }
                    // Seventeen shares over boxes 2 to 18. Example: a balance of 1700 gives 100
                    // each.
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 17).ToString();
                        txtValor3.Text = (v_tot / 17).ToString();
                        txtValor4.Text = (v_tot / 17).ToString();
                        txtValor5.Text = (v_tot / 17).ToString();
                        txtValor6.Text = (v_tot / 17).ToString();
                        txtValor7.Text = (v_tot / 17).ToString();
                        txtValor8.Text = (v_tot / 17).ToString();
                        txtValor9.Text = (v_tot / 17).ToString();
                        txtValor10.Text = (v_tot / 17).ToString();
                        txtValor11.Text = (v_tot / 17).ToString();
                        txtValor12.Text = (v_tot / 17).ToString();
                        txtValor13.Text = (v_tot / 17).ToString();
                        txtValor14.Text = (v_tot / 17).ToString();
                        txtValor15.Text = (v_tot / 17).ToString();
                        txtValor16.Text = (v_tot / 17).ToString();
                        txtValor17.Text = (v_tot / 17).ToString();
                        txtValor18.Text = (v_tot / 17).ToString();
                        somaCents(18, txtValor18);
                    }
                    // Eighteen shares over boxes 2 to 19. Example: a balance of 900 gives 50 each.
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 18).ToString();
                        txtValor3.Text = (v_tot / 18).ToString();
                        txtValor4.Text = (v_tot / 18).ToString();
                        txtValor5.Text = (v_tot / 18).ToString();
                        txtValor6.Text = (v_tot / 18).ToString();
                        txtValor7.Text = (v_tot / 18).ToString();
                        txtValor8.Text = (v_tot / 18).ToString();
                        txtValor9.Text = (v_tot / 18).ToString();
                        txtValor10.Text = (v_tot / 18).ToString();
                        txtValor11.Text = (v_tot / 18).ToString();
                        txtValor12.Text = (v_tot / 18).ToString();
                        txtValor13.Text = (v_tot / 18).ToString();
                        txtValor14.Text = (v_tot / 18).ToString();
                        txtValor15.Text = (v_tot / 18).ToString();
                        txtValor16.Text = (v_tot / 18).ToString();
                        txtValor17.Text = (v_tot / 18).ToString();
                        txtValor18.Text = (v_tot / 18).ToString();
                        txtValor19.Text = (v_tot / 18).ToString();
                        somaCents(19, txtValor19);
                    }
                    // Nineteen shares over boxes 2 to 20. Example: a balance of 1900 gives 100
                    // each, while 1000 gives 52.631... each.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 19).ToString();
                        txtValor3.Text = (v_tot / 19).ToString();
                        txtValor4.Text = (v_tot / 19).ToString();
                        txtValor5.Text = (v_tot / 19).ToString();
                        txtValor6.Text = (v_tot / 19).ToString();
                        txtValor7.Text = (v_tot / 19).ToString();
                        txtValor8.Text = (v_tot / 19).ToString();
                        txtValor9.Text = (v_tot / 19).ToString();
                        txtValor10.Text = (v_tot / 19).ToString();
                        txtValor11.Text = (v_tot / 19).ToString();
                        txtValor12.Text = (v_tot / 19).ToString();
                        txtValor13.Text = (v_tot / 19).ToString();
                        txtValor14.Text = (v_tot / 19).ToString();
                        txtValor15.Text = (v_tot / 19).ToString();
                        txtValor16.Text = (v_tot / 19).ToString();
                        txtValor17.Text = (v_tot / 19).ToString();
                        txtValor18.Text = (v_tot / 19).ToString();
                        txtValor19.Text = (v_tot / 19).ToString();
                        txtValor20.Text = (v_tot / 19).ToString();
                        somaCents(20, txtValor20);
                    }
                    // Twenty shares over boxes 2 to 21. Example: a balance of 1000 gives 50 each.
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 20).ToString();
                        txtValor3.Text = (v_tot / 20).ToString();
                        txtValor4.Text = (v_tot / 20).ToString();
                        txtValor5.Text = (v_tot / 20).ToString();
                        txtValor6.Text = (v_tot / 20).ToString();
                        txtValor7.Text = (v_tot / 20).ToString();
                        txtValor8.Text = (v_tot / 20).ToString();
                        txtValor9.Text = (v_tot / 20).ToString();
                        txtValor10.Text = (v_tot / 20).ToString();
                        txtValor11.Text = (v_tot / 20).ToString();
                        txtValor12.Text = (v_tot / 20).ToString();
                        txtValor13.Text = (v_tot / 20).ToString();
                        txtValor14.Text = (v_tot / 20).ToString();
                        txtValor15.Text = (v_tot / 20).ToString();
                        txtValor16.Text = (v_tot / 20).ToString();
                        txtValor17.Text = (v_tot / 20).ToString();
                        txtValor18.Text = (v_tot / 20).ToString();
                        txtValor19.Text = (v_tot / 20).ToString();
                        txtValor20.Text = (v_tot / 20).ToString();
                        txtValor21.Text = (v_tot / 20).ToString();
                        somaCents(21, txtValor21);
                    }
                    // Twenty-one shares over boxes 2 to 22. Example: a balance of 2100 gives 100
                    // each.
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 21).ToString();
                        txtValor3.Text = (v_tot / 21).ToString();
                        txtValor4.Text = (v_tot / 21).ToString();
                        txtValor5.Text = (v_tot / 21).ToString();
                        txtValor6.Text = (v_tot / 21).ToString();
                        txtValor7.Text = (v_tot / 21).ToString();
                        txtValor8.Text = (v_tot / 21).ToString();
                        txtValor9.Text = (v_tot / 21).ToString();
                        txtValor10.Text = (v_tot / 21).ToString();
                        txtValor11.Text = (v_tot / 21).ToString();
                        txtValor12.Text = (v_tot / 21).ToString();
                        txtValor13.Text = (v_tot / 21).ToString();
                        txtValor14.Text = (v_tot / 21).ToString();
                        txtValor15.Text = (v_tot / 21).ToString();
                        txtValor16.Text = (v_tot / 21).ToString();
                        txtValor17.Text = (v_tot / 21).ToString();
                        txtValor18.Text = (v_tot / 21).ToString();
                        txtValor19.Text = (v_tot / 21).ToString();
                        txtValor20.Text = (v_tot / 21).ToString();
                        txtValor21.Text = (v_tot / 21).ToString();
                        txtValor22.Text = (v_tot / 21).ToString();
                        somaCents(22, txtValor22);
                    }
                    // Twenty-two shares over boxes 2 to 23. Example: a balance of 1100 gives 50
                    // each.
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 22).ToString();
                        txtValor3.Text = (v_tot / 22).ToString();
                        txtValor4.Text = (v_tot / 22).ToString();
                        txtValor5.Text = (v_tot / 22).ToString();
                        txtValor6.Text = (v_tot / 22).ToString();
                        txtValor7.Text = (v_tot / 22).ToString();
                        txtValor8.Text = (v_tot / 22).ToString();
                        txtValor9.Text = (v_tot / 22).ToString();
                        txtValor10.Text = (v_tot / 22).ToString();
                        txtValor11.Text = (v_tot / 22).ToString();
                        txtValor12.Text = (v_tot / 22).ToString();
                        txtValor13.Text = (v_tot / 22).ToString();
                        txtValor14.Text = (v_tot / 22).ToString();
                        txtValor15.Text = (v_tot / 22).ToString();
                        txtValor16.Text = (v_tot / 22).ToString();
                        txtValor17.Text = (v_tot / 22).ToString();
                        txtValor18.Text = (v_tot / 22).ToString();
                        txtValor19.Text = (v_tot / 22).ToString();
                        txtValor20.Text = (v_tot / 22).ToString();
                        txtValor21.Text = (v_tot / 22).ToString();
                        txtValor22.Text = (v_tot / 22).ToString();
                        txtValor23.Text = (v_tot / 22).ToString();
                        somaCents(23, txtValor23);
                    }
                    // This is the largest split handled: 23 shares over boxes 2 to 24, or 24
                    // installments counting box 1. No box past 24 is tested. Example: a balance of
                    // 2300 gives 100 each.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor2.Text = (v_tot / 23).ToString();
                        txtValor3.Text = (v_tot / 23).ToString();
                        txtValor4.Text = (v_tot / 23).ToString();
                        txtValor5.Text = (v_tot / 23).ToString();
                        txtValor6.Text = (v_tot / 23).ToString();
                        txtValor7.Text = (v_tot / 23).ToString();
                        txtValor8.Text = (v_tot / 23).ToString();
                        txtValor9.Text = (v_tot / 23).ToString();
                        txtValor10.Text = (v_tot / 23).ToString();
                        txtValor11.Text = (v_tot / 23).ToString();
                        txtValor12.Text = (v_tot / 23).ToString();
                        txtValor13.Text = (v_tot / 23).ToString();
                        txtValor14.Text = (v_tot / 23).ToString();
                        txtValor15.Text = (v_tot / 23).ToString();
                        txtValor16.Text = (v_tot / 23).ToString();
                        txtValor17.Text = (v_tot / 23).ToString();
                        txtValor18.Text = (v_tot / 23).ToString();
                        txtValor19.Text = (v_tot / 23).ToString();
                        txtValor20.Text = (v_tot / 23).ToString();
                        txtValor21.Text = (v_tot / 23).ToString();
                        txtValor22.Text = (v_tot / 23).ToString();
                        txtValor23.Text = (v_tot / 23).ToString();
                        txtValor24.Text = (v_tot / 23).ToString();
                        somaCents(24, txtValor24);
                    }
                }

            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is stored through
                // NG_Funcoes.gravaErro using the form's con before anything is shown.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The same full text is then shown in a modal error box, so the handler returns
                // only after the user dismisses it. No box value is restored.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

    }
}
