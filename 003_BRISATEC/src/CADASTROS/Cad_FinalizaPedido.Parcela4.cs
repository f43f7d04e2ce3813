using System;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Runs when focus leaves the fourth payment field. It spreads whatever fields 1 to 4 leave
        /// unpaid over fields 5 to 24. Only fields that already hold a value above zero count, and
        /// the highest such field sets the split. If exactly nothing is left to pay, fields 5
        /// onward get zero; if fields 1 to 4 pay more, fields 5 onward keep their old values.
        /// </summary>
        private void txtValor4_Leave(object sender, EventArgs e)
        {
            try
            {
                // totalPedido is read once here, so every split below works from the same
                // remainder even though the fields change as the blocks rewrite them.
                double total = totalPedido;
                // Reassigned in each block that runs, it only carries the latest somaCents result
                // into the line after that call and is not read anywhere else.
                double Cents = 0;

                // Each of the four boxes must hold text that parses under the current culture, and
                // a blank box throws here before any field is touched. Example: totalPedido 1000
                // with fields 1 to 4 holding 100 each leaves a remainder of 600 on the next line.
                double valorSomado = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                total -= valorSomado;
                // A zero remainder means fields 1 to 4 cover the order, and the later fields get
                // zero. A negative remainder leaves the later fields as they were.
                if (total >= 0)
                {
                    // Field 5's earlier content is never read. It first gets the whole remainder
                    // unrounded, and that stays as the result only when no field from 6 to 24
                    // holds a positive value. With a remainder of 600, field 5 becomes 600 and
                    // fields 6 to 24 are left as they were.
                    txtValor5.Text = total.ToString();

                    // Each check reads a field that no earlier block has written, since a block
                    // only writes fields 5 up to its own number. Every test therefore sees the
                    // value the user left there. Here two fields share the remainder, so 600 gives
                    // 300 and 300.
                    if (Convert.ToDouble(txtValor6.Text) > 0)
                    {
                        // Both halves come from the same rounded value, so fields 5 and 6 hold
                        // identical text until the adjustment lands on field 6.
                        txtValor5.Text = Math.Round(total / 2, 2).ToString();
                        txtValor6.Text = Math.Round(total / 2, 2).ToString();
                        // somaCents runs after both shares are written, and its result is added
                        // onto field 6 only. Whatever it returns changes the last field of the
                        // split and never field 5.
                        Cents = somaCents(6);
                        // Field 6 is parsed back from the text just written, so the addition is
                        // made to the rounded share and not to total / 2.
                        txtValor6.Text = (Convert.ToDouble(txtValor6.Text) + Cents).ToString();
                    }

                    // These checks are not chained with else. When fields 6 and 7 both hold
                    // positive values, this block overwrites the two-way split just made, and only
                    // the last block that runs decides the shares.
                    if (Convert.ToDouble(txtValor7.Text) > 0)
                    {
                        // For example, 400 split three ways gives 133.33 in each field, as the
                        // share is rounded to cents before ToString.
                        txtValor5.Text = Math.Round(total / 3, 2).ToString();
                        txtValor6.Text = Math.Round(total / 3, 2).ToString();
                        txtValor7.Text = Math.Round(total / 3, 2).ToString();
                        // As in every block, somaCents gets the number of the last field of the
                        // split, which is also the field its result is added to.
                        Cents = somaCents(7);
                        txtValor7.Text = (Convert.ToDouble(txtValor7.Text) + Cents).ToString();
                    }

                    // The divisor is the field number minus four, which is the count of fields 5
                    // through 8. If fields 6 and 8 are positive and 7 is zero, a remainder of 600
                    // first becomes 300 and 300, then 150 in each of fields 5 to 8. Field 7 is
                    // filled even though it held zero.
                    if (Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 4, 2).ToString();
                        txtValor6.Text = Math.Round(total / 4, 2).ToString();
                        txtValor7.Text = Math.Round(total / 4, 2).ToString();
                        txtValor8.Text = Math.Round(total / 4, 2).ToString();
                        Cents = somaCents(8);
                        txtValor8.Text = (Convert.ToDouble(txtValor8.Text) + Cents).ToString();
                    }

                    // Five shares, so a remainder of 100 gives 20 in each of fields 5 to 9.
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 5, 2).ToString();
                        txtValor6.Text = Math.Round(total / 5, 2).ToString();
                        txtValor7.Text = Math.Round(total / 5, 2).ToString();
                        txtValor8.Text = Math.Round(total / 5, 2).ToString();
                        txtValor9.Text = Math.Round(total / 5, 2).ToString();
                        Cents = somaCents(9);
                        txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + Cents).ToString();
                    }

                    // Six shares: 100 / 6 is 16.666..., written as 16.67 in each of fields 5 to
                    // 10. Six of those add to 100.02 before the somaCents value is added to field
                    // 10.
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 6, 2).ToString();
                        txtValor6.Text = Math.Round(total / 6, 2).ToString();
                        txtValor7.Text = Math.Round(total / 6, 2).ToString();
                        txtValor8.Text = Math.Round(total / 6, 2).ToString();
                        txtValor9.Text = Math.Round(total / 6, 2).ToString();
                        txtValor10.Text = Math.Round(total / 6, 2).ToString();
                        Cents = somaCents(10);
                        txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + Cents).ToString();
                    }

                    // Seven shares over fields 5 to 11. Math.Round with two digits uses its
                    // default midpoint rule of rounding to even, which matters only when a share
                    // falls exactly on half a cent.
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 7, 2).ToString();
                        txtValor6.Text = Math.Round(total / 7, 2).ToString();
                        txtValor7.Text = Math.Round(total / 7, 2).ToString();
                        txtValor8.Text = Math.Round(total / 7, 2).ToString();
                        txtValor9.Text = Math.Round(total / 7, 2).ToString();
                        txtValor10.Text = Math.Round(total / 7, 2).ToString();
                        txtValor11.Text = Math.Round(total / 7, 2).ToString();
                        Cents = somaCents(11);
                        txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + Cents).ToString();
                    }


                    // Eight shares: a remainder of 100 gives 12.5, which ToString writes with the
                    // current culture's decimal separator and no trailing zero.
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 8, 2).ToString();
                        txtValor6.Text = Math.Round(total / 8, 2).ToString();
                        txtValor7.Text = Math.Round(total / 8, 2).ToString();
                        txtValor8.Text = Math.Round(total / 8, 2).ToString();
                        txtValor9.Text = Math.Round(total / 8, 2).ToString();
                        txtValor10.Text = Math.Round(total / 8, 2).ToString();
                        txtValor11.Text = Math.Round(total / 8, 2).ToString();
                        txtValor12.Text = Math.Round(total / 8, 2).ToString();
                        Cents = somaCents(12);
                        txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + Cents).ToString();
                    }

                    // Nine shares: 100 / 9 rounds to 11.11, and nine of them add to 99.99 before
                    // the somaCents value is added to field 13.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 9, 2).ToString();
                        txtValor6.Text = Math.Round(total / 9, 2).ToString();
                        txtValor7.Text = Math.Round(total / 9, 2).ToString();
                        txtValor8.Text = Math.Round(total / 9, 2).ToString();
                        txtValor9.Text = Math.Round(total / 9, 2).ToString();
                        txtValor10.Text = Math.Round(total / 9, 2).ToString();
                        txtValor11.Text = Math.Round(total / 9, 2).ToString();
                        txtValor12.Text = Math.Round(total / 9, 2).ToString();
                        txtValor13.Text = Math.Round(total / 9, 2).ToString();
                        Cents = somaCents(13);
                        txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + Cents).ToString();
                    }

                    // Ten shares over fields 5 to 14. A remainder of 0, reached when fields 1 to 4
                    // sum to totalPedido, writes 0 into every field of the split.
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 10, 2).ToString();
                        txtValor6.Text = Math.Round(total / 10, 2).ToString();
                        txtValor7.Text = Math.Round(total / 10, 2).ToString();
                        txtValor8.Text = Math.Round(total / 10, 2).ToString();
                        txtValor9.Text = Math.Round(total / 10, 2).ToString();
                        txtValor10.Text = Math.Round(total / 10, 2).ToString();
                        txtValor11.Text = Math.Round(total / 10, 2).ToString();
                        txtValor12.Text = Math.Round(total / 10, 2).ToString();
                        txtValor13.Text = Math.Round(total / 10, 2).ToString();
                        txtValor14.Text = Math.Round(total / 10, 2).ToString();
                        Cents = somaCents(14);
                        txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + Cents).ToString();
                    }

                    // Eleven shares. A field holding a negative number fails this test just as
                    // zero does, so it does not extend the split and keeps its value unless a
                    // higher field triggers a later block.
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 11, 2).ToString();
                        txtValor6.Text = Math.Round(total / 11, 2).ToString();
                        txtValor7.Text = Math.Round(total / 11, 2).ToString();
                        txtValor8.Text = Math.Round(total / 11, 2).ToString();
                        txtValor9.Text = Math.Round(total / 11, 2).ToString();
                        txtValor10.Text = Math.Round(total / 11, 2).ToString();
                        txtValor11.Text = Math.Round(total / 11, 2).ToString();
                        txtValor12.Text = Math.Round(total / 11, 2).ToString();
                        txtValor13.Text = Math.Round(total / 11, 2).ToString();
                        txtValor14.Text = Math.Round(total / 11, 2).ToString();
                        txtValor15.Text = Math.Round(total / 11, 2).ToString();
                        Cents = somaCents(15);
                        txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + Cents).ToString();
                    }

                    // Twelve shares over fields 5 to 16, so a remainder of 1200 gives 100 in each.
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 12, 2).ToString();
                        txtValor6.Text = Math.Round(total / 12, 2).ToString();
                        txtValor7.Text = Math.Round(total / 12, 2).ToString();
                        txtValor8.Text = Math.Round(total / 12, 2).ToString();
                        txtValor9.Text = Math.Round(total / 12, 2).ToString();
                        txtValor10.Text = Math.Round(total / 12, 2).ToString();
                        txtValor11.Text = Math.Round(total / 12, 2).ToString();
                        txtValor12.Text = Math.Round(total / 12, 2).ToString();
                        txtValor13.Text = Math.Round(total / 12, 2).ToString();
                        txtValor14.Text = Math.Round(total / 12, 2).ToString();
                        txtValor15.Text = Math.Round(total / 12, 2).ToString();
                        txtValor16.Text = Math.Round(total / 12, 2).ToString();
                        Cents = somaCents(16);
                        txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + Cents).ToString();
                    }

                    // Thirteen shares. Fields above 17 are not touched by this block and change
                    // only if a later check finds one of them positive.
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 13, 2).ToString();
                        txtValor6.Text = Math.Round(total / 13, 2).ToString();
                        txtValor7.Text = Math.Round(total / 13, 2).ToString();
                        txtValor8.Text = Math.Round(total / 13, 2).ToString();
                        txtValor9.Text = Math.Round(total / 13, 2).ToString();
                        txtValor10.Text = Math.Round(total / 13, 2).ToString();
                        txtValor11.Text = Math.Round(total / 13, 2).ToString();
                        txtValor12.Text = Math.Round(total / 13, 2).ToString();
                        txtValor13.Text = Math.Round(total / 13, 2).ToString();
                        txtValor14.Text = Math.Round(total / 13, 2).ToString();
                        txtValor15.Text = Math.Round(total / 13, 2).ToString();
                        txtValor16.Text = Math.Round(total / 13, 2).ToString();
                        txtValor17.Text = Math.Round(total / 13, 2).ToString();
                        Cents = somaCents(17);
                        txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + Cents).ToString();
                    }

                    // Fourteen shares, so a remainder of 7 gives 0.5 in each of fields 5 to 18.
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 14, 2).ToString();
                        txtValor6.Text = Math.Round(total / 14, 2).ToString();
                        txtValor7.Text = Math.Round(total / 14, 2).ToString();
                        txtValor8.Text = Math.Round(total / 14, 2).ToString();
                        txtValor9.Text = Math.Round(total / 14, 2).ToString();
                        txtValor10.Text = Math.Round(total / 14, 2).ToString();
                        txtValor11.Text = Math.Round(total / 14, 2).ToString();
                        txtValor12.Text = Math.Round(total / 14, 2).ToString();
                        txtValor13.Text = Math.Round(total / 14, 2).ToString();
                        txtValor14.Text = Math.Round(total / 14, 2).ToString();
                        txtValor15.Text = Math.Round(total / 14, 2).ToString();
                        txtValor16.Text = Math.Round(total / 14, 2).ToString();
                        txtValor17.Text = Math.Round(total / 14, 2).ToString();
                        txtValor18.Text = Math.Round(total / 14, 2).ToString();
                        Cents = somaCents(18);
                        txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + Cents).ToString();
                    }

                    // Fifteen shares: 100 / 15 rounds to 6.67, and fifteen of them add to 100.05
                    // before the somaCents value is added to field 19.
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 15, 2).ToString();
                        txtValor6.Text = Math.Round(total / 15, 2).ToString();
                        txtValor7.Text = Math.Round(total / 15, 2).ToString();
                        txtValor8.Text = Math.Round(total / 15, 2).ToString();
                        txtValor9.Text = Math.Round(total / 15, 2).ToString();
                        txtValor10.Text = Math.Round(total / 15, 2).ToString();
                        txtValor11.Text = Math.Round(total / 15, 2).ToString();
                        txtValor12.Text = Math.Round(total / 15, 2).ToString();
                        txtValor13.Text = Math.Round(total / 15, 2).ToString();
                        txtValor14.Text = Math.Round(total / 15, 2).ToString();
                        txtValor15.Text = Math.Round(total / 15, 2).ToString();
                        txtValor16.Text = Math.Round(total / 15, 2).ToString();
                        txtValor17.Text = Math.Round(total / 15, 2).ToString();
                        txtValor18.Text = Math.Round(total / 15, 2).ToString();
                        txtValor19.Text = Math.Round(total / 15, 2).ToString();
                        Cents = somaCents(19);
                        txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + Cents).ToString();
                    }

                    // Sixteen shares. Every earlier block wrote only fields up to its own number,
                    // below 20, so nothing an earlier block wrote survives once this block runs.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 16, 2).ToString();
                        txtValor6.Text = Math.Round(total / 16, 2).ToString();
                        txtValor7.Text = Math.Round(total / 16, 2).ToString();
                        txtValor8.Text = Math.Round(total / 16, 2).ToString();
                        txtValor9.Text = Math.Round(total / 16, 2).ToString();
                        txtValor10.Text = Math.Round(total / 16, 2).ToString();
                        txtValor11.Text = Math.Round(total / 16, 2).ToString();
                        txtValor12.Text = Math.Round(total / 16, 2).ToString();
                        txtValor13.Text = Math.Round(total / 16, 2).ToString();
                        txtValor14.Text = Math.Round(total / 16, 2).ToString();
                        txtValor15.Text = Math.Round(total / 16, 2).ToString();
                        txtValor16.Text = Math.Round(total / 16, 2).ToString();
                        txtValor17.Text = Math.Round(total / 16, 2).ToString();
                        txtValor18.Text = Math.Round(total / 16, 2).ToString();
                        txtValor19.Text = Math.Round(total / 16, 2).ToString();
                        txtValor20.Text = Math.Round(total / 16, 2).ToString();
                        Cents = somaCents(20);
                        txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + Cents).ToString();
                    }

                    // Seventeen shares over fields 5 to 21: 100 / 17 rounds to 5.88, and seventeen
                    // of those add to 99.96.
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 17, 2).ToString();
                        txtValor6.Text = Math.Round(total / 17, 2).ToString();
                        txtValor7.Text = Math.Round(total / 17, 2).ToString();
                        txtValor8.Text = Math.Round(total / 17, 2).ToString();
                        txtValor9.Text = Math.Round(total / 17, 2).ToString();
                        txtValor10.Text = Math.Round(total / 17, 2).ToString();
                        txtValor11.Text = Math.Round(total / 17, 2).ToString();
                        txtValor12.Text = Math.Round(total / 17, 2).ToString();
                        txtValor13.Text = Math.Round(total / 17, 2).ToString();
                        txtValor14.Text = Math.Round(total / 17, 2).ToString();
                        txtValor15.Text = Math.Round(total / 17, 2).ToString();
                        txtValor16.Text = Math.Round(total / 17, 2).ToString();
                        txtValor17.Text = Math.Round(total / 17, 2).ToString();
                        txtValor18.Text = Math.Round(total / 17, 2).ToString();
                        txtValor19.Text = Math.Round(total / 17, 2).ToString();
                        txtValor20.Text = Math.Round(total / 17, 2).ToString();
                        txtValor21.Text = Math.Round(total / 17, 2).ToString();
                        Cents = somaCents(21);
                        txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + Cents).ToString();
                    }

                    // Eighteen shares. A field whose text does not parse throws in its own check,
                    // so a bad value in field 22 stops the method after the blocks up to 21 have
                    // already rewritten their fields.
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 18, 2).ToString();
                        txtValor6.Text = Math.Round(total / 18, 2).ToString();
                        txtValor7.Text = Math.Round(total / 18, 2).ToString();
                        txtValor8.Text = Math.Round(total / 18, 2).ToString();
                        txtValor9.Text = Math.Round(total / 18, 2).ToString();
                        txtValor10.Text = Math.Round(total / 18, 2).ToString();
                        txtValor11.Text = Math.Round(total / 18, 2).ToString();
                        txtValor12.Text = Math.Round(total / 18, 2).ToString();
                        txtValor13.Text = Math.Round(total / 18, 2).ToString();
                        txtValor14.Text = Math.Round(total / 18, 2).ToString();
                        txtValor15.Text = Math.Round(total / 18, 2).ToString();
                        txtValor16.Text = Math.Round(total / 18, 2).ToString();
                        txtValor17.Text = Math.Round(total / 18, 2).ToString();
                        txtValor18.Text = Math.Round(total / 18, 2).ToString();
                        txtValor19.Text = Math.Round(total / 18, 2).ToString();
                        txtValor20.Text = Math.Round(total / 18, 2).ToString();
                        txtValor21.Text = Math.Round(total / 18, 2).ToString();
                        txtValor22.Text = Math.Round(total / 18, 2).ToString();
                        Cents = somaCents(22);
                        txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + Cents).ToString();
                    }

                    // Nineteen shares over fields 5 to 23, so a remainder of 1900 gives 100 in
                    // each.
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 19, 2).ToString();
                        txtValor6.Text = Math.Round(total / 19, 2).ToString();
                        txtValor7.Text = Math.Round(total / 19, 2).ToString();
                        txtValor8.Text = Math.Round(total / 19, 2).ToString();
                        txtValor9.Text = Math.Round(total / 19, 2).ToString();
                        txtValor10.Text = Math.Round(total / 19, 2).ToString();
                        txtValor11.Text = Math.Round(total / 19, 2).ToString();
                        txtValor12.Text = Math.Round(total / 19, 2).ToString();
                        txtValor13.Text = Math.Round(total / 19, 2).ToString();
                        txtValor14.Text = Math.Round(total / 19, 2).ToString();
                        txtValor15.Text = Math.Round(total / 19, 2).ToString();
                        txtValor16.Text = Math.Round(total / 19, 2).ToString();
                        txtValor17.Text = Math.Round(total / 19, 2).ToString();
                        txtValor18.Text = Math.Round(total / 19, 2).ToString();
                        txtValor19.Text = Math.Round(total / 19, 2).ToString();
                        txtValor20.Text = Math.Round(total / 19, 2).ToString();
                        txtValor21.Text = Math.Round(total / 19, 2).ToString();
                        txtValor22.Text = Math.Round(total / 19, 2).ToString();
                        txtValor23.Text = Math.Round(total / 19, 2).ToString();
                        Cents = somaCents(23);
                        txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + Cents).ToString();
                    }

                    // Field 24 is the last one checked. When it holds a positive value, the split
                    // covers all twenty fields from 5 to 24 whatever fields 6 to 23 held, and a
                    // remainder of 1000 gives 50 in each.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor5.Text = Math.Round(total / 20, 2).ToString();
                        txtValor6.Text = Math.Round(total / 20, 2).ToString();
                        txtValor7.Text = Math.Round(total / 20, 2).ToString();
                        txtValor8.Text = Math.Round(total / 20, 2).ToString();
                        txtValor9.Text = Math.Round(total / 20, 2).ToString();
                        txtValor10.Text = Math.Round(total / 20, 2).ToString();
                        txtValor11.Text = Math.Round(total / 20, 2).ToString();
                        txtValor12.Text = Math.Round(total / 20, 2).ToString();
                        txtValor13.Text = Math.Round(total / 20, 2).ToString();
                        txtValor14.Text = Math.Round(total / 20, 2).ToString();
                        txtValor15.Text = Math.Round(total / 20, 2).ToString();
                        txtValor16.Text = Math.Round(total / 20, 2).ToString();
                        txtValor17.Text = Math.Round(total / 20, 2).ToString();
                        txtValor18.Text = Math.Round(total / 20, 2).ToString();
                        txtValor19.Text = Math.Round(total / 20, 2).ToString();
                        txtValor20.Text = Math.Round(total / 20, 2).ToString();
                        txtValor21.Text = Math.Round(total / 20, 2).ToString();
                        txtValor22.Text = Math.Round(total / 20, 2).ToString();
                        txtValor23.Text = Math.Round(total / 20, 2).ToString();
                        txtValor24.Text = Math.Round(total / 20, 2).ToString();
                        // somaCents(24) runs after all twenty shares are in place, and its result
                        // goes onto field 24 alone.
                        Cents = somaCents(24);
                        txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + Cents).ToString();
                    }


                }
            }
            catch (Exception erro)
            {
                // Reached on any exception in the try, including parse failures in fields 1 to 24,
                // and fields rewritten before the throw keep their new text. The full exception
                // text goes with con to NG_Funcoes.gravaErro first, then the same text is shown to
                // the user.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                // The handler returns after this box is dismissed, making no further change to the
                // fields.
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }

    }


}
