/*
 * Writes the header part of an NF-e or NFC-e invoice (models 55 and 65) onto a caller-supplied
 * XmlTextWriter: the ide, emit, dest, autXML, retirada and entrega elements, in that order. It
 * first resolves the numeric state code of the issuing company and the movement's fiscal group. It
 * then takes the recipient's data either from the participant record or from a complementary
 * address record, stripping punctuation from documents, phones and postal codes. Timestamps are
 * built as yyyy-MM-dd, then "T", the current culture's long time and a fixed -02:00 or -03:00
 * offset, and the emission and exit strings are stored back on the movement object. Lookup
 * failures show a message box and return null, and exceptions are logged through gravaErro and
 * also return null; in both cases some elements may already have been written.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using CLASSE;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security;
using System.Net.Http.Headers;
using System.Xml.Schema;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Returns the same writer it received once the header elements are written, or null on any
        /// failure path. The writer must already be positioned where the ide element belongs,
        /// because this method opens ide directly and leaves any enclosing element open. The
        /// connection string con is passed to every lookup (state, group, address record, country)
        /// and to the error logger. objMovnf is modified: nf_saida, nf_dhemi and nf_dhsaien are
        /// overwritten.
        /// </summary>
        public static XmlTextWriter cabecnfe310(CL_Empresa objEmpresa, CL_Movnf objMovnf, CL_Particip objParticip, XmlTextWriter xmlNota, CL_Condic objCondic, String consfinal, String con)
        {
            // Any exception thrown anywhere below lands in the single catch at the end. This
            // includes a Substring on a short or empty field, or a null string field being
            // dereferenced.
            try
            {
                // Turns on indentation for the whole writer, not just for this part, because the
                // Formatting property is set on the shared writer.
                xmlNota.Formatting = Formatting.Indented;
                // Stays null when the recipient data comes from the participant (nf_codend == 0).
                // The dest email branches later only dereference it when nf_codend != 0, which is
                // the only case where it has been filled.
                CLASSE.CL_Partcomplende objPartcomplende = null;

                String xchave = objMovnf.nf_chavenf;

                // Converts the company's state abbreviation into the numeric code written as cUF.
                // Zero or a negative value is treated as "not found" and sends control to the
                // message at the end of the method.
                int nrLectura = NEGOCIO.NG_Funcoes.buscaCodigoEstado(objEmpresa.emp_est, con);
                if (nrLectura > 0)
                {
                    xmlNota.WriteStartElement("ide");

                    string indpag = "";
                    string xserie = "";
                    // The group is looked up by nf_grupo and supplies natOp and the gru_tplct flag
                    // used for finNFe. A null result skips the whole header and shows the CFOP
                    // error near the end.
                    CL_Grupo objGrupo = new NG_Grupo().buscaGrupo(objMovnf.nf_grupo, con);
                    if (objGrupo != null)
                    {
                        string natOp = "";
                        // When the payment condition's c_usacfop is "S", the group name becomes
                        // the operation description; otherwise the condition's own name is used.
                        natOp = objCondic.c_usacfop == "S" ? objGrupo.gru_nome : objCondic.c_nome;

                        // indPag comes from c_dupl. "N" gives "0", "O" gives "2", and any other
                        // value, including empty, gives "1". The three ifs are mutually exclusive,
                        // so exactly one value is set.
                        if (objCondic.c_dupl == "N")
                        {
                            indpag = "0";
                        }
                        if (objCondic.c_dupl == "O")
                        {
                            indpag = "2";
                        }
                        if (objCondic.c_dupl != "N" && objCondic.c_dupl != "O")
                        {
                            indpag = "1";
                        }
                        if (objMovnf.nf_serie == "DANFE")
                        {
                            xserie = "1";
                        }
                        // Series rule: "DANFE" becomes "1", and longer values are cut to their
                        // first three characters. For example, "0010" becomes "001", while "2"
                        // stays "2".
                        xserie = objMovnf.nf_serie == "DANFE" ? "1" : objMovnf.nf_serie.Length > 3 ? objMovnf.nf_serie.Substring(0, 3) : objMovnf.nf_serie;

                        int chkEnd = objMovnf.nf_codend;

                        string xano = "";
                        string xmes = "";
                        string xdia = "";
                        string xdtemissao = "";
                        // The emission date is round-tripped through the current culture's short
                        // date format and reparsed. Only its year, month and day are kept,
                        // zero-padded to 4, 2 and 2 digits.
                        string strDataEmissao = Convert.ToDateTime(objMovnf.nf_data).ToShortDateString();
                        xano = Convert.ToDateTime(strDataEmissao).Year.ToString("0000");
                        xmes = Convert.ToDateTime(strDataEmissao).Month.ToString("00");
                        xdia = Convert.ToDateTime(strDataEmissao).Day.ToString("00");
                        xdtemissao = xano + "-" + xmes + "-" + xdia;

                        string xsaida = "";
                        // An unset DateTime (the default minimum value) prints as "01/01/0001". In
                        // that case no exit date is produced, xsaida stays empty, and dhSaiEnt is
                        // omitted later.
                        if (objMovnf.nf_saida.ToShortDateString() != "01/01/0001")
                        {
                            string strDataSaida = objMovnf.nf_saida.ToShortDateString();
                            xano = Convert.ToDateTime(strDataSaida).Year.ToString("0000");
                            xmes = Convert.ToDateTime(strDataSaida).Month.ToString("00");
                            xdia = Convert.ToDateTime(strDataSaida).Day.ToString("00");
                            xsaida = xano + "-" + xmes + "-" + xdia;

                            // nf_saida is overwritten with the same date plus a time of day:
                            // nf_hora when it is filled, otherwise the current time. The time part
                            // of xsaida is taken from this updated value.
                            if (objMovnf.nf_hora != null && objMovnf.nf_hora != "")
                            {
                                objMovnf.nf_saida = Convert.ToDateTime(objMovnf.nf_saida.ToShortDateString() + " " + objMovnf.nf_hora);
                            }
                            else
                            {
                                objMovnf.nf_saida = Convert.ToDateTime(objMovnf.nf_saida.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                            }

                            // emp_horario "S" selects the -02:00 offset and anything else selects
                            // -03:00. The same switch is repeated for dhEmi and dhCont below.
                            if (objEmpresa.emp_horario == "S")
                            {
                                xsaida = xsaida + "T" + objMovnf.nf_saida.ToLongTimeString() + "-02:00";
                            }
                            else
                            {
                                xsaida = xsaida + "T" + objMovnf.nf_saida.ToLongTimeString() + "-03:00";
                            }
                        }
                        else
                        {
                            xsaida = "";
                        }

                        string xnomerz = "";
                        string xcgc = "";
                        string xipi = "";
                        string xender = "";
                        string xnr = "";
                        string xbair = "";
                        int xcli = 0;
                        string xibge = "";
                        string xcida = "";
                        string xemail = "";
                        string xest = "";
                        string xcep = "";
                        string xpais = "";
                        string xfone = "";
                        string xisuf = "";
                        string xiest = "";

                        // nf_codend == 0 means the recipient is the participant itself. Any other
                        // value is the key of a complementary address record whose name, address,
                        // contact and state registration replace the participant's.
                        if (objMovnf.nf_codend == 0)
                        {
                            xest = objParticip.p_est;
                            xibge = objParticip.p_ibge;
                            // The document-type flag is taken from the formatted length. A masked
                            // CPF such as 123.456.789-01 has 14 characters and gets "1" (written
                            // as CPF later). A masked CNPJ such as 12.345.678/0001-90 has 18
                            // characters and gets "2" (written as CNPJ).
                            xcgc = objParticip.p_cgc.Length == 14 ? "1" : "2";
                            xipi = objParticip.p_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                            xnomerz = objParticip.p_nome;
                            xender = objParticip.p_ende;
                            // A street number of "0" is written as "S/N". Any other value is used
                            // as stored.
                            xnr = objParticip.p_nr == "0" ? "S/N" : objParticip.p_nr.ToString();
                            xbair = objParticip.p_bairro;
                            xcli = objParticip.p_clicod;
                            xibge = objParticip.p_ibge;
                            xcida = objParticip.p_cida;
                            xemail = objParticip.p_email;
                            xest = objParticip.p_est;
                            xcep = objParticip.p_cep.Replace("-", "");
                            xpais = objParticip.p_pais;
                            // Removes parentheses, dashes, spaces and dots, so "(11) 3333-4444"
                            // becomes "1133334444". The address-record branch below strips the
                            // same characters except dots.
                            xfone = objParticip.p_fone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Replace(".", "").Trim();
                            // The state registration is reduced to its characters without
                            // separators. The literal "ISENTO" passes through unchanged and is
                            // tested for later when choosing indIEDest.
                            xiest = objParticip.p_iest.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Trim();
                            xisuf = objParticip.p_sufra;
                        }
                        else
                        {
                            // Address record lookup by nf_codend. A null result aborts the whole
                            // header with an error message.
                            objPartcomplende = new NG_Partcomplende().buscaPartComplende(objMovnf.nf_codend, con);
                            if (objPartcomplende != null)
                            {
                                xest = objPartcomplende.pc_uf;
                                xibge = objPartcomplende.pc_ibge;

                                // For the emitter "OBMEFEN" the recipient's CPF/CNPJ comes from
                                // the address record. For all other emitters it comes from the
                                // customer. Country, customer code and SUFRAMA always come from
                                // the customer.
                                if (objEmpresa.emp_emissor != "OBMEFEN")
                                {
                                    xpais = objParticip.p_pais;
                                    xcli = objParticip.p_clicod;
                                    xisuf = objParticip.p_sufra;
                                    xcgc = objParticip.p_cgc.Length == 14 ? "1" : "2";
                                    xipi = objParticip.p_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                                }
                                else
                                {
                                    xpais = objParticip.p_pais;
                                    xcli = objParticip.p_clicod;
                                    xisuf = objParticip.p_sufra;
                                    xcgc = objPartcomplende.pc_cnpj.Length == 14 ? "1" : "2";
                                    xipi = objPartcomplende.pc_cnpj.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                                }

                                xnomerz = objPartcomplende.pc_nome;
                                xender = objPartcomplende.pc_ende;
                                xnr = objPartcomplende.pc_nr == "0" ? "S/N" : objPartcomplende.pc_nr.ToString();
                                xbair = objPartcomplende.pc_bairro;
                                xibge = objPartcomplende.pc_ibge;
                                xcida = objPartcomplende.pc_cida;
                                xemail = objPartcomplende.pc_email;
                                xest = objPartcomplende.pc_uf;
                                // Postal codes only lose their dash. Other characters, such as
                                // dots, are kept as stored.
                                xcep = objPartcomplende.pc_cep.Replace("-", "");
                                xfone = objPartcomplende.pc_fone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Trim();
                                xiest = objPartcomplende.pc_iest.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Trim();
                            }
                            else
                            {
                                // Returns null after the start of the ide element has already been
                                // written to xmlNota.
                                MessageBox.Show("Não foi possível buscar os dados do complemento de endereço", "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                return null;
                            }
                        }
                        // cNF is the note number plus the client code scaled by 2.331, passed
                        // through ObtemValorCampoDecimalTruncado with zero decimals, then
                        // formatted to 8 digits. For example, client 10 gives 23.31, which becomes
                        // 23 if that helper drops the fraction; note 150 then yields "00000173".
                        Double ourn = Convert.ToDouble(objParticip.p_clicod) * 2.331;
                        string cNF = (objMovnf.nf_nota + NG_Funcoes.ObtemValorCampoDecimalTruncado(ourn, 0)).ToString("00000000");

                        // The elements below follow the fixed order of the invoice layout's
                        // sequence. A new element has to be inserted at its position in that
                        // sequence rather than appended.
                        xmlNota.WriteElementString("cUF", nrLectura.ToString());
                        xmlNota.WriteElementString("cNF", cNF);
                        xmlNota.WriteElementString("natOp", natOp);
                        if (objEmpresa.emp_verxml == "3.10")
                        {
                            // indPag is only emitted when the company's configured XML version is
                            // exactly "3.10". For any other version the value computed above is
                            // discarded.
                            xmlNota.WriteElementString("indPag", indpag);
                        }
                        xmlNota.WriteElementString("mod", objMovnf.nf_moddoc);
                        xmlNota.WriteElementString("serie", xserie);
                        xmlNota.WriteElementString("nNF", objMovnf.nf_nota.ToString());

                        // dhEmi combines the date of nf_data with the current time of day, not the
                        // time stored on the movement. The date/time string looks like
                        // yyyy-MM-ddTHH:mm:ss-03:00 in a culture whose long time is HH:mm:ss.
                        if (objEmpresa.emp_horario == "S")
                        {
                            xdtemissao = xdtemissao + "T" + Convert.ToDateTime(DateTime.Now).ToLongTimeString() + "-02:00";
                        }
                        else
                        {
                            xdtemissao = xdtemissao + "T" + Convert.ToDateTime(DateTime.Now).ToLongTimeString() + "-03:00";
                        }

                        // The generated timestamps are written back to the movement so that code
                        // using objMovnf after this call sees the same values that went into the
                        // XML.
                        objMovnf.nf_dhemi = xdtemissao;
                        objMovnf.nf_dhsaien = xsaida;
                        xmlNota.WriteElementString("dhEmi", xdtemissao);
                        string indfinal = "";

                        // dhSaiEnt is skipped for model 65 even when an exit date exists, and for
                        // any model without an exit date.
                        if (xsaida != "" && objMovnf.nf_moddoc != "65")
                        {
                            xmlNota.WriteElementString("dhSaiEnt", xsaida);
                        }

                        // idDest is derived from the first digit of nf_grupo. "1" or "5", or any
                        // model 65, gives "1"; "2" or "6" gives "2"; "3" or "7" gives "3". Any
                        // other leading digit leaves idDest empty. An empty nf_grupo throws in
                        // Substring and ends in the catch.
                        if (objMovnf.nf_grupo.Substring(0, 1) == "1" ||
                            objMovnf.nf_grupo.Substring(0, 1) == "5" ||
                            objMovnf.nf_moddoc == "65")
                        {
                            indfinal = "1";
                        }
                        else if (objMovnf.nf_grupo.Substring(0, 1) == "2" || objMovnf.nf_grupo.Substring(0, 1) == "6")
                        {
                            indfinal = "2";
                        }
                        else if (objMovnf.nf_grupo.Substring(0, 1) == "3" || objMovnf.nf_grupo.Substring(0, 1) == "7")
                        {
                            indfinal = "3";
                        }

                        // Movement type 1 is written as tpNF "0" and every other type as "1".
                        xmlNota.WriteElementString("tpNF", objMovnf.nf_tipo == 1 ? "0" : "1");
                        xmlNota.WriteElementString("idDest", indfinal);
                        xmlNota.WriteElementString("cMunFG", objEmpresa.emp_ibge);
                        // The print format is "1" for model 55 and "4" for model 65. Any other
                        // model writes an empty tpImp.
                        xmlNota.WriteElementString("tpImp", objMovnf.nf_moddoc == "55" ? "1" : objMovnf.nf_moddoc == "65" ? "4" : "");
                        xmlNota.WriteElementString("tpEmis", objEmpresa.emp_eminfe);
                        // The check digit is simply the last character of the stored access key.
                        // An empty key makes Substring throw.
                        xmlNota.WriteElementString("cDV", objMovnf.nf_chavenf.Substring(objMovnf.nf_chavenf.Length - 1, 1));
                        // Only emp_tipnfe "P" produces environment "1". Every other value,
                        // including "H", produces "2".
                        xmlNota.WriteElementString("tpAmb", objEmpresa.emp_tipnfe == "P" ? "1" : "2");

                        // finNFe priority: the condition's c_modxml codes TI, DE, DS and AJ give
                        // "3", and NC gives "2". Only when neither applies does a group with
                        // gru_tplct "D" give "4"; otherwise the result is "1".
                        if (objCondic.c_modxml == "TI" || objCondic.c_modxml == "DE" || objCondic.c_modxml == "DS" || objCondic.c_modxml == "AJ")
                        {
                            xmlNota.WriteElementString("finNFe", "3");
                        }
                        else if (objCondic.c_modxml == "NC")
                        {
                            xmlNota.WriteElementString("finNFe", "2");
                        }
                        else if (objGrupo.gru_tplct == "D")
                        {
                            xmlNota.WriteElementString("finNFe", "4");
                        }
                        else
                        {
                            xmlNota.WriteElementString("finNFe", "1");
                        }

                        // For model 65, indFinal follows the consfinal argument ("S" gives "1",
                        // anything else gives "0"). Every other model is always written as "1".
                        if (objMovnf.nf_moddoc == "65")
                        {
                            if (consfinal == "S")
                            {
                                xmlNota.WriteElementString("indFinal", "1");
                            }
                            else
                            {
                                xmlNota.WriteElementString("indFinal", "0");
                            }
                        }
                        else
                        {
                            xmlNota.WriteElementString("indFinal", "1");
                        }

                        // A missing indPres on the movement defaults to "1". A filled value is
                        // copied unchecked.
                        if (objMovnf.nf_indpres == null || objMovnf.nf_indpres == "")
                        {
                            xmlNota.WriteElementString("indPres", "1");
                        }
                        else
                        {
                            xmlNota.WriteElementString("indPres", objMovnf.nf_indpres);
                        }
                        // indIntermed and procEmi are fixed at "0" for every note.
                        xmlNota.WriteElementString("indIntermed", "0");
                        xmlNota.WriteElementString("procEmi", "0");
                        // verProc is four characters starting at index 4 of emp_versao, with a
                        // trailing dot dropped. For example, "xxxx1.2.3" gives "1.2." and then
                        // "1.2". A version string shorter than 8 characters throws and ends in the
                        // catch.
                        var versApl = objEmpresa.emp_versao.Substring(4, 4);
                        versApl = versApl.Substring(versApl.Length - 1, 1) == "." ? versApl.Substring(0, versApl.Length - 1) : versApl;
                        xmlNota.WriteElementString("verProc", versApl);

                        string xcont = "";
                        string dataContingen = "";
                        // Contingency on model 65 uses a fixed justification. Other models get
                        // the company's own justification, and only when emp_eminfe is neither
                        // "1" nor empty. Both get a timezone offset.
                        if (objMovnf.nf_moddoc == "65" && objEmpresa.emp_eminfe != "1")
                        {
                            string strDataAtual = DateTime.Now.ToShortDateString();
                            // Unlike the other dates, the year here is not padded with "0000". A
                            // year of four digits is still written as four digits.
                            string ano = Convert.ToDateTime(strDataAtual).Year.ToString();
                            string mes = Convert.ToDateTime(strDataAtual).Month.ToString("00");
                            string dia = Convert.ToDateTime(strDataAtual).Day.ToString("00");

                            xcont = DateTime.Now.ToLongTimeString();

                            if (objEmpresa.emp_horario == "S")
                            {
                                dataContingen = ano + "-" + mes + "-" + dia + "T" + xcont + "-02:00";
                            }
                            else
                            {
                                dataContingen = ano + "-" + mes + "-" + dia + "T" + xcont + "-03:00";
                            }


                            // dhCont and xJust are written as a pair right after verProc. They
                            // only appear in these two contingency branches.
                            xmlNota.WriteElementString("dhCont", dataContingen);
                            xmlNota.WriteElementString("xJust", "PROBLEMAS TECNICOS");
                        }
                        else
                        {
                            // An empty emp_eminfe is treated like "1": no contingency fields are
                            // written for non-65 models.
                            if (objEmpresa.emp_eminfe != "1" && objEmpresa.emp_eminfe != "")
                            {
                                string strDataAtual = DateTime.Now.ToShortDateString();
                                string ano = Convert.ToDateTime(strDataAtual).Year.ToString();
                                string mes = Convert.ToDateTime(strDataAtual).Month.ToString("00");
                                string dia = Convert.ToDateTime(strDataAtual).Day.ToString("00");

                                xcont = DateTime.Now.ToLongTimeString();
                                dataContingen = ano + "-" + mes + "-" + dia + "T" + xcont + (objEmpresa.emp_horario == "S" ? "-02:00" : "-03:00");
                                xmlNota.WriteElementString("dhCont", dataContingen);
                                xmlNota.WriteElementString("xJust", objEmpresa.emp_justif);
                            }
                        }
                        // References are emitted only when the list exists and either nf_notaref
                        // is non-zero or the list has entries. Each entry in the list yields one
                        // NFref element, so an empty list writes nothing even when nf_notaref is
                        // set.
                        if (objMovnf.notaref != null && (objMovnf.nf_notaref != 0 || objMovnf.notaref.Count > 0))
                        {
                            foreach (CL_Movnf notaRef in objMovnf.notaref)
                            {
                                xmlNota.WriteStartElement("NFref");
                                // Models 55 and 65 are referenced only by their access key.
                                if (notaRef.nf_moddoc == "55" || notaRef.nf_moddoc == "65")
                                {
                                    xmlNota.WriteElementString("refNFe", notaRef.nf_chavenf);
                                }
                                else if (notaRef.nf_moddoc == "01")
                                {
                                    // Model "01" references produce an empty refNF element with no
                                    // child fields.
                                    xmlNota.WriteStartElement("refNF");
                                    xmlNota.WriteEndElement();
                                }
                                else if (notaRef.nf_moddoc == "04")
                                {
                                    xmlNota.WriteStartElement("refNFP");
                                    // The state code is the first two digits of the IBGE city code
                                    // of objMovnf.particip, which is not necessarily the
                                    // objParticip argument. The city code must have at least two
                                    // characters.
                                    xmlNota.WriteElementString("cUF", objMovnf.particip.p_ibge.Substring(0, 2));
                                    // AAMM is the last two digits of the referenced note's year
                                    // followed by its two-digit month.
                                    xmlNota.WriteElementString("AAMM", notaRef.nf_data.Year.ToString().Substring(2, 2) + notaRef.nf_data.Month.ToString("00"));

                                    // The referenced producer's document and state registration
                                    // are the recipient values computed above (xcgc, xipi, xiest),
                                    // not fields of the referenced note. This means they follow
                                    // the nf_codend choice and, for OBMEFEN, the address record's
                                    // document.
                                    if (xcgc == "2")
                                    {
                                        xmlNota.WriteElementString("CNPJ", xipi);
                                    }
                                    else
                                    {
                                        xmlNota.WriteElementString("CPF", xipi);
                                    }
                                    xmlNota.WriteElementString("IE", xiest);
                                    xmlNota.WriteElementString("mod", notaRef.nf_moddoc);
                                    xmlNota.WriteElementString("serie", notaRef.nf_serie);
                                    xmlNota.WriteElementString("nNF", notaRef.nf_nota.ToString());
                                    xmlNota.WriteEndElement();
                                }

                                // Closes the NFref element opened for this entry, whatever the
                                // referenced model was.
                                xmlNota.WriteEndElement();
                            }
                        }

                        // Closes ide. Everything after this point is written as siblings of ide.
                        xmlNota.WriteEndElement();

                        xmlNota.WriteStartElement("emit");
                        // The emitter's document is CNPJ when it has 14 digits after removing
                        // dots, slashes and dashes, and CPF otherwise. This test runs on the
                        // digits, unlike the recipient test above, which runs on the masked
                        // length.
                        if (objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Length == 14)
                        {
                            xmlNota.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", ""));
                        }
                        else
                        {
                            xmlNota.WriteElementString("CPF", objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", ""));
                        }

                        // In environment "H", the emitter's name is replaced by the fixed
                        // homologation text. The same substitution is applied to the recipient's
                        // name below.
                        if (objEmpresa.emp_tipnfe == "H")
                        {
                            xmlNota.WriteElementString("xNome", "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                        }
                        else
                        {
                            xmlNota.WriteElementString("xNome", objEmpresa.emp_nome);
                        }
                        // xFant is omitted only for an empty string. A null emp_fantas would be
                        // written as an empty element.
                        if (objEmpresa.emp_fantas != "")
                        {
                            xmlNota.WriteElementString("xFant", objEmpresa.emp_fantas);
                        }
                        xmlNota.WriteStartElement("enderEmit");
                        xmlNota.WriteElementString("xLgr", objEmpresa.emp_ende);
                        // A street number of 0 is written as "S/N".
                        xmlNota.WriteElementString("nro", objEmpresa.emp_nr != 0 ? objEmpresa.emp_nr.ToString() : "S/N");
                        xmlNota.WriteElementString("xBairro", objEmpresa.emp_bairro);
                        xmlNota.WriteElementString("cMun", objEmpresa.emp_ibge);
                        xmlNota.WriteElementString("xMun", objEmpresa.emp_cida);
                        xmlNota.WriteElementString("UF", objEmpresa.emp_est);
                        xmlNota.WriteElementString("CEP", objEmpresa.emp_cep.Replace("-", ""));
                        // The emitter's country is fixed to code 1058 and the name BRASIL. The
                        // company record is not consulted for it.
                        xmlNota.WriteElementString("cPais", "1058");
                        xmlNota.WriteElementString("xPais", "BRASIL");
                        if (objEmpresa.emp_fone != null && objEmpresa.emp_fone != "")
                        {
                            xmlNota.WriteElementString("fone", objEmpresa.emp_fone.Replace("(", "").Replace(")", "").Replace("-", "").Trim());
                        }
                        xmlNota.WriteEndElement();
                        // The emitter's state registration comes from emp_iscest, with separators
                        // and spaces removed.
                        xmlNota.WriteElementString("IE", objEmpresa.emp_iscest.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Trim());
                        xmlNota.WriteElementString("CRT", objEmpresa.emp_crt);
                        xmlNota.WriteEndElement();

                        // A full dest block with address is written for model 55, and for model 65
                        // only when nf_indpres is "4". All other model 65 notes fall into the
                        // reduced branch further down.
                        if (objMovnf.nf_moddoc == "55" || (objMovnf.nf_moddoc == "65" && objMovnf.nf_indpres == "4"))
                        {
                            xmlNota.WriteStartElement("dest");
                            // A recipient in state "EX" is identified by the participant's
                            // passport field instead of CPF/CNPJ. This uses objParticip even when
                            // an address record was selected.
                            if (xest != "EX")
                            {
                                if (xcgc == "2")
                                {
                                    xmlNota.WriteElementString("CNPJ", xipi);
                                }
                                else
                                {
                                    xmlNota.WriteElementString("CPF", xipi);
                                }
                            }
                            else
                            {
                                xmlNota.WriteElementString("idEstrangeiro", objParticip.p_passapor);
                            }
                            if (objEmpresa.emp_tipnfe == "H")
                            {
                                xmlNota.WriteElementString("xNome", "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                            }
                            else
                            {
                                xmlNota.WriteElementString("xNome", xnomerz);
                            }
                            xmlNota.WriteStartElement("enderDest");

                            xmlNota.WriteElementString("xLgr", xender);
                            xmlNota.WriteElementString("nro", xnr);
                            // The address complement is only written for the participant's own
                            // address. Address records never contribute xCpl.
                            if (objMovnf.nf_codend == 0 && objParticip.p_comend != "")
                            {
                                xmlNota.WriteElementString("xCpl", objParticip.p_comend);
                            }

                            xmlNota.WriteElementString("xBairro", xbair);
                            xmlNota.WriteElementString("cMun", xibge);
                            xmlNota.WriteElementString("xMun", xcida);
                            xmlNota.WriteElementString("UF", xest);
                            xmlNota.WriteElementString("CEP", xcep);

                            // The country elements are written when the state is "EX" or a country
                            // code is present. The code is looked up only to fetch its name, and
                            // the code itself is written as stored.
                            if (xest == "EX" || xpais != "")
                            {
                                CL_Pais objPais = new NG_Pais().buscaPais(xpais, con);

                                if (objPais != null)
                                {
                                    xmlNota.WriteElementString("cPais", xpais);
                                    xmlNota.WriteElementString("xPais", objPais.p_nome);
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível buscar os dados do país", "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    // Returns null with ide and emit already written and dest and
                                    // enderDest still open on the writer.
                                    return null;
                                }
                            }

                            if (xfone != "")
                            {
                                xmlNota.WriteElementString("fone", xfone);
                            }

                            // indIEDest rules: "EX" or model 65 gives "9". Otherwise an empty IE
                            // gives "9", "ISENTO" gives "9" in SP and "2" elsewhere, and any other
                            // IE gives "1". If consfinal is "S" and the IE is empty or "ISENTO",
                            // the result is forced to "9".
                            string indIEDest = "";
                            if (xest == "EX")
                            {
                                indIEDest = "9";
                            }
                            else if (objMovnf.nf_moddoc == "65")
                            {
                                indIEDest = "9";
                            }
                            else
                            {


                                // Always true here, since "EX" was handled in the first branch.
                                if (xest != "EX")
                                {
                                    if (xiest == "")
                                    {
                                        indIEDest = "9";
                                    }
                                    else if (xiest == "ISENTO")
                                    {
                                        if (xest == "SP")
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

                                // This override runs after the IE classification, so a final
                                // consumer with an exempt IE in another state ends up with "9"
                                // instead of "2".
                                if (consfinal == "S")
                                {
                                    if (xiest == "ISENTO" || xiest == "")
                                    {
                                        indIEDest = "9";
                                    }
                                }
                            }
                            // Closes enderDest. indIEDest, IE, ISUF and email are children of
                            // dest, not of the address.
                            xmlNota.WriteEndElement();
                            xmlNota.WriteElementString("indIEDest", indIEDest);
                            // The recipient's IE is only written when it counts as a real
                            // registration ("1").
                            if (indIEDest == "1")
                            {
                                xmlNota.WriteElementString("IE", xiest);
                            }
                            // SUFRAMA and email are written only when set. On the participant path
                            // the participant's own fields are tested; on the address path only
                            // the address record's email is considered, and ISUF is never written
                            // there.
                            if (objMovnf.nf_codend == 0 && objParticip.p_sufra != "")
                            {
                                xmlNota.WriteElementString("ISUF", xisuf);
                            }
                            if (objMovnf.nf_codend == 0 && objParticip.p_email != "")
                            {
                                xmlNota.WriteElementString("email", objParticip.p_email);
                            }
                            else if (objMovnf.nf_codend != 0 && objPartcomplende.pc_email != "")
                            {
                                xmlNota.WriteElementString("email", objPartcomplende.pc_email);
                            }

                            xmlNota.WriteEndElement();
                        }
                        else if (objMovnf.nf_moddoc == "65")
                        {
                            // Reduced recipient for model 65: CPF/CNPJ, name, indIEDest "9" and
                            // email, with no address. The block is skipped entirely when nf_cgc is
                            // empty or ".".
                            string indIEDest = "9";
                            if (objMovnf.nf_cgc != "" && objMovnf.nf_cgc != ".")
                            {
                                xmlNota.WriteStartElement("dest");

                                // For participant code 1, the document is taken from the note's
                                // nf_cgc with separators stripped. For any other participant, the
                                // document already in xipi is kept, and only its type flag is
                                // recomputed from the masked length of nf_cgc.
                                if (objParticip.p_clicod == 1)
                                {
                                    xipi = objMovnf.nf_cgc.Replace(".", "").Replace("/", "").Replace("-", "");
                                    xcgc = objMovnf.nf_cgc.Length == 14 ? "1" : "2";
                                }
                                else
                                {
                                    xcgc = objMovnf.nf_cgc.Length == 14 ? "1" : "2";
                                }

                                if (xcgc == "2")
                                {
                                    xmlNota.WriteElementString("CNPJ", xipi);
                                }
                                else
                                {
                                    xmlNota.WriteElementString("CPF", xipi);
                                }

                                if (objEmpresa.emp_tipnfe == "H")
                                {
                                    xmlNota.WriteElementString("xNome", "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                                }
                                else
                                {
                                    xmlNota.WriteElementString("xNome", xnomerz);
                                }
                                // A reduced model 65 recipient always declares indIEDest "9" and
                                // never writes IE.
                                indIEDest = "9";
                                xmlNota.WriteElementString("indIEDest", indIEDest);
                                if (objMovnf.nf_codend == 0 && objParticip.p_email != "")
                                {
                                    xmlNota.WriteElementString("email", objParticip.p_email);
                                }
                                else if (objMovnf.nf_codend != 0 && objPartcomplende.pc_email != "")
                                {
                                    xmlNota.WriteElementString("email", objPartcomplende.pc_email);
                                }

                                xmlNota.WriteEndElement();
                            }
                        }

                        // An autXML with the fixed document is added unless the note's participant
                        // (objMovnf.particip) carries exactly that masked document.
                        if (objMovnf.particip.p_cgc != "11.222.333/0001-81")
                        {
                            xmlNota.WriteStartElement("autXML");
                            xmlNota.WriteElementString("CNPJ", "11222333000181");
                            xmlNota.WriteEndElement();
                        }
                        // Up to five extra authorised documents come from the company parameters,
                        // and each non-empty one adds its own autXML element. A value whose raw
                        // length is 18 (masked CNPJ) is written as CNPJ; any other length is
                        // written as CPF.
                        if (objEmpresa.parametros.p_bxaxml1 != "")
                        {
                            string cnpj = objEmpresa.parametros.p_bxaxml1.Trim().Replace(".", "").Replace("-", "").Replace("/", "");

                            xmlNota.WriteStartElement("autXML");
                            // The length test uses the untrimmed configured value, while the
                            // written digits come from the trimmed value. Surrounding spaces
                            // therefore change the CNPJ/CPF choice.
                            if (objEmpresa.parametros.p_bxaxml1.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpj);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpj);
                            }
                            xmlNota.WriteEndElement();
                        }
                        if (objEmpresa.parametros.p_bxaxml2 != "")
                        {
                            string cnpj = objEmpresa.parametros.p_bxaxml2.Trim().Replace(".", "").Replace("-", "").Replace("/", "");

                            xmlNota.WriteStartElement("autXML");
                            if (objEmpresa.parametros.p_bxaxml2.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpj);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpj);
                            }
                            xmlNota.WriteEndElement();

                        }
                        if (objEmpresa.parametros.p_bxaxml3 != "")
                        {
                            string cnpj = objEmpresa.parametros.p_bxaxml3.Trim().Replace(".", "").Replace("-", "").Replace("/", "");

                            xmlNota.WriteStartElement("autXML");
                            if (objEmpresa.parametros.p_bxaxml3.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpj);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpj);
                            }
                            xmlNota.WriteEndElement();

                        }
                        if (objEmpresa.parametros.p_bxaxml4 != "")
                        {
                            string cnpj = objEmpresa.parametros.p_bxaxml4.Trim().Replace(".", "").Replace("-", "").Replace("/", "");

                            xmlNota.WriteStartElement("autXML");
                            if (objEmpresa.parametros.p_bxaxml4.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpj);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpj);
                            }
                            xmlNota.WriteEndElement();

                        }
                        if (objEmpresa.parametros.p_bxaxml5 != "")
                        {
                            string cnpj = objEmpresa.parametros.p_bxaxml5.Trim().Replace(".", "").Replace("-", "").Replace("/", "");

                            xmlNota.WriteStartElement("autXML");
                            if (objEmpresa.parametros.p_bxaxml5.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpj);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpj);
                            }
                            xmlNota.WriteEndElement();

                        }
                        // The pickup (retirada) and delivery (entrega) blocks are written only
                        // when the movement carries those address records, in that order. Each
                        // repeats the masked-length rule: 18 characters gives CNPJ, and anything
                        // else gives CPF.
                        if (objMovnf.retirada != null)
                        {
                            string cnpj = objMovnf.retirada.pc_cnpj.Replace(".", "").Replace("-", "").Replace("/", "").Trim();

                            xmlNota.WriteStartElement("retirada");
                            if (objMovnf.retirada.pc_cnpj.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpj);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpj);
                            }
                            xmlNota.WriteElementString("xNome", objMovnf.retirada.pc_nome);
                            xmlNota.WriteElementString("xLgr", objMovnf.retirada.pc_ende);
                            xmlNota.WriteElementString("nro", objMovnf.retirada.pc_nr);
                            if (objMovnf.retirada.pc_compl != "")
                            {
                                xmlNota.WriteElementString("xCpl", objMovnf.retirada.pc_compl);
                            }
                            xmlNota.WriteElementString("xBairro", objMovnf.retirada.pc_bairro);
                            xmlNota.WriteElementString("cMun", objMovnf.retirada.pc_ibge);
                            xmlNota.WriteElementString("xMun", objMovnf.retirada.pc_cida);
                            xmlNota.WriteElementString("UF", objMovnf.retirada.pc_uf);
                            xmlNota.WriteElementString("CEP", objMovnf.retirada.pc_cep.Replace("-", "").Trim());
                            // The phone is only written when something remains after stripping
                            // dots, dashes, slashes and parentheses. Spaces are not removed from
                            // the written value.
                            if (objMovnf.retirada.pc_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Trim() != "")
                            {
                                xmlNota.WriteElementString("fone", objMovnf.retirada.pc_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Trim());
                            }
                            if (objMovnf.retirada.pc_email != "")
                            {
                                xmlNota.WriteElementString("email", objMovnf.retirada.pc_email);
                            }
                            // The IE of a pickup address is omitted when it is empty or "ISENTO".
                            if (objMovnf.retirada.pc_iest != "" && objMovnf.retirada.pc_iest != "ISENTO")
                            {
                                xmlNota.WriteElementString("IE", objMovnf.retirada.pc_iest.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                            }
                            xmlNota.WriteEndElement();
                        }
                        // Built in the same way as the retirada block, from objMovnf.entrega.
                        if (objMovnf.entrega != null)
                        {
                            string cnpj = objMovnf.entrega.pc_cnpj.Replace(".", "").Replace("-", "").Replace("/", "").Trim();
                            xmlNota.WriteStartElement("entrega");
                            if (objMovnf.entrega.pc_cnpj.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpj);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpj);
                            }
                            xmlNota.WriteElementString("xNome", objMovnf.entrega.pc_nome);
                            xmlNota.WriteElementString("xLgr", objMovnf.entrega.pc_ende);
                            xmlNota.WriteElementString("nro", objMovnf.entrega.pc_nr);
                            if (objMovnf.entrega.pc_compl != "")
                            {
                                xmlNota.WriteElementString("xCpl", objMovnf.entrega.pc_compl);
                            }
                            xmlNota.WriteElementString("xBairro", objMovnf.entrega.pc_bairro);
                            xmlNota.WriteElementString("cMun", objMovnf.entrega.pc_ibge);
                            xmlNota.WriteElementString("xMun", objMovnf.entrega.pc_cida);
                            xmlNota.WriteElementString("UF", objMovnf.entrega.pc_uf);
                            xmlNota.WriteElementString("CEP", objMovnf.entrega.pc_cep.Replace("-", "").Trim());
                            if (objMovnf.entrega.pc_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Trim() != "")
                            {
                                xmlNota.WriteElementString("fone", objMovnf.entrega.pc_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Trim());
                            }
                            if (objMovnf.entrega.pc_email != "")
                            {
                                xmlNota.WriteElementString("email", objMovnf.entrega.pc_email);
                            }
                            // The IE of a delivery address is omitted when it is empty or
                            // "ISENTO".
                            if (objMovnf.entrega.pc_iest != "" && objMovnf.entrega.pc_iest != "ISENTO")
                            {
                                xmlNota.WriteElementString("IE", objMovnf.entrega.pc_iest.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                            }
                            xmlNota.WriteEndElement();
                        }

                        // The writer is returned still positioned after the last header element,
                        // so the caller continues writing the rest of the invoice on it.
                        return xmlNota;
                    }
                    // Reached when the group lookup returned null. The ide element has already
                    // been opened at this point.
                    MessageBox.Show("Não foi possível buscar os dados da CFOP", "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return null;
                }
                // Reached when the state code lookup returned zero or less, before anything has
                // been written.
                MessageBox.Show("Não foi possível localizar o código do estado", "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
            catch (Exception ex)
            {
                // The full exception text is first recorded through gravaErro with the same
                // connection and then shown to the user. The null result is the only failure
                // signal returned to the caller.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
        }

    }
}
