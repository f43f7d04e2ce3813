/*
 * Recomputes the value boxes on this form when focus leaves box 12, 13 or 14, pushing whatever
 * amount is still open into the boxes that follow. Each handler starts from txtTotal, takes out
 * the txtIpi value when objCondic.c_ipidupl is "N", subtracts every box up to and including the
 * one just left, and rounds the remainder to cents. The remainder then goes wholly to the next
 * box, or is split evenly from that box up to the furthest later box holding a positive value.
 * somaCents is then called with that furthest box's number and control. The three handlers run the
 * same steps and differ only in where the sum stops and where the split begins.
 */
using NEGOCIO;
using System;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
	public partial class emite_NFeAgrupaPedido : Form
	{
		/// <summary>
		/// Runs when focus leaves box 12: boxes 1 to 12 are taken as fixed and boxes 13 onward are
		/// rewritten from the remainder. Boxes 13 to 24 are never added to the sum, so whatever
		/// they held is replaced, not counted.
		/// </summary>
		private void txtValor12_Leave(object sender, EventArgs e)
		{
			// A conversion failure anywhere in the block, such as non-numeric text in a box being
			// read, jumps to the catch. Boxes already rewritten before the failure keep their new
			// text.
			try
			{
				double saldo = Convert.ToDouble(txtTotal.Text);
				// Only the exact string "N" takes the txtIpi value out of the amount to be split;
				// any other value leaves it inside the total.
				if (objCondic.c_ipidupl == "N")
				{
					saldo -= Convert.ToDouble(txtIpi.Text);
				}
				double somaParcelas = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
				somaParcelas = somaParcelas + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
				somaParcelas = somaParcelas + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
				// Rounding to cents before the test turns a floating residue under half a cent,
				// such as 0.004, into 0, which ends the recalculation. Example: total 1000, txtIpi
				// 100 with the flag "N", and boxes 1 to 12 summing to 600 leave 300.
				saldo = Math.Round(saldo - somaParcelas, 2);
				// A zero or negative remainder returns at once, so when the fixed boxes already
				// meet or exceed the amount, every later box is left exactly as it was.
				if (!(saldo > 0.0))
				{
					return;
				}
				// Default case: the whole remainder lands in box 13. It is overwritten below if
				// any later box holds a positive value.
				txtValor13.Text = saldo.ToString();
				// The checks are separate ifs, not else-ifs, and the block for box k rewrites
				// boxes 13 to k, so the furthest positive box decides the final split. A block
				// never writes the box that the next check reads, so each check sees that box's
				// value from before this call. With a remainder of 300 and boxes 14 and 15 both
				// positive, boxes 13 and 14 first get 150, then 13 to 15 get 100 each.
				if (Convert.ToDouble(txtValor14.Text) > 0.0)
				{
					// The quotient is written unrounded, so saldo / 3 shows a long repeating
					// decimal. somaCents gets the last field's number and box.
					txtValor13.Text = (saldo / 2.0).ToString();
					txtValor14.Text = (saldo / 2.0).ToString();
					somaCents(14, txtValor14);
				}
				if (Convert.ToDouble(txtValor15.Text) > 0.0)
				{
					txtValor13.Text = (saldo / 3.0).ToString();
					txtValor14.Text = (saldo / 3.0).ToString();
					txtValor15.Text = (saldo / 3.0).ToString();
					somaCents(15, txtValor15);
				}
				// Zero boxes lying between are filled too: with boxes 14 and 15 at zero and box 16
				// positive, boxes 13 to 16 each receive a quarter of the remainder, 75 when 300 is
				// left.
				if (Convert.ToDouble(txtValor16.Text) > 0.0)
				{
					txtValor13.Text = (saldo / 4.0).ToString();
					txtValor14.Text = (saldo / 4.0).ToString();
					txtValor15.Text = (saldo / 4.0).ToString();
					txtValor16.Text = (saldo / 4.0).ToString();
					somaCents(16, txtValor16);
				}
				if (Convert.ToDouble(txtValor17.Text) > 0.0)
				{
					txtValor13.Text = (saldo / 5.0).ToString();
					txtValor14.Text = (saldo / 5.0).ToString();
					txtValor15.Text = (saldo / 5.0).ToString();
					txtValor16.Text = (saldo / 5.0).ToString();
					txtValor17.Text = (saldo / 5.0).ToString();
					somaCents(17, txtValor17);
				}
				if (Convert.ToDouble(txtValor18.Text) > 0.0)
				{
					txtValor13.Text = (saldo / 6.0).ToString();
					txtValor14.Text = (saldo / 6.0).ToString();
					txtValor15.Text = (saldo / 6.0).ToString();
					txtValor16.Text = (saldo / 6.0).ToString();
					txtValor17.Text = (saldo / 6.0).ToString();
					txtValor18.Text = (saldo / 6.0).ToString();
					somaCents(18, txtValor18);
				}
				if (Convert.ToDouble(txtValor19.Text) > 0.0)
				{
					txtValor13.Text = (saldo / 7.0).ToString();
					txtValor14.Text = (saldo / 7.0).ToString();
					txtValor15.Text = (saldo / 7.0).ToString();
					txtValor16.Text = (saldo / 7.0).ToString();
					txtValor17.Text = (saldo / 7.0).ToString();
					txtValor18.Text = (saldo / 7.0).ToString();
					txtValor19.Text = (saldo / 7.0).ToString();
					somaCents(19, txtValor19);
				}
				if (Convert.ToDouble(txtValor20.Text) > 0.0)
				{
					txtValor13.Text = (saldo / 8.0).ToString();
					txtValor14.Text = (saldo / 8.0).ToString();
					txtValor15.Text = (saldo / 8.0).ToString();
					txtValor16.Text = (saldo / 8.0).ToString();
					txtValor17.Text = (saldo / 8.0).ToString();
					txtValor18.Text = (saldo / 8.0).ToString();
					txtValor19.Text = (saldo / 8.0).ToString();
					txtValor20.Text = (saldo / 8.0).ToString();
					somaCents(20, txtValor20);
				}
				if (Convert.ToDouble(txtValor21.Text) > 0.0)
				{
					txtValor13.Text = (saldo / 9.0).ToString();
					txtValor14.Text = (saldo / 9.0).ToString();
					txtValor15.Text = (saldo / 9.0).ToString();
					txtValor16.Text = (saldo / 9.0).ToString();
					txtValor17.Text = (saldo / 9.0).ToString();
					txtValor18.Text = (saldo / 9.0).ToString();
					txtValor19.Text = (saldo / 9.0).ToString();
					txtValor20.Text = (saldo / 9.0).ToString();
					txtValor21.Text = (saldo / 9.0).ToString();
					somaCents(21, txtValor21);
				}
				if (Convert.ToDouble(txtValor22.Text) > 0.0)
				{
					txtValor13.Text = (saldo / 10.0).ToString();
					txtValor14.Text = (saldo / 10.0).ToString();
					txtValor15.Text = (saldo / 10.0).ToString();
					txtValor16.Text = (saldo / 10.0).ToString();
					txtValor17.Text = (saldo / 10.0).ToString();
					txtValor18.Text = (saldo / 10.0).ToString();
					txtValor19.Text = (saldo / 10.0).ToString();
					txtValor20.Text = (saldo / 10.0).ToString();
					txtValor21.Text = (saldo / 10.0).ToString();
					txtValor22.Text = (saldo / 10.0).ToString();
					somaCents(22, txtValor22);
				}
				if (Convert.ToDouble(txtValor23.Text) > 0.0)
				{
					txtValor13.Text = (saldo / 11.0).ToString();
					txtValor14.Text = (saldo / 11.0).ToString();
					txtValor15.Text = (saldo / 11.0).ToString();
					txtValor16.Text = (saldo / 11.0).ToString();
					txtValor17.Text = (saldo / 11.0).ToString();
					txtValor18.Text = (saldo / 11.0).ToString();
					txtValor19.Text = (saldo / 11.0).ToString();
					txtValor20.Text = (saldo / 11.0).ToString();
					txtValor21.Text = (saldo / 11.0).ToString();
					txtValor22.Text = (saldo / 11.0).ToString();
					txtValor23.Text = (saldo / 11.0).ToString();
					somaCents(23, txtValor23);
				}
				// The last check returns early instead of wrapping a block. The effect matches the
				// ifs above: a zero in box 24 keeps whatever split an earlier block made.
				if (!(Convert.ToDouble(txtValor24.Text) > 0.0))
				{
					return;
				}
				// Box 24 is the highest box this handler touches, so a positive box 24 spreads the
				// remainder over all twelve boxes from 13 to 24.
				txtValor13.Text = (saldo / 12.0).ToString();
				txtValor14.Text = (saldo / 12.0).ToString();
				txtValor15.Text = (saldo / 12.0).ToString();
				txtValor16.Text = (saldo / 12.0).ToString();
				txtValor17.Text = (saldo / 12.0).ToString();
				txtValor18.Text = (saldo / 12.0).ToString();
				txtValor19.Text = (saldo / 12.0).ToString();
				txtValor20.Text = (saldo / 12.0).ToString();
				txtValor21.Text = (saldo / 12.0).ToString();
				txtValor22.Text = (saldo / 12.0).ToString();
				txtValor23.Text = (saldo / 12.0).ToString();
				txtValor24.Text = (saldo / 12.0).ToString();
				somaCents(24, txtValor24);
			}
			catch (Exception arg)
			{
				// The full exception text is passed to gravaErro together with con and is also
				// shown in an error dialog. The handler then returns normally, so focus moves on
				// as usual.
				NG_Funcoes.gravaErro(arg.ToString(), con);
				MessageBox.Show("ERRO: " + arg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Same steps as the box-12 handler shifted by one place: box 13 joins the fixed sum and
		/// the remainder starts in box 14. For a furthest positive box k the divisor is k minus 13,
		/// so box 24 gives 11.
		/// </summary>
		private void txtValor13_Leave(object sender, EventArgs e)
		{
			try
			{
				double saldo = Convert.ToDouble(txtTotal.Text);
				if (objCondic.c_ipidupl == "N")
				{
					saldo -= Convert.ToDouble(txtIpi.Text);
				}
				double somaParcelas = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
				somaParcelas = somaParcelas + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
				somaParcelas = somaParcelas + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
				// Box 13 is read after the user has left it, so a value typed there is subtracted
				// before the split. A remainder of 300 before box 13 with 100 typed in it leaves
				// 200 for the boxes after.
				somaParcelas += Convert.ToDouble(txtValor13.Text);
				// As in the box-12 handler, cent rounding keeps a float residue from counting as
				// an amount still open.
				saldo = Math.Round(saldo - somaParcelas, 2);
				if (!(saldo > 0.0))
				{
					return;
				}
				// With no positive box beyond 14, box 14 alone holds the remainder.
				txtValor14.Text = saldo.ToString();
				// Later positive boxes widen the split in order. With 300 left and box 16 as the
				// furthest positive box, boxes 14, 15 and 16 each get 100, and somaCents receives
				// 16 and txtValor16.
				if (Convert.ToDouble(txtValor15.Text) > 0.0)
				{
					txtValor14.Text = (saldo / 2.0).ToString();
					txtValor15.Text = (saldo / 2.0).ToString();
					somaCents(15, txtValor15);
				}
				if (Convert.ToDouble(txtValor16.Text) > 0.0)
				{
					txtValor14.Text = (saldo / 3.0).ToString();
					txtValor15.Text = (saldo / 3.0).ToString();
					txtValor16.Text = (saldo / 3.0).ToString();
					somaCents(16, txtValor16);
				}
				if (Convert.ToDouble(txtValor17.Text) > 0.0)
				{
					txtValor14.Text = (saldo / 4.0).ToString();
					txtValor15.Text = (saldo / 4.0).ToString();
					txtValor16.Text = (saldo / 4.0).ToString();
					txtValor17.Text = (saldo / 4.0).ToString();
					somaCents(17, txtValor17);
				}
				if (Convert.ToDouble(txtValor18.Text) > 0.0)
				{
					txtValor14.Text = (saldo / 5.0).ToString();
					txtValor15.Text = (saldo / 5.0).ToString();
					txtValor16.Text = (saldo / 5.0).ToString();
					txtValor17.Text = (saldo / 5.0).ToString();
					txtValor18.Text = (saldo / 5.0).ToString();
					somaCents(18, txtValor18);
				}
				if (Convert.ToDouble(txtValor19.Text) > 0.0)
				{
					txtValor14.Text = (saldo / 6.0).ToString();
					txtValor15.Text = (saldo / 6.0).ToString();
					txtValor16.Text = (saldo / 6.0).ToString();
					txtValor17.Text = (saldo / 6.0).ToString();
					txtValor18.Text = (saldo / 6.0).ToString();
					txtValor19.Text = (saldo / 6.0).ToString();
					somaCents(19, txtValor19);
				}
				if (Convert.ToDouble(txtValor20.Text) > 0.0)
				{
					txtValor14.Text = (saldo / 7.0).ToString();
					txtValor15.Text = (saldo / 7.0).ToString();
					txtValor16.Text = (saldo / 7.0).ToString();
					txtValor17.Text = (saldo / 7.0).ToString();
					txtValor18.Text = (saldo / 7.0).ToString();
					txtValor19.Text = (saldo / 7.0).ToString();
					txtValor20.Text = (saldo / 7.0).ToString();
					somaCents(20, txtValor20);
				}
				if (Convert.ToDouble(txtValor21.Text) > 0.0)
				{
					txtValor14.Text = (saldo / 8.0).ToString();
					txtValor15.Text = (saldo / 8.0).ToString();
					txtValor16.Text = (saldo / 8.0).ToString();
					txtValor17.Text = (saldo / 8.0).ToString();
					txtValor18.Text = (saldo / 8.0).ToString();
					txtValor19.Text = (saldo / 8.0).ToString();
					txtValor20.Text = (saldo / 8.0).ToString();
					txtValor21.Text = (saldo / 8.0).ToString();
					somaCents(21, txtValor21);
				}
				if (Convert.ToDouble(txtValor22.Text) > 0.0)
				{
					txtValor14.Text = (saldo / 9.0).ToString();
					txtValor15.Text = (saldo / 9.0).ToString();
					txtValor16.Text = (saldo / 9.0).ToString();
					txtValor17.Text = (saldo / 9.0).ToString();
					txtValor18.Text = (saldo / 9.0).ToString();
					txtValor19.Text = (saldo / 9.0).ToString();
					txtValor20.Text = (saldo / 9.0).ToString();
					txtValor21.Text = (saldo / 9.0).ToString();
					txtValor22.Text = (saldo / 9.0).ToString();
					somaCents(22, txtValor22);
				}
				if (Convert.ToDouble(txtValor23.Text) > 0.0)
				{
					txtValor14.Text = (saldo / 10.0).ToString();
					txtValor15.Text = (saldo / 10.0).ToString();
					txtValor16.Text = (saldo / 10.0).ToString();
					txtValor17.Text = (saldo / 10.0).ToString();
					txtValor18.Text = (saldo / 10.0).ToString();
					txtValor19.Text = (saldo / 10.0).ToString();
					txtValor20.Text = (saldo / 10.0).ToString();
					txtValor21.Text = (saldo / 10.0).ToString();
					txtValor22.Text = (saldo / 10.0).ToString();
					txtValor23.Text = (saldo / 10.0).ToString();
					somaCents(23, txtValor23);
				}
				// A zero in box 24 ends the handler here. Otherwise the eleven boxes from 14 to 24
				// share the remainder.
				if (!(Convert.ToDouble(txtValor24.Text) > 0.0))
				{
					return;
				}
				txtValor14.Text = (saldo / 11.0).ToString();
				txtValor15.Text = (saldo / 11.0).ToString();
				txtValor16.Text = (saldo / 11.0).ToString();
				txtValor17.Text = (saldo / 11.0).ToString();
				txtValor18.Text = (saldo / 11.0).ToString();
				txtValor19.Text = (saldo / 11.0).ToString();
				txtValor20.Text = (saldo / 11.0).ToString();
				txtValor21.Text = (saldo / 11.0).ToString();
				txtValor22.Text = (saldo / 11.0).ToString();
				txtValor23.Text = (saldo / 11.0).ToString();
				txtValor24.Text = (saldo / 11.0).ToString();
				// somaCents receives the highest box number, 24, together with its control, as in
				// the other full-range split.
				somaCents(24, txtValor24);
			}
			catch (Exception arg)
			{
				// Errors are logged and shown the same way as in the box-12 handler, and any boxes
				// already written keep their values.
				NG_Funcoes.gravaErro(arg.ToString(), con);
				MessageBox.Show("ERRO: " + arg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Runs when focus leaves box 14: boxes 1 to 14 count as fixed and the remainder starts in
		/// box 15. A positive box 24 splits the remainder over ten boxes.
		/// </summary>
		private void txtValor14_Leave(object sender, EventArgs e)
		{
			try
			{
				double saldo = Convert.ToDouble(txtTotal.Text);
				if (objCondic.c_ipidupl == "N")
				{
					saldo -= Convert.ToDouble(txtIpi.Text);
				}
				double somaParcelas = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
				somaParcelas = somaParcelas + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
				somaParcelas = somaParcelas + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
				// Boxes 13 and 14 are both added here, so their typed values stay fixed and only
				// boxes 15 onward change.
				somaParcelas = somaParcelas + Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text);
				saldo = Math.Round(saldo - somaParcelas, 2);
				if (!(saldo > 0.0))
				{
					return;
				}
				// The whole remainder first goes into box 15 and stays there unless a later box is
				// positive.
				txtValor15.Text = saldo.ToString();
				// The same cascade as above applies. A remainder of 90 with box 17 as the furthest
				// positive box gives 30 in each of boxes 15, 16 and 17, and somaCents receives 17.
				if (Convert.ToDouble(txtValor16.Text) > 0.0)
				{
					txtValor15.Text = (saldo / 2.0).ToString();
					txtValor16.Text = (saldo / 2.0).ToString();
					somaCents(16, txtValor16);
				}
				if (Convert.ToDouble(txtValor17.Text) > 0.0)
				{
					txtValor15.Text = (saldo / 3.0).ToString();
					txtValor16.Text = (saldo / 3.0).ToString();
					txtValor17.Text = (saldo / 3.0).ToString();
					somaCents(17, txtValor17);
				}
				if (Convert.ToDouble(txtValor18.Text) > 0.0)
				{
					txtValor15.Text = (saldo / 4.0).ToString();
					txtValor16.Text = (saldo / 4.0).ToString();
					txtValor17.Text = (saldo / 4.0).ToString();
					txtValor18.Text = (saldo / 4.0).ToString();
					somaCents(18, txtValor18);
				}
				if (Convert.ToDouble(txtValor19.Text) > 0.0)
				{
					txtValor15.Text = (saldo / 5.0).ToString();
					txtValor16.Text = (saldo / 5.0).ToString();
					txtValor17.Text = (saldo / 5.0).ToString();
					txtValor18.Text = (saldo / 5.0).ToString();
					txtValor19.Text = (saldo / 5.0).ToString();
					somaCents(19, txtValor19);
				}
				if (Convert.ToDouble(txtValor20.Text) > 0.0)
				{
					txtValor15.Text = (saldo / 6.0).ToString();
					txtValor16.Text = (saldo / 6.0).ToString();
					txtValor17.Text = (saldo / 6.0).ToString();
					txtValor18.Text = (saldo / 6.0).ToString();
					txtValor19.Text = (saldo / 6.0).ToString();
					txtValor20.Text = (saldo / 6.0).ToString();
					somaCents(20, txtValor20);
				}
				if (Convert.ToDouble(txtValor21.Text) > 0.0)
				{
					txtValor15.Text = (saldo / 7.0).ToString();
					txtValor16.Text = (saldo / 7.0).ToString();
					txtValor17.Text = (saldo / 7.0).ToString();
					txtValor18.Text = (saldo / 7.0).ToString();
					txtValor19.Text = (saldo / 7.0).ToString();
					txtValor20.Text = (saldo / 7.0).ToString();
					txtValor21.Text = (saldo / 7.0).ToString();
					somaCents(21, txtValor21);
				}
				if (Convert.ToDouble(txtValor22.Text) > 0.0)
				{
					txtValor15.Text = (saldo / 8.0).ToString();
					txtValor16.Text = (saldo / 8.0).ToString();
					txtValor17.Text = (saldo / 8.0).ToString();
					txtValor18.Text = (saldo / 8.0).ToString();
					txtValor19.Text = (saldo / 8.0).ToString();
					txtValor20.Text = (saldo / 8.0).ToString();
					txtValor21.Text = (saldo / 8.0).ToString();
					txtValor22.Text = (saldo / 8.0).ToString();
					somaCents(22, txtValor22);
				}
				if (Convert.ToDouble(txtValor23.Text) > 0.0)
				{
					txtValor15.Text = (saldo / 9.0).ToString();
					txtValor16.Text = (saldo / 9.0).ToString();
					txtValor17.Text = (saldo / 9.0).ToString();
					txtValor18.Text = (saldo / 9.0).ToString();
					txtValor19.Text = (saldo / 9.0).ToString();
					txtValor20.Text = (saldo / 9.0).ToString();
					txtValor21.Text = (saldo / 9.0).ToString();
					txtValor22.Text = (saldo / 9.0).ToString();
					txtValor23.Text = (saldo / 9.0).ToString();
					somaCents(23, txtValor23);
				}
				// With box 24 at zero the method stops here, keeping the split made by the
				// furthest positive box before it.
				if (!(Convert.ToDouble(txtValor24.Text) > 0.0))
				{
					return;
				}
				txtValor15.Text = (saldo / 10.0).ToString();
				txtValor16.Text = (saldo / 10.0).ToString();
				txtValor17.Text = (saldo / 10.0).ToString();
				txtValor18.Text = (saldo / 10.0).ToString();
				txtValor19.Text = (saldo / 10.0).ToString();
				txtValor20.Text = (saldo / 10.0).ToString();
				txtValor21.Text = (saldo / 10.0).ToString();
				txtValor22.Text = (saldo / 10.0).ToString();
				txtValor23.Text = (saldo / 10.0).ToString();
				txtValor24.Text = (saldo / 10.0).ToString();
				somaCents(24, txtValor24);
			}
			catch (Exception arg)
			{
				// The exception is logged through gravaErro with con and then shown to the user.
				// Nothing is rolled back.
				NG_Funcoes.gravaErro(arg.ToString(), con);
				MessageBox.Show("ERRO: " + arg.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
