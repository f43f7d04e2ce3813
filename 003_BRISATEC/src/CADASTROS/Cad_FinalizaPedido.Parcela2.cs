/*
 * Splits whatever part of totalPedido the first two payment fields leave unpaid across the later
 * fields, 3 to 24, and writes the shares back as text. It shares state with the rest of
 * Cad_FinalizaPedido: the totalPedido and con members, the txtValor1 to txtValor24 text boxes and
 * the somaCents method. Control runs through one long chain of independent if blocks. The block
 * for field k, from 4 to 24, rewrites fields 3 to k, so the last block that fires wins and the
 * highest-numbered positive field sets how many parts there are. Any parsing or other failure
 * lands in one catch that logs the error through NG_Funcoes.gravaErro and shows it in a message
 * box.
 */
using System;
using System.Windows.Forms;
using NEGOCIO;
using RJCodeUI;


namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Takes totalPedido minus the sum of fields 1 and 2 as the remainder. When that remainder
        /// is not negative, it spreads it over field 3 and every field after it, up to the last
        /// positive one among 4 to 24. Example: totalPedido 300, field 1 at 100, field 2 at 50 and
        /// only field 6 positive give a remainder of 150. That is split as 37.5 in each of fields 3
        /// to 6, then somaCents(6) is added to field 6. Neither sender nor e is read, so a direct
        /// call has the same effect.
        /// </summary>
        private void txtValor2_Leave(object sender, EventArgs e)
        {
            // The try spans all the parsing and writing, so a failure part way through leaves the
            // fields written before it with their new text and skips the rest.
            try
            {
                // diferenca starts at the totalPedido member and becomes the remainder still owed;
                // it is never rounded before it is divided below.
                double diferenca = totalPedido;

                // diferenca2 receives each block's somaCents result and is reassigned before every
                // use, so its starting zero never reaches a field.
                double diferenca2 = 0;

                double v1 = Convert.ToDouble(txtValor1.Text) +
                              Convert.ToDouble(txtValor2.Text);

                // Example: totalPedido 250 with 50 and 100 in the first two fields leaves
                // diferenca at 100, the figure the split examples below use.
                diferenca = diferenca - v1;

                // When the first two payments cover the total exactly, diferenca is zero and the
                // blocks below write zero in fields 3 to 24. When they go over it, every field from
                // 3 to 24 keeps the value it had.
                if (diferenca >= 0)
                {
                    // Written without rounding, so this is the final value of field 3 only when
                    // none of fields 4 to 24 holds a positive amount. With 150 owed and every
                    // later field at zero, field 3 shows 150 and the whole remainder sits in that
                    // one field.
                    txtValor3.Text = diferenca.ToString();

                    // Every test in this chain reads a field's value from before the handler ran,
                    // because the block for field k writes only fields 3 to k and never field k+1,
                    // which the next block tests. A zero or negative field is skipped, but a later
                    // positive field still overwrites it as part of its split. A blank field
                    // throws at its test, after field 3 has already been written.
                    if (Convert.ToDouble(txtValor4.Text) > 0)
                    {
                        // Two-way split: 100 owed gives 50 in field 3 and 50 in field 4. Each
                        // share is rounded to cents with Math.Round's default midpoint-to-even
                        // rule and written with no fixed decimals, so 50 shows as 50, not 50.00.
                        txtValor3.Text = Math.Round(diferenca / 2, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 2, 2).ToString();

                        // The somaCents adjustment goes only on the highest field of the current
                        // split; field 3 keeps the plain rounded share.
                        diferenca2 = somaCents(4);

                        // Field 4 is parsed back from the text just written and the adjustment is
                        // added to it; the sum is not rounded again before it is shown.
                        txtValor4.Text = (Convert.ToDouble(txtValor4.Text) + diferenca2).ToString();
                    }

                    // Field 5 being filled replaces the two-way split just written with a
                    // three-way one. With 100 still owed, fields 3 to 5 each show 33.33
                    // before the adjustment from somaCents(5) goes on field 5.
                    if (Convert.ToDouble(txtValor5.Text) > 0)
                    {

                        // The quotient is rounded to cents before it is written, so 100 / 3
                        // shows as 33.33.
                        txtValor3.Text = Math.Round(diferenca / 3, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 3, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 3, 2).ToString();

                        diferenca2 = somaCents(5);

                        txtValor5.Text = (Convert.ToDouble(txtValor5.Text) + diferenca2).ToString();
                    }//3

                    // Four-way split across fields 3 to 6: 150 owed gives 37.5 each. Fields 4 and
                    // 5 are rewritten here even if they held zero, so a positive field 6 pulls
                    // every field below it into the split.
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 4, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 4, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 4, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 4, 2).ToString();

                        diferenca2 = somaCents(6);

                        txtValor6.Text = (Convert.ToDouble(txtValor6.Text) + diferenca2).ToString();
                    }//4

                    // Five-way split: 100 owed gives 20 in each of fields 3 to 7. The trailing //5
                    // marker matches the divisor, as the marker on every block in this chain does,
                    // and it always equals the tested field's index minus 2.
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 5, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 5, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 5, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 5, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 5, 2).ToString();


                        // The adjustment uses the index of the field that triggered the block,
                        // here 7, not the divisor 5.
                        diferenca2 = somaCents(7);
                        txtValor7.Text = (Convert.ToDouble(txtValor7.Text) + diferenca2).ToString();
                    }//5

                    // Six-way split: 100 owed gives 16.67 in each field after rounding. Six of
                    // those come to 100.02, so the rounded shares alone can exceed the remainder.
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {

                        txtValor3.Text = Math.Round(diferenca / 6, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 6, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 6, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 6, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 6, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 6, 2).ToString();

                        diferenca2 = somaCents(8);

                        // As in every block, only the last field of the split, here field 8,
                        // carries the somaCents(8) result on top of its share.
                        txtValor8.Text = (Convert.ToDouble(txtValor8.Text) + diferenca2).ToString();
                    }//6

                    // Seven-way split: 100/7 is 14.2857..., rounded to 14.29, and seven shares sum
                    // to 100.03.
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 7, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 7, 2).ToString();

                        diferenca2 = somaCents(9);

                        txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + diferenca2).ToString();
                    }//7

                    // Eight-way split: 100 owed divides exactly into 12.5 per field, so rounding
                    // changes nothing here.
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 8, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 8, 2).ToString();

                        diferenca2 = somaCents(10);

                        txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + diferenca2).ToString();

                    }//8

                    // Nine-way split: 100 owed gives 11.11 per field, and nine of those total
                    // 99.99. That is one cent under the remainder, the opposite direction from the
                    // six-way case.
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 9, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 9, 2).ToString();

                        diferenca2 = somaCents(11);

                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + diferenca2).ToString();
                    }//9

                    // Ten-way split over fields 3 to 12: 100 owed gives exactly 10 per field.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 10, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 10, 2).ToString();

                        diferenca2 = somaCents(12);

                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + diferenca2).ToString();
                    }//10

                    // Eleven-way split: 100/11 rounds to 9.09 per field, summing to 99.99.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 11, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 11, 2).ToString();

                        diferenca2 = somaCents(13);

                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + diferenca2).ToString();
                    }//11

                    // Twelve-way split: 100/12 is 8.333..., written as 8.33, and twelve shares
                    // total 99.96, four cents short.
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 12, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 12, 2).ToString();

                        diferenca2 = somaCents(14);

                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + diferenca2).ToString();
                    }//12

                    // Thirteen-way split over fields 3 to 15: 100 owed gives 7.69 each, totalling
                    // 99.97.
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 13, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 13, 2).ToString();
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

                        diferenca2 = somaCents(15);

                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + diferenca2).ToString();
                    }//13

                    // Fourteen-way split: 100/14 rounds to 7.14, totalling 99.96.
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 14, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 14, 2).ToString();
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

                        diferenca2 = somaCents(16);

                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + diferenca2).ToString();
                    }//14

                    // Fifteen-way split: 100/15 rounds up to 6.67, totalling 100.05.
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 15, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 15, 2).ToString();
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

                        diferenca2 = somaCents(17);

                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + diferenca2).ToString();
                    }//15

                    // Sixteen-way split: 100 owed divides exactly into 6.25 per field.
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 16, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 16, 2).ToString();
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

                        diferenca2 = somaCents(18);

                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + diferenca2).ToString();
                    }//16

                    // Seventeen-way split: 100/17 rounds to 5.88, totalling 99.96.
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 17, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 17, 2).ToString();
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

                        diferenca2 = somaCents(19);

                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + diferenca2).ToString();
                    }//17

                    // Eighteen-way split: 100/18 rounds up to 5.56, totalling 100.08.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 18, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 18, 2).ToString();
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

                        diferenca2 = somaCents(20);

                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + diferenca2).ToString();
                    }//18

                    // Nineteen-way split: 100/19 rounds to 5.26, totalling 99.94.
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 19, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 19, 2).ToString();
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

                        diferenca2 = somaCents(21);

                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + diferenca2).ToString();
                    }//19

                    // Twenty-way split: 100 owed gives exactly 5 per field.
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor18.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor19.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor20.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor21.Text = Math.Round(diferenca / 20, 2).ToString();
                        txtValor22.Text = Math.Round(diferenca / 20, 2).ToString();

                        diferenca2 = somaCents(22);

                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + diferenca2).ToString();
                    }//20

                    // Twenty-one-way split: 100/21 rounds to 4.76, totalling 99.96.
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor18.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor19.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor20.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor21.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor22.Text = Math.Round(diferenca / 21, 2).ToString();
                        txtValor23.Text = Math.Round(diferenca / 21, 2).ToString();

                        diferenca2 = somaCents(23);

                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + diferenca2).ToString();
                    }//21

                    // Last block: a positive field 24 spreads the remainder over all 22 fields
                    // from 3 to 24, and because no block follows, this split is final whenever
                    // field 24 is positive. 100 owed gives 4.55 each, totalling 100.10.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor3.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor4.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor5.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor6.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor7.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor8.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor9.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor10.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor11.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor12.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor13.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor14.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor15.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor16.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor17.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor18.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor19.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor20.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor21.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor22.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor23.Text = Math.Round(diferenca / 22, 2).ToString();
                        txtValor24.Text = Math.Round(diferenca / 22, 2).ToString();

                        // somaCents(24) is the last adjustment the chain can make, so the
                        // remainder is never spread over more than 22 fields.
                        diferenca2 = somaCents(24);

                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + diferenca2).ToString();
                    }//22

                }

            }
            catch (Exception ex)
            {
                // Receives the full exception text, including its stack trace, together with the
                // con member.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The same full text is shown to the user, and the handler then returns without
                // rethrowing.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
    }
}
