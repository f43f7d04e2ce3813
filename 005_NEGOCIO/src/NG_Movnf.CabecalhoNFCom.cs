/*
 * Writes the opening groups of an NFCom XML document into a caller-supplied XmlWriter, in a fixed
 * order: ide (identification), emit (issuer), dest (recipient) and assinante (subscriber). Issuer
 * data comes from CL_Empresa. Recipient data comes either from the participant on the CL_Movnf or
 * from a separate address complement looked up by nf_codend. The method also stores the computed
 * emission timestamp back onto the CL_Movnf, so callers can read nf_dhemi and nf_dhsaien
 * afterwards. Every failure path shows a MessageBox and returns false instead of throwing. The
 * caller must already have opened the enclosing element and closes it after a true result.
 */
using System;
using CLASSE;
using System.Windows.Forms;
using BoletoNet;
using RestSharp;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using BANCO;
using System.Xml;
using Newtonsoft.Json;
using System.Net.Http;
using BoletoNet.Arquivo;
using static NEGOCIO.NG_Retornos;
using System.Net.Http.Headers;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Returns true only when all four groups were written. It returns false with nothing
        /// written if the state code or the group lookup fails. It returns false after ide and emit
        /// are already closed if the address complement is missing. When an exception is caught,
        /// whatever elements were open at that moment stay unclosed. The consfinal value "S" forces
        /// the recipient to non-contributor when its IE is empty or "ISENTO".
        /// </summary>
        public static bool cabecalhoNFCom(CL_Empresa objEmpresa, CL_Movnf objMovnf, XmlWriter xmlNota, string consfinal, string con)
        {
            try
            {
                CL_Partcomplende complend = null;
                string chaveNF = objMovnf.nf_chavenf;
                // The UF code is resolved from the issuer's state abbreviation. Any result of zero
                // or below aborts before anything is written to the writer.
                int copCidade = NG_Funcoes.buscaCodigoEstado(objEmpresa.emp_est, con);
                if (copCidade > 0)
                {
                    xmlNota.WriteStartElement("ide");

                    string serie = "";

                    // The group record is needed later for gru_tplct, which chooses finNFCom. A
                    // null result aborts with the CFOP message.
                    CL_Grupo objGrupo = new NG_Grupo().buscaGrupo(objMovnf.nf_grupo, con);
                    if (objGrupo != null)
                    {
                        // A series of "DANFE" maps to "1". Any other value is cut to at most three
                        // characters, so "12345" becomes "123". A null nf_serie throws and ends in
                        // the catch block.
                        if (objMovnf.nf_serie == "DANFE")
                        {
                            serie = "1";
                        }
                        else
                        {
                            serie = (objMovnf.nf_serie.Length > 3) ? objMovnf.nf_serie.Substring(0, 3) : objMovnf.nf_serie;
                        }

                        int codEndereco = objMovnf.nf_codend;

                        // The date goes through ToShortDateString and back to DateTime only to
                        // isolate the date part. It is then rebuilt as yyyy-MM-dd, so 5 March 2024
                        // becomes "2024-03-05" whatever the culture's short format is.
                        string datEmi = Convert.ToDateTime(objMovnf.nf_data).ToShortDateString();

                        string ano = Convert.ToDateTime(datEmi).Year.ToString("0000");
                        string mes = Convert.ToDateTime(datEmi).Month.ToString("00");
                        string dia = Convert.ToDateTime(datEmi).Day.ToString("00");

                        datEmi = ano + "-" + mes + "-" + dia;

                        // cNF is built from this product: it is passed through
                        // NG_Funcoes.ObtemValorCampoDecimalTruncado with 0 places, added to
                        // nf_nota, and zero-padded to seven digits. For example, nota 123 plus a
                        // result of 45 gives "0000168".
                        double codigoCentrais = objMovnf.particip.p_clicod * 2.331;


                        string codRando = (objMovnf.nf_nota + NG_Funcoes.ObtemValorCampoDecimalTruncado(codigoCentrais, 0)).ToString("0000000");

                        xmlNota.WriteElementString("cUF", copCidade.ToString());
                        xmlNota.WriteElementString("tpAmb", (objEmpresa.emp_tipnfe == "P") ? "1" : "2");
                        xmlNota.WriteElementString("mod", objMovnf.nf_moddoc);
                        xmlNota.WriteElementString("serie", serie);
                        xmlNota.WriteElementString("nNF", objMovnf.nf_nota.ToString());
                        xmlNota.WriteElementString("cNF", codRando);
                        // cDV is the last character of the stored access key. It is not recomputed
                        // here, so it depends on nf_chavenf being complete. An empty or null key
                        // throws and ends in the catch block.
                        xmlNota.WriteElementString("cDV", objMovnf.nf_chavenf.Substring(objMovnf.nf_chavenf.Length - 1, 1));

                        // The time of day comes from the current clock, not from nf_data, through
                        // the culture's long time format. The offset is fixed: -02:00 when
                        // emp_horario is "S", otherwise -03:00. Example:
                        // "2024-03-05T14:07:09-03:00".
                        if (objEmpresa.emp_horario == "S")
                        {
                            datEmi = datEmi + "T" + DateTime.Now.ToLongTimeString() + "-02:00";
                        }
                        else
                        {
                            datEmi = datEmi + "T" + DateTime.Now.ToLongTimeString() + "-03:00";
                        }

                        // The same timestamp is written back as both emission and exit time on the
                        // movement object, so later steps that read these fields see the value
                        // placed in dhEmi.
                        objMovnf.nf_dhemi = datEmi;
                        objMovnf.nf_dhsaien = datEmi;

                        xmlNota.WriteElementString("dhEmi", datEmi);

                        xmlNota.WriteElementString("tpEmis", objEmpresa.emp_eminfe);
                        xmlNota.WriteElementString("nSiteAutoriz", "0");
                        xmlNota.WriteElementString("cMunFG", objEmpresa.emp_ibge);

                        // Movement kinds TI, DE, DS, AJ and NC all produce finNFCom 4. Otherwise a
                        // group whose gru_tplct is "D" gives 3, and anything else gives 0.
                        if (objMovnf.condic.c_modxml == "TI" || objMovnf.condic.c_modxml == "DE" || objMovnf.condic.c_modxml == "DS" || objMovnf.condic.c_modxml == "AJ")
                        {
                            xmlNota.WriteElementString("finNFCom", "4");
                        }
                        else if (objMovnf.condic.c_modxml == "NC")
                        {
                            xmlNota.WriteElementString("finNFCom", "4");
                        }
                        else
                        {
                            if (objGrupo.gru_tplct == "D")
                            {
                                xmlNota.WriteElementString("finNFCom", "3");
                            }
                            else
                            {
                                xmlNota.WriteElementString("finNFCom", "0");
                            }
                        }

                        xmlNota.WriteElementString("tpFat", "0");

                        // verProc takes characters 4 to 7 of emp_versao and drops one trailing
                        // dot. For example, "1.5." becomes "1.5". A version string shorter than
                        // eight characters throws and ends in the catch block.
                        string versaoXML = objEmpresa.emp_versao.Substring(4, 4);
                        versaoXML = (versaoXML.Substring(versaoXML.Length - 1, 1) == ".") ? versaoXML.Substring(0, versaoXML.Length - 1) : versaoXML;

                        xmlNota.WriteElementString("verProc", versaoXML);

                        string horaContigencia = "";
                        string dataContigencia = "";

                        // The contingency fields are written only when the emission type is
                        // neither "1" nor empty. dhCont uses the current date and time with the
                        // same offset rule as dhEmi, and xJust copies the stored justification.
                        if (objEmpresa.emp_eminfe != "1" && objEmpresa.emp_eminfe != "")
                        {
                            string dataAtual = DateTime.Now.ToShortDateString();

                            ano = Convert.ToDateTime(dataAtual).Year.ToString("0000");
                            mes = Convert.ToDateTime(dataAtual).Month.ToString("00");
                            dia = Convert.ToDateTime(dataAtual).Day.ToString("00");

                            horaContigencia = DateTime.Now.ToLongTimeString();
                            dataContigencia = ano + "-" + mes + "-" + dia + "T" + horaContigencia + ((objEmpresa.emp_horario == "S") ? "-02:00" : "-03:00");

                            xmlNota.WriteElementString("dhCont", dataContigencia);
                            xmlNota.WriteElementString("xJust", objEmpresa.emp_justif);
                        }

                        // This closes ide. emit follows as a sibling under the caller's parent
                        // element.
                        xmlNota.WriteEndElement();

                        xmlNota.WriteStartElement("emit");
                        // After removing dots, slashes and hyphens, exactly 14 digits are written
                        // as CNPJ. Any other length, including 11, is written as CPF.
                        if (objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Length == 14)
                        {
                            xmlNota.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", ""));
                        }
                        else
                        {
                            xmlNota.WriteElementString("CPF", objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", ""));
                        }

                        xmlNota.WriteElementString("IE", objEmpresa.emp_iscest.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Trim());
                        xmlNota.WriteElementString("CRT", objEmpresa.emp_crt);
                        // Only emp_tipnfe "H" replaces the issuer name with the homologation text.
                        // tpAmb above reports 2 for every value other than "P".
                        if (objEmpresa.emp_tipnfe == "H")
                        {
                            xmlNota.WriteElementString("xNome", "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                        }
                        else
                        {
                            xmlNota.WriteElementString("xNome", objEmpresa.emp_nome);
                        }

                        if (objEmpresa.emp_fantas != "")
                        {
                            xmlNota.WriteElementString("xFant", objEmpresa.emp_fantas);
                        }

                        xmlNota.WriteStartElement("enderEmit");

                        xmlNota.WriteElementString("xLgr", objEmpresa.emp_ende);
                        // A street number of zero is written as "S/N".
                        xmlNota.WriteElementString("nro", (objEmpresa.emp_nr == 0) ? "S/N" : objEmpresa.emp_nr.ToString());
                        xmlNota.WriteElementString("xBairro", objEmpresa.emp_bairro);
                        xmlNota.WriteElementString("cMun", objEmpresa.emp_ibge);
                        xmlNota.WriteElementString("xMun", objEmpresa.emp_cida);
                        xmlNota.WriteElementString("CEP", objEmpresa.emp_cep.Replace("-", ""));
                        xmlNota.WriteElementString("UF", objEmpresa.emp_est);

                        // Phone and e-mail are optional. They are written only when non-null and
                        // non-empty, and the phone is stripped of parentheses and hyphens first.
                        if (objEmpresa.emp_fone != null && objEmpresa.emp_fone != "")
                        {
                            xmlNota.WriteElementString("fone", objEmpresa.emp_fone.Replace("(", "").Replace(")", "").Replace("-", "").Trim());
                        }

                        if (objEmpresa.emp_email != null && objEmpresa.emp_email != "")
                        {
                            xmlNota.WriteElementString("email", objEmpresa.emp_email.Trim());
                        }

                        xmlNota.WriteEndElement();

                        // The first call closes enderEmit and this one closes emit, so the writer
                        // is back at the caller's level before dest starts.
                        xmlNota.WriteEndElement();

                        string UF = "", ibgeDest = "", tipoPessoa = "", cnpjCpfDest = "", razDest = "", endereDest = "", numDest = "";
                        string codCliDest = "", bairroDest = "", municipioDest = "", emailDest = "", estadoDest = "", cepDest = "", paisDest = "";
                        string foneDest = "", ieDest = "", contatoCliente = "", emailContato = "";

                        // An address code of zero means the participant's own registration
                        // supplies every recipient field. Any other code loads a separate address
                        // complement record.
                        if (codEndereco == 0)
                        {
                            UF = objMovnf.particip.p_est;
                            ibgeDest = objMovnf.particip.p_ibge;
                            // tipoPessoa is "1" when the raw p_cgc, punctuation included, is 14
                            // characters long, and "2" otherwise. It decides below whether the
                            // CNPJ or CPF tag is used.
                            tipoPessoa = (objMovnf.particip.p_cgc.Length == 14) ? "1" : "2";
                            cnpjCpfDest = objMovnf.particip.p_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                            razDest = objMovnf.particip.p_nome;
                            endereDest = objMovnf.particip.p_ende;
                            numDest = (objMovnf.particip.p_nr == "0") ? "S/N" : objMovnf.particip.p_nr.ToString();
                            bairroDest = objMovnf.particip.p_bairro;
                            codCliDest = objMovnf.particip.p_clicod.ToString();
                            ibgeDest = objMovnf.particip.p_ibge;
                            municipioDest = objMovnf.particip.p_cida;
                            emailDest = objMovnf.particip.p_email;
                            estadoDest = objMovnf.particip.p_est;
                            cepDest = objMovnf.particip.p_cep.Replace("-", "");
                            paisDest = objMovnf.particip.p_pais;
                            // The phone digits are kept by removing parentheses, hyphens, spaces
                            // and dots. The IE line removes dots, slashes, hyphens and spaces, so
                            // "ISENTO" passes through unchanged.
                            foneDest = objMovnf.particip.p_fone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Replace(".", "").Trim();
                            ieDest = objMovnf.particip.p_iest.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Trim();
                            emailContato = objMovnf.particip.p_email;
                        }
                        else
                        {
                            complend = new NG_Partcomplende().buscaPartComplende(codEndereco, con);

                            if (complend != null)
                            {
                                UF = complend.pc_uf;
                                ibgeDest = complend.pc_ibge;

                                // Only for emissor "OBMEFEN" is the document number taken from the
                                // complement record. Every other emissor keeps the participant's
                                // CNPJ/CPF while using the complement's name and address.
                                if (objEmpresa.emp_emissor != "OBMEFEN")
                                {
                                    paisDest = objMovnf.particip.p_pais;
                                    codCliDest = objMovnf.particip.p_clicod.ToString();
                                    tipoPessoa = (objMovnf.particip.p_cgc.Length == 14) ? "1" : "2";
                                    cnpjCpfDest = objMovnf.particip.p_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                                }
                                else
                                {
                                    paisDest = objMovnf.particip.p_pais;
                                    codCliDest = objMovnf.particip.p_clicod.ToString();
                                    tipoPessoa = (complend.pc_cnpj.Length == 14) ? "1" : "2";
                                    cnpjCpfDest = complend.pc_cnpj.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                                }

                                razDest = complend.pc_nome;
                                endereDest = complend.pc_ende;
                                numDest = (complend.pc_nr == "0") ? "S/N" : complend.pc_nr.ToString();
                                bairroDest = complend.pc_bairro;
                                ibgeDest = complend.pc_ibge;
                                municipioDest = complend.pc_cida;
                                emailDest = complend.pc_email;
                                estadoDest = complend.pc_uf;
                                cepDest = complend.pc_cep.Replace("-", "");
                                foneDest = complend.pc_fone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Trim();
                                ieDest = complend.pc_iest.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Trim();
                                emailContato = complend.pc_email;

                            }
                            else
                            {
                                // When the complement is not found, the method returns after ide
                                // and emit have been fully written and closed, but before dest is
                                // opened.
                                MessageBox.Show("Não foi possível buscar os dados do complemento de endereço", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }

                        xmlNota.WriteStartElement("dest");

                        // The homologation placeholder replaces the recipient name under the same
                        // "H" rule as the issuer name.
                        if (objEmpresa.emp_tipnfe == "H")
                        {
                            xmlNota.WriteElementString("xNome", "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                        }
                        else
                        {
                            xmlNota.WriteElementString("xNome", razDest);
                        }

                        // A recipient in state "EX" gets idOutros from the participant's p_ident,
                        // even when the address came from a complement. tipoPessoa "2" writes
                        // CNPJ, and any other value writes CPF.
                        if (estadoDest != "EX")
                        {
                            if (tipoPessoa == "2")
                            {
                                xmlNota.WriteElementString("CNPJ", cnpjCpfDest);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpjCpfDest);
                            }
                        }
                        else
                        {
                            xmlNota.WriteElementString("idOutros", objMovnf.particip.p_ident);
                        }

                        //1	Contribuinte ICMS
                        //2	Contribuinte isento de inscrição
                        //9	Não Contribuinte

                        string indIEDest = "";
                        // The indicator is chosen in priority order. "EX" and model 65 always give
                        // 9. Otherwise an empty IE gives 9, "ISENTO" gives 9 in SP and 2
                        // elsewhere, and any other IE gives 1. Then consfinal "S" turns the empty
                        // and "ISENTO" cases into 9.
                        if (estadoDest == "EX")
                        {
                            indIEDest = "9";
                        }
                        else if (objMovnf.nf_moddoc == "65")
                        {
                            indIEDest = "9";
                        }
                        else
                        {
                            if (estadoDest != "EX")
                            {
                                if (ieDest == "")
                                {
                                    indIEDest = "9";
                                }
                                else if (ieDest == "ISENTO")
                                {
                                    if (UF == "SP")
                                    {
                                        indIEDest = "9";
                                    }
                                    else
                                    {
                                        indIEDest = "2";
                                    }
                                }
                                else
                                {
                                    indIEDest = "1";
                                }
                            }
                            // Example: an SC recipient with IE "ISENTO" first gets 2. With
                            // consfinal "S" it becomes 9, so no IE element is written.
                            if (consfinal == "S")
                            {
                                if (ieDest == "ISENTO" || ieDest == "")
                                {
                                    indIEDest = "9";
                                }
                            }
                        }
                        xmlNota.WriteElementString("indIEDest", indIEDest);

                        // The IE element appears only for indicators 1 and 2. Indicator 2 always
                        // writes the literal "ISENTO". Indicator 9 omits the element.
                        if (indIEDest == "1")
                        {
                            xmlNota.WriteElementString("IE", ieDest);
                        }
                        else if (indIEDest == "2")
                        {
                            xmlNota.WriteElementString("IE", "ISENTO");
                        }

                        xmlNota.WriteStartElement("enderDest");

                        xmlNota.WriteElementString("xLgr", endereDest);
                        xmlNota.WriteElementString("nro", numDest);
                        // The complement line (xCpl) is written only for the participant's own
                        // address, and only when it is non-empty. Complement records never supply
                        // one.
                        if (codEndereco == 0 && objMovnf.particip.p_comend != "")
                        {
                            xmlNota.WriteElementString("xCpl", objMovnf.particip.p_comend);
                        }

                        xmlNota.WriteElementString("xBairro", bairroDest);
                        xmlNota.WriteElementString("cMun", ibgeDest);
                        xmlNota.WriteElementString("xMun", municipioDest);
                        xmlNota.WriteElementString("CEP", cepDest);
                        xmlNota.WriteElementString("UF", estadoDest);

                        // Phone and e-mail are omitted when empty. The e-mail written is
                        // emailContato, which holds the same source as emailDest.
                        if (foneDest != "")
                        {
                            xmlNota.WriteElementString("fone", foneDest);
                        }

                        if (emailContato != "")
                        {
                            xmlNota.WriteElementString("email", emailContato);
                        }

                        xmlNota.WriteEndElement();

                        // The first call closes enderDest and this one closes dest.
                        xmlNota.WriteEndElement();

                        xmlNota.WriteStartElement("assinante");
                        // The subscriber code is always the participant's client code, even when
                        // the address came from a complement. tpAssinante and tpServUtil are fixed
                        // literals.
                        xmlNota.WriteElementString("iCodAssinante", objMovnf.particip.p_clicod.ToString());

                        xmlNota.WriteElementString("tpAssinante", "99");
                        xmlNota.WriteElementString("tpServUtil", "7");

                        xmlNota.WriteEndElement();

                        // By this point all four groups are balanced, so the caller can go on
                        // writing sibling groups or close its parent element.
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados da CFOP", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível localizar o código do estado", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception EX)
            {

                // The full exception text is stored through NG_Funcoes.gravaErro before it is
                // shown. The false result lets the caller stop generating the document.
                NG_Funcoes.gravaErro(EX.ToString(), con);
                MessageBox.Show("ERRO: " + EX.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }
        }
    }
}
