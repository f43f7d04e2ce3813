/*
 * Fills the form's report viewer with one of two kinds of document and turns it into a PDF. The
 * first overload builds a quote from a list of items. Its header data comes from the first item
 * and the company record. The whole list is the report's data source. It can also save a PDF and
 * then shows the form modally. The second overload loads the company itself, fills a rent or sale
 * authorization from the property and owner data, writes the PDF to the desktop and opens it
 * without showing the form.
 */
namespace BRISATEC.TELA_RELATORIO
{
    using CLASSE;
    using NEGOCIO;
    using Microsoft.Reporting.WinForms;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
	using System.Net;
	using System.Windows.Forms;

    public partial class Frm_ExibeRelatorio : Form
    {
        /// <summary>
        /// Shows the quote report for objListOrcament and the given company. A PDF is saved first
        /// only when geraPDF is exactly "S". Any exception is logged and shown in a message box,
        /// and in that case the dialog is not opened.
        /// </summary>
        internal void ShowDialog(List<CL_Orcament> objListOrcament, CL_Empresa objEmpresa, string geraPDF)
        {
            try
            {
                CL_Orcament o = new CL_Orcament();
                // Customer, seller and observation parameters all come from this first item. An
                // empty list makes ElementAt throw ArgumentOutOfRangeException, which goes to the
                // catch block.
                o = objListOrcament.ElementAt(0);

                // Only this emissor value uses the report layout with product photos. For it, each
                // item's image is downloaded before the report is filled.
                if (objEmpresa.emp_emissor == "DHOME")
				{
					rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOrcamentoFoto.rdlc";

					foreach (var fotoOrcItem1 in objListOrcament)
					{
						// Looks up the product of each item. Items with no product found, or with
						// an empty est_foto, keep whatever orc_foto they already had.
						var objEst = new NG_Est().buscaProd(fotoOrcItem1.orc_codpro, con);

						if (objEst != null && objEst.est_foto != "")
						{
							// Sets TLS 1.2 as the process-wide protocol before each request, so
							// the HTTPS photo URL can be fetched.
							ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

							HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(objEst.est_foto);
							WebResponse webResponse = httpWebRequest.GetResponse();
							Stream stream = webResponse.GetResponseStream();
							using (BinaryReader binaryReader = new BinaryReader(stream))
							{
								// ReadBytes returns at most 500000 bytes. A larger image gives
								// only its first 500000 bytes, and a smaller one gives all of its
								// bytes.
								fotoOrcItem1.orc_foto = binaryReader.ReadBytes(500000);
								binaryReader.Close();
							}
						}
					}
				}
				else
					rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvOrcamento.rdlc";

				// Lets the report load the logo from the local file path passed in the "img"
				// parameter.
				this.rptvRelatorio.LocalReport.EnableExternalImages = true;

                // Lista de parametros
                ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                // Joins the parts as street, number, city and state. For example "Rua A", "10",
                // "Lages", "SC" gives "Rua A, 10 - Lages / SC".
                ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " - " + objEmpresa.emp_cida + " / " + objEmpresa.emp_est);
                ReportParameter emp_cgc = new ReportParameter("emp_cgc", "CNPJ: " + objEmpresa.emp_cgc + " - Fone: " + objEmpresa.emp_fone);
                // emp_pasta has to end with a backslash. For example "C:\Dados\" with emp_foto
                // "logo" gives "C:\Dados\DORLANEX\logo.jpg".
                ReportParameter img = new ReportParameter("img", objEmpresa.emp_pasta + @"DORLANEX\" + objEmpresa.emp_foto + ".jpg");
                
                // When the first item has a partcompl record, every customer field below is read
                // from it; otherwise each field comes from particip. A null particip in the second
                // case throws.
                ReportParameter p_nome = new ReportParameter("p_nome", o.partcompl != null ? o.partcompl.pc_nome : o.particip.p_nome);
                ReportParameter p_ende = new ReportParameter("p_ende", o.partcompl != null ? o.partcompl.pc_ende + ", " + o.partcompl.pc_nr : o.particip.p_ende + ", " + o.particip.p_nr);
                ReportParameter p_cida = new ReportParameter("p_cida", o.partcompl != null ? o.partcompl.pc_cida : o.particip.p_cida);
                ReportParameter p_cgc = new ReportParameter("p_cgc", o.partcompl != null ? o.partcompl.pc_cnpj : o.particip.p_cgc);
                ReportParameter p_email = new ReportParameter("p_email", o.partcompl != null ? o.partcompl.pc_email : o.particip.p_email);
                ReportParameter p_bairro = new ReportParameter("p_bairro", o.partcompl != null ? o.partcompl.pc_bairro : o.particip.p_bairro);
                ReportParameter p_est = new ReportParameter("p_est", o.partcompl != null ? o.partcompl.pc_uf : o.particip.p_est);
                ReportParameter p_ie = new ReportParameter("p_ie", o.partcompl != null ? o.partcompl.pc_iest : o.particip.p_iest);
                ReportParameter p_cep = new ReportParameter("p_cep", o.partcompl != null ? o.partcompl.pc_cep : o.particip.p_cep);
                ReportParameter p_fone = new ReportParameter("p_fone", o.partcompl != null ? o.partcompl.pc_fone : o.particip.p_fone);
                // Needs a non-null vendedor on the first item, or a NullReferenceException goes to
                // the catch block.
                ReportParameter vendedor = new ReportParameter("vendedor", o.vendedor.con_nome);
                ReportParameter material = new ReportParameter("material", o.orc_obs);

                // LocalReport.SetParameters throws if a name is not defined in the loaded RDLC.
                // Both quote layouts therefore have to declare every parameter set here.
                this.rptvRelatorio.LocalReport.SetParameters(material);
                this.rptvRelatorio.LocalReport.SetParameters(vendedor);
                this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                this.rptvRelatorio.LocalReport.SetParameters(emp_ende);
                this.rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                this.rptvRelatorio.LocalReport.SetParameters(img);
                this.rptvRelatorio.LocalReport.SetParameters(p_nome);
                this.rptvRelatorio.LocalReport.SetParameters(p_ende);
                this.rptvRelatorio.LocalReport.SetParameters(p_cida);
                this.rptvRelatorio.LocalReport.SetParameters(p_cgc);
                this.rptvRelatorio.LocalReport.SetParameters(p_email);
                this.rptvRelatorio.LocalReport.SetParameters(p_bairro);
                this.rptvRelatorio.LocalReport.SetParameters(p_est);
                this.rptvRelatorio.LocalReport.SetParameters(p_ie);
                this.rptvRelatorio.LocalReport.SetParameters(p_cep);
                this.rptvRelatorio.LocalReport.SetParameters(p_fone);

                // Configura conteudo do DataTable na tela
                ReportDataSource ds = new ReportDataSource("dsOrcament", objListOrcament);
                // Removes any earlier data source so that only this list feeds the report.
                this.rptvRelatorio.LocalReport.DataSources.Clear();
                this.rptvRelatorio.LocalReport.DataSources.Add(ds);
                this.rptvRelatorio.LocalReport.Refresh();

                if (geraPDF == "S")
                {
                    // verifica se existe a pasta para salvar, senão criar.
                    string nomearquivopdf = objEmpresa.emp_pasta + @"Dorlanex\Orcamentos";
                    // Creates the output folder under emp_pasta if it is missing, so the file
                    // write below cannot fail on a missing path.
                    bool exists = Directory.Exists(nomearquivopdf);
                    if (!exists)
                    {
                        Directory.CreateDirectory(nomearquivopdf);
                    }

                    // cria novo arquivo e faz o sava far do PDF.
                    nomearquivopdf = nomearquivopdf + @"\orcamento_"+ o.orc_cod +"-"+string.Concat((o.particip.p_nome ?? "").Split(Path.GetInvalidFileNameChars()))+".pdf";
                    FileInfo ObjArquivo = new FileInfo(nomearquivopdf);
                    // Deletes an earlier PDF for the same quote and client, so the new render
                    // replaces it.
                    if (ObjArquivo.Exists) ObjArquivo.Delete();

                    Warning[] warnings;
                    string[] streams;
                    string encoding;
                    string mimeType;
                    string extension;
					string deviceInfo = null;

					// A null deviceInfo makes the PDF renderer use its default page settings. The
					// out values are filled by the library and are not used afterwards.
					byte[] bytes = this.rptvRelatorio.LocalReport.Render("PDF", deviceInfo, out encoding, out extension, out mimeType, out streams, out warnings);

                    using (FileStream stream = new FileStream(nomearquivopdf, FileMode.Create))
                    {
                        stream.Write(bytes, 0, bytes.Length);
                        stream.Dispose();
                    }

                    FileStream arquivo = File.Create(nomearquivopdf);
                    arquivo.Write(bytes, 0, bytes.Length);
                    arquivo.Close();
                    arquivo.Dispose();
                }
                
                /* exibe tela de resultado*/
                base.ShowDialog();
            }
            catch (Exception err)
            {
                // Stores the full exception text through the connection field before showing it to
                // the user.
                NG_Funcoes.gravaErro(err.ToString(), con);
                MessageBox.Show("ERRO: " + err.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds the rent or sale authorization and writes it as a PDF on the desktop, then opens
        /// it with Process.Start. It never calls ShowDialog. When the company cannot be loaded, it
        /// shows a message and closes the form. Other exceptions are logged and shown.
        /// </summary>
        internal void ShowDialog(CL_Imovel objImovel, CL_Apartamento objApart, CL_Particip objParticip, CL_Agenciamento objAgenciamento, string con)
        {
            try
            {
                // The company record is read here, through the given connection, rather than
                // passed in by the caller.
                CL_Empresa objEmpresa = new NG_Empresa().buscaEmpresa(con);

                if (objEmpresa != null)
                {
                    // fixa o relatorio na tela para ser exibido.
                    rptvRelatorio.LocalReport.ReportEmbeddedResource = "BRISATEC.RDLC.rptvAutorizacaoAluguelVenda.rdlc";

                    // Carrega parametros do cabeçalho
                    ReportParameter tp = new ReportParameter("tipo", objAgenciamento.a_modalidade);
                    ReportParameter emp_nome = new ReportParameter("emp_nome", objEmpresa.emp_nome);
                    ReportParameter emp_cida = new ReportParameter("emp_cida", objEmpresa.emp_cida + " - " + objEmpresa.emp_est);
                    // Builds a written date from today's day and year with the month text from
                    // NG_Funcoes.escreve_mes. For day 5 this gives "5 de " + month + " de " +
                    // year.
                    ReportParameter data = new ReportParameter("data", DateTime.Now.Day + " de " + NG_Funcoes.escreve_mes(DateTime.Now.ToShortDateString()) + " de " + DateTime.Now.Year);
                    ReportParameter emp_ende = new ReportParameter("emp_ende", objEmpresa.emp_ende + ", " + objEmpresa.emp_nr + " " + objEmpresa.emp_comend);
                    ReportParameter emp_cgc = new ReportParameter("emp_cgc", objEmpresa.emp_cgc);
                    ReportParameter emp_creci = new ReportParameter("emp_creci", objEmpresa.emp_dealer.ToString());
                    ReportParameter img = new ReportParameter("img", objEmpresa.emp_foto);
                    ReportParameter tipo_imovel = new ReportParameter("tpimovel", objAgenciamento.a_imovel);
                    ReportParameter agenciador = new ReportParameter("agenciador", objAgenciamento.a_nomeagenc);
                    ReportParameter codagenc = new ReportParameter("codagenc", objAgenciamento.a_id.ToString());
                    // residencial and comercial are exclusive marks. With a_tipo "COMERCIAL",
                    // comercial gets "X"; any other value, null included, marks residencial
                    // instead.
                    ReportParameter residencial = new ReportParameter("residencial", objAgenciamento.a_tipo == "COMERCIAL" ? "" : "X");
                    ReportParameter comercial = new ReportParameter("comercial", objAgenciamento.a_tipo == "COMERCIAL" ? "X" : "");
                    ReportParameter endereco = new ReportParameter("endereco", objImovel.i_ende + ", " + objImovel.i_nr);
                    ReportParameter imediacoes = new ReportParameter("imediacoes", objImovel.i_ptoref);
                    ReportParameter bairro = new ReportParameter("bairro", objImovel.i_bairro);

                    // Both this parameter and the next one use the name "sim", with opposite
                    // values for the same i_forro test.
                    ReportParameter tipo = new ReportParameter("sim", objImovel.i_forro == "CHAPA" ? "X" : "");
                    ReportParameter tipo1 = new ReportParameter("sim", objImovel.i_forro == "CHAPA" ? "" : "X");
                    ReportParameter piscina = new ReportParameter("piscina", objImovel.i_piscadult.ToString());
                    // The "patio" and "habite" parameters are always sent empty.
                    ReportParameter tam = new ReportParameter("patio", "");
                    ReportParameter fundos = new ReportParameter("habite", "");
                    ReportParameter condicoes = new ReportParameter("calcamento", objImovel.i_pavim);
                    ReportParameter valor = new ReportParameter("valor", objAgenciamento.a_valor.ToString());
                    ReportParameter obs = new ReportParameter("obs", objAgenciamento.a_obs);
                    ReportParameter salao = new ReportParameter("salao", objImovel.i_salaof.ToString());

                    // Each of these starts as null and is assigned in both branches below, so none
                    // of them is null when passed to SetParameters.
                    ReportParameter area = null;
                    ReportParameter areacons = null;
                    ReportParameter suite = null;
                    ReportParameter dormitorios = null;
                    ReportParameter banheiro = null;
                    ReportParameter lavabo = null;
                    ReportParameter copa = null;
                    ReportParameter varanda = null;
                    ReportParameter cozinha = null;
                    ReportParameter servico = null;
                    ReportParameter churras = null;
                    ReportParameter empregada = null;
                    ReportParameter garagem = null;
                    ReportParameter box = null;
                    ReportParameter chave = null;

                    // When an apartment is given, its areas and room counts replace the ones on
                    // the property record.
                    if (objApart != null)
                    {
                        // Carrega parametros 
                        area = new ReportParameter("area", objApart.a_areaterreno.ToString());
                        areacons = new ReportParameter("areacons", objApart.a_areaconst.ToString());
                        suite = new ReportParameter("suite", objApart.a_suite.ToString());
                        dormitorios = new ReportParameter("dormitorios", objApart.a_dorm.ToString());
                        banheiro = new ReportParameter("banheiro", objApart.a_wc.ToString());
                        lavabo = new ReportParameter("lavabo", objApart.a_lavabo.ToString());
                        varanda = new ReportParameter("varanda", "0");
                        cozinha = new ReportParameter("cozinha", objApart.a_cozinha.ToString());
                        servico = new ReportParameter("servico", "0");
                        copa = new ReportParameter("copa", "0");
                        churras = new ReportParameter("churras", objApart.a_churras.ToString());
                        empregada = new ReportParameter("empregada", objApart.a_wcempr.ToString());
                        // Uses the covered garage count only when a_garagem is 0. For example
                        // a_garagem 0 and a_garcob 2 give "2", while a_garagem 1 gives "1".
                        garagem = new ReportParameter("garagem", objApart.a_garagem == 0 ? objApart.a_garcob.ToString() : objApart.a_garagem.ToString());
                        box = new ReportParameter("box", objApart.a_box.ToString());
                        chave = new ReportParameter("chave", objApart.a_chave.ToString());
                    }
                    else
                    {
                        // Carrega parametros 
                        area = new ReportParameter("area", objImovel.i_areaterreno.ToString());
                        areacons = new ReportParameter("areacons", objImovel.i_areaconst.ToString());
                        suite = new ReportParameter("suite", objImovel.i_suite.ToString());
                        dormitorios = new ReportParameter("dormitorios", objImovel.i_dorm.ToString());
                        banheiro = new ReportParameter("banheiro", objImovel.i_wc.ToString());
                        lavabo = new ReportParameter("lavabo", objImovel.i_lavabo.ToString());
                        varanda = new ReportParameter("varanda", "0");
                        cozinha = new ReportParameter("cozinha", objImovel.i_cozinha.ToString());
                        servico = new ReportParameter("servico", "0");
                        copa = new ReportParameter("copa", "0");
                        churras = new ReportParameter("churras", objImovel.i_churras.ToString());
                        empregada = new ReportParameter("empregada", objImovel.i_wcempr.ToString());
                        garagem = new ReportParameter("garagem", objImovel.i_garagem == 0 ? objImovel.i_garcob.ToString() : objImovel.i_garagem.ToString());
                        // Properties without an apartment have no box field, so the parameter is
                        // blank.
                        box = new ReportParameter("box", "");
                        chave = new ReportParameter("chave", objImovel.i_chave.ToString());
                    }

                    string msgExclusividade = "";
                    // Modality "A" selects the rental clause with a 10% fee on the rent. Every
                    // other value selects the sale clause with a 6% fee. Both texts carry
                    // HTML-style tags for bold and line breaks.
                    if (objAgenciamento.a_modalidade == "A")
                    {
                        msgExclusividade = "     A presente autorização é dada <b>() Sem ou ( ) Com exclusividade</b> e, se o ALUGUEL for intermediado, comprometemo-nos ao pagamento correspondente a 10 % (dez por cento) sobre o valor total do ALUGUEL, que deverá ser efetuado por ocasião dos pagamentos mensais respectivos.<br>1ª - Ao proprietário é facultada a desistência do ALUGUEL durante a vigência desta Autorização sem nenhum ônus, desde que a comunicação seja expressa, com até 30 dias de antecedência.<br>2ª - Documentação: o proprietário compromete-se a apresentar a documentação pessoal e dos imóveis necessária à sua adminstração";
                    }
                    else
                    {
                        msgExclusividade = "     A presente autorização é dada <b>( ) Sem ou ( ) Com exclusividade</b> e, se a venda for intermediada, comprometemo-nos ao pagamento correspondente a 6% (seis por cento) sobre o valor total da VENDA que deverá ser feito por ocasião do primeiro pagamento relativo à transação.<br>1ª - Ao proprietário é facultada a desistência da venda durante a vigência desta Autorização sem nenhum ônus, desde que a comunicação seja expressa, com até 30 dias de antecedência.<br>2ª - Documentação: o proprietário compromete-se a apresentar a documentação pessoal e dos imóveis necessária à lavratura da escritura de compra e venda";
                    }
                    ReportParameter msgDe = new ReportParameter("msgExclusividade", msgExclusividade);

                    // Carrega parametros do proprietario do imovel
                    ReportParameter p_nome = new ReportParameter("p_nome", objParticip.p_nome);
                    ReportParameter p_cgc = new ReportParameter("p_cgc", objParticip.p_cgc);
                    ReportParameter p_ende = new ReportParameter("p_ende", objParticip.p_ende + ", " + objParticip.p_nr);
                    ReportParameter p_fone = new ReportParameter("p_fone", objParticip.p_fone);
                    ReportParameter p_celul = new ReportParameter("p_celul", objParticip.p_celul);
                    ReportParameter p_rg = new ReportParameter("p_rg", objParticip.p_ident);
                    ReportParameter p_bairro = new ReportParameter("p_bairro", objParticip.p_bairro);
                    ReportParameter p_email = new ReportParameter("p_email", objParticip.p_email);

                    this.rptvRelatorio.LocalReport.SetParameters(p_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(p_cgc);
                    this.rptvRelatorio.LocalReport.SetParameters(p_ende);
                    this.rptvRelatorio.LocalReport.SetParameters(p_fone);
                    this.rptvRelatorio.LocalReport.SetParameters(p_celul);
                    this.rptvRelatorio.LocalReport.SetParameters(p_rg);
                    this.rptvRelatorio.LocalReport.SetParameters(p_bairro);
                    this.rptvRelatorio.LocalReport.SetParameters(p_email);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_cida);
                    this.rptvRelatorio.LocalReport.SetParameters(data);
                    this.rptvRelatorio.LocalReport.SetParameters(msgDe);
                    this.rptvRelatorio.LocalReport.SetParameters(tp);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_nome);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_ende);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_cgc);
                    this.rptvRelatorio.LocalReport.SetParameters(emp_creci);
                    this.rptvRelatorio.LocalReport.SetParameters(img);
                    this.rptvRelatorio.LocalReport.SetParameters(tipo_imovel);
                    this.rptvRelatorio.LocalReport.SetParameters(agenciador);
                    this.rptvRelatorio.LocalReport.SetParameters(codagenc);
                    this.rptvRelatorio.LocalReport.SetParameters(comercial);
                    this.rptvRelatorio.LocalReport.SetParameters(residencial);
                    this.rptvRelatorio.LocalReport.SetParameters(endereco);
                    this.rptvRelatorio.LocalReport.SetParameters(imediacoes);
                    this.rptvRelatorio.LocalReport.SetParameters(bairro);
                    this.rptvRelatorio.LocalReport.SetParameters(area);
                    this.rptvRelatorio.LocalReport.SetParameters(areacons);
                    this.rptvRelatorio.LocalReport.SetParameters(tipo);
                    // This call runs after the previous one with the same parameter name. The
                    // report therefore keeps this value: "" when i_forro is "CHAPA", and "X"
                    // otherwise.
                    this.rptvRelatorio.LocalReport.SetParameters(tipo1);
                    this.rptvRelatorio.LocalReport.SetParameters(suite);
                    this.rptvRelatorio.LocalReport.SetParameters(dormitorios);
                    this.rptvRelatorio.LocalReport.SetParameters(banheiro);
                    this.rptvRelatorio.LocalReport.SetParameters(lavabo);
                    this.rptvRelatorio.LocalReport.SetParameters(varanda);
                    this.rptvRelatorio.LocalReport.SetParameters(cozinha);
                    this.rptvRelatorio.LocalReport.SetParameters(copa);
                    this.rptvRelatorio.LocalReport.SetParameters(piscina);
                    this.rptvRelatorio.LocalReport.SetParameters(tam);
                    this.rptvRelatorio.LocalReport.SetParameters(fundos);
                    this.rptvRelatorio.LocalReport.SetParameters(condicoes);
                    this.rptvRelatorio.LocalReport.SetParameters(churras);
                    this.rptvRelatorio.LocalReport.SetParameters(empregada);
                    this.rptvRelatorio.LocalReport.SetParameters(garagem);
                    this.rptvRelatorio.LocalReport.SetParameters(box);
                    this.rptvRelatorio.LocalReport.SetParameters(chave);
                    this.rptvRelatorio.LocalReport.SetParameters(valor);
                    this.rptvRelatorio.LocalReport.SetParameters(obs);
                    this.rptvRelatorio.LocalReport.SetParameters(salao);

                    this.rptvRelatorio.LocalReport.Refresh();

                    // Renders to a PDF byte array with an empty device-info string, that is, the
                    // default settings.
                    byte[] b = this.rptvRelatorio.LocalReport.Render("PDF", "");
                    // Writes to the current user's desktop with a name like "agenciamento42.pdf"
                    // for a_id 42. FileMode.Create overwrites an existing file with the same name.
                    string diretorio = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + "agenciamento" + objAgenciamento.a_id.ToString() + ".pdf";
                    using (FileStream fs = new FileStream(diretorio, FileMode.Create))
                    {
                        fs.Write(b, 0, b.Length);
                    }

                    // Opens the saved PDF with the program associated with the file type.
                    Process.Start(diretorio);
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Closes the form because there is no company data to fill the report.
                    this.Close();
                }
            }
            catch (Exception err)
            {
                // Logs and shows the error the same way as the quote overload does.
                NG_Funcoes.gravaErro(err.ToString(), con);
                MessageBox.Show("ERRO: " + err.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
