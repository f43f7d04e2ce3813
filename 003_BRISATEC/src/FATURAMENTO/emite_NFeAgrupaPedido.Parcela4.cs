/*
 * Recomputes how a payment amount is split across a form's amount fields when the user leaves the
 * fourth one. The target is the total, less IPI when objCondic.c_ipidupl is "N", and fields one to
 * four are treated as already settled. Whatever remains goes into field five, or is spread evenly
 * from field five up to the highest of fields six to twenty-four that already holds a positive
 * value. All values are read from and written back to the text boxes as text, so the boxes are the
 * only state the handler works on. Any failure is logged through gravaErro with the form's
 * connection and shown to the user.
 */
using static NEGOCIO.NG_Funcoes;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO;

public partial class emite_NFeAgrupaPedido : Form
{
    #region PLANOS

    /// <summary>
    /// Fields one to four are only read, never written. Fields past the highest positive one in six
    /// to twenty-four are left as they are. If the remainder is zero or negative, the handler
    /// changes nothing, so totals that exceed the target stay as typed.
    /// </summary>
    private void txtValor4_Leave(object sender, EventArgs e)
    {
        try
        {
            // vrP is the figure all fields must add up to. Parsing uses the current culture, which
            // is the same culture ToString uses when the shares are written back, so the decimal
            // separator stays consistent between reading and writing.
            double vrP = Convert.ToDouble(txtTotal.Text);
            // The comparison is an exact, case-sensitive match on "N". Any other value, null
            // included, keeps IPI inside the amount being split.
            if (objCondic.c_ipidupl == "N")
                vrP -= Convert.ToDouble(txtIpi.Text);
            // Only fields one to four count as already covered. Fields five onward are about to be
            // overwritten, so their current contents do not reduce the remainder.
            double vrT = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
            // Rounding to two places clears floating-point noise from the subtraction. Example: a
            // total of 1000 with IPI 100 and "N" gives vrP = 900; four fields of 200 give vrT =
            // 800, so vrD = 100. Math.Round defaults to banker's rounding, so an exact midpoint
            // such as 0.125 becomes 0.12.
            double vrD = Math.Round(vrP - vrT, 2);
            // A zero or negative remainder skips every write below, so no field is cleared or
            // adjusted.
            if (vrD > 0)
            {
                // This is the default result. The whole remainder sits in field five and stays
                // there only if none of fields six to twenty-four holds a positive value.
                txtValor5.Text = vrD.ToString();
                // These checks are separate ifs, not else-if, so every field from six to
                // twenty-four is tested in order. Each block writes only fields five up to its own
                // index, so each later check still reads the value the user left there. The last
                // block whose field is positive therefore decides the final split.
                if (Convert.ToDouble(txtValor6.Text) > 0)
                {
                    // For field index k, each block writes vrD / (k − 4) into fields five through
                    // k. Here k = 6, so with vrD = 100, fields five and six each get 50.
                    txtValor5.Text = (vrD / 2).ToString();
                    txtValor6.Text = (vrD / 2).ToString();
                    // After each split, the highest field written and its index are passed to
                    // somaCents. The shares themselves are written unrounded, so a quotient like
                    // vrD / 3 can appear with many decimal places.
                    somaCents(6, txtValor6);
                }
                // A positive field seven replaces the two-way split with three shares. For
                // example, vrD = 100 gives roughly 33.33 repeating in fields five to seven before
                // somaCents(7, txtValor7) runs.
                if (Convert.ToDouble(txtValor7.Text) > 0)
                {
                    txtValor5.Text = (vrD / 3).ToString();
                    txtValor6.Text = (vrD / 3).ToString();
                    txtValor7.Text = (vrD / 3).ToString();
                    somaCents(7, txtValor7);
                }
                // Field eight works the same way with four shares of vrD / 4 in fields five to
                // eight. Any positive field after it overwrites these values again.
                if (Convert.ToDouble(txtValor8.Text) > 0)
                {
                    txtValor5.Text = (vrD / 4).ToString();
                    txtValor6.Text = (vrD / 4).ToString();
                    txtValor7.Text = (vrD / 4).ToString();
                    txtValor8.Text = (vrD / 4).ToString();
                    somaCents(8, txtValor8);
                }
                // If field nine is positive, vrD = 100 gives exactly 20 in each of fields five to
                // nine, because the divisor is five.
                if (Convert.ToDouble(txtValor9.Text) > 0)
                {
                    txtValor5.Text = (vrD / 5).ToString();
                    txtValor6.Text = (vrD / 5).ToString();
                    txtValor7.Text = (vrD / 5).ToString();
                    txtValor8.Text = (vrD / 5).ToString();
                    txtValor9.Text = (vrD / 5).ToString();
                    somaCents(9, txtValor9);
                }
                if (Convert.ToDouble(txtValor10.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 6).ToString();
                    txtValor6.Text  = (vrD / 6).ToString();
                    txtValor7.Text  = (vrD / 6).ToString();
                    txtValor8.Text  = (vrD / 6).ToString();
                    txtValor9.Text  = (vrD / 6).ToString();
                    txtValor10.Text = (vrD / 6).ToString();
                    somaCents(10, txtValor10);
                }
                if (Convert.ToDouble(txtValor11.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 7).ToString();
                    txtValor6.Text  = (vrD / 7).ToString();
                    txtValor7.Text  = (vrD / 7).ToString();
                    txtValor8.Text  = (vrD / 7).ToString();
                    txtValor9.Text  = (vrD / 7).ToString();
                    txtValor10.Text = (vrD / 7).ToString();
                    txtValor11.Text = (vrD / 7).ToString();
                    somaCents(11, txtValor11);
                }
                if (Convert.ToDouble(txtValor12.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 8).ToString();
                    txtValor6.Text  = (vrD / 8).ToString();
                    txtValor7.Text  = (vrD / 8).ToString();
                    txtValor8.Text  = (vrD / 8).ToString();
                    txtValor9.Text  = (vrD / 8).ToString();
                    txtValor10.Text = (vrD / 8).ToString();
                    txtValor11.Text = (vrD / 8).ToString();
                    txtValor12.Text = (vrD / 8).ToString();
                    somaCents(12, txtValor12);
                }
                if (Convert.ToDouble(txtValor13.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 9).ToString();
                    txtValor6.Text  = (vrD / 9).ToString();
                    txtValor7.Text  = (vrD / 9).ToString();
                    txtValor8.Text  = (vrD / 9).ToString();
                    txtValor9.Text  = (vrD / 9).ToString();
                    txtValor10.Text = (vrD / 9).ToString();
                    txtValor11.Text = (vrD / 9).ToString();
                    txtValor12.Text = (vrD / 9).ToString();
                    txtValor13.Text = (vrD / 9).ToString();
                    somaCents(13, txtValor13);
                }
                // From here on, the divisor always equals the number of fields written: ten here,
                // for fields five to fourteen. Multiplied back, the shares equal vrD only up to
                // floating-point error.
                if (Convert.ToDouble(txtValor14.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 10).ToString();
                    txtValor6.Text  = (vrD / 10).ToString();
                    txtValor7.Text  = (vrD / 10).ToString();
                    txtValor8.Text  = (vrD / 10).ToString();
                    txtValor9.Text  = (vrD / 10).ToString();
                    txtValor10.Text = (vrD / 10).ToString();
                    txtValor11.Text = (vrD / 10).ToString();
                    txtValor12.Text = (vrD / 10).ToString();
                    txtValor13.Text = (vrD / 10).ToString();
                    txtValor14.Text = (vrD / 10).ToString();
                    somaCents(14, txtValor14);
                }
                if (Convert.ToDouble(txtValor15.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 11).ToString();
                    txtValor6.Text  = (vrD / 11).ToString();
                    txtValor7.Text  = (vrD / 11).ToString();
                    txtValor8.Text  = (vrD / 11).ToString();
                    txtValor9.Text  = (vrD / 11).ToString();
                    txtValor10.Text = (vrD / 11).ToString();
                    txtValor11.Text = (vrD / 11).ToString();
                    txtValor12.Text = (vrD / 11).ToString();
                    txtValor13.Text = (vrD / 11).ToString();
                    txtValor14.Text = (vrD / 11).ToString();
                    txtValor15.Text = (vrD / 11).ToString();
                    somaCents(15, txtValor15);
                }
                // With field sixteen positive and every later field zero, this is the block whose
                // values remain. Fields seventeen to twenty-four keep whatever non-positive text
                // they held.
                if (Convert.ToDouble(txtValor16.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 12).ToString();
                    txtValor6.Text  = (vrD / 12).ToString();
                    txtValor7.Text  = (vrD / 12).ToString();
                    txtValor8.Text  = (vrD / 12).ToString();
                    txtValor9.Text  = (vrD / 12).ToString();
                    txtValor10.Text = (vrD / 12).ToString();
                    txtValor11.Text = (vrD / 12).ToString();
                    txtValor12.Text = (vrD / 12).ToString();
                    txtValor13.Text = (vrD / 12).ToString();
                    txtValor14.Text = (vrD / 12).ToString();
                    txtValor15.Text = (vrD / 12).ToString();
                    txtValor16.Text = (vrD / 12).ToString();
                    somaCents(16, txtValor16);
                }
                if (Convert.ToDouble(txtValor17.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 13).ToString();
                    txtValor6.Text  = (vrD / 13).ToString();
                    txtValor7.Text  = (vrD / 13).ToString();
                    txtValor8.Text  = (vrD / 13).ToString();
                    txtValor9.Text  = (vrD / 13).ToString();
                    txtValor10.Text = (vrD / 13).ToString();
                    txtValor11.Text = (vrD / 13).ToString();
                    txtValor12.Text = (vrD / 13).ToString();
                    txtValor13.Text = (vrD / 13).ToString();
                    txtValor14.Text = (vrD / 13).ToString();
                    txtValor15.Text = (vrD / 13).ToString();
                    txtValor16.Text = (vrD / 13).ToString();
                    txtValor17.Text = (vrD / 13).ToString();
                    somaCents(17, txtValor17);
                }
                // The block for field eighteen follows the same pattern with fourteen shares. For
                // example, vrD = 140 puts 10 in each of fields five to eighteen.
                if (Convert.ToDouble(txtValor18.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 14).ToString();
                    txtValor6.Text  = (vrD / 14).ToString();
                    txtValor7.Text  = (vrD / 14).ToString();
                    txtValor8.Text  = (vrD / 14).ToString();
                    txtValor9.Text  = (vrD / 14).ToString();
                    txtValor10.Text = (vrD / 14).ToString();
                    txtValor11.Text = (vrD / 14).ToString();
                    txtValor12.Text = (vrD / 14).ToString();
                    txtValor13.Text = (vrD / 14).ToString();
                    txtValor14.Text = (vrD / 14).ToString();
                    txtValor15.Text = (vrD / 14).ToString();
                    txtValor16.Text = (vrD / 14).ToString();
                    txtValor17.Text = (vrD / 14).ToString();
                    txtValor18.Text = (vrD / 14).ToString();
                    somaCents(18, txtValor18);
                }
                if (Convert.ToDouble(txtValor19.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 15).ToString();
                    txtValor6.Text  = (vrD / 15).ToString();
                    txtValor7.Text  = (vrD / 15).ToString();
                    txtValor8.Text  = (vrD / 15).ToString();
                    txtValor9.Text  = (vrD / 15).ToString();
                    txtValor10.Text = (vrD / 15).ToString();
                    txtValor11.Text = (vrD / 15).ToString();
                    txtValor12.Text = (vrD / 15).ToString();
                    txtValor13.Text = (vrD / 15).ToString();
                    txtValor14.Text = (vrD / 15).ToString();
                    txtValor15.Text = (vrD / 15).ToString();
                    txtValor16.Text = (vrD / 15).ToString();
                    txtValor17.Text = (vrD / 15).ToString();
                    txtValor18.Text = (vrD / 15).ToString();
                    txtValor19.Text = (vrD / 15).ToString();
                    somaCents(19, txtValor19);
                }
                // The field-twenty block divides by sixteen. A vrD of 100 gives 6.25 in each of
                // fields five to twenty.
                if (Convert.ToDouble(txtValor20.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 16).ToString();
                    txtValor6.Text  = (vrD / 16).ToString();
                    txtValor7.Text  = (vrD / 16).ToString();
                    txtValor8.Text  = (vrD / 16).ToString();
                    txtValor9.Text  = (vrD / 16).ToString();
                    txtValor10.Text = (vrD / 16).ToString();
                    txtValor11.Text = (vrD / 16).ToString();
                    txtValor12.Text = (vrD / 16).ToString();
                    txtValor13.Text = (vrD / 16).ToString();
                    txtValor14.Text = (vrD / 16).ToString();
                    txtValor15.Text = (vrD / 16).ToString();
                    txtValor16.Text = (vrD / 16).ToString();
                    txtValor17.Text = (vrD / 16).ToString();
                    txtValor18.Text = (vrD / 16).ToString();
                    txtValor19.Text = (vrD / 16).ToString();
                    txtValor20.Text = (vrD / 16).ToString();
                    somaCents(20, txtValor20);
                }
                if (Convert.ToDouble(txtValor21.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 17).ToString();
                    txtValor6.Text  = (vrD / 17).ToString();
                    txtValor7.Text  = (vrD / 17).ToString();
                    txtValor8.Text  = (vrD / 17).ToString();
                    txtValor9.Text  = (vrD / 17).ToString();
                    txtValor10.Text = (vrD / 17).ToString();
                    txtValor11.Text = (vrD / 17).ToString();
                    txtValor12.Text = (vrD / 17).ToString();
                    txtValor13.Text = (vrD / 17).ToString();
                    txtValor14.Text = (vrD / 17).ToString();
                    txtValor15.Text = (vrD / 17).ToString();
                    txtValor16.Text = (vrD / 17).ToString();
                    txtValor17.Text = (vrD / 17).ToString();
                    txtValor18.Text = (vrD / 17).ToString();
                    txtValor19.Text = (vrD / 17).ToString();
                    txtValor20.Text = (vrD / 17).ToString();
                    txtValor21.Text = (vrD / 17).ToString();
                    somaCents(21, txtValor21);
                }
                // The field-twenty-two block spreads vrD over eighteen fields. A vrD of 90 gives 5
                // per field from five to twenty-two.
                if (Convert.ToDouble(txtValor22.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 18).ToString();
                    txtValor6.Text  = (vrD / 18).ToString();
                    txtValor7.Text  = (vrD / 18).ToString();
                    txtValor8.Text  = (vrD / 18).ToString();
                    txtValor9.Text  = (vrD / 18).ToString();
                    txtValor10.Text = (vrD / 18).ToString();
                    txtValor11.Text = (vrD / 18).ToString();
                    txtValor12.Text = (vrD / 18).ToString();
                    txtValor13.Text = (vrD / 18).ToString();
                    txtValor14.Text = (vrD / 18).ToString();
                    txtValor15.Text = (vrD / 18).ToString();
                    txtValor16.Text = (vrD / 18).ToString();
                    txtValor17.Text = (vrD / 18).ToString();
                    txtValor18.Text = (vrD / 18).ToString();
                    txtValor19.Text = (vrD / 18).ToString();
                    txtValor20.Text = (vrD / 18).ToString();
                    txtValor21.Text = (vrD / 18).ToString();
                    txtValor22.Text = (vrD / 18).ToString();
                    somaCents(22, txtValor22);
                }
                if (Convert.ToDouble(txtValor23.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 19).ToString();
                    txtValor6.Text  = (vrD / 19).ToString();
                    txtValor7.Text  = (vrD / 19).ToString();
                    txtValor8.Text  = (vrD / 19).ToString();
                    txtValor9.Text  = (vrD / 19).ToString();
                    txtValor10.Text = (vrD / 19).ToString();
                    txtValor11.Text = (vrD / 19).ToString();
                    txtValor12.Text = (vrD / 19).ToString();
                    txtValor13.Text = (vrD / 19).ToString();
                    txtValor14.Text = (vrD / 19).ToString();
                    txtValor15.Text = (vrD / 19).ToString();
                    txtValor16.Text = (vrD / 19).ToString();
                    txtValor17.Text = (vrD / 19).ToString();
                    txtValor18.Text = (vrD / 19).ToString();
                    txtValor19.Text = (vrD / 19).ToString();
                    txtValor20.Text = (vrD / 19).ToString();
                    txtValor21.Text = (vrD / 19).ToString();
                    txtValor22.Text = (vrD / 19).ToString();
                    txtValor23.Text = (vrD / 19).ToString();
                    somaCents(23, txtValor23);
                }
                // Field twenty-four is the last one checked, so at most twenty shares are produced
                // (fields five to twenty-four). No later field ever affects the split.
                if (Convert.ToDouble(txtValor24.Text) > 0)
                {
                    txtValor5.Text  = (vrD / 20).ToString();
                    txtValor6.Text  = (vrD / 20).ToString();
                    txtValor7.Text  = (vrD / 20).ToString();
                    txtValor8.Text  = (vrD / 20).ToString();
                    txtValor9.Text  = (vrD / 20).ToString();
                    txtValor10.Text = (vrD / 20).ToString();
                    txtValor11.Text = (vrD / 20).ToString();
                    txtValor12.Text = (vrD / 20).ToString();
                    txtValor13.Text = (vrD / 20).ToString();
                    txtValor14.Text = (vrD / 20).ToString();
                    txtValor15.Text = (vrD / 20).ToString();
                    txtValor16.Text = (vrD / 20).ToString();
                    txtValor17.Text = (vrD / 20).ToString();
                    txtValor18.Text = (vrD / 20).ToString();
                    txtValor19.Text = (vrD / 20).ToString();
                    txtValor20.Text = (vrD / 20).ToString();
                    txtValor21.Text = (vrD / 20).ToString();
                    txtValor22.Text = (vrD / 20).ToString();
                    txtValor23.Text = (vrD / 20).ToString();
                    txtValor24.Text = (vrD / 20).ToString();
                    // somaCents here receives index 24 and txtValor24, matching every other
                    // block's convention of passing the highest field written.
                    somaCents(24, txtValor24);
                }
            }
        }
        catch (Exception ex)
        {
            // The full exception text is logged through gravaErro using con before the user is
            // told. If gravaErro itself throws, the message box is skipped and that exception
            // escapes the handler.
            gravaErro(ex.ToString(), con);
            // The user sees the whole ex.ToString(), stack trace included. Fields already
            // overwritten before the failure are not restored to their earlier values.
            MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    #endregion
    
}
