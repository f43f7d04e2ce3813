using System;
using System.Windows.Forms;
using RJCodeAdvance.RJControls;
using System.Net.Mail;
using System.Data.SqlClient;
using RestSharp;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using NEGOCIO;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_FinalizaPedido : Form
    {
        /// <summary>
        /// Runs when focus leaves the third payment box. Whatever the first three slots leave
        /// unpaid is split evenly over slot 4 and every later slot up to the last one holding a
        /// value above zero. The last of those slots also gets the result of somaCents for its
        /// index. For example, a total of 100 with 10, 10 and 10 entered leaves 70. If slot 5 is
        /// the last one above zero, slots 4 and 5 get 35 each. If slot 6 is the last, each of slots
        /// 4 to 6 gets 70 / 3.
        /// </summary>
        private void txtValor3_Leave(object sender, EventArgs e)
		{
			// Any exception from parsing or from somaCents lands in the catch below. The full
			// exception text is recorded through NG_Funcoes.gravaErro on con and then shown in a
			// message box. Values already written to the boxes are not rolled back.
			try
			{
				// saldo starts from the order total and is read once. Every block below divides
				// this same value, not what an earlier block wrote into the boxes.
				double saldo = totalPedido;
				// cents is overwritten by each block that runs, so after the last block it holds
				// only the value for the highest slot in use.
				double cents = 0;

				// subtrai os três primeiros valores
				saldo -= (Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text));

				// When the first three slots cover the total exactly, slots 4 and up get zero. When
				// they go past it, nothing below runs and those slots keep what they held.
				if (saldo >= 0)
				{
					// Slot 4 takes the whole remainder first. This is what stays when no slot from
					// 5 on holds a value above zero.
					txtValor4.Text = saldo.ToString();

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor5.Text) > 0) {
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 2, 2).ToString();
						// The blocks run in order, from slot 5 up to slot 24, and each one
						// overwrites every slot from 4 up to its own. So only the block for the
						// highest slot above zero decides the final values, and the divisor is
						// that slot's index minus 3 (slot 5 gives 2, slot 24 gives 21). The block
						// for slot k only writes slots 4 to k. Because of that, the check for slot
						// k+1 still reads the value the user left there, not a share written here.
						txtValor5.Text = Math.Round(saldo / 2, 2).ToString();
						// somaCents gets the index of the last slot in this block. Whatever it
						// returns is added only to that slot, after the even split has been
						// written to all of them. That ordering matters: if the split were written
						// after this line, the addition would be lost.
						cents = somaCents(5);
						// The box text is parsed back into a number before the cents are added, so
						// the result depends on how the split value was formatted and parsed.
						txtValor5.Text = (Convert.ToDouble(txtValor5.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor6.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 3, 2).ToString();
						// A slot left at zero between two used slots is still filled here. Each
						// block writes every slot from 4 up to its own, whatever the slots in
						// between held.
						txtValor5.Text = Math.Round(saldo / 3, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 3, 2).ToString();
						// Each block calls somaCents again for its own last slot. Only the call
						// from the final matching block reaches the result the user sees.
						cents = somaCents(6);
						// Here slot 6 takes the cents instead of slot 5. Slot 5 was just
						// overwritten with saldo / 3, so any cents added to it by the previous
						// block are gone.
						txtValor6.Text = (Convert.ToDouble(txtValor6.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor7.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 4, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 4, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 4, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 4, 2).ToString();
						cents = somaCents(7);
						txtValor7.Text = (Convert.ToDouble(txtValor7.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor8.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 5, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 5, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 5, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 5, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 5, 2).ToString();
						cents = somaCents(8);
						txtValor8.Text = (Convert.ToDouble(txtValor8.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor9.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 6, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 6, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 6, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 6, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 6, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 6, 2).ToString();
						cents = somaCents(9);
						txtValor9.Text = (Convert.ToDouble(txtValor9.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor10.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 7, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 7, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 7, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 7, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 7, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 7, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 7, 2).ToString();
						cents = somaCents(10);
						txtValor10.Text = (Convert.ToDouble(txtValor10.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor11.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 8, 2).ToString();
						// The remainder is a double, and ToString writes it without rounding. A
						// split such as 70 / 8 shows as 8.75, but 70 / 3 shows many decimal
						// places, and those digits go into every box.
						txtValor5.Text = Math.Round(saldo / 8, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 8, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 8, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 8, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 8, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 8, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 8, 2).ToString();
						cents = somaCents(11);
						txtValor11.Text = (Convert.ToDouble(txtValor11.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor12.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 9, 2).ToString();
						// Nothing limits this to whole cents. Each slot shows the raw quotient
						// until the cents from somaCents are added to the last slot.
						txtValor5.Text = Math.Round(saldo / 9, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 9, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 9, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 9, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 9, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 9, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 9, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 9, 2).ToString();
						cents = somaCents(12);
						txtValor12.Text = (Convert.ToDouble(txtValor12.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor13.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 10, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 10, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 10, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 10, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 10, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 10, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 10, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 10, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 10, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 10, 2).ToString();
						cents = somaCents(13);
						txtValor13.Text = (Convert.ToDouble(txtValor13.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor14.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 11, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 11, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 11, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 11, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 11, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 11, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 11, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 11, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 11, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 11, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 11, 2).ToString();
						cents = somaCents(14);
						txtValor14.Text = (Convert.ToDouble(txtValor14.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor15.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 12, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 12, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 12, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 12, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 12, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 12, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 12, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 12, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 12, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 12, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 12, 2).ToString();
						txtValor15.Text = Math.Round(saldo / 12, 2).ToString();
						cents = somaCents(15);
						txtValor15.Text = (Convert.ToDouble(txtValor15.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor16.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 13, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor15.Text = Math.Round(saldo / 13, 2).ToString();
						txtValor16.Text = Math.Round(saldo / 13, 2).ToString();
						cents = somaCents(16);
						txtValor16.Text = (Convert.ToDouble(txtValor16.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor17.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 14, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor15.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor16.Text = Math.Round(saldo / 14, 2).ToString();
						txtValor17.Text = Math.Round(saldo / 14, 2).ToString();
						cents = somaCents(17);
						txtValor17.Text = (Convert.ToDouble(txtValor17.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor18.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 15, 2).ToString();
						// With fifteen slots in use the divisor is 15. For example, a remainder of
						// 70 gives 4.666... in each of slots 4 to 18, before slot 18 gets the
						// cents.
						txtValor5.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor15.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor16.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor17.Text = Math.Round(saldo / 15, 2).ToString();
						txtValor18.Text = Math.Round(saldo / 15, 2).ToString();
						cents = somaCents(18);
						txtValor18.Text = (Convert.ToDouble(txtValor18.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor19.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 16, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor15.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor16.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor17.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor18.Text = Math.Round(saldo / 16, 2).ToString();
						txtValor19.Text = Math.Round(saldo / 16, 2).ToString();
						cents = somaCents(19);
						txtValor19.Text = (Convert.ToDouble(txtValor19.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor20.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 17, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor15.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor16.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor17.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor18.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor19.Text = Math.Round(saldo / 17, 2).ToString();
						txtValor20.Text = Math.Round(saldo / 17, 2).ToString();
						cents = somaCents(20);
						txtValor20.Text = (Convert.ToDouble(txtValor20.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor21.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 18, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor15.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor16.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor17.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor18.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor19.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor20.Text = Math.Round(saldo / 18, 2).ToString();
						txtValor21.Text = Math.Round(saldo / 18, 2).ToString();
						cents = somaCents(21);
						txtValor21.Text = (Convert.ToDouble(txtValor21.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor22.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 19, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor15.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor16.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor17.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor18.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor19.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor20.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor21.Text = Math.Round(saldo / 19, 2).ToString();
						txtValor22.Text = Math.Round(saldo / 19, 2).ToString();
						cents = somaCents(22);
						txtValor22.Text = (Convert.ToDouble(txtValor22.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor23.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 20, 2).ToString();
						txtValor5.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor15.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor16.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor17.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor18.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor19.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor20.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor21.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor22.Text = Math.Round(saldo / 20, 2).ToString();
						txtValor23.Text = Math.Round(saldo / 20, 2).ToString();
						cents = somaCents(23);
						txtValor23.Text = (Convert.ToDouble(txtValor23.Text) + cents).ToString();
					}

					// caso exista próxima  e o valor seja maior que zero
					if (Convert.ToDouble(txtValor24.Text) > 0)
					{
						// informa o resto do valor do pedido
						txtValor4.Text = Math.Round((saldo) / 21, 2).ToString();
						// Slot 24 is the highest slot handled. Its block divides by 21 and runs
						// last, so when slot 24 holds a value above zero it decides the final
						// values of all slots from 4 to 24.
						txtValor5.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor6.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor7.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor8.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor9.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor10.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor11.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor12.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor13.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor14.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor15.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor16.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor17.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor18.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor19.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor20.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor21.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor22.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor23.Text = Math.Round(saldo / 21, 2).ToString();
						txtValor24.Text = Math.Round(saldo / 21, 2).ToString();
						cents = somaCents(24);
						// Slot 24 ends as saldo / 21 plus the cents. The other twenty slots keep
						// the plain quotient.
						txtValor24.Text = (Convert.ToDouble(txtValor24.Text) + cents).ToString();
					}
				}
			}
			catch (Exception erro) { NG_Funcoes.gravaErro(erro.ToString(), con); MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error); }
		}
	}
}
