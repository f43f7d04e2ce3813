/*
 * Builds an order report in a ReportViewer and then either shows it or prints it. The order, the
 * company and a connection string come in through the internal ShowDialog overload. That method
 * picks an embedded RDLC layout from the company's print mode (parametros.p_impped) and its
 * emp_emissor code, and fills the report parameters from the order, its participant and the
 * company. It also looks up address complements, products, arms and work sites through the NG_
 * classes using the connection string. The item list is bound as the "dsPedido" data source. Mode
 * "D" hands off to Frm_ExibeRelatorio. One emissor in mode "N" sends pages of up to 15 items
 * straight to AutoPrintCls, and every other case opens this form modally, where the Load handler
 * renders the report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using Microsoft.Reporting.WinForms;
using System.Linq;
using System.Drawing;

namespace BRISATEC.TELA_RELATORIO
{
	public partial class Frm_Pedido : Form
	{
		/// <summary>
		/// The designer sets the default layout rptvPedido.rdlc. ShowDialog replaces it for each
		/// mode and emissor before the form is shown.
		/// </summary>
		public Frm_Pedido()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs when the modal dialog opens, so the report renders with the parameters and data
		/// source that ShowDialog set beforehand.
		/// </summary>
		private void Frm_Pedido_Load(object sender, EventArgs e)
		{
			// Without this refresh the viewer would open empty, because nothing else renders the
			// configured LocalReport on the preview path.
			this.rptvPedido.RefreshReport();
		}

		/// <summary>
		/// Entry point for this form; call it instead of the parameterless ShowDialog. It changes
		/// objPedido and objEmpresa in place: it fills the default logo name, overwrites
		/// participant name and phone, p_iest and item names. Any exception inside it is logged and
		/// shown, and the form is then not opened.
		/// </summary>
		internal void ShowDialog(CL_Pedido objPedido, CL_Empresa objEmpresa, string con)
		{
			try
			{
				// Holds merged item lines. It is filled only for the NINFA emissor in print mode
				// "N" and is otherwise left empty.
				List<CL_Pedidos> listPed = new List<CL_Pedidos>();
				CL_Partcomplende complende = null;

				// Only an empty string is replaced; a null emp_foto stays null.
				if (objEmpresa.emp_foto == "")
				{
					objEmpresa.emp_foto = "DORLANEX";
				}

				// A code of 0 means the order has no address complement. When the lookup returns
				// null the user is warned, but the report still builds, and p_endecobr later falls
				// back to the participant's own address.
				if (objPedido.p_codend != 0)
				{
					complende = new NG_Partcomplende().buscaPartComplende(objPedido.p_codend, con);
					if (complende == null)
					{
						MessageBox.Show("Não foi possível localizar o complemento de endereço", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				// For this emissor, client code 1 uses the name and phone typed on the order in
				// place of the registered participant's data.
				if (objEmpresa.emp_emissor == "GELEIA" && objPedido.p_codcli == 1)
				{
					objPedido.particip.p_codNome = objPedido.p_clinom;
					objPedido.particip.p_fone = objPedido.p_fone;
				}


				// Passed at the end as the "assina" parameter. It stays empty when the order has
				// no signature text.
				string path = string.Empty;
				rptvPedido.LocalReport.EnableExternalImages = true;
				// The signature image is cached as a jpg named after the order code. Order 42
				// gives "<emp_pasta with \ replaced by //>Dorlanex//pedido_42.jpg". Once the file
				// exists it is reused and not decoded again. If the text holds neither data
				// prefix, path stays empty and the report gets no signature.
				if (objPedido.p_assina != "" && objPedido.p_assina != null)
				{
					if (System.IO.File.Exists(objEmpresa.emp_pasta.Replace("\\","//") +  "Dorlanex//pedido_" + objPedido.p_cod.ToString() + ".jpg"))
					{
						path = objEmpresa.emp_pasta.Replace("\\", "//") + "Dorlanex//pedido_" + objPedido.p_cod.ToString() + ".jpg";
					}
					else
					{ 
						string filename = objEmpresa.emp_pasta.Replace("\\", "//") + "Dorlanex//pedido_" + objPedido.p_cod.ToString() + ".jpg";

						// An SVG signature is rasterised through the Svg library's Draw before it
						// is saved. Both prefixes are stripped so that only the base64 payload
						// reaches Convert.FromBase64String.
						if (objPedido.p_assina.Contains("data:image/svg+xml;base64,"))
						{
							byte[] bytes = Convert.FromBase64String(objPedido.p_assina.Replace("data:image/svg+xml;base64,", "").Replace("data:image/png;base64,", ""));
							using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes))
							{
								var svgDocument = Svg.SvgDocument.Open<Svg.SvgDocument>(ms);
								var bitmap = svgDocument.Draw();
								bitmap.Save(filename);
								path = filename;
							}
						}
						else if (objPedido.p_assina.Contains("data:image/png;base64,"))
						{
							// A PNG signature is decoded by CLASSE.DecodificarImagem and re-saved
							// through System.Drawing to the cached file name.
							string imagem = objPedido.p_assina.Replace("data:image/png;base64,", "");
							CLASSE.DecodificarImagem convertimagem = new CLASSE.DecodificarImagem();
							byte[] bytes = convertimagem.DecodeBase64(imagem);

							System.Drawing.Image image;
							using (System.IO.MemoryStream ms = new System.IO.MemoryStream(bytes))
							{
								image = System.Drawing.Image.FromStream(ms);
								image.Save(filename);
							}
							path = filename;
						}

					}

				}

				// Print mode "N" uses the non-fiscal layout, "D" delegates to another form, and
				// any other value uses the full layouts chosen by emissor below.
				if (objEmpresa.parametros.p_impped == "N")
				{
					if (objEmpresa.emp_emissor == "NINFA")
					{
						string estcod = "";
						string estnome = "";
						double qtde = 0;
						double preco = 0;
						// Merges items that share est_cod into one line. The quantities are
						// summed, and the first item's ped_cod, name and price are kept. For
						// example, A×2 at 5, B×1 at 4 and A×3 at 6 give A qty 5 at 5 (total 25)
						// and B qty 1 at 4. The order is that of each code's first appearance.
						foreach (CL_Pedidos p in objPedido.pedidos)
						{
							estcod = p.est_cod;
							preco = p.ped_preco;
							estnome = p.est_nome;

							// This scans the whole list again for every item, so the cost grows
							// with the square of the item count.
							foreach (CL_Pedidos p2 in objPedido.pedidos)
							{
								if (p2.est_cod == estcod)
								{
									qtde += p2.ped_qtdade;
								}
							}

							// Skips a code that is already in listPed, so later duplicates add
							// nothing. The counters are reset in both branches so that the next
							// item starts from zero.
							bool existe = false;
							foreach (CL_Pedidos p3 in listPed)
							{
								if (estcod == p3.est_cod)
								{
									existe = true;
								}
							}

							if (!existe)
							{
								CL_Pedidos ped = new CL_Pedidos();
								ped.ped_cod = p.ped_cod;
								ped.est_cod = p.est_cod;
								ped.est_nome = p.est_nome;
								ped.ped_qtdade = qtde;
								ped.ped_preco = preco;
								ped.ped_total = ped.ped_qtdade * ped.ped_preco;
								listPed.Add(ped);

								estnome = "";
								qtde = 0;
								preco = 0;
								estcod = "";
							}
							else
							{
								estnome = "";
								qtde = 0;
								preco = 0;
								estcod = "";

							}
						}
					}

					rptvPedido.LocalReport.EnableExternalImages = true;
					// The non-fiscal layout gets its own parameter set. The shared "assina"
					// parameter is added after the mode branches.
					rptvPedido.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidoNaoFiscal.rdlc";


					ReportParameter param = new ReportParameter("emp_nome", objEmpresa.emp_nome);
					ReportParameter param1 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
					ReportParameter param2 = new ReportParameter("emp_cida", objEmpresa.emp_cida);

					// An order without a vendedor prints an empty seller name rather than
					// throwing.
					ReportParameter param4 = new ReportParameter("nomevend", objPedido.vendedor == null ? "" : objPedido.vendedor.con_codnome);
					ReportParameter param3 = new ReportParameter("clinome", objPedido.particip.p_codNome);
					ReportParameter param5 = new ReportParameter("clifone", objPedido.particip.p_fone);
					ReportParameter param6 = new ReportParameter("cliende", objPedido.particip.p_ende + "," + objPedido.particip.p_nr + " " + objPedido.particip.p_comend);
					ReportParameter param7 = new ReportParameter("clicida", objPedido.particip.p_cida + "/" + objPedido.particip.p_est);
					// Joins the short date and p_hora, parses the result back with
					// Convert.ToDateTime and prints it in the current culture. A p_hora that does
					// not parse raises FormatException, which is caught at the end of this method.
					ReportParameter param8 = new ReportParameter("data", Convert.ToDateTime(objPedido.p_data.ToShortDateString() + " " + objPedido.p_hora).ToString());
					ReportParameter param9 = new ReportParameter("frete", objPedido.p_frete.ToString());
					ReportParameter param10 = new ReportParameter("entrega", objPedido.p_dtentr);
					ReportParameter param11 = new ReportParameter("clicgc", objPedido.particip.p_cgc);
					ReportParameter param12 = new ReportParameter("p_comanda", objPedido.p_comanda.ToString());
					ReportParameter param13 = new ReportParameter("condicao", objPedido.condic.c_codNome);
					ReportParameter param14 = new ReportParameter("emp_fone", objEmpresa.emp_fone);

					rptvPedido.LocalReport.SetParameters(param);
					rptvPedido.LocalReport.SetParameters(param1);
					rptvPedido.LocalReport.SetParameters(param5);
					rptvPedido.LocalReport.SetParameters(param2);
					rptvPedido.LocalReport.SetParameters(param4);
					rptvPedido.LocalReport.SetParameters(param3);
					rptvPedido.LocalReport.SetParameters(param6);
					rptvPedido.LocalReport.SetParameters(param7);
					rptvPedido.LocalReport.SetParameters(param8);
					rptvPedido.LocalReport.SetParameters(param9);
					rptvPedido.LocalReport.SetParameters(param10);
					rptvPedido.LocalReport.SetParameters(param11);
					rptvPedido.LocalReport.SetParameters(param12);
					rptvPedido.LocalReport.SetParameters(param13);
					rptvPedido.LocalReport.SetParameters(param14);

					// The logo is resolved as emp_pasta + "dorlanex\" + emp_foto + ".jpg", so the
					// empty-name default set above becomes a real file name. For example, folder
					// "C:\erp\" and name "X" give "C:\erp\dorlanex\X.jpg".
					ReportParameter param15 = new ReportParameter("img", objEmpresa.emp_pasta + "dorlanex\\" + objEmpresa.emp_foto + ".jpg");
					rptvPedido.LocalReport.SetParameters(param15);

					string obs = ""; 
					// For this emissor the observation opens with a fixed liability text that
					// includes the payment condition name, followed by "OBS:". Other emissors
					// start from an empty string.
					if (objEmpresa.emp_emissor == "BRIVANO")
					{
						obs = "Responsabilizo-me por eventuais danos ocorridos ao equipamento cedido pela empresa BRIVANO BIER FABRICAÇÃO DE CERVEJAS ARTESANAIS, efetuando o pagamento do conserto ou ressarcimento total em caso de extravio ou não conserto do mesmo.<br>Condição de Venda: " + objPedido.condic.c_nome + ".<br>OBS:";
					}

					obs = obs + objPedido.p_obped1 + " " + objPedido.p_obped2;
					obs = (obs + objPedido.p_obs1 + " " + 
						      objPedido.p_obs2 + " " + 
						      objPedido.p_obs3 + " " + 
						      objPedido.p_obs4 );
					ReportParameter param16 = new ReportParameter("obs", obs);
					rptvPedido.LocalReport.SetParameters(param16);

					ReportParameter param17 = new ReportParameter("emissor", objEmpresa.emp_emissor);
					rptvPedido.LocalReport.SetParameters(param17);
				}
				else if (objEmpresa.parametros.p_impped == "D")
				{
					// The neighbourhood is copied into p_iest before the handoff. The return skips
					// every parameter and data source step below, so this form is never shown in
					// mode "D".
					objPedido.p_iest = objPedido.particip.p_bairro;

					Frm_ExibeRelatorio exibeRel = new Frm_ExibeRelatorio(con);
					exibeRel.ShowDialog(objPedido, objEmpresa.parametros.p_impautapp, 1);

					return;
				}
				else
				{
					// For this emissor the Safra layout needs only the address, the participant
					// info lines and a compact list of payment terms.
					if (objEmpresa.emp_emissor == "SAFRA")
					{
						rptvPedido.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidoSafra.rdlc";

						ReportParameter param1 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr);
						rptvPedido.LocalReport.SetParameters(param1);
						ReportParameter param3 = new ReportParameter("p_obs", objPedido.particip.p_info1 + objPedido.particip.p_info2 + objPedido.particip.p_info3);
						rptvPedido.LocalReport.SetParameters(param3);
						
						// Terms are printed on their own line under a leading newline, unless the
						// condition has no duplicates, in which case they read "A VISTA".
						string cond = "\n";
						if (objPedido.condic.c_dupl == "N")
						{
							cond = "A VISTA";
						}
						else
						{
							int[] pz = { objPedido.p_pz1, objPedido.p_pz2, objPedido.p_pz3, objPedido.p_pz4, objPedido.p_pz5, objPedido.p_pz6, objPedido.p_pz7, objPedido.p_pz8, objPedido.p_pz9, objPedido.p_pz10, objPedido.p_pz11 };
							// Drops trailing zero terms. {30, 60, 90, 0, …} gives "\n30 / 60 /
							// 90". Zeros between non-zero terms are kept. If all terms are zero,
							// FindLastIndex returns -1, Take(0) yields nothing and only "\n"
							// remains.
							cond += string.Join(" / ", pz.Take(Array.FindLastIndex(pz, x => x != 0) + 1));
						}

						ReportParameter param4 = new ReportParameter("condic", cond);
						rptvPedido.LocalReport.SetParameters(param4);
					}
					else
					{
						if (objEmpresa.emp_emissor == "OBMEREN")
						{
							// The photo layout shows product images, so each item whose product
							// has a non-empty est_foto URL is downloaded into ped_foto.
							rptvPedido.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedidoFoto.rdlc";
							rptvPedido.LocalReport.EnableExternalImages = true;
							foreach (CL_Pedidos item in objPedido.pedidos)
							{
								if (item.est.est_foto != "")
								{
									// ServicePointManager.SecurityProtocol is process-wide, so
									// this also forces TLS 1.2 on every later request from the
									// application.
									System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
									System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(item.est.est_foto);
									System.Net.WebResponse response = req.GetResponse();
									System.IO.Stream stream = response.GetResponseStream();
									using (System.IO.BinaryReader br = new System.IO.BinaryReader(stream))
									{
										// Reads at most 500000 bytes from the response. A larger
										// image is cut off at that length.
										item.ped_foto = br.ReadBytes(500000);
										br.Close();
									}
								}

							}
						}
						else
						{
							rptvPedido.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvPedido.rdlc";
						}

						// These date and time fields are tested for null and sent as "" so that
						// the report parameter always gets a string.
						ReportParameter param = new ReportParameter("p_dtinst", objPedido.p_dtinst == null ? "" : objPedido.p_dtinst.ToString());
						rptvPedido.LocalReport.SetParameters(param);

						ReportParameter param1 = new ReportParameter("p_dtsai", objPedido.p_dtsai == null? "":objPedido.p_dtsai.ToString());
						rptvPedido.LocalReport.SetParameters(param1);

						ReportParameter param1b = new ReportParameter("p_hrsai", objPedido.p_hora == null ? "" : objPedido.p_hora.ToString());
						rptvPedido.LocalReport.SetParameters(param1b);

						ReportParameter param2 = new ReportParameter("p_celul", objPedido.particip.p_celul);
						rptvPedido.LocalReport.SetParameters(param2);
						
						ReportParameter param3 = new ReportParameter("p_bairro", objPedido.particip.p_bairro);
						rptvPedido.LocalReport.SetParameters(param3);

						// Uses the complement address found earlier if there is one, otherwise the
						// participant's own address, in the form "street, number, city, state,
						// CEP".
						ReportParameter param4 = new ReportParameter("p_endecobr", complende == null? objPedido.particip.p_ende + ", " + objPedido.particip.p_nr + ", " + objPedido.particip.p_cida + ", " + objPedido.particip.p_est + ", " + objPedido.particip.p_cep :
							                                                                          complende.pc_ende + ", " + complende.pc_nr + ", " + complende.pc_cida + ", " + complende.pc_uf + ", " + complende.pc_cep );
						rptvPedido.LocalReport.SetParameters(param4);

						ReportParameter param7 = new ReportParameter("p_voltagem", objPedido.p_voltag);
						rptvPedido.LocalReport.SetParameters(param7);

						ReportParameter param7b = new ReportParameter("p_redespacho", "");
						rptvPedido.LocalReport.SetParameters(param7b);
						
						ReportParameter param8 = new ReportParameter("vlrEntrada", objPedido.p_entrad.ToString());
						rptvPedido.LocalReport.SetParameters(param8);
						ReportParameter param9 = new ReportParameter("vlrFrete", objPedido.p_frete.ToString());
						rptvPedido.LocalReport.SetParameters(param9);
						ReportParameter param10 = new ReportParameter("seguro", objPedido.p_seguro.ToString());
						rptvPedido.LocalReport.SetParameters(param10);
						ReportParameter param11 = new ReportParameter("despesa", objPedido.p_desace.ToString());
						rptvPedido.LocalReport.SetParameters(param11);
						
						ReportParameter param12 = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + ", " + objEmpresa.emp_bairro + ", " + objEmpresa.emp_cep);
						rptvPedido.LocalReport.SetParameters(param12);
						
						ReportParameter param13 = new ReportParameter("emp_cida", objEmpresa.emp_cida + "/" + objEmpresa.emp_est);
						rptvPedido.LocalReport.SetParameters(param13);
						ReportParameter param14 = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
						rptvPedido.LocalReport.SetParameters(param14);
						ReportParameter param15 = new ReportParameter("emp_ie", objEmpresa.emp_iscest );
						rptvPedido.LocalReport.SetParameters(param15);
						
						// Here the logo parameter is the bare emp_foto value, unlike the mode "N"
						// path, which builds a full file path from emp_pasta.
						ReportParameter param16 = new ReportParameter("img", objEmpresa.emp_foto);
						rptvPedido.LocalReport.SetParameters(param16);
						
						ReportParameter param17 = new ReportParameter("p_est", objPedido.particip.p_est);
						rptvPedido.LocalReport.SetParameters(param17);
						
						ReportParameter param18 = new ReportParameter("p_dtentr", objPedido.p_dtentr);
						rptvPedido.LocalReport.SetParameters(param18);

						ReportParameter param19 = new ReportParameter("ped_codfil", objPedido.p_pedfil.ToString());
						rptvPedido.LocalReport.SetParameters(param19);

						// The condition name always comes first. Without duplicates it is the
						// whole text; otherwise all 24 installments follow as "term - date -
						// value", four per line.
						string cond = objPedido.condic.c_nome + "\n";
						if (objPedido.condic.c_dupl == "N")
						{
							cond = objPedido.condic.c_nome;
						}
						else
						{
							// ToString("C2") formats each value as currency in the current
							// culture. Installments are printed even when their term and value are
							// zero.
							cond += objPedido.p_pz1.ToString() + " - " + (objPedido.p_dt1 == null? "" : objPedido.p_dt1.ToString()) + " - " +  objPedido.p_vlr1.ToString("C2") + "     ";
							cond += objPedido.p_pz2.ToString() + " - " + (objPedido.p_dt2 == null? "" : objPedido.p_dt2.ToString()) + " - " +  objPedido.p_vlr2.ToString("C2") + "     ";
							cond += objPedido.p_pz3.ToString() + " - " + (objPedido.p_dt3 == null? "" : objPedido.p_dt3.ToString()) + " - " +  objPedido.p_vlr3.ToString("C2") + "     ";
							cond += objPedido.p_pz4.ToString() + " - " + (objPedido.p_dt4 == null? "" : objPedido.p_dt4.ToString()) + " - " +  objPedido.p_vlr4.ToString("C2") + "\n";
							cond += objPedido.p_pz5.ToString() + " - " + (objPedido.p_dt5 == null? "" : objPedido.p_dt5.ToString()) + " - " +  objPedido.p_vlr5.ToString("C2") + "     ";
							cond += objPedido.p_pz6.ToString() + " - " + (objPedido.p_dt6 == null? "" : objPedido.p_dt6.ToString()) + " - " +  objPedido.p_vlr6.ToString("C2") + "     ";
							cond += objPedido.p_pz7.ToString() + " - " + (objPedido.p_dt7 == null? "" : objPedido.p_dt7.ToString()) + " - " +  objPedido.p_vlr7.ToString("C2") + "     ";
							cond += objPedido.p_pz8.ToString() + " - " + (objPedido.p_dt8 == null? "" : objPedido.p_dt8.ToString()) + " - " +  objPedido.p_vlr8.ToString("C2") + "\n";
							cond += objPedido.p_pz9.ToString() + " - " + (objPedido.p_dt9 == null? "" : objPedido.p_dt9.ToString()) + " - " +  objPedido.p_vlr9.ToString("C2") + "     ";
							cond += objPedido.p_pz10.ToString() + " - " + (objPedido.p_dt10 == null? "" : objPedido.p_dt10.ToString()) + " - " +  objPedido.p_vlr10.ToString("C2") + "     ";
							cond += objPedido.p_pz11.ToString() + " - " + (objPedido.p_dt11 == null? "" : objPedido.p_dt11.ToString()) + " - " +  objPedido.p_vlr11.ToString("C2") + "     ";
							cond += objPedido.p_pz12.ToString() + " - " + (objPedido.p_dt12 == null? "" : objPedido.p_dt12.ToString()) + " - " +  objPedido.p_vlr12.ToString("C2") + "\n";
							cond += objPedido.p_pz13.ToString() + " - " + (objPedido.p_dt13 == null? "" : objPedido.p_dt13.ToString()) + " - " +  objPedido.p_vlr13.ToString("C2") + "     ";
							cond += objPedido.p_pz14.ToString() + " - " + (objPedido.p_dt14 == null? "" : objPedido.p_dt14.ToString()) + " - " +  objPedido.p_vlr14.ToString("C2") + "     ";
							cond += objPedido.p_pz15.ToString() + " - " + (objPedido.p_dt15 == null? "" : objPedido.p_dt15.ToString()) + " - " +  objPedido.p_vlr15.ToString("C2") + "     ";
							cond += objPedido.p_pz16.ToString() + " - " + (objPedido.p_dt16 == null? "" : objPedido.p_dt16.ToString()) + " - " +  objPedido.p_vlr16.ToString("C2") + "\n";
							cond += objPedido.p_pz17.ToString() + " - " + (objPedido.p_dt17 == null? "" : objPedido.p_dt17.ToString()) + " - " +  objPedido.p_vlr17.ToString("C2") + "     ";
							cond += objPedido.p_pz18.ToString() + " - " + (objPedido.p_dt18 == null? "" : objPedido.p_dt18.ToString()) + " - " +  objPedido.p_vlr18.ToString("C2") + "     ";
							cond += objPedido.p_pz19.ToString() + " - " + (objPedido.p_dt19 == null? "" : objPedido.p_dt19.ToString()) + " - " +  objPedido.p_vlr19.ToString("C2") + "     ";
							cond += objPedido.p_pz20.ToString() + " - " + (objPedido.p_dt20 == null? "" : objPedido.p_dt20.ToString()) + " - " +  objPedido.p_vlr20.ToString("C2") + "\n";
							cond += objPedido.p_pz21.ToString() + " - " + (objPedido.p_dt21 == null? "" : objPedido.p_dt21.ToString()) + " - " +  objPedido.p_vlr21.ToString("C2") + "     ";
							cond += objPedido.p_pz22.ToString() + " - " + (objPedido.p_dt22 == null? "" : objPedido.p_dt22.ToString()) + " - " +  objPedido.p_vlr22.ToString("C2") + "     ";
							cond += objPedido.p_pz23.ToString() + " - " + (objPedido.p_dt23 == null? "" : objPedido.p_dt23.ToString()) + " - " +  objPedido.p_vlr23.ToString("C2") + "     ";
							cond += objPedido.p_pz24.ToString() + " - " + (objPedido.p_dt24 == null? "" : objPedido.p_dt24.ToString()) + " - " +  objPedido.p_vlr24.ToString("C2") + "";
						}

						ReportParameter param20 = new ReportParameter("p_condic", cond);
						rptvPedido.LocalReport.SetParameters(param20);
						
						ReportParameter param21 = new ReportParameter("p_transp", objPedido.p_codtrans.ToString() + " - " + objPedido.p_transp);   
						rptvPedido.LocalReport.SetParameters(param21);
					}
	
					// Builds the observation text for the two full-layout branches: flag marks
					// first, then arms data, note lines, observations, driver, operator, work site
					// and internal order.
					string lin = "";

					if (objPedido.p_bonif == "S")
					{
						lin += "(X) Bonificado   ";
					}
					if (objPedido.p_promo == "S")
					{
						lin += "(X) Promoção   ";
					}
					if (objPedido.p_showroom == "S")
					{
						lin += "(X) Showroom   ";
					}

					if (objEmpresa.emp_emissor == "SAFARI")
					{
						// For this emissor, every item whose product type is "A" or "M" adds the
						// registration details of its linked arm. The Contains check on a_registro
						// prints an arm shared by several items only once.
						foreach (CL_Pedidos item in objPedido.pedidos)
						{
							if ((item.est_tpprod == "A") || (item.est_tpprod == "M"))
							{
								CL_Arma arma = new NG_Arma().buscaArma(item.ped_rgarma, con);
								if (arma != null)
								{
									if(!lin.Contains(arma.a_registro))
										lin +=  arma.a_registro + " Validade: " + arma.a_validade + " Espécie: " + arma.a_especie + " Calibre: " + arma.a_calibre + "; ";
								}
							}
						}
					}

					// Trim removes the separators left by empty note lines. If every p_lin is
					// empty, only the flag text, if any, remains, and its trailing spaces are
					// removed too.
					lin += (objPedido.p_lin1 + " " + 
						objPedido.p_lin2 + " " + 
						objPedido.p_lin3 + " " + 
						objPedido.p_lin4 + " " + 
						objPedido.p_lin5 + " " + 
						objPedido.p_lin6 + " " + 
						objPedido.p_lin7 + " " + 
						objPedido.p_lin8 + " " + 
						objPedido.p_lin9 + " " + 
						objPedido.p_lin10 + " " + 
						objPedido.p_lin11 + " " + 
						objPedido.p_lin12 + " " + 
						objPedido.p_lin13).Trim();


					// The observation fields appended depend on the emissor: this one appends
					// p_obs1 and p_obs2 with no leading space, EXCLUSIVE appends none, and every
					// other emissor appends p_obs1 through p_obs5.
					if (objEmpresa.emp_emissor == "BRIVANO")
					{
						lin = lin + objPedido.p_obs1 + " " +
									objPedido.p_obs2;
					}
					else if (objEmpresa.emp_emissor != "EXCLUSIVE")
					{
						lin = lin + " " + objPedido.p_obs1 + " " +
									objPedido.p_obs2 + " " +
									objPedido.p_obs3 + " " +
									objPedido.p_obs4 + " " +
									objPedido.p_obs5;
					}

					// The driver is printed only when a driver code above zero is set.
					if (objPedido.p_codmot > 0) 
					{
						lin += " Motorista: " + objPedido.p_codmot + "-" + objPedido.p_nomemot + " Placa: " + objPedido.p_placa2;
					}

					lin += objPedido.p_nomeop;

					// A positive p_obra loads the work site. If the lookup fails the user sees an
					// error, but printing goes on without the site data.
					if (objPedido.p_obra > 0)
					{
						CL_PartObras obra = new NG_PartObras().buscaObra(objPedido.p_obra, con);
						if (obra != null)
						{
							lin += " - Dados da Obra - ID: " + obra.o_id + " -  Descrição:" + obra.o_descricao + 
							"\nEndereço: " + obra.o_endereco + ", " + obra.o_numero + " - CEP: " + obra.o_cep + " - " + obra.o_cidade + "/" + obra.o_uf +
							"\nObs: " + obra.o_obs;
						}
						else
						{
							MessageBox.Show("Não foi possível buscar os dados da obra", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}

					if (objPedido.p_pedint > 0)
					{
						lin = lin + " \n Pedido Interno: " + objPedido.p_pedint.ToString();
					}

					// The final "obs" parameter is p_obped1, " - ", p_obped2 and then the
					// assembled text, with no separator before it.
					ReportParameter param22 = new ReportParameter("obs", objPedido.p_obped1 + " - " +  objPedido.p_obped2 + lin);
					rptvPedido.LocalReport.SetParameters(param22);

					ReportParameter param23 = new ReportParameter("p_ie", objPedido.particip.p_iest);
					rptvPedido.LocalReport.SetParameters(param23);
					ReportParameter param24 = new ReportParameter("p_fone", objPedido.particip.p_fone);
					rptvPedido.LocalReport.SetParameters(param24);
					ReportParameter param25 = new ReportParameter("p_cep", objPedido.particip.p_cep);
					rptvPedido.LocalReport.SetParameters(param25);
					ReportParameter param26 = new ReportParameter("emp_nome", objEmpresa.emp_nome);
					rptvPedido.LocalReport.SetParameters(param26);
					ReportParameter param27 = new ReportParameter("emp_fone", objEmpresa.emp_fone);
					rptvPedido.LocalReport.SetParameters(param27);
					ReportParameter param28 = new ReportParameter("p_nome", objPedido.particip.p_clicod + " - " +  objPedido.particip.p_nome);
					rptvPedido.LocalReport.SetParameters(param28);
					ReportParameter param29 = new ReportParameter("p_ende", objPedido.particip.p_ende + ", " + objPedido.particip.p_nr);
					rptvPedido.LocalReport.SetParameters(param29);
					ReportParameter param30 = new ReportParameter("p_cida", objPedido.particip.p_cida);
					rptvPedido.LocalReport.SetParameters(param30);
					ReportParameter param31 = new ReportParameter("p_cgc", objPedido.particip.p_cgc);
					rptvPedido.LocalReport.SetParameters(param31);
					// Only the date part of p_data is printed here, in the current culture's short
					// format.
					ReportParameter param32 = new ReportParameter("p_data", (objPedido.p_data).ToShortDateString());
					rptvPedido.LocalReport.SetParameters(param32);

					// Without a vendedor the seller parameter is an empty string.
					string vend = "";
					if(objPedido.vendedor != null)
					{
						vend = objPedido.vendedor.con_cod.ToString() + " - " + objPedido.vendedor.con_nome;
					}
					ReportParameter param34 = new ReportParameter("p_vend", vend);
					rptvPedido.LocalReport.SetParameters(param34);

					// Looks up each item's product and rewrites est_nome on the caller's item
					// objects. Type "V" joins the four name parts; for EXCLUSIVE, other types get
					// " - " plus the product's est_obs. Items whose product is not found keep
					// their name.
					foreach (CL_Pedidos ite in objPedido.pedidos)
					{
						CL_Est est = new NG_Est().buscaProd(ite.est_cod, con);
						if (est != null)
						{
							if(est.est_tpprod == "V")
							{
								ite.est_nome = ite.est_nome  + " " + ite.est_nome2 + " " + ite.est_nome3 + " " + ite.est_nome4;
							}
							else if(objEmpresa.emp_emissor == "EXCLUSIVE")
							{
								ite.est_nome = ite.est_nome  + " - " + est.est_obs;
							}
						}
					}

					string clausula = "N";
					// The clause is turned on only for EXCLUSIVE with p_modpedido "C" and a
					// p_dtinst that is exactly 10 characters once trimmed, the length of a
					// dd/MM/yyyy date.
					if (objEmpresa.emp_emissor == "EXCLUSIVE" && objEmpresa.parametros.p_modpedido == "C" && objPedido.p_dtinst != null && objPedido.p_dtinst.Trim().Length == 10)
					{
						clausula = "S";
					}
					ReportParameter paramClausula = new ReportParameter("clausula", clausula);
					rptvPedido.LocalReport.SetParameters(paramClausula);
				}

				// The signature path is set for modes "N" and the default. It is "" when there is
				// no signature or the signature text has neither data prefix.
				ReportParameter param33 = new ReportParameter("assina", path);
				rptvPedido.LocalReport.SetParameters(param33);

				ReportDataSource rds = null;
				string mostraTotal = "S";

				List<CL_Pedidos> listPedidos = null;
				List<CL_Pedidos> listPedidos2 = null;
				List<CL_Pedidos> listPedidos3 = null;

				// NINFA binds the merged lines from listPed, which stay empty outside mode "N";
				// the preview path below rebinds the data source in any case.
				if (objEmpresa.emp_emissor != "NINFA")
				{
					// More than 15 items, in any mode other than "S", are split into pages: items
					// 0-14, 15-29 and 30 onward. In that case rds stays null here. For example, 40
					// items give lists of 15, 15 and 10.
					if (objPedido.pedidos.Count > 15 && objEmpresa.parametros.p_impped != "S")
					{
						for (int i = 0; i <= objPedido.pedidos.Count - 1; i++)
						{
							if (i < 15)
							{
								if (listPedidos == null)
								{
									listPedidos = new List<CL_Pedidos>();
								}

								listPedidos.Add(objPedido.pedidos.ElementAt(i));
							}
							else if (i >= 15 && i < 30)
							{
								if (listPedidos2 == null)
								{
									listPedidos2 = new List<CL_Pedidos>();
								}
								listPedidos2.Add(objPedido.pedidos.ElementAt(i));
							}
							else
							{
								if (listPedidos3 == null)
								{
									listPedidos3 = new List<CL_Pedidos>();
								}
								listPedidos3.Add(objPedido.pedidos.ElementAt(i));
							}
						}
					}
					else
					{
						rds = new ReportDataSource("dsPedido", objPedido.pedidos);
					}
				}
				else
				{
					rds = new ReportDataSource("dsPedido", listPed);
				}
				
				// Clears any data source left from the designer or an earlier call, so that only
				// one "dsPedido" source is bound.
				rptvPedido.LocalReport.DataSources.Clear();

				// This emissor in mode "N" prints directly and skips the preview; in other modes
				// it previews like everyone else.
				if (objEmpresa.emp_emissor == "PEZINHO")
				{
					if (objEmpresa.parametros.p_impped == "N")
					{ 
						int vias = 1;

						if (objEmpresa.emp_emissor == "PEZINHO")
						{
							// Answering Yes repeats the whole print sequence below a second time.
							DialogResult result1 = MessageBox.Show("Deseja imprimir 2 vias?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (result1 == DialogResult.Yes)
							{
								vias = 2;
							}
							else
							{
								vias = 1;
							}
						}
						for (int v = 1; v <= vias; v++)
						{

							// The totals cover every item of the order, not only the current page,
							// so each printed page shows the grand total when it shows one.
							double totalped = objPedido.pedidos.Sum(x => x.ped_total);
							double totalqtde = objPedido.pedidos.Sum(x => x.ped_qtdade);

							ReportParameter param35 = new ReportParameter("total", totalped.ToString());
							rptvPedido.LocalReport.SetParameters(param35);

							ReportParameter param36 = new ReportParameter("totalQtde", totalqtde.ToString());
							rptvPedido.LocalReport.SetParameters(param36);

							// A null first page list means the order was not split, so the rds
							// built from the full item list is printed as a single page.
							if(listPedidos == null)
							{

								mostraTotal = "S";
								ReportParameter param37 = new ReportParameter("mostraTotal", mostraTotal);
								rptvPedido.LocalReport.SetParameters(param37);


								rptvPedido.LocalReport.DataSources.Add(rds);

								rptvPedido.LocalReport.Refresh();
								AutoPrintCls prn = new AutoPrintCls(rptvPedido.LocalReport);
								prn.Print();
							}
							else
							{
								// The first page shows the header. It shows the total only when no
								// second page follows.
								mostraTotal = "S";
								if(listPedidos2 != null)
								{
									mostraTotal = "N";
								}
								rptvPedido.LocalReport.SetParameters(new ReportParameter("mostraTotal", mostraTotal));
								rptvPedido.LocalReport.SetParameters(new ReportParameter("mostraCabecalho", "S"));

								rptvPedido.LocalReport.DataSources.Clear();

								rds = new ReportDataSource("dsPedido", listPedidos); 

								rptvPedido.LocalReport.DataSources.Add(rds);
								rptvPedido.LocalReport.Refresh();
								AutoPrintCls prn = new AutoPrintCls(rptvPedido.LocalReport);
								prn.Print();


								// Later pages hide the header. Only the last page present shows
								// the total: with three lists, page two has mostraTotal "N" and
								// page three "S".
								if (listPedidos2 != null)
								{
									string mostraCabecalho = "N";
									ReportParameter param38 = new ReportParameter("mostraCabecalho", mostraCabecalho);
									rptvPedido.LocalReport.SetParameters(param38);

									// mostraCabecalho stays "N" from the second page, so the third
									// page prints without a header as well.
									if (listPedidos3 != null)
									{
										mostraTotal = "N";
									}
									else
									{
										mostraTotal = "S";
									}
									rptvPedido.LocalReport.SetParameters(new ReportParameter("mostraTotal", mostraTotal));

									rptvPedido.LocalReport.DataSources.Clear();

									rds = new ReportDataSource("dsPedido", listPedidos2);
									rptvPedido.LocalReport.DataSources.Add(rds);
									rptvPedido.LocalReport.Refresh();
									rptvPedido.Refresh();
									prn = new AutoPrintCls(rptvPedido.LocalReport);
									prn.Print();


									if (listPedidos3 != null)
									{
										mostraTotal = "S";
										rptvPedido.LocalReport.SetParameters(new ReportParameter("mostraTotal", mostraTotal));

										rptvPedido.LocalReport.DataSources.Clear();
										rds = new ReportDataSource("dsPedido", listPedidos3);
										rptvPedido.LocalReport.DataSources.Add(rds);
										rptvPedido.LocalReport.Refresh();
										rptvPedido.Refresh();
										prn = new AutoPrintCls(rptvPedido.LocalReport);
										prn.Print();
									}
								}
							}
						}
					}
					else
					{
						rptvPedido.LocalReport.DataSources.Add(rds);
						rptvPedido.LocalReport.Refresh();

						// Opens the form modally; Frm_Pedido_Load then refreshes the viewer.
						this.ShowDialog();
					}

				}
				else
				{
					// The preview binds the full item list, or the merged lines for NINFA in mode
					// "N", so the page lists built above are not used on this path.
					double totalped = objPedido.pedidos.Sum(x => x.ped_total);
					double totalqtde = objPedido.pedidos.Sum(x => x.ped_qtdade);

					ReportParameter param35 = new ReportParameter("total", totalped.ToString());
					rptvPedido.LocalReport.SetParameters(param35);

					ReportParameter param36 = new ReportParameter("totalQtde", totalqtde.ToString());
					rptvPedido.LocalReport.SetParameters(param36);


					ReportParameter param37 = new ReportParameter("mostraTotal", mostraTotal);
					rptvPedido.LocalReport.SetParameters(param37);

					// Selects merged lines only for NINFA in mode "N" and the full item list in
					// every other case. This overrides whatever rds was set above.
					rds = new ReportDataSource("dsPedido", objEmpresa.emp_emissor == "NINFA" && objEmpresa.parametros.p_impped == "N" ? listPed : objPedido.pedidos);
					rptvPedido.LocalReport.DataSources.Add(rds);
					rptvPedido.LocalReport.Refresh();

					this.ShowDialog();
				}

			}
			catch (Exception ex)
			{
				// Every exception in the method lands here. It is recorded through
				// NG_Funcoes.gravaErro using the same connection string and then shown in full to
				// the user.
				NG_Funcoes.gravaErro(ex.ToString(), con);
				MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
