/*
 * Drives a fuel pump monitoring screen. Nozzle records are loaded from the database through
 * NG_Bico, and the concentrator is queried through CL_Hiro for each nozzle's live status, price
 * and litres, which fill twenty fixed group boxes. Finished fuelings are read from the
 * concentrator and saved with NG_Abastecimento; each one is confirmed back to the concentrator
 * only after its save succeeds, and then appears in the grid. Ticked grid rows become a product
 * list that is handed to the NFC-e emission dialog. The shared state is objListBicos,
 * objListAbastecimentos and statusBicos, and ajustaBicos fills statusBicos before setDadosBico
 * indexes into it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Sql;
using NEGOCIO;
using CLASSE;
using BANCO;
using Hiro.Classes;
using static Hiro.Enumeracoes;


namespace BRISATEC.POSTO
{
	public partial class Frm_Abastecimentos : Form
	{
		/// <summary>
		/// Concentrator client created once in the constructor and reused by every pump command,
		/// clock call and fueling read in this form.
		/// </summary>
		private CL_Hiro hiro;
		private string con;
		private CL_Dalbetor objDalbetor;
		/// <summary>
		/// Nozzle records loaded once in the constructor. They supply product code, name, database
		/// price and box mapping, and btnEmiteNFCe_Click also writes fueling figures into these
		/// same entries.
		/// </summary>
		private List<CL_Bico> objListBicos = new List<CL_Bico>();
		/// <summary>
		/// Fuelings bound to the grid. Each buscarAbastecimentos call replaces this with a new
		/// list, and btnEmiteNFCe_Click reads the a_faturar ticks from it.
		/// </summary>
		private List<CL_Abastecimento> objListAbastecimentos = new List<CL_Abastecimento>();
		/// <summary>
		/// Holds one character per nozzle, as returned by GetStatusTodosBicos. setDadosBico reads
		/// the character at b_cod - 1, so nozzle 1 is index 0.
		/// </summary>
		private string statusBicos;

		/// <summary>
		/// Builds the UI, then loads the nozzles. Fuelings are read and the boxes painted only when
		/// the nozzle list is non-null; otherwise the labels are cleared and an error is shown. Any
		/// exception is shown in a message box and the form still opens.
		/// </summary>
		public Frm_Abastecimentos(string con, CL_Dalbetor objDalbetor)
		{
			try
			{
				InitializeComponent();
				// Keeps the grid to the designer columns, which bind through DataPropertyName,
				// instead of adding a column for every CL_Abastecimento property.
				gvAbastecimento.AutoGenerateColumns = false;
				// The address lookup box and button are shown only when u_senha equals this fixed
				// value.
				if (objDalbetor.u_senha == "SENHA_SUPORTE")
				{
					txtEndereco.Visible = true;
					btnEndereco.Visible = true;
				}
				CheckForIllegalCrossThreadCalls = false;

				this.con = con;
				this.objDalbetor = objDalbetor;
				hiro = new CL_Hiro();
				statusBicos = "";
				// Sets up TCP communication with empty arguments and the final flag true. This
				// runs before any status or fueling query.
				hiro.SetComunicacaoTCP("", "", "", "", "", true);
				if (hiro != null)
				{
					// A null result from listarTodosBicos is treated as a failed load, which sends
					// the constructor to the else branch below.
					objListBicos = new NG_Bico().listarTodosBicos(con);
					if (objListBicos != null)
					{
						// Fuelings are loaded first, so the grid has rows even if the status read
						// fails. ajustaBicos then drains new fuelings and reloads the grid.
						buscarAbastecimentos();
						ajustaBicos();
					}
					else
					{
						limpaBicos();
						MessageBox.Show("Não foi possível buscar os dados dos bicos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

				}
				else
				{
					MessageBox.Show("Não foi possível conectar ao concentrador", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception f)
			{
				MessageBox.Show("ERRO: " + f.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Rebinds the grid to fuelings filtered with "N", passing year-one dates, an empty string
		/// and 0 as they stand. DataSource is set to null first so the grid rebinds to the new list
		/// instance. A null result leaves the grid empty.
		/// </summary>
		private void buscarAbastecimentos()
		{
			try
			{
				gvAbastecimento.DataSource = null;
				objListAbastecimentos = new NG_Abastecimento().listarAbastecimentos(Convert.ToDateTime("01/01/0001"), Convert.ToDateTime("01/01/0001"), "N", "", 0, con);
				if (objListAbastecimentos != null)
				{
					gvAbastecimento.DataSource = objListAbastecimentos;
				}
				gvAbastecimento.Refresh();
			}
			catch(Exception e)
			{
				MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs a full refresh in this order: clear the labels, check the clock, read the status
		/// string, repaint each known nozzle, then drain finished fuelings. A null or empty status
		/// string skips the repaint but still runs verificaAbastecimentos.
		/// </summary>
		private void ajustaBicos()
		{
			try
			{
				limpaBicos();
				verificaDataConcentrador();
				statusBicos = hiro.GetStatusTodosBicos();
				if(statusBicos != null && statusBicos != "")
				{
					// When u_email contains this marker, the raw status string is shown in a
					// message box.
					if(objDalbetor.u_email.Contains("dorlanex@"))
					{
						MessageBox.Show(statusBicos, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					// Only nozzles with a database record get painted. A box is only ever made
					// visible here, so boxes for other codes keep their designer visibility.
					foreach (CL_Bico objBico in objListBicos)
					{
						verificaBico(objBico);
					}
				}
				else
				{
					MessageBox.Show("Não foi possíve buscar os status dos bicos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				verificaAbastecimentos();
			}
			catch(Exception e)
			{
				MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Calls GetAbsPAFECF until it returns null, and turns each returned fueling into a
		/// CL_Abastecimento row that is saved to the database.
		/// </summary>
		private void verificaAbastecimentos()
		{
			try
			{
				bool verificador = true;
				while (verificador)
				{
					Abastecimento objAbasteEncerrados = hiro.GetAbsPAFECF();
					if (objAbasteEncerrados != null)
					{
						CL_Abastecimento objAbastecimento = new CL_Abastecimento();
                        objAbastecimento.a_bico = objAbasteEncerrados.Bico.Numero;
                        // a_data is the local time of saving, while a_dataconc keeps the
                        // concentrator's own timestamp.
                        objAbastecimento.a_data = DateTime.Now;
						objAbastecimento.a_dataconc = objAbasteEncerrados.DataHora;
						objAbastecimento.a_encerraf = Convert.ToDouble(objAbasteEncerrados.Bico.EncerranteLitro);
						objAbastecimento.a_encerrai = Convert.ToDouble(objAbasteEncerrados.Bico.EncerranteLitroInicial);
						objAbastecimento.a_endereco = objAbasteEncerrados.Endereco;
						objAbastecimento.a_idabast = objAbasteEncerrados.ID;
						objAbastecimento.a_litros = objAbasteEncerrados.LitrosAbastecidos;
						objAbastecimento.a_total = objAbasteEncerrados.ValorAbastecido;
						objAbastecimento.a_valor = objAbasteEncerrados.ValorPorLitro;

						// Product code and name come from the nozzle record whose b_cod matches.
						// If no record matches, both fields keep their default values.
						foreach (CL_Bico objBico in objListBicos)
						{
							if (objBico.b_cod == objAbastecimento.a_bico)
							{
								objAbastecimento.a_estcod = objBico.b_estcod;
								objAbastecimento.a_estnome = objBico.b_estnome;
								break;
							}
						}

						// The save comes before the confirmation:
						// SetConfirmacaoLeituraAbastecimento is called only when the save result
						// starts with "OK". A failed save leaves the fueling unconfirmed on the
						// concentrator.
						string gravaAbast = NG_Abastecimento.gravaAbastecimento(objAbastecimento, 0, con);
						if (gravaAbast.Substring(0,2) == "OK")
						{
							objAbasteEncerrados = hiro.SetConfirmacaoLeituraAbastecimento(objAbasteEncerrados);
							if (objAbasteEncerrados.StatusConfirmacaoLeitura != EStatusConfirmacaoLeitura.OperacaoSucesso)
							{
								MessageBox.Show("Não foi possível confirmar o abastecimento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{
							MessageBox.Show("Não foi possível gravar o abastecimento", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						verificador = false;
					}
				}
				// Rebuilds the grid from the database after the loop, so the fuelings just saved
				// appear in it.
				buscarAbastecimentos();
				gvAbastecimento.DataSource = null;
				gvAbastecimento.DataSource = objListAbastecimentos;
				gvAbastecimento.Refresh();

			}
			catch (Exception e)
			{
				MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Compares the concentrator clock with the local clock down to the minute and ignores
		/// seconds. For example, 10:17:50 against 10:17:05 counts as matching, but 10:17:59 against
		/// 10:18:00 does not; a mismatch turns the label red and shows ptbHora, whose click sends
		/// the clock to the concentrator.
		/// </summary>
		private void verificaDataConcentrador()
		{
			try
			{
				DateTime dataConcentrador = hiro.GetRelogioConcentrador();
				DateTime dataAtual = DateTime.Now;
				lbHora.Text = dataConcentrador.ToString();
				if (dataConcentrador.Year != dataAtual.Year ||
					dataConcentrador.Month != dataAtual.Month ||
					dataConcentrador.Day != dataAtual.Day ||
					dataConcentrador.Hour != dataAtual.Hour ||
					dataConcentrador.Minute != dataAtual.Minute)
				{
					lbHora.ForeColor = Color.Red;
					ptbHora.Visible = true;
				}
				else
				{
					lbHora.ForeColor = Color.Black;
					ptbHora.Visible = false;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Maps nozzle codes 1 to 20 to the controls of their box. Any other code falls through
		/// every branch and nothing is painted.
		/// </summary>
		private void verificaBico(CL_Bico objBico)
		{
			try
			{
				if (objBico.b_cod == 1)
				{
					setDadosBico(objBico, lbNomeBico1, lbValor1, lbLitros1, lbTotal1, lbStatus1, gbBico1, ptbPrecoBico1);
				}
				else if (objBico.b_cod == 2)
				{
					setDadosBico(objBico, lbNomeBico2, lbValor2, lbLitros2, lbTotal2, lbStatus2, gbBico2, ptbPrecoBico2);
				}
				else if (objBico.b_cod == 3)
				{
					setDadosBico(objBico, lbNomeBico3, lbValor3, lbLitros3, lbTotal3, lbStatus3, gbBico3, ptbPrecoBico3);
				}
				else if (objBico.b_cod == 4)
				{
					setDadosBico(objBico, lbNomeBico4, lbValor4, lbLitros4, lbTotal4, lbStatus4, gbBico4, ptbPrecoBico4);
				}
				else if (objBico.b_cod == 5)
				{
					setDadosBico(objBico, lbNomeBico5, lbValor5, lbLitros5, lbTotal5, lbStatus5, gbBico5, ptbPrecoBico5);
				}
				else if (objBico.b_cod == 6)
				{
					setDadosBico(objBico, lbNomeBico6, lbValor6, lbLitros6, lbTotal6, lbStatus6, gbBico6, ptbPrecoBico6);
				}
				else if (objBico.b_cod == 7)
				{
					setDadosBico(objBico, lbNomeBico7, lbValor7, lbLitros7, lbTotal7, lbStatus7, gbBico7, ptbPrecoBico7);
				}
				else if (objBico.b_cod == 8)
				{
					setDadosBico(objBico, lbNomeBico8, lbValor8, lbLitros8, lbTotal8, lbStatus8, gbBico8, ptbPrecoBico8);
				}
				else if (objBico.b_cod == 9)
				{
					setDadosBico(objBico, lbNomeBico9, lbValor9, lbLitros9, lbTotal9, lbStatus9, gbBico9, ptbPrecoBico9);
				}
				else if (objBico.b_cod == 10)
				{
					setDadosBico(objBico, lbNomeBico10, lbValor10, lbLitros10, lbTotal10, lbStatus10, gbBico10, ptbPrecoBico10);
				}
				else if (objBico.b_cod == 11)
				{
					setDadosBico(objBico, lbNomeBico11, lbValor11, lbLitros11, lbTotal11, lbStatus11, gbBico11, ptbPrecoBico11);
				}
				else if (objBico.b_cod == 12)
				{
					setDadosBico(objBico, lbNomeBico12, lbValor12, lbLitros12, lbTotal12, lbStatus12, gbBico12, ptbPrecoBico12);
				}
				else if (objBico.b_cod == 13)
				{
					setDadosBico(objBico, lbNomeBico13, lbValor13, lbLitros13, lbTotal13, lbStatus13, gbBico13, ptbPrecoBico13);
				}
				else if (objBico.b_cod == 14)
				{
					setDadosBico(objBico, lbNomeBico14, lbValor14, lbLitros14, lbTotal14, lbStatus14, gbBico14, ptbPrecoBico14);
				}
				else if (objBico.b_cod == 15)
				{
					setDadosBico(objBico, lbNomeBico15, lbValor15, lbLitros15, lbTotal15, lbStatus15, gbBico15, ptbPrecoBico15);
				}
				else if (objBico.b_cod == 16)
				{
					setDadosBico(objBico, lbNomeBico16, lbValor16, lbLitros16, lbTotal16, lbStatus16, gbBico16, ptbPrecoBico16);
				}
				else if (objBico.b_cod == 17)
				{
					setDadosBico(objBico, lbNomeBico17, lbValor17, lbLitros17, lbTotal17, lbStatus17, gbBico17, ptbPrecoBico17);
				}
				else if (objBico.b_cod == 18)
				{
					setDadosBico(objBico, lbNomeBico18, lbValor18, lbLitros18, lbTotal18, lbStatus18, gbBico18, ptbPrecoBico18);
				}
				else if (objBico.b_cod == 19)
				{
					setDadosBico(objBico, lbNomeBico19, lbValor19, lbLitros19, lbTotal19, lbStatus19, gbBico19, ptbPrecoBico19);
				}
				else if (objBico.b_cod == 20)
				{
					setDadosBico(objBico, lbNomeBico20, lbValor20, lbLitros20, lbTotal20, lbStatus20, gbBico20, ptbPrecoBico20);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Makes the box visible and fills it from GetStatusBico. A null reply leaves price and
		/// litres at 0, so the box shows zeros and the total is 0.
		/// </summary>
		private void setDadosBico(CL_Bico objBico, Label lbNomeBico, Label lbValor, Label lbLitros, Label lbTotal, Label lbStatus, GroupBox groupBox, PictureBox pictureBox)
		{
			try
			{
				groupBox.Visible = true;

				double precoLitro = 0;
				double litrosBomba = 0;
				Hiro.Classes.Bico objHiroBico = new Hiro.Classes.Bico();
				objHiroBico = hiro.GetStatusBico(objBico.b_cod);
				if(objHiroBico != null)
				{
					precoLitro = objHiroBico.ValorPorLitro;
					litrosBomba = objHiroBico.LitrosNaBomba;
				}

				lbNomeBico.Text = objBico.b_estnome;

				lbLitros.Text = "Litros: " + litrosBomba.ToString("N3");
				lbValor.Text = "Valor: R$ " + precoLitro.ToString("F3");

				// Compares the pump price exactly with the database price b_estpcven. Any
				// difference turns the price red and shows the icon whose click sends the database
				// price to the pump.
				if(precoLitro != objBico.b_estpcven)
				{
					lbValor.ForeColor = Color.Red;
					pictureBox.Visible = true;
				}
				else
				{
					lbValor.ForeColor = Color.Black;
					pictureBox.Visible = false;
				}
				// The total is computed here from the pump figures, not read from the pump. For
				// example, 12.345 litres at 5.899 gives 72.823155, which Math.Round to 2 places
				// makes 72.82.
				lbTotal.Text = "Total: R$ " + Math.Round(litrosBomba * precoLitro, 2).ToString("F2");



				// Nozzle 3 reads the third character of statusBicos. A character that matches none
				// of the branches below leaves the status label blank, as limpaBicos left it.
				string statusBico = statusBicos[objBico.b_cod - 1].ToString();

				if (statusBico == "L")
				{
					lbStatus.Text = "Livre";
					lbStatus.BackColor = Color.Green;
				}
				else if (statusBico == "O")
				{
					lbStatus.Text = "Abastecendo";
					lbStatus.BackColor = Color.Goldenrod;
				}
				else if (statusBico == "D")
				{
					lbStatus.Text = "Sem Comunicação";
					lbStatus.BackColor = Color.DarkRed;
				}
				else if (statusBico == "E")
				{
					lbStatus.Text = "Livre Bloqueado";
					lbStatus.BackColor = Color.Gray;
				}
				else if (statusBico == "S")
				{
					lbStatus.Text = "Solicitando Liberação";
					lbStatus.BackColor = Color.Indigo;
				}
				else if (statusBico == "")
				{
					lbStatus.Text = "Solicitando Liberação Cartão";
					lbStatus.BackColor = Color.Magenta;
				}
				else if (statusBico == "N")
				{
					lbStatus.Text = "Não Configurado";
					lbStatus.BackColor = Color.Black;
				}
				else if (statusBico == "B")
				{
					lbStatus.Text = "Bico Chaveado";
					lbStatus.BackColor = Color.DarkRed;
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Blanks the text of the five labels in all twenty boxes. Colours, box visibility and
		/// price icons are not reset here.
		/// </summary>
		private void limpaBicos()
		{
			try
			{
				lbNomeBico1.Text = "";
				lbNomeBico2.Text = "";
				lbNomeBico3.Text = "";
				lbNomeBico4.Text = "";
				lbNomeBico5.Text = "";
				lbNomeBico6.Text = "";
				lbNomeBico7.Text = "";
				lbNomeBico8.Text = "";
				lbNomeBico9.Text = "";
				lbNomeBico10.Text = "";
				lbNomeBico11.Text = "";
				lbNomeBico12.Text = "";
				lbNomeBico13.Text = "";
				lbNomeBico14.Text = "";
				lbNomeBico15.Text = "";
				lbNomeBico16.Text = "";
				lbNomeBico17.Text = "";
				lbNomeBico18.Text = "";
				lbNomeBico19.Text = "";
				lbNomeBico20.Text = "";

				lbValor1.Text = "";
				lbValor2.Text = "";
				lbValor3.Text = "";
				lbValor4.Text = "";
				lbValor5.Text = "";
				lbValor6.Text = "";
				lbValor7.Text = "";
				lbValor8.Text = "";
				lbValor9.Text = "";
				lbValor10.Text = "";
				lbValor11.Text = "";
				lbValor12.Text = "";
				lbValor13.Text = "";
				lbValor14.Text = "";
				lbValor15.Text = "";
				lbValor16.Text = "";
				lbValor17.Text = "";
				lbValor18.Text = "";
				lbValor19.Text = "";
				lbValor20.Text = "";

				lbLitros1.Text = "";
				lbLitros2.Text = "";
				lbLitros3.Text = "";
				lbLitros4.Text = "";
				lbLitros5.Text = "";
				lbLitros6.Text = "";
				lbLitros7.Text = "";
				lbLitros8.Text = "";
				lbLitros9.Text = "";
				lbLitros10.Text = "";
				lbLitros11.Text = "";
				lbLitros12.Text = "";
				lbLitros13.Text = "";
				lbLitros14.Text = "";
				lbLitros15.Text = "";
				lbLitros16.Text = "";
				lbLitros17.Text = "";
				lbLitros18.Text = "";
				lbLitros19.Text = "";
				lbLitros20.Text = "";

				lbTotal1.Text = "";
				lbTotal2.Text = "";
				lbTotal3.Text = "";
				lbTotal4.Text = "";
				lbTotal5.Text = "";
				lbTotal6.Text = "";
				lbTotal7.Text = "";
				lbTotal8.Text = "";
				lbTotal9.Text = "";
				lbTotal10.Text = "";
				lbTotal11.Text = "";
				lbTotal12.Text = "";
				lbTotal13.Text = "";
				lbTotal14.Text = "";
				lbTotal15.Text = "";
				lbTotal16.Text = "";
				lbTotal17.Text = "";
				lbTotal18.Text = "";
				lbTotal19.Text = "";
				lbTotal20.Text = "";

				lbStatus1.Text = "";
				lbStatus2.Text = "";
				lbStatus3.Text = "";
				lbStatus4.Text = "";
				lbStatus5.Text = "";
				lbStatus6.Text = "";
				lbStatus7.Text = "";
				lbStatus8.Text = "";
				lbStatus9.Text = "";
				lbStatus10.Text = "";
				lbStatus11.Text = "";
				lbStatus12.Text = "";
				lbStatus13.Text = "";
				lbStatus14.Text = "";
				lbStatus15.Text = "";
				lbStatus16.Text = "";
				lbStatus17.Text = "";
				lbStatus18.Text = "";
				lbStatus19.Text = "";
				lbStatus20.Text = "";
			}
			catch (Exception e)
			{
				MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Each price-icon handler passes the number of its box, which is the same nozzle code
		/// verificaBico uses to find that box.
		/// </summary>
		private void ptbPrecoBico1_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(1);
		}

		private void ptbPrecoBico2_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(2);
		}

		private void ptbPrecoBico3_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(3);
		}

		private void ptbPrecoBico4_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(4);
		}

		private void ptbPrecoBico5_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(5);
		}

		private void ptbPrecoBico6_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(6);
		}

		private void ptbPrecoBico7_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(7);
		}

		private void ptbPrecoBico8_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(8);
		}

		private void ptbPrecoBico9_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(9);
		}

		private void ptbPrecoBico10_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(10);
		}

		private void ptbPrecoBico11_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(11);
		}

		private void ptbPrecoBico12_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(12);
		}

		private void ptbPrecoBico13_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(13);
		}

		private void ptbPrecoBico14_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(14);
		}

		private void ptbPrecoBico15_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(15);
		}

		private void ptbPrecoBico16_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(16);
		}

		private void ptbPrecoBico17_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(17);
		}

		private void ptbPrecoBico18_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(18);
		}

		private void ptbPrecoBico19_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(19);
		}

		private void ptbPrecoBico20_Click(object sender, EventArgs e)
		{
			alteraPrecoBomba(20);
		}

		/// <summary>
		/// Sends the database price of the chosen nozzle to the pump, then repaints only that box
		/// when the command succeeds. Codes not in objListBicos do nothing.
		/// </summary>
		private void alteraPrecoBomba(int bico)
		{
			try
			{
				foreach (CL_Bico objBico in objListBicos)
				{
					if (objBico.b_cod == bico)
					{
						// The price is multiplied by 1000 and written as text with any "."
						// removed. For example, 4.5 becomes 4500, sent as "4500".
						string preco = (objBico.b_estpcven * 1000).ToString().Replace(".", "");

						EStatusComando retornoInserePreco = hiro.SetPrecoBico(bico, preco);
						if (retornoInserePreco == EStatusComando.OperacaoSucesso)
						{
							verificaBico(objBico);
						}
						else
						{
							MessageBox.Show("Não foi possível atualziar o preço do bico", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						break;
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Frm_Abastecimentos_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// A manual refresh reruns the whole ajustaBicos cycle, so it also saves and confirms any
		/// finished fuelings waiting on the concentrator.
		/// </summary>
		private void btnAtualizarBicos_Click(object sender, EventArgs e)
		{
			ajustaBicos();
		}

		/// <summary>
		/// Reads the encerrantes for nozzle 8 and drops the result. The designer keeps this button
		/// hidden.
		/// </summary>
		private void btnLiberaBico_Click(object sender, EventArgs e)
		{
			try
			{
				Bico objHiroBico = hiro.GetEncerrantesBico(8);
			}
			catch (Exception f)
			{
				MessageBox.Show("ERRO: " + f.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Sets the concentrator clock, then rechecks it whether or not the command succeeded, so
		/// the label colour and icon match the clock's new state.
		/// </summary>
		private void ptbHora_Click(object sender, EventArgs e)
		{
			try
			{
				EStatusComando retorno = hiro.SetRelogioConcentrador();
				if (retorno != EStatusComando.OperacaoSucesso)
				{
					MessageBox.Show("Não foi possível atualizar o horário", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				verificaDataConcentrador();
			}
			catch (Exception f)
			{
				MessageBox.Show("ERRO: " + f.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void gvAbastecimento_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Builds one CL_Est for each ticked grid row, each carrying its own copy of the nozzle
		/// record filled with that fueling's price, litres, total and id. If any product or nozzle
		/// lookup fails, emiteNFCe becomes "N" and nothing is emitted. Both branches end by
		/// reloading the grid and the boxes.
		/// </summary>
		private void btnEmiteNFCe_Click(object sender, EventArgs e)
		{
			try
			{
				List<CL_Est> listProds = new List<CL_Est>();

				string emiteNFCe = "S";
				foreach (CL_Abastecimento objAbast in objListAbastecimentos)
				{
					if (objAbast.a_faturar == true)
					{
						CL_Est objProd = new NG_Est().buscaProd(objAbast.a_estcod, con);
						if (objProd != null)
						{
							bool achouBico = false;
							foreach (CL_Bico objBico in objListBicos)
							{
								if (objBico.b_cod == objAbast.a_bico)
								{
									// These assignments change the shared objListBicos entry
									// itself. The field-by-field copy below lets two fuelings on
									// the same nozzle keep separate figures after a later row
									// overwrites this entry.
									objBico.b_vlrunitabast = objAbast.a_valor;
									objBico.b_litrosabast = objAbast.a_litros;
									objBico.b_totalabast = objAbast.a_total;
									objBico.b_idabast = objAbast.a_id;
									objProd.bico = new CL_Bico();
									objProd.bico.b_abertura = objBico.b_abertura;
									objProd.bico.b_abre = objBico.b_abre;
									objProd.bico.b_aferic = objBico.b_aferic;
									objProd.bico.b_bomba = objBico.b_bomba;
									objProd.bico.b_calc = objBico.b_calc;
									objProd.bico.b_cnpjint = objBico.b_cnpjint;
									objProd.bico.b_cod = objBico.b_cod;
									objProd.bico.b_compra = objBico.b_compra;
									objProd.bico.b_cpfint = objBico.b_cpfint;
									objProd.bico.b_data = objBico.b_data;
									objProd.bico.b_disponi = objBico.b_disponi;
									objProd.bico.b_estcod = objBico.b_estcod;
									objProd.bico.b_estescri = objBico.b_estescri;
									objProd.bico.b_estnome = objBico.b_estnome;
									objProd.bico.b_estpcven = objBico.b_estpcven;
									objProd.bico.b_fecha = objBico.b_fecha;
									objProd.bico.b_fechafis = objBico.b_fechafis;
									objProd.bico.b_fechapar = objBico.b_fechapar;
									objProd.bico.b_idabast = objBico.b_idabast;
									objProd.bico.b_litrosabast = objBico.b_litrosabast;
									objProd.bico.b_motivo = objBico.b_motivo;
									objProd.bico.b_nomeint = objBico.b_nomeint;
									objProd.bico.b_nrinterv = objBico.b_nrinterv;
									objProd.bico.b_qtdganho = objBico.b_qtdganho;
									objProd.bico.b_qtdperda = objBico.b_qtdperda;
									objProd.bico.b_tanque = objBico.b_tanque;
									objProd.bico.b_totalabast = objBico.b_totalabast;
									objProd.bico.b_trancar = objBico.b_trancar;
									objProd.bico.b_venda = objBico.b_venda;
									objProd.bico.b_vlrabastec = objBico.b_vlrabastec;
									objProd.bico.b_vlrunitabast = objBico.b_vlrunitabast;
									listProds.Add(objProd);
									achouBico = true;
									break;
								}
							}
							if (!achouBico)
							{
								MessageBox.Show("Não foi possível identificar o bico do produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
								emiteNFCe = "N";
								break;
							}
						}
						else
						{
							MessageBox.Show("Não foi possível buscar os dados do produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
							emiteNFCe = "N";
							break;
						}
					}
				}
				if (emiteNFCe == "S")
				{
					// The aferição flag goes to the dialog and is cleared after the dialog closes,
					// so it applies to one emission only.
					bool afericao = ckbAfericao.Checked;
					BRISATEC.FATURAMENTO.emite_Nfce fmNfce = new BRISATEC.FATURAMENTO.emite_Nfce(con, objDalbetor, listProds, "ABASTECIMENTO", afericao);
					// ShowDialog blocks until the dialog closes, so the reload below sees whatever
					// the emission changed in the database.
					fmNfce.ShowDialog();
					ckbAfericao.Checked = false;
					buscarAbastecimentos();
					ajustaBicos();
				}
				else
				{
					buscarAbastecimentos();
					ajustaBicos();
				}

			}
			catch (Exception f)
			{
				MessageBox.Show("ERRO: " + f.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Looks up one fueling in concentrator memory by the address typed in txtEndereco and
		/// lists its fields in a message box. Nothing is saved or confirmed, and a null result
		/// shows nothing.
		/// </summary>
		private void btnEndereco_Click(object sender, EventArgs e)
		{
			try
			{
				Abastecimento objAbast = hiro.GetMemoriaDeAbastecimentos(txtEndereco.Text.Trim());
				if(objAbast != null)
				{
					string retorno = "Bico: " + objAbast.Bico.Numero; 
					retorno += "\nEncerrante Inicial: " + objAbast.Bico.EncerranteLitroInicial;					
					retorno += "\nEncerrante Final: " + objAbast.Bico.EncerranteLitro;					
					retorno += "\nEndereço: " + objAbast.Endereco;					
					retorno += "\nID: " + objAbast.ID;					
					retorno += "\nLitros: " + objAbast.LitrosAbastecidos;					
					retorno += "\nStatus: " + objAbast.Status;					
					retorno += "\nStatusConf: " + objAbast.StatusConfirmacaoLeitura;					
					retorno += "\nValor Abas: " + objAbast.ValorAbastecido;					
					retorno += "\nLitro: " + objAbast.ValorPorLitro;					
					MessageBox.Show(retorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch(Exception f)
			{
				MessageBox.Show("ERRO: " + f.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
