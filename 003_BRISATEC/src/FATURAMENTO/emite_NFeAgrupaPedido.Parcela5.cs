/*
 * Spreads whatever remains of the invoice total across installment boxes 6 onward each time focus
 * leaves the fifth installment box. The handler reads the total and takes the IPI amount out of it
 * only when objCondic.c_ipidupl says so. It then subtracts installments 1 to 5 and rounds the
 * remainder to cents. A positive remainder first goes wholly into box 6, then a chain of
 * independent checks on boxes 7 to 24 splits it evenly from box 6 up to each box that already
 * holds a positive amount, handing the last box of that range to somaCents. Any failure while
 * parsing or writing is passed with con to NG_Funcoes.gravaErro and then shown in a message box.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        /// <summary>
        /// Runs on every exit from txtValor5, so editing the fifth installment rebuilds boxes 6
        /// onward from the remainder rather than adjusting them, while boxes 1 to 5 are only read.
        /// Nothing is written unless the remainder is positive, so boxes 6 onward keep their old
        /// text when installments 1 to 5 already cover or exceed the total.
        /// </summary>
        private void txtValor5_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked case used below: with a total of 1000, no IPI deduction and boxes 1 to 5
                // holding 100 each, the remainder that reaches box 6 is 500.
                double vTotal = Convert.ToDouble(txtTotal.Text);
                // Only when objCondic.c_ipidupl is "N" is the amount in txtIpi taken out before
                // the installments are measured against the total, so with a total of 1000 and IPI
                // of 50 the installments need to cover 950; otherwise they need to cover the full
                // 1000.
                if (objCondic.c_ipidupl == "N")
                {
                    vTotal = vTotal - Convert.ToDouble(txtIpi.Text);
                }

                // All five installment boxes must parse even when they are meant to be unused, so
                // an unused box has to hold a number such as 0 rather than be blank, or the
                // handler fails here.
                double vSomaDup = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                vSomaDup = vSomaDup + Convert.ToDouble(txtValor5.Text);
                
                // Rounding to two decimals strips binary floating-point residue: a subtraction
                // that should give exactly zero can give a tiny positive value, as 0.1 + 0.2 - 0.3
                // gives about 5.55E-17, which would pass the check below and put a meaningless
                // amount into box 6. Math.Round with no mode rounds exact halves to the even
                // digit.
                vTotal = Math.Round(vTotal - vSomaDup, 2);

                // A zero or negative remainder, meaning boxes 1 to 5 already reach or pass the
                // total, skips all redistribution with no message and without clearing any later
                // box.
                if (vTotal > 0)
                {
                    // This single amount stands only if none of boxes 7 to 24 holds a positive
                    // value; otherwise a block below overwrites it with a share.
                    txtValor6.Text = vTotal.ToString();
                    // No block above a check writes the box that check reads, so each check sees
                    // that box as it was before this handler ran, and every check is evaluated.
                    // Each block that fires rewrites every box from 6 up to its own, so the last
                    // one to fire decides the split: with boxes 7 and 9 positive and 8 at zero,
                    // the remainder is first halved, then boxes 6 to 9 are replaced by quarters,
                    // which fills box 8 as well. Boxes after the highest positive one are left as
                    // they were.
                    if (Convert.ToDouble(txtValor7.Text) > 0) //divide 
                    {
                        // Shares are turned into text with ToString and no rounding, so a
                        // remainder of 100.01 split over two boxes writes 50.005 into each.
                        txtValor6.Text = (vTotal / 2).ToString();
                        txtValor7.Text = (vTotal / 2).ToString();
                        // somaCents gets the number of the last box in the range plus that box,
                        // and runs only after every share of this block is written; whatever it
                        // leaves in that box is overwritten if a later block fires, since later
                        // blocks rewrite box 7 too.
                        somaCents(7, txtValor7);
                    }
                    // The divisor in each block is the number of boxes from 6 up to the checked
                    // box, that is the box number minus 5: box 8 gives three shares, so the 500
                    // remainder becomes 500 / 3 in each of boxes 6, 7 and 8, written without
                    // rounding.
                    if (Convert.ToDouble(txtValor8.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 3).ToString();
                        txtValor7.Text = (vTotal / 3).ToString();
                        txtValor8.Text = (vTotal / 3).ToString();
                        somaCents(8, txtValor8);
                    }

                    if (Convert.ToDouble(txtValor9.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 4).ToString();
                        txtValor7.Text = (vTotal / 4).ToString();
                        txtValor8.Text = (vTotal / 4).ToString();
                        txtValor9.Text = (vTotal / 4).ToString();
                        somaCents(9, txtValor9);
                    }
                    if (Convert.ToDouble(txtValor10.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 5).ToString();
                        txtValor7.Text = (vTotal / 5).ToString();
                        txtValor8.Text = (vTotal / 5).ToString();
                        txtValor9.Text = (vTotal / 5).ToString();
                        txtValor10.Text = (vTotal / 5).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 6).ToString();
                        txtValor7.Text = (vTotal / 6).ToString();
                        txtValor8.Text = (vTotal / 6).ToString();
                        txtValor9.Text = (vTotal / 6).ToString();
                        txtValor10.Text = (vTotal / 6).ToString();
                        txtValor11.Text = (vTotal / 6).ToString();
                        somaCents(11, txtValor11);
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 7).ToString();
                        txtValor7.Text = (vTotal / 7).ToString();
                        txtValor8.Text = (vTotal / 7).ToString();
                        txtValor9.Text = (vTotal / 7).ToString();
                        txtValor10.Text = (vTotal / 7).ToString();
                        txtValor11.Text = (vTotal / 7).ToString();
                        txtValor12.Text = (vTotal / 7).ToString();
                        somaCents(12, txtValor12);
                    }
                    if (Convert.ToDouble(txtValor13.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 8).ToString();
                        txtValor7.Text = (vTotal / 8).ToString();
                        txtValor8.Text = (vTotal / 8).ToString();
                        txtValor9.Text = (vTotal / 8).ToString();
                        txtValor10.Text = (vTotal / 8).ToString();
                        txtValor11.Text = (vTotal / 8).ToString();
                        txtValor12.Text = (vTotal / 8).ToString();
                        txtValor13.Text = (vTotal / 8).ToString();
                        somaCents(13, txtValor13);
                    }
                    if (Convert.ToDouble(txtValor14.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 9).ToString();
                        txtValor7.Text = (vTotal / 9).ToString();
                        txtValor8.Text = (vTotal / 9).ToString();
                        txtValor9.Text = (vTotal / 9).ToString();
                        txtValor10.Text = (vTotal / 9).ToString();
                        txtValor11.Text = (vTotal / 9).ToString();
                        txtValor12.Text = (vTotal / 9).ToString();
                        txtValor13.Text = (vTotal / 9).ToString();
                        txtValor14.Text = (vTotal / 9).ToString();
                        somaCents(14, txtValor14);
                    }
                    // Box 15 gives ten shares, so a remainder of 1234.5 becomes 123.45 in each of
                    // boxes 6 to 15, shown with the current culture's decimal separator.
                    if (Convert.ToDouble(txtValor15.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 10).ToString();
                        txtValor7.Text = (vTotal / 10).ToString();
                        txtValor8.Text = (vTotal / 10).ToString();
                        txtValor9.Text = (vTotal / 10).ToString();
                        txtValor10.Text = (vTotal / 10).ToString();
                        txtValor11.Text = (vTotal / 10).ToString();
                        txtValor12.Text = (vTotal / 10).ToString();
                        txtValor13.Text = (vTotal / 10).ToString();
                        txtValor14.Text = (vTotal / 10).ToString();
                        txtValor15.Text = (vTotal / 10).ToString();
                        somaCents(15, txtValor15);
                    }
                    if (Convert.ToDouble(txtValor16.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 11).ToString();
                        txtValor7.Text = (vTotal / 11).ToString();
                        txtValor8.Text = (vTotal / 11).ToString();
                        txtValor9.Text = (vTotal / 11).ToString();
                        txtValor10.Text = (vTotal / 11).ToString();
                        txtValor11.Text = (vTotal / 11).ToString();
                        txtValor12.Text = (vTotal / 11).ToString();
                        txtValor13.Text = (vTotal / 11).ToString();
                        txtValor14.Text = (vTotal / 11).ToString();
                        txtValor15.Text = (vTotal / 11).ToString();
                        txtValor16.Text = (vTotal / 11).ToString();
                        somaCents(16, txtValor16);
                    }
                    if (Convert.ToDouble(txtValor17.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 12).ToString();
                        txtValor7.Text = (vTotal / 12).ToString();
                        txtValor8.Text = (vTotal / 12).ToString();
                        txtValor9.Text = (vTotal / 12).ToString();
                        txtValor10.Text = (vTotal / 12).ToString();
                        txtValor11.Text = (vTotal / 12).ToString();
                        txtValor12.Text = (vTotal / 12).ToString();
                        txtValor13.Text = (vTotal / 12).ToString();
                        txtValor14.Text = (vTotal / 12).ToString();
                        txtValor15.Text = (vTotal / 12).ToString();
                        txtValor16.Text = (vTotal / 12).ToString();
                        txtValor17.Text = (vTotal / 12).ToString();
                        somaCents(17, txtValor17);
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 13).ToString();
                        txtValor7.Text = (vTotal / 13).ToString();
                        txtValor8.Text = (vTotal / 13).ToString();
                        txtValor9.Text = (vTotal / 13).ToString();
                        txtValor10.Text = (vTotal / 13).ToString();
                        txtValor11.Text = (vTotal / 13).ToString();
                        txtValor12.Text = (vTotal / 13).ToString();
                        txtValor13.Text = (vTotal / 13).ToString();
                        txtValor14.Text = (vTotal / 13).ToString();
                        txtValor15.Text = (vTotal / 13).ToString();
                        txtValor16.Text = (vTotal / 13).ToString();
                        txtValor17.Text = (vTotal / 13).ToString();
                        txtValor18.Text = (vTotal / 13).ToString();
                        somaCents(18, txtValor18);
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 14).ToString();
                        txtValor7.Text = (vTotal / 14).ToString();
                        txtValor8.Text = (vTotal / 14).ToString();
                        txtValor9.Text = (vTotal / 14).ToString();
                        txtValor10.Text = (vTotal / 14).ToString();
                        txtValor11.Text = (vTotal / 14).ToString();
                        txtValor12.Text = (vTotal / 14).ToString();
                        txtValor13.Text = (vTotal / 14).ToString();
                        txtValor14.Text = (vTotal / 14).ToString();
                        txtValor15.Text = (vTotal / 14).ToString();
                        txtValor16.Text = (vTotal / 14).ToString();
                        txtValor17.Text = (vTotal / 14).ToString();
                        txtValor18.Text = (vTotal / 14).ToString();
                        txtValor19.Text = (vTotal / 14).ToString();
                        somaCents(19, txtValor19);
                    }
                    // Box 20 gives fifteen shares; every block repeats the same pattern with one
                    // more box and a divisor one higher than the block before it.
                    if (Convert.ToDouble(txtValor20.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 15).ToString();
                        txtValor7.Text = (vTotal / 15).ToString();
                        txtValor8.Text = (vTotal / 15).ToString();
                        txtValor9.Text = (vTotal / 15).ToString();
                        txtValor10.Text = (vTotal / 15).ToString();
                        txtValor11.Text = (vTotal / 15).ToString();
                        txtValor12.Text = (vTotal / 15).ToString();
                        txtValor13.Text = (vTotal / 15).ToString();
                        txtValor14.Text = (vTotal / 15).ToString();
                        txtValor15.Text = (vTotal / 15).ToString();
                        txtValor16.Text = (vTotal / 15).ToString();
                        txtValor17.Text = (vTotal / 15).ToString();
                        txtValor18.Text = (vTotal / 15).ToString();
                        txtValor19.Text = (vTotal / 15).ToString();
                        txtValor20.Text = (vTotal / 15).ToString();
                        somaCents(20, txtValor20);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 16).ToString();
                        txtValor7.Text = (vTotal / 16).ToString();
                        txtValor8.Text = (vTotal / 16).ToString();
                        txtValor9.Text = (vTotal / 16).ToString();
                        txtValor10.Text = (vTotal / 16).ToString();
                        txtValor11.Text = (vTotal / 16).ToString();
                        txtValor12.Text = (vTotal / 16).ToString();
                        txtValor13.Text = (vTotal / 16).ToString();
                        txtValor14.Text = (vTotal / 16).ToString();
                        txtValor15.Text = (vTotal / 16).ToString();
                        txtValor16.Text = (vTotal / 16).ToString();
                        txtValor17.Text = (vTotal / 16).ToString();
                        txtValor18.Text = (vTotal / 16).ToString();
                        txtValor19.Text = (vTotal / 16).ToString();
                        txtValor20.Text = (vTotal / 16).ToString();
                        txtValor21.Text = (vTotal / 16).ToString();
                        somaCents(21, txtValor21);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 17).ToString();
                        txtValor7.Text = (vTotal / 17).ToString();
                        txtValor8.Text = (vTotal / 17).ToString();
                        txtValor9.Text = (vTotal / 17).ToString();
                        txtValor10.Text = (vTotal / 17).ToString();
                        txtValor11.Text = (vTotal / 17).ToString();
                        txtValor12.Text = (vTotal / 17).ToString();
                        txtValor13.Text = (vTotal / 17).ToString();
                        txtValor14.Text = (vTotal / 17).ToString();
                        txtValor15.Text = (vTotal / 17).ToString();
                        txtValor16.Text = (vTotal / 17).ToString();
                        txtValor17.Text = (vTotal / 17).ToString();
                        txtValor18.Text = (vTotal / 17).ToString();
                        txtValor19.Text = (vTotal / 17).ToString();
                        txtValor20.Text = (vTotal / 17).ToString();
                        txtValor21.Text = (vTotal / 17).ToString();
                        txtValor22.Text = (vTotal / 17).ToString();
                        somaCents(22, txtValor22);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 18).ToString();
                        txtValor7.Text = (vTotal / 18).ToString();
                        txtValor8.Text = (vTotal / 18).ToString();
                        txtValor9.Text = (vTotal / 18).ToString();
                        txtValor10.Text = (vTotal / 18).ToString();
                        txtValor11.Text = (vTotal / 18).ToString();
                        txtValor12.Text = (vTotal / 18).ToString();
                        txtValor13.Text = (vTotal / 18).ToString();
                        txtValor14.Text = (vTotal / 18).ToString();
                        txtValor15.Text = (vTotal / 18).ToString();
                        txtValor16.Text = (vTotal / 18).ToString();
                        txtValor17.Text = (vTotal / 18).ToString();
                        txtValor18.Text = (vTotal / 18).ToString();
                        txtValor19.Text = (vTotal / 18).ToString();
                        txtValor20.Text = (vTotal / 18).ToString();
                        txtValor21.Text = (vTotal / 18).ToString();
                        txtValor22.Text = (vTotal / 18).ToString();
                        txtValor23.Text = (vTotal / 18).ToString();
                        somaCents(23, txtValor23);
                    }
                    // Box 24 is the last box checked and gives nineteen shares; no box past
                    // txtValor24 is read or written by this handler.
                    if (Convert.ToDouble(txtValor24.Text) > 0) //divide 
                    {
                        txtValor6.Text = (vTotal / 19).ToString();
                        txtValor7.Text = (vTotal / 19).ToString();
                        txtValor8.Text = (vTotal / 19).ToString();
                        txtValor9.Text = (vTotal / 19).ToString();
                        txtValor10.Text = (vTotal / 19).ToString();
                        txtValor11.Text = (vTotal / 19).ToString();
                        txtValor12.Text = (vTotal / 19).ToString();
                        txtValor13.Text = (vTotal / 19).ToString();
                        txtValor14.Text = (vTotal / 19).ToString();
                        txtValor15.Text = (vTotal / 19).ToString();
                        txtValor16.Text = (vTotal / 19).ToString();
                        txtValor17.Text = (vTotal / 19).ToString();
                        txtValor18.Text = (vTotal / 19).ToString();
                        txtValor19.Text = (vTotal / 19).ToString();
                        txtValor20.Text = (vTotal / 19).ToString();
                        txtValor21.Text = (vTotal / 19).ToString();
                        txtValor22.Text = (vTotal / 19).ToString();
                        txtValor23.Text = (vTotal / 19).ToString();
                        txtValor24.Text = (vTotal / 19).ToString();
                        somaCents(24, txtValor24);
                    }

                    
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes to NG_Funcoes.gravaErro
                // together with con before the user is told.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The message box shows that same full text, and the handler then returns without
                // restoring any box changed before the failure.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
