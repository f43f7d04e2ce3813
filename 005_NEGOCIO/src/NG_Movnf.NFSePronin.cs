/*
 * Builds, on a writer supplied by the caller, the body of an NFS-e RPS batch request from a note,
 * its items, its participant and the issuing company. It also writes an NF-e cancellation event to
 * a file and passes note deletion on to the data layer. nfsePronin reads optional records through
 * the connection string (work site data and an alternate participant address). It may also lower
 * the note's ISS rate in place before writing it. Both XML builders log any exception with
 * gravaErro, show it in a message box and return null, so callers must test the result before
 * using it.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using BANCO;
using CLASSE;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Writes one RPS into the batch and returns the same writer. On success it closes ListaRps
        /// but leaves LoteRps and EnviarLoteRpsEnvio open, so the caller must write those two end
        /// elements itself. A null return can leave the writer mid-element, so the caller should
        /// not try to complete it after a failure.
        /// </summary>
        public static XmlTextWriter nfsePronin(CL_Movnf objMovnf, CL_Empresa objEmpresa, XmlTextWriter xmlNota, string identif, string lote, string con)
        {
            try
            {
                xmlNota.Formatting = Formatting.Indented;

                // INICIALIZANDO O XML
                xmlNota.WriteStartElement("EnviarLoteRpsEnvio");

                xmlNota.WriteStartElement("LoteRps");

                // The batch version depends only on the company's city name matching this exact
                // uppercase string; any other spelling gets 2.02.
                if (objEmpresa.emp_cida == "PANTANO GRANDE")
                {
                    xmlNota.WriteAttributeString("versao", "2.03");
                }
                else
                {
                    xmlNota.WriteAttributeString("versao", "2.02");
                }

                xmlNota.WriteAttributeString("Id", lote);
                // NumeroLote reuses the note key, while the Id attribute comes from the caller's
                // lote argument, so the two values can differ.
                xmlNota.WriteElementString("NumeroLote", objMovnf.nf_chavenf);

                xmlNota.WriteStartElement("CpfCnpj");

                // Removes dots, dashes and slashes, so a masked value such as 00.000.000/0000-00
                // becomes 14 digits; the same cleanup is repeated for the Prestador block.
                xmlNota.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());

                xmlNota.WriteEndElement();

                xmlNota.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic);
                xmlNota.WriteElementString("QuantidadeRps", "1");

                xmlNota.WriteStartElement("ListaRps");

                xmlNota.WriteStartElement("Rps");

                xmlNota.WriteStartElement("InfDeclaracaoPrestacaoServico");

                xmlNota.WriteAttributeString("Id", identif);

                xmlNota.WriteStartElement("Rps");

                xmlNota.WriteStartElement("IdentificacaoRps");

                xmlNota.WriteElementString("Numero", objMovnf.nf_nota.ToString());

                xmlNota.WriteElementString("Serie", objMovnf.nf_serie);
                xmlNota.WriteElementString("Tipo", "1");

                xmlNota.WriteEndElement();

                // The emission date is rebuilt as zero-padded year-month-day, so the text does not
                // depend on culture, and it is reused for Competencia. Convert.ToDateTime throws
                // on an unparsable nf_data, which lands in the catch and returns null.
                DateTime dt1 = Convert.ToDateTime(objMovnf.nf_data);
                string ano = dt1.Year.ToString("0000");
                string mes = dt1.Month.ToString("00");
                string dia = dt1.Day.ToString("00");

                string dataEmi = ano + "-" + mes + "-" + dia;

                xmlNota.WriteElementString("DataEmissao", dataEmi);

                // Status is "1" only when emp_tipnfe is exactly "P"; any other value writes "2".
                if (objEmpresa.emp_tipnfe == "P")
                {
                    xmlNota.WriteElementString("Status", "1");
                }
                else
                {
                    xmlNota.WriteElementString("Status", "2");
                }


                xmlNota.WriteEndElement();

                //Competencia
                xmlNota.WriteElementString("Competencia", dataEmi);

                xmlNota.WriteStartElement("Servico");

                xmlNota.WriteStartElement("Valores");

                // ValorServicos adds the retained ISS, CSLL, PIS and COFINS back onto nf_totnota,
                // and IRRF is not added. For example, a total of 950.00 with 30.00 ISS, 10.00
                // CSLL, 6.50 PIS and 30.00 COFINS retained gives 1026.50.
                double valorNota = objMovnf.nf_totnota + objMovnf.nf_issqret + objMovnf.nf_cslret + objMovnf.nf_pisret + objMovnf.nf_cofret;

                double valorDarf = 0;

                if (objMovnf.nf_pisret != 0)
                {
                    valorDarf = valorDarf + objMovnf.nf_pisret;
                }

                if (objMovnf.nf_cofret != 0)
                {
                    valorDarf = valorDarf + objMovnf.nf_cofret;
                }

                if (objMovnf.nf_cslret != 0)
                {
                    valorDarf = valorDarf + objMovnf.nf_cslret;
                }

                if (objMovnf.nf_irrf != 0)
                {
                    valorDarf = valorDarf + objMovnf.nf_irrf;
                }

                // The service city falls back to the company's IBGE code when the note's code is
                // null or empty; this value feeds CodigoMunicipio and the rate check below.
                string ibgeSer = "";
                if (objMovnf.nf_ibgeser == "" || objMovnf.nf_ibgeser == null)
                {
                    ibgeSer = objEmpresa.emp_ibge;
                }
                else
                {
                    ibgeSer = objMovnf.nf_ibgeser;
                }

                // A positive ISS rate is kept only when the service city differs from the
                // company's or the company has emp_tpest "S" with retained ISS; otherwise it is
                // set to zero on the caller's own object, so the change outlives this method.
                // Rates of zero or below are left as they are.
                if (objMovnf.nf_aliqiss > 0)
                {
                    if (ibgeSer != objEmpresa.emp_ibge || (objEmpresa.emp_tpest == "S" && objMovnf.nf_issqret > 0))
                    {
                        objMovnf.nf_aliqiss = objMovnf.nf_aliqiss;
                    }
                    else
                    {
                        objMovnf.nf_aliqiss = 0;
                    }
                }

                string baseIss = objMovnf.nf_baseiss.ToString("F2").Replace(",", ".").Trim();
                string totNota = objMovnf.nf_totnota.ToString("F2").Replace(",", ".").Trim();
                // ToString("F2") follows the current culture, so under a comma-decimal culture 5
                // becomes "5,00" and the Replace turns it into "5.00"; every amount in this method
                // is formatted this way.
                string aliquotaIss = objMovnf.nf_aliqiss.ToString("F2").Replace(",", ".").Trim();

                xmlNota.WriteElementString("ValorServicos", valorNota.ToString("F2").Replace(",", ".").Trim());

                xmlNota.WriteElementString("ValorDeducoes", "0.00");

                if (objMovnf.nf_pisret != 0)
                {
                    xmlNota.WriteElementString("ValorPis", objMovnf.nf_pisret.ToString("F2").Replace(",", ".").Trim());
                }
                else
                {
                    xmlNota.WriteElementString("ValorPis", "0.00");
                }

                if (objMovnf.nf_cofret != 0)
                {
                    xmlNota.WriteElementString("ValorCofins", objMovnf.nf_cofret.ToString("F2").Replace(",", ".").Trim());
                }
                else
                {
                    xmlNota.WriteElementString("ValorCofins", "0.00");
                }

                xmlNota.WriteElementString("ValorInss", "0.00");

                // Unlike PIS, COFINS and CSLL, which fall back to "0.00", ValorIr is left out
                // entirely when nf_irrf is zero.
                if (objMovnf.nf_irrf != 0)
                {
                    xmlNota.WriteElementString("ValorIr", objMovnf.nf_irrf.ToString("F2").Replace(",", ".").Trim());
                }

                if (objMovnf.nf_cslret != 0)
                {
                    xmlNota.WriteElementString("ValorCsll", objMovnf.nf_cslret.ToString("F2").Replace(",", ".").Trim());
                }
                else
                {
                    xmlNota.WriteElementString("ValorCsll", "0.00");
                }

                // SE O EMISSOR FOR VIMON EU TENHO QUE COLOCAR O VALOR DO ISS IGUAL A ZERO
                if (objEmpresa.emp_emissor == "VIMON")
                {
                    // For this emissor only ValorIss "0.00" is written, and Aliquota is omitted.
                    xmlNota.WriteElementString("ValorIss", "0.00");
                }
                else
                {
                    // Aliquota uses the rate after the adjustment above, so a zeroed rate is
                    // written as "0.00".
                    xmlNota.WriteElementString("ValorIss", objMovnf.nf_totissq.ToString("F2").Replace(",", ".").Trim());

                    // For this emissor Aliquota is written only when the adjusted rate is
                    // non-zero; every other emissor gets it even when it is zero.
                    if (objEmpresa.emp_emissor == "ELLWANGER")
                    {
                        if (objMovnf.nf_aliqiss != 0)
                        {
                            xmlNota.WriteElementString("Aliquota", aliquotaIss);
                        }
                    }
                    else
                    {
                        xmlNota.WriteElementString("Aliquota", aliquotaIss);
                    }
                }

                xmlNota.WriteElementString("DescontoIncondicionado", "0.00");

                xmlNota.WriteElementString("DescontoCondicionado", "0.00");

                xmlNota.WriteEndElement();

                // Any positive nf_issqret marks ISS as retained, and ResponsavelRetencao appears
                // only in that case.
                if (objMovnf.nf_issqret > 0)
                {
                    xmlNota.WriteElementString("IssRetido", "1");
                    xmlNota.WriteElementString("ResponsavelRetencao", "1");
                }
                else
                {
                    xmlNota.WriteElementString("IssRetido", "2");
                }

                //Código da lista de serviço (obrigatório)

                string itemLista = "";

                string atividade = "";

                string discriminacao = "";

                // Each item overwrites itemLista and atividade, so the codes of the last item win.
                // With no items both stay empty: ItemListaServico is written empty, and the
                // municipal tax code falls back to the company's value below.
                foreach (CL_Movest objMovest in objMovnf.movest)
                {
                    itemLista = objMovest.est.est_codser;

                    atividade = objMovest.est.est_trimun.ToString();

                    if (objEmpresa.emp_emissor == "LIDER" || objEmpresa.emp_emissor == "ELLWANGER")
                    {
                        // For these two emissors each item reads like "Name 2.00 UN X 50.00 =
                        // 100.00  " (quantity, unit, unit price, line total), followed by the
                        // three extra name fields.
                        discriminacao = discriminacao +
                                    objMovest.est_nome + " " +
                                    objMovest.mov_qtdade.ToString("F2").Replace(",", ".").Trim() + " " +
                                    objMovest.est_unid + " X " +
                                    objMovest.mov_valor.ToString("F2").Replace(",", ".").Trim() + " = " +
                                    objMovest.mov_valor1.ToString("F2").Replace(",", ".").Trim() + "  ";

                        discriminacao = discriminacao + objMovest.est_nome2 + " " + objMovest.est_nome3 + " " + objMovest.est_nome4;

                    }
                    else
                    {
                        // Other emissors get text such as "Name - R$ 105.00  ", where the amount
                        // adds the item's retained ISS back onto its value, for example 100.00
                        // plus 5.00.
                        discriminacao = discriminacao +
                                     objMovest.est_nome + " - R$ " +
                                    (objMovest.mov_valor1 + objMovest.mov_vlissqret).ToString("F2").Replace(",", ".").Trim() + "  ";

                        discriminacao = discriminacao + objMovest.est_nome2 + " " + objMovest.est_nome3 + " " + objMovest.est_nome4;
                    }

                }

                // The twelve free-text lines of the note are appended separated by spaces, so
                // empty lines still add spaces.
                discriminacao = discriminacao + " " + objMovnf.nf_linha1 + " " +
                                                        objMovnf.nf_linha2 + " " +
                                                        objMovnf.nf_linha3 + " " +
                                                        objMovnf.nf_linha4 + " " +
                                                        objMovnf.nf_linha5 + " " +
                                                        objMovnf.nf_linha6 + " " +
                                                        objMovnf.nf_linha7 + " " +
                                                        objMovnf.nf_linha8 + " " +
                                                        objMovnf.nf_linha9 + " " +
                                                        objMovnf.nf_linha10 + " " +
                                                        objMovnf.nf_linha11 + " " +
                                                        objMovnf.nf_linha12;

                // SE FOI JUNTADA NOTA OBRA ME BUSCAR OS DADOS DA OBRA

                if (objMovnf.nf_obra > 0)
                {
                    // Work site text is appended only when nf_obra is positive and the lookup
                    // through con finds a record; when no record is found nothing is added and
                    // emission continues. The appended text contains \n line breaks.
                    NG_PartObras NGPartObras = new NG_PartObras();

                    CL_PartObras objPartObras = NGPartObras.buscaObra(objMovnf.nf_obra, con);

                    if (objPartObras != null)
                    {
                        discriminacao = discriminacao + " - Dados da Obra - ID: + " +
                                        objPartObras.o_id + " -  Descrição:" +
                                        objPartObras.o_descricao + "\n" +
                                        "Endereço: " +
                                        objPartObras.o_endereco + ", " +
                                        objPartObras.o_numero + " - " +
                                        "CEP: " +
                                        objPartObras.o_cep + " - " +
                                        objPartObras.o_cidade + "/" +
                                        objPartObras.o_uf + "\n" +
                                        "Obs: " +
                                        objPartObras.o_obs;
                    }

                }

                // One company, matched by its masked number exactly as stored, also gets plate and
                // seal appended; the same test adds the ConstrucaoCivil block further down.
                if (objEmpresa.emp_cgc == "21.415.250/0001-62")
                {
                    discriminacao = discriminacao + " Placa: " + objMovnf.nf_placa1 + " - Lacre: " + objMovnf.nf_lacre;
                }

                xmlNota.WriteElementString("ItemListaServico", itemLista);

                // atividade is empty when there were no items or the last item's est_trimun
                // converts to empty text; the company's emp_trimun is used then.
                if (atividade == "")
                {
                    xmlNota.WriteElementString("CodigoTributacaoMunicipio", objEmpresa.emp_trimun);
                }
                else
                {
                    xmlNota.WriteElementString("CodigoTributacaoMunicipio", atividade);
                }

                xmlNota.WriteElementString("Discriminacao", discriminacao);
                xmlNota.WriteElementString("CodigoMunicipio", ibgeSer);
                xmlNota.WriteElementString("CodigoPais", "1058");
                xmlNota.WriteElementString("ExigibilidadeISS", "1");

                // Every branch yields the same code as ibgeSer, which was derived from the same
                // null-or-empty test; the first branch covers item 07.02 for one company IBGE
                // code.
                if (itemLista == "07.02" && objEmpresa.emp_ibge == "4313953") // ENVIAR O CODIGO DA CIDADE DO PARTICIPANTE PARA NOTAS DE ENGENHARIA
                {
                    xmlNota.WriteElementString("MunicipioIncidencia", ibgeSer);
                }
                else if (objMovnf.nf_ibgeser == "" || objMovnf.nf_ibgeser == null)
                {
                    xmlNota.WriteElementString("MunicipioIncidencia", objEmpresa.emp_ibge);
                }
                else
                {
                    xmlNota.WriteElementString("MunicipioIncidencia", objMovnf.nf_ibgeser);
                }

                // Closes Servico.
                xmlNota.WriteEndElement();

                //INCLUIR OS DADOS DO PRESTADOR

                // incluir os dados da empresa

                xmlNota.WriteStartElement("Prestador");

                // Documentos do Prestado

                xmlNota.WriteStartElement("CpfCnpj");

                xmlNota.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());

                xmlNota.WriteEndElement();

                xmlNota.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic);

                // Closes Prestador; its CNPJ and municipal registration repeat the values from the
                // batch header.
                xmlNota.WriteEndElement();

                // TOMADOR

                xmlNota.WriteStartElement("Tomador");

                xmlNota.WriteStartElement("IdentificacaoTomador");

                //CNPJ OU CPF

                xmlNota.WriteStartElement("CpfCnpj");

                // A masked CPF (000.000.000-00) is 14 characters and a masked CNPJ is 18, so
                // length 14 selects Cpf; the mask is then stripped. A null p_cgc throws here and
                // ends in the catch.
                if (objMovnf.particip.p_cgc.Length == 14) // CPF
                {
                    xmlNota.WriteElementString("Cpf", objMovnf.particip.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }
                else // CNPJ
                {
                    xmlNota.WriteElementString("Cnpj", objMovnf.particip.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }

                xmlNota.WriteEndElement();



                // The tomador's municipal registration is written only when present, with its mask
                // removed.
                if (objMovnf.particip.p_imunic != null && objMovnf.particip.p_imunic != "")
                {
                    xmlNota.WriteElementString("InscricaoMunicipal", objMovnf.particip.p_imunic.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }

                // Closes IdentificacaoTomador, so RazaoSocial and the address sit directly under
                // Tomador.
                xmlNota.WriteEndElement();

                // RAZÃO SOCIAL DO TOMADOR

                if (objMovnf.nf_codend == 0)
                {
                    // A zero nf_codend means the participant's own registration data is used; name
                    // and address parts pass through removeAcento before writing.
                    xmlNota.WriteElementString("RazaoSocial", NG_Funcoes.removeAcento(objMovnf.particip.p_nome));

                    // ENDEREÇO DO TOMADOR

                    xmlNota.WriteStartElement("Endereco");

                    xmlNota.WriteElementString("Endereco", NG_Funcoes.removeAcento(objMovnf.particip.p_ende));
                    xmlNota.WriteElementString("Numero", objMovnf.particip.p_nr);

                    if (objMovnf.particip.p_comend != "")
                    {
                        xmlNota.WriteElementString("Complemento", NG_Funcoes.removeAcento(objMovnf.particip.p_comend));
                    }

                    xmlNota.WriteElementString("Bairro", NG_Funcoes.removeAcento(objMovnf.particip.p_bairro));
                    xmlNota.WriteElementString("CodigoMunicipio", objMovnf.particip.p_ibge);
                    xmlNota.WriteElementString("Uf", objMovnf.particip.p_est);
                    xmlNota.WriteElementString("Cep", objMovnf.particip.p_cep.Replace("-", "").Trim());

                    xmlNota.WriteEndElement();

                    // TELEFONE DO TOMADOR

                    xmlNota.WriteStartElement("Contato");

                    // The phone is stripped of dots, dashes, slashes, parentheses and spaces, so
                    // "(12) 3456-7890" becomes "1234567890".
                    xmlNota.WriteElementString("Telefone", objMovnf.particip.p_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Replace(" ", "").Trim());
                    xmlNota.WriteElementString("Email", objMovnf.particip.p_email);

                    xmlNota.WriteEndElement();
                }
                else
                {
                    // A non-zero nf_codend selects an alternate address record loaded through con.
                    // When none is found the user is told and null is returned with Tomador still
                    // open.
                    NG_Partcomplende NGPartcomplende = new NG_Partcomplende();

                    CL_Partcomplende objPartcomplende = NGPartcomplende.buscaPartComplende(objMovnf.nf_codend, con);

                    if (objPartcomplende != null)
                    {
                        xmlNota.WriteElementString("RazaoSocial", NG_Funcoes.removeAcento(objPartcomplende.pc_nome));

                        // ENDEREÇO DO TOMADOR

                        xmlNota.WriteStartElement("Endereco");

                        xmlNota.WriteElementString("Endereco", NG_Funcoes.removeAcento(objPartcomplende.pc_ende));
                        xmlNota.WriteElementString("Numero", objPartcomplende.pc_nr);

                        if (!string.IsNullOrEmpty(objPartcomplende.pc_compl))
                        {
                            xmlNota.WriteElementString("Complemento", NG_Funcoes.removeAcento(objPartcomplende.pc_compl));
                        }

                        xmlNota.WriteElementString("Bairro", NG_Funcoes.removeAcento(objPartcomplende.pc_bairro));
                        xmlNota.WriteElementString("CodigoMunicipio", objPartcomplende.pc_ibge);
                        xmlNota.WriteElementString("Uf", objPartcomplende.pc_uf);
                        xmlNota.WriteElementString("Cep", objPartcomplende.pc_cep.Replace("-", "").Trim());

                        xmlNota.WriteEndElement();

                        // TELEFONE DO TOMADOR

                        xmlNota.WriteStartElement("Contato");

                        // Spaces are not removed here, so "(12) 3456-7890" becomes "12 34567890".
                        xmlNota.WriteElementString("Telefone", objPartcomplende.pc_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Trim());
                        xmlNota.WriteElementString("Email", objPartcomplende.pc_email);

                        xmlNota.WriteEndElement();
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados do complemente de endereço do participante",
                               "ERRO",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);

                        return null;
                    }
                }


                // Closes Tomador.
                xmlNota.WriteEndElement();

                //INCLUIR OS DADOS DE CONSTRUÇÃO CIVIL VAZIOS COM "NÃO SE APLICA"

                if (objEmpresa.emp_cgc == "21.415.250/0001-62")
                {
                    // The construction block with placeholder text is written only for the same
                    // company matched earlier.
                    xmlNota.WriteStartElement("ConstrucaoCivil");

                    xmlNota.WriteElementString("CodigoObra", "Não se aplica");
                    xmlNota.WriteElementString("Art", "Não se aplica");

                    xmlNota.WriteEndElement();
                }

                //INCLUIR OPTANTE SIMPLES E INCENTIVADOR CULTURAL

                if (objEmpresa.emp_tpest == "S")
                {
                    // OptanteSimplesNacional follows emp_tpest "S", the same flag used in the rate
                    // check; IncentivoFiscal is always "2".
                    xmlNota.WriteElementString("OptanteSimplesNacional", "1");
                }
                else
                {
                    xmlNota.WriteElementString("OptanteSimplesNacional", "2");
                }

                xmlNota.WriteElementString("IncentivoFiscal", "2");

                xmlNota.WriteEndElement(); //InfDeclaracaoPrestacaoServico

                xmlNota.WriteEndElement(); //Rps

                xmlNota.WriteEndElement(); //ListaRps

                // Returns the caller's own writer, not a new one.
                return xmlNota;
            }
            catch (Exception ex)
            {
                // Logs the full exception text via gravaErro using con, then shows it to the user;
                // the null return is the only signal the caller gets.
                NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex.ToString(),
                              "ERRO",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error);

                return null;
            }
        }

        /// <summary>
        /// Writes an NF-e cancellation event for the note's access key to a file and returns the
        /// writer already closed, so the object only marks success and cannot be written to. Null
        /// means failure, after the error was logged and shown.
        /// </summary>
        public static XmlTextWriter cancelaNF(CL_Movnf objMovnf, CL_Empresa objEmpresa, string pastaDFe, string con)
        {
            try
            {
                // The date parts come from the local clock at call time.
                DateTime dt1 = DateTime.Now;
                string ano = dt1.Year.ToString("0000");
                string mes = dt1.Month.ToString("00");
                string dia = dt1.Day.ToString("00");

                string dataEmi = "";

                // ToLongTimeString follows the current culture's long time pattern, so the time in
                // dhEvento is whatever that culture produces.
                string hora = DateTime.Now.ToLongTimeString();

                // The file goes into a "teste" subfolder under pastaDFe, named from the access
                // key, and is created or overwritten. A null encoding makes XmlTextWriter write
                // UTF-8 and leave the encoding attribute out of the declaration.
                XmlTextWriter writer = new XmlTextWriter(pastaDFe + "\\teste\\" + objMovnf.nf_chavenf + "-env-canc.xml", null);

                writer.WriteStartDocument();

                writer.WriteStartElement("envEvento"); //INICIO  
                writer.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                writer.WriteAttributeString("versao", "1.00");

                writer.WriteElementString("idLote", "1");

                writer.WriteStartElement("evento");
                writer.WriteAttributeString("versao", "1.00");

                writer.WriteStartElement("infEvento");
                // The Id joins the event code 110111, the access key and the two-digit sequence
                // 01, so it must stay in step with tpEvento and nSeqEvento below.
                writer.WriteAttributeString("Id", "ID110111" + objMovnf.nf_chavenf + "01");

                // cOrgao is the first two characters of the access key; a shorter or null key
                // throws and ends in the catch.
                writer.WriteElementString("cOrgao", objMovnf.nf_chavenf.Substring(0, 2));

                if (objEmpresa.emp_tipnfe == "P")
                {
                    writer.WriteElementString("tpAmb", "1");
                }
                else
                {
                    writer.WriteElementString("tpAmb", "2");
                }

                // The same length-14 test as for the tomador: a masked CPF selects CPF, anything
                // else CNPJ, and the mask is stripped in both cases.
                if (objEmpresa.emp_cgc.Length == 14)
                {
                    writer.WriteElementString("CPF", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }
                else
                {
                    writer.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }

                writer.WriteElementString("chNFe", objMovnf.nf_chavenf);

                // emp_horario "S" gives offset -02:00 and anything else -03:00; for example, a
                // long time of 14:05:09 yields "T14:05:09-03:00" after the date.
                if (objEmpresa.emp_horario == "S")
                {
                    dataEmi = ano + "-" + mes + "-" + dia + "T" + hora + "-02:00";
                }
                else
                {
                    dataEmi = ano + "-" + mes + "-" + dia + "T" + hora + "-03:00";
                }

                writer.WriteElementString("dhEvento", dataEmi);
                writer.WriteElementString("tpEvento", "110111");
                writer.WriteElementString("nSeqEvento", "1");
                writer.WriteElementString("verEvento", "1.00");


                writer.WriteStartElement("detEvento");
                writer.WriteAttributeString("versao", "1.00");

                writer.WriteElementString("descEvento", "Cancelamento");
                writer.WriteElementString("nProt", objMovnf.nf_nrproto);
                // The justification is the same fixed text for every cancellation.
                writer.WriteElementString("xJust", "ERRO NA EMISSAO DA NOTA FISCAL");


                // These four end elements close detEvento, infEvento, evento and envEvento, in
                // that order.
                writer.WriteEndElement();

                writer.WriteEndElement();

                writer.WriteEndElement();

                writer.WriteEndElement();

                // Close flushes and releases the file before returning.
                writer.Close();

                return writer;
            }


            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex.ToString(),
                              "ERRO",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error);

                return null;
            }

        }

        /// <summary>
        /// Fills default values into the history record when one is given, then hands everything to
        /// DB_Movnf.excluiNF and returns its string unchanged; a null history is passed on as null.
        /// </summary>
        public static string excluiNF(CL_Movnf objMovnf, CL_PartHistorico objPartHistorico, string exclui, string sqlExcluiDFe, string con)
        {
            if (objPartHistorico != null)
            {
                objPartHistorico = NG_Funcoes.AtribuirValorPadrao(objPartHistorico);
            }

            return DB_Movnf.excluiNF(objMovnf, objPartHistorico, exclui, sqlExcluiDFe, con);
        }
    }
}
