/*
 * Fills the form's report viewer, rptvRelatorio, with one of several embedded RDLC layouts and
 * shows it modally, through five ShowDialog overloads told apart only by their parameter lists.
 * Each overload sets ReportEmbeddedResource first, then builds ReportParameter values from the
 * company record and the caller's arguments and pushes them with SetParameters. Some overloads
 * also replace the viewer's data sources with caller lists, and each one then calls Refresh and
 * the inherited parameterless Form.ShowDialog. SetParameters checks names against the layout that
 * is loaded at that moment, so the resource has to be chosen before any parameter is sent. An
 * exception inside a try block is logged through NG_Funcoes.gravaErro and shown in a message box
 * instead of reaching the caller.
 */
using CLASSE;
using Microsoft.Reporting.WinForms;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.TELA_RELATORIO
{
    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Shows a payment receipt built from parameters alone; no data source is added. A null
        /// objParticip gives an empty payer name. wtotal is shown with N2 and is also spelled out
        /// by NG_Funcoes.toExtenso; under a Brazilian culture 1234.5 becomes "1.234,50". wtotitulo
        /// and wtotjurdesc use plain ToString, so they get no fixed decimal places. The image
        /// parameter joins emp_pasta, a fixed subfolder, emp_foto and ".jpg" with no separator
        /// added, so emp_pasta has to end in a backslash for the path to form. The date line uses
        /// the month text from NG_Funcoes.escreve_mes in lowercase.
        /// </summary>
        internal void ShowDialog(List<CL_Duppag> objListDuppagpag, CL_Particip objParticip, CL_Empresa objEmpresa, string hist, double wtotal, double wtotitulo, double wtotjurdesc)
        {
            try
            {
                // The resource name must match the namespace-qualified name under which the .rdlc
                // is embedded, or loading fails and the catch block reports it.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvReciboPgto.rdlc";

                // CABECALHO
                ReportParameter parEmpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome),
                                parEmpEnde = new ReportParameter("emp_ende", string.Concat(objEmpresa.emp_ende, ", ", objEmpresa.emp_nr, " ", objEmpresa.emp_comend, " - CEP:", objEmpresa.emp_cep)),
                                parEmpFone = new ReportParameter("emp_fone", string.Concat("Fone/Fax: ", objEmpresa.emp_fone, " - ", objEmpresa.emp_cida, " - ", objEmpresa.emp_est)),
                                parEmpSite = new ReportParameter("emp_site", objEmpresa.emp_site + " - " + objEmpresa.emp_email),
                                parEmpImagem = new ReportParameter("img", objEmpresa.emp_pasta + @"DORLANEX\" + objEmpresa.emp_foto + ".jpg"),
                                parNome = new ReportParameter("p_nome", objParticip != null ? objParticip.p_nome : ""),
                                parCreci = new ReportParameter("creci", objEmpresa.emp_dealer.ToString()),
                                parData = new ReportParameter("data", objEmpresa.emp_cida + ", " + DateTime.Now.Day + ", de " + NG_Funcoes.escreve_mes(DateTime.Now.ToShortDateString()).ToLower() + " de " + DateTime.Now.Year),
                                parValor = new ReportParameter("valor", wtotal.ToString("N2")),
                                parExtenso = new ReportParameter("extenso", NG_Funcoes.toExtenso(Convert.ToDecimal(wtotal))),
                                parReferente = new ReportParameter("referente", hist),
                                parValorJuros = new ReportParameter("valorJur", wtotjurdesc.ToString()),
                                parValorTitulo = new ReportParameter("valorTitulo", wtotitulo.ToString());

                // The receipt number is the dup_recibo of the first entry that has a positive one.
                // Values 0, 17 and 22 give 17. An empty list, or a list with no positive value,
                // leaves 0. A null list throws inside the try.
                int recibo = 0;
                foreach (CL_Duppag duprec in objListDuppagpag)
                {
                    if (duprec.dup_recibo > 0)
                    {
                        recibo = duprec.dup_recibo;
                        // Stops at the first match, so later entries with other receipt numbers
                        // are ignored.
                        break;
                    }
                }
                ReportParameter parRecibo = new ReportParameter("recibo", recibo.ToString());

                // Each parameter is sent in its own call. A name the layout does not declare fails
                // on that call, after the earlier calls have already applied their values.
                rptvRelatorio.LocalReport.SetParameters(parEmpNome);
                rptvRelatorio.LocalReport.SetParameters(parEmpEnde);
                rptvRelatorio.LocalReport.SetParameters(parEmpFone);
                rptvRelatorio.LocalReport.SetParameters(parEmpSite);
                rptvRelatorio.LocalReport.SetParameters(parEmpImagem);
                rptvRelatorio.LocalReport.SetParameters(parNome);
                rptvRelatorio.LocalReport.SetParameters(parValor);
                rptvRelatorio.LocalReport.SetParameters(parCreci);
                rptvRelatorio.LocalReport.SetParameters(parData);
                rptvRelatorio.LocalReport.SetParameters(parReferente);
                rptvRelatorio.LocalReport.SetParameters(parExtenso);
                rptvRelatorio.LocalReport.SetParameters(parValorJuros);
                rptvRelatorio.LocalReport.SetParameters(parValorTitulo);
                rptvRelatorio.LocalReport.SetParameters(parRecibo);
                
                // Refresh re-renders with the new parameters before the form opens.
                rptvRelatorio.LocalReport.Refresh();
                // None of the overloads here takes no arguments, so this resolves to
                // Form.ShowDialog, which blocks until the user closes the viewer.
                this.ShowDialog();
            }

            catch (Exception erro)
            {
                // The con used here is not a parameter of this overload, so it resolves to a
                // member of the class. The full exception text is logged first and then shown to
                // the user.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a cheque statement. Three caller lists feed the datasets dsDuprec, dsCheque and
        /// dsCartao, and the header comes from company fields. saldoCredor and cheques are
        /// formatted with plain culture ToString, so 1500 stays "1500" with no decimals. wperiodo
        /// and wnome pass through unchanged.
        /// </summary>
        internal void ShowDialog(List<CL_Duprec> objListDuprec, List<CL_Cheque> objListCheques, List<CL_Cartao> objListCartao, CL_Empresa objEmpresa, string wperiodo, string wnome, double saldoCredor, double cheques, string con)
        {
            try
            {
                // Unlike the receipt, this address line takes in bairro, city and state, and the
                // CEP and phone go together into a separate emp_cep parameter.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDemoCheques.rdlc";

                // CABECALHO
                ReportParameter parEmpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome),
                                parEmpEnde = new ReportParameter("emp_ende", string.Concat(objEmpresa.emp_ende, ", ", objEmpresa.emp_nr, " ", objEmpresa.emp_comend, ", ", objEmpresa.emp_bairro, ", ", objEmpresa.emp_cida, ", ", objEmpresa.emp_est)),                               
                                parEmpcep = new ReportParameter("emp_cep", "CEP: " + objEmpresa.emp_cep + "          Fone:" + objEmpresa.emp_fone),
                                parperiodo = new ReportParameter("periodo", wperiodo),
                                parnome = new ReportParameter("nome", wnome),
                                parsaldocredor = new ReportParameter("saldoCredor", saldoCredor.ToString()),
                                parcheques = new ReportParameter("cheques", cheques.ToString());


                rptvRelatorio.LocalReport.SetParameters(parEmpNome);                
                rptvRelatorio.LocalReport.SetParameters(parEmpEnde);                
                rptvRelatorio.LocalReport.SetParameters(parEmpcep);
                rptvRelatorio.LocalReport.SetParameters(parperiodo);
                rptvRelatorio.LocalReport.SetParameters(parnome);
                rptvRelatorio.LocalReport.SetParameters(parsaldocredor);
                rptvRelatorio.LocalReport.SetParameters(parcheques);

                // Clearing first drops any sources left by an earlier report on this viewer. The
                // names added next must match the dataset names in the layout.
                rptvRelatorio.LocalReport.DataSources.Clear();
                ReportDataSource rrds = new ReportDataSource("dsDuprec", objListDuprec);
                rptvRelatorio.LocalReport.DataSources.Add(rrds);

                ReportDataSource rrcheque = new ReportDataSource("dsCheque", objListCheques);
                rptvRelatorio.LocalReport.DataSources.Add(rrcheque);

                ReportDataSource rrcartao = new ReportDataSource("dsCartao", objListCartao);
                rptvRelatorio.LocalReport.DataSources.Add(rrcartao);
               
                rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();
            }

            catch (Exception erro)
            {
                // Here con is this overload's own parameter, which hides the class member of the
                // same name.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a visit authorization in which every value is a string parameter and no data
        /// source is used. The image parameter here is emp_foto as stored, not the
        /// folder-plus-".jpg" path built by the receipt overload. The date reads as day,
        /// escreve_mes month text (not lowercased) and year.
        /// </summary>
        internal void ShowDialog(string wnome, string wcpf, string wfone, string wresidente, string descricao, CL_Empresa objEmpresa)
        {
            try
            {
                // No data sources are cleared or added, so the layout depends only on the
                // parameters below.
                rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvAutorizaVisita.rdlc";

                // CABECALHO
                ReportParameter parEmpEndereco = new ReportParameter("emp_end", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " " + objEmpresa.emp_comend +
                                                                        " - CEP: " + objEmpresa.emp_cep + " - " + objEmpresa.emp_cida + " - " + objEmpresa.emp_est),

                                parEmpFone = new ReportParameter("emp_fone", objEmpresa.emp_fone),
                                parEmpEmail = new ReportParameter("emp_email", objEmpresa.emp_site + " - " + objEmpresa.emp_email),
                                parEmpCreci = new ReportParameter("emp_creci", objEmpresa.emp_dealer.ToString()),
                                parEmpCidade = new ReportParameter("emp_cida", objEmpresa.emp_cida + " - " + objEmpresa.emp_est),
                                parData = new ReportParameter("data", DateTime.Now.Day + " de " + NG_Funcoes.escreve_mes(DateTime.Now.ToShortDateString()) + " de " + DateTime.Now.Year),
                                parEmpImagem = new ReportParameter("img", objEmpresa.emp_foto),
                                parnome = new ReportParameter("nome", wnome),
                                parcpf = new ReportParameter("cpf", wcpf),
                                parfone = new ReportParameter("fone", wfone),
                                parresidente = new ReportParameter("residente", wresidente),
                                parimoveis = new ReportParameter("imoveis", descricao);

                // The twelve parameters map one-to-one to the values built above, and their order
                // has no effect on the result.
                rptvRelatorio.LocalReport.SetParameters(parEmpEndereco);
                rptvRelatorio.LocalReport.SetParameters(parEmpFone);
                rptvRelatorio.LocalReport.SetParameters(parEmpEmail);
                rptvRelatorio.LocalReport.SetParameters(parEmpCreci);
                rptvRelatorio.LocalReport.SetParameters(parEmpCidade);
                rptvRelatorio.LocalReport.SetParameters(parData);
                rptvRelatorio.LocalReport.SetParameters(parEmpImagem);
                rptvRelatorio.LocalReport.SetParameters(parnome);
                rptvRelatorio.LocalReport.SetParameters(parcpf);
                rptvRelatorio.LocalReport.SetParameters(parfone);
                rptvRelatorio.LocalReport.SetParameters(parresidente);
                rptvRelatorio.LocalReport.SetParameters(parimoveis);

                rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();
            }

            catch (Exception erro)
            {
                // With no con parameter in this overload, the name resolves to the class member.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows an accounts payable report from objListDuppag. wtipo2 selects the layout:
        /// "LISTAGEM" gives the plain listing with emp_foto as stored, "CCUSTO" gives the
        /// cost-centre listing with a disk image path, and any other value gives the statement
        /// layout with a page-break flag. wtipo then selects the title: "V" means due, "P" means
        /// paid, anything else means issued. For example, "CCUSTO" with "P" yields "Relatório
        /// Contas a Pagar dos Títulos Pagos em " followed by wdata. wtipo itself is also sent as
        /// the tipo parameter.
        /// </summary>
        internal void ShowDialog(CL_Empresa objEmpresa, List<CL_Duppag> objListDuppag, string wdata, string wtipo, string wtipo2, string quebra, string con)
        {
            try
            {
                // CABECALHO
                string wdescricao = "", wimagem = "";

                // The comparisons are exact and case-sensitive, so "listagem" or a null value
                // falls through to the statement branch.
                if (wtipo2 == "LISTAGEM")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvListagemCtasPagar.rdlc";

                    wimagem = objEmpresa.emp_foto;

                    if (wtipo == "V")
                    {
                        wdescricao = "Relatório Contas a Pagar dos Títulos Vencidos em " + wdata;
                    }
                    else if (wtipo == "P")
                    {
                        wdescricao = "Relatório Contas a Pagar dos Títulos Pagos em " + wdata;
                    }
                    else
                    {
                        wdescricao = "Relatório Contas a Pagar dos Títulos Emitidos em " + wdata;
                    }
                }
                else if (wtipo2 == "CCUSTO")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvListagemCtasPagarCCusto.rdlc";
                    // Allows the layout to load an image from a file path. The img value built
                    // below is such a path.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;

                    wimagem = objEmpresa.emp_pasta + @"DORLANEX\" + objEmpresa.emp_foto + ".jpg";

                    if (wtipo == "V")
                    {
                        wdescricao = "Relatório Contas a Pagar dos Títulos Vencidos em " + wdata;
                    }
                    else if (wtipo == "P")
                    {
                        wdescricao = "Relatório Contas a Pagar dos Títulos Pagos em " + wdata;
                    }
                    else
                    {
                        wdescricao = "Relatório Contas a Pagar dos Títulos Emitidos em " + wdata;
                    }

                }
                else
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvExtratoDuppag.rdlc";
                    // The statement branch also loads its image from disk, so it needs the same
                    // setting.
                    rptvRelatorio.LocalReport.EnableExternalImages = true;

                    if (wtipo == "V")
                    {
                        wdescricao = "Extrato Contas a Pagar dos Títulos Vencidos em " + wdata;
                    }
                    else if (wtipo == "P")
                    {
                     
                        wdescricao = "Extrato Contas a Pagar dos Títulos Pagos em " + wdata;
                    }
                    else
                    {
                        wdescricao = "Extrato Contas a Pagar dos Títulos Emitidos em " + wdata;
                    }

                    // Only this branch sends quebraPagina. The two listing layouts get no such
                    // parameter from this method.
                    ReportParameter quebraPagina = new ReportParameter("quebraPagina", quebra);
                    rptvRelatorio.LocalReport.SetParameters(quebraPagina);
                    wimagem = objEmpresa.emp_pasta + @"DORLANEX\" + objEmpresa.emp_foto + ".jpg";                    
                }
                // CABECALHO
                ReportParameter parEmpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome),
                                parData = new ReportParameter("data", wdescricao),
                                parEmpImagem = new ReportParameter("img", wimagem),
                                parTipo = new ReportParameter("tipo", wtipo);

                // These four parameters are sent after the branch for every layout, so each of the
                // three .rdlc files must declare tipo, img, emp_nome and data.
                rptvRelatorio.LocalReport.SetParameters(parTipo);
                rptvRelatorio.LocalReport.SetParameters(parEmpImagem);
                rptvRelatorio.LocalReport.SetParameters(parEmpNome);
                rptvRelatorio.LocalReport.SetParameters(parData);
                
                // The source is built before Clear, and nothing is added until after Clear. The
                // viewer therefore ends up with exactly one source, dsDuppag.
                ReportDataSource rrds = new ReportDataSource("dsDuppag", objListDuppag);
                rptvRelatorio.LocalReport.DataSources.Clear();
                rptvRelatorio.LocalReport.DataSources.Add(rrds);
                
                rptvRelatorio.LocalReport.Refresh();

                this.ShowDialog();
            }

            catch (Exception erro)
            {
                // This overload receives con as a parameter, so the log uses the caller's value.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Writes a tenant letter: tipo "AVISO" gives the tenant's notice of leaving, and any other
        /// value gives the landlord's notice to vacate. The letter body is assembled into
        /// wdescricao and sent as the nome parameter, with &lt;b&gt;, &lt;i&gt; and &lt;br&gt; tags
        /// embedded in the text. Each branch sends its own header fields, and emp_fone and the
        /// tenant's name are sent to both. A null objLocatario throws inside the try, because both
        /// branches read its p_nome.
        /// </summary>
        internal void ShowDialog(CL_Empresa objEmpresa, CL_Particip objLocatario, DateTime dataInicio, DateTime dataFim, string wimovel, string tipo, int prazo)
        {
            try
            {
                // CABECALHO
                string wdescricao = "";

                // The match is exact and case-sensitive. Any other value, including null, produces
                // the vacating notice.
                if (tipo == "AVISO")
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvAvisoEntrega.rdlc";

                    // p_sexo "M" selects the masculine words. Any other value, null included,
                    // selects the feminine ones. Marital status comes from objLocatario.civil().
                    // dataInicio is the start of the notice and dataFim the date the property will
                    // be vacated.
                    wdescricao = "<b>" + objLocatario.p_nome + "</b>, " + (objLocatario.p_sexo == "M" ? "BRASILEIRO" : "BRASILEIRA") + ", " + objLocatario.civil() + ", " +
                                 objLocatario.p_profi + (objLocatario.p_sexo == "M" ? ", inscrito" : ", inscrita") + " no CPF sob nº " + objLocatario.p_cgc + ", portador da célula de identidade " +
                                 objLocatario.p_ident + ", a partir do dia " + dataInicio.Day + " de " + NG_Funcoes.escreve_mes(dataInicio.ToShortDateString()) +
                                 " de " + dataInicio.Year + ", o inquilino avisa que desocupará o imóvel sito a rua " + wimovel + " a correr da data estabelecida até " +
                                 dataFim.Day + " de " + NG_Funcoes.escreve_mes(dataFim.ToShortDateString()) + " de " + dataFim.Year + ".";

                    ReportParameter parEmpEndereco = new ReportParameter("emp_end", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " " + objEmpresa.emp_comend +
                                                                    " - CEP: " + objEmpresa.emp_cep + " - " + objEmpresa.emp_cida + " - " + objEmpresa.emp_est),
                    parEmpEmail = new ReportParameter("emp_email", objEmpresa.emp_site + " - " + objEmpresa.emp_email),
                    parEmpImagem = new ReportParameter("img", objEmpresa.emp_foto);

                    // The notice layout receives the address, email and raw emp_foto, but no
                    // emp_nome or data parameter.
                    rptvRelatorio.LocalReport.SetParameters(parEmpEndereco);
                    rptvRelatorio.LocalReport.SetParameters(parEmpEmail);
                    rptvRelatorio.LocalReport.SetParameters(parEmpImagem);
                }
                else
                {
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvDesocupacao.rdlc";

                    // prazo is written as the lease length in months. dataInicio is the deadline
                    // for returning the keys and dataFim the final date to vacate. The company
                    // name and address are written into the body text.
                    wdescricao = "<i>Pela presente, estamos vos dando ciência de não haver mais interesse em prosseguir na locação que vige atualmente por prazo de "
                                  + prazo + " meses, tendo por objeto o imóvel sito na rua " + wimovel + ", razão pela qual, nos termos do que estabelece o artigo 47, inc. III, da Lei 8.245/91 notificamos desde já que até o dia "
                                  + dataInicio.Day + " de " + NG_Funcoes.escreve_mes(dataInicio.ToShortDateString()) + " de " + dataInicio.Year +
                                  ", o seja o mesmo desocupado de pessoas e coisas e suas chaves devidamente entregues no escritório da administradora " + objEmpresa.emp_nome + ", sito a rua " + objEmpresa.emp_ende + ", " +
                                  objEmpresa.emp_nr + " " + objEmpresa.emp_comend + ", para fins de vistoria." +

                                  "<br>Desde já, fica notificado o inquilino para a desocupação do imóvel até a data de " + dataFim.Day + " de " +
                                  NG_Funcoes.escreve_mes(dataFim.ToShortDateString()) + " de " + dataFim.Year + ", caso encontre outro imóvel antes deste período, poderá desocupar o mesmo, " +
                                  "ficando isento da multa rescisória prevista no contrato de locação." +
                                  "<br><br>O não atendimento desta, no prazo estabelecido, implicará na tomada das medidas judiciais cabíveis, com todos os ônus daí decorrentes.</i>";

                    // data repeats the dataInicio deadline as day, month text and year, with a
                    // closing period.
                    ReportParameter parImovel = new ReportParameter("imovel", wimovel),
                    parData = new ReportParameter("data", dataInicio.Day + " de " + NG_Funcoes.escreve_mes(dataInicio.ToShortDateString()) + " de " + dataInicio.Year + "."),
                    parEmpEst = new ReportParameter("emp_est", objEmpresa.emp_est),
                    parEmpCida = new ReportParameter("emp_cida", objEmpresa.emp_cida),
                    parEmpNome = new ReportParameter("emp_nome", objEmpresa.emp_nome);

                    rptvRelatorio.LocalReport.SetParameters(parImovel);
                    rptvRelatorio.LocalReport.SetParameters(parData);
                    rptvRelatorio.LocalReport.SetParameters(parEmpEst);
                    rptvRelatorio.LocalReport.SetParameters(parEmpCida);
                    rptvRelatorio.LocalReport.SetParameters(parEmpNome);
                }
               
                // Sent for both layouts after the branch. nome carries the whole letter body, not
                // a person's name, and locatario carries the tenant's name on its own.
                ReportParameter parNome = new ReportParameter("nome", wdescricao),
                                parEmpFone = new ReportParameter("emp_fone", objEmpresa.emp_fone),
                                parLocatario = new ReportParameter("locatario", objLocatario.p_nome);
                                                                               
                rptvRelatorio.LocalReport.SetParameters(parEmpFone);
                rptvRelatorio.LocalReport.SetParameters(parNome);
                rptvRelatorio.LocalReport.SetParameters(parLocatario);
             
                // Refresh runs once, after both the branch-specific and the shared parameters are
                // set.
                rptvRelatorio.LocalReport.Refresh();
                this.ShowDialog();
            }

            catch (Exception erro)
            {
                // With no con parameter in this overload, the log uses the class member.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
