/*
 * Spreads what is left of the invoice total over the later installment boxes when the user leaves
 * installment 10 or installment 11. Both handlers follow one pattern: take txtTotal, drop txtIpi
 * when objCondic.c_ipidupl is "N", subtract the boxes filled up to the one just left, round to
 * cents, and if a positive balance remains, write it into the next box. They then check each later
 * box up to txtValor24, and for each one holding a positive amount they split the balance evenly
 * from the next box through that one and call somaCents with its number and box. Any exception is
 * logged through NG_Funcoes.gravaErro on con and shown to the user.
 */
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using RestSharp;
using NumericBox;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
		/// <summary>
		/// Runs when focus leaves installment 10; installments 1 to 10 are read as fixed and only
		/// 11 to 24 are rewritten, and only when the balance is positive, so a zero or negative
		/// balance leaves every box as it was.
		/// </summary>
		private void txtValor10_Leave(object sender, EventArgs e)
        {try
            {
							double quan = Convert.ToDouble(txtTotal.Text);
							// Only the exact text "N" keeps the IPI amount out of the
							// installments; any other value, including a different letter case,
							// leaves it in the balance.
							if (objCondic.c_ipidupl == "N")
							{
								quan = quan - Convert.ToDouble(txtIpi.Text);
							}

							// All ten earlier boxes count, including the one just left, so the
							// balance is what installments 11 onward still have to cover.
							double cc = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
							cc = cc + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
							cc = cc + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text);

							// Rounding to cents before the comparison keeps floating-point residue
							// such as 0.0000001 from counting as an open balance; the shares
							// computed below are not rounded again.
							quan = Math.Round(quan - cc, 2);

							if (quan > 0)
							{
								// Default when no later box holds a value: the whole balance goes
								// to installment 11, e.g. total 1000 with IPI kept and boxes 1 to
								// 10 summing 700 puts 300 here.
								txtValor11.Text = quan + "";

								// These are independent ifs, not else-ifs, and each tests a box
								// that no earlier block in this method assigns, so its original
								// value decides; every matching block overwrites the previous
								// split and the last positive box from 12 to 24 sets the final
								// divisor. With 300 left and boxes 12 and 13 positive, the 12
								// block writes 150 twice, then the 13 block writes 100 to 11, 12
								// and 13.
								if (Convert.ToDouble(txtValor12.Text) > 0)
								{
									txtValor11.Text = (quan / 2) + "";
									txtValor12.Text = (quan / 2) + "";
									// somaCents receives the number of the last box in the split
									// and that box; it is called once per matching block, so it
									// can run several times before the final split is in place.
									somaCents(12, this.txtValor12);
								}
								if (Convert.ToDouble(txtValor13.Text) > 0)
								{
									txtValor11.Text = (quan / 3) + "";
									txtValor12.Text = (quan / 3) + "";
									txtValor13.Text = (quan / 3) + "";
									somaCents(13, this.txtValor13);
								}
								// A zero box before a positive one does not stop the spread: if
								// only box 14 is positive, boxes 12 and 13 also receive quarter
								// shares.
								if (Convert.ToDouble(txtValor14.Text) > 0)
								{
									txtValor11.Text = (quan / 4) + "";
									txtValor12.Text = (quan / 4) + "";
									txtValor13.Text = (quan / 4) + "";
									txtValor14.Text = (quan / 4) + "";
									somaCents(14, this.txtValor14);
								}
								if (Convert.ToDouble(txtValor15.Text) > 0)
								{
									txtValor11.Text = (quan / 5) + "";
									txtValor12.Text = (quan / 5) + "";
									txtValor13.Text = (quan / 5) + "";
									txtValor14.Text = (quan / 5) + "";
									txtValor15.Text = (quan / 5) + "";
									somaCents(15, this.txtValor15);
								}
								if (Convert.ToDouble(txtValor16.Text) > 0)
								{
									txtValor11.Text = (quan / 6) + "";
									txtValor12.Text = (quan / 6) + "";
									txtValor13.Text = (quan / 6) + "";
									txtValor14.Text = (quan / 6) + "";
									txtValor15.Text = (quan / 6) + "";
									txtValor16.Text = (quan / 6) + "";
									somaCents(16, this.txtValor16);
								}
								if (Convert.ToDouble(txtValor17.Text) > 0)
								{
									txtValor11.Text = (quan / 7) + "";
									txtValor12.Text = (quan / 7) + "";
									txtValor13.Text = (quan / 7) + "";
									txtValor14.Text = (quan / 7) + "";
									txtValor15.Text = (quan / 7) + "";
									txtValor16.Text = (quan / 7) + "";
									txtValor17.Text = (quan / 7) + "";
									somaCents(17, this.txtValor17);
								}
								if (Convert.ToDouble(txtValor18.Text) > 0)
								{
									txtValor11.Text = (quan / 8) + "";
									txtValor12.Text = (quan / 8) + "";
									txtValor13.Text = (quan / 8) + "";
									txtValor14.Text = (quan / 8) + "";
									txtValor15.Text = (quan / 8) + "";
									txtValor16.Text = (quan / 8) + "";
									txtValor17.Text = (quan / 8) + "";
									txtValor18.Text = (quan / 8) + "";
									somaCents(18, this.txtValor18);
								}
								if (Convert.ToDouble(txtValor19.Text) > 0)
								{
									txtValor11.Text = (quan / 9) + "";
									txtValor12.Text = (quan / 9) + "";
									txtValor13.Text = (quan / 9) + "";
									txtValor14.Text = (quan / 9) + "";
									txtValor15.Text = (quan / 9) + "";
									txtValor16.Text = (quan / 9) + "";
									txtValor17.Text = (quan / 9) + "";
									txtValor18.Text = (quan / 9) + "";
									txtValor19.Text = (quan / 9) + "";
									somaCents(19, this.txtValor19);
								}
								if (Convert.ToDouble(txtValor20.Text) > 0)
								{
									// Shares are quan divided by the box count, turned to text in
									// the current culture without rounding to cents, so uneven
									// splits such as 300 / 7 carry many decimals into the boxes.
									txtValor11.Text = (quan / 10) + "";
									txtValor12.Text = (quan / 10) + "";
									txtValor13.Text = (quan / 10) + "";
									txtValor14.Text = (quan / 10) + "";
									txtValor15.Text = (quan / 10) + "";
									txtValor16.Text = (quan / 10) + "";
									txtValor17.Text = (quan / 10) + "";
									txtValor18.Text = (quan / 10) + "";
									txtValor19.Text = (quan / 10) + "";
									txtValor20.Text = (quan / 10) + "";
									somaCents(20, this.txtValor20);
								}

								if (Convert.ToDouble(txtValor21.Text) > 0)
								{
									txtValor11.Text = (quan / 11) + "";
									txtValor12.Text = (quan / 11) + "";
									txtValor13.Text = (quan / 11) + "";
									txtValor14.Text = (quan / 11) + "";
									txtValor15.Text = (quan / 11) + "";
									txtValor16.Text = (quan / 11) + "";
									txtValor17.Text = (quan / 11) + "";
									txtValor18.Text = (quan / 11) + "";
									txtValor19.Text = (quan / 11) + "";
									txtValor20.Text = (quan / 11) + "";
									txtValor21.Text = (quan / 11) + "";
									somaCents(21, this.txtValor21);
								}

								if (Convert.ToDouble(txtValor22.Text) > 0)
								{
									txtValor11.Text = (quan / 12) + "";
									txtValor12.Text = (quan / 12) + "";
									txtValor13.Text = (quan / 12) + "";
									txtValor14.Text = (quan / 12) + "";
									txtValor15.Text = (quan / 12) + "";
									txtValor16.Text = (quan / 12) + "";
									txtValor17.Text = (quan / 12) + "";
									txtValor18.Text = (quan / 12) + "";
									txtValor19.Text = (quan / 12) + "";
									txtValor20.Text = (quan / 12) + "";
									txtValor21.Text = (quan / 12) + "";
									txtValor22.Text = (quan / 12) + "";
									somaCents(22, this.txtValor22);
								}

								if (Convert.ToDouble(txtValor23.Text) > 0)
								{
									txtValor11.Text = (quan / 13) + "";
									txtValor12.Text = (quan / 13) + "";
									txtValor13.Text = (quan / 13) + "";
									txtValor14.Text = (quan / 13) + "";
									txtValor15.Text = (quan / 13) + "";
									txtValor16.Text = (quan / 13) + "";
									txtValor17.Text = (quan / 13) + "";
									txtValor18.Text = (quan / 13) + "";
									txtValor19.Text = (quan / 13) + "";
									txtValor20.Text = (quan / 13) + "";
									txtValor21.Text = (quan / 13) + "";
									txtValor22.Text = (quan / 13) + "";
									txtValor23.Text = (quan / 13) + "";
									somaCents(23, this.txtValor23);
								}

								if (Convert.ToDouble(txtValor24.Text) > 0)
								{
									txtValor11.Text = (quan / 14) + "";
									txtValor12.Text = (quan / 14) + "";
									txtValor13.Text = (quan / 14) + "";
									txtValor14.Text = (quan / 14) + "";
									txtValor15.Text = (quan / 14) + "";
									txtValor16.Text = (quan / 14) + "";
									txtValor17.Text = (quan / 14) + "";
									txtValor18.Text = (quan / 14) + "";
									txtValor19.Text = (quan / 14) + "";
									txtValor20.Text = (quan / 14) + "";
									txtValor21.Text = (quan / 14) + "";
									txtValor22.Text = (quan / 14) + "";
									txtValor23.Text = (quan / 14) + "";
									txtValor24.Text = (quan / 14) + "";

									// Box 24 is the last one checked, so at most fourteen boxes,
									// 11 to 24, share the balance in this handler.
									somaCents(24, this.txtValor24);
								}
							}
						}
			catch(Exception erro)
			{
				// The full exception text, stack trace included, is logged through the form's con
				// connection and then shown in the message box.
				NG_Funcoes.gravaErro(erro.ToString(), con);
				MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			}

		/// <summary>
		/// Same procedure shifted by one box: installments 1 to 11 are fixed and the balance goes
		/// to 12 onward, so the divisor for a positive box k is k minus 11, at most thirteen for
		/// box 24.
		/// </summary>
		private void txtValor11_Leave(object sender, EventArgs e)
		{
			try
			{
				double quan = Convert.ToDouble(txtTotal.Text);
				if (objCondic.c_ipidupl == "N")
				{
					quan = quan - Convert.ToDouble(txtIpi.Text);
				}

				double cc = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
				cc = cc + Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
				// Unlike the installment-10 handler, box 11 joins the fixed sum and is never
				// rewritten here.
				cc = cc + Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text);

				quan = Math.Round(quan - cc, 2);

				if (quan > 0)
				{
					// Example: total 1200 with IPI kept and boxes 1 to 11 summing 900 leaves 300
					// here; if only box 15 is positive afterwards, boxes 12 to 15 each end at 75.
					txtValor12.Text = quan + "";

					// As in the installment-10 handler, the blocks run in order and the last
					// positive box from 13 to 24 decides the final split, overwriting any earlier
					// matching block.
					if (Convert.ToDouble(txtValor13.Text) > 0)
					{
						txtValor12.Text = (quan / 2) + "";
						txtValor13.Text = (quan / 2) + "";
						somaCents(13, this.txtValor13);
					}
					if (Convert.ToDouble(txtValor14.Text) > 0)
					{
						txtValor12.Text = (quan / 3) + "";
						txtValor13.Text = (quan / 3) + "";
						txtValor14.Text = (quan / 3) + "";
						somaCents(14, this.txtValor14);
					}
					if (Convert.ToDouble(txtValor15.Text) > 0)
					{
						txtValor12.Text = (quan / 4) + "";
						txtValor13.Text = (quan / 4) + "";
						txtValor14.Text = (quan / 4) + "";
						txtValor15.Text = (quan / 4) + "";
						somaCents(15, this.txtValor15);
					}
					if (Convert.ToDouble(txtValor16.Text) > 0)
					{
						txtValor12.Text = (quan / 5) + "";
						txtValor13.Text = (quan / 5) + "";
						txtValor14.Text = (quan / 5) + "";
						txtValor15.Text = (quan / 5) + "";
						txtValor16.Text = (quan / 5) + "";
						somaCents(16, this.txtValor16);
					}
					if (Convert.ToDouble(txtValor17.Text) > 0)
					{
						txtValor12.Text = (quan / 6) + "";
						txtValor13.Text = (quan / 6) + "";
						txtValor14.Text = (quan / 6) + "";
						txtValor15.Text = (quan / 6) + "";
						txtValor16.Text = (quan / 6) + "";
						txtValor17.Text = (quan / 6) + "";
						somaCents(17, this.txtValor17);
					}
					if (Convert.ToDouble(txtValor18.Text) > 0)
					{
						txtValor12.Text = (quan / 7) + "";
						txtValor13.Text = (quan / 7) + "";
						txtValor14.Text = (quan / 7) + "";
						txtValor15.Text = (quan / 7) + "";
						txtValor16.Text = (quan / 7) + "";
						txtValor17.Text = (quan / 7) + "";
						txtValor18.Text = (quan / 7) + "";
						somaCents(18, this.txtValor18);
					}
					if (Convert.ToDouble(txtValor19.Text) > 0)
					{
						txtValor12.Text = (quan / 8) + "";
						txtValor13.Text = (quan / 8) + "";
						txtValor14.Text = (quan / 8) + "";
						txtValor15.Text = (quan / 8) + "";
						txtValor16.Text = (quan / 8) + "";
						txtValor17.Text = (quan / 8) + "";
						txtValor18.Text = (quan / 8) + "";
						txtValor19.Text = (quan / 8) + "";
						somaCents(19, this.txtValor19);
					}
					if (Convert.ToDouble(txtValor20.Text) > 0)
					{
						txtValor12.Text = (quan / 9) + "";
						txtValor13.Text = (quan / 9) + "";
						txtValor14.Text = (quan / 9) + "";
						txtValor15.Text = (quan / 9) + "";
						txtValor16.Text = (quan / 9) + "";
						txtValor17.Text = (quan / 9) + "";
						txtValor18.Text = (quan / 9) + "";
						txtValor19.Text = (quan / 9) + "";
						txtValor20.Text = (quan / 9) + "";
						somaCents(20, this.txtValor20);
					}

					if (Convert.ToDouble(txtValor21.Text) > 0)
					{
						txtValor12.Text = (quan / 10) + "";
						txtValor13.Text = (quan / 10) + "";
						txtValor14.Text = (quan / 10) + "";
						txtValor15.Text = (quan / 10) + "";
						txtValor16.Text = (quan / 10) + "";
						txtValor17.Text = (quan / 10) + "";
						txtValor18.Text = (quan / 10) + "";
						txtValor19.Text = (quan / 10) + "";
						txtValor20.Text = (quan / 10) + "";
						txtValor21.Text = (quan / 10) + "";
						somaCents(21, this.txtValor21);
					}

					if (Convert.ToDouble(txtValor22.Text) > 0)
					{
						txtValor12.Text = (quan / 11) + "";
						txtValor13.Text = (quan / 11) + "";
						txtValor14.Text = (quan / 11) + "";
						txtValor15.Text = (quan / 11) + "";
						txtValor16.Text = (quan / 11) + "";
						txtValor17.Text = (quan / 11) + "";
						txtValor18.Text = (quan / 11) + "";
						txtValor19.Text = (quan / 11) + "";
						txtValor20.Text = (quan / 11) + "";
						txtValor21.Text = (quan / 11) + "";
						txtValor22.Text = (quan / 11) + "";
						somaCents(22, this.txtValor22);
					}

					if (Convert.ToDouble(txtValor23.Text) > 0)
					{
						txtValor12.Text = (quan / 12) + "";
						txtValor13.Text = (quan / 12) + "";
						txtValor14.Text = (quan / 12) + "";
						txtValor15.Text = (quan / 12) + "";
						txtValor16.Text = (quan / 12) + "";
						txtValor17.Text = (quan / 12) + "";
						txtValor18.Text = (quan / 12) + "";
						txtValor19.Text = (quan / 12) + "";
						txtValor20.Text = (quan / 12) + "";
						txtValor21.Text = (quan / 12) + "";
						txtValor22.Text = (quan / 12) + "";
						txtValor23.Text = (quan / 12) + "";
						somaCents(23, this.txtValor23);
					}

					// Box 24 closes the range, splitting the balance over thirteen boxes.
					if (Convert.ToDouble(txtValor24.Text) > 0)
					{
						txtValor12.Text = (quan / 13) + "";
						txtValor13.Text = (quan / 13) + "";
						txtValor14.Text = (quan / 13) + "";
						txtValor15.Text = (quan / 13) + "";
						txtValor16.Text = (quan / 13) + "";
						txtValor17.Text = (quan / 13) + "";
						txtValor18.Text = (quan / 13) + "";
						txtValor19.Text = (quan / 13) + "";
						txtValor20.Text = (quan / 13) + "";
						txtValor21.Text = (quan / 13) + "";
						txtValor22.Text = (quan / 13) + "";
						txtValor23.Text = (quan / 13) + "";
						txtValor24.Text = (quan / 13) + "";

						somaCents(24, this.txtValor24);
					}
				}
			}
			catch (Exception erro)
			{
				// A failure partway leaves the boxes already written with their new values;
				// nothing is rolled back before the error is logged and shown.
				NG_Funcoes.gravaErro(erro.ToString(), con);
				MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
