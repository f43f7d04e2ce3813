/*
 * Recomputes installment boxes 8 to 24 of the form when focus leaves the seventh installment box.
 * The amount still to cover is the invoice total, less IPI when the payment condition says so,
 * less installments 1 to 7. That remainder goes into txtValor8. If any later box from 9 to 24
 * holds a positive value, the remainder is split evenly from box 8 up to the highest such box, and
 * somaCents is called with that box's number. The text boxes themselves are the shared state:
 * every amount is parsed from them and written back as text, and a parse failure is logged and
 * shown rather than thrown.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Windows.Forms;
using BANCO;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        /// <summary>
        /// Boxes 1 to 7 are treated as fixed, and boxes 8 to 24 receive what is left. The value
        /// already in txtValor8 is never read, only overwritten.
        /// </summary>
        private void txtValor7_Leave(object sender, EventArgs e)
        {
            try
            {
                double dblTmp = Convert.ToDouble(txtTotal.Text);
                // When c_ipidupl is "N", the IPI amount is taken out of the sum the installments
                // have to reach.
                if (objCondic.c_ipidupl == "N")
                    dblTmp -= Convert.ToDouble(txtIpi.Text);

                // Only installments 1 to 7 are added up. Boxes 8 and later are left out because
                // they are the ones being filled with the difference.
                double dblTotParc = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                dblTotParc += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text);
                // Rounded to cents once, here. Example: a total of 1000.00 with IPI kept, and
                // installments 1 to 7 summing 700.00, leaves 300.00.
                dblTmp = Math.Round(dblTmp - dblTotParc, 2);
                // A zero or negative remainder leaves boxes 8 to 24 untouched, so overpaying in
                // the first seven installments neither changes nor clears the later ones.
                if (dblTmp > 0)
                {
                    // With no positive value in boxes 9 to 24, the whole remainder stays in
                    // txtValor8.
                    txtValor8.Text = dblTmp.ToString();
                    // Each following block tests one later box and reads it before any block has
                    // written it. It then rewrites boxes 8 through that box with remainder / (box
                    // number - 7). Every block rewrites all boxes the earlier blocks set, so the
                    // highest-numbered positive box decides the final split, even with zeros in
                    // between. With boxes 9 to 11 at 0, 0 and 50 and a 300.00 remainder, only
                    // block 11 runs and writes 75 into boxes 8 to 11. Negative values do not count
                    // as positive here.
                    if (Convert.ToDouble(txtValor9.Text) > 0)
                    {
                        // The share is not rounded before ToString, so an uneven split such as
                        // 100.01 / 2 is written with all its decimal digits.
                        txtValor8.Text = (dblTmp / 2).ToString();
                        txtValor9.Text = (dblTmp / 2).ToString();
                        // somaCents receives the number and box of the last installment in this
                        // split. It is called once for every block whose test passes, not only for
                        // the final one.
                        somaCents(9, txtValor9);
                    }
                    // Three-way split: a 300.00 remainder puts 100 into each of boxes 8, 9 and 10.
                    if (Convert.ToDouble(txtValor10.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 3).ToString();
                        txtValor9.Text = (dblTmp / 3).ToString();
                        txtValor10.Text = (dblTmp / 3).ToString();
                        somaCents(10, txtValor10);
                    }
                    // Four-way split over boxes 8 to 11. This also overwrites whatever blocks 9
                    // and 10 wrote into boxes 8 to 10.
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 4).ToString();
                        txtValor9.Text = (dblTmp / 4).ToString();
                        txtValor10.Text = (dblTmp / 4).ToString();
                        txtValor11.Text = (dblTmp / 4).ToString();
                        somaCents(11, txtValor11);
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 5).ToString();
                        txtValor9.Text = (dblTmp / 5).ToString();
                        txtValor10.Text = (dblTmp / 5).ToString();
                        txtValor11.Text = (dblTmp / 5).ToString();
                        txtValor12.Text = (dblTmp / 5).ToString();
                        somaCents(12, txtValor12);
                    }
                    // Divisor 6 because boxes 8 to 13 are six installments. A 300.00 remainder
                    // gives 50 each.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 6).ToString();
                        txtValor9.Text = (dblTmp / 6).ToString();
                        txtValor10.Text = (dblTmp / 6).ToString();
                        txtValor11.Text = (dblTmp / 6).ToString();
                        txtValor12.Text = (dblTmp / 6).ToString();
                        txtValor13.Text = (dblTmp / 6).ToString();
                        somaCents(13, txtValor13);
                    }
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 7).ToString();
                        txtValor9.Text = (dblTmp / 7).ToString();
                        txtValor10.Text = (dblTmp / 7).ToString();
                        txtValor11.Text = (dblTmp / 7).ToString();
                        txtValor12.Text = (dblTmp / 7).ToString();
                        txtValor13.Text = (dblTmp / 7).ToString();
                        txtValor14.Text = (dblTmp / 7).ToString();
                        somaCents(14, txtValor14);
                    }
                    // Eight-way split over boxes 8 to 15. A 300.00 remainder gives 37.5 each.
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 8).ToString();
                        txtValor9.Text = (dblTmp / 8).ToString();
                        txtValor10.Text = (dblTmp / 8).ToString();
                        txtValor11.Text = (dblTmp / 8).ToString();
                        txtValor12.Text = (dblTmp / 8).ToString();
                        txtValor13.Text = (dblTmp / 8).ToString();
                        txtValor14.Text = (dblTmp / 8).ToString();
                        txtValor15.Text = (dblTmp / 8).ToString();
                        somaCents(15, txtValor15);
                    }
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 9).ToString();
                        txtValor9.Text = (dblTmp / 9).ToString();
                        txtValor10.Text = (dblTmp / 9).ToString();
                        txtValor11.Text = (dblTmp / 9).ToString();
                        txtValor12.Text = (dblTmp / 9).ToString();
                        txtValor13.Text = (dblTmp / 9).ToString();
                        txtValor14.Text = (dblTmp / 9).ToString();
                        txtValor15.Text = (dblTmp / 9).ToString();
                        txtValor16.Text = (dblTmp / 9).ToString();
                        somaCents(16, txtValor16);
                    }
                    // Ten-way split over boxes 8 to 17. A 300.00 remainder gives 30 each.
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 10).ToString();
                        txtValor9.Text = (dblTmp / 10).ToString();
                        txtValor10.Text = (dblTmp / 10).ToString();
                        txtValor11.Text = (dblTmp / 10).ToString();
                        txtValor12.Text = (dblTmp / 10).ToString();
                        txtValor13.Text = (dblTmp / 10).ToString();
                        txtValor14.Text = (dblTmp / 10).ToString();
                        txtValor15.Text = (dblTmp / 10).ToString();
                        txtValor16.Text = (dblTmp / 10).ToString();
                        txtValor17.Text = (dblTmp / 10).ToString();
                        somaCents(17, txtValor17);
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 11).ToString();
                        txtValor9.Text = (dblTmp / 11).ToString();
                        txtValor10.Text = (dblTmp / 11).ToString();
                        txtValor11.Text = (dblTmp / 11).ToString();
                        txtValor12.Text = (dblTmp / 11).ToString();
                        txtValor13.Text = (dblTmp / 11).ToString();
                        txtValor14.Text = (dblTmp / 11).ToString();
                        txtValor15.Text = (dblTmp / 11).ToString();
                        txtValor16.Text = (dblTmp / 11).ToString();
                        txtValor17.Text = (dblTmp / 11).ToString();
                        txtValor18.Text = (dblTmp / 11).ToString();
                        somaCents(18, txtValor18);
                    }
                    // Twelve-way split over boxes 8 to 19. A 300.00 remainder gives 25 each.
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 12).ToString();
                        txtValor9.Text = (dblTmp / 12).ToString();
                        txtValor10.Text = (dblTmp / 12).ToString();
                        txtValor11.Text = (dblTmp / 12).ToString();
                        txtValor12.Text = (dblTmp / 12).ToString();
                        txtValor13.Text = (dblTmp / 12).ToString();
                        txtValor14.Text = (dblTmp / 12).ToString();
                        txtValor15.Text = (dblTmp / 12).ToString();
                        txtValor16.Text = (dblTmp / 12).ToString();
                        txtValor17.Text = (dblTmp / 12).ToString();
                        txtValor18.Text = (dblTmp / 12).ToString();
                        txtValor19.Text = (dblTmp / 12).ToString();
                        somaCents(19, txtValor19);
                    }
                    // Thirteen-way split. 300.00 / 13 is not a whole number of cents, so each box
                    // gets the unrounded quotient as text.
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 13).ToString();
                        txtValor9.Text = (dblTmp / 13).ToString();
                        txtValor10.Text = (dblTmp / 13).ToString();
                        txtValor11.Text = (dblTmp / 13).ToString();
                        txtValor12.Text = (dblTmp / 13).ToString();
                        txtValor13.Text = (dblTmp / 13).ToString();
                        txtValor14.Text = (dblTmp / 13).ToString();
                        txtValor15.Text = (dblTmp / 13).ToString();
                        txtValor16.Text = (dblTmp / 13).ToString();
                        txtValor17.Text = (dblTmp / 13).ToString();
                        txtValor18.Text = (dblTmp / 13).ToString();
                        txtValor19.Text = (dblTmp / 13).ToString();
                        txtValor20.Text = (dblTmp / 13).ToString();
                        somaCents(20, txtValor20);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 14).ToString();
                        txtValor9.Text = (dblTmp / 14).ToString();
                        txtValor10.Text = (dblTmp / 14).ToString();
                        txtValor11.Text = (dblTmp / 14).ToString();
                        txtValor12.Text = (dblTmp / 14).ToString();
                        txtValor13.Text = (dblTmp / 14).ToString();
                        txtValor14.Text = (dblTmp / 14).ToString();
                        txtValor15.Text = (dblTmp / 14).ToString();
                        txtValor16.Text = (dblTmp / 14).ToString();
                        txtValor17.Text = (dblTmp / 14).ToString();
                        txtValor18.Text = (dblTmp / 14).ToString();
                        txtValor19.Text = (dblTmp / 14).ToString();
                        txtValor20.Text = (dblTmp / 14).ToString();
                        txtValor21.Text = (dblTmp / 14).ToString();
                        somaCents(21, txtValor21);
                    }
                    // Fifteen-way split over boxes 8 to 22. A 300.00 remainder gives 20 each.
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 15).ToString();
                        txtValor9.Text = (dblTmp / 15).ToString();
                        txtValor10.Text = (dblTmp / 15).ToString();
                        txtValor11.Text = (dblTmp / 15).ToString();
                        txtValor12.Text = (dblTmp / 15).ToString();
                        txtValor13.Text = (dblTmp / 15).ToString();
                        txtValor14.Text = (dblTmp / 15).ToString();
                        txtValor15.Text = (dblTmp / 15).ToString();
                        txtValor16.Text = (dblTmp / 15).ToString();
                        txtValor17.Text = (dblTmp / 15).ToString();
                        txtValor18.Text = (dblTmp / 15).ToString();
                        txtValor19.Text = (dblTmp / 15).ToString();
                        txtValor20.Text = (dblTmp / 15).ToString();
                        txtValor21.Text = (dblTmp / 15).ToString();
                        txtValor22.Text = (dblTmp / 15).ToString();
                        somaCents(22, txtValor22);
                    }
                    // Sixteen-way split over boxes 8 to 23. A 300.00 remainder gives 18.75 each.
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 16).ToString();
                        txtValor9.Text = (dblTmp / 16).ToString();
                        txtValor10.Text = (dblTmp / 16).ToString();
                        txtValor11.Text = (dblTmp / 16).ToString();
                        txtValor12.Text = (dblTmp / 16).ToString();
                        txtValor13.Text = (dblTmp / 16).ToString();
                        txtValor14.Text = (dblTmp / 16).ToString();
                        txtValor15.Text = (dblTmp / 16).ToString();
                        txtValor16.Text = (dblTmp / 16).ToString();
                        txtValor17.Text = (dblTmp / 16).ToString();
                        txtValor18.Text = (dblTmp / 16).ToString();
                        txtValor19.Text = (dblTmp / 16).ToString();
                        txtValor20.Text = (dblTmp / 16).ToString();
                        txtValor21.Text = (dblTmp / 16).ToString();
                        txtValor22.Text = (dblTmp / 16).ToString();
                        txtValor23.Text = (dblTmp / 16).ToString();
                        somaCents(23, txtValor23);
                    }
                    // Box 24 is the highest box tested, so at most 17 installments, boxes 8 to 24,
                    // share the remainder. No box after 24 is read by this handler.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor8.Text = (dblTmp / 17).ToString();
                        txtValor9.Text = (dblTmp / 17).ToString();
                        txtValor10.Text = (dblTmp / 17).ToString();
                        txtValor11.Text = (dblTmp / 17).ToString();
                        txtValor12.Text = (dblTmp / 17).ToString();
                        txtValor13.Text = (dblTmp / 17).ToString();
                        txtValor14.Text = (dblTmp / 17).ToString();
                        txtValor15.Text = (dblTmp / 17).ToString();
                        txtValor16.Text = (dblTmp / 17).ToString();
                        txtValor17.Text = (dblTmp / 17).ToString();
                        txtValor18.Text = (dblTmp / 17).ToString();
                        txtValor19.Text = (dblTmp / 17).ToString();
                        txtValor20.Text = (dblTmp / 17).ToString();
                        txtValor21.Text = (dblTmp / 17).ToString();
                        txtValor22.Text = (dblTmp / 17).ToString();
                        txtValor23.Text = (dblTmp / 17).ToString();
                        txtValor24.Text = (dblTmp / 17).ToString();
                        // 24 is the largest number this handler passes to somaCents.
                        somaCents(24, txtValor24);
                    }
                }
            }
            catch (Exception e1)
            {
                // The full exception text, including the stack trace, is written through
                // NG_Funcoes.gravaErro using the form's con before the message box appears.
                NG_Funcoes.gravaErro(e1.ToString(), con);
                // The error is not rethrown. Focus moves on normally, and boxes already changed
                // before the failure keep their new values.
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
