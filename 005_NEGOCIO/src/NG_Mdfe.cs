/*
 * Builds the XML body of MDF-e cargo manifests and of their close and cancel events, and follows
 * each operation's outcome by polling reply files that another process writes under the company's
 * folder. The three generators write into an XmlTextWriter the caller supplies. They read the
 * manifest and the issuing company, and they query CT-e, participant, receivable and bank records
 * through the connection string. A failed lookup or an exception shows a message box and returns
 * null. buscaRetornoValidar handles a validation stage and a sending stage, picked by its pasta
 * argument: it waits in one-second steps, bounded by the company's p_tempoesp parameter, parses
 * status codes from the replies, deletes the files it consumes and writes protocol data back
 * through the BANCO layer, while the other methods pass straight through to BANCO.DB_Mdfe.
 */
using BoletoNet;
using CLASSE;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace NEGOCIO
{
    /// <summary>
    /// Holds no fields, so instances carry no state and the instance wrappers can be created on
    /// demand; the static methods block the calling thread with sleeps and may show modal dialogs
    /// while they run.
    /// </summary>
    public class NG_Mdfe
    {
        /// <summary>
        /// Fetches one manifest identified by the pair of number and series and returns whatever
        /// the data layer produces, unchanged.
        /// </summary>
        public CL_Mdfe buscaMdfe(int m_codigo, string serie, string con)
        {
            return BANCO.DB_Mdfe.buscaMdfe(m_codigo, serie, con);
        }

        /// <summary>
        /// Chooses the persistence operation from the altera flag: 0 inserts, 1 updates, 2 deletes.
        /// The object first goes through NG_Funcoes.AtribuirValorPadrao and the returned object
        /// replaces the local reference, so the data layer receives that processed object for all
        /// three operations, a delete included.
        /// </summary>
        public static string gravaMdfe(CL_Mdfe objMdfe, int altera, string con)
        {
            objMdfe = NG_Funcoes.AtribuirValorPadrao(objMdfe);

            if (altera == 0)//INCLUIR
            {
                return BANCO.DB_Mdfe.cadastraMdfe(objMdfe, con);
            }
            else if (altera == 1)//ALTERAR
            {
                return BANCO.DB_Mdfe.alteraMdfe(objMdfe, con);
            }
            else if (altera == 2)//EXCLUIR
            {
                return BANCO.DB_Mdfe.excluiMdfe(objMdfe, con);
            }
            else
            {
                // An unknown flag, for example 3 or -1, ends here with this literal and makes no
                // data-layer call.
                return "ERRO";
            }
        }

        /// <summary>
        /// Writes a manifest's content in a fixed sequence: ide, emit, infModal, infDoc, optional
        /// seg blocks, optional prodPred, tot, autXML and optional infAdic. The method starts and
        /// ends each of these sections itself but never opens or closes an enclosing element, so
        /// the caller must have the parent open and must close it afterwards. On success it returns
        /// the same writer. When a lookup fails it returns null after showing a message, and the
        /// writer is left holding whatever partial elements were already written, so that output
        /// cannot be used as is.
        /// </summary>
        public static XmlTextWriter geraXmlMDFe(XmlTextWriter xmlMdfe, CL_Mdfe objMdfe, CL_Empresa objEmpresa, string con)
        {
            try
            {
                xmlMdfe.Formatting = System.Xml.Formatting.Indented;

                //<identificação do MDF-e>
                xmlMdfe.WriteStartElement("ide");

                // cUF takes the first two digits of the company's IBGE municipality code, which
                // are that code's state part; 3550308 gives 35. A code shorter than two characters
                // throws here and ends in the catch block.
                xmlMdfe.WriteElementString("cUF", objEmpresa.emp_ibge.Substring(0, 2));
                // Only the exact value "P" selects tpAmb 1, the production environment in the
                // MDF-e layout; any other value, empty included, selects 2. The same test is
                // repeated in both event generators.
                if (objEmpresa.emp_tipnfe == "P")
                {
                    xmlMdfe.WriteElementString("tpAmb", "1");
                }
                else
                {
                    xmlMdfe.WriteElementString("tpAmb", "2");
                }
                // Manifests of type "CTE" get tpEmit 1 and every other type gets 2. The same
                // m_tipomdfe test later decides between CT-e and NF-e document lists, and whether
                // contractor, payment and insurance sections are built at all.
                if (objMdfe.m_tipomdfe == "CTE")
                {
                    xmlMdfe.WriteElementString("tpEmit", "1");
                }
                else
                {
                    xmlMdfe.WriteElementString("tpEmit", "2");
                }
                // Model 58 is the MDF-e document model and modal 1 is road transport; the rest of
                // the method writes only the road (rodo) block, so these two values match what
                // follows.
                xmlMdfe.WriteElementString("mod", "58");
                xmlMdfe.WriteElementString("serie", objMdfe.m_serie);
                // nMDF is the plain number with no padding, while cMDF and cDV are copied as
                // stored; the method does not compare them against the access key in m_chave.
                xmlMdfe.WriteElementString("nMDF", objMdfe.m_codigo.ToString());
                xmlMdfe.WriteElementString("cMDF", objMdfe.m_codchav);
                xmlMdfe.WriteElementString("cDV", objMdfe.m_digito);
                xmlMdfe.WriteElementString("modal", "1");
                // dhEmi is assembled by hand as yyyy-MM-dd, then T, then the long time string,
                // then a fixed UTC offset. ToLongTimeString follows the current culture, so the
                // time part has the HH:mm:ss form only under cultures such as pt-BR. The offset
                // comes from emp_horario, with "S" giving -02:00 and any other value -03:00, and
                // not from the machine's time zone.
                string ano = DateTime.Now.Year.ToString("0000");
                string mes = DateTime.Now.Month.ToString("00");
                string dia = DateTime.Now.Day.ToString("00");
                string xsd1 = ano + "-" + mes + "-" + dia + "";
                if (objEmpresa.emp_horario == "S")
                {
                    xsd1 += "T" + DateTime.Now.ToLongTimeString() + "-02:00";
                }
                else
                {
                    xsd1 += "T" + DateTime.Now.ToLongTimeString() + "-03:00";
                }
                xmlMdfe.WriteElementString("dhEmi", xsd1);

                // An empty emp_eminfe or "1" writes tpEmis 1; any other stored value is copied
                // verbatim, so it must already be a valid tpEmis code.
                if (objEmpresa.emp_eminfe == "" || objEmpresa.emp_eminfe == "1")
                {
                    xmlMdfe.WriteElementString("tpEmis", "1");
                }
                else
                {
                    xmlMdfe.WriteElementString("tpEmis", objEmpresa.emp_eminfe);
                }
                xmlMdfe.WriteElementString("procEmi", "0");
                // verProc is the stored version text with every occurrence of "FAT " removed, so
                // "FAT ABC" becomes "ABC".
                xmlMdfe.WriteElementString("verProc", objEmpresa.emp_versao.Replace("FAT ", ""));
                xmlMdfe.WriteElementString("UFIni", objMdfe.m_ufini);
                xmlMdfe.WriteElementString("UFFim", objMdfe.m_uffim);

                // Only one loading municipality is written, taken from the manifest's initial IBGE
                // code and city name.
                xmlMdfe.WriteStartElement("infMunCarrega");
                xmlMdfe.WriteElementString("cMunCarrega", objMdfe.m_ibgeinic);
                xmlMdfe.WriteElementString("xMunCarrega", objMdfe.m_cidaini);
                xmlMdfe.WriteEndElement();
                // Up to fifteen transit states are written in field order, and null or empty slots
                // are skipped. For example, m_uf1 "PR", m_uf2 "" and m_uf3 "SC" yield two
                // infPercurso elements, PR then SC. Gaps are allowed because each slot is tested
                // on its own.
                if (objMdfe.m_uf1 != null && objMdfe.m_uf1 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf1);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf2 != null && objMdfe.m_uf2 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf2);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf3 != null && objMdfe.m_uf3 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf3);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf4 != null && objMdfe.m_uf4 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf4);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf5 != null && objMdfe.m_uf5 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf5);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf6 != null && objMdfe.m_uf6 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf6);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf7 != null && objMdfe.m_uf7 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf7);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf8 != null && objMdfe.m_uf8 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf8);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf9 != null && objMdfe.m_uf9 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf9);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf10 != null && objMdfe.m_uf10 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf10);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf11 != null && objMdfe.m_uf11 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf11);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf12 != null && objMdfe.m_uf12 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf12);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf13 != null && objMdfe.m_uf13 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf13);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf14 != null && objMdfe.m_uf14 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf14);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_uf15 != null && objMdfe.m_uf15 != "")
                {
                    xmlMdfe.WriteStartElement("infPercurso");
                    xmlMdfe.WriteElementString("UFPer", objMdfe.m_uf15);
                    xmlMdfe.WriteEndElement();
                }
                xmlMdfe.WriteEndElement();

                //<emissor do MDF-e>
                xmlMdfe.WriteStartElement("emit");
                // CNPJ and IE are stripped of dots, hyphens and slashes and then trimmed, so a
                // masked 11.222.333/0001-44 goes out as 11222333000144. IE is taken from
                // emp_iscest. A null field throws here and ends in the catch block.
                xmlMdfe.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                xmlMdfe.WriteElementString("IE", objEmpresa.emp_iscest.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                xmlMdfe.WriteElementString("xNome", objEmpresa.emp_nome);
                xmlMdfe.WriteElementString("xFant", objEmpresa.emp_fantas);

                xmlMdfe.WriteStartElement("enderEmit");
                xmlMdfe.WriteElementString("xLgr", objEmpresa.emp_ende);
                xmlMdfe.WriteElementString("nro", objEmpresa.emp_nr.ToString());
                xmlMdfe.WriteElementString("xBairro", objEmpresa.emp_bairro);
                xmlMdfe.WriteElementString("cMun", objEmpresa.emp_ibge);
                xmlMdfe.WriteElementString("xMun", objEmpresa.emp_cida);
                // CEP drops only hyphens and surrounding spaces; any dots stay in.
                xmlMdfe.WriteElementString("CEP", objEmpresa.emp_cep.Replace("-", "").Trim());
                xmlMdfe.WriteElementString("UF", objEmpresa.emp_est);
                // The stripped phone is computed twice, once for the emptiness test and once for
                // the value. The element is skipped when nothing remains, for example when the
                // field holds only "--" or spaces.
                if (objEmpresa.emp_fone.Replace(".", "").Replace("-", "").Replace("/", "").Trim() != "")
                {
                    xmlMdfe.WriteElementString("fone", objEmpresa.emp_fone.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                }
                // The first end closes enderEmit and the second closes emit.
                xmlMdfe.WriteEndElement();
                xmlMdfe.WriteEndElement();

                //<informação do modal>
                xmlMdfe.WriteStartElement("infModal");
                // versaoModal is written as the fixed text 3.00 whatever the company settings are.
                xmlMdfe.WriteAttributeString("versaoModal", "3.00");
                xmlMdfe.WriteStartElement("rodo");
                // infANTT is written only when m_rntrc is non-empty. The contractor and payment
                // data are nested inside it, so a manifest without an RNTRC carries neither.
                if (objMdfe.m_rntrc != "")
                {
                    xmlMdfe.WriteStartElement("infANTT");
                    xmlMdfe.WriteElementString("RNTRC", objMdfe.m_rntrc);

                    // contratantes accumulates every contractor document already written, joined
                    // with ", ". A substring test against it keeps duplicate infContratante
                    // entries out when several CT-e share the same taker.
                    string contratantes = "";
                    if (objMdfe.m_tipomdfe == "CTE")
                    {
                        // Each CT-e is looked up again by its key, and the same lookup is repeated
                        // for insurance below and once more for payment when there is a single
                        // CT-e. A manifest with n CT-e therefore makes at least 2n CT-e queries,
                        // plus the participant queries.
                        foreach (CL_Movmdfe nota in objMdfe.notas)
                        {
                            CL_Conhec conhec = new NG_Conhec().buscaConhec(0, 0, nota.mv_chave, con);
                            if (conhec != null)
                            {
                                string cnpjCont = "";
                                // cn_tptoma chooses whose document stands for the contractor: "0"
                                // uses the sender participant, "1" the issuing company itself, and
                                // "2" or "3" the recipient participant. Any other value leaves
                                // cnpjCont empty.
                                if (conhec.cn_tptoma == "0")
                                {
                                    conhec.remetente = new NG_Particip().buscaParticip(conhec.cn_remet.ToString(), con);
                                    if (conhec.remetente != null)
                                    {
                                        cnpjCont = conhec.remetente.p_cgc;
                                    }
                                    else
                                    {
                                        // A participant that cannot be loaded aborts the whole
                                        // XML: the message names the participant code and null is
                                        // returned with the writer left mid-element.
                                        MessageBox.Show("Não foi possível buscar os dados do remetente. " + conhec.cn_remet, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return null;
                                    }
                                }
                                else if (conhec.cn_tptoma == "1")
                                {
                                    cnpjCont = objEmpresa.emp_cgc;
                                }
                                else if (conhec.cn_tptoma == "2" || conhec.cn_tptoma == "3")
                                {
                                    conhec.destinatario = new NG_Particip().buscaParticip(conhec.cn_destin.ToString(), con);
                                    if (conhec.destinatario != null)
                                    {
                                        cnpjCont = conhec.destinatario.p_cgc;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível buscar os dados do destinatario. " + conhec.cn_destin, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return null;
                                    }
                                }

                                // An empty string is contained in any string, so a CT-e whose
                                // cn_tptoma matches no branch writes no contractor. A repeated
                                // document, such as the same sender on two CT-e, is written only
                                // once because its text is already in contratantes.
                                if (!contratantes.Contains(cnpjCont))
                                {
                                    contratantes = contratantes + ", " + cnpjCont;
                                    xmlMdfe.WriteStartElement("infContratante");
                                    // The length test runs on the raw value before punctuation is
                                    // removed. A masked CPF such as 111.222.333-44 has 14
                                    // characters and goes out as CPF; a masked CNPJ has 18
                                    // characters and goes out as CNPJ.
                                    if (cnpjCont.Length == 14)
                                    {
                                        xmlMdfe.WriteElementString("CPF", cnpjCont.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                                    }
                                    else
                                    {
                                        xmlMdfe.WriteElementString("CNPJ", cnpjCont.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                                    }
                                    xmlMdfe.WriteEndElement();
                                }
                            }
                            else
                            {
                                // An unknown CT-e key stops the XML at the first key that is
                                // missing; contractor elements already written for earlier keys
                                // stay in the writer.
                                MessageBox.Show("Não foi possível buscar os dados do conhecimento: " + nota.mv_chave, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return null;
                            }
                        }

                        // Payment data (infPag) is produced only when the manifest carries exactly
                        // one CT-e, and that CT-e is loaded again for it. With two or more CT-e,
                        // or none, the block is left out entirely.
                        if (objMdfe.notas.Count == 1)
                        {
                            CL_Conhec conhec = new NG_Conhec().buscaConhec(0, 0, objMdfe.notas[0].mv_chave, con);

                            if (conhec != null)
                            {
                                xmlMdfe.WriteStartElement("infPag");
                                string nomeFrete = "";
                                string cpfCnpjFrete = "";
                                int codFrete = 0;

                                // The payer is chosen by cn_tipofre, a different field from the
                                // cn_tptoma used for contractors: "0" is the sender, "1" the
                                // issuing company, and "2" or "3" the recipient. codFrete stays 0
                                // when the company pays and for any value that matches no branch;
                                // in the unmatched case nomeFrete and cpfCnpjFrete also stay
                                // empty.
                                if (conhec.cn_tipofre == "0")
                                {
                                    conhec.remetente = new NG_Particip().buscaParticip(conhec.cn_remet.ToString(), con);
                                    if (conhec.remetente != null)
                                    {
                                        codFrete = conhec.cn_remet;
                                        cpfCnpjFrete = conhec.remetente.p_cgc;
                                        nomeFrete = conhec.remetente.p_nome;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível buscar os dados do remetente. " + conhec.cn_remet, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return null;
                                    }
                                }
                                else if (conhec.cn_tipofre == "1")
                                {
                                    cpfCnpjFrete = objEmpresa.emp_cgc;
                                    nomeFrete = objEmpresa.emp_nome;
                                }
                                else if (conhec.cn_tipofre == "2" || conhec.cn_tipofre == "3")
                                {
                                    conhec.destinatario = new NG_Particip().buscaParticip(conhec.cn_destin.ToString(), con);
                                    if (conhec.destinatario != null)
                                    {
                                        codFrete = conhec.cn_destin;
                                        cpfCnpjFrete = conhec.destinatario.p_cgc;
                                        nomeFrete = conhec.destinatario.p_nome;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível buscar os dados do destinatario. " + conhec.cn_destin, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return null;
                                    }
                                }
                                xmlMdfe.WriteElementString("xNome", nomeFrete);
                                // The CPF/CNPJ choice follows the same length rule as for
                                // contractors. An empty document, left by an unmatched cn_tipofre,
                                // has length 0 and is written as an empty CNPJ element.
                                if (cpfCnpjFrete.Length == 14)
                                {
                                    xmlMdfe.WriteElementString("CPF", cpfCnpjFrete.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                                }
                                else
                                {
                                    xmlMdfe.WriteElementString("CNPJ", cpfCnpjFrete.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                                }

                                // A single component of type 99, labelled FRETE, carries the full
                                // CT-e total, and vContrato repeats the same amount, so the two
                                // always agree.
                                xmlMdfe.WriteStartElement("Comp");
                                xmlMdfe.WriteElementString("tpComp", "99");
                                // F2 gives two decimals with no thousands separators, and the swap
                                // turns a culture's decimal comma into a dot: 1234.5 under pt-BR
                                // formats as "1234,50" and is written as "1234.50".
                                xmlMdfe.WriteElementString("vComp", conhec.cn_total.ToString("F2").Replace(",", "."));
                                xmlMdfe.WriteElementString("xComp", "FRETE");
                                xmlMdfe.WriteEndElement();

                                xmlMdfe.WriteElementString("vContrato", conhec.cn_total.ToString("F2").Replace(",", "."));
                                // cn_forpgt "0" writes indPag 0 with no instalments. Any other
                                // value writes indPag 1, a zero advance and one infPrazo for each
                                // receivable found.
                                if (conhec.cn_forpgt == "0")
                                {
                                    xmlMdfe.WriteElementString("indPag", "0");
                                }
                                else
                                {
                                    xmlMdfe.WriteElementString("indPag", "1");
                                    xmlMdfe.WriteElementString("vAdiant", "0.00");
                                    // Receivables are selected by a WHERE clause built from the
                                    // CT-e's duplicate code and codFrete. When the company pays,
                                    // codFrete is 0, so the filter asks for dup_codcli=0. If the
                                    // query returns null, no infPrazo is written, but indPag 1 and
                                    // vAdiant are already in place.
                                    string filtro = "WHERE dup_cod=" + conhec.cn_duplic + " AND dup_codcli=" + codFrete;
                                    List<CL_Duprec> duprec = new NG_Duprec().buscaDuprec(filtro, con);
                                    if (duprec != null)
                                    {
                                        foreach (CL_Duprec dup in duprec)
                                        {
                                            xmlMdfe.WriteStartElement("infPrazo");
                                            // nParcela is zero-padded to three digits, so
                                            // instalment 1 becomes 001, and dVenc uses the
                                            // yyyy-MM-dd form.
                                            xmlMdfe.WriteElementString("nParcela", dup.dup_parc.ToString("000"));
                                            xmlMdfe.WriteElementString("dVenc", dup.dup_vcto.ToString("yyyy-MM-dd"));
                                            xmlMdfe.WriteElementString("vParcela", dup.dup_valor.ToString("F2").Replace(",", "."));
                                            xmlMdfe.WriteEndElement();
                                        }
                                    }
                                }

                                // A positive cn_banco writes the bank record's number and agency.
                                // Zero or a negative value writes the PIX key instead, even when
                                // cn_pix is empty. A bank record that cannot be loaded aborts with
                                // null.
                                if (conhec.cn_banco > 0)
                                {
                                    CL_Bancos banco = new NG_Bancos().buscaBanco(conhec.cn_banco, "CODIGO", "", con);
                                    if (banco != null)
                                    {
                                        xmlMdfe.WriteStartElement("infBanc");
                                        xmlMdfe.WriteElementString("codBanco", banco.bco_numero.ToString());
                                        xmlMdfe.WriteElementString("codAgencia", banco.bco_agenc.ToString());
                                        xmlMdfe.WriteEndElement();
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível buscar os dados do banco", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return null;
                                    }
                                }
                                else
                                {
                                    xmlMdfe.WriteStartElement("infBanc");
                                    xmlMdfe.WriteElementString("PIX", conhec.cn_pix);
                                    xmlMdfe.WriteEndElement();
                                }

                                xmlMdfe.WriteEndElement();
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar os dados do conhecimento para identificar pagamento do frete. ", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // If the CT-e cannot be reloaded for payment, the whole XML is
                                // aborted, even though the same key was just found in the
                                // contractor loop.
                                return null;
                            }
                        }
                    }

                    // Closes infANTT for both manifest types; for manifests not of type CTE it
                    // contains only the RNTRC.
                    xmlMdfe.WriteEndElement();
                }

                // veicTracao stays open through condutor, tpRod, tpCar and UF and is closed below.
                // capKG is left out when m_capac1 is zero, while tara is always written, even as
                // 0.
                xmlMdfe.WriteStartElement("veicTracao");
                xmlMdfe.WriteElementString("placa", objMdfe.m_placa1.Replace("-", "").Trim());
                xmlMdfe.WriteElementString("tara", objMdfe.m_tara.ToString());
                if (objMdfe.m_capac1 != 0)
                {
                    xmlMdfe.WriteElementString("capKG", objMdfe.m_capac1.ToString());
                }

                objMdfe.m_propri = "";

                xmlMdfe.WriteStartElement("condutor");
                xmlMdfe.WriteElementString("xNome", objMdfe.m_motoris);
                // The driver's CPF is stripped of punctuation; exactly one condutor element is
                // written.
                xmlMdfe.WriteElementString("CPF", objMdfe.m_cpfmotor.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                xmlMdfe.WriteEndElement();

                xmlMdfe.WriteElementString("tpRod", objMdfe.m_tiporoda);
                xmlMdfe.WriteElementString("tpCar", objMdfe.m_tipocarr);
                xmlMdfe.WriteElementString("UF", objMdfe.m_ufveic1);
                xmlMdfe.WriteEndElement();

                // Trailers two and three are optional, and each is detected by a plate that is
                // non-blank once hyphens are removed. Both reuse the tractor's m_tipocarr body
                // type; only their plate, tare, capacity and UF come from their own fields. A null
                // m_placa2 or m_placa3 throws and ends in the catch block.
                if (objMdfe.m_placa2.Replace("-", "").Trim() != "")
                {
                    xmlMdfe.WriteStartElement("veicReboque");
                    xmlMdfe.WriteElementString("placa", objMdfe.m_placa2.Replace("-", "").Trim());
                    xmlMdfe.WriteElementString("tara", objMdfe.m_tara2.ToString());
                    if (objMdfe.m_capac2 != 0)
                    {
                        xmlMdfe.WriteElementString("capKG", objMdfe.m_capac2.ToString());
                    }
                    xmlMdfe.WriteElementString("tpCar", objMdfe.m_tipocarr);
                    xmlMdfe.WriteElementString("UF", objMdfe.m_ufveic2);
                    xmlMdfe.WriteEndElement();
                }
                if (objMdfe.m_placa3.Replace("-", "").Trim() != "")
                {
                    xmlMdfe.WriteStartElement("veicReboque");
                    xmlMdfe.WriteElementString("placa", objMdfe.m_placa3.Replace("-", "").Trim());
                    xmlMdfe.WriteElementString("tara", objMdfe.m_tara3.ToString());
                    if (objMdfe.m_capac3 != 0)
                    {
                        xmlMdfe.WriteElementString("capKG", objMdfe.m_capac3.ToString());
                    }
                    xmlMdfe.WriteElementString("tpCar", objMdfe.m_tipocarr);
                    xmlMdfe.WriteElementString("UF", objMdfe.m_ufveic3);
                    xmlMdfe.WriteEndElement();
                }
                // These two ends close rodo and then infModal.
                xmlMdfe.WriteEndElement();
                xmlMdfe.WriteEndElement();

                // infDoc always holds exactly one infMunDescarga, for the final municipality, and
                // every document of the manifest is listed under it.
                xmlMdfe.WriteStartElement("infDoc");
                if (objMdfe.m_tipomdfe == "CTE")
                {
                    xmlMdfe.WriteStartElement("infMunDescarga");
                    xmlMdfe.WriteElementString("cMunDescarga", objMdfe.m_ibgefim);
                    xmlMdfe.WriteElementString("xMunDescarga", objMdfe.m_cidafim);
                    // For CT-e manifests each stored key is written as chCTe with no further
                    // detail.
                    foreach (CL_Movmdfe nota in objMdfe.notas)
                    {
                        xmlMdfe.WriteStartElement("infCTe");
                        xmlMdfe.WriteElementString("chCTe", nota.mv_chave);
                        xmlMdfe.WriteEndElement();
                    }

                    xmlMdfe.WriteEndElement();
                }
                else
                {
                    //LOCAL DE DESCARGA
                    xmlMdfe.WriteStartElement("infMunDescarga");
                    xmlMdfe.WriteElementString("cMunDescarga", objMdfe.m_ibgefim);
                    xmlMdfe.WriteElementString("xMunDescarga", objMdfe.m_cidafim);
                    // Each NF-e key gets its own infNFe. When m_idunid is set, the same transport
                    // unit, cargo unit and seal data are repeated inside every one of them.
                    // infUnidCarga needs both m_idunid and m_idundcar, and a seal needs both of
                    // those plus a non-empty m_lacre.
                    foreach (CL_Movmdfe nota in objMdfe.notas)
                    {
                        xmlMdfe.WriteStartElement("infNFe");
                        xmlMdfe.WriteElementString("chNFe", nota.mv_chave);
                        if (objMdfe.m_idunid != null && objMdfe.m_idunid != "")
                        {
                            xmlMdfe.WriteStartElement("infUnidTransp");
                            xmlMdfe.WriteElementString("idUnidTransp", objMdfe.m_idunid);
                            if (objMdfe.m_idundcar != null && objMdfe.m_idundcar != "")
                            {
                                xmlMdfe.WriteStartElement("infUnidCarga");
                                xmlMdfe.WriteElementString("tpUnidCarga", objMdfe.m_tpundcar);
                                xmlMdfe.WriteElementString("idUnidCarga", objMdfe.m_idundcar);
                                if (objMdfe.m_lacre != "")
                                {
                                    xmlMdfe.WriteStartElement("lacUnidCarga");
                                    xmlMdfe.WriteElementString("nLacre", objMdfe.m_lacre);
                                    xmlMdfe.WriteEndElement();
                                }
                                xmlMdfe.WriteEndElement();
                            }
                            xmlMdfe.WriteEndElement();
                        }
                        xmlMdfe.WriteEndElement();
                    }
                    xmlMdfe.WriteEndElement();
                }
                xmlMdfe.WriteEndElement();

                // Insurance is written as one seg element per CT-e, in the order of objMdfe.notas,
                // each built from a fresh lookup of that CT-e. The responsible party in infResp
                // uses the same cn_tptoma selection as the contractors, but duplicates are not
                // filtered here.
                if (objMdfe.m_tipomdfe == "CTE")
                {
                    foreach (CL_Movmdfe nota in objMdfe.notas)
                    {
                        CL_Conhec conhec = new NG_Conhec().buscaConhec(0, 0, nota.mv_chave, con);
                        if (conhec != null)
                        {
                            xmlMdfe.WriteStartElement("seg");
                            xmlMdfe.WriteStartElement("infResp");
                            // respSeg is 1 only when cn_rspseg is "4"; every other stored value,
                            // empty included, becomes 2.
                            xmlMdfe.WriteElementString("respSeg", conhec.cn_rspseg == "4" ? "1" : "2");
                            string cnpjCont = "";
                            if (conhec.cn_tptoma == "0")
                            {
                                conhec.remetente = new NG_Particip().buscaParticip(conhec.cn_remet.ToString(), con);
                                if (conhec.remetente != null)
                                {
                                    cnpjCont = conhec.remetente.p_cgc;
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os dados do remetente. " + conhec.cn_remet, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return null;
                                }
                            }
                            else if (conhec.cn_tptoma == "1")
                            {
                                cnpjCont = objEmpresa.emp_cgc;
                            }
                            else if (conhec.cn_tptoma == "2" || conhec.cn_tptoma == "3")
                            {
                                conhec.destinatario = new NG_Particip().buscaParticip(conhec.cn_destin.ToString(), con);
                                if (conhec.destinatario != null)
                                {
                                    cnpjCont = conhec.destinatario.p_cgc;
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os dados do destinatario. " + conhec.cn_destin, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return null;
                                }
                            }
                            if (cnpjCont.Length == 14)
                            {
                                xmlMdfe.WriteElementString("CPF", cnpjCont.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                            }
                            else
                            {
                                xmlMdfe.WriteElementString("CNPJ", cnpjCont.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                            }
                            xmlMdfe.WriteEndElement();
                            // Insurer data is written only when cn_codseg is non-zero, and the
                            // insurer participant must then exist or the method aborts. nApol and
                            // nAver are written only in this case, after infSeg and inside the
                            // same seg.
                            if (conhec.cn_codseg != 0)
                            {
                                xmlMdfe.WriteStartElement("infSeg");
                                xmlMdfe.WriteElementString("xSeg", conhec.cn_ciaseg);
                                conhec.seguradora = new NG_Particip().buscaParticip(conhec.cn_codseg.ToString(), con);
                                if (conhec.seguradora != null)
                                {
                                    xmlMdfe.WriteElementString("CNPJ", conhec.seguradora.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os dados da seguradora. " + conhec.cn_codseg, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return null;
                                }
                                xmlMdfe.WriteEndElement();
                                xmlMdfe.WriteElementString("nApol", conhec.cn_apolice);
                                xmlMdfe.WriteElementString("nAver", conhec.cn_averb);
                            }
                            xmlMdfe.WriteEndElement();
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar os dados do conhecimento: " + nota.mv_chave, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return null;
                        }
                    }
                }

                // prodPred is written only when a product record is attached. infLotacao is always
                // opened inside it, but its CEP children appear only for the loading or unloading
                // participants that are present, so with neither participant it has no children.
                if (objMdfe.est != null)
                {
                    xmlMdfe.WriteStartElement("prodPred");
                    xmlMdfe.WriteElementString("tpCarga", objMdfe.m_tpcarga);
                    xmlMdfe.WriteElementString("xProd", objMdfe.est.est_nome);
                    // NCM drops dots and spaces, so 1234.56.78 becomes 12345678.
                    xmlMdfe.WriteElementString("NCM", objMdfe.est.est_cfisc.Replace(".", "").Replace(" ", "").Trim());
                    xmlMdfe.WriteStartElement("infLotacao");
                    if (objMdfe.participCarrega != null)
                    {
                        xmlMdfe.WriteStartElement("infLocalCarrega");
                        xmlMdfe.WriteElementString("CEP", objMdfe.participCarrega.p_cep.Replace("-", "").Trim());
                        xmlMdfe.WriteEndElement();
                    }
                    if (objMdfe.participDescarrega != null)
                    {
                        xmlMdfe.WriteStartElement("infLocalDescarrega");
                        xmlMdfe.WriteElementString("CEP", objMdfe.participDescarrega.p_cep.Replace("-", "").Trim());
                        xmlMdfe.WriteEndElement();
                    }
                    xmlMdfe.WriteEndElement();
                    xmlMdfe.WriteEndElement();
                }

                xmlMdfe.WriteStartElement("tot");
                // Exactly one count is written: qCTe when m_qcte is positive, otherwise qNFe,
                // which is written even when it is 0.
                if (objMdfe.m_qcte > 0)
                {
                    xmlMdfe.WriteElementString("qCTe", objMdfe.m_qcte.ToString());
                }
                else
                {
                    xmlMdfe.WriteElementString("qNFe", objMdfe.m_qnfe.ToString());
                }
                // vCarga uses two decimals and qCarga uses four, both with the decimal comma
                // swapped for a dot, so a load of 1500 writes qCarga 1500.0000. cUnid is copied
                // through ToString.
                xmlMdfe.WriteElementString("vCarga", objMdfe.m_vcarga.ToString("F2").Replace(",", "."));
                xmlMdfe.WriteElementString("cUnid", objMdfe.m_cunid.ToString());
                xmlMdfe.WriteElementString("qCarga", objMdfe.m_qcarga.ToString("F4").Replace(",", "."));
                xmlMdfe.WriteEndElement();

                xmlMdfe.WriteStartElement("autXML");
                xmlMdfe.WriteElementString("CNPJ", "00000000000000");
                xmlMdfe.WriteEndElement();
                // Up to five more download authorisations come from parametros.p_bxaxml1 to
                // p_bxaxml5, and each is skipped when empty. The element type is decided by the
                // length of the raw value: exactly 18 characters, the length of a masked CNPJ such
                // as 11.222.333/0001-44, gives CNPJ, and any other length gives CPF. The digits
                // written are trimmed and stripped of dots, hyphens and slashes.
                if (objEmpresa.parametros.p_bxaxml1 != "")
                {
                    string cnpj = objEmpresa.parametros.p_bxaxml1.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                    xmlMdfe.WriteStartElement("autXML");
                    if (objEmpresa.parametros.p_bxaxml1.Length == 18) // CNPJ
                    {
                        xmlMdfe.WriteElementString("CNPJ", cnpj);
                    }
                    else  // CPF
                    {
                        xmlMdfe.WriteElementString("CPF", cnpj);
                    }
                    xmlMdfe.WriteEndElement();
                }
                if (objEmpresa.parametros.p_bxaxml2 != "")
                {
                    string cnpj = objEmpresa.parametros.p_bxaxml2.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                    xmlMdfe.WriteStartElement("autXML");
                    if (objEmpresa.parametros.p_bxaxml2.Length == 18) // CNPJ
                    {
                        xmlMdfe.WriteElementString("CNPJ", cnpj);
                    }
                    else  // CPF
                    {
                        xmlMdfe.WriteElementString("CPF", cnpj);
                    }
                    xmlMdfe.WriteEndElement();
                }
                if (objEmpresa.parametros.p_bxaxml3 != "")
                {
                    string cnpj = objEmpresa.parametros.p_bxaxml3.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                    xmlMdfe.WriteStartElement("autXML");
                    if (objEmpresa.parametros.p_bxaxml3.Length == 18) // CNPJ
                    {
                        xmlMdfe.WriteElementString("CNPJ", cnpj);
                    }
                    else  // CPF
                    {
                        xmlMdfe.WriteElementString("CPF", cnpj);
                    }
                    xmlMdfe.WriteEndElement();
                }
                if (objEmpresa.parametros.p_bxaxml4 != "")
                {
                    string cnpj = objEmpresa.parametros.p_bxaxml4.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                    xmlMdfe.WriteStartElement("autXML");
                    if (objEmpresa.parametros.p_bxaxml4.Length == 18) // CNPJ
                    {
                        xmlMdfe.WriteElementString("CNPJ", cnpj);
                    }
                    else  // CPF
                    {
                        xmlMdfe.WriteElementString("CPF", cnpj);
                    }
                    xmlMdfe.WriteEndElement();
                }
                if (objEmpresa.parametros.p_bxaxml5 != "")
                {
                    string cnpj = objEmpresa.parametros.p_bxaxml5.Trim().Replace(".", "").Replace("-", "").Replace("/", "");
                    xmlMdfe.WriteStartElement("autXML");
                    if (objEmpresa.parametros.p_bxaxml5.Length == 18) // CNPJ
                    {
                        xmlMdfe.WriteElementString("CNPJ", cnpj);
                    }
                    else  // CPF
                    {
                        xmlMdfe.WriteElementString("CPF", cnpj);
                    }
                    xmlMdfe.WriteEndElement();
                }

                // The three complementary lines are joined with single spaces and trimmed as a
                // whole, so empty parts vanish at the ends but not between others. "A", "" and "B"
                // give "A  B" with two spaces, and three empty parts leave infAdic out.
                string infcpl = objMdfe.m_infcpl1 + " " + objMdfe.m_infcpl2 + " " + objMdfe.m_infcpl3;
                if (infcpl.Trim() != "")
                {
                    xmlMdfe.WriteStartElement("infAdic");
                    xmlMdfe.WriteElementString("infCpl", infcpl.Trim());
                    xmlMdfe.WriteEndElement();
                }
                // Success returns the same writer instance that was passed in.
                return xmlMdfe;
            }
            catch (Exception ex)
            {
                // Exceptions from the writer, or from Replace or Substring on null or short
                // fields, land here. After logging and the dialog, the caller gets null, the same
                // result as a failed lookup, so the two cases cannot be told apart by the return
                // value.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Passes the date range and the other filters unchanged to the data layer and returns its
        /// list as is.
        /// </summary>
        public List<CL_Mdfe> listar(DateTime dataI, DateTime dataF, string tipo, int codigo, string condutor, string cidadefim, int veiculo, string con)
        {
            return BANCO.DB_Mdfe.listar(dataI, dataF, tipo, codigo, condutor, cidadefim, veiculo, con);
        }

        /// <summary>
        /// Writes the body of a closing event for an authorised manifest into the caller's writer:
        /// the issuer's identification, the manifest key, event code 110112 with sequence 1, and an
        /// evEncMDFe detail that cites the authorisation protocol and the closing place. Like the
        /// other generators, it writes no enclosing element and returns the same writer, or null
        /// after logging an exception and showing it.
        /// </summary>
        public static XmlTextWriter geraXmlMDFeEncerra(XmlTextWriter xmlMDFe, CL_Mdfe objMdfe, CL_Empresa objEmpresa, string con)
        {
            try
            {
                xmlMDFe.Formatting = System.Xml.Formatting.Indented;

                // cOrgao comes from the first two digits of the issuer's IBGE code, while the
                // detail's cUF comes from the destination municipality, so the two differ for a
                // manifest that ends in another state.
                xmlMDFe.WriteElementString("cOrgao", objEmpresa.emp_ibge.Substring(0, 2));
                if (objEmpresa.emp_tipnfe == "P")
                {
                    xmlMDFe.WriteElementString("tpAmb", "1");
                }
                else
                {
                    xmlMDFe.WriteElementString("tpAmb", "2");
                }
                // Slashes, dots and hyphens are removed in a different order than in the main XML,
                // but the resulting digits are the same.
                xmlMDFe.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim());
                xmlMDFe.WriteElementString("chMDFe", objMdfe.m_chave);

                // dhEvento is built the same way as dhEmi, with the offset chosen by emp_horario.
                // dtEnc reuses its first ten characters, the yyyy-MM-dd part, so the closing date
                // is always the current local date.
                string ano = DateTime.Now.Year.ToString("0000");
                string mes = DateTime.Now.Month.ToString("00");
                string dia = DateTime.Now.Day.ToString("00");
                string xsd1 = ano + "-" + mes + "-" + dia + "";
                if (objEmpresa.emp_horario == "S")
                {
                    xsd1 += "T" + DateTime.Now.ToLongTimeString() + "-02:00";
                }
                else
                {
                    xsd1 += "T" + DateTime.Now.ToLongTimeString() + "-03:00";
                }
                xmlMDFe.WriteElementString("dhEvento", xsd1);

                xmlMDFe.WriteElementString("tpEvento", "110112");
                // nSeqEvento is fixed at 1, so every closing request for a manifest carries the
                // same sequence number.
                xmlMDFe.WriteElementString("nSeqEvento", "1");
                xmlMDFe.WriteStartElement("detEvento");
                xmlMDFe.WriteAttributeString("versaoEvento", "3.00");
                xmlMDFe.WriteStartElement("evEncMDFe");
                xmlMDFe.WriteElementString("descEvento", "Encerramento");
                // nProt must already hold the authorisation protocol saved for this manifest; an
                // empty m_protocol is written as an empty element.
                xmlMDFe.WriteElementString("nProt", objMdfe.m_protocol);
                xmlMDFe.WriteElementString("dtEnc", xsd1.Substring(0, 10));
                // The closing place is the manifest's final municipality: its IBGE code for cMun
                // and the first two digits of that code for cUF. A code shorter than two
                // characters throws into the catch block.
                xmlMDFe.WriteElementString("cUF", objMdfe.m_ibgefim.Substring(0, 2));
                xmlMDFe.WriteElementString("cMun", objMdfe.m_ibgefim);
                // Closes evEncMDFe and then detEvento.
                xmlMDFe.WriteEndElement();
                xmlMDFe.WriteEndElement();

                return xmlMDFe;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Stores a protocol for the manifest identified by number and series, forwarding tipo as
        /// given. The calls inside buscaRetornoValidar go to the data layer directly, with "CANC"
        /// or "ENCERRA" as tipo.
        /// </summary>
        public static string atualizaProtocolo(int codigo, string serie, string protocolo, string tipo, string con)
        {
            return BANCO.DB_Mdfe.atualizaProtocolo(codigo, serie, protocolo, tipo, con);
        }

        /// <summary>
        /// Waits for and interprets reply files under emp_pstnfe in two stages chosen by pasta:
        /// "avalidar" reads the validation reply, and "envio" reads the authorised or event file
        /// and stores protocol data. tipo selects the operation: "E" issue, "C" cancel, "EN" close.
        /// Each wait sleeps and then calls the method again with time raised, adding a stack frame
        /// each round, until time reaches parametros.p_tempoesp and the user is asked whether to
        /// keep waiting. The result is "OK" on success and a status or error text otherwise;
        /// exceptions are logged and returned as text rather than shown.
        /// </summary>
        public static string buscaRetornoValidar(string m_chave, string emp_pstnfe, int time, string pasta, string tipo, int nota, string m_serie, string emp_tpemis, CL_Mdfe objMdfe, CL_Empresa objEmpresa, string mdfeEmpresa, string con)
        {
            try
            {
                if (pasta == "avalidar")
                {
                    string retornoValidar = "";
                    // Issue replies end in -mdfe-ret.xml, while cancel and close share
                    // -ped-eve-ret.xml. Any other tipo leaves the path empty, File.Exists returns
                    // false for it, and the call just waits until the timeout prompt.
                    if (tipo == "E")
                    {
                        retornoValidar = emp_pstnfe + "\\retorno\\" + m_chave + "-mdfe-ret.xml";
                    }
                    else if (tipo == "C")
                    {
                        retornoValidar = emp_pstnfe + "\\retorno\\" + m_chave + "-ped-eve-ret.xml";
                    }
                    else if (tipo == "EN")
                    {
                        retornoValidar = emp_pstnfe + "\\retorno\\" + m_chave + "-ped-eve-ret.xml";
                    }

                    if (File.Exists(retornoValidar))
                    {
                        // abreArquivo first waits at least one second and probes the file. If the
                        // probe keeps failing past the allowed attempts, the caller gets the fixed
                        // failure text instead.
                        if (abreArquivo(retornoValidar, objEmpresa, 0, con))
                        {
                            XmlTextReader textReader1 = new XmlTextReader(retornoValidar);
                            // a holds the name of the element currently open. Text nodes are
                            // captured only while a names cStat or xMotivo, and any end tag clears
                            // it. If several cStat elements occur, the last one read wins.
                            int cStat = 0;
                            string xMotivo = "";
                            string a = "";
                            while (textReader1.Read())
                            {
                                switch (textReader1.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        if (textReader1.Name == "cStat" || textReader1.Name == "xMotivo")
                                        {
                                            a = textReader1.Name;
                                        }
                                        else
                                        {
                                            a = "";
                                        }
                                        break;
                                    case XmlNodeType.Text:
                                        if (a == "cStat")
                                        {
                                            // A non-numeric cStat makes Convert.ToInt32 throw,
                                            // which lands in the outer catch, and the exception
                                            // text becomes the result.
                                            cStat = Convert.ToInt32(textReader1.Value);
                                        }
                                        else if (a == "xMotivo")
                                        {
                                            xMotivo = textReader1.Value.ToString().ToUpper();
                                        }
                                        break;
                                    case XmlNodeType.EndElement:
                                        a = "";
                                        break;
                                }
                            }
                            textReader1.Close();
                            // The reply is deleted after reading, so a later poll for the same key
                            // will not find it and will start waiting again.
                            File.Delete(retornoValidar);
                            // Only status 1 counts as validated in this stage. Any other value
                            // returns the upper-cased reason, which is empty when the file had no
                            // xMotivo.
                            if (cStat == 1)
                            {
                                return "OK";
                            }
                            else
                            {
                                return xMotivo;
                            }
                        }
                        else
                        {
                            return "Não foi possível ler o arquivo de retorno";
                        }
                    }
                    else
                    {
                        // With p_tempoesp at 30, the calls with time 0 to 29 each sleep one second
                        // and recurse, and the call with time 30 shows the prompt, so about 30
                        // seconds pass before the first question. A yes restarts from 0 with the
                        // arguments rebuilt from objMdfe and objEmpresa instead of the parameters,
                        // so those objects must hold the same key and folder.
                        if (time >= objEmpresa.parametros.p_tempoesp)
                        {//AGUARDANDO MAIS TEMPO PARA RETORNO DO VALIDAR
                            if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                time = 0;
                                return buscaRetornoValidar(objMdfe.m_chave, objEmpresa.emp_pstnfe, 0, "avalidar", tipo, objMdfe.m_codigo, objMdfe.m_serie, objEmpresa.emp_tpemis, objMdfe, objEmpresa, mdfeEmpresa, con);
                            }
                            else
                            {
                                // This fixed text is the only signal the caller gets that the user
                                // stopped waiting in the validation stage.
                                return "Tempo avalidar";
                            }
                        }
                        else
                        {
                            time++;
                            System.Threading.Thread.Sleep(1000);
                            return buscaRetornoValidar(m_chave, emp_pstnfe, time, pasta, tipo, nota, m_serie, emp_tpemis, objMdfe, objEmpresa, mdfeEmpresa, con);
                        }
                    }
                }
                else if (pasta == "envio")
                {
                    string arquivo = "";
                    // The authorised file is looked for under enviadas\autorizados, in a subfolder
                    // named by the current four-digit year followed by the two-digit month. An
                    // issue uses -procmdfe.xml; the events use the key plus event code 110111 for
                    // a cancel or 110112 for a close, with sequence 001.
                    string ano = DateTime.Now.Year.ToString("0000");
                    string mes = DateTime.Now.Month.ToString("00");
                    if (tipo == "E")
                    {
                        arquivo = emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + m_chave + "-procmdfe.xml";
                    }
                    else if (tipo == "C")
                    {
                        arquivo = emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + m_chave + "_110111_001-procEventoMDFe.xml";
                    }
                    else if (tipo == "EN")
                    {
                        arquivo = emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + m_chave + "_110112_001-procEventoMDFe.xml";
                    }
                    // Every envio call sleeps three seconds before looking, on top of the
                    // one-second sleeps in the waiting branches and in abreArquivo, so each retry
                    // round in this stage takes about five seconds.
                    System.Threading.Thread.Sleep(3000);
                    if (arquivo != "" && File.Exists(arquivo))
                    {
                        // codigo and recibo start out empty here and are filled only on the issue
                        // path below, from the lot and receipt files. On the success shortcut they
                        // go to the data layer as 0 and an empty string.
                        int cStat = 0;
                        int codigo = 0;
                        string xMotivo = "";
                        string dataRecibo = "";
                        string protocol = "";
                        string recibo = "";
                        if (abreArquivo(arquivo, objEmpresa, 0, con))
                        {
                            XmlTextReader textReader1 = new XmlTextReader(arquivo);
                            string a = "";
                            while (textReader1.Read())
                            {
                                switch (textReader1.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        // Besides status and reason, the reader keeps the receipt
                                        // time from dhRecbto and, for event files, from
                                        // dhRegEvento, both in dataRecibo, so whichever comes
                                        // later in the file wins. nProt becomes the protocol.
                                        if (textReader1.Name == "cStat" || textReader1.Name == "xMotivo" || textReader1.Name == "dhRecbto" || textReader1.Name == "nProt" || textReader1.Name == "dhRegEvento")
                                        {
                                            a = textReader1.Name;
                                        }
                                        else
                                        {
                                            a = "";
                                        }
                                        break;
                                    case XmlNodeType.Text:
                                        if (a == "cStat")
                                        {
                                            cStat = Convert.ToInt32(textReader1.Value);
                                        }
                                        else if (a == "xMotivo")
                                        {
                                            xMotivo = textReader1.Value.ToString().ToUpper();
                                        }
                                        else if (a == "dhRecbto")
                                        {
                                            dataRecibo = textReader1.Value.ToString().ToUpper();
                                        }
                                        else if (a == "nProt")
                                        {
                                            protocol = textReader1.Value.ToString().ToUpper();
                                        }
                                        else if (a == "dhRegEvento")
                                        {
                                            dataRecibo = textReader1.Value.ToString().ToUpper();
                                        }
                                        break;
                                    case XmlNodeType.EndElement:
                                        a = "";
                                        break;
                                }
                            }

                            // There are two success shortcuts. An issue with status 100 stores the
                            // full authorisation data, and a close with status 135 stores the
                            // protocol under the "ENCERRA" marker. Both return "OK" at once and
                            // skip the lot and receipt files.
                            if (cStat == 100 && tipo == "E")
                            {

                                BANCO.DB_Mdfe.atualizaProtocolo(cStat, xMotivo, dataRecibo, protocol, m_chave, codigo, recibo, nota, m_serie, tipo, emp_tpemis, objMdfe, mdfeEmpresa, con);
                                return "OK";
                            }
                            else if (cStat == 135 && tipo == "EN")
                            {
                                BANCO.DB_Mdfe.atualizaProtocolo(objMdfe.m_codigo, objMdfe.m_serie, protocol, "ENCERRA", con);
                                return "OK";
                            }
                        }
                        else
                        {
                            return "Não foi possível ler o arquivo de retorno";
                        }

                        // Reaching this point means the authorised file exists but neither
                        // shortcut matched: a cancel with any status, a close whose status was not
                        // 135, or an issue whose status was not 100.
                        string xmlretornovalidado = "";
                        if (tipo == "C")
                        {//CANCELADO
                            xmlretornovalidado = emp_pstnfe + "\\retorno\\" + m_chave + "-ret-env-canc.xml";
                            // The leftover cancel reply is removed if it is present, but its
                            // contents are not read.
                            if (File.Exists(xmlretornovalidado))
                            {
                                if (abreArquivo(xmlretornovalidado, objEmpresa, 0, con))
                                {
                                    File.Delete(xmlretornovalidado);
                                }
                                else
                                {
                                    return "Não foi possível ler o arquivo de retorno";
                                }
                            }

                            dataRecibo = dataRecibo.Length >= 19 ? dataRecibo.Substring(0, 19) : dataRecibo;
                            // The cancel protocol is stored under the "CANC" marker. A data-layer
                            // result other than "OK" is only shown to the user, and the method
                            // still returns "OK".
                            recibo = BANCO.DB_Mdfe.atualizaProtocolo(objMdfe.m_codigo, objMdfe.m_serie, protocol, "CANC", con);
                            if (recibo != "OK")
                            {
                                MessageBox.Show("Não foi possível atualizar o protocolo de cancelamento" + recibo, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            return "OK";
                        }
                        else if (tipo == "EN")
                        {
                            // For a close with a status other than 135, the protocol read from the
                            // file, possibly empty, is still stored under "ENCERRA" and "OK" is
                            // returned; a storage failure is only shown.
                            string retorno = BANCO.DB_Mdfe.atualizaProtocolo(objMdfe.m_codigo, objMdfe.m_serie, protocol, "ENCERRA", con);
                            if (retorno != "OK")
                            {
                                MessageBox.Show("Não foi possível gravar o protocolo de encerramento. " + retorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            return "OK";
                        }
                        else
                        {
                            // On the issue path without status 100, the lot number is read from
                            // -num-lot.xml and then used to find the receipt file. That file's
                            // name is the lot number zero-padded to fifteen digits, so lot 42
                            // gives 000000000000042-rec.xml. The receipt file is looked for only
                            // when the lot file existed, and both files are deleted after reading.
                            xmlretornovalidado = emp_pstnfe + "\\retorno\\" + m_chave + "-num-lot.xml";
                            if (File.Exists(xmlretornovalidado))
                            {
                                if (abreArquivo(xmlretornovalidado, objEmpresa, 0, con))
                                {
                                    XmlTextReader textReader2 = new XmlTextReader(xmlretornovalidado);
                                    string b = "";
                                    while (textReader2.Read())
                                    {
                                        switch (textReader2.NodeType)
                                        {
                                            case XmlNodeType.Element:
                                                if (textReader2.Name == "NumeroLoteGerado")
                                                {
                                                    b = textReader2.Name;
                                                }
                                                else
                                                {
                                                    b = "";
                                                }
                                                break;
                                            case XmlNodeType.Text:
                                                if (b == "NumeroLoteGerado")
                                                {
                                                    // The last NumeroLoteGerado in the file wins. If the
                                                    // element is absent, codigo stays 0 and the receipt
                                                    // name becomes fifteen zeros.
                                                    codigo = Convert.ToInt32(textReader2.Value);
                                                }
                                                break;
                                            case XmlNodeType.EndElement:
                                                b = "";
                                                break;
                                        }
                                    }
                                    textReader2.Close();
                                    File.Delete(xmlretornovalidado);
                                }
                                else
                                {
                                    return "Não foi possível ler o arquivo de retorno";
                                }
                                xmlretornovalidado = emp_pstnfe + "\\retorno\\" + codigo.ToString("000000000000000") + "-rec.xml";
                                if (File.Exists(xmlretornovalidado))
                                {
                                    if (abreArquivo(xmlretornovalidado, objEmpresa, 0, con))
                                    {
                                        XmlTextReader textReader2 = new XmlTextReader(xmlretornovalidado);
                                        string b = "";
                                        while (textReader2.Read())
                                        {
                                            switch (textReader2.NodeType)
                                            {
                                                case XmlNodeType.Element:
                                                    if (textReader2.Name == "nRec")
                                                    {
                                                        b = textReader2.Name;
                                                    }
                                                    else
                                                    {
                                                        b = "";
                                                    }
                                                    break;
                                                case XmlNodeType.Text:
                                                    if (b == "nRec")
                                                    {
                                                        recibo = textReader2.Value;
                                                    }
                                                    break;
                                                case XmlNodeType.EndElement:
                                                    b = "";
                                                    break;
                                            }
                                        }
                                        textReader2.Close();
                                        File.Delete(xmlretornovalidado);
                                    }
                                    else
                                    {
                                        return "Não foi possível ler o arquivo de retorno";
                                    }
                                }
                            }
                            // Status, reason, dates, protocol, lot and receipt are stored together
                            // whatever the status was. The return is "OK" for any status, so the
                            // status written to the database is what records the outcome.
                            BANCO.DB_Mdfe.atualizaProtocolo(cStat, xMotivo, dataRecibo, protocol, m_chave, codigo, recibo, nota, m_serie, tipo, emp_tpemis, objMdfe, mdfeEmpresa, con);
                            return "OK";
                        }
                    }
                    else
                    {
                        // The authorised file is not there yet. After one more second, the
                        // intermediate replies in the retorno folder are checked, as long as time
                        // is below p_tempoesp.
                        System.Threading.Thread.Sleep(1000);
                        int cStat = 0;
                        string xMotivo = "";
                        string a = "";
                        if (time < objEmpresa.parametros.p_tempoesp)
                        {
                            if (tipo == "C")
                            {//CANCELADO
                                // For a cancel, -eve.xml is the event reply. On status 135 the
                                // file is left in place and polling continues in this stage until
                                // the authorised event file appears. Any other status deletes the
                                // file and returns the reason inside an error sentence.
                                arquivo = emp_pstnfe + "\\retorno\\" + m_chave + "-eve.xml";
                                if (File.Exists(arquivo))
                                {
                                    if (abreArquivo(arquivo, objEmpresa, 0, con))
                                    {
                                        XmlTextReader textReader1 = new XmlTextReader(arquivo);
                                        cStat = 0;
                                        xMotivo = "";
                                        a = "";
                                        while (textReader1.Read())
                                        {
                                            switch (textReader1.NodeType)
                                            {
                                                case XmlNodeType.Element:
                                                    if (textReader1.Name == "cStat" || textReader1.Name == "xMotivo" || textReader1.Name == "dhRecbto" || textReader1.Name == "nProt")
                                                    {
                                                        a = textReader1.Name;
                                                    }
                                                    else
                                                    {
                                                        a = "";
                                                    }
                                                    break;
                                                case XmlNodeType.Text:
                                                    if (a == "cStat")
                                                    {
                                                        cStat = Convert.ToInt32(textReader1.Value);
                                                    }
                                                    else if (a == "xMotivo")
                                                    {
                                                        xMotivo = textReader1.Value.ToString().ToUpper();
                                                    }
                                                    else if (a == "dhRecbto")
                                                    {
                                                        string dataRecibo = textReader1.Value.ToString().ToUpper();
                                                    }
                                                    else if (a == "nProt")
                                                    {
                                                        string protocol = textReader1.Value.ToString().ToUpper();
                                                    }
                                                    else if (a == "dhRegEvento")
                                                    {
                                                        string dataRecibo = textReader1.Value.ToString().ToUpper();
                                                    }
                                                    break;
                                                case XmlNodeType.EndElement:
                                                    a = "";
                                                    break;
                                            }
                                        }
                                        textReader1.Close();
                                        textReader1 = null;
                                        if (cStat == 135)//CANCELADA COM SUCESSO. VALIDAR PARA SALVAR A STRING XML
                                        {
                                            // time + 1 counts this round toward the limit even
                                            // though no sleep happens here; the three-second and
                                            // one-second sleeps at the start of the stage still
                                            // apply.
                                            return buscaRetornoValidar(m_chave, emp_pstnfe, time + 1, pasta, tipo, nota, m_serie, emp_tpemis, objMdfe, objEmpresa, mdfeEmpresa, con);
                                        }
                                        else
                                        {//NAO CANCELADA
                                            File.Delete(arquivo);
                                            return "Não foi possível cancelar o MDFe. Erro: " + xMotivo;
                                        }
                                    }
                                    else
                                    {
                                        return "Não foi possível ler o arquivo de retorno";
                                    }
                                }
                                else
                                {
                                    time++;
                                    System.Threading.Thread.Sleep(1000);
                                    return buscaRetornoValidar(m_chave, emp_pstnfe, time, pasta, tipo, nota, m_serie, emp_tpemis, objMdfe, objEmpresa, mdfeEmpresa, con);
                                }
                            }
                            else if (tipo == "E")
                            { // autorização
                                // For an issue, an error file takes priority: if -mdfe.err exists,
                                // its full text is returned as the result and the file is deleted,
                                // without any parsing.
                                arquivo = emp_pstnfe + "\\retorno\\" + m_chave + "-mdfe.err";
                                if (File.Exists(arquivo))
                                {
                                    if (abreArquivo(arquivo, objEmpresa, 0, con))
                                    {
                                        string err = File.ReadAllText(arquivo);
                                        File.Delete(arquivo);
                                        return err;
                                    }
                                    else
                                    {
                                        return "Não foi possível ler o arquivo de retorno";
                                    }
                                }
                                else
                                {
                                    // Otherwise the processing reply -pro-rec.xml is parsed.
                                    // Status 100 continues polling for the authorised file, and
                                    // any other status returns its reason. This file is left in
                                    // the folder, so later rounds parse it again until the
                                    // authorised file appears.
                                    arquivo = emp_pstnfe + "\\retorno\\" + m_chave + "-pro-rec.xml";
                                    if (File.Exists(arquivo))
                                    {
                                        if (abreArquivo(arquivo, objEmpresa, 0, con))
                                        {
                                            XmlTextReader textReader1 = new XmlTextReader(arquivo);
                                            while (textReader1.Read())
                                            {
                                                switch (textReader1.NodeType)
                                                {
                                                    case XmlNodeType.Element:
                                                        if (textReader1.Name == "cStat" || textReader1.Name == "xMotivo" || textReader1.Name == "dhRecbto" || textReader1.Name == "nProt" || textReader1.Name == "dhRegEvento")
                                                        {
                                                            a = textReader1.Name;
                                                        }
                                                        else
                                                        {
                                                            a = "";
                                                        }
                                                        break;
                                                    case XmlNodeType.Text:
                                                        if (a == "cStat")
                                                        {
                                                            cStat = Convert.ToInt32(textReader1.Value);
                                                        }
                                                        else if (a == "xMotivo")
                                                        {
                                                            xMotivo = textReader1.Value.ToString().ToUpper();
                                                        }
                                                        else if (a == "dhRecbto")
                                                        {
                                                            string dataRecibo = textReader1.Value.ToString().ToUpper();
                                                        }
                                                        else if (a == "nProt")
                                                        {
                                                            string protocol = textReader1.Value.ToString().ToUpper();
                                                        }
                                                        else if (a == "dhRegEvento")
                                                        {
                                                            string dataRecibo = textReader1.Value.ToString().ToUpper();
                                                        }
                                                        break;
                                                    case XmlNodeType.EndElement:
                                                        a = "";
                                                        break;
                                                }
                                            }
                                            if (cStat == 100)
                                            {
                                                time++;
                                                return buscaRetornoValidar(m_chave, emp_pstnfe, time, pasta, tipo, nota, m_serie, emp_tpemis, objMdfe, objEmpresa, mdfeEmpresa, con);
                                            }
                                            else
                                            {
                                                return xMotivo;
                                            }
                                        }
                                        else
                                        {
                                            return "Não foi possível ler o arquivo de retorno";
                                        }
                                    }
                                    else
                                    {
                                        time++;
                                        System.Threading.Thread.Sleep(1000);
                                        return buscaRetornoValidar(m_chave, emp_pstnfe, time, pasta, tipo, nota, m_serie, emp_tpemis, objMdfe, objEmpresa, mdfeEmpresa, con);
                                    }
                                }
                            }
                            else if (tipo == "EN")
                            { // ENCERRAMENTO
                                // For a close, the status, reason and protocol are read. A status
                                // of 135 stores the protocol and returns "OK"; otherwise the reason
                                // is returned. The reply is deleted.
                                arquivo = emp_pstnfe + "\\retorno\\" + m_chave + "-eve.xml";
                                if (File.Exists(arquivo))
                                {
                                    if (abreArquivo(arquivo, objEmpresa, 0, con))
                                    {
                                        XmlTextReader textReader1 = new XmlTextReader(arquivo);
                                        string protocol = "";
                                        while (textReader1.Read())
                                        {
                                            switch (textReader1.NodeType)
                                            {
                                                case XmlNodeType.Element:
                                                    if (textReader1.Name == "xMotivo" || textReader1.Name == "cStat" || textReader1.Name == "nProt")
                                                    {
                                                        a = textReader1.Name;
                                                    }
                                                    else
                                                    {
                                                        a = "";
                                                    }
                                                    break;
                                                case XmlNodeType.Text:
                                                    if (a == "xMotivo")
                                                    {
                                                        xMotivo = textReader1.Value.ToString().ToUpper();
                                                    }
                                                    else if (a == "cStat")
                                                    {
                                                        cStat = Convert.ToInt32(textReader1.Value);
                                                    }
                                                    else if (a == "nProt")
                                                    {
                                                        protocol = textReader1.Value.ToString().ToUpper();
                                                    }
                                                    break;
                                                case XmlNodeType.EndElement:
                                                    a = "";
                                                    break;
                                            }
                                        }
                                        textReader1.Close();
                                        File.Delete(arquivo);
                                        if (cStat == 135)
                                        {
                                            BANCO.DB_Mdfe.atualizaProtocolo(objMdfe.m_codigo, objMdfe.m_serie, protocol, "ENCERRA", con);
                                            return "OK";
                                        }
                                        return xMotivo;
                                    }
                                    else
                                    {
                                        return "Não foi possível ler o arquivo de retorno";
                                    }
                                }
                                else
                                {
                                    time++;
                                    System.Threading.Thread.Sleep(1000);
                                    return buscaRetornoValidar(m_chave, emp_pstnfe, time, pasta, tipo, nota, m_serie, emp_tpemis, objMdfe, objEmpresa, mdfeEmpresa, con);
                                }
                            }
                            else
                            {
                                // Any tipo other than C, E or EN ends the sending stage at once
                                // with an empty string.
                                return "";
                            }
                        }
                        else
                        {
                            // The time limit has been reached in the sending stage. An error file
                            // for the key, checked for every tipo, is shown to the user and
                            // reported as "Tempo envio"; if there is none, the user is asked
                            // whether to keep waiting.
                            arquivo = emp_pstnfe + "\\retorno\\" + m_chave + "-mdfe.err";
                            if (File.Exists(arquivo))
                            {
                                if (abreArquivo(arquivo, objEmpresa, 0, con))
                                {
                                    string err = File.ReadAllText(arquivo);
                                    File.Delete(arquivo);
                                    MessageBox.Show("XML NÃO validado. " + err, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return "Tempo envio";
                                }
                                else
                                {
                                    return "Não foi possível ler o arquivo de retorno";
                                }
                            }
                            else
                            {
                                // Yes restarts polling from this stage with the counter at 0.
                                if (MessageBox.Show("Deseja aguardar mais tempo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {//AGUARDANDO MAIS TEMPO PARA RETORNO DO ENVIO
                                    time = 0;
                                    return buscaRetornoValidar(objMdfe.m_chave, objEmpresa.emp_pstnfe, 0, "envio", tipo, objMdfe.m_codigo, objMdfe.m_serie, objEmpresa.emp_tpemis, objMdfe, objEmpresa, mdfeEmpresa, con);
                                }
                                else
                                {
                                    // Declining returns the same text as the error-file case, so
                                    // the caller cannot tell the two apart by the result alone.
                                    return "Tempo envio";
                                }
                            }
                        }
                    }
                }else{
                    // pasta values other than "avalidar" and "envio" do no file work and return
                    // this fixed text.
                    return "ERRO NA PASTA DE RETORNO";
                }
            }
            catch (Exception ex)
            {
                // Unlike in the XML generators, exceptions are not shown here. The full exception
                // text becomes the return value, so a caller that compares with "OK" treats it as
                // a failure.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                return ex.ToString();
            }
        }

        /// <summary>
        /// Probes a reply file by creating an XmlTextReader on the path and closing it straight
        /// away, after a one-second pause on every attempt. An exception is logged, time is raised
        /// and the probe runs again recursively; once time exceeds p_tempoesp the method returns
        /// false. Starting from 0 with p_tempoesp at 3, attempts run at time 0, 1, 2 and 3, and the
        /// call with time 4 returns false, so even a successful probe costs at least one second.
        /// </summary>
        private static bool abreArquivo(String caminho, CL_Empresa objEmpresa, int time, String con)
        {
            try
            {
                if (objEmpresa.parametros.p_tempoesp < time)
                {
                    return false;
                }
                else
                {
                    System.Threading.Thread.Sleep(1000);
                    XmlTextReader textReader1 = new XmlTextReader(caminho);
                    textReader1.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                time++;
                return abreArquivo(caminho, objEmpresa, time, con);
            }
        }



        /// <summary>
        /// Writes the body of a cancellation event into the caller's writer, in the same layout as
        /// the closing event: issuer, manifest key, event time, code 110111 with sequence 1, and an
        /// evCancMDFe detail holding the authorisation protocol and a fixed justification. It
        /// writes no enclosing element and returns the same writer, or null after logging an
        /// exception and showing it.
        /// </summary>
        public static XmlTextWriter geraXmlMDFeCancelamento(XmlTextWriter xmlMDFe, CL_Mdfe objMdfe, CL_Empresa objEmpresa, string con)
        {
            try
            {
                xmlMDFe.Formatting = System.Xml.Formatting.Indented;

                // cOrgao comes only from the issuer's IBGE code; the cancellation carries no
                // municipality.
                xmlMDFe.WriteElementString("cOrgao", objEmpresa.emp_ibge.Substring(0, 2));
                if (objEmpresa.emp_tipnfe == "P")
                {
                    xmlMDFe.WriteElementString("tpAmb", "1");
                }
                else
                {
                    xmlMDFe.WriteElementString("tpAmb", "2");
                }
                xmlMDFe.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim());
                xmlMDFe.WriteElementString("chMDFe", objMdfe.m_chave);

                string ano = DateTime.Now.Year.ToString("0000");
                string mes = DateTime.Now.Month.ToString("00");
                string dia = DateTime.Now.Day.ToString("00");
                // The event time has the same hand-built form as in the other generators: the date
                // parts, T, the culture's long time string and a fixed offset chosen by
                // emp_horario.
                string xsd1 = ano + "-" + mes + "-" + dia + "";
                if (objEmpresa.emp_horario == "S")
                {
                    xsd1 += "T" + DateTime.Now.ToLongTimeString() + "-02:00";
                }
                else
                {
                    xsd1 += "T" + DateTime.Now.ToLongTimeString() + "-03:00";
                }
                xmlMDFe.WriteElementString("dhEvento", xsd1);

                xmlMDFe.WriteElementString("tpEvento", "110111");
                xmlMDFe.WriteElementString("nSeqEvento", "1");
                xmlMDFe.WriteStartElement("detEvento");
                xmlMDFe.WriteAttributeString("versaoEvento", "3.00");
                xmlMDFe.WriteStartElement("evCancMDFe");
                xmlMDFe.WriteElementString("descEvento", "Cancelamento");
                xmlMDFe.WriteElementString("nProt", objMdfe.m_protocol);
                // Every cancellation uses this same constant justification; no user-entered reason
                // is used.
                xmlMDFe.WriteElementString("xJust", "ERRO NA EMISSAO DO MDFE");
                // Closes evCancMDFe and then detEvento, and leaves the caller's enclosing elements
                // open.
                xmlMDFe.WriteEndElement();
                xmlMDFe.WriteEndElement();

                return xmlMDFe;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
