/*
 * Writes request XML files for cancelling an NFS-e or voiding an NF-e number, then waits for
 * response files to appear in a retorno folder and turns each one into a status string.
 * cancelaNFSe picks one of five request layouts by the company's emp_mdnfse mode and writes the
 * file under emp_pstnfe. inutilizaNF writes a single-number voiding request and returns the key it
 * used in the file name. buscaRetornoAValidarNFSe takes a pasta value that selects which response
 * file to wait for. It checks again every few seconds by calling itself and asks the user whether
 * to keep waiting once a limit is reached. Its results are plain strings beginning with OK, ERRO
 * or Tempo, and two small members pass straight through to DB_Movnf.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using CLASSE;
using System.Windows.Forms;
using BoletoNet;
using BANCO;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Writes a cancellation request for the invoice in objMovnf to emp_pstnfe\&lt;CNPJ
        /// digits&gt;\nfse\teste\, using one XML layout per emp_mdnfse value (S, B, P, IPM, N). Any
        /// other mode writes nothing and returns null. The returned writer has already been closed,
        /// so it only tells the caller that a file was produced. An exception is logged through
        /// NG_Funcoes.gravaErro, shown in a message box and also returns null, so callers cannot
        /// tell it apart from an unsupported mode.
        /// </summary>
        public static XmlTextWriter cancelaNFSe(CL_Movnf objMovnf, CL_Empresa objEmpresa, string con)
        {
            try
            {
                // The S and B layouts differ only in the namespace declared on the root and in the
                // CodigoCancelamento value. Both name the file after nf_chavenf.
                if (objEmpresa.emp_mdnfse == "S")
                {
                    string agora = DateTime.Now.ToLongTimeString();

                    // The CNPJ is reduced to digits by removing dots, dashes and slashes, e.g.
                    // 12.345.678/0001-90 becomes 12345678000190. The same reduction is applied to
                    // both the folder name and the Cnpj element, so they match. A null encoding
                    // makes XmlTextWriter write UTF-8 without naming it in the declaration.
                    XmlTextWriter textWriter = new XmlTextWriter(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") + "\\nfse\\teste\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml", null);
                    textWriter.WriteStartDocument();
                    textWriter.WriteStartElement("CancelarNfseEnvio");
                    // Writing xmlns as a plain attribute declares the default namespace on the
                    // root, so the unprefixed children written after it fall in that namespace
                    // too.
                    textWriter.WriteAttributeString("xmlns", "http://www.sistema.com.br/Nfse/arquivos/nfse_3.xsd");
                    textWriter.WriteStartElement("Pedido");
                    textWriter.WriteStartElement("InfPedidoCancelamento");
                    textWriter.WriteStartElement("IdentificacaoNfse");
                    // Numero is nf_nota as written by ToString, with no padding.
                    textWriter.WriteElementString("Numero", objMovnf.nf_nota.ToString());
                    textWriter.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", ""));
                    textWriter.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic);
                    textWriter.WriteElementString("CodigoMunicipio", objEmpresa.emp_ibge);
                    // Closes IdentificacaoNfse, so CodigoCancelamento becomes a sibling of it
                    // inside InfPedidoCancelamento. The three closing calls that follow end
                    // InfPedidoCancelamento, Pedido and the root, in that order.
                    textWriter.WriteEndElement();
                    textWriter.WriteElementString("CodigoCancelamento", "2");
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.Close();

                    return textWriter;
                }
                else if (objEmpresa.emp_mdnfse == "B")
                {
                    string agora = DateTime.Now.ToLongTimeString();

                    XmlTextWriter textWriter = new XmlTextWriter(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") + "\\nfse\\teste\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml", null);
                    textWriter.WriteStartDocument();
                    textWriter.WriteStartElement("CancelarNfseEnvio");
                    textWriter.WriteAttributeString("xmlns", "http://www.publica.inf.br");
                    textWriter.WriteStartElement("Pedido");
                    textWriter.WriteStartElement("InfPedidoCancelamento");
                    textWriter.WriteStartElement("IdentificacaoNfse");
                    textWriter.WriteElementString("Numero", objMovnf.nf_nota.ToString());
                    textWriter.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", ""));
                    textWriter.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic);
                    textWriter.WriteElementString("CodigoMunicipio", objEmpresa.emp_ibge);
                    textWriter.WriteEndElement();
                    // B sends its own cancellation code value; the rest of the body matches the S
                    // layout.
                    textWriter.WriteElementString("CodigoCancelamento", "C003");
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.Close();

                    return textWriter;
                }
                else if (objEmpresa.emp_mdnfse == "P")
                {
                    string agora = DateTime.Now.ToLongTimeString();

                    // P names the file after nf_rpc padded to eight digits, e.g. 42 gives
                    // 00000042-ped-cannfse.xml. The P lookup in the envio branch of
                    // buscaRetornoAValidarNFSe uses the same padding.
                    XmlTextWriter textWriter = new XmlTextWriter(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") + "\\nfse\\teste\\" + objMovnf.nf_rpc.ToString("00000000") + "-ped-cannfse.xml", null);
                    textWriter.WriteStartDocument();
                    // Unlike S and B, no namespace is declared on the root here.
                    textWriter.WriteStartElement("CancelarNfseEnvio");
                    textWriter.WriteStartElement("Pedido");
                    textWriter.WriteStartElement("InfPedidoCancelamento");
                    textWriter.WriteStartElement("IdentificacaoNfse");
                    textWriter.WriteElementString("Numero", objMovnf.nf_nota.ToString());
                    // P nests Cnpj inside a CpfCnpj wrapper. The WriteEndElement right after it
                    // closes that wrapper, not IdentificacaoNfse.
                    textWriter.WriteStartElement("CpfCnpj");
                    textWriter.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", ""));
                    textWriter.WriteEndElement();
                    textWriter.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic);
                    textWriter.WriteElementString("CodigoMunicipio", objEmpresa.emp_ibge);
                    textWriter.WriteEndElement();
                    textWriter.WriteElementString("CodigoCancelamento", "2");
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.Close();

                    return textWriter;
                }
                else if (objEmpresa.emp_mdnfse == "IPM")
                {
                    string agora = DateTime.Now.ToLongTimeString();

                    // IPM also names the file after the eight-digit padded nf_rpc, but its body
                    // has a different shape from the other layouts.
                    XmlTextWriter textWriter = new XmlTextWriter(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") + "\\nfse\\teste\\" + objMovnf.nf_rpc.ToString("00000000") + "-ped-cannfse.xml", null);
                    textWriter.WriteStartDocument();
                    // The IPM document holds an nf block with number, series, situation C and a
                    // fixed note. It is followed by a prestador block with the CNPJ digits and a
                    // city code.
                    textWriter.WriteStartElement("nfse");
                    textWriter.WriteStartElement("nf");
                    textWriter.WriteElementString("numero", objMovnf.nf_nota.ToString());
                    textWriter.WriteElementString("serie_nfse", objMovnf.nf_serie.ToString());
                    textWriter.WriteElementString("situacao", "C");
                    textWriter.WriteElementString("observacao", "ERRO NA EMISSAO DA NFSE");
                    textWriter.WriteEndElement();
                    textWriter.WriteStartElement("prestador");
                    textWriter.WriteElementString("cpfcnpj", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", ""));
                    // cidade stays 0 when buscaCadmun finds no record for emp_ibge. A munsiafi
                    // that is not numeric makes Convert.ToInt32 throw, which ends in the catch and
                    // returns null.
                    int cidade = 0;
                    CL_Cadmun objCadmun = new NG_Cadmun().buscaCadmun(objEmpresa.emp_ibge, "1", con);
                    if (objCadmun != null)
                    {
                        cidade = Convert.ToInt32(objCadmun.munsiafi);
                    }
                    textWriter.WriteElementString("cidade", cidade.ToString());
                    textWriter.WriteEndElement();
                    // Closes prestador and then the nfse root; nf was already closed above.
                    textWriter.WriteEndElement();
                    textWriter.Close();

                    return textWriter;
                }
                else if (objEmpresa.emp_mdnfse == "N")
                {

                    string agora = DateTime.Now.ToLongTimeString();

                    // N is the only layout that passes UTF-8 explicitly and indents its output.
                    // Like S and B, it names the file after nf_chavenf.
                    XmlTextWriter textWriter = new XmlTextWriter(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "") + "\\nfse\\teste\\" + objMovnf.nf_chavenf + "-ped-cannfse.xml", System.Text.Encoding.UTF8);
                    textWriter.Formatting = Formatting.Indented;
                    textWriter.WriteStartDocument();
                    textWriter.WriteStartElement("pedRegEvento");
                    // pedRegEvento and infPedReg both carry the same default namespace, and
                    // pedRegEvento also carries a versao attribute.
                    textWriter.WriteAttributeString("xmlns", "http://www.sped.fazenda.gov.br/nfse");
                    textWriter.WriteAttributeString("versao", "1.01");
                    textWriter.WriteStartElement("infPedReg");
                    textWriter.WriteAttributeString("xmlns", "http://www.sped.fazenda.gov.br/nfse");
                    // The Id joins PRE, the access key and a fixed six-digit suffix with no
                    // separators. The same digits appear in the e101101 element name below.
                    textWriter.WriteAttributeString("Id", "PRE" + objMovnf.nf_chavenf + "101101");
                    // tpAmb is 1 when emp_tipnfe is P and 2 for any other value, the same rule
                    // inutilizaNF uses.
                    textWriter.WriteElementString("tpAmb", (objEmpresa.emp_tipnfe == "P") ? "1" : "2");
                    // Takes the four characters starting at index 4 of emp_versao and drops a
                    // trailing dot. For example, if characters 4 to 7 are 1.2. the result is 1.2.
                    // An emp_versao shorter than eight characters makes Substring throw, which
                    // ends in the catch and returns null.
                    string verAplic = objEmpresa.emp_versao.Substring(4, 4);
                    verAplic = (verAplic.Substring(verAplic.Length - 1, 1) == ".") ? verAplic.Substring(0, verAplic.Length - 1) : verAplic;
                    textWriter.WriteElementString("verAplic", verAplic);
                    // The date is formatted in the current culture, parsed back the same way, and
                    // rebuilt as year-month-day with zero padding. For example, day 5 of month 3
                    // ends in -03-05.
                    string data = DateTime.Now.ToShortDateString();
                    string ano = Convert.ToDateTime(data).Year.ToString("0000");
                    string mes = Convert.ToDateTime(data).Month.ToString("00");
                    string dia = Convert.ToDateTime(data).Day.ToString("00");
                    string dhevento = ano + "-" + mes + "-" + dia;

                    // The time part comes from ToLongTimeString in the current culture and gets a
                    // fixed offset: -02:00 when emp_horario is S, otherwise -03:00. The offset is
                    // never read from the machine's time zone.
                    if (objEmpresa.emp_horario == "S")
                        dhevento = dhevento + "T" + System.DateTime.Now.ToLongTimeString() + "-02:00";
                    else
                        dhevento = dhevento + "T" + System.DateTime.Now.ToLongTimeString() + "-03:00";

                    textWriter.WriteElementString("dhEvento", dhevento);
                    // Only this layout trims the CNPJ digits after removing the punctuation.
                    textWriter.WriteElementString("CNPJAutor", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                    // chNFSe repeats the key already used in the Id and the file name.
                    textWriter.WriteElementString("chNFSe", objMovnf.nf_chavenf);
                    // The event block holds a fixed description, reason code 1 and a fixed reason
                    // text. The three closing calls end e101101, infPedReg and pedRegEvento.
                    textWriter.WriteStartElement("e101101");
                    textWriter.WriteElementString("xDesc", "Cancelamento de NFS-e");
                    textWriter.WriteElementString("cMotivo", "1");
                    textWriter.WriteElementString("xMotivo", "ERRO NA EMISSAO DA NFSE");
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();
                    textWriter.Close();

                    return textWriter;
                }
                else
                    return null;
            }
            catch (Exception f)
            {
                // Every exception from any branch lands here, including a missing target folder,
                // which makes the XmlTextWriter constructor throw. It is logged and shown before
                // null is returned.
                NG_Funcoes.gravaErro(f.ToString(), con);
                MessageBox.Show("ERRO: " + f.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

        }

        /// <summary>
        /// Static pass-through to DB_Movnf.buscaID; the result comes back unchanged.
        /// </summary>
        public static int buscaIdNf(CL_Movnf objMovnf, string con)
        {
            return DB_Movnf.buscaID(objMovnf, con);
        }

        /// <summary>
        /// Instance pass-through to DB_Movnf.getComissao with the date range and the vendI to vendF
        /// range exactly as given.
        /// </summary>
        public List<CL_Movnf> getComissao(DateTime dataI, DateTime dataF, int vendI, int vendF, string con)
        {
            return DB_Movnf.getComissao(dataI, dataF, vendI, vendF, con);
        }

        /// <summary>
        /// Writes a request to void the single number nota in series chserie and model moddoc under
        /// emp_pstnfe\teste\, without the CNPJ subfolder that cancelaNFSe uses. It returns the key
        /// used for the file name and Id. After an exception has been logged and shown, it returns
        /// an empty string.
        /// </summary>
        public static string inutilizaNF(CL_Empresa objEmpresa, string moddoc, string chserie, int nota, string chavenfe, string con)
        {
            try
            {
                // cuf is the first two characters of emp_ibge. An emp_ibge shorter than two
                // characters throws and ends in the catch.
                string cuf = objEmpresa.emp_ibge.Substring(0, 2);
                string cnpj = objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "");
                // ano is the last two digits of the current four-digit year.
                string ano = System.DateTime.Now.Year.ToString().Substring(2, 2);
                // A key is built only when the caller passes an empty one. It joins cuf, ano, the
                // CNPJ digits, moddoc, chserie as given, and nota padded to nine digits twice, as
                // start and end of the range. For example, nota 123 contributes
                // 000000123000000123. A non-empty chavenfe is used as given, while the body
                // elements are still built from the other parameters.
                if (chavenfe == "")
                    chavenfe = cuf + ano + cnpj + moddoc + chserie + nota.ToString("000000000") + nota.ToString("000000000");
                // Indented output with a null encoding, written under the teste folder directly
                // below emp_pstnfe.
                XmlTextWriter textWriter = new XmlTextWriter(objEmpresa.emp_pstnfe + "\\teste\\" + chavenfe + "-ped-inu.xml", null);
                textWriter.Formatting = Formatting.Indented;
                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("inutNFe");
                textWriter.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                textWriter.WriteAttributeString("versao", "4.00");
                textWriter.WriteStartElement("infInut");
                // The Id is ID followed by the key, so the file name and the Id always carry the
                // same key.
                textWriter.WriteAttributeString("Id", "ID" + chavenfe);
                if (objEmpresa.emp_tipnfe == "P")
                    textWriter.WriteElementString("tpAmb", "1");
                else
                    textWriter.WriteElementString("tpAmb", "2");
                textWriter.WriteElementString("xServ", "INUTILIZAR");
                textWriter.WriteElementString("cUF", cuf);
                textWriter.WriteElementString("ano", ano);
                textWriter.WriteElementString("CNPJ", cnpj);
                textWriter.WriteElementString("mod", moddoc);
                // The series is written as an integer, which drops leading zeros: 001 becomes 1. A
                // non-numeric chserie throws and the method returns an empty string.
                textWriter.WriteElementString("serie", Convert.ToInt32(chserie).ToString());
                // The start and end of the range are the same unpadded number, so each request
                // covers exactly one number.
                textWriter.WriteElementString("nNFIni", nota.ToString());
                textWriter.WriteElementString("nNFFin", nota.ToString());
                // The justification text is fixed and does not depend on any parameter.
                textWriter.WriteElementString("xJust", "ERRO NA EMISSAO DA NF");
                textWriter.WriteEndElement();
                textWriter.WriteEndElement();
                textWriter.Close();

                return chavenfe;
            }
            catch (Exception f)
            {
                NG_Funcoes.gravaErro(f.ToString(), con);
                MessageBox.Show("ERRO: " + f.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Waits for and reads one response file from emp_pstnfe\retorno\, where pasta picks the
        /// file family (avalidar, protocolo, lote, sitnfserps, envio) and tipo plus emp_mdnfse pick
        /// the name. time counts the checks already made. While the file is missing the method
        /// sleeps, increments time and calls itself again, carrying time forward. Any other pasta
        /// returns ERRO.
        /// </summary>
        public static string buscaRetornoAValidarNFSe(CL_Movnf objMovnf, CL_Empresa objEmpresa, string emp_pstnfe, int time, string pasta, string tipo, string con)
        {

            try
            {
                // avalidar reads a response carrying cStat and xMotivo. tipo E always uses the
                // env-loterps name. tipo L depends on the mode (P or B, T or IPM, S). tipo C
                // covers only S and B, which share one name.
                if (pasta == "avalidar")
                {
                    string caminho = "";
                    if (tipo == "E")
                    {
                        caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-env-loterps-ret.xml";
                    }
                    else if (tipo == "L")
                    {
                        if (objEmpresa.emp_mdnfse == "P" || objEmpresa.emp_mdnfse == "B")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-ped-loterps-ret.xml";
                        }
                        else if (objEmpresa.emp_mdnfse == "T" || objEmpresa.emp_mdnfse == "IPM")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-ped-sitnfserps-ret.xml";
                        }
                        else if (objEmpresa.emp_mdnfse == "S")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-ret-loterps.xml";
                        }
                    }
                    else if (tipo == "C")
                    {
                        if (objEmpresa.emp_mdnfse == "S")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-ped-cannfse-ret.xml";
                        }
                        else if (objEmpresa.emp_mdnfse == "B")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-ped-cannfse-ret.xml";
                        }
                    }

                    // If no tipo and mode combination above matched, caminho is empty. File.Exists
                    // then reports false and the call waits until the user gives up.
                    if (File.Exists(caminho))
                    {
                        // Clearing XmlResolver keeps the reader from resolving external resources
                        // such as a DTD while parsing.
                        XmlTextReader reader = new XmlTextReader(caminho);
                        reader.XmlResolver = null;
                        int status = 0;
                        string mensagem = "";
                        string elemento = ""
                            ;
                        // Remembers the name of the element just opened and takes only text that
                        // sits directly inside cStat or xMotivo. Any other element or an end tag
                        // resets it, and if a name repeats, the last value wins.
                        while (reader.Read())
                        {
                            switch (reader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    if (reader.Name == "cStat" || reader.Name == "xMotivo")
                                    {
                                        elemento = reader.Name;
                                    }
                                    else
                                    {
                                        elemento = "";
                                    }
                                    break;
                                case XmlNodeType.Text:
                                    if (elemento == "cStat")
                                    {
                                        // A cStat whose text is not an integer makes
                                        // Convert.ToInt32 throw. The method then returns ERRO:
                                        // followed by the exception text.
                                        status = Convert.ToInt32(reader.Value);
                                    }
                                    else if (elemento == "xMotivo")
                                    {
                                        mensagem = reader.Value.ToString().ToUpper();
                                    }
                                    break;
                                case XmlNodeType.EndElement:
                                    elemento = "";
                                    break;
                            }
                        }
                        reader.Close();
                        // The response is deleted once read, so a later call for the same invoice
                        // waits for a new file.
                        File.Delete(caminho);
                        // cStat 1 returns OK. For IPM and P, any file that was read counts as OK
                        // whatever its status. Other modes get back the upper-cased xMotivo, which
                        // is empty when the file had none.
                        if (status == 1)
                            return "OK";
                        else
                        {
                            if (objEmpresa.emp_mdnfse == "IPM" || objEmpresa.emp_mdnfse == "P")
                                return "OK";
                            else
                                return mensagem;
                        }
                    }
                    else
                    {
                        // p_tempoesp counts checks, not seconds. Each miss sleeps 2 seconds, so
                        // starting from 0 with a limit of 10, about 20 seconds pass before the
                        // user is asked. Yes restarts the count at zero; No ends with Tempo
                        // avalidar.
                        if (time >= objEmpresa.parametros.p_tempoesp)
                        {
                            if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                time = 0;
                                Thread.Sleep(2000);
                                return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                            }
                            else
                            {
                                return "Tempo avalidar";
                            }
                        }
                        else
                        {
                            time++;
                            Thread.Sleep(2000);
                            return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                        }
                    }

                }
                else if (pasta == "protocolo")
                {
                    // protocolo always reads the -ret-loterps.xml file named after the access key,
                    // whatever the mode or tipo. Unlike avalidar, it leaves the file in place.
                    string caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-ret-loterps.xml";

                    if (File.Exists(caminho))
                    {

                        string mensagem = "";
                        string nprot = "";
                        string codveri = "";
                        string correcao = "";
                        string codigo = "";
                        string erro = "";
                        string codautenticidade = "";
                        string elemento = "";

                        // Text is decoded with the ISO-8859-9 code page before it reaches
                        // XmlReader, so an encoding named in the file's declaration does not
                        // change how it is read.
                        using (StreamReader sr = new StreamReader(caminho, Encoding.GetEncoding("ISO-8859-9")))
                        {
                            using (XmlReader reader = XmlReader.Create(sr))
                            {
                                while (reader.Read())
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            // Names are compared case-sensitively, so Codigo and
                                            // codigo are separate: Codigo fills codigo, while
                                            // lower-case codigo fills erro.
                                            if (reader.Name == "Mensagem" || reader.Name == "Protocolo" || reader.Name == "CodigoVerificacao" || reader.Name == "DataEmissao" || reader.Name == "Correcao" || reader.Name == "Codigo" || reader.Name == "codigo" || reader.Name == "cod_verificador_autenticidade" || reader.Name == "situacao_codigo_nfse")
                                            {
                                                elemento = reader.Name;
                                            }
                                            else
                                            {
                                                elemento = "";
                                            }
                                            break;

                                        case XmlNodeType.Text:
                                            if (elemento == "Mensagem")
                                            {
                                                mensagem = reader.Value.ToString();
                                            }
                                            else if (elemento == "Protocolo")
                                            {
                                                nprot = reader.Value.ToString();
                                            }
                                            else if (elemento == "cod_verificador_autenticidade")
                                            {
                                                codautenticidade = reader.Value.ToString();
                                            }
                                            else if (elemento == "situacao_codigo_nfse")
                                            {
                                                string situacao = reader.Value.ToString();

                                            }
                                            else if (elemento == "CodigoVerificacao")
                                            {
                                                codveri = reader.Value.ToString();
                                            }
                                            else if (elemento == "DataEmissao")
                                            {
                                                string dt = reader.Value.ToString();
                                            }
                                            else if (elemento == "Correcao")
                                            {
                                                correcao = reader.Value.ToString();
                                            }
                                            else if (elemento == "Codigo")
                                            {
                                                codigo = reader.Value.ToString();
                                            }
                                            else if (elemento == "codigo")
                                            {
                                                erro = reader.Value.ToString();
                                            }
                                            break;
                                        case XmlNodeType.EndElement:
                                            elemento = "";
                                            break;
                                    }
                                }
                            }
                        }

                        // The value reported as protocol depends on the mode. S uses
                        // CodigoVerificacao, IPM uses cod_verificador_autenticidade, and every
                        // other mode uses Protocolo.
                        if (objEmpresa.emp_mdnfse == "S")
                        {
                            nprot = codveri;
                        }
                        else if (objEmpresa.emp_mdnfse == "IPM")
                        {
                            nprot = codautenticidade;
                        }


                        // A non-empty protocol gives OK, a space and the value. Otherwise the
                        // result joins Mensagem, Codigo, Correcao and lower-case codigo with
                        // spaces, so missing parts leave runs of spaces.
                        if (nprot != "")
                        {
                            return "OK " + nprot;
                        }
                        else
                        {
                            return "ERRO " + mensagem + " " + codigo + " " + correcao + " " + erro;
                        }
                    }
                    else
                    {

                        // Same wait rule as the avalidar branch: 2-second checks up to p_tempoesp,
                        // then a Yes/No prompt.
                        if (time >= objEmpresa.parametros.p_tempoesp)
                        {
                            if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                time = 0;
                                Thread.Sleep(2000);
                                return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                            }
                            else
                            {
                                return "Tempo avalidar";
                            }
                        }
                        else
                        {
                            time++;
                            Thread.Sleep(2000);
                            return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                        }
                    }
                }
                else if (pasta == "lote")
                {
                    // lote reads a processed-lot response: P and B use -loterps.xml and T uses
                    // -sitnfserps.xml. Any other mode leaves caminho empty, so only the wait loop
                    // runs.
                    string caminho = "";
                    if (objEmpresa.emp_mdnfse == "P" || objEmpresa.emp_mdnfse == "B")
                    {
                        caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-loterps.xml";
                    }
                    else if (objEmpresa.emp_mdnfse == "T")
                    {
                        caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-sitnfserps.xml";
                    }

                    if (File.Exists(caminho))
                    {
                        string strMensagem = "";
                        string strCodigoVerificacao = "";
                        string strNumero = "";
                        string strDataEmissao = "";
                        string strLink = "";
                        string strElemento = "";

                        using (XmlReader reader = XmlReader.Create(caminho))
                        {
                            while (reader.Read())
                            {
                                switch (reader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        if (reader.Name == "Mensagem" || reader.Name == "CodigoVerificacao" || reader.Name == "Numero" || reader.Name == "DataEmissao" || reader.Name == "OutrasInformacoes")
                                        {
                                            strElemento = reader.Name;
                                        }
                                        else
                                        {
                                            strElemento = "";
                                        }
                                        break;

                                    case XmlNodeType.Text:
                                        if (strElemento == "Mensagem")
                                        {
                                            // A message exactly equal to Lote aguardando
                                            // processamento. closes the reader at once. The next
                                            // Read returns false, so the loop stops with only that
                                            // message kept. Any other message text is appended
                                            // after a newline.
                                            if (reader.Value.ToString() == "Lote aguardando processamento.")
                                            {
                                                strMensagem = "Lote aguardando processamento.";
                                                reader.Dispose();
                                                reader.Close();
                                            }
                                            else
                                            {
                                                strMensagem = strMensagem + "\n" + reader.Value.ToString();
                                            }
                                        }
                                        else if (strElemento == "Numero")
                                        {
                                            // Numero and DataEmissao keep their first occurrence,
                                            // CodigoVerificacao keeps its last, and every
                                            // OutrasInformacoes text is appended to strLink.
                                            if (strNumero == "")
                                            {
                                                strNumero = reader.Value.ToString();
                                            }
                                        }
                                        else if (strElemento == "DataEmissao")
                                        {
                                            if (strDataEmissao == "")
                                            {
                                                strDataEmissao = reader.Value.ToString();
                                            }
                                        }
                                        else if (strElemento == "CodigoVerificacao")
                                        {
                                            strCodigoVerificacao = reader.Value.ToString();
                                        }
                                        else if (strElemento == "OutrasInformacoes")
                                        {
                                            // Exceptions while reading OutrasInformacoes are
                                            // caught and dropped here, so parsing goes on with the
                                            // next node.
                                            try
                                            {
                                                if (reader.Value != null)
                                                {
                                                    string outrasInformacoes = reader.Value.ToString();
                                                    strLink += outrasInformacoes;
                                                }
                                            }
                                            catch (Exception f)
                                            {
                                                f.ToString();
                                            }
                                        }
                                        break;
                                    case XmlNodeType.EndElement:
                                        strElemento = "";
                                        break;

                                }
                            }
                            reader.Close();
                        }
                        // All three of verification code, number and issue date must be present.
                        // They are packed with asterisks: code ABC, number 15, date D and no extra
                        // text give OK* ABC*15*D*, with a space before the code.
                        if (strCodigoVerificacao != "" && strDataEmissao != "" && strNumero != "")
                        {
                            return "OK* " + strCodigoVerificacao + "*" + strNumero + "*" + strDataEmissao + "*" + strLink;
                        }
                        else
                        {
                            // Only a pending-lot message leads to another wait. Any other result
                            // missing the three fields returns ERRO with the collected messages,
                            // which begin with a newline.
                            if (strMensagem.ToUpper().Contains("LOTE AGUARDANDO PROCESSAMENTO"))
                            {
                                if (time >= objEmpresa.parametros.p_tempoesp)
                                {
                                    if (MessageBox.Show("Lote em processamento. Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        time = 0;
                                        Thread.Sleep(2000);
                                        return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                                    }
                                    else
                                    {
                                        return "Tempo avalidar";
                                    }
                                }
                                else
                                {
                                    // Below the limit, time advances and the 2-second pause runs
                                    // before the request is copied and the lot file checked again.
                                    time++;
                                    Thread.Sleep(2000);
                                    // The -ped-loterps.xml request is copied from the teste folder
                                    // to the envio folder, overwriting any copy there. These paths
                                    // use objEmpresa.emp_pstnfe with the CNPJ subfolder, not the
                                    // emp_pstnfe parameter used for retorno.
                                    File.Copy(objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim() + "\\nfse\\teste\\" + objMovnf.nf_chavenf + "-ped-loterps.xml",
                                        objEmpresa.emp_pstnfe + "\\" + objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim() + "\\nfse\\envio\\" + objMovnf.nf_chavenf + "-ped-loterps.xml", true);
                                    return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                                }
                            }
                            else
                            {
                                return "ERRO " + strMensagem;
                            }
                        }

                    }
                    else
                    {
                        // A missing lot file follows the same 2-second wait and p_tempoesp prompt
                        // as the other branches.
                        if (time >= objEmpresa.parametros.p_tempoesp)
                        {
                            if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                time = 0;
                                Thread.Sleep(2000);
                                return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                            }
                            else
                            {
                                return "Tempo avalidar";
                            }
                        }
                        else
                        {
                            time++;
                            Thread.Sleep(2000);
                            return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                        }
                    }
                }
                else if (pasta == "sitnfserps")
                {
                    // sitnfserps names the file after nf_nota padded to eight digits, e.g. nota 7
                    // reads 00000007-sitnfserps.xml.
                    string caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_nota.ToString("00000000") + "-sitnfserps.xml";
                    if (File.Exists(caminho))
                    {
                        string strMensagem = "";
                        string strElemento = "";

                        XmlReader reader = XmlReader.Create(new StreamReader(caminho, Encoding.GetEncoding("ISO-8859-9")));
                        while (reader.Read())
                        {
                            switch (reader.NodeType)
                            {
                                case XmlNodeType.Element:
                                    // Only Mensagem text is kept; the other names are matched but
                                    // their text is not stored.
                                    if (reader.Name == "Mensagem" || reader.Name == "CodigoVerificacao" || reader.Name == "Numero" || reader.Name == "DataEmissao")
                                    {
                                        strElemento = reader.Name;
                                    }
                                    else
                                    {
                                        strElemento = "";
                                    }
                                    break;

                                case XmlNodeType.Text:
                                    if (strElemento == "Mensagem")
                                    {
                                        strMensagem = strMensagem + "\n" + reader.Value.ToString();
                                    }
                                    break;
                                case XmlNodeType.EndElement:
                                    strElemento = "";
                                    break;

                            }
                        }


                        // Every existing file ends here as ERRO followed by its messages. A file
                        // with no Mensagem returns just ERRO and a space.
                        return "ERRO " + strMensagem;
                    }
                    else
                    {
                        if (time >= objEmpresa.parametros.p_tempoesp)
                        {
                            if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                time = 0;
                                Thread.Sleep(2000);
                                return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                            }
                            else
                            {
                                return "Tempo avalidar";
                            }
                        }
                        else
                        {
                            time++;
                            Thread.Sleep(2000);
                            return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                        }
                    }
                }
                else if (pasta == "envio")
                {
                    // envio only handles tipo C. S, B and N look for the key-named -cannfse.xml; P
                    // uses nf_rpc and IPM uses nf_nota, both padded to eight digits. Any other
                    // tipo or mode keeps caminho empty and goes straight to the fixed-count wait
                    // below.
                    string caminho = "";
                    if (tipo == "C")
                    {
                        if (objEmpresa.emp_mdnfse == "S")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-cannfse.xml";
                        }
                        else if (objEmpresa.emp_mdnfse == "B")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-cannfse.xml";
                        }
                        else if (objEmpresa.emp_mdnfse == "P")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_rpc.ToString("00000000") + "-cannfse.xml";
                        }
                        else if (objEmpresa.emp_mdnfse == "IPM")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_nota.ToString("00000000") + "-cannfse.xml";
                        }
                        else if (objEmpresa.emp_mdnfse == "N")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-cannfse.xml";
                        }
                    }
                    if (caminho != "")
                    {
                        if (File.Exists(caminho))
                        {
                            string zsoap = "";

                            using (StreamReader sr = new StreamReader(caminho))
                            {
                                zsoap = sr.ReadToEnd();
                            }

                            // If the raw text contains the substrings Codigo, Mensagem and
                            // Correcao anywhere, the whole file is returned unparsed. Because the
                            // test runs on raw text, those words appearing in any tag or value are
                            // enough.
                            if (zsoap.Contains("Codigo") && zsoap.Contains("Mensagem") && zsoap.Contains("Correcao"))
                            {
                                return zsoap;
                            }
                            else
                            {
                                XmlTextReader reader = new XmlTextReader(caminho);
                                reader.XmlResolver = null;
                                string codigo = "";
                                string mensagem = "";
                                string correcao = "";
                                string protocolo = "";
                                string datahora = "";
                                string erro = "";

                                string elemento = "";
                                string descricao = "";

                                while (reader.Read())
                                {
                                    switch (reader.NodeType)
                                    {
                                        case XmlNodeType.Element:
                                            // Element names are tracked as in the other branches.
                                            // DataHoraCancelamento, DataHora and dhProc all feed
                                            // datahora, and the last one read wins.
                                            if (reader.Name == "Codigo" || reader.Name == "Mensagem" || reader.Name == "Correcao" || reader.Name == "nProt" || reader.Name == "InfPedidoCancelamento" || reader.Name == "DataHoraCancelamento" || reader.Name == "DataHora" || reader.Name == "codigo" || reader.Name == "situacao_descricao_nfse" || reader.Name == "dhProc" || reader.Name == "descricao")
                                            {
                                                elemento = reader.Name;

                                            }
                                            else
                                            {
                                                elemento = "";
                                            }
                                            break;

                                        case XmlNodeType.Attribute:
                                            if (elemento == "InfPedidoCancelamento")
                                            {
                                                string d = reader.Value;

                                            }
                                            break;

                                        // Every captured value is upper-cased, so the comparisons
                                        // below are made against upper-case text.
                                        case XmlNodeType.Text:
                                            if (elemento == "Codigo")
                                            {
                                                codigo = reader.Value.ToString().ToUpper();
                                            }
                                            else if (elemento == "Mensagem")
                                            {
                                                mensagem = reader.Value.ToString().ToUpper();
                                            }
                                            else if (elemento == "Correcao")
                                            {
                                                correcao = reader.Value.ToString().ToUpper();
                                            }
                                            else if (elemento == "Id")
                                            {
                                                string id = reader.Value.ToString().ToUpper();
                                            }
                                            else if (elemento == "DataHoraCancelamento" || elemento == "DataHora" || elemento == "dhProc")
                                            {
                                                datahora = reader.Value.ToString().ToUpper();
                                            }
                                            else if (elemento == "codigo")
                                            {
                                                erro = reader.Value.ToString().ToUpper();
                                            }
                                            else if (elemento == "situacao_descricao_nfse")
                                            {
                                                string situacao = reader.Value.ToString().ToUpper();
                                            }
                                            else if (elemento == "descricao")
                                            {
                                                descricao = reader.Value.ToString().ToUpper();
                                            }
                                            break;

                                        case XmlNodeType.EndElement:
                                            elemento = "";
                                            break;
                                    }
                                }

                                // The status handling below applies only to tipo C; a parsed file
                                // for any other tipo returns OK.
                                if (tipo == "C")
                                {
                                    // For IPM, the lower-case codigo text decides. Exactly 00001 -
                                    // SUCESSO stamps datahora with the current local time.
                                    // Anything else is moved into codigo, so the call reports
                                    // failure.
                                    if (objEmpresa.emp_mdnfse == "IPM")
                                    {
                                        if (erro == "00001 - SUCESSO")
                                        {
                                            datahora = DateTime.Now.ToString();
                                        }
                                        else
                                        {
                                            codigo = erro;
                                        }
                                    }
                                    else if (objEmpresa.emp_mdnfse == "N")
                                    {
                                        // For N, any lower-case codigo returns at once together
                                        // with its descricao. Without one, the time read from
                                        // dhProc or the other time elements serves as both
                                        // protocol and erro.
                                        if (erro != "")
                                        {
                                            return erro + " " + descricao;
                                        }
                                        else
                                        {
                                            protocolo = datahora;
                                            erro = datahora;
                                        }
                                    }

                                    // Success needs an empty Codigo and a non-empty time.
                                    // atualizaProtocolo is then called with the fixed status 100,
                                    // the time, the protocol (empty except for N) and tipo C. If
                                    // it fails, the user only sees a message and OK is still
                                    // returned. Otherwise the caller gets Codigo, a space,
                                    // Mensagem, a colon and Correcao, e.g. E1 MSG: FIX.
                                    if (codigo == "" && datahora != "")
                                    {
                                        string ret = DB_Movnf.atualizaProtocolo(100, "", datahora, protocolo, objMovnf.nf_chavenf, 0, "", 0, "", tipo, "C", objMovnf, null, null, "N", con);
                                        if (ret != "OK")
                                        {
                                            MessageBox.Show("Não foi possível desfazer os lançamentos da NFe. " + ret, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        return "OK";
                                    }
                                    else
                                        return codigo + " " + mensagem + ": " + correcao;
                                }
                                else
                                    return "OK";
                            }

                        }
                    }
                    // Reached when caminho is empty or the file has not appeared yet. This branch
                    // uses a fixed limit instead of p_tempoesp. Starting from time 0, six checks
                    // with 3-second pauses (about 18 seconds) happen before the fallback below.
                    Thread.Sleep(3000);
                    if (time < 5)
                    {
                        time++;
                        return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                    }
                    else
                    {
                        // For tipo C, a -cannfse.err file next to the expected response is read,
                        // deleted and shown, and ERRO is returned. Otherwise the user either
                        // restarts the count after a 2-second pause or ends with Tempo envio.
                        if (tipo == "C")
                        {
                            caminho = emp_pstnfe + "\\retorno\\" + objMovnf.nf_chavenf + "-cannfse.err";
                        }
                        if (File.Exists(caminho))
                        {
                            string erro = File.ReadAllText(caminho);
                            File.Delete(caminho);
                            MessageBox.Show("XML não validado. " + erro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return "ERRO";
                        }
                        else
                        {
                            if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                time = 0;
                                Thread.Sleep(2000);
                                return buscaRetornoAValidarNFSe(objMovnf, objEmpresa, emp_pstnfe, time, pasta, tipo, con);
                            }
                            else
                            {
                                return "Tempo envio";
                            }
                        }
                    }
                }
                else
                    return "ERRO";
            }

            catch (Exception f)
            {
                // Unlike the two writers above, this method shows no message box. It logs the
                // exception and returns ERRO: plus the full exception text, leaving it to the
                // caller to present.
                NG_Funcoes.gravaErro(f.ToString(), con);
                return "ERRO: " + f.ToString();
            }
        }
    }
}
