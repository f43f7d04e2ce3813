/*
 * Writes the header blocks of an NF-e (model 55) or NFC-e (model 65) XML into a writer the caller
 * supplies. The blocks are ide, emit, dest, autXML, retirada and entrega, written one after
 * another as siblings; the method opens and closes only these, so the caller must already have the
 * enclosing element open. Data comes from the company, the invoice and its payment condition, the
 * CFOP group, and, for the recipient, either the participant or an address complement chosen by
 * nf_codend. Along the way it writes the computed departure and emission timestamps back into
 * objMovnf (nf_saida, nf_dhemi, nf_dhsaien), so callers can read them after the call. Each failed
 * lookup and each exception shows a message box and returns false, leaving whatever was already
 * written in xmlNota.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// consfinal is compared with "S" to mark a final consumer. It sets indFinal for model 65
        /// and can force indIEDest to "9". con is passed unchanged to every database lookup and to
        /// the error log in the catch block.
        /// </summary>
        public static bool cabecalhoNFe(CL_Empresa objEmpresa, CL_Movnf objMovnf, XmlWriter xmlNota, string consfinal, string con)
        {
            try
            {
                CL_Partcomplende ClPartcomplende = null;

                // The company's state is turned into the numeric code written as cUF. Any result
                // of zero or less counts as not found and takes the branch that returns false
                // before any XML is written.
                int Estado = NG_Funcoes.buscaCodigoEstado(objEmpresa.emp_est, con);
                if (Estado > 0)
                {
                    // ide stays open until the matching WriteEndElement after the NFref loop.
                    // Every element up to there becomes a child of ide, in the order written.
                    xmlNota.WriteStartElement("ide");

                    string indpag = "";
                    string carga = "";
                    // The CFOP group is looked up from nf_grupo. Its name can become natOp, and
                    // gru_tplct == "D" selects finNFe 4 further down. A null result returns false,
                    // again with nothing but the open ide element written.
                    CL_Grupo gru = (new NG_Grupo()).buscaGrupo(objMovnf.nf_grupo, con);
                    if (gru != null)
                    {
                        string natOp = "";
                        // natOp is the group name only when the payment condition's c_usacfop is
                        // "S". Any other value, including empty, uses the condition's own name.
                        if (objMovnf.condic.c_usacfop == "S")
                        {
                            natOp = gru.gru_nome;
                        }
                        else
                        {
                            natOp = objMovnf.condic.c_nome;
                        }

                        // indPag comes from c_dupl. "N" gives "0", "O" gives "2", and any other
                        // value, including empty, gives "1". The value is emitted only for layout
                        // "3.10".
                        if (objMovnf.condic.c_dupl == "N")
                        {
                            indpag = "0";
                        }
                        if (objMovnf.condic.c_dupl == "O")
                        {
                            indpag = "2";
                        }
                        if (objMovnf.condic.c_dupl != "N" && objMovnf.condic.c_dupl != "O")
                        {
                            indpag = "1";
                        }
                        if (objMovnf.nf_serie == "DANFE")
                        {
                            carga = "1";
                        }
                        // The series written to serie. "DANFE" becomes "1", longer text is cut to
                        // its first three characters (e.g. "0012" gives "001"), and anything of
                        // three characters or fewer passes through unchanged.
                        carga = objMovnf.nf_serie == "DANFE" ? "1" : (objMovnf.nf_serie.Length > 3 ? objMovnf.nf_serie.Substring(0, 3) : objMovnf.nf_serie);
                        string Finalidade;
                        string st;

                        string ano;
                        string mes;
                        string dia;
                        string emiNF;
                        string DataSaiEnt;
                        // nf_data is reduced to its date and rebuilt as zero-padded yyyy-MM-dd.
                        // For example, month 3 and day 5 become "03" and "05". The time part is
                        // added later from the current clock, not from nf_data.
                        ano = Convert.ToDateTime(Convert.ToDateTime(objMovnf.nf_data).ToShortDateString()).Year.ToString("0000");
                        mes = Convert.ToDateTime(Convert.ToDateTime(objMovnf.nf_data).ToShortDateString()).Month.ToString("00");
                        dia = Convert.ToDateTime(Convert.ToDateTime(objMovnf.nf_data).ToShortDateString()).Day.ToString("00");
                        emiNF = ano + "-" + mes + "-" + dia;

                        DataSaiEnt = "";
                        // "01/01/0001" is how DateTime.MinValue prints under a dd/MM/yyyy or
                        // MM/dd/yyyy short date pattern. A departure date that prints that way
                        // leaves DataSaiEnt empty, so dhSaiEnt is not written.
                        if (objMovnf.nf_saida.ToShortDateString() != "01/01/0001")
                        {
                            ano = Convert.ToDateTime(Convert.ToDateTime(objMovnf.nf_saida).ToShortDateString()).Year.ToString("0000");
                            mes = Convert.ToDateTime(Convert.ToDateTime(objMovnf.nf_saida).ToShortDateString()).Month.ToString("00");
                            dia = Convert.ToDateTime(Convert.ToDateTime(objMovnf.nf_saida).ToShortDateString()).Day.ToString("00");
                            DataSaiEnt = ano + "-" + mes + "-" + dia;

                            // nf_saida on the caller's object is overwritten with the same date
                            // plus nf_hora. When nf_hora is null or empty, the current time is
                            // used instead. The date text of DataSaiEnt was already taken, so only
                            // the time portion below reflects this change.
                            if (objMovnf.nf_hora != null && objMovnf.nf_hora != "")
                            {
                                objMovnf.nf_saida = Convert.ToDateTime(Convert.ToDateTime(objMovnf.nf_saida).ToShortDateString() + " " + objMovnf.nf_hora);
                            }
                            else
                            {
                                objMovnf.nf_saida = Convert.ToDateTime(Convert.ToDateTime(objMovnf.nf_saida).ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                            }

                            // emp_horario == "S" selects a -02:00 offset, and anything else
                            // selects -03:00. The same rule is repeated for dhEmi and dhCont. The
                            // time text comes from ToLongTimeString, so its format follows the
                            // current culture.
                            if (objEmpresa.emp_horario == "S")
                            {
                                DataSaiEnt = DataSaiEnt + "T" + Convert.ToDateTime(objMovnf.nf_saida).ToLongTimeString() + "-02:00";
                            }
                            else
                            {
                                DataSaiEnt = DataSaiEnt + "T" + Convert.ToDateTime(objMovnf.nf_saida).ToLongTimeString() + "-03:00";
                            }
                        }
                        else
                        {
                            DataSaiEnt = "";
                        }

                        string uf = "";
                        string ibge = "";
                        string TipoCNPJ = "";
                        string cnpj = "";
                        string nome = "";
                        string endereco = "";
                        string nr = "";
                        string bairro = "";
                        string cidade = "";
                        string estado = "";
                        string cep = "";
                        string pais = "";
                        string telefone = "";
                        string inscest = "";
                        string ISUF = "";
                        // nf_codend 0 means the recipient data all come from the participant. Any
                        // other value loads an address complement with that code. Both paths fill
                        // the same locals, which dest, NFref and indIEDest read later.
                        if (objMovnf.nf_codend == 0)
                        {
                            uf = objMovnf.particip.p_est;
                            ibge = objMovnf.particip.p_ibge;
                            // The length is tested on the formatted document before punctuation is
                            // stripped. A formatted CPF such as 000.000.000-00 has 14 characters
                            // and yields "1", while an 18-character formatted CNPJ yields "2".
                            // Later, "2" writes a CNPJ element and anything else writes CPF.
                            TipoCNPJ = objMovnf.particip.p_cgc.Length == 14 ? "1" : "2";
                            cnpj = objMovnf.particip.p_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                            nome = objMovnf.particip.p_nome;
                            endereco = objMovnf.particip.p_ende;
                            // A house number of "0" is written as "S/N". Any other value is copied
                            // as text.
                            nr = objMovnf.particip.p_nr == "0" ? "S/N" : objMovnf.particip.p_nr.ToString();
                            bairro = objMovnf.particip.p_bairro;
                            ibge = objMovnf.particip.p_ibge;
                            cidade = objMovnf.particip.p_cida;
                            estado = objMovnf.particip.p_est;
                            cep = objMovnf.particip.p_cep.Replace("-", "");
                            pais = objMovnf.particip.p_pais;
                            // The phone keeps only what survives removing parentheses, hyphens,
                            // spaces and dots. For example, "(11) 3333-4444" becomes "1133334444".
                            // Empty after stripping means dest gets no fone.
                            telefone = objMovnf.particip.p_fone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Replace(".", "").Trim();
                            // inscest is stripped of separators but otherwise kept as typed. The
                            // text "ISENTO" passes through intact, and the indIEDest rules compare
                            // against it.
                            inscest = objMovnf.particip.p_iest.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Trim();
                            ISUF = objMovnf.particip.p_sufra;
                        }
                        else
                        {
                            // The complement supplies name, address, state, IBGE code, phone and
                            // state registration. A null result stops with false, which guarantees
                            // the complement is non-null wherever nf_codend is non-zero further
                            // down.
                            ClPartcomplende = (new NG_Partcomplende()).buscaPartComplende(objMovnf.nf_codend, con);
                            if (ClPartcomplende != null)
                            {
                                uf = ClPartcomplende.pc_uf;
                                ibge = ClPartcomplende.pc_ibge;
                                // Only for emp_emissor "OBMEFEN" does the recipient's document
                                // number come from the address complement. Otherwise it comes from
                                // the participant. Country and ISUF always come from the
                                // participant.
                                if (objEmpresa.emp_emissor != "OBMEFEN")
                                {
                                    pais = objMovnf.particip.p_pais;
                                    ISUF = objMovnf.particip.p_sufra;
                                    TipoCNPJ = objMovnf.particip.p_cgc.Length == 14 ? "1" : "2";
                                    cnpj = objMovnf.particip.p_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                                }
                                else
                                {
                                    pais = objMovnf.particip.p_pais;
                                    ISUF = objMovnf.particip.p_sufra;
                                    TipoCNPJ = ClPartcomplende.pc_cnpj.Length == 14 ? "1" : "2";
                                    cnpj = ClPartcomplende.pc_cnpj.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
                                }
                                nome = ClPartcomplende.pc_nome;
                                endereco = ClPartcomplende.pc_ende;
                                // Same "0" to "S/N" rule as for the participant, applied to the
                                // complement's number.
                                nr = ClPartcomplende.pc_nr == "0" ? "S/N" : ClPartcomplende.pc_nr.ToString();
                                bairro = ClPartcomplende.pc_bairro;
                                ibge = ClPartcomplende.pc_ibge;
                                cidade = ClPartcomplende.pc_cida;
                                estado = ClPartcomplende.pc_uf;
                                cep = ClPartcomplende.pc_cep.Replace("-", "");
                                // The complement phone is stripped of parentheses, hyphens and
                                // spaces but, unlike the participant phone, not of dots.
                                telefone = ClPartcomplende.pc_fone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Trim();
                                inscest = ClPartcomplende.pc_iest.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Trim();
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar os dados do complemento de endereço", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }

                        // cNF is built by adding nf_nota to the result of
                        // ObtemValorCampoDecimalTruncado on p_clicod × 2.331 with 0 places, then
                        // padding to eight digits. If clicod is 100, da is 233.1; if that call
                        // yields 233 and nf_nota is 1500, cNF is "00001733".
                        double da = objMovnf.particip.p_clicod * 2.331;
                        string strChave = (objMovnf.nf_nota + NG_Funcoes.ObtemValorCampoDecimalTruncado(da, 0)).ToString("00000000");

                        xmlNota.WriteElementString("cUF", Estado.ToString());
                        xmlNota.WriteElementString("cNF", strChave);
                        xmlNota.WriteElementString("natOp", natOp);
                        if (objEmpresa.emp_verxml == "3.10")
                        {
                            xmlNota.WriteElementString("indPag", indpag);
                        }
                        // mod is copied from nf_moddoc. Its value ("55" or "65") drives tpImp,
                        // dhSaiEnt, indFinal, idDest, the dest branch and the contingency branch
                        // below.
                        xmlNota.WriteElementString("mod", objMovnf.nf_moddoc);
                        xmlNota.WriteElementString("serie", carga);
                        xmlNota.WriteElementString("nNF", objMovnf.nf_nota.ToString());

                        // The emission timestamp joins the invoice date with the current clock
                        // time and the selected offset, giving the form yyyy-MM-ddTtime-03:00.
                        if (objEmpresa.emp_horario == "S")
                        {
                            emiNF = emiNF + "T" + DateTime.Now.ToLongTimeString() + "-02:00";
                        }
                        else
                        {
                            emiNF = emiNF + "T" + DateTime.Now.ToLongTimeString() + "-03:00";
                        }

                        // Both timestamps are stored on objMovnf, so the caller gets the exact
                        // strings that went into dhEmi and dhSaiEnt.
                        objMovnf.nf_dhemi = emiNF;
                        objMovnf.nf_dhsaien = DataSaiEnt;
                        xmlNota.WriteElementString("dhEmi", emiNF);
                        Finalidade = "";
                        // dhSaiEnt is skipped for model 65 and whenever no departure date was set.
                        if (DataSaiEnt != "" && objMovnf.nf_moddoc != "65")
                        {
                            xmlNota.WriteElementString("dhSaiEnt", DataSaiEnt);
                        }
                        // idDest depends on the first character of nf_grupo. "1"/"5" or any model
                        // 65 gives "1", "2"/"6" gives "2", "3"/"7" gives "3", and anything else
                        // leaves it empty. An empty nf_grupo makes Substring throw, which the
                        // catch turns into false.
                        if (objMovnf.nf_grupo.Substring(0, 1) == "1" || objMovnf.nf_grupo.Substring(0, 1) == "5" || objMovnf.nf_moddoc == "65")
                        {
                            Finalidade = "1";
                        }
                        else if (objMovnf.nf_grupo.Substring(0, 1) == "2" || objMovnf.nf_grupo.Substring(0, 1) == "6")
                        {
                            Finalidade = "2";
                        }
                        else if (objMovnf.nf_grupo.Substring(0, 1) == "3" || objMovnf.nf_grupo.Substring(0, 1) == "7")
                        {
                            Finalidade = "3";
                        }
                        // tpNF is "0" only when nf_tipo is 1; every other value writes "1".
                        xmlNota.WriteElementString("tpNF", objMovnf.nf_tipo == 1 ? "0" : "1");
                        xmlNota.WriteElementString("idDest", Finalidade);
                        xmlNota.WriteElementString("cMunFG", objEmpresa.emp_ibge);
                        // tpImp is "1" for model 55 and "4" for model 65. Any other model writes
                        // an empty element.
                        xmlNota.WriteElementString("tpImp", objMovnf.nf_moddoc == "55" ? "1" : objMovnf.nf_moddoc == "65" ? "4" : "");
                        xmlNota.WriteElementString("tpEmis", objEmpresa.emp_eminfe);
                        // cDV is the last character of nf_chavenf. The access key must therefore
                        // be computed and stored on objMovnf before this call; an empty key throws
                        // and ends in the catch.
                        xmlNota.WriteElementString("cDV", objMovnf.nf_chavenf.Substring(objMovnf.nf_chavenf.Length - 1, 1));
                        // tpAmb is "1" only for emp_tipnfe "P". Every other value, including "H",
                        // yields "2".
                        xmlNota.WriteElementString("tpAmb", objEmpresa.emp_tipnfe == "P" ? "1" : "2");
                        // finNFe is checked in this order. Modes TI, DE, DS and AJ give 3, NC
                        // gives 2, a group with gru_tplct "D" gives 4, and otherwise 1. The
                        // payment condition's mode wins over the group type.
                        if (objMovnf.condic.c_modxml == "TI" || objMovnf.condic.c_modxml == "DE" || objMovnf.condic.c_modxml == "DS" || objMovnf.condic.c_modxml == "AJ")
                        {
                            xmlNota.WriteElementString("finNFe", "3");
                        }
                        else if (objMovnf.condic.c_modxml == "NC")
                        {
                            xmlNota.WriteElementString("finNFe", "2");
                        }
                        else if (gru.gru_tplct == "D")
                        {
                            xmlNota.WriteElementString("finNFe", "4");
                        }
                        else
                        {
                            xmlNota.WriteElementString("finNFe", "1");
                        }

                        // Only model 65 takes indFinal from consfinal. Model 55 and any other
                        // model always write "1".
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
                        // indPres defaults to "1" when nf_indpres is null or empty. Otherwise its
                        // text is written unchanged; the value "4" also enables a full dest block
                        // for model 65.
                        if (objMovnf.nf_indpres == null || objMovnf.nf_indpres == "")
                        {
                            xmlNota.WriteElementString("indPres", "1");
                        }
                        else
                        {
                            xmlNota.WriteElementString("indPres", objMovnf.nf_indpres);
                        }
                        // indIntermed and procEmi are fixed at "0" for every document.
                        xmlNota.WriteElementString("indIntermed", "0");
                        xmlNota.WriteElementString("procEmi", "0");
                        // verProc is four characters starting at index 4 of emp_versao, with one
                        // trailing dot removed. For example, characters "2.1." become "2.1".
                        // emp_versao must be at least eight characters long, or Substring throws
                        // into the catch.
                        st = objEmpresa.emp_versao.Substring(4, 4);
                        st = st.Substring(st.Length - 1, 1) == "." ? st.Substring(0, st.Length - 1) : st;
                        xmlNota.WriteElementString("verProc", st);

                        string hora = "";
                        string dhCont = "";
                        // Contingency data are written only when emp_eminfe is not "1". Model 65
                        // gets fixed justification text. Other models need a non-empty emp_eminfe
                        // and use emp_justif. Both get a timezone offset, and month and day are
                        // zero-padded as in dhEmi.
                        if (objMovnf.nf_moddoc == "65" && objEmpresa.emp_eminfe != "1")
                        {
                            // The current date is formatted to text and parsed back so year, month
                            // and day can be zero-padded the same way as in dhEmi.
                            string dt = DateTime.Now.ToShortDateString();
                            ano = Convert.ToDateTime(dt).Year.ToString("0000");
                            mes = Convert.ToDateTime(dt).Month.ToString("00");
                            dia = Convert.ToDateTime(dt).Day.ToString("00");
                            hora = DateTime.Now.ToLongTimeString();
                            if (objEmpresa.emp_horario == "S")
                            {
                                dhCont = ano + "-" + mes + "-" + dia + "T" + hora + "-02:00";
                            }
                            else
                            {
                                dhCont = ano + "-" + mes + "-" + dia + "T" + hora + "-03:00";
                            }

                            xmlNota.WriteElementString("dhCont", dhCont);
                            xmlNota.WriteElementString("xJust", "PROBLEMAS TECNICOS");
                        }
                        else if (objEmpresa.emp_eminfe != "1" && objEmpresa.emp_eminfe != "")
                        {
                            // Same zero-padded date construction as the model 65 branch. It is
                            // reached only for other models, or for model 65 when the first
                            // condition fails.
                            string dt = DateTime.Now.ToShortDateString();
                            ano = Convert.ToDateTime(dt).Year.ToString("0000");
                            mes = Convert.ToDateTime(dt).Month.ToString("00");
                            dia = Convert.ToDateTime(dt).Day.ToString("00");
                            hora = DateTime.Now.ToLongTimeString();

                            dhCont = ano + "-" + mes + "-" + dia + "T" + hora + (objEmpresa.emp_horario == "S" ? "-02:00" : "-03:00");

                            xmlNota.WriteElementString("dhCont", dhCont);
                            xmlNota.WriteElementString("xJust", objEmpresa.emp_justif);
                        }

                        // NFref entries are written only when notaref is non-null and either
                        // nf_notaref is non-zero or the list has items. Each referenced invoice
                        // gets its own NFref element, whose content depends on that invoice's
                        // model.
                        if (objMovnf.notaref != null && (objMovnf.nf_notaref != 0 || objMovnf.notaref.Count > 0))
                        {
                            foreach (CL_Movnf nf in objMovnf.notaref)
                            {
                                xmlNota.WriteStartElement("NFref");
                                // References to models 55 and 65 carry only the referenced
                                // invoice's access key.
                                if (nf.nf_moddoc == "55" || nf.nf_moddoc == "65")
                                {
                                    xmlNota.WriteElementString("refNFe", nf.nf_chavenf);
                                }
                                else if (nf.nf_moddoc == "01")
                                {
                                    xmlNota.WriteStartElement("refNF");
                                    xmlNota.WriteEndElement();
                                }
                                else if (nf.nf_moddoc == "04")
                                {
                                    // A producer invoice reference (model 04) reuses the current
                                    // recipient's document, type and state registration from the
                                    // locals above. cUF is the first two digits of the
                                    // participant's IBGE code, so p_ibge must have at least two
                                    // characters.
                                    xmlNota.WriteStartElement("refNFP");
                                    xmlNota.WriteElementString("cUF", objMovnf.particip.p_ibge.Substring(0, 2));
                                    // AAMM joins the last two digits of the referenced invoice's
                                    // year with its zero-padded month. For example, a year ending
                                    // in 23 and month 7 give "2307".
                                    xmlNota.WriteElementString("AAMM", nf.nf_data.Year.ToString().Substring(2, 2) + nf.nf_data.Month.ToString("00"));
                                    if (TipoCNPJ == "2")
                                    {
                                        xmlNota.WriteElementString("CNPJ", cnpj);
                                    }
                                    else
                                    {
                                        xmlNota.WriteElementString("CPF", cnpj);
                                    }
                                    xmlNota.WriteElementString("IE", inscest);
                                    xmlNota.WriteElementString("mod", nf.nf_moddoc);
                                    xmlNota.WriteElementString("serie", nf.nf_serie);
                                    xmlNota.WriteElementString("nNF", nf.nf_nota.ToString());
                                    xmlNota.WriteEndElement();
                                }
                                xmlNota.WriteEndElement();
                            }
                        }
                        // This closes ide. All ide children, including the NFref entries, must be
                        // written before this line, or they would fall under emit instead.
                        xmlNota.WriteEndElement();

                        // emit describes the issuing company and is written for every document
                        // model.
                        xmlNota.WriteStartElement("emit");
                        // Unlike the recipient test, this checks the length after punctuation is
                        // removed. 14 digits is a CNPJ, and any other length writes CPF.
                        if (objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Length == 14)
                        {
                            xmlNota.WriteElementString("CNPJ", objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", ""));
                        }
                        else
                        {
                            xmlNota.WriteElementString("CPF", objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", ""));
                        }

                        // In homologation (emp_tipnfe "H"), the real company name is replaced with
                        // fixed text. dest does the same for the recipient name.
                        if (objEmpresa.emp_tipnfe == "H")
                        {
                            xmlNota.WriteElementString("xNome", "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                        }
                        else
                        {
                            xmlNota.WriteElementString("xNome", objEmpresa.emp_nome);
                        }
                        // xFant is omitted when the trade name is empty.
                        if (objEmpresa.emp_fantas != "")
                        {
                            xmlNota.WriteElementString("xFant", objEmpresa.emp_fantas);
                        }

                        xmlNota.WriteStartElement("enderEmit");
                        xmlNota.WriteElementString("xLgr", objEmpresa.emp_ende);
                        // A company number of 0 is written as "S/N".
                        xmlNota.WriteElementString("nro", objEmpresa.emp_nr != 0 ? objEmpresa.emp_nr.ToString() : "S/N");
                        xmlNota.WriteElementString("xBairro", objEmpresa.emp_bairro);
                        xmlNota.WriteElementString("cMun", objEmpresa.emp_ibge);
                        xmlNota.WriteElementString("xMun", objEmpresa.emp_cida);
                        xmlNota.WriteElementString("UF", objEmpresa.emp_est);
                        xmlNota.WriteElementString("CEP", objEmpresa.emp_cep.Replace("-", ""));
                        // The issuer's country is always written as code 1058 and name BRASIL,
                        // whatever the company record holds.
                        xmlNota.WriteElementString("cPais", "1058");
                        xmlNota.WriteElementString("xPais", "BRASIL");
                        if (objEmpresa.emp_fone != null && objEmpresa.emp_fone != "")
                        {
                            xmlNota.WriteElementString("fone", objEmpresa.emp_fone.Replace("(", "").Replace(")", "").Replace("-", "").Trim());
                        }
                        xmlNota.WriteEndElement();

                        // The issuer's state registration has separators removed. CRT is copied
                        // from the company record without change.
                        xmlNota.WriteElementString("IE", objEmpresa.emp_iscest.Replace(".", "").Replace("/", "").Replace("-", "").Replace(" ", "").Trim());
                        xmlNota.WriteElementString("CRT", objEmpresa.emp_crt);
                        xmlNota.WriteEndElement();

                        // A full dest with address is written for model 55, and for model 65 only
                        // when nf_indpres is "4". Other model 65 invoices fall to the reduced
                        // branch below, and any other model gets no dest.
                        if (objMovnf.nf_moddoc == "55" || (objMovnf.nf_moddoc == "65" && objMovnf.nf_indpres == "4"))
                        {
                            xmlNota.WriteStartElement("dest");

                            // Recipients with state "EX" get idEstrangeiro from the participant's
                            // passport instead of a CNPJ or CPF, even when the address came from a
                            // complement.
                            if (estado != "EX")
                            {
                                if (TipoCNPJ == "2")
                                {
                                    xmlNota.WriteElementString("CNPJ", cnpj);
                                }
                                else
                                {
                                    xmlNota.WriteElementString("CPF", cnpj);
                                }
                            }
                            else
                            {
                                xmlNota.WriteElementString("idEstrangeiro", objMovnf.particip.p_passapor);
                            }
                            if (objEmpresa.emp_tipnfe == "H")
                            {
                                xmlNota.WriteElementString("xNome", "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                            }
                            else
                            {
                                xmlNota.WriteElementString("xNome", nome);
                            }

                            xmlNota.WriteStartElement("enderDest");
                            xmlNota.WriteElementString("xLgr", endereco);
                            xmlNota.WriteElementString("nro", nr);
                            // xCpl is written only for participant-sourced addresses with a
                            // non-empty complement. Complement records never emit it.
                            if (objMovnf.nf_codend == 0 && objMovnf.particip.p_comend != "")
                            {
                                xmlNota.WriteElementString("xCpl", objMovnf.particip.p_comend);
                            }
                            xmlNota.WriteElementString("xBairro", bairro);
                            xmlNota.WriteElementString("cMun", ibge);
                            xmlNota.WriteElementString("xMun", cidade);
                            xmlNota.WriteElementString("UF", estado);
                            xmlNota.WriteElementString("CEP", cep);

                            // Country data is added for "EX" recipients or when a country code is
                            // set. The code is looked up, and its stored name becomes xPais.
                            if (estado == "EX" || pais != "")
                            {
                                CL_Pais pais1 = (new NG_Pais()).buscaPais(pais, con);
                                if (pais1 != null)
                                {
                                    xmlNota.WriteElementString("cPais", pais);
                                    xmlNota.WriteElementString("xPais", pais1.p_nome);
                                }
                                else
                                {
                                    // Returning here leaves dest and enderDest open in the writer
                                    // with partial content.
                                    MessageBox.Show("Não foi possível buscar os dados do país", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            if (telefone != "")
                            {
                                xmlNota.WriteElementString("fone", telefone);
                            }

                            // indIEDest is "9" for foreign recipients and for every model 65.
                            // Otherwise, an empty registration gives "9", "ISENTO" gives "9" in SP
                            // and "2" elsewhere, and any other value gives "1".
                            string indIEDest = "";
                            if (estado == "EX")
                            {
                                indIEDest = "9";
                            }
                            else if (objMovnf.nf_moddoc == "65")
                            {
                                indIEDest = "9";
                            }
                            else
                            {
                                if (estado != "EX")
                                {
                                    if (inscest == "")
                                    {
                                        indIEDest = "9";
                                    }
                                    else if (inscest == "ISENTO")
                                    {
                                        if (uf == "SP")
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
                                // A final consumer overrides the result to "9" when the
                                // registration is "ISENTO" or empty. For example, "ISENTO" in MG
                                // gives "2" normally but "9" with consfinal "S". A real
                                // registration stays "1".
                                if (consfinal == "S")
                                {
                                    if (inscest == "ISENTO" || inscest == "")
                                    {
                                        indIEDest = "9";
                                    }
                                }
                            }
                            // enderDest must be closed here because indIEDest, IE, ISUF and email
                            // are siblings of enderDest inside dest, not children of it.
                            xmlNota.WriteEndElement();

                            xmlNota.WriteElementString("indIEDest", indIEDest);
                            // IE is written only when indIEDest is "1". Exempt or unregistered
                            // recipients carry no IE element.
                            if (indIEDest == "1")
                            {
                                xmlNota.WriteElementString("IE", inscest);
                            }
                            // ISUF is written only for participant-sourced recipients whose
                            // p_sufra is non-empty.
                            if (objMovnf.nf_codend == 0 && objMovnf.particip.p_sufra != "")
                            {
                                xmlNota.WriteElementString("ISUF", ISUF);
                            }
                            if (objMovnf.nf_codend == 0 && objMovnf.particip.p_email != "")
                            {
                                xmlNota.WriteElementString("email", objMovnf.particip.p_email);
                            }
                            else if (objMovnf.nf_codend != 0 && ClPartcomplende.pc_email != "")
                            {
                                xmlNota.WriteElementString("email", ClPartcomplende.pc_email);
                            }
                            xmlNota.WriteEndElement();
                        }
                        else if (objMovnf.nf_moddoc == "65")
                        {
                            // Model 65 without indPres "4" writes a reduced dest without an
                            // address, and only when nf_cgc holds something other than "" or ".".
                            string indIEDest = "9";
                            if (objMovnf.nf_cgc != "" && objMovnf.nf_cgc != ".")
                            {
                                xmlNota.WriteStartElement("dest");
                                // For participant code 1, the document digits come from the
                                // invoice's own nf_cgc. For any other participant, the digits from
                                // the participant or complement are kept, and only the CPF/CNPJ
                                // choice comes from the length of nf_cgc.
                                if (objMovnf.particip.p_clicod == 1)
                                {
                                    cnpj = objMovnf.nf_cgc.Replace(".", "").Replace("/", "").Replace("-", "");
                                    TipoCNPJ = objMovnf.nf_cgc.Length == 14 ? "1" : "2";
                                }
                                else
                                {
                                    TipoCNPJ = objMovnf.nf_cgc.Length == 14 ? "1" : "2";
                                }
                                if (TipoCNPJ == "2")
                                {
                                    xmlNota.WriteElementString("CNPJ", cnpj);
                                }
                                else
                                {
                                    xmlNota.WriteElementString("CPF", cnpj);
                                }

                                if (objEmpresa.emp_tipnfe == "H")
                                {
                                    xmlNota.WriteElementString("xNome", "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                                }
                                else
                                {
                                    xmlNota.WriteElementString("xNome", nome);
                                }
                                // The reduced model 65 dest always writes indIEDest "9" and never
                                // IE or ISUF.
                                indIEDest = "9";
                                xmlNota.WriteElementString("indIEDest", indIEDest);

                                if (objMovnf.nf_codend == 0 && objMovnf.particip.p_email != "")
                                {
                                    xmlNota.WriteElementString("email", objMovnf.particip.p_email);
                                }
                                else if (objMovnf.nf_codend != 0 && ClPartcomplende.pc_email != "")
                                {
                                    xmlNota.WriteElementString("email", ClPartcomplende.pc_email);
                                }
                                xmlNota.WriteEndElement();
                            }
                        }

                        // Unless the participant's formatted document equals the literal in this
                        // comparison, an autXML carrying that literal's digits is added.
                        if (objMovnf.particip.p_cgc != "11.222.333/0001-81")
                        {
                            xmlNota.WriteStartElement("autXML");
                            xmlNota.WriteElementString("CNPJ", "11222333000181");
                            xmlNota.WriteEndElement();
                        }

                        string cnpjx;
                        // Each of the five p_bxaxml parameters adds one autXML entry when
                        // non-empty. The digits are written after trimming and removing dots,
                        // hyphens and slashes.
                        if (objEmpresa.parametros.p_bxaxml1 != "")
                        {
                            cnpjx = objEmpresa.parametros.p_bxaxml1.Trim().Replace(".", "").Replace("-", "").Replace("/", "");

                            xmlNota.WriteStartElement("autXML");
                            // The CNPJ/CPF choice tests the raw parameter length, not the trimmed
                            // digits. An 18-character formatted CNPJ writes CNPJ, and anything
                            // else, including an unformatted CNPJ or extra spaces, writes CPF.
                            if (objEmpresa.parametros.p_bxaxml1.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpjx);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpjx);
                            }
                            xmlNota.WriteEndElement();
                        }
                        if (objEmpresa.parametros.p_bxaxml2 != "")
                        {
                            cnpjx = objEmpresa.parametros.p_bxaxml2.Trim().Replace(".", "").Replace("-", "").Replace("/", "");

                            xmlNota.WriteStartElement("autXML");
                            if (objEmpresa.parametros.p_bxaxml2.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpjx);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpjx);
                            }
                            xmlNota.WriteEndElement();
                        }
                        if (objEmpresa.parametros.p_bxaxml3 != "")
                        {
                            cnpjx = objEmpresa.parametros.p_bxaxml3.Trim().Replace(".", "").Replace("-", "").Replace("/", "");

                            xmlNota.WriteStartElement("autXML");
                            if (objEmpresa.parametros.p_bxaxml3.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpjx);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpjx);
                            }
                            xmlNota.WriteEndElement();
                        }
                        if (objEmpresa.parametros.p_bxaxml4 != "")
                        {
                            cnpjx = objEmpresa.parametros.p_bxaxml4.Trim().Replace(".", "").Replace("-", "").Replace("/", "");

                            xmlNota.WriteStartElement("autXML");
                            if (objEmpresa.parametros.p_bxaxml4.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpjx);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpjx);
                            }
                            xmlNota.WriteEndElement();
                        }
                        if (objEmpresa.parametros.p_bxaxml5 != "")
                        {
                            cnpjx = objEmpresa.parametros.p_bxaxml5.Trim().Replace(".", "").Replace("-", "").Replace("/", "");

                            xmlNota.WriteStartElement("autXML");
                            if (objEmpresa.parametros.p_bxaxml5.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpjx);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpjx);
                            }
                            xmlNota.WriteEndElement();
                        }
                        // retirada is written only when the invoice carries a pickup address
                        // object. Its fields come straight from that object rather than from the
                        // recipient locals.
                        if (objMovnf.retirada != null)
                        {
                            cnpjx = objMovnf.retirada.pc_cnpj.Replace(".", "").Replace("-", "").Replace("/", "").Trim();
                            xmlNota.WriteStartElement("retirada");
                            // As with the autXML parameters, an 18-character formatted document
                            // selects CNPJ, and any other length writes CPF with the stripped
                            // digits.
                            if (objMovnf.retirada.pc_cnpj.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpjx);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpjx);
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
                            // The phone is written only when something remains after removing
                            // dots, hyphens, slashes and parentheses; spaces are kept.
                            if (objMovnf.retirada.pc_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Trim() != "")
                            {
                                xmlNota.WriteElementString("fone", objMovnf.retirada.pc_fone.Replace(".", "").Replace("-", "").Replace("/", "").Replace("(", "").Replace(")", "").Trim());
                            }
                            if (objMovnf.retirada.pc_email != "")
                            {
                                xmlNota.WriteElementString("email", objMovnf.retirada.pc_email);
                            }
                            // IE is omitted for an empty registration or the text "ISENTO".
                            // Otherwise it is written with dots, hyphens and slashes removed.
                            if (objMovnf.retirada.pc_iest != "" && objMovnf.retirada.pc_iest != "ISENTO")
                            {
                                xmlNota.WriteElementString("IE", objMovnf.retirada.pc_iest.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                            }
                            xmlNota.WriteEndElement();
                        }
                        // entrega mirrors retirada field for field, using the delivery address
                        // object. It is written only when that object is non-null.
                        if (objMovnf.entrega != null)
                        {
                            cnpjx = objMovnf.entrega.pc_cnpj.Replace(".", "").Replace("-", "").Replace("/", "").Trim();
                            xmlNota.WriteStartElement("entrega");
                            if (objMovnf.entrega.pc_cnpj.Length == 18)
                            {
                                xmlNota.WriteElementString("CNPJ", cnpjx);
                            }
                            else
                            {
                                xmlNota.WriteElementString("CPF", cnpjx);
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
                            if (objMovnf.entrega.pc_iest != "" && objMovnf.entrega.pc_iest != "ISENTO")
                            {
                                xmlNota.WriteElementString("IE", objMovnf.entrega.pc_iest.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                            }
                            xmlNota.WriteEndElement();
                        }
                        // Reaching this point means every block was written and each element
                        // opened since ide has been closed again.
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
            catch (Exception ex)
            {
                // Any exception is logged to the database through gravaErro with the full
                // exception text, shown to the user, and reported as false. The writer may hold
                // open elements at that point.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
