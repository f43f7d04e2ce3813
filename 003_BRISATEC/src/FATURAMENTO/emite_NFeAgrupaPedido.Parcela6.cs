/*
 * Recomputes the later installment amounts when focus leaves the sixth installment box. The
 * handler reads the grand total and removes the IPI amount when the payment condition's c_ipidupl
 * flag is "N". It then subtracts installments one to six and spreads any positive remainder evenly
 * from box seven up to the highest box numbered eight to twenty-four that already holds a value
 * above zero. After the shares are written, somaCents gets that last box's number and control.
 * Parse errors are logged through NG_Funcoes.gravaErro with con and shown to the user.
 */
using CLASSE;
using BANCO;
using NEGOCIO;
using RJCodeAdvance.RJControls;
using System;
using System.Windows.Forms;
using NumericBox;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Security.Policy;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        /// <summary>
        /// Payment condition object; only its c_ipidupl flag is read here, to decide whether the
        /// IPI amount is left out of the amount split across installments.
        /// </summary>
        CL_Condic objCondic;
        /// <summary>
        /// Passed to NG_Funcoes.gravaErro when the handler catches an exception.
        /// </summary>
        string con;
        private NumericBox.NumericBox txtValor12;
        private NumericBox.NumericBox txtValor11;
        private NumericBox.NumericBox txtValor10;
        private NumericBox.NumericBox txtValor9;
        private NumericBox.NumericBox txtValor8;
        private NumericBox.NumericBox txtValor7;
        private NumericBox.NumericBox txtValor6;
        private NumericBox.NumericBox txtValor5;
        private NumericBox.NumericBox txtValor4;
        private NumericBox.NumericBox txtValor3;
        private NumericBox.NumericBox txtValor2;
        private NumericBox.NumericBox txtValor1;
        /// <summary>
        /// Grand total of the invoice, the starting point of the remainder that is split into
        /// installments 7 onward.
        /// </summary>
        private NumericBox.NumericBox txtTotal;
        /// <summary>
        /// IPI amount, subtracted from the total only when objCondic.c_ipidupl is "N".
        /// </summary>
        private NumericBox.NumericBox txtIpi;
        private NumericBox.NumericBox txtValor16;
        private NumericBox.NumericBox txtValor15;
        private NumericBox.NumericBox txtValor14;
        private NumericBox.NumericBox txtValor13;
        private NumericBox.NumericBox txtValor24;
        private NumericBox.NumericBox txtValor23;
        private NumericBox.NumericBox txtValor22;
        private NumericBox.NumericBox txtValor21;
        private NumericBox.NumericBox txtValor20;
        private NumericBox.NumericBox txtValor19;
        private NumericBox.NumericBox txtValor18;
        private NumericBox.NumericBox txtValor17;

        /// <summary>
        /// Runs when focus leaves installment 6. It treats boxes 1 to 6 as fixed and redistributes
        /// what is left of the total over 7 and later. Boxes 8 to 24 act as markers: one above zero
        /// means that installment exists. Each block checks one marker in ascending order and
        /// overwrites boxes 7 to its own number. The highest marked box therefore wins, and gaps
        /// such as box 10 at zero with box 12 above zero are filled in.
        /// </summary>
        private void txtValor6_Leave(object sender, EventArgs e)
        {
            // Any parse or conversion failure in the calculation lands in the catch below, and
            // boxes already written before the failure keep their new text.
            try
            {
                double vlTotal = Convert.ToDouble(txtTotal.Text);
                // The comparison is case sensitive: only an uppercase "N" removes the IPI; any
                // other value, including null, keeps it in the split amount.
                if (objCondic.c_ipidupl == "N")
                    vlTotal -= Convert.ToDouble(txtIpi.Text);
                // Sum of the first six installments, which this handler never changes.
                double vlDup = Convert.ToDouble(txtValor1.Text)+Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) +
                    Convert.ToDouble(txtValor4.Text);
                vlDup = vlDup + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text);
                // Rounds the remainder to two decimals before splitting. Example: total 1000, IPI
                // 100 with flag "N", installments 1 to 6 at 100 each gives 900 - 600 = 300.
                vlTotal = Math.Round(vlTotal - vlDup, 2);
                // A remainder of zero or less leaves boxes 7 to 24 exactly as they were, including
                // any stale values from an earlier calculation.
                if (vlTotal > 0)
                {
                    // With no later box marked, the whole remainder goes into installment 7; the
                    // blocks below overwrite it when a later box is above zero.
                    txtValor7.Text = vlTotal.ToString();
                    // Tests the value box 8 held before this handler ran, because the earlier
                    // assignments only touched box 7.
                    if(Convert.ToDouble(txtValor8.Text) > 0)
                    {
                        // The shares are not rounded, so an uneven division such as 100 / 3 writes
                        // a long fraction like 33.333333333333336 into each box.
                        txtValor7.Text = (vlTotal / 2).ToString();
                        txtValor8.Text = (vlTotal / 2).ToString();
                        // Called after the equal shares are in place, with the last installment's
                        // number and box for this split count.
                        somaCents(8, txtValor8);
                    }
                    // Box 9 is read as it stood before this handler ran, since the block above
                    // only writes boxes 7 and 8. Each later test in the chain reads its own box
                    // before any block has written to it.
                    if(Convert.ToDouble(txtValor9.Text)>0)
                    {
                        txtValor7.Text = (vlTotal / 3).ToString();
                        txtValor8.Text = (vlTotal / 3).ToString();
                        txtValor9.Text = (vlTotal / 3).ToString();
                        somaCents(9, txtValor9);
                    }
                    // Installment N uses divisor N - 6: box 10 means four installments, 7 to 10.
                    // The same pattern continues through box 24 with divisor 18.
                    if(Convert.ToDouble(txtValor10.Text)>0)
                    {
                        txtValor7.Text = (vlTotal / 4).ToString();
                        txtValor8.Text = (vlTotal / 4).ToString();
                        txtValor9.Text = (vlTotal / 4).ToString();
                        txtValor10.Text = (vlTotal / 4).ToString();
                        somaCents(10, txtValor10);
                    }
                    if (Convert.ToDouble(txtValor11.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 5).ToString();
                        txtValor8.Text = (vlTotal / 5).ToString();
                        txtValor9.Text = (vlTotal / 5).ToString();
                        txtValor10.Text = (vlTotal / 5).ToString();
                        txtValor11.Text = (vlTotal / 5).ToString();
                        somaCents(11, txtValor11);
                    }
                    if (Convert.ToDouble(txtValor12.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 6).ToString();
                        txtValor8.Text = (vlTotal / 6).ToString();
                        txtValor9.Text = (vlTotal / 6).ToString();
                        txtValor10.Text = (vlTotal / 6).ToString();
                        txtValor11.Text = (vlTotal / 6).ToString();
                        txtValor12.Text = (vlTotal / 6).ToString();
                        somaCents(12, txtValor12);
                    }
                    // From here on the blocks also rewrite boxes 13 and above. An earlier block's
                    // equal shares for boxes 7 to 12 are discarded whenever a higher box is
                    // marked.
                    if (Convert.ToDouble(txtValor13.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 7).ToString();
                        txtValor8.Text = (vlTotal / 7).ToString();
                        txtValor9.Text = (vlTotal / 7).ToString();
                        txtValor10.Text = (vlTotal / 7).ToString();
                        txtValor11.Text = (vlTotal / 7).ToString();
                        txtValor12.Text = (vlTotal / 7).ToString();
                        txtValor13.Text = (vlTotal / 7).ToString();
                        somaCents(13, txtValor13);
                    }
                    if (Convert.ToDouble(txtValor14.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 8).ToString();
                        txtValor8.Text = (vlTotal / 8).ToString();
                        txtValor9.Text = (vlTotal / 8).ToString();
                        txtValor10.Text = (vlTotal / 8).ToString();
                        txtValor11.Text = (vlTotal / 8).ToString();
                        txtValor12.Text = (vlTotal / 8).ToString();
                        txtValor13.Text = (vlTotal / 8).ToString();
                        txtValor14.Text = (vlTotal / 8).ToString();
                        somaCents(14, txtValor14);
                    }
                    if (Convert.ToDouble(txtValor15.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 9).ToString();
                        txtValor8.Text = (vlTotal / 9).ToString();
                        txtValor9.Text = (vlTotal / 9).ToString();
                        txtValor10.Text = (vlTotal / 9).ToString();
                        txtValor11.Text = (vlTotal / 9).ToString();
                        txtValor12.Text = (vlTotal / 9).ToString();
                        txtValor13.Text = (vlTotal / 9).ToString();
                        txtValor14.Text = (vlTotal / 9).ToString();
                        txtValor15.Text = (vlTotal / 9).ToString();
                        somaCents(15, txtValor15);
                    }
                    // Example: remainder 300 with box 16 the highest marked box gives ten
                    // installments of 30 each in boxes 7 to 16; boxes 17 to 24 keep their old
                    // values.
                    if (Convert.ToDouble(txtValor16.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 10).ToString();
                        txtValor8.Text = (vlTotal / 10).ToString();
                        txtValor9.Text = (vlTotal / 10).ToString();
                        txtValor10.Text = (vlTotal / 10).ToString();
                        txtValor11.Text = (vlTotal / 10).ToString();
                        txtValor12.Text = (vlTotal / 10).ToString();
                        txtValor13.Text = (vlTotal / 10).ToString();
                        txtValor14.Text = (vlTotal / 10).ToString();
                        txtValor15.Text = (vlTotal / 10).ToString();
                        txtValor16.Text = (vlTotal / 10).ToString();
                        somaCents(16, txtValor16);
                    }
                    if (Convert.ToDouble(txtValor17.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 11).ToString();
                        txtValor8.Text = (vlTotal / 11).ToString();
                        txtValor9.Text = (vlTotal / 11).ToString();
                        txtValor10.Text = (vlTotal / 11).ToString();
                        txtValor11.Text = (vlTotal / 11).ToString();
                        txtValor12.Text = (vlTotal / 11).ToString();
                        txtValor13.Text = (vlTotal / 11).ToString();
                        txtValor14.Text = (vlTotal / 11).ToString();
                        txtValor15.Text = (vlTotal / 11).ToString();
                        txtValor16.Text = (vlTotal / 11).ToString();
                        txtValor17.Text = (vlTotal / 11).ToString();
                        somaCents(17, txtValor17);
                    }
                    if (Convert.ToDouble(txtValor18.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 12).ToString();
                        txtValor8.Text = (vlTotal / 12).ToString();
                        txtValor9.Text = (vlTotal / 12).ToString();
                        txtValor10.Text = (vlTotal / 12).ToString();
                        txtValor11.Text = (vlTotal / 12).ToString();
                        txtValor12.Text = (vlTotal / 12).ToString();
                        txtValor13.Text = (vlTotal / 12).ToString();
                        txtValor14.Text = (vlTotal / 12).ToString();
                        txtValor15.Text = (vlTotal / 12).ToString();
                        txtValor16.Text = (vlTotal / 12).ToString();
                        txtValor17.Text = (vlTotal / 12).ToString();
                        txtValor18.Text = (vlTotal / 12).ToString();
                        somaCents(18, txtValor18);
                    }
                    if (Convert.ToDouble(txtValor19.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 13).ToString();
                        txtValor8.Text = (vlTotal / 13).ToString();
                        txtValor9.Text = (vlTotal / 13).ToString();
                        txtValor10.Text = (vlTotal / 13).ToString();
                        txtValor11.Text = (vlTotal / 13).ToString();
                        txtValor12.Text = (vlTotal / 13).ToString();
                        txtValor13.Text = (vlTotal / 13).ToString();
                        txtValor14.Text = (vlTotal / 13).ToString();
                        txtValor15.Text = (vlTotal / 13).ToString();
                        txtValor16.Text = (vlTotal / 13).ToString();
                        txtValor17.Text = (vlTotal / 13).ToString();
                        txtValor18.Text = (vlTotal / 13).ToString();
                        txtValor19.Text = (vlTotal / 13).ToString();
                        somaCents(19, txtValor19);
                    }
                    if (Convert.ToDouble(txtValor20.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 14).ToString();
                        txtValor8.Text = (vlTotal / 14).ToString();
                        txtValor9.Text = (vlTotal / 14).ToString();
                        txtValor10.Text = (vlTotal / 14).ToString();
                        txtValor11.Text = (vlTotal / 14).ToString();
                        txtValor12.Text = (vlTotal / 14).ToString();
                        txtValor13.Text = (vlTotal / 14).ToString();
                        txtValor14.Text = (vlTotal / 14).ToString();
                        txtValor15.Text = (vlTotal / 14).ToString();
                        txtValor16.Text = (vlTotal / 14).ToString();
                        txtValor17.Text = (vlTotal / 14).ToString();
                        txtValor18.Text = (vlTotal / 14).ToString();
                        txtValor19.Text = (vlTotal / 14).ToString();
                        txtValor20.Text = (vlTotal / 14).ToString();
                        somaCents(20, txtValor20);
                    }
                    if (Convert.ToDouble(txtValor21.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 15).ToString();
                        txtValor8.Text = (vlTotal / 15).ToString();
                        txtValor9.Text = (vlTotal / 15).ToString();
                        txtValor10.Text = (vlTotal / 15).ToString();
                        txtValor11.Text = (vlTotal / 15).ToString();
                        txtValor12.Text = (vlTotal / 15).ToString();
                        txtValor13.Text = (vlTotal / 15).ToString();
                        txtValor14.Text = (vlTotal / 15).ToString();
                        txtValor15.Text = (vlTotal / 15).ToString();
                        txtValor16.Text = (vlTotal / 15).ToString();
                        txtValor17.Text = (vlTotal / 15).ToString();
                        txtValor18.Text = (vlTotal / 15).ToString();
                        txtValor19.Text = (vlTotal / 15).ToString();
                        txtValor20.Text = (vlTotal / 15).ToString();
                        txtValor21.Text = (vlTotal / 15).ToString();
                        somaCents(21, txtValor21);
                    }
                    if (Convert.ToDouble(txtValor22.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 16).ToString();
                        txtValor8.Text = (vlTotal / 16).ToString();
                        txtValor9.Text = (vlTotal / 16).ToString();
                        txtValor10.Text = (vlTotal / 16).ToString();
                        txtValor11.Text = (vlTotal / 16).ToString();
                        txtValor12.Text = (vlTotal / 16).ToString();
                        txtValor13.Text = (vlTotal / 16).ToString();
                        txtValor14.Text = (vlTotal / 16).ToString();
                        txtValor15.Text = (vlTotal / 16).ToString();
                        txtValor16.Text = (vlTotal / 16).ToString();
                        txtValor17.Text = (vlTotal / 16).ToString();
                        txtValor18.Text = (vlTotal / 16).ToString();
                        txtValor19.Text = (vlTotal / 16).ToString();
                        txtValor20.Text = (vlTotal / 16).ToString();
                        txtValor21.Text = (vlTotal / 16).ToString();
                        txtValor22.Text = (vlTotal / 16).ToString();
                        somaCents(22, txtValor22);
                    }
                    if (Convert.ToDouble(txtValor23.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 17).ToString();
                        txtValor8.Text = (vlTotal / 17).ToString();
                        txtValor9.Text = (vlTotal / 17).ToString();
                        txtValor10.Text = (vlTotal / 17).ToString();
                        txtValor11.Text = (vlTotal / 17).ToString();
                        txtValor12.Text = (vlTotal / 17).ToString();
                        txtValor13.Text = (vlTotal / 17).ToString();
                        txtValor14.Text = (vlTotal / 17).ToString();
                        txtValor15.Text = (vlTotal / 17).ToString();
                        txtValor16.Text = (vlTotal / 17).ToString();
                        txtValor17.Text = (vlTotal / 17).ToString();
                        txtValor18.Text = (vlTotal / 17).ToString();
                        txtValor19.Text = (vlTotal / 17).ToString();
                        txtValor20.Text = (vlTotal / 17).ToString();
                        txtValor21.Text = (vlTotal / 17).ToString();
                        txtValor22.Text = (vlTotal / 17).ToString();
                        txtValor23.Text = (vlTotal / 17).ToString();
                        somaCents(23, txtValor23);
                    }
                    // Last block: box 24 is the highest installment this handler fills. With it
                    // marked, the remainder is split into eighteen equal shares across boxes 7 to
                    // 24.
                    if (Convert.ToDouble(txtValor24.Text) > 0)
                    {
                        txtValor7.Text = (vlTotal / 18).ToString();
                        txtValor8.Text = (vlTotal / 18).ToString();
                        txtValor9.Text = (vlTotal / 18).ToString();
                        txtValor10.Text = (vlTotal / 18).ToString();
                        txtValor11.Text = (vlTotal / 18).ToString();
                        txtValor12.Text = (vlTotal / 18).ToString();
                        txtValor13.Text = (vlTotal / 18).ToString();
                        txtValor14.Text = (vlTotal / 18).ToString();
                        txtValor15.Text = (vlTotal / 18).ToString();
                        txtValor16.Text = (vlTotal / 18).ToString();
                        txtValor17.Text = (vlTotal / 18).ToString();
                        txtValor18.Text = (vlTotal / 18).ToString();
                        txtValor19.Text = (vlTotal / 18).ToString();
                        txtValor20.Text = (vlTotal / 18).ToString();
                        txtValor21.Text = (vlTotal / 18).ToString();
                        txtValor22.Text = (vlTotal / 18).ToString();
                        txtValor23.Text = (vlTotal / 18).ToString();
                        txtValor24.Text = (vlTotal / 18).ToString();
                        // somaCents receives 24 and box 24, the same call pattern as every block
                        // above.
                        somaCents(24, txtValor24);
                    }
                }
            }
            catch (Exception ex) {
                // The full exception text, stack trace included, is logged before the user sees
                // it.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // The same full exception text is shown in the dialog; the installment boxes are
                // not reset, so partially written values stay on screen.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
