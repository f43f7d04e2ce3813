/*
 * Builds the XML for a one-RPS batch submission of a municipal service invoice (NFS-e) in two
 * different layouts, each written into a caller-supplied XmlTextWriter. nfseThema and nfsePublica
 * follow the same path: batch header, RPS identification, issue date, tax nature and flags,
 * service values, service description, provider, and then the taker with its address. Both read
 * the invoice from CL_Movnf and the issuing company from CL_Empresa. Both use the connection
 * string con for the optional address-complement lookup and for error logging. On any failure each
 * shows a message box and returns null, so the caller must test the result before using the
 * writer.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

using System.Security.Cryptography;


using CLASSE;
using BANCO;
using BoletoNet;

using RestSharp;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Writes the ABRASF-namespace layout and returns the same writer it was given. The lote
        /// and identif arguments become the id attributes of LoteRps and InfRps. Returns null if
        /// the taker's alternate address can't be loaded or if any step throws.
        /// </summary>
        public static XmlTextWriter nfseThema(CL_Movnf objMovnf, CL_Empresa objEmpresa, XmlTextWriter xmlNota, String identif, String lote, string con)
        {
            // Every exception in the body is caught below, logged through gravaErro and shown to
            // the user. The writer may then hold a partly written tree.
            try
            {

                xmlNota.Formatting = Formatting.Indented;
                xmlNota.WriteStartElement("EnviarLoteRpsEnvio");
                xmlNota.WriteAttributeString("xmlns", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");
                xmlNota.WriteStartElement("LoteRps");
                xmlNota.WriteAttributeString("id", lote);
                // The batch number is nf_chavenf combined with nf_clicod. nfsePublica uses
                // nf_chavenf alone.
                xmlNota.WriteElementString("NumeroLote", objMovnf.nf_chavenf + objMovnf.nf_clicod);
                // Dots, hyphens and slashes are stripped, so a masked company number is sent as
                // digits only. The same cleanup is repeated for the Prestador block.
                xmlNota.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                xmlNota.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic);
                xmlNota.WriteElementString("QuantidadeRps", "1");
                xmlNota.WriteStartElement("ListaRps");
                xmlNota.WriteStartElement("Rps");
                xmlNota.WriteStartElement("InfRps");
                xmlNota.WriteAttributeString("id", identif);
                xmlNota.WriteStartElement("IdentificacaoRps");
                xmlNota.WriteElementString("Numero", objMovnf.nf_nota + "");
                xmlNota.WriteElementString("Serie", objMovnf.nf_serie);
                // This layout sends RPS type "2". nfsePublica sends "1".
                xmlNota.WriteElementString("Tipo", "2");
                xmlNota.WriteEndElement();
                // The date is rebuilt by hand as year-month-day with zero padding, e.g. month 3
                // becomes "03". This keeps the format independent of the culture's short date
                // pattern.
                var data = Convert.ToDateTime(objMovnf.nf_data);
                string A = data.Year.ToString("0000");
                string M = data.Month.ToString("00");
                string D = data.Day.ToString("00");
                String dEmi = A + "-" + M + "-" + D;
                // The time part is the current clock time, not a time taken from nf_data. The
                // emp_horario flag "S" selects the -02:00 offset and any other value selects
                // -03:00.
                if (objEmpresa.emp_horario == "S")
                {
                    dEmi = dEmi + "T" + DateTime.Now.ToLongTimeString() + "-02:00";
                }
                else
                {
                    dEmi = dEmi + "T" + DateTime.Now.ToLongTimeString() + "-03:00";
                }
                xmlNota.WriteElementString("DataEmissao", dEmi);
                // When emp_tpest is "S", fixed codes are written: nature 59, special regime 6 and
                // Simples Nacional opt-in 1. In this case the per-item ISS-retention check below
                // is skipped.
                if (objEmpresa.emp_tpest == "S")
                {
                    xmlNota.WriteElementString("NaturezaOperacao", "59");
                    xmlNota.WriteElementString("RegimeEspecialTributacao", "6");
                    xmlNota.WriteElementString("OptanteSimplesNacional", "1");
                }
                else
                {
                    // Starts at "52", so an invoice with no items keeps "52" in both municipality
                    // branches.
                    String nop = "52";
                    // A service municipality equal to the company's, or left empty, counts as
                    // local.
                    if (objMovnf.nf_ibgeser == objEmpresa.emp_ibge || objMovnf.nf_ibgeser == "")
                    {
                        
                        // Only the first item decides, because both branches break. If its tax
                        // rule has tri_retssq "S" the local code is "51", otherwise "52".
                        foreach (CL_Movest Movest in objMovnf.movest)
                        {
                            if (Movest.stribest.tribut.tri_retssq == "S")
                            {
                                nop = "51";
                                break;
                            }
                            else
                            {
                                nop = "52";
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Same first-item rule for a service in another municipality: "63" when
                        // ISS is retained on that item's tax rule, otherwise "64".
                        foreach (CL_Movest Movest in objMovnf.movest)
                        {
                            if (Movest.stribest.tribut.tri_retssq == "S")
                            {
                                nop = "63";
                                break;
                            }
                            else
                            {
                                nop = "64";
                                break;
                            }
                        }
                    }
                    xmlNota.WriteElementString("NaturezaOperacao", nop);
                    xmlNota.WriteElementString("OptanteSimplesNacional", "2");
                }
                xmlNota.WriteElementString("IncentivadorCultural", "2");
                // emp_tipnfe "P" writes Status 1 and any other value writes Status 2. nfsePublica
                // applies the same mapping.
                if(objEmpresa.emp_tipnfe == "P")
                {
                    xmlNota.WriteElementString("Status", "1");
                }
                else
                {
                    xmlNota.WriteElementString("Status", "2");
                }
                xmlNota.WriteStartElement("Servico");
                xmlNota.WriteStartElement("Valores");
                String ValorServico = "";
                // The retained ISS and the IRRF are added back to the net total. For example,
                // nf_totnota 950.00, nf_issqret 20.00 and nf_irrf 15.00 give "985.00".
                if (objMovnf.nf_irrf == 0)
                {
                    // Each amount is formatted with two decimals and any comma is replaced by a
                    // dot. A culture with a comma separator would otherwise yield "985,00".
                    ValorServico = (objMovnf.nf_totnota + objMovnf.nf_issqret).ToString("F2").Replace(",", ".").Trim();
                }
                else
                {
                    ValorServico = (objMovnf.nf_totnota + objMovnf.nf_issqret + objMovnf.nf_irrf).ToString("F2").Replace(",", ".").Trim();
                }
                String ValorIss = objMovnf.nf_totissq.ToString("F2").Replace(",", ".").Trim();
                String BaseIss = objMovnf.nf_baseiss.ToString("F2").Replace(",", ".").Trim();
                String LIquido = objMovnf.nf_totnota.ToString("F2").Replace(",", ".").Trim();
                // The rate is stored as a percentage and sent as a fraction with three decimals,
                // e.g. nf_aliqiss 5 gives "0.050". nfsePublica sends the percentage itself.
                string Aliquota = (objMovnf.nf_aliqiss / 100).ToString("F3").Replace(",", ".").Trim();
                String OutrasRet = objMovnf.nf_irrf.ToString("F2").Replace(",", ".").Trim();
                xmlNota.WriteElementString("ValorServicos", ValorServico);
                xmlNota.WriteElementString("ValorDeducoes", "0.00");
                xmlNota.WriteElementString("ValorPis", "0.00");
                xmlNota.WriteElementString("ValorCofins", "0.00");
                xmlNota.WriteElementString("ValorInss", "0.00");
                // ValorIr is written only when nf_irrf is non-zero. The IRRF amount itself goes
                // out in OutrasRetencoes further down.
                if (objMovnf.nf_irrf != 0)
                {
                    xmlNota.WriteElementString("ValorIr", "0.00");
                }
                xmlNota.WriteElementString("ValorCsll", "0.00");
                // Any non-zero retained ISS marks the note as retained ("1"). nfsePublica tests
                // for a positive value instead.
                if (objMovnf.nf_issqret != 0)
                {
                    xmlNota.WriteElementString("IssRetido", "1");
                }
                else
                {
                    xmlNota.WriteElementString("IssRetido", "2");
                }
                // With emp_tpest "S" the ISS value is forced to zero, which matches the Simples
                // Nacional codes written earlier.
                if (objEmpresa.emp_tpest == "S")
                {
                    xmlNota.WriteElementString("ValorIss", "0.00");
                }
                else
                {
                    xmlNota.WriteElementString("ValorIss", ValorIss);
                }                
                // When ISS is retained, the retained amount sent is the full nf_totissq, not
                // nf_issqret.
                if (objMovnf.nf_issqret != 0)
                {
                    xmlNota.WriteElementString("ValorIssRetido", ValorIss);
                }
                else
                {
                    xmlNota.WriteElementString("ValorIssRetido", "0.00");
                }
                if (objMovnf.nf_irrf != 0)
                {
                    xmlNota.WriteElementString("OutrasRetencoes", OutrasRet);
                }
                else
                {
                    xmlNota.WriteElementString("OutrasRetencoes", "0.00");
                }
                xmlNota.WriteElementString("BaseCalculo", BaseIss);
                xmlNota.WriteElementString("Aliquota", Aliquota);
                xmlNota.WriteElementString("ValorLiquidoNfse", LIquido);
                xmlNota.WriteElementString("DescontoIncondicionado", "0.00");
                xmlNota.WriteElementString("DescontoCondicionado", "0.00");
                // Closes Valores. The service code, CNAE and description still belong to Servico.
                xmlNota.WriteEndElement();
                String ItemServico = "";
                String CNAE = "";
                String Discriminacao = "";
                String Tri_Ibge = "";
                // ItemServico, CNAE and Tri_Ibge are overwritten on each pass, so the last item's
                // codes are sent. Discriminacao accumulates text from every item.
                foreach (CL_Movest vMovest in objMovnf.movest)
                {
                    ItemServico = vMovest.est.est_codser;
                    CNAE = vMovest.est.est_codcnae;
                    int IbgeEstItem = vMovest.est.est_trimun;
                    Tri_Ibge = IbgeEstItem.ToString();
                    // For these two emp_emissor values each item reads "name qty X unit = total".
                    // Any other issuer gets "name - R$ total". Both forms then append the three
                    // extra name fields.
                    if (objEmpresa.emp_emissor == "LIDER" || objEmpresa.emp_emissor == "ORLANDINI")
                    {
                        Discriminacao = Discriminacao + vMovest.est_nome + " " + vMovest.mov_qtdade.ToString("F2").Replace(",", ".").Trim() + " X " + vMovest.mov_valor.ToString("F2").Replace(",", ".").Trim() + " = " + vMovest.mov_valor1.ToString("F2").Replace(",", ".").Trim() + "  ";
                        Discriminacao = Discriminacao + vMovest.est_nome2 + " " + vMovest.est_nome3 + " " + vMovest.est_nome4;
                    }
                    else
                    {
                        Discriminacao = Discriminacao + vMovest.est_nome + " - R$ " + vMovest.mov_valor1.ToString("F2").Replace(",", ".").Trim() + "  ";
                        Discriminacao = Discriminacao + vMovest.est_nome2 + " " + vMovest.est_nome3 + " " + vMovest.est_nome4;
                    }
                }
                // The twelve free-text invoice lines are appended with single spaces, so empty
                // lines leave runs of spaces.
                Discriminacao = Discriminacao + " " + objMovnf.nf_linha1 + " " + objMovnf.nf_linha2 + " " +
                                objMovnf.nf_linha3 + " " + objMovnf.nf_linha4 + " " +
                                objMovnf.nf_linha5 + " " + objMovnf.nf_linha6 + " " +
                                objMovnf.nf_linha7 + " " + objMovnf.nf_linha8 + " " +
                                objMovnf.nf_linha9 + " " + objMovnf.nf_linha10 + " " +
                                objMovnf.nf_linha11 + " " + objMovnf.nf_linha12;
                // The plate is appended only when nf_placa1 is neither null nor empty.
                if (objMovnf.nf_placa1 != null & objMovnf.nf_placa1 != "")
                {
                    Discriminacao = Discriminacao + " Placa: " + objMovnf.nf_placa1;
                }
                // A positive nf_obra loads the work site through NG_PartObras with the same
                // connection. Its id, description, address and notes are appended on separate
                // lines. If the lookup returns null, nothing is added.
                if (objMovnf.nf_obra > 0)
                {
                    var objObra = new NG_PartObras().buscaObra(objMovnf.nf_obra, con);
                    if (objObra != null)
                    {
                        Discriminacao = Discriminacao + " - Dados da Obra - ID: + " + objObra.o_id + " -  Descrição:" + objObra.o_descricao + "\nEndereço: " + objObra.o_endereco + ", " + objObra.o_numero + " - CEP: " + objObra.o_cep + " - " + objObra.o_cidade + "/" + objObra.o_uf + "\nObs: " + objObra.o_obs;
                    }
                }
                // Dots are removed from the service list code, so a code written as "7.02" is sent
                // as "702".
                xmlNota.WriteElementString("ItemListaServico", ItemServico.Replace(".", ""));
                xmlNota.WriteElementString("CodigoCnae", CNAE);
                // Accents are stripped from the description before it is written. nfsePublica
                // writes its description unchanged.
                xmlNota.WriteElementString("Discriminacao", NG_Funcoes.removeAcento(Discriminacao));
                // An empty nf_ibgeser falls back to the company's municipality. NaturezaOperacao
                // above also treats the empty case as the company's municipality.
                if (objMovnf.nf_ibgeser == "")
                {
                    xmlNota.WriteElementString("CodigoMunicipio", objEmpresa.emp_ibge);
                }
                else
                {
                    xmlNota.WriteElementString("CodigoMunicipio", objMovnf.nf_ibgeser);
                }
                // Closes Servico; Prestador repeats the company number and municipal registration
                // from the batch header.
                xmlNota.WriteEndElement();
                xmlNota.WriteStartElement("Prestador");
                xmlNota.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                xmlNota.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic);
                xmlNota.WriteEndElement();
                xmlNota.WriteStartElement("Tomador");
                xmlNota.WriteStartElement("IdentificacaoTomador");
                xmlNota.WriteStartElement("CpfCnpj");
                // The length is tested on the raw, still-punctuated value. A masked CPF such as
                // "000.000.000-00" has 14 characters and goes under Cpf; any other length goes
                // under Cnpj.
                if (objMovnf.particip.p_cgc.Length == 14)
                {
                    xmlNota.WriteElementString("Cpf", objMovnf.particip.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }
                else
                {
                    xmlNota.WriteElementString("Cnpj", objMovnf.particip.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }
                // Closes CpfCnpj and then IdentificacaoTomador, so the name and address that
                // follow sit directly inside Tomador.
                xmlNota.WriteEndElement();
                xmlNota.WriteEndElement();

                // nf_codend 0 means the participant's own registered address is used. Any other
                // value is the key of an alternate address loaded below.
                if(objMovnf.nf_codend == 0)
                {
                    xmlNota.WriteElementString("RazaoSocial", NG_Funcoes.removeAcento(objMovnf.particip.p_nome));
                    xmlNota.WriteStartElement("Endereco");
                    xmlNota.WriteElementString("Endereco", NG_Funcoes.removeAcento(objMovnf.particip.p_ende));
                    xmlNota.WriteElementString("Numero", objMovnf.particip.p_nr);
                    // Complemento is omitted when the participant's complement is empty, rather
                    // than being written as an empty element.
                    if (objMovnf.particip.p_comend != "")
                    {
                        xmlNota.WriteElementString("Complemento", NG_Funcoes.removeAcento(objMovnf.particip.p_comend));
                    }
                    xmlNota.WriteElementString("Bairro", NG_Funcoes.removeAcento(objMovnf.particip.p_bairro));
                    xmlNota.WriteElementString("CodigoMunicipio", objMovnf.particip.p_ibge);
                    xmlNota.WriteElementString("Uf", objMovnf.particip.p_est);                    
                    xmlNota.WriteElementString("Cep", objMovnf.particip.p_cep.Replace("-", "").Trim());
                    xmlNota.WriteEndElement();
                    xmlNota.WriteStartElement("Contato");
                    // The phone is reduced to digits by removing dots, hyphens, slashes,
                    // parentheses and spaces.
                    xmlNota.WriteElementString("Telefone", objMovnf.particip.p_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Replace(" ", "").Trim());
                    xmlNota.WriteElementString("Email", objMovnf.particip.p_email);
                    xmlNota.WriteEndElement();

                }
                else
                {
                    // The alternate address is fetched on the same connection. Its fields are
                    // written in the same order and with the same accent stripping as the
                    // participant's own address.
                    var objPartComplende = new NG_Partcomplende().buscaPartComplende(objMovnf.nf_codend, con);
                    if (objPartComplende != null)
                    {
                        xmlNota.WriteElementString("RazaoSocial", NG_Funcoes.removeAcento(objPartComplende.pc_nome));
                        xmlNota.WriteStartElement("Endereco");
                        xmlNota.WriteElementString("Endereco", NG_Funcoes.removeAcento(objPartComplende.pc_ende));
                        xmlNota.WriteElementString("Numero", objPartComplende.pc_nr);
                        if (!string.IsNullOrEmpty(objPartComplende.pc_compl))
                        {
                            xmlNota.WriteElementString("Complemento", NG_Funcoes.removeAcento(objPartComplende.pc_compl));
                        }
                        xmlNota.WriteElementString("Bairro", NG_Funcoes.removeAcento(objPartComplende.pc_bairro));
                        xmlNota.WriteElementString("CodigoMunicipio", objPartComplende.pc_ibge);
                        xmlNota.WriteElementString("Uf", objPartComplende.pc_uf);
                        xmlNota.WriteElementString("Cep", objPartComplende.pc_cep.Replace("-", "").Trim());
                        xmlNota.WriteEndElement();
                        xmlNota.WriteStartElement("Contato");
                        xmlNota.WriteElementString("Telefone", objPartComplende.pc_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Replace(" ", "").Trim());
                        xmlNota.WriteElementString("Email", objPartComplende.pc_email);
                        xmlNota.WriteEndElement();
                    }
                    else
                    {
                        // Without the alternate address the taker block can't be completed, so the
                        // method shows an error and returns null. The elements already written
                        // stay in the writer.
                        MessageBox.Show("Não foi possível buscar os dados do complemente de endereço do participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }                
                
                // Closes Tomador, InfRps, Rps, ListaRps, LoteRps and EnviarLoteRpsEnvio, in that
                // order. These six calls match the six elements still open at this point.
                xmlNota.WriteEndElement();
                xmlNota.WriteEndElement();
                xmlNota.WriteEndElement();
                xmlNota.WriteEndElement();
                xmlNota.WriteEndElement();
                xmlNota.WriteEndElement();
                // The writer is returned only as a success signal. The content lives in whatever
                // stream the caller attached to it.
                return xmlNota;
            }
            catch (Exception ex)
            {
                // The full exception text is logged through the connection and then shown to the
                // user. Callers only ever see a null return, never an exception.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        /// <summary>
        /// Writes the layout that uses the publica.inf.br namespace and the schema_nfse_v03.xsd
        /// location. It returns the given writer, or null on the same failures as nfseThema.
        /// </summary>
        public static XmlTextWriter nfsePublica(CL_Movnf objMovnf, CL_Empresa objEmpresa, XmlTextWriter xmlNota, String identif, String lote, string con)
        {
            try
            {

                xmlNota.Formatting = Formatting.Indented;
                xmlNota.WriteStartElement("EnviarLoteRpsEnvio");
                // The xsi prefix is declared on the root before xsi:schemaLocation uses it.
                xmlNota.WriteAttributeString("xmlns", "http://www.publica.inf.br");
                xmlNota.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                xmlNota.WriteAttributeString("xsi:schemaLocation", "http://www.publica.inf.br schema_nfse_v03.xsd");
                xmlNota.WriteStartElement("LoteRps");
                // This layout marks the batch with versao "1.00". InfRps gets the fixed id
                // "assinar" instead of the identif argument.
                xmlNota.WriteAttributeString("versao", "1.00");
                xmlNota.WriteElementString("NumeroLote", objMovnf.nf_chavenf);
                xmlNota.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                xmlNota.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic);
                xmlNota.WriteElementString("QuantidadeRps", "1");
                xmlNota.WriteStartElement("ListaRps");
                xmlNota.WriteStartElement("Rps");
                xmlNota.WriteStartElement("InfRps");
                xmlNota.WriteAttributeString("id", "assinar");
                xmlNota.WriteStartElement("IdentificacaoRps");
                xmlNota.WriteElementString("Numero", objMovnf.nf_nota.ToString());
                xmlNota.WriteElementString("Serie", objMovnf.nf_serie);
                xmlNota.WriteElementString("Tipo", "1");
                xmlNota.WriteEndElement();
                var data = Convert.ToDateTime(objMovnf.nf_data);
                string A = data.Year.ToString("0000");
                string M = data.Month.ToString("00");
                string D = data.Day.ToString("00");
                String dEmi = A + "-" + M + "-" + D;
                // Unlike nfseThema, the issue timestamp carries no time-zone offset. The time is
                // still the current clock time.
                xmlNota.WriteElementString("DataEmissao", dEmi + "T" + System.DateTime.Now.ToLongTimeString());
                // Local or empty service municipality gives nature "101"; any other municipality
                // gives "111". Item tax rules aren't consulted here.
                if (objMovnf.nf_ibgeser == objEmpresa.emp_ibge || objMovnf.nf_ibgeser == "")
                {
                    xmlNota.WriteElementString("NaturezaOperacao", "101");
                }
                else
                {
                    xmlNota.WriteElementString("NaturezaOperacao", "111");
                }
                // Only the Simples Nacional flag depends on emp_tpest in this layout. No
                // special-regime element is written.
                if (objEmpresa.emp_tpest == "S")
                {
                    xmlNota.WriteElementString("OptanteSimplesNacional", "1");
                }
                else
                {
                    xmlNota.WriteElementString("OptanteSimplesNacional", "2");
                }
                xmlNota.WriteElementString("IncentivadorCultural", "2");
                // Competencia is the year and month of nf_data joined by a hyphen, taken from the
                // parts built above.
                xmlNota.WriteElementString("Competencia", A + "-" + M);
                if (objEmpresa.emp_tipnfe == "P")
                {
                    xmlNota.WriteElementString("Status", "1");
                }
                else
                {
                    xmlNota.WriteElementString("Status", "2");
                }
                xmlNota.WriteStartElement("Servico");
                xmlNota.WriteStartElement("Valores");
                // The gross service value adds the retained CSLL, PIS and COFINS back to the net
                // total. For example, 1000.00 + 10.00 + 6.50 + 30.00 gives "1046.50". Unlike
                // nfseThema, retained ISS and IRRF are not added.
                double ValorServico = objMovnf.nf_totnota + objMovnf.nf_cslret + objMovnf.nf_pisret + objMovnf.nf_cofret;
                // Sums every non-zero PIS, COFINS, CSLL and IRRF retention. Zero values add
                // nothing, so the checks don't change the sum.
                double ValorRetido = 0;
                if (objMovnf.nf_pisret != 0)
                {
                    ValorRetido = ValorRetido + objMovnf.nf_pisret;
                }
                if (objMovnf.nf_cofret != 0)
                {
                    ValorRetido = ValorRetido + objMovnf.nf_cofret;
                }
                if (objMovnf.nf_cslret != 0)
                {
                    ValorRetido = ValorRetido + objMovnf.nf_cslret;
                }
                if (objMovnf.nf_irrf != 0)
                {
                    ValorRetido = ValorRetido + objMovnf.nf_irrf;
                }
                String ValorIss = objMovnf.nf_baseiss.ToString("F2").Replace(",", ".").Trim();
                String ValorOutrs = objMovnf.nf_totnota.ToString("F2").Replace(",", ".").Trim();
                // The rate is sent as the stored percentage with two decimals, e.g. 5 becomes
                // "5.00".
                string Aliquota = objMovnf.nf_aliqiss.ToString("F2").Replace(",", ".").Trim();
                xmlNota.WriteElementString("ValorServicos", ValorServico.ToString("F2").Replace(",", ".").Trim());
                xmlNota.WriteElementString("ValorDeducoes", "0.00");
                // Each federal retention is written with its own amount, zero included. This
                // differs from nfseThema, which sends fixed zeros.
                xmlNota.WriteElementString("ValorPis", objMovnf.nf_pisret.ToString("F2").Replace(",", ".").Trim());
                xmlNota.WriteElementString("ValorCofins", objMovnf.nf_cofret.ToString("F2").Replace(",", ".").Trim());
                xmlNota.WriteElementString("ValorInss", "0.00");
                xmlNota.WriteElementString("ValorIr", objMovnf.nf_irrf.ToString("F2").Replace(",", ".").Trim());
                xmlNota.WriteElementString("ValorCsll", objMovnf.nf_cslret.ToString("F2").Replace(",", ".").Trim());
                if(objMovnf.nf_issqret > 0)
                {
                    xmlNota.WriteElementString("IssRetido", "1");
                }
                else
                {
                    xmlNota.WriteElementString("IssRetido", "2");
                }
                // ValorIss is always nf_totissq here, whatever emp_tpest is.
                xmlNota.WriteElementString("ValorIss", objMovnf.nf_totissq.ToString("F2").Replace(",", ".").Trim());
                xmlNota.WriteElementString("OutrasRetencoes", "0.00");
                xmlNota.WriteElementString("Aliquota", Aliquota);
                xmlNota.WriteElementString("DescontoIncondicionado", "0.00");
                xmlNota.WriteElementString("DescontoCondicionado", "0.00");
                xmlNota.WriteEndElement();
                String ItemServico = "";
                
                String Discriminacao = "";
                String Tri_Ibge = "";
                // As in nfseThema, the last item's service code wins and every item adds to the
                // description. Items always use the "name - RS total" form, and the code is
                // trimmed but keeps its dots.
                foreach (CL_Movest vMovest in objMovnf.movest)
                {
                    ItemServico = vMovest.est.est_codser.Trim();                    
                    int IbgeEstItem = vMovest.est.est_trimun;
                    Tri_Ibge = IbgeEstItem.ToString();                    
                    Discriminacao = Discriminacao + vMovest.est_nome + " - RS " + vMovest.mov_valor1.ToString("F2").Replace(",", ".").Trim() + "  ";
                    Discriminacao = Discriminacao + vMovest.est_nome2 + " " + vMovest.est_nome3 + " " + vMovest.est_nome4;                    
                }
                Discriminacao = Discriminacao + " " + objMovnf.nf_linha1 + " " + objMovnf.nf_linha2 + " " +
                                objMovnf.nf_linha3 + " " + objMovnf.nf_linha4 + " " +
                                objMovnf.nf_linha5 + " " + objMovnf.nf_linha6 + " " +
                                objMovnf.nf_linha7 + " " + objMovnf.nf_linha8 + " " +
                                objMovnf.nf_linha9 + " " + objMovnf.nf_linha10 + " " +
                                objMovnf.nf_linha11 + " " + objMovnf.nf_linha12;
                xmlNota.WriteElementString("ItemListaServico", ItemServico);
                // The description is written without accent removal, and no work-site or plate
                // text is appended in this layout.
                xmlNota.WriteElementString("Discriminacao", Discriminacao);
                // The service municipality is always the company's, regardless of nf_ibgeser.
                xmlNota.WriteElementString("CodigoMunicipio", objEmpresa.emp_ibge);
                xmlNota.WriteEndElement();
                xmlNota.WriteStartElement("Prestador");
                xmlNota.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                xmlNota.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic);
                xmlNota.WriteEndElement();
                xmlNota.WriteStartElement("Tomador");
                xmlNota.WriteStartElement("IdentificacaoTomador");
                xmlNota.WriteStartElement("CpfCnpj");
                // Same CPF/CNPJ choice as in nfseThema: a 14-character raw value is treated as a
                // CPF.
                if (objMovnf.particip.p_cgc.Length == 14)
                {
                    xmlNota.WriteElementString("Cpf", objMovnf.particip.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }
                else
                {
                    xmlNota.WriteElementString("Cnpj", objMovnf.particip.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }
                xmlNota.WriteEndElement();
                xmlNota.WriteEndElement();

                // Same choice of address source as in nfseThema. Names and address fields are
                // written as stored, with no accent stripping, and no Contato block follows.
                if (objMovnf.nf_codend == 0)
                {
                    xmlNota.WriteElementString("RazaoSocial", objMovnf.particip.p_nome);
                    xmlNota.WriteStartElement("Endereco");
                    xmlNota.WriteElementString("Endereco", objMovnf.particip.p_ende);
                    xmlNota.WriteElementString("Numero", objMovnf.particip.p_nr);
                    if (objMovnf.particip.p_comend != "")
                    {
                        xmlNota.WriteElementString("Complemento", objMovnf.particip.p_comend);
                    }
                    xmlNota.WriteElementString("Bairro", objMovnf.particip.p_bairro);
                    xmlNota.WriteElementString("CodigoMunicipio", objMovnf.particip.p_ibge);
                    xmlNota.WriteElementString("Uf", objMovnf.particip.p_est);
                    xmlNota.WriteElementString("Cep", objMovnf.particip.p_cep.Replace("-", "").Trim());
                    xmlNota.WriteEndElement();
                }
                else
                {
                    // A failed lookup of the alternate address ends the method with null after the
                    // error message.
                    var objPartComplende = new NG_Partcomplende().buscaPartComplende(objMovnf.nf_codend, con);
                    if (objPartComplende != null)
                    {
                        xmlNota.WriteElementString("RazaoSocial", objPartComplende.pc_nome);
                        xmlNota.WriteStartElement("Endereco");
                        xmlNota.WriteElementString("Endereco", objPartComplende.pc_ende);
                        xmlNota.WriteElementString("Numero", objPartComplende.pc_nr);
                        if (!string.IsNullOrEmpty(objPartComplende.pc_compl))
                        {
                            xmlNota.WriteElementString("Complemento", objPartComplende.pc_compl);
                        }
                        xmlNota.WriteElementString("Bairro", objPartComplende.pc_bairro);
                        xmlNota.WriteElementString("CodigoMunicipio", objPartComplende.pc_ibge);
                        xmlNota.WriteElementString("Uf", objPartComplende.pc_uf);
                        xmlNota.WriteElementString("Cep", objPartComplende.pc_cep.Replace("-", "").Trim());
                        xmlNota.WriteEndElement();
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados do complemente de endereço do participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                // Closes Tomador, then InfRps, Rps, ListaRps and LoteRps, in that order.
                xmlNota.WriteEndElement(); 
                xmlNota.WriteEndElement();
                xmlNota.WriteEndElement();
                xmlNota.WriteEndElement();
                xmlNota.WriteEndElement();
                return xmlNota;
            }
            catch (Exception ex)
            {
                // Logs the exception through con and shows it, then returns null in place of the
                // writer.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
