/*
 * Writes the item, totals, transport, billing, payment, additional-information and export sections
 * of an NF-e XML into a writer the caller already has open, taking values from a note (CL_Movnf)
 * and its item list. For each item it looks up the operation group, product, NCM classification,
 * taxation record and state tax parameter through the NG_ lookup classes, all using the connection
 * string con. It then writes one det element and adds the item's values to local running totals
 * that the total, ISSQNtot and infCpl sections read after the loop. Any lookup that finds nothing
 * shows a message box and returns false, and an exception is logged and returns false too; in both
 * cases the elements already written stay in the writer. Along the way it also writes computed
 * values back onto the item and note objects. notaeletronica310 first attaches the participant,
 * condition, items and instalments to the note and then calls notaeletronica.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using CLASSE;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Returns true once every section has been written. consfinal is compared with "S" and "N"
        /// to choose the consumer-only parts. obs seeds the complementary text and can be changed
        /// per item. troco is written as vTroco or as text, depending on the layout. tipooperacao
        /// has no effect on the output: every quantity branch formats the same way. The caller must
        /// open the surrounding element first and close it afterwards; this method only writes its
        /// child sections, in the order the layout expects.
        /// </summary>
        public static bool notaeletronica(CL_Movnf objMovnf, CL_Empresa objEmpresa, List<CL_FormaPgto> objListPgto, XmlWriter xmlNota, string tipooperacao, string consfinal, string obs, string con, double troco)
        {
            // Every failure path sets this to false and returns at once, so a false result leaves
            // whatever XML was written up to that point in the writer. The caller must not treat
            // the writer as a finished document in that case.
            bool retorno;
            retorno = true;
            try
            {
                // Running totals filled inside the item loop and read only after it. totalcredsn
                // sums the Simples credit of every item outside ISSQN. aliqcredsn is overwritten
                // on each such item, so it holds the last one's rate and not an average.
                double totalcredsn = 0, aliqcredsn = 0;
                // totalpis and totalcof take the rounded PIS/COFINS of items not flagged
                // mov_issqn. totalpiss and totalcofs take the unrounded values of items that are
                // flagged. The flagged pair goes to ISSQNtot; the other pair is later replaced by
                // the PISAliq/COFINSAliq sums.
                double totalpis = 0, totalpiss = 0, totalcof = 0, totalcofs = 0;
                // Approximate-tax sums from the NCM classification rates (federal, state,
                // municipal). They are shown only in the consumer sentence of infCpl and never in
                // a tag.
                double totalfederal = 0, totalestadual = 0, totalmunicipal = 0;
                // totalbasei and totalservi are added to only for nf_tipo 2. vProd for those notes
                // is their difference, and ISSQNtot's vServ is totalbasei. totalampara sums the ST
                // base of AMPARA products for the closing text.
                double totalII = 0, totalbasei = 0, totalissq = 0, totalampara = 0, totalservi = 0, totaltributos = 0;
                // totalfcp, totalicmdes and totalicmorg come from the interstate consumer block
                // (ICMSUFDest). totalfcpst comes from CSOSN 202/203 items. All four feed the
                // ICMSTot fields.
                double totalfcp = 0, totalfcpst = 0, totalicmdes = 0, totalicmorg = 0;
                // totalpisaliq and totalcofaliq count only items written with a PISAliq/COFINSAliq
                // group. totalmono and totalmonorec sum the quantity and value of CST 61 items.
                double totalpisaliq = 0, totalcofaliq = 0, totalmono = 0, totalmonorec = 0;
                // Sums of the IBS/CBS values of each item. They are used only when emp_reftri is
                // "S", both in IBSCBSTot and in vNFTot.
                double totalbasereftri = 0, totalidual = 0, totalidudevtr = 0, totalviuf = 0, totalidumdif = 0, totalidumdevtr = 0, totalibsmun = 0, totalcbsdevtr = 0, totalvcbsdifer = 0, totalcbs = 0;
                // nseqitem numbers det elements from 1 and goes up once per item. It also serves
                // as nSeqAdic in the DI block. h numbers the dup entries.
                int nseqitem = 1, h;
                // Holds the history record of the latest item whose taxation has a nonzero history
                // code. An item with code zero keeps the earlier one. Its five lines are added to
                // infCpl once, after the loop.
                CL_Histnf objHist = null;
                // Prefix for every ICMS group name. The group is named by adding the CST or "SN"
                // plus CSOSN, e.g. "ICMS" + "00" gives ICMS00 and "ICMS" + "SN101" gives
                // ICMSSN101.
                string tipoICMS = "ICMS";
                // Collects the text for infCpl. Arma registrations are added to it inside the
                // loop; everything else is added after the loop, in a fixed order.
                string infcpl = "";
                // "N"/"S" flags that carry across items, so the banner and each highlighted-tax
                // mark go into obs at most once per note. destacoupiscof turns "S" only on a
                // COFINS item, so the PIS mark can be picked up again on later items until then.
                string destacouicms = "N", destacoupiscof = "N", iniciouobs = "N";
                // Formatted strings for the totals section. Each is assigned after the loop from
                // note fields or accumulators; valor_subtri and valor_icmsub are also reused per
                // item before that.
                string valor_baseicmefet, valor_toticm, valor_subtri, valor_icmsub, valor_totiten;
                string valor_frete, valor_seguro, valor_acesso, valor_totdesco;
                string valor_totipi, valoripiDevol, valor_totpis, valor_totcof, valor_totnota, valor_totalii;
                string valorprod, baseissq, valorissn, totalpiscof, totalcofin;
                string obsadicional, comentario;

                // Items are written in list order, one det per item. Any failed lookup for an item
                // stops the whole method at that point, so the items before it stay written.
                foreach (CL_Movest mov in objMovnf.movest)
                {
                    // Per-item values are declared inside the loop, so each item starts from zero
                    // or an empty string and nothing leaks from the previous item.
                    double aliqpis = 0, aliqcof = 0, percissq = 0, tottribitem = 0, aliqibpt = 0, vlraliqest = 0, vlraliqmun = 0, tribfederal = 0, tribestadual = 0, tribmunicipal = 0;
                    int hist = 0;
                    string nat_oper = "", codigo = "", descricao = "", ncm = "", tipopro = "", cstpis = "", cstcofins = "", cest = "", tpcst = "", cstipi = "", issqn = "";
                    string codprod = "", tpprod = "", lote = "", codServ = "", orig = "", aliq_pis = "", aliq_cof = "", valor_aliqissq = "", cfop = "", codanp = "";
                    string unid = "", utrib = "", quant = "", quanttrib = "", valor_totalitem = "", valor_unitario = "", valor_unittribut = "", valor_desconto = "";
                    string obsanterior = "", siglaicms = "", siglapis = "", siglacof = "";
                    // ANP ad rem rate, kept as text because CST 61 parses it back. It stays
                    // "0.0000" unless the layout is 4.00 and the ANP lookup succeeds, so a CST 61
                    // item without one gets vICMSMonoRet 0.00.
                    string valoradrem = "0.0000";

                    // The group is looked up by the item's mov_ntoper. Its gru_tplct becomes the
                    // operation nature, and the same group object later decides tributary units,
                    // indTot and the DI block.
                    CL_Grupo grupo = new NG_Grupo().buscaGrupo(mov.mov_ntoper, con);
                    if (grupo != null)
                    {
                        nat_oper = grupo.gru_tplct;
                    }
                    else
                    {
                        // With no group, mov_venda serves as the nature, and every later test that
                        // needs a group is skipped because grupo is null.
                        nat_oper = mov.mov_venda;
                    }

                    // Only type 2 notes whose nature is neither "S" nor "T" get the
                    // highlighted-tax text in obs. A later item can add marks that an earlier item
                    // did not have.
                    if (objMovnf.nf_tipo == 2 && nat_oper != "S" && nat_oper != "T")
                    {
                        // Saved before obs changes, so the text present at the start of this item
                        // can be added back if the banner replaced it.
                        obsanterior = obs;
                        if (iniciouobs == "N")
                        {
                            // The banner replaces obs on the first such item that carries ICMS,
                            // PIS or COFINS. Items without any of these leave obs untouched until
                            // one of them appears.
                            if (mov.mov_imp != 0 || mov.mov_vlpis != 0 || mov.mov_vlcof != 0)
                            {
                                obs = "Operacao nao e Venda, mas foi destacado os seguinte(s) imposto(s): ";
                                iniciouobs = "S";
                            }
                        }
                        if (mov.mov_imp != 0 && destacouicms == "N")
                        {
                            siglaicms = " Destacado ICMs.";
                            destacouicms = "S";
                        }
                        if (mov.mov_vlpis != 0 && destacoupiscof == "N")
                        {
                            siglapis = " Destacado PIS.";
                        }
                        if (mov.mov_vlcof != 0 && destacoupiscof == "N")
                        {
                            siglacof = " Destacado COFINS.";
                            destacoupiscof = "S";
                        }
                        // With obs "X", an ICMS-only first item gives banner + " Destacado ICMs."
                        // + "X". A later PIS and COFINS item adds " Destacado PIS. Destacado
                        // COFINS.". Its saved text is already inside obs, so that text is not
                        // added twice.
                        if (obs.Contains(siglaicms) == false) obs += siglaicms;
                        if (obs.Contains(siglapis) == false) obs += siglapis;
                        if (obs.Contains(siglacof) == false) obs += siglacof;
                        // The banner set above with iniciouobs replaces obs outright. Text that obs held before
                        // is appended again after the flags, so the caller's observation ends up
                        // behind the banner and is not lost. Contains on an empty flag is always
                        // true, so empty flags are never appended.
                        if (obs.Contains(obsanterior) == false) obs += obsanterior;
                    }

                    // Items with product code "VAR" use the item's operation code as cProd
                    // instead.
                    if (mov.est_cod != "VAR")
                    {
                        codigo = mov.est_cod;
                    }
                    else
                    {
                        codigo = mov.mov_ntoper;
                    }
                    descricao = mov.est_nome;
                    // For operation codes 5124 and 6124, with the emissor value tested here, the
                    // description gets a fixed prefix; all other cases use the product name from
                    // the item.
                    if (mov.mov_ntoper == "5124" || mov.mov_ntoper == "6124")
                    {
                        if (objEmpresa.emp_emissor == "EXCLUSIVE")
                        {
                            descricao = "MAO DE OBRA REF: " + descricao;
                        }
                    }

                    // The NCM still has its dots here, because the classification lookups below
                    // search by that form. The dots are removed only before the NCM tag is
                    // written.
                    ncm = mov.mov_cfisc;
                    aliqpis = mov.mov_alpis;
                    aliqcof = mov.mov_alcof;
                    codprod = mov.est_cod;
                    tpprod = mov.est_tpprod;

                    // The product record supplies EAN, lot flag, origin, service code, ANP code,
                    // unit, tributary factor and ONU code. The three extra names come from the
                    // item instead, so infAdProd shows the item's texts.
                    CL_Est est = new NG_Est().buscaProd(codprod, con);
                    if (est != null)
                    {
                        est.est_nome2 = mov.est_nome2;
                        est.est_nome3 = mov.est_nome3;
                        est.est_nome4 = mov.est_nome4;
                        lote = est.est_lote;
                        // An empty or null origin becomes "0". The origin decides the IBPT rate
                        // below and is written as orig in every ICMS group.
                        if (est.est_origem == null || est.est_origem == "")
                            orig = "0";
                        else
                            orig = est.est_origem;
                        codServ = est.est_codser;
                        codanp = est.est_anp;
                        cfop = mov.mov_ntoper;
                        unid = est.est_unid;
                        // Whatever the branch, quant is the item quantity with four decimals and a
                        // point, e.g. 2.5 becomes "2.5000". F4 has no group separator, so
                        // replacing the comma only fixes the decimal mark.
                        if (objEmpresa.emp_emissor != "POSTO")
                        {
                            if (tipooperacao == "PR")
                            {
                                quant = mov.mov_qtdade.ToString("F4").Replace(",", ".");
                            }
                            else
                            {
                                quant = mov.mov_qtdade.ToString("F4").Replace(",", ".");
                            }
                        }
                        else
                        {
                            quant = mov.mov_qtdade.ToString("F4").Replace(",", ".");
                        }
                    }
                    else
                    {
                        // A missing product aborts the note.
                        MessageBox.Show("Não foi possível localizar o item: " + mov.est_cod + "- " + mov.est_nome, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        retorno = false;
                        return retorno;
                    }

                    // Type 2 notes take the PIS and COFINS CSTs from the item. The NCM
                    // classification supplies the product type, tributary unit, CEST fallback and
                    // the IBPT rates; a missing classification aborts.
                    if (objMovnf.nf_tipo == 2)
                    {
                        cstpis = mov.mov_stpis;
                        cstcofins = mov.mov_stcof;

                        CL_Clasite clasite = new NG_Clasite().buscaClasite(ncm, con);
                        if (clasite != null)
                        {
                            tipopro = clasite.cf_tipopro;
                            utrib = clasite.cf_utrib;
                            // A CEST on the product wins when it is not blank once dots are
                            // removed; otherwise the classification's CEST is used. Either way it
                            // is written only for certain CSTs.
                            if (est.est_cest.Replace(".", "").Trim() == "")
                            {
                                cest = clasite.cf_cest;
                            }
                            else
                            {
                                cest = est.est_cest.Replace(".", "").Trim();
                            }
                            // Origins 0, 3, 4 and 5 use the classification's national rate. Any
                            // other origin uses its import rate.
                            if (orig != "0" && orig != "3" && orig != "4" && orig != "5")
                                aliqibpt = clasite.cf_aliqimp;
                            else
                                aliqibpt = clasite.cf_aliqnac;

                            vlraliqest = clasite.cf_aliqest;
                            vlraliqmun = clasite.cf_aliqmun;
                            // All three approximate taxes are the item value times a rate over
                            // 100. For example, value 1000.00 with a federal rate of 13.45 and a
                            // state rate of 18 gives 134.50 and 180.00; a zero rate gives zero.
                            tribfederal = mov.mov_valor1 * aliqibpt / 100;
                            if (vlraliqest != 0)
                            {
                                tribestadual = mov.mov_valor1 * vlraliqest / 100;
                            }
                            else
                            {
                                tribestadual = 0;
                            }

                            if (vlraliqmun != 0)
                            {
                                tribmunicipal = mov.mov_valor1 * vlraliqmun / 100;
                            }
                            else
                            {
                                tribmunicipal = 0;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível localizar a NCM: " + ncm, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            retorno = false;
                            return retorno;
                        }
                    }
                    else
                    {
                        // For other note types the CST source depends on emp_efdpis. Unless it is
                        // "2", both the PIS and the COFINS CST take the classification's
                        // cf_cstpiss; with "2", they come from the item. A missing classification
                        // aborts either way.
                        if (objEmpresa.emp_efdpis != "2")
                        {
                            var clasites = new NG_Clasite().buscaClasite(ncm, con);
                            if (clasites != null)
                            {
                                tipopro = clasites.cf_tipopro;
                                cstpis = clasites.cf_cstpiss;
                                cstcofins = clasites.cf_cstpiss;
                                cest = clasites.cf_cest;
                                utrib = clasites.cf_utrib;
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível localizar a NCM: " + ncm, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                retorno = false;
                                return retorno;
                            }

                        }
                        else
                        {
                            var clasites = new NG_Clasite().buscaClasite(ncm, con);
                            if (clasites != null)
                            {
                                cstpis = mov.mov_stpis;
                                cstcofins = mov.mov_stcof;
                                tipopro = clasites.cf_tipopro;
                                cest = clasites.cf_cest;
                                utrib = clasites.cf_utrib;
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível localizar a NCM: " + ncm, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                retorno = false;
                                return retorno;
                            }
                        }
                    }
                    // Rates are written with two decimals and a point, e.g. 1.65 gives "1.65".
                    // These strings are used only in the PISAliq/COFINSAliq groups.
                    aliq_pis = aliqpis.ToString("F2").Replace(",", ".");
                    aliq_cof = aliqcof.ToString("F2").Replace(",", ".");

                    // The taxation record comes from the item's mov_tribut. The state parameter is
                    // then looked up by taxation code and two states. Type 2 passes the company
                    // state first and the participant state second; other types pass them in
                    // reverse.
                    CL_Tribut objTribut = new NG_Tribut().buscaTribut(mov.mov_tribut, con);
                    if (objTribut != null)
                    {
                        CL_Stribest sitribest = null;
                        if (objMovnf.nf_tipo == 2)
                            sitribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objMovnf.particip.p_est, con);
                        else
                            sitribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objMovnf.particip.p_est, objEmpresa.emp_est, con);

                        if (sitribest != null)
                        {
                            // The state parameter's s_cst becomes the CST that selects the CEST
                            // and cBenef rules and the ICMS group. The taxation record supplies
                            // the IPI CST, the ISSQN flag, the ISS rate and the history code.
                            tpcst = sitribest.s_cst;
                            cstipi = objTribut.tri_stipi;
                            issqn = objTribut.tri_issqn;
                            valor_aliqissq = objTribut.tri_pcissq.ToString("F2").Replace(",", ".");
                            percissq = objTribut.tri_pcissq;
                            hist = objTribut.tri_hiscn;
                            // The history lookup runs only for a nonzero code, and objHist keeps
                            // the last record found across all items.
                            if (hist != 0)
                                objHist = new NG_Histnf().buscaHist(hist, con);
                        }
                        else
                        {
                            // A taxation code with no parameter for the state pair aborts the
                            // note, with the taxation code and participant state in the message.
                            MessageBox.Show("Parâmetro do ICMS não cadastrado para o estado. Tributação: " + objTribut.tri_cod + " - Estado: " + objMovnf.particip.p_est, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            retorno = false;
                            return retorno;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar a tributação do item: " + mov.est_cod + "- " + mov.est_nome, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        retorno = false;
                        return retorno;
                    }

                    // AMPARA product types add their ST base to totalampara, which is reported in
                    // the closing text together with totalfcpst.
                    if (tipopro == "AMPARA")
                    {
                        totalampara = totalampara + mov.mov_subtri;
                    }
                    // From here on the NCM has no dots, e.g. "1234.56.78" becomes "12345678",
                    // which is the form written in the NCM tag.
                    ncm = mov.mov_cfisc.Replace(".", "");

                    // These retained-ST values are read only by the third ICMS60 shape. They stay
                    // zero unless the CST is 60, the participant state is "RS" and the item type
                    // is 2.
                    double basecalcretido = 0, aliqst = 0, icmsretido = 0, reducaost = 0;
                    if (tpcst == "60")
                    {
                        if (objMovnf.particip.p_est == "RS" && mov.mov_tipo == 2)
                        {
                            // There are four ways to fill the values. An item parameter flagged ST
                            // copies the item's values. Otherwise a non-consumer uses last cost
                            // times quantity and per-unit ST times quantity, a consumer with a
                            // reduction uses a reduced value, and any other consumer uses the full
                            // value.
                            if (mov.stribest != null && mov.stribest.s_st == "S")
                            {
                                basecalcretido = mov.mov_subtri;
                                aliqst = mov.stribest.s_icmst;
                                icmsretido = mov.mov_icmsub;
                            }
                            else if (consfinal == "N")
                            {
                                // The base is the last entry cost times quantity. The rate is the
                                // product's ST rate, or 17.5 when that is zero. The retained ICMS
                                // is the product's per-unit ST times quantity, e.g. 3 units with
                                // 2.10 per unit gives 6.30.
                                basecalcretido = mov.est.est_ultest * mov.mov_qtdade;
                                aliqst = mov.est.est_aliqst;
                                if (aliqst == 0)
                                    aliqst = 17.5;
                                icmsretido = mov.est.est_icmsst * mov.mov_qtdade;
                            }
                            else if (mov.est.est_rdst != 0)
                            {
                                reducaost = mov.est.est_rdst;
                                // The reduction is taken off the item value, e.g. value 100.00
                                // with est_rdst 20 gives a base of 80.00. At a rate of 17.5 that
                                // gives 14.00 retained.
                                basecalcretido = mov.mov_valor1 - mov.mov_valor1 * mov.est.est_rdst / 100;
                                if (objEmpresa.emp_emissor == "POSTO" && tpprod == "C")
                                {
                                    // The emissor "POSTO" with product type "C" uses a rate of 25
                                    // in place of the product rate. This happens on both consumer
                                    // paths.
                                    aliqst = 25;
                                }
                                else
                                {
                                    aliqst = mov.est.est_aliqst;
                                    if (aliqst == 0)
                                        aliqst = 17.5;
                                }
                                icmsretido = basecalcretido * aliqst / 100;
                            }
                            else
                            {
                                basecalcretido = mov.mov_valor1;
                                if (objEmpresa.emp_emissor == "POSTO" && tpprod == "C")
                                {
                                    aliqst = 25;
                                }
                                else
                                {
                                    aliqst = mov.est.est_aliqst;
                                    if (aliqst == 0)
                                        aliqst = 17.5;
                                }
                                icmsretido = basecalcretido * aliqst / 100;
                            }
                            // The results are stored on the item so later code and the caller can
                            // see them. mov_bcst is the percentage of base kept, e.g. a reduction
                            // of 20 gives 80; with no reduction it is 100.
                            mov.mov_consum = consfinal;
                            mov.mov_basest = basecalcretido;
                            mov.mov_unitst = icmsretido;
                            mov.mov_aliqst = aliqst;
                            mov.mov_rdst = reducaost;
                            mov.mov_bcst = 100 - reducaost;
                        }
                    }

                    if (objMovnf.nf_tipo == 2)
                    {
                        // For type 2 a nonzero gross value wins. vProd is the gross value rounded
                        // to two decimals, and the unit price divides it by quantity (four
                        // decimals, three for "POSTO"). The same gross value goes into totalservi,
                        // and into totalbasei too for ISSQN items.
                        if (mov.mov_vbruto != 0)
                        {
                            valor_totalitem = Math.Round(mov.mov_vbruto, 2).ToString("F2").Replace(",", ".");

                            if (objEmpresa.emp_emissor != "POSTO")
                            {
                                valor_unitario = (mov.mov_vbruto / mov.mov_qtdade).ToString("F4").Replace(",", ".");
                                valor_unittribut = (mov.mov_vbruto / est.est_qtrib).ToString("F4").Replace(",", ".");
                            }
                            else
                            {
                                valor_unitario = (mov.mov_vbruto / mov.mov_qtdade).ToString("F3").Replace(",", ".");
                                valor_unittribut = (mov.mov_vbruto / est.est_qtrib).ToString("F3").Replace(",", ".");
                            }
                            if (mov.mov_issqn == "S")
                            {
                                totalbasei = totalbasei + mov.mov_vbruto;
                            }
                            totalservi = totalservi + mov.mov_vbruto;
                        }
                        else
                        {
                            // With no gross value, vProd is the value less the discount. The unit
                            // prices divide the value plus the discount. The net value feeds
                            // totalservi and, for ISSQN items, totalbasei.
                            valor_totalitem = (mov.mov_valor1 - mov.mov_vldesc).ToString("F2").Replace(",", ".");

                            if (objEmpresa.emp_emissor != "POSTO")
                            {
                                valor_unitario = ((mov.mov_valor1 + mov.mov_vldesc) / mov.mov_qtdade).ToString("F4").Replace(",", ".");
                                valor_unittribut = ((mov.mov_valor1 + mov.mov_vldesc) / est.est_qtrib).ToString("F4").Replace(",", ".");
                            }
                            else
                            {
                                valor_unitario = ((mov.mov_valor1 + mov.mov_vldesc) / mov.mov_qtdade).ToString("F3").Replace(",", ".");
                                valor_unittribut = ((mov.mov_valor1 + mov.mov_vldesc) / est.est_qtrib).ToString("F3").Replace(",", ".");
                            }

                            if (mov.mov_issqn == "S")
                            {
                                totalbasei = totalbasei + (mov.mov_valor1 - mov.mov_vldesc);
                            }
                            totalservi = totalservi + (mov.mov_valor1 - mov.mov_vldesc);
                        }
                    }
                    else
                    {
                        // Other note types write the value plus discount as vProd and use seven
                        // decimals in the unit prices. They do not touch the service accumulators.
                        valor_totalitem = (mov.mov_valor1 + mov.mov_vldesc).ToString("F2").Replace(",", ".");
                        valor_unitario = ((mov.mov_valor1 + mov.mov_vldesc) / mov.mov_qtdade).ToString("F7").Replace(",", ".");
                        valor_unittribut = ((mov.mov_valor1 + mov.mov_vldesc) / est.est_qtrib).ToString("F7").Replace(",", ".");
                    }

                    // These item amounts are formatted now but written below only when nonzero.
                    valor_desconto = mov.mov_vldesc.ToString("F2").Replace(",", ".");
                    valor_frete = mov.mov_frete.ToString("F2").Replace(",", ".");
                    valor_seguro = mov.mov_seguro.ToString("F2").Replace(",", ".");
                    valor_acesso = mov.mov_acesso.ToString("F2").Replace(",", ".");

                    // nItem is the running sequence number, not the item's position in any stored
                    // order, so it always starts at 1 for each note.
                    xmlNota.WriteStartElement("det");
                    xmlNota.WriteAttributeString("nItem", nseqitem.ToString());

                    xmlNota.WriteStartElement("prod");

                    // Any product code containing "RECEB" is written as "CFOP5949". The changed
                    // code is also used later as cServico in the ISSQN group.
                    if (codigo.Contains("RECEB"))
                    {
                        codigo = "CFOP5949";
                    }
                    xmlNota.WriteElementString("cProd", codigo);
                    // A blank EAN is written as "SEM GTIN".
                    xmlNota.WriteElementString("cEAN", est.est_ean.Trim() == "" ? "SEM GTIN" : est.est_ean.Trim());

                    // The real description is written when emp_tipnfe is "P" or the model is 55.
                    // Otherwise xProd carries the fixed test-environment text.
                    if (objEmpresa.emp_tipnfe == "P")
                    {
                        xmlNota.WriteElementString("xProd", descricao);
                    }
                    else if (objMovnf.nf_moddoc == "55")
                    {
                        xmlNota.WriteElementString("xProd", descricao);
                    }
                    else
                    {
                        xmlNota.WriteElementString("xProd", "NOTA FISCAL EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");
                    }
                    xmlNota.WriteElementString("NCM", ncm);

                    // CEST is written only for CSTs 10, 60 and 70 and CSOSNs 201, 202, 203 and
                    // 500. It uses the state parameter's CST, before any override from mov_strib.
                    // Models other than 55 and 65 never get CEST.
                    if (cest != null && cest != "")
                    {
                        if (objMovnf.nf_moddoc == "55")
                        {
                            if (tpcst == "10" || tpcst == "60" || tpcst == "70")
                                xmlNota.WriteElementString("CEST", cest);
                            if (tpcst == "201" || tpcst == "202" || tpcst == "203" || tpcst == "500")
                                xmlNota.WriteElementString("CEST", cest);
                        }
                        else if (objMovnf.nf_moddoc == "65")
                        {
                            if (tpcst == "10" || tpcst == "60" || tpcst == "70")
                                xmlNota.WriteElementString("CEST", cest);
                            if (tpcst == "201" || tpcst == "202" || tpcst == "203" || tpcst == "500")
                                xmlNota.WriteElementString("CEST", cest);
                        }
                    }

                    // These CSTs always get a cBenef element: the item's code when it is not
                    // empty, or "SEM CBENEF" otherwise. Other CSTs get none.
                    if (tpcst == "20" || tpcst == "30" || tpcst == "40" || tpcst == "41" || tpcst == "50" || tpcst == "51" || tpcst == "60" || tpcst == "70" || tpcst == "90")
                    {
                        if (mov.mov_cbenef != "")
                        {
                            xmlNota.WriteElementString("cBenef", mov.mov_cbenef);
                        }
                        else
                        {
                            xmlNota.WriteElementString("cBenef", "SEM CBENEF");
                        }
                    }
                    xmlNota.WriteElementString("CFOP", cfop);
                    xmlNota.WriteElementString("uCom", unid);
                    xmlNota.WriteElementString("qCom", quant);
                    xmlNota.WriteElementString("vUnCom", valor_unitario);
                    xmlNota.WriteElementString("vProd", valor_totalitem);

                    // cEANTrib prefers the tributary EAN, then the commercial EAN, and falls back
                    // to "SEM GTIN" when both are blank.
                    if (est.est_eanTri.Trim() == "")
                    {
                        if (est.est_ean.Trim() == "")
                        {
                            xmlNota.WriteElementString("cEANTrib", "SEM GTIN");
                        }
                        else
                        {
                            xmlNota.WriteElementString("cEANTrib", est.est_ean.Trim());
                        }
                    }
                    else
                    {
                        xmlNota.WriteElementString("cEANTrib", est.est_eanTri.Trim());
                    }

                    // A separate tributary unit is used only with a group, a classification unit
                    // that differs from the product unit, and a group code starting with 7 or
                    // equal to 5501/6501. Then quantity 2 with factor 12 gives qTrib 24.0000, and
                    // vUnCom 60.0000 gives vUnTrib 5.0000.
                    if (grupo != null && unid != utrib && (grupo.gru_cod.Substring(0, 1) == "7" || grupo.gru_cod == "5501" || grupo.gru_cod == "6501"))
                    {
                        quanttrib = (est.est_qtrib * mov.mov_qtdade).ToString("F4").Replace(",", ".");
                        // The commercial unit price is turned back from text. Putting the comma
                        // back means the parse relies on a culture whose decimal mark is a comma.
                        valor_unittribut = (Convert.ToDouble(valor_unitario.Replace(".", ",")) / est.est_qtrib).ToString("F4").Replace(",", ".");
                    }
                    else
                    {
                        // In every other case the tributary unit, quantity and price copy the
                        // commercial ones, replacing the tributary price computed earlier.
                        utrib = unid;
                        quanttrib = quant;
                        valor_unittribut = valor_unitario;
                    }

                    xmlNota.WriteElementString("uTrib", utrib);
                    xmlNota.WriteElementString("qTrib", quanttrib);
                    xmlNota.WriteElementString("vUnTrib", valor_unittribut);

                    if (mov.mov_frete != 0)
                    {
                        xmlNota.WriteElementString("vFrete", valor_frete);
                    }

                    if (mov.mov_seguro != 0)
                    {
                        xmlNota.WriteElementString("vSeg", valor_seguro);
                    }

                    if (mov.mov_vldesc != 0)
                    {
                        xmlNota.WriteElementString("vDesc", valor_desconto);
                    }

                    if (mov.mov_acesso != 0)
                    {
                        xmlNota.WriteElementString("vOutro", valor_acesso);
                    }
                    // indTot for model 55 depends on the group and the ISSQN flag. A group
                    // starting with 3 gives 0 when there is a discount and 1 otherwise, other
                    // items outside ISSQN give 1, and ISSQN items give 0. Model 65 always gives 1;
                    // other models write no indTot.
                    if (objMovnf.nf_moddoc == "55")
                    {
                        if (grupo != null && grupo.gru_cod.Substring(0, 1) == "3")
                        {
                            if (mov.mov_vldesc != 0)
                            {
                                xmlNota.WriteElementString("indTot", "0");
                            }
                            else
                            {
                                xmlNota.WriteElementString("indTot", "1");
                            }
                        }
                        else if (mov.mov_issqn != "S")
                        {
                            if (mov.mov_vldesc != 0)
                            {
                                xmlNota.WriteElementString("indTot", "1");
                            }
                            else
                            {
                                xmlNota.WriteElementString("indTot", "1");
                            }
                        }
                        else
                        {
                            if (mov.mov_vldesc != 0)
                            {
                                xmlNota.WriteElementString("indTot", "0");
                            }
                            else
                            {
                                xmlNota.WriteElementString("indTot", "0");
                            }
                        }
                    }
                    else if (objMovnf.nf_moddoc == "65")
                    {
                        xmlNota.WriteElementString("indTot", "1");
                    }

                    // The order number goes in only when present. The order item number goes in
                    // only when it is also nonzero.
                    if (mov.mov_xped != null && mov.mov_xped != "")
                    {
                        xmlNota.WriteElementString("xPed", mov.mov_xped);
                        if (mov.mov_nitped != 0)
                        {
                            xmlNota.WriteElementString("nItemPed", mov.mov_nitped.ToString());
                        }
                    }

                    // A DI block is written for a group code starting with 3, a condition model
                    // other than "DE", and an item that has a DI number. It holds one adi whose
                    // nSeqAdic is this item's number and whose cExportador is the participant
                    // code.
                    if (grupo != null && grupo.gru_cod.Substring(0, 1) == "3" && objMovnf.condic.c_modxml != "DE" && mov.mov_di != null && mov.mov_di != "")
                    {
                        xmlNota.WriteStartElement("DI");
                        xmlNota.WriteElementString("nDI", mov.mov_di);
                        string data1 = mov.mov_dtdi;
                        // The date text is parsed with the current culture and written back as
                        // yyyy-MM-dd, e.g. a value parsed as 5 March 2024 gives "2024-03-05". An
                        // unparsable date throws and ends in the catch block.
                        string data2 = Convert.ToDateTime(data1).Year.ToString("0000") + "-" + Convert.ToDateTime(data1).Month.ToString("00") + "-" + Convert.ToDateTime(data1).Day.ToString("00");
                        xmlNota.WriteElementString("dDI", data2);
                        xmlNota.WriteElementString("xLocDesemb", mov.mov_locdes);
                        xmlNota.WriteElementString("UFDesemb", mov.mov_ufdes);
                        string data3 = mov.mov_dtdes;
                        string data4 = Convert.ToDateTime(data3).Year.ToString("0000") + "-" + Convert.ToDateTime(data3).Month.ToString("00") + "-" + Convert.ToDateTime(data3).Day.ToString("00");
                        string codrem = objMovnf.particip.p_clicod.ToString();
                        xmlNota.WriteElementString("dDesemb", data4);
                        xmlNota.WriteElementString("tpViaTransp", mov.mov_viatra);
                        xmlNota.WriteElementString("vAFRMM", mov.mov_vafrmm.ToString("F2").Replace(",", "."));
                        xmlNota.WriteElementString("tpIntermedio", mov.mov_tpinte.ToString());
                        xmlNota.WriteElementString("CNPJ", mov.mov_cnpjad);
                        xmlNota.WriteElementString("UFTerceiro", mov.mov_ufadq);
                        xmlNota.WriteElementString("cExportador", codrem);

                        xmlNota.WriteStartElement("adi");
                        xmlNota.WriteElementString("nAdicao", "1");
                        xmlNota.WriteElementString("nSeqAdic", nseqitem.ToString());
                        // An empty manufacturer code is written as "1".
                        if (mov.mov_codfab == null || mov.mov_codfab == "")
                        {
                            xmlNota.WriteElementString("cFabricante", "1");
                        }
                        else
                        {
                            xmlNota.WriteElementString("cFabricante", mov.mov_codfab);
                        }

                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                    }
                    // The number goes up once per item, after nItem and nSeqAdic have used the
                    // current value.
                    nseqitem++;

                    // A product with an ANP code gets a comb group. Under layout 4.00 the ANP
                    // lookup supplies descANP, pBio and the ad rem rate used by CST 61; if it
                    // finds nothing, the product's CODIF is written in place of descANP.
                    if (codanp != null && codanp != "")
                    {
                        xmlNota.WriteStartElement("comb");

                        xmlNota.WriteElementString("cProdANP", codanp);

                        string pg = "0.0000";
                        if (objEmpresa.emp_verxml == "4.00")
                        {
                            CL_Anp anp = new NG_Anp().buscaAnp(codanp, con);
                            if (anp != null)
                            {
                                xmlNota.WriteElementString("descANP", anp.a_produto);
                                pg = anp.a_pbio.ToString("F4").Replace(",", ".");
                                valoradrem = anp.a_adrem.ToString("F4").Replace(",", ".");
                            }
                            else
                            {
                                xmlNota.WriteElementString("CODIF", est.est_codif);
                            }
                        }
                        // UFCons is the participant state, or "RS" when the participant has none.
                        if (objMovnf.particip.p_est == null || objMovnf.particip.p_est == "")
                        {
                            xmlNota.WriteElementString("UFCons", "RS");
                        }
                        else
                        {
                            xmlNota.WriteElementString("UFCons", objMovnf.particip.p_est);
                        }

                        // CIDE is always written with zero values.
                        xmlNota.WriteStartElement("CIDE");
                        xmlNota.WriteElementString("qBCProd", "0");
                        xmlNota.WriteElementString("vAliqProd", "0.0000");
                        xmlNota.WriteElementString("vCIDE", "0.00");
                        xmlNota.WriteEndElement();

                        // pBio is written only when the ANP percentage is positive. The default
                        // "0.0000" keeps it out when there is no ANP record.
                        if (Convert.ToDouble(pg) > 0)
                        {
                            xmlNota.WriteElementString("pBio", pg);
                        }
                        xmlNota.WriteEndElement();
                    }

                    // Only one emissor value writes arma data. It needs a registration on the item
                    // and product type "A" or "M"; a registration not found aborts the note.
                    if (mov.mov_rgarma != "" && objEmpresa.emp_emissor == "SAFARI")
                    {
                        if (mov.est_tpprod == "A" || mov.est_tpprod == "M")
                        {
                            CL_Arma arma = new NG_Arma().buscaArma(mov.mov_rgarma, con);
                            if (arma != null)
                            {
                                if (mov.est_tpprod == "A")
                                {
                                    xmlNota.WriteStartElement("arma");
                                    xmlNota.WriteElementString("tpArma", arma.a_tparma);
                                    xmlNota.WriteElementString("nSerie", arma.a_nrarma);
                                    xmlNota.WriteElementString("nCano", arma.a_nrarma);
                                    // The description chains the product name and the arma
                                    // attributes with fixed labels. A trimmed text of 256
                                    // characters or less is written whole; anything longer is cut
                                    // to its first 256 characters.
                                    string des = mov.est_nome + " " + arma.a_calibre + " " + arma.a_marca + " " + arma.a_modelo + " " + arma.a_acabam + " " + arma.a_capacida + " " + arma.a_funcion + " canos" + arma.a_qtdcano + " " + arma.a_tamcano + "mm " + arma.a_tpalma + " " + arma.a_sntraia + "  Qtde de Raia: " + arma.a_qtdraia + " " + arma.a_origem;
                                    if (des.Trim().Length <= 256)
                                    {
                                        xmlNota.WriteElementString("descr", des.Trim());
                                    }
                                    else
                                    {
                                        xmlNota.WriteElementString("descr", des.Substring(0, 256));
                                    }
                                    xmlNota.WriteEndElement();
                                }
                                // Both product types add the registration details to infcpl. The
                                // text is added only when the registration is not already there,
                                // so several items with the same registration add it once.
                                if (infcpl.Contains(arma.a_registro) == false)
                                {
                                    infcpl = infcpl + "Registro: " + arma.a_registro + " - Validade: " + arma.a_validade + " - Especie: " + arma.a_especie + " - Calibre: " + arma.a_calibre;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível localizar os dados da arma: " + mov.mov_rgarma, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                retorno = false;
                                return retorno;
                            }
                        }
                    }

                    // Products with lot flag "S" and an item lot number get a rastro group:
                    // quantity with three decimals, and manufacture and expiry dates as
                    // yyyy-MM-dd.
                    if ((lote == "S") && (mov.mov_nrlote != ""))
                    {
                        xmlNota.WriteStartElement("rastro");
                        xmlNota.WriteElementString("nLote", mov.mov_nrlote);
                        xmlNota.WriteElementString("qLote", mov.mov_qtdade.ToString("F3").Replace(",", "."));
                        xmlNota.WriteElementString("dFab", mov.mov_fablote.ToString("yyyy-MM-dd"));
                        xmlNota.WriteElementString("dVal", mov.mov_vallote.ToString("yyyy-MM-dd"));
                        xmlNota.WriteEndElement();

                        // Model 65 also adds the lot to obs, using the short date format of the
                        // current culture, since that model has the lot in its printed text.
                        if (objMovnf.nf_moddoc == "65")
                        {
                            obs = obs + "; Lote: " + mov.mov_nrlote + " Fab: " + mov.mov_fablote.ToShortDateString() + " Val: " + mov.mov_vallote.ToShortDateString();
                        }
                    }

                    // Closes prod. Everything from here to the end of the item belongs to the
                    // imposto group or comes after it.
                    xmlNota.WriteEndElement();
                    #region INICIO DO IMPOSTO

                    xmlNota.WriteStartElement("imposto");

                    // vTotTrib is written only for consumer notes and a nonzero item total. The
                    // rounded value is added to totaltributos, so the note total is the sum of
                    // rounded item values, e.g. 1.234 and 2.345 give 3.58.
                    if (mov.mov_totimp != 0 && consfinal == "S")
                    {
                        tottribitem = Math.Round(mov.mov_totimp, 2);
                        totaltributos = totaltributos + Math.Round(mov.mov_totimp, 2);
                        if (tottribitem != 0)
                        {
                            xmlNota.WriteElementString("vTotTrib", tottribitem.ToString("F2").Replace(",", "."));
                        }
                    }

                    // A CST on the item overrides the state parameter's CST from here on. The CEST
                    // and cBenef choices above have already used the parameter's CST.
                    if (mov.mov_strib != null && mov.mov_strib != "")
                    {
                        tpcst = mov.mov_strib;
                    }

                    // A zero modBC becomes "3". Only ICMS00 uses this value; the other groups
                    // write modBC as a fixed "3".
                    string modBC = "";
                    if (mov.mov_modbc != 0)
                    { modBC = mov.mov_modbc.ToString(); }
                    else
                    { modBC = "3"; }

                    // Item amounts formatted with two decimals and a point. valor_subtri and
                    // valor_icmsub are file-level variables, reused here per item before the
                    // totals section assigns them again.
                    string valor_base = mov.mov_base.ToString("F2").Replace(",", ".");
                    string valor_baseef = mov.mov_baseefet.ToString("F2").Replace(",", ".");
                    string aliq_is = mov.mov_alicm.ToString("F2").Replace(",", ".");
                    string valor_icm = mov.mov_imp.ToString("F2").Replace(",", ".");
                    string valor_basei = mov.mov_basei.ToString("F2").Replace(",", ".");
                    string aliq_ipi = mov.mov_alipi.ToString("F2").Replace(",", ".");
                    string valor_ipi = mov.mov_ipi.ToString("F2").Replace(",", ".");
                    string valor_bufs = mov.mov_bufst.ToString("F2").Replace(",", ".");
                    valor_subtri = mov.mov_subtri.ToString("F2").Replace(",", ".");
                    string valor_iufs = mov.mov_iufst.ToString("F2").Replace(",", ".");
                    valor_icmsub = mov.mov_icmsub.ToString("F2").Replace(",", ".");

                    // The same state parameter is looked up again, with the same arguments and the
                    // same state order by note type as before. Its s_isent, s_outra, s_basest,
                    // s_icmst and s_fcp feed the ICMS groups.
                    CL_Stribest dados = null;
                    if (objMovnf.nf_tipo == 2)
                        dados = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objMovnf.particip.p_est, con);
                    else
                        dados = new NG_Stribest().buscaStribest(objTribut.tri_cod, objMovnf.particip.p_est, objEmpresa.emp_est, con);

                    if (dados != null)
                    {
                        // Only items whose taxation is not ISSQN get an ICMS group, the Simples
                        // credit totals and the IPI section. ISSQN items get the ISSQN group
                        // further down instead.
                        if (issqn != "S")
                        {
                            // CST 00 writes the item's own base, rate and ICMS under the modBC
                            // chosen above.
                            if (tpcst == "00")
                            {
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "00");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CST", tpcst);
                                xmlNota.WriteElementString("modBC", modBC);
                                xmlNota.WriteElementString("vBC", valor_base);
                                xmlNota.WriteElementString("pICMS", aliq_is);
                                xmlNota.WriteElementString("vICMS", valor_icm);
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "10")
                            {
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "10");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CST", tpcst);
                                xmlNota.WriteElementString("modBC", "3");
                                valor_bufs = dados.s_basest.ToString("F2").Replace(",", ".");
                                valor_iufs = dados.s_icmst.ToString("F2").Replace(",", ".");
                                xmlNota.WriteElementString("vBC", valor_base);
                                xmlNota.WriteElementString("pICMS", aliq_is);
                                xmlNota.WriteElementString("vICMS", valor_icm);
                                xmlNota.WriteElementString("modBCST", "4");
                                xmlNota.WriteElementString("pMVAST", valor_bufs);
                                xmlNota.WriteElementString("vBCST", valor_subtri);
                                xmlNota.WriteElementString("pICMSST", valor_iufs);
                                xmlNota.WriteElementString("vICMSST", valor_icmsub);
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "20")
                            {
                                // pRedBC takes s_isent when nonzero, otherwise s_outra, otherwise
                                // 0.00. For example, s_isent 0 and s_outra 33.33 give "33.33".
                                string removido = "0.00";
                                if (dados.s_isent != 0)
                                {
                                    removido = dados.s_isent.ToString("F2").Replace(",", ".");
                                }
                                else if (dados.s_outra != 0 && dados.s_isent == 0)
                                {
                                    removido = dados.s_outra.ToString("F2").Replace(",", ".");
                                }

                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "20");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CST", tpcst);
                                xmlNota.WriteElementString("modBC", "3");
                                xmlNota.WriteElementString("pRedBC", removido);
                                xmlNota.WriteElementString("vBC", valor_base);
                                xmlNota.WriteElementString("pICMS", aliq_is);
                                xmlNota.WriteElementString("vICMS", valor_icm);
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "40" || tpcst == "41" || tpcst == "50")
                            {
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "40");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CST", tpcst);
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "51")
                            {
                                // pDif follows the same choice as the CST 20 reduction but with
                                // three decimals. For example, s_isent 33.333 gives "33.333".
                                string removido = "0.00";
                                if (dados.s_isent != 0)
                                {
                                    removido = dados.s_isent.ToString("F3").Replace(",", ".");
                                }
                                else if (dados.s_outra != 0 && dados.s_isent == 0)
                                {
                                    removido = dados.s_outra.ToString("F3").Replace(",", ".");
                                }

                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "51");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CST", tpcst);
                                xmlNota.WriteElementString("modBC", "3");
                                xmlNota.WriteElementString("vBC", valor_baseef);
                                xmlNota.WriteElementString("pICMS", aliq_is);

                                // vICMSOp is the effective base times the item rate, rounded to
                                // cents, and vICMSDif is that minus the item ICMS. For example,
                                // base 1000.00 at 18 gives 180.00; with an item ICMS of 120.00 the
                                // deferred part is 60.00.
                                double valoroperacao = Math.Round((mov.mov_baseefet * (mov.mov_aliq / 100)), 2);
                                xmlNota.WriteElementString("vICMSOp", valoroperacao.ToString("F2").Replace(",", "."));

                                xmlNota.WriteElementString("pDif", removido);
                                xmlNota.WriteElementString("vICMSDif", (valoroperacao - mov.mov_imp).ToString("F2").Replace(",", "."));
                                xmlNota.WriteElementString("vICMS", valor_icm);
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "60")
                            {
                                // CST 60 has three shapes. Layout 3.10 writes ICMS60 with the
                                // item's retained values. Otherwise, model 55 with a product type
                                // starting "COMB" writes ICMSST with zero destination values, and
                                // everything else writes ICMS60 with the retained-ST values
                                // computed earlier.
                                xmlNota.WriteStartElement(tipoICMS);
                                if (objEmpresa.emp_verxml == "3.10")
                                {
                                    xmlNota.WriteStartElement("ICMS60");
                                    xmlNota.WriteElementString("orig", orig);
                                    xmlNota.WriteElementString("CST", tpcst);
                                    xmlNota.WriteElementString("vBCSTRet", valor_subtri);
                                    xmlNota.WriteElementString("vICMSSTRet", valor_icmsub);
                                    xmlNota.WriteEndElement();
                                }
                                else if (tipopro.Length >= 4 && tipopro.Substring(0, 4) == "COMB" && objMovnf.nf_moddoc == "55")
                                {
                                    xmlNota.WriteStartElement("ICMSST");
                                    xmlNota.WriteElementString("orig", orig);
                                    xmlNota.WriteElementString("CST", tpcst);
                                    xmlNota.WriteElementString("vBCSTRet", valor_subtri);
                                    xmlNota.WriteElementString("vICMSSTRet", valor_icmsub);
                                    xmlNota.WriteElementString("vBCSTDest", "0");
                                    xmlNota.WriteElementString("vICMSSTDest", "0");
                                    xmlNota.WriteEndElement();
                                }
                                else
                                {
                                    xmlNota.WriteStartElement("ICMS60");
                                    xmlNota.WriteElementString("orig", orig);
                                    xmlNota.WriteElementString("CST", tpcst);
                                    // The retained rate and value come from the earlier RS block
                                    // and stay zero when that block did not run. The retained
                                    // lines appear only for a participant in "RS" on a
                                    // non-consumer note.
                                    string icms_proprio = aliqst.ToString("F4").Replace(",", ".");
                                    string icmspropri = icmsretido.ToString("F2").Replace(",", ".");
                                    if (objMovnf.particip.p_est == "RS" && consfinal == "N")
                                    {
                                        string valor_bcstret = basecalcretido.ToString("F2").Replace(",", ".");
                                        xmlNota.WriteElementString("vBCSTRet", valor_bcstret);
                                        xmlNota.WriteElementString("pST", icms_proprio);
                                        xmlNota.WriteElementString("vICMSSubstituto", "0.00");
                                        xmlNota.WriteElementString("vICMSSTRet", icmspropri);
                                    }
                                    // The retained FCP lines and pRedBCEfet are always written
                                    // with fixed values.
                                    xmlNota.WriteElementString("vBCFCPSTRet", "0.00");
                                    xmlNota.WriteElementString("pFCPSTRet", "2.00");
                                    xmlNota.WriteElementString("vFCPSTRet", "0.00");

                                    xmlNota.WriteElementString("pRedBCEfet", "0.00");

                                    // For consumers the effective group repeats vProd as the base,
                                    // together with the retained rate and value. Non-consumers get
                                    // zeros.
                                    if (consfinal == "S")
                                    {
                                        xmlNota.WriteElementString("vBCEfet", valor_totalitem);
                                        xmlNota.WriteElementString("pICMSEfet", icms_proprio);
                                        xmlNota.WriteElementString("vICMSEfet", icmspropri);
                                    }
                                    else
                                    {
                                        xmlNota.WriteElementString("vBCEfet", "0.00");
                                        xmlNota.WriteElementString("pICMSEfet", "0.00");
                                        xmlNota.WriteElementString("vICMSEfet", "0.00");
                                    }
                                    xmlNota.WriteEndElement();
                                }
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "61")
                            {
                                // CST 61 uses the item quantity as qBCMonoRet, and vICMSMonoRet is
                                // quantity times the ANP ad rem rate rounded to cents. For
                                // example, 100.0000 times 1.4700 gives 147.00. Both are added to
                                // the mono totals shown in ICMSTot.
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "61");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CST", tpcst);
                                xmlNota.WriteElementString("qBCMonoRet", quant);
                                xmlNota.WriteElementString("adRemICMSRet", valoradrem);
                                // Both strings are turned back to comma form before parsing, so
                                // the result relies on a culture whose decimal mark is a comma.
                                double icmsmono = Math.Round(Convert.ToDouble(quant.Replace(".", ",")) * Convert.ToDouble(valoradrem.Replace(".", ",")), 2);
                                xmlNota.WriteElementString("vICMSMonoRet", icmsmono.ToString("F2").Replace(",", "."));
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                                totalmono = Math.Round(Convert.ToDouble(quant.Replace(".", ",")) + totalmono, 2);
                                totalmonorec = Math.Round(icmsmono + totalmonorec, 2);
                            }
                            else if (tpcst == "70")
                            {
                                // CST 70 uses s_isent for both the base reduction and the ST base
                                // reduction. MVA and ST rate come from the state parameter.
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "70");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CST", tpcst);
                                xmlNota.WriteElementString("modBC", "3");
                                string removido = dados.s_isent.ToString("F2").Replace(",", ".");
                                valor_bufs = dados.s_basest.ToString("F2").Replace(",", ".");
                                valor_iufs = dados.s_icmst.ToString("F2").Replace(",", ".");
                                xmlNota.WriteElementString("pRedBC", removido);
                                xmlNota.WriteElementString("vBC", valor_base);
                                xmlNota.WriteElementString("pICMS", aliq_is);
                                xmlNota.WriteElementString("vICMS", valor_icm);
                                xmlNota.WriteElementString("modBCST", "4");
                                xmlNota.WriteElementString("pMVAST", valor_bufs);
                                xmlNota.WriteElementString("pRedBCST", removido);
                                xmlNota.WriteElementString("vBCST", valor_subtri);
                                xmlNota.WriteElementString("pICMSST", valor_iufs);
                                xmlNota.WriteElementString("vICMSST", valor_icmsub);
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "90")
                            {
                                // CST 90 on the RECEB and CRED products writes only origin and
                                // CST. Other products write the full base, reduction and ST set,
                                // with the reductions taken from s_isent.
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "90");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CST", tpcst);
                                if (est.est_cod != "RECEB" && est.est_cod != "CRED")
                                {
                                    xmlNota.WriteElementString("modBC", "3");
                                    string removido = dados.s_isent.ToString("F2").Replace(",", ".");
                                    valor_bufs = dados.s_basest.ToString("F2").Replace(",", ".");
                                    valor_iufs = dados.s_icmst.ToString("F2").Replace(",", ".");
                                    xmlNota.WriteElementString("vBC", valor_base);
                                    xmlNota.WriteElementString("pRedBC", removido);
                                    xmlNota.WriteElementString("pICMS", aliq_is);
                                    xmlNota.WriteElementString("vICMS", valor_icm);
                                    xmlNota.WriteElementString("modBCST", "4");
                                    xmlNota.WriteElementString("pMVAST", valor_bufs);
                                    xmlNota.WriteElementString("pRedBCST", removido);
                                    xmlNota.WriteElementString("vBCST", valor_subtri);
                                    xmlNota.WriteElementString("pICMSST", valor_iufs);
                                    xmlNota.WriteElementString("vICMSST", valor_icmsub);
                                }
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }

                            // These lines run for every item outside ISSQN, whatever its CST or
                            // CSOSN, so items without a Simples group still add their credit.
                            totalcredsn = totalcredsn + mov.mov_credsp;
                            aliqcredsn = mov.mov_alsimp;

                            // The Simples chain is separate from the CST chain above. Three-digit
                            // CSOSNs never equal the two-digit CSTs, so an item gets at most one
                            // ICMS group; a code in neither list gets none.
                            if (tpcst == "101")
                            {
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "SN101");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CSOSN", tpcst);
                                // CSOSN 101 writes pCredSN with four decimals. CSOSNs 201 and 900
                                // write it with two.
                                string pcredsn = mov.mov_alsimp.ToString("F4").Replace(",", ".");
                                string valorcredsn = mov.mov_credsp.ToString("F2").Replace(",", ".");
                                xmlNota.WriteElementString("pCredSN", pcredsn);
                                xmlNota.WriteElementString("vCredICMSSN", valorcredsn);
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "102" || tpcst == "103" || tpcst == "300" || tpcst == "400")
                            {
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "SN102");
                                xmlNota.WriteElementString("orig", orig);

                                xmlNota.WriteElementString("CSOSN", tpcst);
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "201")
                            {
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "SN201");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CSOSN", tpcst);
                                xmlNota.WriteElementString("modBCST", "3");
                                xmlNota.WriteElementString("vBCST", valor_subtri);
                                xmlNota.WriteElementString("pICMSST", valor_iufs);
                                xmlNota.WriteElementString("vICMSST", valor_icmsub);
                                // The credit rate and value come from the item here too, as in
                                // 101.
                                string pcredsn = mov.mov_alsimp.ToString("F2").Replace(",", ".");
                                string valorcredsn = mov.mov_credsp.ToString("F2").Replace(",", ".");
                                xmlNota.WriteElementString("pCredSN", pcredsn);
                                xmlNota.WriteElementString("vCredICMSSN", valorcredsn);
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "202" || tpcst == "203")
                            {
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "SN202");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CSOSN", tpcst);
                                xmlNota.WriteElementString("modBCST", "3");
                                xmlNota.WriteElementString("vBCST", valor_subtri);
                                xmlNota.WriteElementString("pICMSST", valor_iufs);
                                xmlNota.WriteElementString("vICMSST", valor_icmsub);
                                // vBCFCPST repeats the ST base only when the state parameter has
                                // an FCP rate; otherwise it is 0.00. The item's FCP-ST value is
                                // added to totalfcpst, which later feeds vFCPST and the AMPARA
                                // sentence.
                                if (dados.s_fcp == 0)
                                    xmlNota.WriteElementString("vBCFCPST", "0.00");
                                else
                                    xmlNota.WriteElementString("vBCFCPST", valor_subtri);
                                string valorfdsst = dados.s_fcp.ToString("F2").Replace(",", ".");
                                string valorfedsst = mov.mov_vfcpst.ToString("F2").Replace(",", ".");
                                xmlNota.WriteElementString("pFCPST", valorfdsst);
                                xmlNota.WriteElementString("vFCPST", valorfedsst);
                                totalfcpst = totalfcpst + mov.mov_vfcpst;
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }
                            else if (tpcst == "500")
                            {
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "SN500");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CSOSN", tpcst);
                                xmlNota.WriteElementString("vBCSTRet", valor_subtri);
                                // pST is written only under layout 4.00, always as 0.00.
                                if (objEmpresa.emp_verxml == "4.00")
                                {
                                    xmlNota.WriteElementString("pST", "0.00");
                                }
                                xmlNota.WriteElementString("vICMSSTRet", valor_icmsub);
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                                // Each CSOSN 500 item removes its ST from the note total on the
                                // caller's object, with a floor of zero. For example, 50.00 less
                                // an item of 30.00 leaves 20.00, and a second item of 30.00 leaves
                                // 0.00. ICMSTot vST therefore leaves these items out.
                                objMovnf.nf_icmsub = objMovnf.nf_icmsub - mov.mov_icmsub;
                                if (objMovnf.nf_icmsub < 0)
                                    objMovnf.nf_icmsub = 0;
                            }
                            else if (tpcst == "900")
                            {
                                xmlNota.WriteStartElement(tipoICMS);
                                xmlNota.WriteStartElement(tipoICMS + "SN900");
                                xmlNota.WriteElementString("orig", orig);
                                xmlNota.WriteElementString("CSOSN", tpcst);
                                xmlNota.WriteElementString("modBC", "3");
                                xmlNota.WriteElementString("vBC", valor_base);
                                // pRedBC appears in SN900 only when the state parameter has a
                                // nonzero s_outra.
                                if (dados.s_outra != 0)
                                {
                                    string predbc = dados.s_outra.ToString("F2").Replace(",", ".");
                                    xmlNota.WriteElementString("pRedBC", predbc);
                                }
                                xmlNota.WriteElementString("pICMS", aliq_is);
                                xmlNota.WriteElementString("vICMS", valor_icm);
                                xmlNota.WriteElementString("pCredSN", mov.mov_alsimp.ToString("F2").Replace(",", "."));
                                xmlNota.WriteElementString("vCredICMSSN", mov.mov_credsp.ToString("F2").Replace(",", "."));
                                xmlNota.WriteEndElement();
                                xmlNota.WriteEndElement();
                            }

                            // IPI is written only for an emp_tipo "S" company on model 55 outside
                            // nature D. The CST is forced by direction: 50 or 00 when taxed,
                            // 53 or 03 when not, and type 2 keeps 55.
                            if (nat_oper != "D" && objEmpresa.emp_tipo == "S" && objMovnf.nf_moddoc == "55")
                            {
                                // A taxed IPI CST or any nonzero item IPI writes IPITrib with
                                // base, rate and value. Everything else writes IPINT with only a
                                // CST.
                                if (cstipi == "50" || cstipi == "00" || cstipi == "49" || cstipi == "99" || mov.mov_ipi != 0)
                                {
                                    if (cstipi != "50" && objMovnf.nf_tipo == 2)
                                    {
                                        cstipi = "50";
                                    }
                                    else if (cstipi != "00" && objMovnf.nf_tipo == 1)
                                    {
                                        cstipi = "00";
                                    }
                                    xmlNota.WriteStartElement("IPI");
                                    // A taxation record without a legal-framework code writes cEnq
                                    // "999".
                                    if (objTribut.tri_enqipi == null || objTribut.tri_enqipi == "")
                                    {
                                        xmlNota.WriteElementString("cEnq", "999");
                                    }
                                    else
                                    {
                                        xmlNota.WriteElementString("cEnq", objTribut.tri_enqipi);
                                    }
                                    xmlNota.WriteStartElement("IPITrib");
                                    xmlNota.WriteElementString("CST", cstipi);
                                    xmlNota.WriteElementString("vBC", valor_basei);
                                    xmlNota.WriteElementString("pIPI", aliq_ipi);
                                    xmlNota.WriteElementString("vIPI", valor_ipi);
                                    xmlNota.WriteEndElement();
                                    xmlNota.WriteEndElement();
                                }
                                else
                                {
                                    if (cstipi != "53" && objMovnf.nf_tipo == 2)
                                    {
                                        if (cstipi != "55")
                                        {
                                            cstipi = "53";
                                        }
                                    }
                                    else if (cstipi != "03" && objMovnf.nf_tipo == 1)
                                    {
                                        cstipi = "03";
                                    }
                                    xmlNota.WriteStartElement("IPI");
                                    if (objTribut.tri_enqipi == null || objTribut.tri_enqipi == "")
                                    {
                                        xmlNota.WriteElementString("cEnq", "999");
                                    }
                                    else
                                    {
                                        xmlNota.WriteElementString("cEnq", objTribut.tri_enqipi);
                                    }
                                    xmlNota.WriteStartElement("IPINT");
                                    xmlNota.WriteElementString("CST", cstipi);
                                    xmlNota.WriteEndElement();
                                    xmlNota.WriteEndElement();
                                }
                            }
                        }

                        // Operation codes starting with 3 get an II group. This happens outside
                        // the ISSQN test, so ISSQN items get one too. Every vII adds to totalII
                        // for ICMSTot.
                        if (mov.mov_ntoper.Substring(0, 1) == "3")
                        {
                            string valor_bcii = mov.mov_bcii.ToString("F2").Replace(",", ".");
                            string valor_dspii = mov.mov_dspadu.ToString("F2").Replace(",", ".");
                            string valor_ii = mov.mov_vlii.ToString("F2").Replace(",", ".");
                            string valor_iii = mov.mov_vliof.ToString("F2").Replace(",", ".");
                            totalII = totalII + mov.mov_vlii;
                            xmlNota.WriteStartElement("II");
                            xmlNota.WriteElementString("vBC", valor_bcii);
                            xmlNota.WriteElementString("vDespAdu", valor_dspii);
                            xmlNota.WriteElementString("vII", valor_ii);
                            xmlNota.WriteElementString("vIOF", valor_iii);
                            xmlNota.WriteEndElement();
                        }

                        // The taxation record's ISSQN flag decides whether the ISSQN group is
                        // written. The item's own mov_issqn flag decides the PIS/COFINS split and
                        // the service totals, and the two flags are read separately.
                        if (issqn == "S")
                        {
                            double baseiss = 0, valoriss = 0;
                            // Without an item value in mov_irret the ISS base is the item value;
                            // otherwise it is unit value times quantity. The ISS is base times
                            // rate over 100, e.g. 500.00 at 5 gives 25.00. It is stored on the
                            // item and added to totalissq.
                            if (mov.mov_irret == 0)
                            {
                                baseiss = mov.mov_valor1;
                                valoriss = baseiss * percissq / 100;
                                mov.mov_vlissq = valoriss;
                                totalissq = totalissq + mov.mov_vlissq;
                            }
                            else
                            {
                                baseiss = mov.mov_valor * mov.mov_qtdade;
                                valoriss = baseiss * percissq / 100;
                                mov.mov_vlissq = valoriss;
                                totalissq = totalissq + mov.mov_vlissq;
                            }
                            string valor_issq = valoriss.ToString("F2").Replace(",", ".");
                            string valor_baseissq = baseiss.ToString("F2").Replace(",", ".");
                            // cMunFg and cMun both use the company IBGE code. cServico is the
                            // product code after the RECEB replacement.
                            xmlNota.WriteStartElement("ISSQN");
                            xmlNota.WriteElementString("vBC", valor_baseissq);
                            xmlNota.WriteElementString("vAliq", valor_aliqissq);
                            xmlNota.WriteElementString("vISSQN", valor_issq);
                            xmlNota.WriteElementString("cMunFg", objEmpresa.emp_ibge);
                            xmlNota.WriteElementString("cListServ", codServ);
                            xmlNota.WriteElementString("indISS", "1");
                            xmlNota.WriteElementString("cServico", codigo);
                            xmlNota.WriteElementString("cMun", objEmpresa.emp_ibge);
                            xmlNota.WriteElementString("cPais", "1058");
                            xmlNota.WriteElementString("indIncetivo", "2");
                            xmlNota.WriteEndElement();
                        }
                        // Items flagged ISSQN keep their PIS/COFINS unrounded for ISSQNtot. Other
                        // items add values rounded to cents.
                        if (mov.mov_issqn == "S")
                        {
                            totalpiss = totalpiss + mov.mov_vlpis;
                            totalcofs = totalcofs + mov.mov_vlcof;
                        }
                        else
                        {
                            totalpis = totalpis + Math.Round(mov.mov_vlpis, 2);
                            totalcof = totalcof + Math.Round(mov.mov_vlcof, 2);
                        }
                        string valor_bccpis = "";
                        string valor_bccofins = "";
                        if (mov.mov_ntoper.Substring(0, 1) == "3")
                        {
                            valor_bccpis = mov.mov_bcpis.ToString("F2").Replace(",", ".");
                            valor_bccofins = mov.mov_bccof.ToString("F2").Replace(",", ".");
                        }
                        else
                        {
                            valor_bccpis = mov.mov_bcpis.ToString("F2").Replace(",", ".");
                            valor_bccofins = mov.mov_bccof.ToString("F2").Replace(",", ".");
                        }
                        // A base in either PIS or COFINS forces the PIS CST to "01". With no base
                        // in either, a CST of "01" becomes "08"; any other CST is kept.
                        if (mov.mov_bcpis != 0d || mov.mov_bccof != 0d)
                        {
                            cstpis = "01";
                        }
                        else
                        {
                            if (cstpis == "01")
                            {
                                cstpis = "08";
                            }
                        }
                        // PISAliq is written only with a PIS base, and only its value counts
                        // toward the total vPIS. Without a base, CST 99 gets PISOutr filled with
                        // zeros and the quantity, and every other CST gets PISNT.
                        if (mov.mov_bcpis != 0)
                        {
                            string valorPIS = mov.mov_vlpis.ToString("F2").Replace(",", ".");
                            totalpisaliq = totalpisaliq + Math.Round(mov.mov_vlpis, 2);
                            xmlNota.WriteStartElement("PIS");
                            xmlNota.WriteStartElement("PISAliq");
                            xmlNota.WriteElementString("CST", cstpis);
                            xmlNota.WriteElementString("vBC", valor_bccpis);
                            xmlNota.WriteElementString("pPIS", aliq_pis);
                            xmlNota.WriteElementString("vPIS", valorPIS);
                            xmlNota.WriteEndElement();
                            xmlNota.WriteEndElement();
                        }
                        else if (cstpis != "99")
                        {
                            xmlNota.WriteStartElement("PIS");
                            xmlNota.WriteStartElement("PISNT");
                            xmlNota.WriteElementString("CST", cstpis);
                            xmlNota.WriteEndElement();
                            xmlNota.WriteEndElement();
                        }
                        else
                        {
                            xmlNota.WriteStartElement("PIS");

                            xmlNota.WriteStartElement("PISOutr");

                            xmlNota.WriteElementString("CST", cstpis);
                            xmlNota.WriteElementString("vBC", "0.00");
                            xmlNota.WriteElementString("pPIS", "0.00");
                            xmlNota.WriteElementString("qBCProd", quant);
                            xmlNota.WriteElementString("vAliqProd", "0.0000");
                            xmlNota.WriteElementString("vPIS", "0.00");
                            xmlNota.WriteEndElement();

                            xmlNota.WriteEndElement();
                        }

                        // COFINS follows the same CST rule as PIS, testing both bases again. Its
                        // group depends only on the COFINS base.
                        if (mov.mov_bcpis != 0d || mov.mov_bccof != 0d)
                        {
                            cstcofins = "01";
                        }
                        else
                        {
                            if (cstcofins == "01")
                            {
                                cstcofins = "08";
                            }
                        }
                        if (mov.mov_bccof != 0)
                        {
                            string valorCOF = mov.mov_vlcof.ToString("F2").Replace(",", ".");
                            totalcofaliq = totalcofaliq + Math.Round(mov.mov_vlcof, 2);
                            xmlNota.WriteStartElement("COFINS");
                            xmlNota.WriteStartElement("COFINSAliq");
                            xmlNota.WriteElementString("CST", cstcofins);
                            xmlNota.WriteElementString("vBC", valor_bccofins);
                            xmlNota.WriteElementString("pCOFINS", aliq_cof);
                            xmlNota.WriteElementString("vCOFINS", valorCOF);
                            xmlNota.WriteEndElement();
                            xmlNota.WriteEndElement();
                        }
                        else if (cstcofins != "99")
                        {
                            xmlNota.WriteStartElement("COFINS");
                            xmlNota.WriteStartElement("COFINSNT");
                            xmlNota.WriteElementString("CST", cstcofins);
                            xmlNota.WriteEndElement();
                            xmlNota.WriteEndElement();
                        }
                        else
                        {
                            xmlNota.WriteStartElement("COFINS");

                            xmlNota.WriteStartElement("COFINSOutr");

                            xmlNota.WriteElementString("CST", cstcofins);
                            xmlNota.WriteElementString("vBC", "0.00");
                            xmlNota.WriteElementString("pCOFINS", "0.00");
                            xmlNota.WriteElementString("qBCProd", quant);
                            xmlNota.WriteElementString("vAliqProd", "0.0000");
                            xmlNota.WriteElementString("vCOFINS", "0.00");
                            xmlNota.WriteEndElement();

                            xmlNota.WriteEndElement();
                        }

                        // The interstate consumer group needs all of these: a consumer note on
                        // model 55, an item not flagged ISSQN, a participant state that is neither
                        // "EX" nor the company's, and a participant IE of "ISENTO". The
                        // destination-state record is then looked up with the argument "1".
                        if (consfinal == "S" && mov.mov_issqn != "S" && objMovnf.particip.p_est != "EX" && objEmpresa.emp_est != objMovnf.particip.p_est && objMovnf.nf_moddoc == "55" && objMovnf.particip.p_iest == "ISENTO")
                        {
                            CL_Estado estadoicms = new NG_Estado().buscaEstado(objMovnf.particip.p_est, "1", con);
                            if (estadoicms != null)
                            {
                                // Items with a zero ICMS rate get no ICMSUFDest, even when the
                                // note qualifies.
                                if (mov.mov_alicm > 0)
                                {
                                    string pfpcp = mov.mov_pfcp.ToString("F2").Replace(",", ".");
                                    string modestado = estadoicms.est_aliq.ToString("F2").Replace(",", ".");
                                    string aliqprop = mov.mov_alicm.ToString("F2").Replace(",", ".");
                                    double valor_basefcp = mov.mov_base;
                                    // FCP is base times the item FCP rate, and the destination
                                    // part is base times the destination rate less the item
                                    // parameter's s_aliq. For example, base 1000.00 with FCP 2,
                                    // destination 18 and s_aliq 12 gives 20.00 and 60.00. The
                                    // origin part is zero times that amount, so the remitter share
                                    // is 0.00.
                                    double db_totalfcp = valor_basefcp * (mov.mov_pfcp / 100);
                                    double db_fcpdest = valor_basefcp * ((estadoicms.est_aliq - mov.stribest.s_aliq) / 100);
                                    double vl_icmsuforigem = db_fcpdest * 0;
                                    double vl_icmsufdestino = Math.Round(db_fcpdest * 1, 2);

                                    // The computed values go back onto the item even when the tags
                                    // below are written as zeros.
                                    mov.mov_iufdes = vl_icmsufdestino;
                                    mov.mov_iufrem = vl_icmsuforigem;
                                    mov.mov_fcpdes = db_totalfcp;
                                    mov.mov_bicmds = valor_basefcp;

                                    string valor_bicmds = mov.mov_bicmds.ToString("F2").Replace(",", ".");

                                    xmlNota.WriteStartElement("ICMSUFDest");
                                    xmlNota.WriteElementString("vBCUFDest", valor_bicmds);
                                    xmlNota.WriteElementString("pFCPUFDest", pfpcp);
                                    xmlNota.WriteElementString("pICMSUFDest", modestado);
                                    xmlNota.WriteElementString("pICMSInter", aliqprop);
                                    xmlNota.WriteElementString("pICMSInterPart", "100.00");
                                    // With emp_tpest "S" the three values are written as 0.00. The
                                    // totals below still add the computed amounts, so ICMSTot can
                                    // show nonzero sums while the items show zeros.
                                    if (objEmpresa.emp_tpest == "S")
                                    {
                                        xmlNota.WriteElementString("vFCPUFDest", "0.00");
                                        xmlNota.WriteElementString("vICMSUFDest", "0.00");
                                        xmlNota.WriteElementString("vICMSUFRemet", "0.00");
                                    }
                                    else
                                    {
                                        xmlNota.WriteElementString("vFCPUFDest", db_totalfcp.ToString("F2").Replace(",", "."));
                                        xmlNota.WriteElementString("vICMSUFDest", vl_icmsufdestino.ToString("F2").Replace(",", "."));
                                        xmlNota.WriteElementString("vICMSUFRemet", vl_icmsuforigem.ToString("F2").Replace(",", "."));
                                    }

                                    totalfcp = totalfcp + db_totalfcp;
                                    totalicmdes = totalicmdes + vl_icmsufdestino;
                                    totalicmorg = totalicmorg + vl_icmsuforigem;
                                    xmlNota.WriteEndElement();
                                }
                            }
                            else
                            {
                                // A destination state without a record aborts the note.
                                MessageBox.Show("Não foi possível localizar o estado de destino", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                retorno = false;
                                return retorno;
                            }
                        }
                    }
                    else
                    {
                        // The second parameter lookup can fail on its own and also aborts the
                        // note, naming the product code.
                        MessageBox.Show("Não foi possível localizar o parâmentro do icm do item: " + codprod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        retorno = false;
                        return retorno;
                    }

                    // For the emissor "POSTO" the text starts as pump and tank, e.g. nozzle 3 and
                    // tank 2 give "Bico: 3- Tanque: 2;". The ending ";" is added even when both
                    // are zero.
                    string infAdProd = "";
                    if (objEmpresa.emp_emissor == "POSTO")
                    {
                        if (mov.mov_bico > 0)
                        {
                            infAdProd = infAdProd + "Bico: " + mov.mov_bico;
                        }
                        if (mov.mov_tanque > 0)
                        {
                            infAdProd = infAdProd + "- Tanque: " + mov.mov_tanque;
                        }
                        infAdProd = infAdProd + ";";
                    }
                    // With emp_reftri "S" each item gets an IBSCBS group holding its CST and class
                    // code. gIBSCBS is written only when the class has t_modxml "S". Inside it
                    // gDevTrib is always present, while gDif and gRed appear only for nonzero
                    // rates.
                    if (objEmpresa.emp_reftri == "S")
                    {
                        xmlNota.WriteStartElement("IBSCBS");
                        xmlNota.WriteElementString("CST", mov.movestxml.rtcst);
                        xmlNota.WriteElementString("cClassTrib", mov.movestxml.rtclstrb);
                        if (mov.classiftribut.t_modxml == "S")
                        {
                            xmlNota.WriteStartElement("gIBSCBS");
                            xmlNota.WriteElementString("vBC", mov.movestxml.rtbasecalc.ToString("F2").Replace(",", "."));
                            xmlNota.WriteStartElement("gIBSUF");
                            xmlNota.WriteElementString("pIBSUF", mov.movestxml.pibsuf.ToString("F4").Replace(",", "."));
                            if (mov.movestxml.ibsufpdif != 0)
                            {
                                xmlNota.WriteStartElement("gDif");
                                xmlNota.WriteElementString("pDif", mov.movestxml.ibsufpdif.ToString("F4").Replace(",", "."));
                                xmlNota.WriteElementString("vDif", mov.movestxml.ibsufvdif.ToString("F4").Replace(",", "."));
                                xmlNota.WriteEndElement();
                            }

                            xmlNota.WriteStartElement("gDevTrib");
                            xmlNota.WriteElementString("vDevTrib", mov.movestxml.ibsufdvtrb.ToString("F2").Replace(",", "."));
                            xmlNota.WriteEndElement();

                            if (mov.movestxml.ibsufredal != 0)
                            {
                                xmlNota.WriteStartElement("gRed");
                                xmlNota.WriteElementString("pRedAliq", mov.movestxml.ibsufredal.ToString("F2").Replace(",", "."));
                                xmlNota.WriteElementString("pAliqEfet", mov.movestxml.ibsufalefe.ToString("F2").Replace(",", "."));
                                xmlNota.WriteEndElement();
                            }
                            xmlNota.WriteElementString("vIBSUF", mov.movestxml.vibsuf.ToString("F2").Replace(",", "."));
                            xmlNota.WriteEndElement();

                            xmlNota.WriteStartElement("gIBSMun");
                            xmlNota.WriteElementString("pIBSMun", mov.movestxml.pibsmu.ToString("F4").Replace(",", "."));
                            if (mov.movestxml.ibsmupdif != 0)
                            {
                                xmlNota.WriteStartElement("gDif");
                                xmlNota.WriteElementString("pDif", mov.movestxml.ibsmupdif.ToString("F4").Replace(",", "."));
                                xmlNota.WriteElementString("vDif", mov.movestxml.ibsmuvdif.ToString("F4").Replace(",", "."));
                                xmlNota.WriteEndElement();
                            }
                            xmlNota.WriteStartElement("gDevTrib");
                            xmlNota.WriteElementString("vDevTrib", mov.movestxml.ibsmudvtr.ToString("F2").Replace(",", "."));
                            xmlNota.WriteEndElement();

                            if (mov.movestxml.ibsmuredal != 0)
                            {
                                xmlNota.WriteStartElement("gRed");
                                xmlNota.WriteElementString("pRedAliq", mov.movestxml.ibsmuredal.ToString("F2").Replace(",", "."));
                                xmlNota.WriteElementString("pAliqEfet", mov.movestxml.ibsmualefe.ToString("F2").Replace(",", "."));
                                xmlNota.WriteEndElement();
                            }
                            xmlNota.WriteElementString("vIBSMun", mov.movestxml.vibsmun.ToString("F2").Replace(",", "."));
                            xmlNota.WriteEndElement();

                            // vIBS is the state and municipal IBS added together, e.g. 10.00 and
                            // 2.50 give 12.50.
                            xmlNota.WriteElementString("vIBS", (mov.movestxml.vibsuf + mov.movestxml.vibsmun).ToString("F2").Replace(",", "."));

                            xmlNota.WriteStartElement("gCBS");
                            xmlNota.WriteElementString("pCBS", mov.movestxml.pcbs.ToString("F4").Replace(",", "."));
                            if (mov.movestxml.cbspdif != 0)
                            {
                                xmlNota.WriteStartElement("gDif");
                                xmlNota.WriteElementString("pDif", mov.movestxml.cbspdif.ToString("F4").Replace(",", "."));
                                xmlNota.WriteElementString("vDif", mov.movestxml.cbsvdif.ToString("F4").Replace(",", "."));
                                xmlNota.WriteEndElement();
                            }
                            xmlNota.WriteStartElement("gDevTrib");
                            xmlNota.WriteElementString("vDevTrib", mov.movestxml.cbsdevtrib.ToString("F2").Replace(",", "."));
                            xmlNota.WriteEndElement();
                            if (mov.movestxml.cbspredali != 0)
                            {
                                xmlNota.WriteStartElement("gRed");
                                xmlNota.WriteElementString("pRedAliq", mov.movestxml.cbspredali.ToString("F2").Replace(",", "."));
                                xmlNota.WriteElementString("pAliqEfet", mov.movestxml.cbspaliefe.ToString("F2").Replace(",", "."));
                                xmlNota.WriteEndElement();
                            }
                            xmlNota.WriteElementString("vCBS", mov.movestxml.vcbs.ToString("F2").Replace(",", "."));
                            xmlNota.WriteEndElement();

                            xmlNota.WriteEndElement();
                        }
                        // A class marked t_indmono "S" adds a monophasic group in which every
                        // amount is zero.
                        if (mov.classiftribut.t_indmono == "S")
                        {
                            xmlNota.WriteStartElement("gIBSCBSMono");
                            xmlNota.WriteStartElement("gMonoRet");
                            xmlNota.WriteElementString("qBCMonoRet", "0.0000");
                            xmlNota.WriteElementString("adRemIBSRet", "0.0000");
                            xmlNota.WriteElementString("vIBSMonoRet", "0.00");
                            xmlNota.WriteElementString("adRemCBSRet", "0.0000");
                            xmlNota.WriteElementString("vCBSMonoRet", "0.00");
                            xmlNota.WriteEndElement();
                            xmlNota.WriteElementString("vTotIBSMonoItem", "0.00");
                            xmlNota.WriteElementString("vTotCBSMonoItem", "0.00");
                            xmlNota.WriteEndElement();
                        }
                        xmlNota.WriteEndElement();
                        // The IBS/CBS totals add each item's values even when gIBSCBS was not
                        // written for it.
                        totalbasereftri = totalbasereftri + mov.movestxml.rtbasecalc;
                        totalidual = totalidual + mov.movestxml.ibsufvdif;
                        totalidudevtr = totalidudevtr + mov.movestxml.ibsufdvtrb;
                        totalviuf = totalviuf + mov.movestxml.vibsuf;
                        totalidumdif = totalidumdif + mov.movestxml.ibsmuvdif;
                        totalidumdevtr = totalidumdevtr + mov.movestxml.ibsmudvtr;
                        totalibsmun = totalibsmun + mov.movestxml.vibsmun;
                        totalvcbsdifer = totalvcbsdifer + mov.movestxml.cbsvdif;
                        totalcbsdevtr = totalcbsdevtr + mov.movestxml.cbsdevtrib;
                        totalcbs = totalcbs + mov.movestxml.vcbs;
                    }
                    // Closes imposto. impostoDevol and infAdProd follow as siblings inside det.
                    xmlNota.WriteEndElement();

                    // impostoDevol appears only under layout 4.00, for items with IPI whose
                    // nature is D. The full item IPI is declared as returned at
                    // 100%.
                    if (objEmpresa.emp_verxml == "4.00" && mov.mov_ipi != 0 && nat_oper == "D")
                    {
                        xmlNota.WriteStartElement("impostoDevol");
                        xmlNota.WriteElementString("pDevol", "100.00");
                        xmlNota.WriteStartElement("IPI");
                        xmlNota.WriteElementString("vIPIDevol", mov.mov_ipi.ToString("F2").Replace(",", "."));
                        xmlNota.WriteEndElement();
                        xmlNota.WriteEndElement();
                    }

                    // For most emissor values the item's three extra names are added, separated by
                    // ";", e.g. "A", "" and "B" add "A;;B". An ONU code replaces any earlier text,
                    // including the pump line, before the names are added.
                    if (objEmpresa.emp_emissor != "PARCERIA")
                    {
                        if (objEmpresa.emp_emissor != "LIDER")
                        {
                            if (est.est_onu != "")
                            {
                                infAdProd = "Código ONU: " + est.est_onu + ";";
                            }
                            infAdProd = infAdProd + est.est_nome2 + ";" + est.est_nome3 + ";" + est.est_nome4;
                        }
                        else
                        {
                            if (est.est_ngrupo != 1 || est.est_ngrupo != 2)
                            {
                                if (est.est_ngrupo != 12)
                                {
                                    infAdProd = est.est_nome2 + ";" + est.est_nome3 + ";" + est.est_nome4;
                                }
                                else
                                {
                                    infAdProd = est.est_obs;
                                }
                            }
                        }
                    }

                    // infAdProd is written only when the text is not empty. Whenever the names are
                    // added it holds at least the separators, so it is written.
                    if (infAdProd.Length > 0)
                    {
                        xmlNota.WriteElementString("infAdProd", infAdProd);
                    }

                    // With emp_reftri "S", vItem adds the value, freight, other costs, insurance
                    // and the three IBS/CBS amounts. For example, 100.00 + 10.00 + 0.10 + 0.90
                    // gives 111.00.
                    if (objEmpresa.emp_reftri == "S")
                        xmlNota.WriteElementString("vItem", (mov.mov_valor1 + mov.mov_frete + mov.mov_acesso + mov.mov_seguro + mov.movestxml.vibsuf + mov.movestxml.vibsmun + mov.movestxml.vcbs).ToString("F2").Replace(",", "."));

                    // The IBPT amounts from the classification add up only here. Items on other
                    // note types keep them at zero.
                    totalfederal = totalfederal + tribfederal;
                    totalestadual = totalestadual + tribestadual;
                    totalmunicipal = totalmunicipal + tribmunicipal;

                    // Closes det; the next item starts a new one.
                    xmlNota.WriteEndElement();
                    #endregion
                }
                #region FINAL DO IMPOSTO

                // The ICMS base, value and ST totals come from the note itself, not from the
                // items. nf_icmsub has already been reduced by any CSOSN 500 items.
                valor_baseicmefet = objMovnf.nf_baseicmefet.ToString("F2").Replace(",", ".");
                valor_toticm = objMovnf.nf_toticm.ToString("F2").Replace(",", ".");
                valor_subtri = objMovnf.nf_subtri.ToString("F2").Replace(",", ".");
                valor_icmsub = objMovnf.nf_icmsub.ToString("F2").Replace(",", ".");

                // Rebuilt for each branch below and written as the total vProd.
                valor_totiten = "";
                // For type 2, vProd is the sum of the item totals (mov_vbruto, or value less
                // discount when there is none) over the items not flagged as ISSQN.
                // Example: goods 300.00 plus service 100.00 gives 300.00.
                if (objMovnf.nf_tipo == 2)
                {
                    valor_totiten = Math.Round(totalservi - totalbasei, 2).ToString("F2").Replace(",", ".");
                }
                else if (objEmpresa.emp_emissor == "RENVOTIX")
                {
                    // For RENVOTIX the note discount is added back, so vProd is the gross value
                    // before discount.
                    valor_totiten = (objMovnf.nf_totiten + objMovnf.nf_totdesc).ToString("F2").Replace(",", ".");
                }
                else
                {
                    valor_totiten = (objMovnf.nf_totiten).ToString("F2").Replace(",", ".");
                }

                valor_frete = objMovnf.nf_frete.ToString("F2").Replace(",", ".");
                valor_seguro = objMovnf.nf_seguro.ToString("F2").Replace(",", ".");
                // The total discount comes from the note field, not from the item discounts.
                valor_totdesco = objMovnf.nf_totdesc.ToString("F2").Replace(",", ".");

                valor_totipi = "";
                valoripiDevol = "";
                // Under layout 4.00 the note's own group decides where the IPI goes. Nature "D"
                // sends the whole IPI to vIPIDevol and writes vIPI as 0.00; otherwise it is the
                // reverse. Without a group both strings stay empty, so both tags are written
                // empty.
                if (objEmpresa.emp_verxml == "4.00")
                {
                    CL_Grupo grupoNF = new NG_Grupo().buscaGrupo(objMovnf.nf_grupo.Replace(".", "").Trim(), con);
                    if (grupoNF != null)
                    {
                        if (grupoNF.gru_tplct == "D")
                        {
                            valor_totipi = "0.00";
                            valoripiDevol = (objMovnf.nf_totipi).ToString("F2").Replace(",", ".");
                        }
                        else
                        {
                            valor_totipi = (objMovnf.nf_totipi).ToString("F2").Replace(",", ".");
                            valoripiDevol = "0.00";
                        }
                    }
                }
                else
                {
                    // Other layouts write vIPI straight from the note and have no vIPIDevol.
                    valor_totipi = (objMovnf.nf_totipi).ToString("F2").Replace(",", ".");
                }

                // The totals become the sums written in the PISAliq/COFINSAliq groups, so items
                // written as PISNT or PISOutr add nothing. For example, item values 1.234 and
                // 2.345 count as 1.23 and 2.35, giving 3.58.
                if (totalpis != totalpisaliq)
                    totalpis = totalpisaliq;
                if (totalcof != totalcofaliq)
                    totalcof = totalcofaliq;

                valor_totpis = totalpis.ToString("F2").Replace(",", ".");
                valor_totcof = totalcof.ToString("F2").Replace(",", ".");
                valor_acesso = objMovnf.nf_acesso.ToString("F2").Replace(",", ".");

                // vNF is the note's stored total. It is not added up from the items here.
                valor_totnota = objMovnf.nf_totnota.ToString("F2").Replace(",", ".");
                valor_totalii = totalII.ToString("F2").Replace(",", ".");

                xmlNota.WriteStartElement("total");

                xmlNota.WriteStartElement("ICMSTot");
                xmlNota.WriteElementString("vBC", valor_baseicmefet);
                xmlNota.WriteElementString("vICMS", valor_toticm);
                // vICMSDeson is always 0.00.
                xmlNota.WriteElementString("vICMSDeson", "0.00");

                // Consumer notes on model 55 to another state that is not "EX" store the
                // interstate totals on the note. They write vFCP as the FCP total and the remitter
                // share as 0.00. When both totals are zero, every FCP and destination field is
                // 0.00.
                if (objMovnf.nf_moddoc == "55" && consfinal == "S" && objMovnf.particip.p_est != "EX" && objEmpresa.emp_est != objMovnf.particip.p_est)
                {
                    if (totalfcp != 0 || totalicmdes != 0)
                    {
                        objMovnf.nf_tfcp = totalfcp;
                        objMovnf.nf_ticmds = totalicmdes;
                        objMovnf.nf_ticmorg = totalicmorg;
                        string valort_fcp = objMovnf.nf_tfcp.ToString("F2").Replace(",", ".");
                        string valort_icmds = objMovnf.nf_ticmds.ToString("F2").Replace(",", ".");
                        xmlNota.WriteElementString("vFCPUFDest", valort_fcp);
                        xmlNota.WriteElementString("vICMSUFDest", valort_icmds);
                        xmlNota.WriteElementString("vICMSUFRemet", "0.00");

                        xmlNota.WriteElementString("vFCP", totalfcp.ToString("F2").Replace(",", "."));
                        xmlNota.WriteElementString("vBCST", valor_subtri);
                        xmlNota.WriteElementString("vST", valor_icmsub);
                        xmlNota.WriteElementString("vFCPST", "0.00");
                        xmlNota.WriteElementString("vFCPSTRet", "0.00");
                    }
                    else
                    {
                        xmlNota.WriteElementString("vFCPUFDest", "0.00");
                        xmlNota.WriteElementString("vICMSUFDest", "0.00");
                        xmlNota.WriteElementString("vICMSUFRemet", "0.00");

                        xmlNota.WriteElementString("vFCP", "0.00");
                        xmlNota.WriteElementString("vBCST", valor_subtri);
                        xmlNota.WriteElementString("vST", valor_icmsub);
                        xmlNota.WriteElementString("vFCPST", "0.00");
                        xmlNota.WriteElementString("vFCPSTRet", "0.00");
                    }
                }
                else
                {
                    // Outside that case, only layout 4.00 writes the FCP and destination fields.
                    // vFCP is fixed at 0.00 and vFCPST is the CSOSN 202/203 total; vICMSUFRemet
                    // appears only when the destination total is positive.
                    if (objEmpresa.emp_verxml == "4.00")
                    {
                        if (totalfcp != 0 || totalicmdes != 0 || totalfcpst != 0)
                        {
                            objMovnf.nf_tfcp = totalfcp;
                            objMovnf.nf_ticmds = totalicmdes;
                            objMovnf.nf_ticmorg = totalicmorg;
                            string valort_fcps = totalfcpst.ToString("F2").Replace(",", ".");
                            string valort_fcp = objMovnf.nf_tfcp.ToString("F2").Replace(",", ".");
                            string valort_icmds = objMovnf.nf_ticmds.ToString("F2").Replace(",", ".");
                            string valort_icmor = objMovnf.nf_ticmorg.ToString("F2").Replace(",", ".");
                            xmlNota.WriteElementString("vFCPUFDest", valort_fcp);
                            xmlNota.WriteElementString("vICMSUFDest", valort_icmds);

                            xmlNota.WriteElementString("vFCP", "0.00");
                            xmlNota.WriteElementString("vBCST", valor_subtri);
                            xmlNota.WriteElementString("vST", valor_icmsub);
                            if (objMovnf.nf_ticmds > 0)
                            {
                                xmlNota.WriteElementString("vICMSUFRemet", valort_icmor);
                            }
                            xmlNota.WriteElementString("vFCPST", valort_fcps);
                            xmlNota.WriteElementString("vFCPSTRet", "0.00");
                        }
                        else
                        {
                            xmlNota.WriteElementString("vFCPUFDest", "0.00");
                            xmlNota.WriteElementString("vICMSUFDest", "0.00");
                            xmlNota.WriteElementString("vICMSUFRemet", "0.00");

                            xmlNota.WriteElementString("vFCP", "0.00");
                            xmlNota.WriteElementString("vBCST", valor_subtri);
                            xmlNota.WriteElementString("vST", valor_icmsub);
                            xmlNota.WriteElementString("vFCPST", "0.00");
                            xmlNota.WriteElementString("vFCPSTRet", "0.00");
                        }
                    }
                }
                #endregion
                // The CST 61 totals follow the ICMS fields only when some quantity was added, with
                // the quantity shown to two decimals.
                if (totalmono > 0)
                {
                    xmlNota.WriteElementString("qBCMonoRet", totalmono.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vICMSMonoRet", totalmonorec.ToString("F2").Replace(",", "."));
                }
                xmlNota.WriteElementString("vProd", valor_totiten);
                xmlNota.WriteElementString("vFrete", valor_frete);
                xmlNota.WriteElementString("vSeg", valor_seguro);
                xmlNota.WriteElementString("vDesc", valor_totdesco);
                // vII is the II total or 0.00.
                if (totalII != 0)
                {
                    xmlNota.WriteElementString("vII", valor_totalii);
                }
                else
                {
                    xmlNota.WriteElementString("vII", "0.00");
                }
                xmlNota.WriteElementString("vIPI", valor_totipi);
                if (objEmpresa.emp_verxml == "4.00")
                {
                    xmlNota.WriteElementString("vIPIDevol", valoripiDevol);
                }

                xmlNota.WriteElementString("vPIS", valor_totpis);
                xmlNota.WriteElementString("vCOFINS", valor_totcof);
                xmlNota.WriteElementString("vOutro", valor_acesso);

                xmlNota.WriteElementString("vNF", valor_totnota);
                // vTotTrib in ICMSTot is written only for consumer notes. It is the sum of the
                // rounded item values.
                if (consfinal == "S")
                {
                    xmlNota.WriteElementString("vTotTrib", totaltributos.ToString("F2").Replace(",", "."));
                }
                xmlNota.WriteEndElement();   // tag ICMSTot

                // With emp_reftri "S", IBSCBSTot carries the per-item sums. The presumed credits
                // and the whole gMono set are written as zeros.
                if (objEmpresa.emp_reftri == "S")
                {
                    xmlNota.WriteStartElement("IBSCBSTot");
                    xmlNota.WriteElementString("vBCIBSCBS", totalbasereftri.ToString("F2").Replace(",", "."));

                    xmlNota.WriteStartElement("gIBS");
                    xmlNota.WriteStartElement("gIBSUF");
                    xmlNota.WriteElementString("vDif", totalidual.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vDevTrib", totalidudevtr.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vIBSUF", totalviuf.ToString("F2").Replace(",", "."));
                    xmlNota.WriteEndElement();

                    xmlNota.WriteStartElement("gIBSMun");
                    xmlNota.WriteElementString("vDif", totalidumdif.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vDevTrib", totalidumdevtr.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vIBSMun", totalibsmun.ToString("F2").Replace(",", "."));
                    xmlNota.WriteEndElement();
                    xmlNota.WriteElementString("vIBS", (totalviuf + totalibsmun).ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vCredPres", "0.00");
                    xmlNota.WriteElementString("vCredPresCondSus", "0.00");
                    xmlNota.WriteEndElement();

                    xmlNota.WriteStartElement("gCBS");
                    xmlNota.WriteElementString("vDif", totalvcbsdifer.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vDevTrib", totalcbsdevtr.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vCBS", totalcbs.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vCredPres", "0.00");
                    xmlNota.WriteElementString("vCredPresCondSus", "0.00");
                    xmlNota.WriteEndElement();

                    xmlNota.WriteStartElement("gMono");
                    xmlNota.WriteElementString("vIBSMono", "0.00");
                    xmlNota.WriteElementString("vCBSMono", "0.00");
                    xmlNota.WriteElementString("vIBSMonoReten", "0.00");
                    xmlNota.WriteElementString("vCBSMonoReten", "0.00");
                    xmlNota.WriteElementString("vIBSMonoRet", "0.00");
                    xmlNota.WriteElementString("vCBSMonoRet", "0.00");
                    xmlNota.WriteEndElement();
                    xmlNota.WriteEndElement();
                    // vNFTot is the note total plus CBS and both IBS parts. For example, 1000.00 +
                    // 9.00 + 1.00 + 0.00 gives 1010.00. It is written after IBSCBSTot closes,
                    // still inside total.
                    xmlNota.WriteElementString("vNFTot", (objMovnf.nf_totnota + totalcbs + totalviuf + totalibsmun).ToString("F2").Replace(",", "."));
                }

                valorprod = "";
                baseissq = "";
                valorissn = "";
                totalpiscof = "";
                totalcofin = "";
                // ISSQNtot is written only when the note has a nonzero ISS base. vServ is always
                // totalbasei, which only nf_tipo 2 fills.
                if (objMovnf.nf_baseiss != 0)
                {
                    // Without IRRF, vBC is the note's ISS base. With IRRF, vBC becomes the summed
                    // ISSQN item values, and the note's ISS base and ISS total are replaced by the
                    // loop's sums.
                    if (objMovnf.nf_irrf == 0)
                    {
                        valorprod = totalbasei.ToString("F2").Replace(",", ".");
                        baseissq = objMovnf.nf_baseiss.ToString("F2").Replace(",", ".");
                    }
                    else
                    {
                        double valorIssSemIrrf = totalbasei;
                        valorprod = totalbasei.ToString("F2").Replace(",", ".");
                        baseissq = totalbasei.ToString("F2").Replace(",", ".");
                        objMovnf.nf_baseiss = valorIssSemIrrf;
                        objMovnf.nf_totissq = totalissq;
                    }
                    valorissn = totalissq.ToString("F2").Replace(",", ".");
                    totalpiscof = totalpiss.ToString("F2").Replace(",", ".");
                    totalcofin = totalcofs.ToString("F2").Replace(",", ".");

                    xmlNota.WriteStartElement("ISSQNtot");
                    xmlNota.WriteElementString("vServ", valorprod);
                    xmlNota.WriteElementString("vBC", baseissq);
                    xmlNota.WriteElementString("vISS", valorissn);
                    // PIS and COFINS appear here only when the ISSQN-flagged items had any.
                    if (totalpiss != 0)
                    {
                        xmlNota.WriteElementString("vPIS", totalpiscof);
                    }
                    if (totalcofs != 0)
                    {
                        xmlNota.WriteElementString("vCOFINS", totalcofin);
                    }
                    // The note date is turned to text with the current culture and parsed back
                    // before being written as yyyy-MM-dd.
                    string data1 = Convert.ToDateTime(objMovnf.nf_data).ToShortDateString();
                    string data2 = Convert.ToDateTime(data1).Year.ToString("0000") + "-" + Convert.ToDateTime(data1).Month.ToString("00") + "-" + Convert.ToDateTime(data1).Day.ToString("00");
                    xmlNota.WriteElementString("dCompet", data2);
                    xmlNota.WriteEndElement();   // tag ISSQNtot
                }

                // retTrib appears when any of the four withheld amounts is nonzero, and each child
                // only when its own amount is. vBCIRRF and vIRRF are written as a pair, both
                // controlled by the IRRF base.
                if (objMovnf.nf_bcirrf != 0 || objMovnf.nf_pisret != 0 || objMovnf.nf_cofret != 0 || objMovnf.nf_cslret != 0)
                {
                    string baseicmsrf = objMovnf.nf_bcirrf.ToString("F2").Replace(",", ".");
                    string icmsretfont = objMovnf.nf_irrf.ToString("F2").Replace(",", ".");
                    string valorpisFonte = objMovnf.nf_pisret.ToString("F2").Replace(",", ".");
                    string valorcofinsFonte = objMovnf.nf_cofret.ToString("F2").Replace(",", ".");
                    string vlrretcsll = objMovnf.nf_cslret.ToString("F2").Replace(",", ".");
                    xmlNota.WriteStartElement("retTrib");
                    if (objMovnf.nf_pisret != 0)
                    {
                        xmlNota.WriteElementString("vRetPIS", valorpisFonte);
                    }

                    if (objMovnf.nf_cofret != 0)
                    {
                        xmlNota.WriteElementString("vRetCOFINS", valorcofinsFonte);
                    }

                    if (objMovnf.nf_cslret != 0)
                    {
                        xmlNota.WriteElementString("vRetCSLL", vlrretcsll);
                    }

                    if (objMovnf.nf_bcirrf != 0)
                    {
                        xmlNota.WriteElementString("vBCIRRF", baseicmsrf);
                        xmlNota.WriteElementString("vIRRF", icmsretfont);
                    }
                    xmlNota.WriteEndElement();
                }
                // Closes total; transp, cobr, pag and infAdic follow as siblings.
                xmlNota.WriteEndElement();  //fim do total

                #region INICIO TRANSPORTE
                xmlNota.WriteStartElement("transp");

                // Model 65 always writes freight mode "9" and has no transporta or volumes. Other
                // models use the note's freight mode.
                if (objMovnf.nf_moddoc != "65")
                {
                    xmlNota.WriteElementString("modFrete", objMovnf.nf_tpfrete.ToString());
                }
                else
                {
                    xmlNota.WriteElementString("modFrete", "9");
                }

                // Carrier data is written only when the model is not 65 and the freight mode is
                // not 9.
                if (objMovnf.nf_moddoc != "65" && objMovnf.nf_tpfrete != 9)
                {
                    xmlNota.WriteStartElement("transporta");

                    // A carrier code reads the registered participant. If the lookup finds
                    // nothing, transporta is still written but left empty.
                    if (objMovnf.nf_trcod != 0)
                    {
                        CL_Particip transportador = new NG_Particip().buscaParticip(objMovnf.nf_trcod.ToString(), con);
                        if (transportador != null)
                        {
                            // Only the raw length is tested, punctuation included. A value
                            // punctuated as ddd.ddd.ddd-dd has 14 characters and is written as
                            // CPF; any other length is written as CNPJ. Dots, dashes and slashes
                            // are removed before writing.
                            if (transportador.p_cgc.Length == 14)
                            {
                                xmlNota.WriteElementString("CPF", transportador.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Replace("/", ""));
                            }
                            else
                            {
                                xmlNota.WriteElementString("CNPJ", transportador.p_cgc.Replace(".", "").Replace("-", "").Replace("/", "").Replace("/", ""));
                            }
                            xmlNota.WriteElementString("xNome", transportador.p_nome);
                            if (transportador.p_iest != null && transportador.p_iest != "")
                            {
                                xmlNota.WriteElementString("IE", transportador.p_iest.Replace(".", "").Replace("-", "").Replace("/", "").Replace("\"", ""));
                            }
                            if (transportador.p_ende != null && transportador.p_ende != "")
                            {
                                xmlNota.WriteElementString("xEnder", transportador.p_ende);
                            }
                            if (transportador.p_cida != null && transportador.p_cida != "")
                            {
                                xmlNota.WriteElementString("xMun", transportador.p_cida);
                            }

                            xmlNota.WriteElementString("UF", transportador.p_est);

                        }
                    }
                    else
                    {
                        if (objMovnf.nf_transp == null || objMovnf.nf_transp == "")
                        {
                            // Without a carrier code an empty carrier name becomes "O MESMO" on
                            // the caller's note object as well.
                            objMovnf.nf_transp = "O MESMO";
                        }
                        if (objMovnf.nf_trcgc != null && objMovnf.nf_trcgc != "")
                        {
                            string cpfcnpj = objMovnf.nf_trcgc;

                            if (cpfcnpj.Length == 14)
                            {
                                xmlNota.WriteElementString("CPF", cpfcnpj.Replace(".", "").Replace("-", "").Replace("/", "").Replace("/", ""));
                            }
                            else
                            {
                                xmlNota.WriteElementString("CNPJ", cpfcnpj.Replace(".", "").Replace("-", "").Replace("/", "").Replace("/", ""));
                            }
                        }
                        xmlNota.WriteElementString("xNome", objMovnf.nf_transp);
                        if (objMovnf.nf_triest != null && objMovnf.nf_triest != "")
                        {
                            xmlNota.WriteElementString("IE", objMovnf.nf_triest);
                        }
                        if (objMovnf.nf_trend != null && objMovnf.nf_trend != "")
                        {
                            xmlNota.WriteElementString("xEnder", objMovnf.nf_trend);
                        }
                        if (objMovnf.nf_trcida != null && objMovnf.nf_trcida != "")
                        {
                            xmlNota.WriteElementString("xMun", objMovnf.nf_trcida);
                        }
                        if (objMovnf.nf_trest != null && objMovnf.nf_trest != "")
                        {
                            xmlNota.WriteElementString("UF", objMovnf.nf_trest);
                        }

                    }
                    xmlNota.WriteEndElement();

                    // A plate counts only when it has characters left after removing dashes. The
                    // vehicle gets UF and RNTC; each trailer gets only UF, and all three share
                    // nf_trestv.
                    if (objMovnf.nf_placa1 != null && objMovnf.nf_placa1.Replace("-", "") != "")
                    {
                        xmlNota.WriteStartElement("veicTransp");
                        xmlNota.WriteElementString("placa", objMovnf.nf_placa1.Replace("-", ""));
                        if (objMovnf.nf_trestv != null && objMovnf.nf_trestv != "")
                        {
                            xmlNota.WriteElementString("UF", objMovnf.nf_trestv);
                        }
                        if (objMovnf.nf_rntc != null && objMovnf.nf_rntc != "")
                        {
                            xmlNota.WriteElementString("RNTC", objMovnf.nf_rntc);
                        }
                        xmlNota.WriteEndElement();
                    }

                    if (objMovnf.nf_placa2 != null && objMovnf.nf_placa2.Replace("-", "") != "")
                    {
                        xmlNota.WriteStartElement("reboque");
                        xmlNota.WriteElementString("placa", objMovnf.nf_placa2.Replace("-", ""));
                        if (objMovnf.nf_trestv != null && objMovnf.nf_trestv != "")
                        {
                            xmlNota.WriteElementString("UF", objMovnf.nf_trestv);
                        }
                        xmlNota.WriteEndElement();
                    }

                    if (objMovnf.nf_placa3 != null && objMovnf.nf_placa3.Replace("-", "") != "")
                    {
                        xmlNota.WriteStartElement("reboque");
                        xmlNota.WriteElementString("placa", objMovnf.nf_placa3.Replace("-", ""));
                        if (objMovnf.nf_trestv != null && objMovnf.nf_trestv != "")
                        {
                            xmlNota.WriteElementString("UF", objMovnf.nf_trestv);
                        }
                        xmlNota.WriteEndElement();
                    }

                    // vol is written when any volume field is set, and each child only when its
                    // own field is. Convert.ToInt32 rounds a fractional count to the nearest whole
                    // number, with halves going to the even number, e.g. 2.5 gives 2.
                    if (objMovnf.nf_qtdvol != 0 || (objMovnf.nf_trespec != null && objMovnf.nf_trespec != "") || (objMovnf.nf_trmarca != null && objMovnf.nf_trmarca != "") || objMovnf.nf_nrvol != 0 || objMovnf.nf_liq != 0 || objMovnf.nf_bruto != 0)
                    {
                        string pliq = (objMovnf.nf_liq).ToString("F3").Replace(",", ".");
                        string pbru = (objMovnf.nf_bruto).ToString("F3").Replace(",", ".");
                        xmlNota.WriteStartElement("vol");
                        if (objMovnf.nf_qtdvol != 0)
                        {
                            xmlNota.WriteElementString("qVol", Convert.ToInt32(objMovnf.nf_qtdvol).ToString());
                        }
                        if (objMovnf.nf_trespec != null && objMovnf.nf_trespec != "")
                        {
                            xmlNota.WriteElementString("esp", objMovnf.nf_trespec);
                        }
                        if (objMovnf.nf_trmarca != null && objMovnf.nf_trmarca != "")
                        {
                            xmlNota.WriteElementString("marca", objMovnf.nf_trmarca);
                        }
                        if (objMovnf.nf_nrvol != 0)
                        {
                            xmlNota.WriteElementString("nVol", objMovnf.nf_nrvol.ToString());
                        }
                        if (objMovnf.nf_liq != 0)
                        {
                            xmlNota.WriteElementString("pesoL", pliq);
                        }
                        if (objMovnf.nf_bruto != 0)
                        {
                            xmlNota.WriteElementString("pesoB", pbru);
                        }
                        xmlNota.WriteEndElement();
                    }
                }

                // Closes transp.
                xmlNota.WriteEndElement();

                #endregion

                // cobr needs a model other than 65, a nonzero duplicate number and at least one
                // instalment. vOrig and vLiq are both the sum of the instalments.
                if (objMovnf.nf_moddoc != "65" && objMovnf.nf_dupl != 0 && objMovnf.duprec != null && objMovnf.duprec.Count > 0)
                {
                    double totaldup = 0;
                    foreach (CL_Duprec redup in objMovnf.duprec)
                    {
                        totaldup = totaldup + redup.dup_valor;
                    }

                    xmlNota.WriteStartElement("cobr");
                    xmlNota.WriteStartElement("fat");
                    // The invoice number is padded to ten digits, e.g. 123 gives "0000000123".
                    xmlNota.WriteElementString("nFat", objMovnf.nf_dupl.ToString("0000000000"));
                    xmlNota.WriteElementString("vOrig", totaldup.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vLiq", totaldup.ToString("F2").Replace(",", "."));
                    xmlNota.WriteEndElement();

                    // Instalments are numbered by position with three digits (001, 002, ...), not
                    // by any number stored on them.
                    h = 1;
                    foreach (CL_Duprec duprec in objMovnf.duprec)
                    {
                        xmlNota.WriteStartElement("dup");
                        xmlNota.WriteElementString("nDup", h.ToString("000"));
                        xmlNota.WriteElementString("dVenc", duprec.dup_vcto.ToString("yyyy-MM-dd"));
                        xmlNota.WriteElementString("vDup", duprec.dup_valor.ToString("F2").Replace(",", "."));
                        xmlNota.WriteEndElement();
                        h = h + 1;
                    }
                    xmlNota.WriteEndElement();
                }
                #region FINAL

                obsadicional = "";
                // Model 65 under layout 3.10 writes one pag per payment form, or a single "01" pag
                // for the whole note when there are none. Under 4.00 a single pag holds one detPag
                // per form. Any other combination writes no payment section.
                if (objMovnf.nf_moddoc == "65" && objEmpresa.emp_verxml == "3.10")
                {
                    if (objListPgto != null && objListPgto.Count > 0)
                    {
                        foreach (CL_FormaPgto forma in objListPgto)
                        {
                            xmlNota.WriteStartElement("pag");
                            xmlNota.WriteElementString("tPag", forma.f_codigo.ToString("00"));
                            xmlNota.WriteElementString("vPag", forma.f_vlrtot.ToString("F2").Replace(",", "."));
                            xmlNota.WriteEndElement();
                        }
                    }
                    else
                    {
                        xmlNota.WriteStartElement("pag");
                        xmlNota.WriteElementString("tPag", "01");
                        xmlNota.WriteElementString("vPag", objMovnf.nf_totnota.ToString("F2").Replace(",", "."));
                        xmlNota.WriteEndElement();
                    }
                }
                else if (objEmpresa.emp_verxml == "4.00")
                {
                    // vPag is the form's total in every case, even when it exceeds the note total.
                    double vlrpagnf = 0;
                    xmlNota.WriteStartElement("pag");
                    if (objListPgto != null && objListPgto.Count > 0)
                    {
                        foreach (CL_FormaPgto forma in objListPgto)
                        {

                            if (forma.f_vlrtot > objMovnf.nf_totnota)
                            {
                                vlrpagnf = forma.f_vlrtot;
                            }
                            else
                            {
                                vlrpagnf = forma.f_vlrtot;
                            }

                            xmlNota.WriteStartElement("detPag");
                            // indPag is "0" for codes 1 and 4 and "1" for codes 2, 3, 5, 14 and
                            // 15. Any other code writes no indPag.
                            if (forma.f_codsefaz == 1 || forma.f_codsefaz == 4)
                            {
                                xmlNota.WriteElementString("indPag", "0");
                            }
                            else if (forma.f_codsefaz == 2 || forma.f_codsefaz == 3 || forma.f_codsefaz == 5 || forma.f_codsefaz == 14 || forma.f_codsefaz == 15)
                            {
                                xmlNota.WriteElementString("indPag", "1");
                            }
                            xmlNota.WriteElementString("tPag", forma.f_codsefaz.ToString("00"));
                            // Code 99 adds the form's own description as xPag.
                            if (forma.f_codsefaz == 99)
                            {
                                xmlNota.WriteElementString("xPag", forma.f_cforma);
                            }
                            xmlNota.WriteElementString("vPag", vlrpagnf.ToString("F2").Replace(",", "."));

                            // Codes 3 and 4 always get a card group. Without TEF it is "2", with
                            // brand and authorisation only when the brand code is known. With TEF,
                            // the listed f_tef values and "M" give "1" with CNPJ, brand and
                            // authorisation; other f_tef values give "2".
                            if (forma.f_codsefaz == 3 || forma.f_codsefaz == 4)
                            {
                                xmlNota.WriteStartElement("card");
                                if (objEmpresa.parametros.p_tef != "S")
                                {
                                    xmlNota.WriteElementString("tpIntegra", "2");
                                    if (forma.bandeira != null && forma.bandeira.b_codsef != "")
                                    {
                                        xmlNota.WriteElementString("tBand", forma.bandeira.b_codsef);
                                        xmlNota.WriteElementString("cAut", forma.f_caut);
                                    }
                                }
                                else if (forma.f_tef == "A" || forma.f_tef == "V" || forma.f_tef == "VERO" || forma.f_tef == "ELGINCOMANDA")
                                {
                                    xmlNota.WriteElementString("tpIntegra", "1");
                                    if (forma.f_cnpjpgto != null)
                                    {
                                        xmlNota.WriteElementString("CNPJ", forma.f_cnpjpgto.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                                    }
                                    xmlNota.WriteElementString("tBand", forma.bandeira.b_codsef.Trim());
                                    xmlNota.WriteElementString("cAut", forma.f_caut);
                                }
                                else if (forma.f_tef == "M")
                                {
                                    xmlNota.WriteElementString("tpIntegra", "1");
                                    if (forma.f_cnpjpgto != null)
                                    {
                                        xmlNota.WriteElementString("CNPJ", forma.f_cnpjpgto.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                                    }
                                    if (forma.bandeira != null && forma.bandeira.b_codsef != "")
                                    {
                                        xmlNota.WriteElementString("tBand", forma.bandeira.b_codsef);
                                    }
                                    xmlNota.WriteElementString("cAut", forma.f_caut);
                                }
                                else
                                {
                                    xmlNota.WriteElementString("tpIntegra", "2");
                                }
                                xmlNota.WriteEndElement();
                            }
                            else if (forma.f_codsefaz == 17)
                            {
                                if (objEmpresa.parametros.p_tef == "S" && (forma.f_tef == "A" || forma.f_tef == "VERO" || forma.f_tef == "ELGINCOMANDA"))
                                {
                                    obsadicional = forma.f_caut;
                                    xmlNota.WriteStartElement("card");
                                    xmlNota.WriteElementString("tpIntegra", "1");
                                    if (forma.f_cnpjpgto != null)
                                    {
                                        xmlNota.WriteElementString("CNPJ", forma.f_cnpjpgto.Replace(".", "").Replace("-", "").Replace("/", "").Trim());
                                    }
                                    if (forma.bandeira != null && forma.bandeira.b_codsef != "")
                                    {
                                        xmlNota.WriteElementString("tBand", forma.bandeira.b_codsef);
                                    }
                                    xmlNota.WriteElementString("cAut", forma.f_nsu);
                                    xmlNota.WriteEndElement();
                                }
                            }
                            else if (forma.f_codsefaz == 20)
                            {
                                // Code 20 marks obsadicional with "1", which becomes the obsCont
                                // tPix field. A later form overwrites whatever an earlier one set.
                                obsadicional = "1";
                            }
                            xmlNota.WriteEndElement();
                        }
                    }
                    else
                    {
                        xmlNota.WriteStartElement("detPag");
                        xmlNota.WriteElementString("indPag", "0");
                        xmlNota.WriteElementString("tPag", "01");
                        xmlNota.WriteElementString("vPag", objMovnf.nf_totnota.ToString("F2").Replace(",", "."));
                        xmlNota.WriteEndElement();
                    }

                    // Change is written as vTroco inside pag only when positive.
                    if (troco > 0)
                    {
                        xmlNota.WriteElementString("vTroco", troco.ToString("F2").Replace(",", "."));
                    }
                    xmlNota.WriteEndElement();
                }

                // The entry value leads infcpl with no ";" before it, so it joins whatever arma
                // text is already there. F2 is used here without a point fix, so it keeps the
                // current culture's decimal mark.
                if (objMovnf.nf_entrada > 0)
                {
                    infcpl = infcpl + "Valor de Entrada dos Títulos: R$" + objMovnf.nf_entrada.ToString("F2");
                }
                // obs arrives trimmed, with any banner, marks and lot text added during the loop.
                if (obs.Trim() != "")
                {
                    infcpl = infcpl + obs.Trim();
                }
                if (objHist != null)
                {
                    infcpl = infcpl + ";" + objHist.his_nome1 + objHist.his_nome2 + objHist.his_nome3 + objHist.his_nome4 + objHist.his_nome5;
                }
                // The condition name is always added, so infcpl is never empty and infAdic with
                // infCpl is always written.
                infcpl = infcpl + ";Condição da venda: " + objMovnf.condic.c_codNome.Trim();
                if (objEmpresa.emp_emissor == "OBMEFEN" || objEmpresa.emp_emissor == "IXVAVIO")
                {
                    if (objMovnf.nf_pedido != 0)
                    {
                        infcpl = infcpl + ";Pedido numero: " + objMovnf.nf_pedido.ToString().Trim();
                    }
                }
                // The participant code is always added. The two emissor values tested here add the
                // seller number after a " / ".
                if (objEmpresa.emp_emissor != "TACK" && objEmpresa.emp_emissor != "PRIRIBEX")
                {
                    // TACK and PRIRIBEX also show the seller number next to the participant code.
                    infcpl = infcpl + (";Codigo Participante: " + objMovnf.particip.p_clicod.ToString().Trim());
                }
                else
                {
                    infcpl = infcpl + (";Codigo Participante: " + objMovnf.particip.p_clicod.ToString().Trim() + " / " + objMovnf.nf_vend.ToString().Trim());
                }

                // The duplicate number is mentioned only under layout 4.00 and only when nonzero.
                if (objMovnf.nf_dupl != 0 && objEmpresa.emp_verxml == "4.00")
                {
                    infcpl = infcpl + ";Duplicata Numero: " + objMovnf.nf_dupl;
                }

                // The text version of the change is used only for model 65 under 3.10; layout 4.00
                // uses vTroco instead.
                if (objMovnf.nf_moddoc == "65" && objEmpresa.emp_verxml == "3.10" && troco > 0)
                {
                    infcpl = infcpl + ";Valor do troco R$: " + troco.ToString("F2").Replace(",", ".");
                }
                // The consumer sentence lists only the nonzero sums. For example, federal 134.50,
                // state 180.00 and municipal 0 give " R$ 134.50 de Tributos Federais, R$ 180.00 de
                // Tributos Estaduais" followed by the fixed source suffix.
                if (consfinal == "S")
                {
                    infcpl = infcpl + "; Voce pagou aproximadamente: ";
                    if (totalfederal != 0)
                    {
                        infcpl = infcpl + " R$ " + totalfederal.ToString("F2").Replace(",", ".") + " de Tributos Federais";
                    }
                    if (totalestadual != 0)
                    {
                        infcpl = infcpl + ", R$ " + totalestadual.ToString("F2").Replace(",", ".") + " de Tributos Estaduais";
                    }
                    if (totalmunicipal != 0)
                    {
                        infcpl = infcpl + ", R$ " + totalmunicipal.ToString("F2").Replace(",", ".") + " de Tributos Municipais";
                    }
                    infcpl = infcpl + " - Fonte IBPT 15.2.A";
                }
                // Each withheld amount adds its own labelled segment when nonzero, after the IRRF
                // value.
                if (objMovnf.nf_irrf != 0)
                {
                    infcpl = infcpl + ";Base IRRF R$:" + objMovnf.nf_irrf.ToString("F2").Replace(",", ".").Trim();
                }

                if (objMovnf.nf_pisret != 0)
                {
                    infcpl = infcpl + ";Valor PIS retido na fonte R$:" + objMovnf.nf_pisret.ToString("F2").Replace(",", ".").Trim();
                }

                if (objMovnf.nf_cofret != 0)
                {
                    infcpl = infcpl + ";Valor COFINS retido na fonte R$:" + objMovnf.nf_cofret.ToString("F2").Replace(",", ".").Trim();
                }

                if (objMovnf.nf_cslret != 0)
                {
                    infcpl = infcpl + ";Valor CSLL retido na fonte R$:" + objMovnf.nf_cslret.ToString("F2").Replace(",", ".").Trim();
                }

                // The AMPARA line shows the summed ST base of AMPARA items and then the FCP-ST
                // total from CSOSN 202/203 items.
                if (totalampara != 0)
                {
                    infcpl = infcpl + ";Adicional Aliquota do AMPARA criado pela Lei 14.742/15 R$:" + totalampara.ToString("F2").Replace(",", ".").Trim() + " + 2% = R$ " + totalfcpst.ToString("F2").Replace(",", ".").Trim();
                }
                // Seller data is added for type 2 notes with a seller, except for TACK and
                // PRIRIBEX. VALTATOR shows only the number.
                if (objMovnf.nf_tipo == 2 && objMovnf.nf_vend != 0 && objEmpresa.emp_emissor != "TACK" && objEmpresa.emp_emissor != "PRIRIBEX")
                {
                    if (objEmpresa.emp_emissor != "VALTATOR")
                    {
                        infcpl = infcpl + ";Vendedor: " + objMovnf.nf_vend.ToString().Trim() + " - " + objMovnf.nf_vendnome;
                    }
                    else
                    {
                        infcpl = infcpl + ";Vendedor: " + objMovnf.nf_vend.ToString().Trim();
                    }
                }

                // A redispatch code adds the participant's name, address, city, phone and document
                // on four labelled segments. A code that is not found adds nothing.
                if (objMovnf.nf_redesp != 0)
                {
                    CL_Particip redespacho = new NG_Particip().buscaParticip(objMovnf.nf_redesp.ToString(), con);
                    if (redespacho != null)
                    {
                        infcpl = infcpl + ";Redespacho: " + redespacho.p_nome.Trim();
                        infcpl = infcpl + ";Endereco..: " + redespacho.p_ende + ", " + redespacho.p_nr.Trim();
                        infcpl = infcpl + ";Cidade....: " + redespacho.p_cida + " Telefone.: " + redespacho.p_fone.Trim();
                        infcpl = infcpl + ";CNPJ......: " + redespacho.p_cgc.Trim();
                    }
                }

                // The five observation fields are joined with spaces after a ";". The thirteen
                // lines are joined, trimmed as a whole and added with no separator.
                infcpl = infcpl + ";" + objMovnf.nf_obs1.Trim() + " " + objMovnf.nf_obs2.Trim() + " " + objMovnf.nf_obs3.Trim() + " " + objMovnf.nf_obs4.Trim() + " " + objMovnf.nf_obs5.Trim();

                infcpl = infcpl + (objMovnf.nf_linha1.Trim() + " " + objMovnf.nf_linha2.Trim() + " " + objMovnf.nf_linha3.Trim() + " " + objMovnf.nf_linha4.Trim() + " " + objMovnf.nf_linha5.Trim()
                     + " " + objMovnf.nf_linha6.Trim() + " " + objMovnf.nf_linha7.Trim() + " " + objMovnf.nf_linha8.Trim() + " " + objMovnf.nf_linha9.Trim() + " " + objMovnf.nf_linha10.Trim()
                     + " " + objMovnf.nf_linha11.Trim() + " " + objMovnf.nf_linha12.Trim() + " " + objMovnf.nf_linha13.Trim()).Trim();

                // One emissor value always gets a fixed clause at this point.
                if (objEmpresa.emp_emissor == "SAFRA")
                {
                    infcpl = infcpl + ";Em caso de inadimplemento, ao montante atualizado do debito serao acrescidos 20% a titulo de honorarios advocaticios";
                }

                comentario = "";
                // Companies with CRT 1 or 2 and a nonzero credit total get the credit sentence. It
                // shows the total with two decimals and the last item's rate with four, e.g. 12.34
                // and 1.2500.
                if (objEmpresa.emp_crt == "1" || objEmpresa.emp_crt == "2")
                {
                    if (totalcredsn != 0)
                    {
                        comentario = "";
                        string valorcredsn = totalcredsn.ToString("F2").Replace(",", ".");
                        string pcredsn = aliqcredsn.ToString("F4").Replace(",", ".");
                        comentario = comentario + ";PERMITE O APROVEITAMENTO DO CREDITO DE ICMS NO VALOR DE R$ " + valorcredsn + "; CORRESPONDENTE A ALIQUOTA DE " + pcredsn + "%, NOS TERMOS DO ART. 23 DA LC 123/2006";
                        infcpl = infcpl + comentario.Trim();
                    }
                }

                // The order list is added unless it is empty or exactly "Pedido: 0".
                if (objMovnf.nf_pedidos != null && objMovnf.nf_pedidos != "" && objMovnf.nf_pedidos != "Pedido: 0")
                {
                    infcpl = infcpl + ";" + objMovnf.nf_pedidos;
                }

                if (infcpl.Length > 0 || obsadicional != "")
                {
                    xmlNota.WriteStartElement("infAdic");
                    if (infcpl.Length > 0)
                    {
                        // Only the outer spaces are trimmed; the ";" separators stay as built,
                        // including any that lead the text.
                        xmlNota.WriteElementString("infCpl", infcpl.Trim());
                    }
                    if (obsadicional != "")
                    {
                        // A PIX marker of "1" writes one obsCont with tPix "1". Any other value
                        // writes tPix "0" followed by an idPix entry holding that value.
                        if (obsadicional == "1")
                        {
                            xmlNota.WriteStartElement("obsCont");
                            xmlNota.WriteAttributeString("xCampo", "tPix");
                            xmlNota.WriteElementString("xTexto", obsadicional.Trim());
                            xmlNota.WriteEndElement();
                        }
                        else
                        {
                            xmlNota.WriteStartElement("obsCont");
                            xmlNota.WriteAttributeString("xCampo", "tPix");
                            xmlNota.WriteElementString("xTexto", "0");
                            xmlNota.WriteEndElement();

                            xmlNota.WriteStartElement("obsCont");
                            xmlNota.WriteAttributeString("xCampo", "idPix");
                            xmlNota.WriteElementString("xTexto", obsadicional.Trim());
                            xmlNota.WriteEndElement();
                        }
                    }
                    xmlNota.WriteEndElement();
                }
                #endregion
                // Type 2 notes to participant state "EX" get an exporta group with the company's
                // own state and city as exit point.
                if (objMovnf.particip.p_est == "EX" && objMovnf.nf_tipo == 2)
                {
                    xmlNota.WriteStartElement("exporta");
                    xmlNota.WriteElementString("UFSaidaPais", objEmpresa.emp_est);
                    xmlNota.WriteElementString("xLocExporta", objEmpresa.emp_cida);
                    xmlNota.WriteEndElement();
                }

                // Success is reported only after infAdic and exporta are written. Closing the
                // enclosing elements is left to the caller.
                retorno = true;
            }
            catch (Exception ex)
            {
                // Any exception, including a bad date or a failed parse, is logged through
                // gravaErro with its full text and shown to the user. The method then returns
                // false, with the writer left partly written.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                retorno = false;
            }
            return retorno;
        }

        // The screens' form of notaeletronica: the note's participant, payment condition, items
        // and instalments come as arguments; the writer comes back, or null when the sections
        // could not be written.
        public static XmlTextWriter notaeletronica310(CL_Movnf objMovnf, List<CL_Movest> objListMovest, CL_Particip objParticip, CL_Empresa objEmpresa, CL_Condic objCondic, List<CL_Duprec> objListDuprec, List<CL_FormaPgto> objListPgto, XmlTextWriter xmlNota, string tipooperacao, string consfinal, string obs, string con, double troco = 0)
        {
            // These assignments overwrite the note's own participant, condition, item and
            // instalment references on the caller's object. They remain set after the call,
            // whatever the result.
            objMovnf.particip = objParticip;
            objMovnf.condic = objCondic;
            objMovnf.movest = objListMovest;
            objMovnf.duprec = objListDuprec;
            return notaeletronica(objMovnf, objEmpresa, objListPgto, xmlNota, tipooperacao, consfinal, obs, con, troco) ? xmlNota : null;
        }

        // Complementary notes (condition model "NC") have no XML model here: the user is told and
        // no writer comes back, so the caller drops the note.
        public static XmlTextWriter nfe_complementar()
        {
            MessageBox.Show("Modelo de XML de NF-e complementar não disponível", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;
        }
    }
}
