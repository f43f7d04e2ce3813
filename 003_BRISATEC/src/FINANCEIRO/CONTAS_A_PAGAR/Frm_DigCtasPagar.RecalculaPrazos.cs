/*
 * Recomputes, directly on the form, the amount due on each of up to 24 payable installments. It
 * reads the total and the down payment from two amount boxes and subtracts them once. It then runs
 * 24 ascending date checks, and each one that matches writes an unrounded equal share into the
 * value boxes up to its own number. Finally it scans the same dates again through parallel arrays
 * and rewrites those value boxes with cent-rounded shares, the last of which absorbs the rounding
 * difference. Its inputs and outputs are the form's controls, plus the con field used when an
 * error is logged, so the form's controls must already be created when it runs.
 */
using System;
using System.Windows.Forms;
using BANCO;
using Hiro.Containers;
using ConexaoModel;
using NEGOCIO;



namespace BRISATEC.FINANCEIRO.CONTAS_A_PAGAR
{
    public partial class Frm_DigCtasPagar : Form
    {
        /// <summary>
        /// Splits the amount left after the down payment equally across the installments, then
        /// writes each share into the txtVlr fields. The number of installments is the
        /// highest-numbered date field whose trimmed text is exactly 10 characters long. Any
        /// exception is logged through NG_Funcoes.gravaErro and shown to the user, so this method
        /// never throws to its caller.
        /// </summary>
        private void recalculaPrazos()
        {
            // Parse errors from either amount box end up in the catch below. Any installment
            // fields already written before the failure keep their new text.
            try
            {
                Double valorTotal = Convert.ToDouble(txtValorTotal.Text);
                // The down payment must also be filled in; an empty box aborts the whole
                // recalculation in the same way as an empty total.
                Double importadoPAG = Convert.ToDouble(txtEntrada.Text);
                // This is the amount to split. If the down payment is larger than the total, it is
                // negative and every installment gets a negative share. For example, a total of
                // 1000 and a down payment of 100 leave 900.
                Double dividorPAG = (valorTotal - importadoPAG);
                // Only the length of the trimmed text is checked, not whether it is a valid date.
                // Any 10-character text counts as a filled due date.
                if (txtDt1.Text.Trim().Length == 10)
                {
                    // A single dated installment takes the whole remainder, for example 900.
                    txtVlr1.Text = (dividorPAG ).ToString();
                }
                // The blocks run in ascending order and none returns early. Each later block that
                // matches overwrites the values written by the earlier ones. The last matching
                // block therefore sets the final divisor.
                if (txtDt2.Text.Trim().Length == 10)
                {
                    // With 900 to split, two installments get 450 each.
                    txtVlr1.Text = ((dividorPAG ) / 2).ToString();
                    // Field 1 is written again here, replacing the whole remainder set by the
                    // first block. After this block, fields 1 and 2 hold equal halves whether or
                    // not txtDt1 was filled.
                    txtVlr2.Text = ((dividorPAG) / 2).ToString();
                }
                // The divisor depends only on the highest filled date, not on how many dates are
                // filled. If txtDt2 is blank but txtDt3 is filled, fields 1 to 3 still each get a
                // third, so 300 each from 900.
                if (txtDt3.Text.Trim().Length == 10)
                {
                    // ToString uses the current culture and the default double format. The
                    // shares are rounded to cents after the last block.
                    txtVlr1.Text = ((dividorPAG) / 3).ToString();
                    // Each field in a block gets its own division of the same double by the same
                    // constant, so all fields of one block receive identical text.
                    txtVlr2.Text = ((dividorPAG) / 3).ToString();;
                    txtVlr3.Text = ((dividorPAG) / 3).ToString();;
                }
                // Each block writes only fields 1 to N. Fields above N are not cleared and keep
                // whatever text they already held.
                if (txtDt4.Text.Trim().Length == 10)
                {
                    // With 900 and four installments, each gets 225. The four shares add back up
                    // exactly to the remainder.
                    txtVlr1.Text = ((dividorPAG) / 4).ToString();
                    // With a total of 100 and a down payment of 500 the remainder is -400, so this
                    // block writes -100 into each of the four fields, and the rounding loop keeps
                    // -100.
                    txtVlr2.Text = ((dividorPAG) / 4).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 4).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 4).ToString(); ;
                }
                // Five dated installments from 900 give 180 each. As with every block whose share
                // is a whole number of cents, the rounding loop later writes the same amounts
                // again.
                if (txtDt5.Text.Trim().Length == 10)
                {
                    // txtVlr1 is the first assignment of every block. With dates 1, 2 and 5
                    // filled, it is set three times in turn, to 900, 450 and 180, before the
                    // rounding loop sets it once more.
                    txtVlr1.Text = ((dividorPAG) / 5).ToString();
                    txtVlr2.Text = ((dividorPAG) / 5).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 5).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 5).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 5).ToString(); ;
                }
                // Six installments from 900 give 150 each.
                if (txtDt6.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 6).ToString();
                    txtVlr2.Text = ((dividorPAG) / 6).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 6).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 6).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 6).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 6).ToString(); ;
                }
                // Sevenths do not end in a finite decimal. A remainder of 100 over seven writes
                // 14.285714... here, and the rounding loop turns that into six shares of 14.29 and
                // a last share of 14.26.
                if (txtDt7.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 7).ToString();
                    txtVlr2.Text = ((dividorPAG) / 7).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 7).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 7).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 7).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 7).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 7).ToString(); ;
                }
                // Eight installments from 900 give 112.5 each. A remainder of 1 gives 0.125, which
                // Math.Round to two decimals turns into 0.12 because its default midpoint rule
                // rounds to the even digit, so the last share becomes 1 - 7 × 0.12 = 0.16.
                if (txtDt8.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 8).ToString();
                    txtVlr2.Text = ((dividorPAG) / 8).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 8).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 8).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 8).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 8).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 8).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 8).ToString(); ;
                }
                // Nine installments from 900 give exactly 100 each, so no rounding difference
                // reaches the last field.
                if (txtDt9.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 9).ToString();
                    txtVlr2.Text = ((dividorPAG) / 9).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 9).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 9).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 9).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 9).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 9).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 9).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 9).ToString(); ;
                }
                // A remainder of zero gives 0 in every written field. The division is
                // floating-point and never throws here because every divisor is a positive
                // constant.
                if (txtDt10.Text.Trim().Length == 10)
                {
                    // Ten installments from 900 give 90 each.
                    txtVlr1.Text = ((dividorPAG) / 10).ToString();
                    txtVlr2.Text = ((dividorPAG) / 10).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 10).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 10).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 10).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 10).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 10).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 10).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 10).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 10).ToString(); ;
                }
                // 900 / 11 is 81.8181..., which rounds to 81.82. Ten of those make 818.2, so the
                // final loop gives field 11 the smaller 81.8 and the total stays 900.
                if (txtDt11.Text.Trim().Length == 10)
                {
                    // All eleven fields receive the same unrounded text here. Only the final loop
                    // makes field 11 differ from the rest.
                    txtVlr1.Text = ((dividorPAG) / 11).ToString();
                    txtVlr2.Text = ((dividorPAG) / 11).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 11).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 11).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 11).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 11).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 11).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 11).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 11).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 11).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 11).ToString(); ;
                }
                // Twelve dated installments from 900 give 75 each.
                if (txtDt12.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 12).ToString();
                    txtVlr2.Text = ((dividorPAG) / 12).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 12).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 12).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 12).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 12).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 12).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 12).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 12).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 12).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 12).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 12).ToString(); ;
                }
                // From 900, thirteen shares round to 69.23. Twelve of them make 830.76, which
                // leaves 69.24 for field 13.
                if (txtDt13.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 13).ToString();
                    txtVlr2.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 13).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 13).ToString(); ;
                }
                // From 900, fourteen shares round to 64.29. Thirteen of them make 835.77, so field
                // 14 ends with 64.23, six cents below the others.
                if (txtDt14.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 14).ToString();
                    txtVlr2.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 14).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 14).ToString(); ;
                }
                // Fifteen installments from 900 give exactly 60 each.
                if (txtDt15.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 15).ToString();
                    txtVlr2.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 15).ToString(); ;
                    txtVlr15.Text = ((dividorPAG) / 15).ToString(); ;
                }
                // Sixteen installments from 900 give 56.25 each, which is already exact to the
                // cent.
                if (txtDt16.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 16).ToString();
                    txtVlr2.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr15.Text = ((dividorPAG) / 16).ToString(); ;
                    txtVlr16.Text = ((dividorPAG) / 16).ToString(); ;
                }
                // From 900, seventeen shares round to 52.94. Sixteen of them make 847.04, which
                // leaves 52.96 for field 17.
                if (txtDt17.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 17).ToString();
                    txtVlr2.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr15.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr16.Text = ((dividorPAG) / 17).ToString(); ;
                    txtVlr17.Text = ((dividorPAG) / 17).ToString(); ;
                }
                // Eighteen installments from 900 give 50 each.
                if (txtDt18.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 18).ToString();
                    txtVlr2.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr15.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr16.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr17.Text = ((dividorPAG) / 18).ToString(); ;
                    txtVlr18.Text = ((dividorPAG) / 18).ToString(); ;
                }
                // From 900, nineteen shares round to 47.37. Eighteen of them make 852.66, which
                // leaves 47.34 for field 19.
                if (txtDt19.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 19).ToString();
                    txtVlr2.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr15.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr16.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr17.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr18.Text = ((dividorPAG) / 19).ToString(); ;
                    txtVlr19.Text = ((dividorPAG) / 19).ToString(); ;
                }
                // Twenty installments from 900 give 45 each.
                if (txtDt20.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 20).ToString();
                    txtVlr2.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr15.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr16.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr17.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr18.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr19.Text = ((dividorPAG) / 20).ToString(); ;
                    txtVlr20.Text = ((dividorPAG) / 20).ToString(); ;
                }
                // From 900, twenty-one shares round to 42.86. Twenty of them make 857.2, which
                // leaves 42.8 for field 21.
                if (txtDt21.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 21).ToString();
                    txtVlr2.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr15.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr16.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr17.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr18.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr19.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr20.Text = ((dividorPAG) / 21).ToString(); ;
                    txtVlr21.Text = ((dividorPAG) / 21).ToString(); ;
                }
                // From 900, twenty-two shares round to 40.91. Twenty-one of them make 859.11,
                // which leaves 40.89 for field 22.
                if (txtDt22.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 22).ToString();
                    txtVlr2.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr15.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr16.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr17.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr18.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr19.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr20.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr21.Text = ((dividorPAG) / 22).ToString(); ;
                    txtVlr22.Text = ((dividorPAG) / 22).ToString(); ;
                }
                // From 900, twenty-three shares round to 39.13. Twenty-two of them make 860.86,
                // which leaves 39.14 for field 23.
                if (txtDt23.Text.Trim().Length == 10)
                {
                    txtVlr1.Text = ((dividorPAG) / 23).ToString();
                    txtVlr2.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr15.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr16.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr17.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr18.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr19.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr20.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr21.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr22.Text = ((dividorPAG) / 23).ToString(); ;
                    txtVlr23.Text = ((dividorPAG) / 23).ToString(); ;
                }
                // This is the last block, so 24 is the largest divisor and txtVlr24 is the highest
                // field this method writes. With 900 to split, each of the 24 installments gets
                // 37.5.
                if (txtDt24.Text.Trim().Length == 10)
                {
                    // The difference in the last field can be large next to small shares. A
                    // remainder of 1 over 24 gives 0.0416..., which rounds to 0.04, so 23 fields
                    // get 0.04 and txtVlr24 gets 1 - 0.92 = 0.08, twice the others.
                    txtVlr1.Text = ((dividorPAG) / 24).ToString();
                    txtVlr2.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr3.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr4.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr5.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr6.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr7.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr8.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr9.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr10.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr11.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr12.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr13.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr14.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr15.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr16.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr17.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr18.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr19.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr20.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr21.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr22.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr23.Text = ((dividorPAG) / 24).ToString(); ;
                    txtVlr24.Text = ((dividorPAG) / 24).ToString(); ;
                }
                // The shares are rounded to cents, and the last one takes what the rounding leaves,
                // so they sum back to the remainder. For example, 900 / 7 gives six of 128.57 and
                // one of 128.58.
                MaskedTextBox[] datas = { txtDt1, txtDt2, txtDt3, txtDt4, txtDt5, txtDt6, txtDt7, txtDt8, txtDt9, txtDt10, txtDt11, txtDt12, txtDt13, txtDt14, txtDt15, txtDt16, txtDt17, txtDt18, txtDt19, txtDt20, txtDt21, txtDt22, txtDt23, txtDt24 };
                // The two arrays are parallel: index i pairs txtDt(i+1) with txtVlr(i+1), so both
                // must list the same controls in the same order. If datas were longer than
                // valores, valores[i] could run past its end and throw IndexOutOfRangeException,
                // which the catch below reports.
                NumericBox.NumericBox[] valores = { txtVlr1, txtVlr2, txtVlr3, txtVlr4, txtVlr5, txtVlr6, txtVlr7, txtVlr8, txtVlr9, txtVlr10, txtVlr11, txtVlr12, txtVlr13, txtVlr14, txtVlr15, txtVlr16, txtVlr17, txtVlr18, txtVlr19, txtVlr20, txtVlr21, txtVlr22, txtVlr23, txtVlr24 };
                // n ends as the one-based index of the highest date whose trimmed text has 10
                // characters, the same count the if blocks chose. It stays 0 when no date
                // qualifies, and then the loop below writes nothing.
                int n = 0;
                // The scan does not stop at the first blank date. With only txtDt1 and txtDt5
                // filled, n becomes 5, so fields 1 to 5 all receive a share.
                for (int i = 0; i < datas.Length; i++)
                    if (datas[i].Text.Trim().Length == 10) n = i + 1;
                // Every field before the last gets the rounded share Math.Round(dividorPAG / n,
                // 2). The last gets the remainder minus n - 1 of those shares, rounded again to
                // remove binary fractions left by the subtraction. With n = 1 the first branch is
                // never taken, and the single field gets the whole remainder rounded to cents.
                for (int i = 0; i < n; i++)
                    valores[i].Text = (i < n - 1 ? Math.Round(dividorPAG / n, 2) : Math.Round(dividorPAG - (n - 1) * Math.Round(dividorPAG / n, 2), 2)).ToString();
            }
            catch (Exception p)
            {
                // The full exception text, including the stack trace, is logged through the
                // connection held in con. If logging itself throws, the message box below is not
                // shown and the exception leaves the method.
                NG_Funcoes.gravaErro(p.ToString(), con);
                // The user sees the full exception text, stack trace included, in a modal error
                // box.
                MessageBox.Show("ERRO: " + p.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
