/*
 * Business-layer entry points for invoice records. Most methods pass their arguments unchanged,
 * plus the connection string con, to the matching static method of DB_Movnf and return its result.
 * gravaNF first runs the invoice, each item, installment, payment, non-sale and credit object
 * through NG_Funcoes.AtribuirValorPadrao, then hands everything to DB_Movnf.gravaNF. The two XML
 * methods add det, total, transp, pag and infAdic groups to an XmlTextWriter that the caller has
 * already opened, and the caller closes the enclosing elements. On any exception those two methods
 * log through NG_Funcoes.gravaErro, show a message box and return null.
 */
using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;
using System.Windows.Forms;
using System.Xml;
using System.Net.Mail;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Static, so it can be called without an instance. Each object and each list element is
        /// replaced by the value AtribuirValorPadrao returns, so the caller's lists are changed in
        /// place. A null list is skipped and passed on as null, while objMovnf and objMovcredito go
        /// to AtribuirValorPadrao without a null check. The string DB_Movnf.gravaNF returns is
        /// passed back as it is.
        /// </summary>
        public static string gravaNF(CL_Movnf objMovnf, List<CL_Movest> objListMovest, List<CL_Duprec> objListDuprec, List<CL_Duppag> objListDuppag, List<CL_FormaPgto> objListPgto, string sql, List<CL_Naovenda> objListNaoVenda, CL_MovCreditos objMovcredito, List<CL_Movest> objListMovestIndustria, string con)
        {
            objMovnf = NG_Funcoes.AtribuirValorPadrao<CL_Movnf>(objMovnf);
            // For stock items the nested movestxml object is processed too. This happens after the
            // item itself is replaced, so movestxml is read from the returned object.
            if (objListMovest != null) { for (int q = 0; q < objListMovest.Count; q++) { objListMovest[q] = NG_Funcoes.AtribuirValorPadrao<CL_Movest>(objListMovest[q]); objListMovest[q].movestxml = NG_Funcoes.AtribuirValorPadrao<CL_Movestxml>(objListMovest[q].movestxml); } }
            if (objListDuprec != null) { for (int r = 0; r < objListDuprec.Count; r++) { objListDuprec[r] = NG_Funcoes.AtribuirValorPadrao<CL_Duprec>(objListDuprec[r]); } }
            if (objListDuppag != null) { for (int s = 0; s < objListDuppag.Count; s++) { objListDuppag[s] = NG_Funcoes.AtribuirValorPadrao<CL_Duppag>(objListDuppag[s]); } }
            if (objListPgto != null) { for (int t = 0; t < objListPgto.Count; t++) { objListPgto[t] = NG_Funcoes.AtribuirValorPadrao<CL_FormaPgto>(objListPgto[t]); } }
            if (objListDuppag != null) { for (int u = 0; u < objListDuppag.Count; u++) { objListDuppag[u] = NG_Funcoes.AtribuirValorPadrao<CL_Duppag>(objListDuppag[u]); } }
            if (objListNaoVenda != null) { for (int v = 0; v < objListNaoVenda.Count; v++) { objListNaoVenda[v] = NG_Funcoes.AtribuirValorPadrao<CL_Naovenda>(objListNaoVenda[v]); } }
            objMovcredito = NG_Funcoes.AtribuirValorPadrao<CL_MovCreditos>(objMovcredito);
            // Industry items get only the top-level pass; unlike the items in objListMovest, their
            // movestxml is not processed here.
            if (objListMovestIndustria != null) { for (int w = 0; w < objListMovestIndustria.Count; w++) { objListMovestIndustria[w] = NG_Funcoes.AtribuirValorPadrao<CL_Movest>(objListMovestIndustria[w]); } }
            // sql and con are forwarded untouched; this layer does not inspect or change them.
            return DB_Movnf.gravaNF(objMovnf, objListMovest, objListDuprec, objListDuppag, objListPgto, sql, objListNaoVenda, objMovcredito, objListMovestIndustria, con);
        }

        /// <summary>
        /// Instance method, unlike gravaNF, so callers need an NG_Movnf object. The period bounds
        /// are forwarded to DB_Movnf unchanged.
        /// </summary>
        public List<CL_Particip> listarParticipVendasPeriodo(DateTime dataI, DateTime dataF, string con)
        {
            return DB_Movnf.listarParticipVendasPeriodo(dataI, dataF, con);
        }


        /// <summary>
        /// Returns whatever DB_Movnf.buscaNf gives for the condicao string; the condition is not
        /// checked or built here.
        /// </summary>
        public CL_Movnf buscaNf(string condicao, string con)
        {
            return DB_Movnf.buscaNf(condicao, con);
        }

        /// <summary>
        /// All 21 filters plus con are passed by position in this order, so any change to either
        /// signature must be matched in the call.
        /// </summary>
        public List<CL_Movnf> buscarListaNotas(long nfnota, int clicod, string data, string tiponf, DateTime dataI, DateTime dataF, string tpmov, int pedido, string tpdata, int vendI, int vendF, string avista, string serieExcluir, string serie, string moddoc, int condic, string cfop, string obs, string transp, int usuario, int ccusto, string con)
        {
            return DB_Movnf.buscarListaNotas(nfnota, clicod, data, tiponf, dataI, dataF, tpmov, pedido, tpdata, vendI, vendF, avista, serieExcluir, serie, moddoc, condic, cfop, obs, transp, usuario, ccusto, con);
        }

        /// <summary>
        /// Passes the date range and the group and subgroup bounds through unchanged.
        /// </summary>
        public List<CL_Movnf> buscaNfGuiaTrafego(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subGrupoI, int subGrupoF, string con)
        {
            return DB_Movnf.buscaNfGuiaTrafego(dataI, dataF, grupoI, grupoF, subGrupoI, subGrupoF, con);
        }

        /// <summary>
        /// Forwards the period to DB_Movnf and returns its list as is.
        /// </summary>
        public List<CL_Movnf> buscaNFCeNaoAutorizadas(DateTime dataI, DateTime dataF, string con)
        {
            return DB_Movnf.buscaNFCeNaoAutorizadas(dataI, dataF, con);
        }

        /// <summary>
        /// Static pass-through; the string result comes from DB_Movnf.liberaEmissao and is not
        /// interpreted here.
        /// </summary>
        public static string liberaEmissao(int nf_nota, string nf_serie, int nf_clicod, int tipo, string con)
        {
            return DB_Movnf.liberaEmissao(nf_nota, nf_serie, nf_clicod, tipo, con);
        }

        /// <summary>
        /// Writes one det per entry of objListMovest and, after the last one, the note-level total,
        /// transp, optional pag and optional infAdic groups into xmlNota, which is also the return
        /// value. The caller must already have opened the parent element these groups belong to. An
        /// empty list writes nothing and returns the writer. Numbers get two decimals and a dot:
        /// 1234.5 under a culture with a decimal comma formats as "1234,50", and Replace turns that
        /// into "1234.50".
        /// </summary>
        public static XmlTextWriter nfetransficms310(string con, XmlTextWriter xmlNota, List<CL_Movest> objListMovest, CL_Movnf objMovnf, CL_Empresa objEmpresa)
        {
            try
            {
                xmlNota.Formatting = Formatting.Indented;
                // cont is the 1-based nItem of the current det. After it is incremented, it also
                // tells whether more items follow.
                int cont = 1;
                foreach (CL_Movest objMovest in objListMovest)
                {

                    xmlNota.WriteStartElement("det");
                    xmlNota.WriteAttributeString("nItem", cont.ToString());

                    #region PRODUTO
                    xmlNota.WriteStartElement("prod");
                    // The note-level strings are rebuilt on every pass with the same values. The
                    // item-level strings below hold only the current item's values, so on the last
                    // pass they also feed the total group.
                    string nf_baseicm = objMovnf.nf_baseicm.ToString("F2").Replace(",", ".");
                    string nf_totiten = objMovnf.nf_totiten.ToString("F2").Replace(",", ".");
                    string nf_totnota = objMovnf.nf_totnota.ToString("F2").Replace(",", ".");
                    string nf_toticm = objMovnf.nf_toticm.ToString("F2").Replace(",", ".");
                    string mov_alicm = objMovest.mov_alicm.ToString("F2").Replace(",", ".");
                    string mov_frete = objMovest.mov_frete.ToString("F2").Replace(",", ".");
                    string mov_seguro = objMovest.mov_seguro.ToString("F2").Replace(",", ".");
                    string mov_acesso = objMovest.mov_acesso.ToString("F2").Replace(",", ".");
                    string mov_ipi = objMovest.mov_ipi.ToString("F2").Replace(",", ".");

                    // Each item is written with fixed placeholders for GTIN, NCM and unit. Only
                    // its code, name and CFOP come from the item itself.
                    xmlNota.WriteElementString("cProd", objMovest.est_cod);
                    xmlNota.WriteElementString("cEAN", "SEM GTIN");
                    xmlNota.WriteElementString("xProd", objMovest.est_nome);
                    xmlNota.WriteElementString("NCM", "00000000");

                    // The CFOP has its dots removed, so "5.152" becomes "5152".
                    xmlNota.WriteElementString("CFOP", objMovest.mov_ntoper.Replace(".", ""));
                    xmlNota.WriteElementString("uCom", "UN");
                    // Quantity is fixed at one, and both vUnCom and vProd take the note's
                    // nf_totiten. Every det therefore repeats the whole note's product value, not
                    // a per-item amount.
                    xmlNota.WriteElementString("qCom", "1.0000");
                    xmlNota.WriteElementString("vUnCom", nf_totiten);
                    xmlNota.WriteElementString("vProd", nf_totiten);
                    xmlNota.WriteElementString("cEANTrib", "SEM GTIN");
                    xmlNota.WriteElementString("uTrib", "UN");
                    xmlNota.WriteElementString("qTrib", "1.0000");
                    xmlNota.WriteElementString("vUnTrib", "0");
                    // Freight, insurance and other charges are written here only when the item's
                    // value is non-zero. The total group below writes them in every case.
                    if (objMovest.mov_frete != 0)
                    {
                        xmlNota.WriteElementString("vFrete", mov_frete.ToString());
                    }
                    if (objMovest.mov_seguro != 0)
                    {
                        xmlNota.WriteElementString("vSeg", mov_seguro.ToString());
                    }
                    if (objMovest.mov_acesso != 0)
                    {
                        xmlNota.WriteElementString("vOutro", mov_acesso.ToString());
                    }
                    xmlNota.WriteElementString("indTot", "1");
                    xmlNota.WriteEndElement();
                    #endregion
                    #region IMPOSTO
                    // emp_tpest equal to "S" selects the ICMSSN900 group with CSOSN 900. Any other
                    // value, including null, selects ICMS00 with CST 00. Both branches put the
                    // item's mov_alicm in pICMS and the note-wide nf_toticm in vICMS, with vBC
                    // fixed at 0.
                    if (objEmpresa.emp_tpest == "S")
                    {
                        xmlNota.WriteStartElement("imposto");
                        xmlNota.WriteStartElement("ICMS");
                        xmlNota.WriteStartElement("ICMSSN900");
                        xmlNota.WriteElementString("orig", "0");
                        xmlNota.WriteElementString("CSOSN", "900");
                        xmlNota.WriteElementString("modBC", "3");
                        xmlNota.WriteElementString("vBC", "0");
                        xmlNota.WriteElementString("pICMS", mov_alicm);
                        xmlNota.WriteElementString("vICMS", nf_toticm);
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                        // IPI is included only when the note total nf_totipi is positive, but the
                        // value written is the item's mov_ipi.
                        if (objMovnf.nf_totipi > 0)
                        {
                            xmlNota.WriteStartElement("IPI");
                            xmlNota.WriteElementString("cEnq", "999");
                            xmlNota.WriteStartElement("IPITrib");
                            xmlNota.WriteElementString("CST", "50");
                            xmlNota.WriteElementString("vBC", "0.00");
                            xmlNota.WriteElementString("pIPI", "0.00");
                            xmlNota.WriteElementString("vIPI", mov_ipi);
                            xmlNota.WriteEndElement();
                            xmlNota.WriteEndElement();
                        }
                        // PIS and COFINS use a fixed CST, fixed rates and zero amounts. The rates
                        // are literal text and do not feed any computed value.
                        xmlNota.WriteStartElement("PIS");
                        xmlNota.WriteStartElement("PISOutr");
                        xmlNota.WriteElementString("CST", "49");
                        xmlNota.WriteElementString("vBC", "0.00");
                        xmlNota.WriteElementString("pPIS", "1.65");
                        xmlNota.WriteElementString("vPIS", "0.00");
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                        xmlNota.WriteStartElement("COFINS");
                        xmlNota.WriteStartElement("COFINSOutr");
                        xmlNota.WriteElementString("CST", "49");
                        xmlNota.WriteElementString("vBC", "0.00");
                        xmlNota.WriteElementString("pCOFINS", "7.60");
                        xmlNota.WriteElementString("vCOFINS", "0.00");
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();//Fecha IMPOSTO
                    }
                    else
                    {
                        // Same layout as the branch above except for the ICMS00 group and its CST
                        // tag. Any change to the IPI, PIS or COFINS parts has to be made in both
                        // branches.
                        xmlNota.WriteStartElement("imposto");
                        xmlNota.WriteStartElement("ICMS");
                        xmlNota.WriteStartElement("ICMS00");
                        xmlNota.WriteElementString("orig", "0");
                        xmlNota.WriteElementString("CST", "00");
                        xmlNota.WriteElementString("modBC", "3");
                        xmlNota.WriteElementString("vBC", "0");
                        xmlNota.WriteElementString("pICMS", mov_alicm);
                        xmlNota.WriteElementString("vICMS", nf_toticm);
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                        if (objMovnf.nf_totipi > 0)
                        {
                            xmlNota.WriteStartElement("IPI");
                            xmlNota.WriteElementString("cEnq", "999");
                            xmlNota.WriteStartElement("IPITrib");
                            xmlNota.WriteElementString("CST", "50");
                            xmlNota.WriteElementString("vBC", "0.00");
                            xmlNota.WriteElementString("pIPI", "0.00");
                            xmlNota.WriteElementString("vIPI", mov_ipi);
                            xmlNota.WriteEndElement();
                            xmlNota.WriteEndElement();
                        }
                        xmlNota.WriteStartElement("PIS");
                        xmlNota.WriteStartElement("PISOutr");
                        xmlNota.WriteElementString("CST", "49");
                        xmlNota.WriteElementString("vBC", "0.00");
                        xmlNota.WriteElementString("pPIS", "1.65");
                        xmlNota.WriteElementString("vPIS", "0.00");
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                        xmlNota.WriteStartElement("COFINS");
                        xmlNota.WriteStartElement("COFINSOutr");
                        xmlNota.WriteElementString("CST", "49");
                        xmlNota.WriteElementString("vBC", "0.00");
                        xmlNota.WriteElementString("pCOFINS", "7.60");
                        xmlNota.WriteElementString("vCOFINS", "0.00");
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();//Fecha IMPOSTO
                    }
                    #endregion
                    xmlNota.WriteEndElement();//Fecha DET
                    // Incrementing before the check means a list of 3 items leaves cont at 2, 3
                    // and 4 after each det. Only 4 exceeds Count, so only the last pass reaches
                    // the totals.
                    cont++;
                    // The total, transp, pag and infAdic groups are written once, after the last item.
                    if (cont <= objListMovest.Count) continue;

                    #region   TOTAL
                    // ICMSTot combines note totals with freight, insurance, IPI and other charges
                    // from the last item's strings, because those variables are reassigned on each
                    // pass.
                    xmlNota.WriteStartElement("total");
                    xmlNota.WriteStartElement("ICMSTot");
                    xmlNota.WriteElementString("vBC", nf_baseicm);
                    xmlNota.WriteElementString("vICMS", nf_toticm);
                    xmlNota.WriteElementString("vICMSDeson", "0.00");
                    xmlNota.WriteElementString("vFCP", "0.00");
                    xmlNota.WriteElementString("vBCST", "0.00");
                    xmlNota.WriteElementString("vST", "0.00");
                    xmlNota.WriteElementString("vFCPST", "0.00");
                    xmlNota.WriteElementString("vFCPSTRet", "0.00");
                    xmlNota.WriteElementString("vProd", nf_totiten);
                    xmlNota.WriteElementString("vFrete", mov_frete);
                    xmlNota.WriteElementString("vSeg", mov_seguro);
                    xmlNota.WriteElementString("vDesc", "0.00");
                    xmlNota.WriteElementString("vII", "0.00");
                    xmlNota.WriteElementString("vIPI", mov_ipi);
                    xmlNota.WriteElementString("vIPIDevol", "0.00");
                    xmlNota.WriteElementString("vPIS", "0.00");
                    xmlNota.WriteElementString("vCOFINS", "0.00");
                    xmlNota.WriteElementString("vOutro", mov_acesso);
                    xmlNota.WriteElementString("vNF", nf_totnota);
                    xmlNota.WriteEndElement();
                    xmlNota.WriteEndElement();
                    #endregion

                    #region  TRANPORTADORA
                    xmlNota.WriteStartElement("transp");
                    // Only the freight mode is written; no carrier details are added.
                    xmlNota.WriteElementString("modFrete", objMovnf.nf_tpfrete.ToString());
                    xmlNota.WriteEndElement();

                    // The pag group is written only when the company's XML version string is
                    // exactly "4.00"; any other version leaves it out. Its payment type and amount
                    // are fixed literals.
                    if (objEmpresa.emp_verxml == "4.00")
                    {
                        xmlNota.WriteStartElement("pag");
                        xmlNota.WriteStartElement("detPag");
                        xmlNota.WriteElementString("tPag", "90");
                        xmlNota.WriteElementString("vPag", "0");
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                    }
                    #endregion

                    #region OBSERVACOES
                    // Joins five obs fields and thirteen linha fields with single spaces and ends
                    // with ";". A null field adds no text, but its separating space still appears.
                    string obs = objMovnf.nf_obs1 + " " +
                                 objMovnf.nf_obs2 + " " +
                                 objMovnf.nf_obs3 + " " +
                                 objMovnf.nf_obs4 + " " +
                                 objMovnf.nf_obs5 + " " +
                                 objMovnf.nf_linha1 + " " +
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
                                 objMovnf.nf_linha12 + " " +
                                 objMovnf.nf_linha13 + ";";
                    // When every field is empty, the string is 17 spaces and ";", which this check
                    // reduces to empty, so infAdic is left out. When it is written, only outer
                    // whitespace is trimmed, so the trailing ";" and inner runs of spaces stay in
                    // infCpl.
                    if (obs.Replace(";", "").Trim() != "")
                    {
                        xmlNota.WriteStartElement("infAdic");
                        xmlNota.WriteElementString("infCpl", obs.Trim());
                        xmlNota.WriteEndElement();
                    }
                    #endregion
                }
                // Returning the same writer lets the caller go on writing the rest of the
                // document.
                return xmlNota;
            }
            catch (Exception ex)
            {
                // The full exception text is logged through the connection and then shown to the
                // user. The method returns null, so callers must check for null before going on.
                // The writer may then hold a partly written det.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Calls DB_Movnf.buscaNFEsNaoSincronizadas, whose name differs in letter case from this
        /// method's, and returns its list.
        /// </summary>
        public List<CL_Movnf> buscaNFesNaoSincronizadas(string con)
        {
            return DB_Movnf.buscaNFEsNaoSincronizadas(con);
        }

        /// <summary>
        /// Forwards the customer, period, document model and company filter unchanged.
        /// </summary>
        public List<CL_Movnf> buscarNotasReferenciar(int clicod, DateTime dataI, DateTime dataF, string moddoc, string nf_empresa, string con)
        {
            return DB_Movnf.buscarNotasReferenciar(clicod, dataI, dataF, moddoc, nf_empresa, con);
        }

        /// <summary>
        /// Static; returns the bool that DB_Movnf.verificaChaveNFe gives for the key.
        /// </summary>
        public static bool verificaChaveNFe(string d_chave, string con)
        {
            return DB_Movnf.verificaChaveNFe(d_chave, con);
        }

        /// <summary>
        /// Static; returns the double from DB_Movnf unchanged, with the avista filter passed as a
        /// string.
        /// </summary>
        public static double calculaFaturamentoCcusto(DateTime dataI, DateTime dataF, int d_ccusto, string avista, string con)
        {
            return DB_Movnf.calculaFaturamentoCcusto(dataI, dataF, d_ccusto, avista, con);
        }

        /// <summary>
        /// Ignores all its arguments and always returns an empty string.
        /// </summary>
        public static string teste(CL_Movnf objMovnf, List<CL_Movest> objListMovest, string con)
        {
            return "";
        }

        /// <summary>
        /// Looks up by chavecte through DB_Movnf.buscaCte and returns the result as a CL_Movnf.
        /// </summary>
        public CL_Movnf buscaCte(string chavecte, string con)
        {
            return DB_Movnf.buscaCte(chavecte, con);
        }

        /// <summary>
        /// Passes the period, group, subgroup and seller ranges, model, seller and condition
        /// through unchanged.
        /// </summary>
        public List<CL_Movnf> buscarVendasVendedorNota(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subgrupoI, int subgrupoF, int vendi, int vendf, string modelo, int vend, int condic, string con)
        {
            return DB_Movnf.buscarVendasVendedorNota(dataI, dataF, grupoI, grupoF, subgrupoI, subgrupoF, vendi, vendf, modelo, vend, condic, con);
        }

        /// <summary>
        /// Same structure as nfetransficms310: one det per item, then, after the last item, the
        /// total, transp, optional pag and optional infAdic groups, all written into xmlNota and
        /// returned. The product group carries zero quantity and value with indTot 0. All tax
        /// amounts come from note-level fields of objMovnf, so each det repeats the same values.
        /// </summary>
        public static XmlTextWriter nfedevsubstit310(string con, XmlTextWriter xmlNota, List<CL_Movest> objListMovest, CL_Movnf objMovnf, CL_Empresa objEmpresa)
        {
            try
            {
                xmlNota.Formatting = Formatting.Indented;
                int cont = 1;
                foreach (CL_Movest objMovest in objListMovest)
                {

                    xmlNota.WriteStartElement("det");
                    xmlNota.WriteAttributeString("nItem", cont.ToString());

                    #region PRODUTO
                    xmlNota.WriteStartElement("prod");
                    // All values are note-level and use the same two-decimal, dot-separated
                    // format. pICMSST is a fixed "0.00".
                    string nf_toticm = objMovnf.nf_toticm.ToString("F2").Replace(",", ".");
                    string nf_baseicm = objMovnf.nf_baseicm.ToString("F2").Replace(",", ".");
                    string nf_subtri = objMovnf.nf_subtri.ToString("F2").Replace(",", ".");
                    string nf_icmsub = objMovnf.nf_icmsub.ToString("F2").Replace(",", ".");
                    string nf_totiten = objMovnf.nf_totiten.ToString("F2").Replace(",", ".");
                    string nf_totnota = objMovnf.nf_totnota.ToString("F2").Replace(",", ".");
                    string nf_aliq = objMovnf.nf_aliq.ToString("F2").Replace(",", ".");
                    string nf_totipi = objMovnf.nf_totipi.ToString("F2").Replace(",", ".");
                    string pICMSST = "0.00";

                    xmlNota.WriteElementString("cProd", objMovest.est_cod);
                    xmlNota.WriteElementString("cEAN", "SEM GTIN");
                    xmlNota.WriteElementString("xProd", objMovest.est_nome);
                    xmlNota.WriteElementString("NCM", "00000000");
                    // CEST is written with a fixed value, a tag the transfer builder does not
                    // write at all.
                    xmlNota.WriteElementString("CEST", "2899900");
                    xmlNota.WriteElementString("CFOP", objMovest.mov_ntoper.Replace(".", ""));
                    // The unit is "R$" with zero quantity and unit prices. indTot "0" keeps this
                    // line out of the vProd total.
                    xmlNota.WriteElementString("uCom", "R$");
                    xmlNota.WriteElementString("qCom", "0.00");
                    xmlNota.WriteElementString("vUnCom", "0.00");
                    xmlNota.WriteElementString("vProd", "0.00");
                    xmlNota.WriteElementString("cEANTrib", "SEM GTIN");
                    xmlNota.WriteElementString("uTrib", "R$");
                    xmlNota.WriteElementString("qTrib", "0.00");
                    xmlNota.WriteElementString("vUnTrib", "0.00");
                    xmlNota.WriteElementString("indTot", "0");
                    xmlNota.WriteEndElement();
                    #endregion

                    #region IMPOSTO
                    xmlNota.WriteStartElement("imposto");
                    xmlNota.WriteStartElement("ICMS");
                    // emp_crt equal to "3" selects ICMS90 with CST 90; any other value selects
                    // ICMSSN900 with CSOSN 900. In both branches the base, rate and ICMS amount
                    // come from the note.
                    if (objEmpresa.emp_crt == "3")
                    {
                        xmlNota.WriteStartElement("ICMS90");
                        xmlNota.WriteElementString("orig", "0");
                        xmlNota.WriteElementString("CST", "90");
                        xmlNota.WriteElementString("modBC", "3");
                        xmlNota.WriteElementString("vBC", nf_baseicm);
                        xmlNota.WriteElementString("pICMS", nf_aliq);
                        xmlNota.WriteElementString("vICMS", nf_toticm);
                        // The four ST tags are written only when nf_icmsub is non-zero, and
                        // pICMSST is then always "0.00".
                        if (objMovnf.nf_icmsub != 0)
                        {
                            xmlNota.WriteElementString("modBCST", "4");
                            xmlNota.WriteElementString("vBCST", nf_subtri);
                            xmlNota.WriteElementString("pICMSST", pICMSST);
                            xmlNota.WriteElementString("vICMSST", nf_icmsub);
                        }
                        xmlNota.WriteEndElement();
                    }
                    else
                    {
                        xmlNota.WriteStartElement("ICMSSN900");
                        xmlNota.WriteElementString("orig", "0");
                        xmlNota.WriteElementString("CSOSN", "900");
                        xmlNota.WriteElementString("modBC", "3");
                        xmlNota.WriteElementString("vBC", nf_baseicm);
                        xmlNota.WriteElementString("pICMS", nf_aliq);
                        xmlNota.WriteElementString("vICMS", nf_toticm);
                        if (objMovnf.nf_icmsub != 0)
                        {
                            xmlNota.WriteElementString("modBCST", "4");
                            xmlNota.WriteElementString("vBCST", nf_subtri);
                            xmlNota.WriteElementString("pICMSST", pICMSST);
                            xmlNota.WriteElementString("vICMSST", nf_icmsub);
                        }
                        xmlNota.WriteEndElement();
                    }
                    xmlNota.WriteEndElement();
                    // IPI appears when nf_totipi is positive and carries that same note total as
                    // vIPI.
                    if (objMovnf.nf_totipi > 0)
                    {
                        xmlNota.WriteStartElement("IPI");
                        xmlNota.WriteElementString("cEnq", "999");
                        xmlNota.WriteStartElement("IPITrib");
                        xmlNota.WriteElementString("CST", "50");
                        xmlNota.WriteElementString("vBC", "0.00");
                        xmlNota.WriteElementString("pIPI", "0.00");
                        xmlNota.WriteElementString("vIPI", nf_totipi);
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                    }
                    // PIS and COFINS use the non-taxed groups, which hold only the CST.
                    string PISCST = "08";
                    xmlNota.WriteStartElement("PIS");
                    xmlNota.WriteStartElement("PISNT");
                    xmlNota.WriteElementString("CST", PISCST);
                    xmlNota.WriteEndElement();
                    xmlNota.WriteEndElement();
                    string COFINSCST = "08";
                    xmlNota.WriteStartElement("COFINS");
                    xmlNota.WriteStartElement("COFINSNT");
                    xmlNota.WriteElementString("CST", COFINSCST);
                    xmlNota.WriteEndElement();
                    xmlNota.WriteEndElement();
                    xmlNota.WriteEndElement();
                    #endregion
                    // Closes det. total, transp, pag and infAdic are then written outside it,
                    // once, after the last item.
                    xmlNota.WriteEndElement();
                    cont++;
                    // Same test as in the transfer builder: only the last det lets execution reach
                    // the totals.
                    if (cont <= objListMovest.Count) continue;

                    #region   TOTAL
                    // Unlike the ST tags in each item, vBCST and vST are always written here, as
                    // "0.00" when there is no substitution. The other zero tags use "0" without
                    // decimals.
                    xmlNota.WriteStartElement("total");
                    xmlNota.WriteStartElement("ICMSTot");
                    xmlNota.WriteElementString("vBC", nf_baseicm);
                    xmlNota.WriteElementString("vICMS", nf_toticm);
                    xmlNota.WriteElementString("vICMSDeson", "0");
                    xmlNota.WriteElementString("vFCP", "0");
                    xmlNota.WriteElementString("vBCST", nf_subtri);
                    xmlNota.WriteElementString("vST", nf_icmsub);
                    xmlNota.WriteElementString("vFCPST", "0");
                    xmlNota.WriteElementString("vFCPSTRet", "0");
                    xmlNota.WriteElementString("vProd", nf_totiten);
                    xmlNota.WriteElementString("vFrete", "0");
                    xmlNota.WriteElementString("vSeg", "0");
                    xmlNota.WriteElementString("vDesc", "0");
                    xmlNota.WriteElementString("vII", "0");
                    xmlNota.WriteElementString("vIPI", nf_totipi);
                    xmlNota.WriteElementString("vIPIDevol", "0");
                    xmlNota.WriteElementString("vPIS", "0");
                    xmlNota.WriteElementString("vCOFINS", "0");
                    xmlNota.WriteElementString("vOutro", "0");
                    xmlNota.WriteElementString("vNF", nf_totnota);
                    xmlNota.WriteEndElement();
                    xmlNota.WriteEndElement();
                    #endregion

                    #region  TRANPORTADORA
                    // Only modFrete is written, with no carrier details.
                    xmlNota.WriteStartElement("transp");
                    xmlNota.WriteElementString("modFrete", objMovnf.nf_tpfrete.ToString());
                    xmlNota.WriteEndElement();
                    #endregion

                    // Written only for XML version "4.00", with the same fixed payment values as
                    // in the transfer builder.
                    if (objEmpresa.emp_verxml == "4.00")
                    {
                        xmlNota.WriteStartElement("pag");
                        xmlNota.WriteStartElement("detPag");
                        xmlNota.WriteElementString("tPag", "90");
                        xmlNota.WriteElementString("vPag", "0");
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                    }

                    #region OBSERVACOES
                    // Built and tested the same way as in nfetransficms310, so infAdic appears
                    // only when some field has text.
                    string obs = objMovnf.nf_obs1 + " " +
                                 objMovnf.nf_obs2 + " " +
                                 objMovnf.nf_obs3 + " " +
                                 objMovnf.nf_obs4 + " " +
                                 objMovnf.nf_obs5 + " " +
                                 objMovnf.nf_linha1 + " " +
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
                                 objMovnf.nf_linha12 + " " +
                                 objMovnf.nf_linha13 + ";";
                    if (obs.Replace(";", "").Trim() != "")
                    {
                        xmlNota.WriteStartElement("infAdic");
                        xmlNota.WriteElementString("infCpl", obs.Trim());
                        xmlNota.WriteEndElement();
                    }
                    #endregion
                }
                return xmlNota;
            }
            catch (Exception ex)
            {
                // Same handling as the transfer builder: log the error, show the message and
                // return null, which callers must check.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
