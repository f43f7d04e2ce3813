/*
 * Writes the item, tax, total, billing and additional-information elements of a fiscal note into
 * the XmlWriter it is given, using a CL_Movnf header and its CL_Movest items. For each item it
 * looks up the product, the NCM classification, the tax rule and the state tax parameter through
 * the NG_ lookup classes with the con value. On the first record that is missing it shows a
 * message box and returns false. Otherwise it writes a det element and keeps running sums of FCP,
 * PIS, COFINS, ICMSSN credit and IBS/CBS amounts. After the loop, those sums and the header totals
 * of CL_Movnf fill the total element. An observation string built from many header fields then
 * goes into infAdic.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using CLASSE;

namespace NEGOCIO
{
    public partial class NG_Movnf
    {
        /// <summary>
        /// Returns true once det, total, the optional gFat and the optional infAdic have been
        /// written. It returns false after a message box when a product, NCM, tax rule or state
        /// parameter lookup fails, or after an exception is logged. A false return can come after
        /// part of the XML has already gone to xmlNota. Besides writing XML, it stores the FCP
        /// total in objMovnf.nf_tfcp.
        /// </summary>
        public static Boolean NFCom(CL_Movnf objMovnf, CL_Empresa objEmpresa, List<CL_FormaPgto> objListPgto, XmlWriter xmlNota, String tipooperacao, String consfinal, String obs, String con, Double v)
        {
            // Every exception below goes to the catch at the end, which logs it and returns false.
            // This includes one raised by a null header field such as condic or particip.
            try
            {
                //
                Double va_credsp = 0;
                // va_credsp sums mov_credsp over the items written in the ICMSSN group. va_alsimp
                // keeps only the mov_alsimp of the last such item. Both feed the credit sentence
                // in the observation text.
                Double va_alsimp = 0;
                //        
                Double va_totpis = 0;
                // Running PIS and COFINS totals over every item that reaches the tax section. Each
                // item value is rounded to cents before it is added.
                Double va_totcof = 0;
                // Sum of the rounded per-item FCP values. It grows only for ICMS00 and ICMS20
                // items whose state parameter has s_fcp above zero.
                Double va_totfcp = 0;

                // These gross totals are kept only for returns (nf_tipo 2). va_totbrutoiss holds
                // the part of va_totbruto from items with mov_issqn "S", and the difference
                // becomes the vProd total.
                Double va_totbrutoiss = 0;
                Double va_totbruto = 0;
                // Sums of the PIS and COFINS values written with a nonzero base. After the loop
                // they replace va_totpis and va_totcof, so the totals match the item elements.
                Double va_sompis = 0;
                Double va_somcof = 0;

                // IBS/CBS totals, added per item only when emp_reftri is "S". They stay unrounded
                // until the F2 formatting in IBSCBSTot.
                Double va_totbcibscbs = 0;
                Double va_totdifibsuf = 0;
                Double va_totdevibsuf = 0;
                Double va_totibsuf = 0;
                Double va_totdifibsmun = 0;
                Double va_totdevibsmun = 0;
                Double va_totibsmun = 0;
                Double va_totdevcbs = 0;
                Double va_totdifcbs = 0;
                Double va_totcbs = 0;


                // Item number for the nItem attribute. It starts at 1 and grows once per written
                // item.
                Int32 va_totitem = 1;

                // Holds the history record of the latest item whose tax rule has a nonzero
                // tri_hiscn, so when several items have one, the last one wins. It is read only
                // when the observation text is built.
                CL_Histnf oHist = null;

                //itens
                foreach (CL_Movest objMovest in objMovnf.movest)
                {

                    // The per-item values are declared inside the loop, so each item starts from
                    // empty strings and zero.
                    Double va_impitem = 0;

                    String va_cfop = "";
                    String va_uprod = "";
                    String va_origem = "";
                    String va_cprod = "";
                    String va_ncm = "";
                    String va_stpis = "";
                    String va_stcofins = "";
                    String va_descri = "";
                    String va_vlvenda = "";
                    String va_csticm = "";
                    String va_issqn = "";
                    String va_qtdadenfe = "";
                    String va_vlbruto = "";
                    String va_baseicm = "";
                    String va_aliqicm = "";
                    String va_aliipi = "";
                    String va_ipi = "";
                    String va_vldesc = "";
                    String va_vloutr = "";
                    String va_icmsst = "";

                    // Items coded "VAR" take their written product code from mov_ntoper, the same
                    // field used as the CFOP below. The product lookup still uses est_cod.
                    if (objMovest.est_cod != "VAR")
                    {
                        va_cprod = objMovest.est_cod;
                    }
                    else
                    {
                        va_cprod = objMovest.mov_ntoper;
                    }
                    
                    va_descri = objMovest.est_nome;
                    va_ncm = objMovest.mov_cfisc;
                    // mov_alpis and mov_alcof are kept under these names and become the pPIS and
                    // pCOFINS rates through va_aliipi and va_ipi.
                    Double va_aliqmoedas = objMovest.mov_alpis;
                    Double va_aliqpasepp = objMovest.mov_alcof;

                    String va_estcod = objMovest.est_cod;

                    // The product record must exist. When buscaProd returns null, the method shows
                    // an error and returns false before writing this item.
                    CL_Est objEst = new NG_Est().buscaProd(va_estcod, con);

                    if (objEst != null)
                    {
                        //produtos
                        objEst.est_nome2 = objMovest.est_nome2;
                        // The extra description lines come from the movement, not from the stored
                        // product, and are joined later into infAdProd.
                        objEst.est_nome3 = objMovest.est_nome3;
                        objEst.est_nome4 = objMovest.est_nome4;
                        // A null or empty product origin defaults to "0".
                        if (objEst.est_origem == null || objEst.est_origem == "")
                        {
                            va_origem = "0";
                        }
                        else
                        {
                            va_origem = objEst.est_origem;
                        }
                        // The CFOP is read from the movement's mov_ntoper.
                        va_cfop = objMovest.mov_ntoper;
                        va_uprod = objEst.est_unid;

                        // Every branch formats the quantity with four decimals and a dot; for
                        // example, 2.5 becomes "2.5000".
                        if (objEmpresa.emp_emissor != "POSTO")
                        {
                            if (tipooperacao == "PR")
                            {
                                va_qtdadenfe = objMovest.mov_qtdade.ToString("F4").Replace(",", ".");
                            }
                            else
                            {
                                va_qtdadenfe = objMovest.mov_qtdade.ToString("F4").Replace(",", ".");
                            }
                        }
                        else
                        {
                            va_qtdadenfe = objMovest.mov_qtdade.ToString("F4").Replace(",", ".");
                        }
                    }
                    else
                    {
                        // A missing product stops the whole method, so no later item is written.
                        MessageBox.Show("Não foi possível localizar o item: " + objMovest.est_cod + "- " + objMovest.est_nome, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }

                    // For returns, the PIS and COFINS CSTs come from the movement itself. The NCM
                    // lookup only checks that the classification exists.
                    if (objMovnf.nf_tipo == 2) //devolucao
                    {
                        va_stpis = objMovest.mov_stpis;
                        va_stcofins = objMovest.mov_stcof;

                        CL_Clasite objClasite = new NG_Clasite().buscaClasite(va_ncm, con);
                        if (objClasite == null)
                        {
                            MessageBox.Show("Não foi possível localizar a NCM: " + va_ncm, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                    }
                    else
                    {
                        // For sales the NCM classification must exist in both branches. When
                        // emp_efdpis is not "2", the CSTs are read from the classification;
                        // otherwise they come from the movement, as for returns.
                        if (objEmpresa.emp_efdpis != "2") //regime cumulutaivo
                        {

                            CL_Clasite objClasite = new NG_Clasite().buscaClasite(va_ncm, con);
                            if (objClasite != null)
                            {
                                va_stpis = objClasite.cf_cstpiss;
                                va_stcofins = objClasite.cf_cstpiss;
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível localizar a NCM: " + va_ncm, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return false;
                            }
                        }
                        else //regime nao cumulutaivo
                        {
                            CL_Clasite objClasite = new NG_Clasite().buscaClasite(va_ncm, con);
                            if (objClasite != null)
                            {
                                va_stpis = objMovest.mov_stpis;
                                va_stcofins = objMovest.mov_stcof;
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível localizar a NCM: " + va_ncm, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return false;
                            }
                        }
                    }

                    // Rates get two decimals, so 7.6 becomes "7.60". The comma-to-dot swap used
                    // throughout keeps the output the same under a culture whose decimal separator
                    // is a comma, for example "1234,50" becomes "1234.50". The F format adds no
                    // group separators, so only the decimal comma changes.
                    va_aliipi = va_aliqmoedas.ToString("F2").Replace(",", ".");
                    va_ipi = va_aliqpasepp.ToString("F2").Replace(",", ".");

                    // The tax rule must exist. It supplies the ISS flag, the history code and the
                    // key for the state parameter lookup.
                    CL_Tribut objTribut = new NG_Tribut().buscaTribut(objMovest.mov_tribut, con);

                    if (objTribut != null)
                    {
                        CL_Stribest objStribest = null;

                        // Returns pass the company state first and the participant state second;
                        // sales use the opposite order.
                        if (objMovnf.nf_tipo == 2)//devolucao
                        {
                            objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objMovnf.particip.p_est, con);
                        }
                        else
                        {
                            objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objMovnf.particip.p_est, objEmpresa.emp_est, con);
                        }

                        if (objStribest != null)
                        {
                            // This CST is only a default; a nonempty mov_strib replaces it further
                            // down.
                            va_csticm = objStribest.s_cst;
                            
                            // A tri_issqn of "S" later suppresses the whole ICMS group for this
                            // item.
                            va_issqn = objTribut.tri_issqn;

                            Int32 va_hiscod = objTribut.tri_hiscn;
                            // A zero history code means none. Otherwise the lookup result, even a
                            // null one, replaces any earlier oHist.
                            if (va_hiscod != 0)
                            {
                                oHist = new NG_Histnf().buscaHist(va_hiscod, con);
                            }
                        }
                        else
                        {
                            // The message always names the participant state, even for returns,
                            // where the company state was passed first.
                            MessageBox.Show("Parâmetro do ICMS não cadastrado para o estado. " + "Tributação: " + objTribut.tri_cod + " - Estado: " + objMovnf.particip.p_est, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                    }
                    else
                    {
                        // A missing tax rule ends the method before anything is written for this
                        // item.
                        MessageBox.Show("Não foi possível localizar a tributação do item: " + objMovest.est_cod + "- " + objMovest.est_nome, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }


                    // Dots are stripped from the classification, so "8517.12.31" becomes
                    // "85171231". This value is written as cClass.
                    va_ncm = objMovest.mov_cfisc.Replace(".", "");

                    // Returns with a nonzero mov_vbruto use that gross value. Returns with a zero
                    // mov_vbruto are built from mov_valor1 and mov_vldesc.
                    if (objMovnf.nf_tipo == 2)
                    {
                        // Return with a gross value: vProd is mov_vbruto rounded to cents. For
                        // example, 100 gives "100.00".
                        if (objMovest.mov_vbruto != 0)
                        {
                            //Devolucao                                
                            va_vlbruto = Math.Round(objMovest.mov_vbruto, 2).ToString("F2").Replace(",", ".");

                            // The unit value divides the gross value by the quantity. For example,
                            // 100 over 3 gives "33.3333", or "33.333" for emissor "POSTO". A zero
                            // quantity does not throw, because double division does not, and the
                            // text becomes NaN or infinity.
                            if (objEmpresa.emp_emissor != "POSTO")
                            {
                                va_vlvenda = (objMovest.mov_vbruto / objMovest.mov_qtdade).ToString("F4").Replace(",", ".");
                            }
                            else
                            {
                                va_vlvenda = (objMovest.mov_vbruto / objMovest.mov_qtdade).ToString("F3").Replace(",", ".");
                            }
                            //somatorio
                            if (objMovest.mov_issqn == "S")
                            {
                                // Only ISS-flagged gross values go into va_totbrutoiss, while
                                // every return item adds to va_totbruto.
                                va_totbrutoiss += objMovest.mov_vbruto;
                            }
                            va_totbruto += objMovest.mov_vbruto;
                        }
                        else
                        {
                            //Complemento                                                           
                            va_vlbruto = (objMovest.mov_valor1 - objMovest.mov_vldesc).ToString("F2").Replace(",", ".");

                            // Complement: vProd is mov_valor1 minus mov_vldesc, while the unit
                            // value divides mov_valor1 plus mov_vldesc by the quantity. For
                            // example, valor1 90, discount 10 and quantity 2 give vProd "80.00"
                            // and unit "50.0000".
                            if (objEmpresa.emp_emissor != "POSTO")
                            {
                                va_vlvenda = ((objMovest.mov_valor1 + objMovest.mov_vldesc) / objMovest.mov_qtdade).ToString("F4").Replace(",", ".");
                            }
                            else
                            {
                                va_vlvenda = ((objMovest.mov_valor1 + objMovest.mov_vldesc) / objMovest.mov_qtdade).ToString("F3").Replace(",", ".");
                            }
                            //somatorio
                            if (objMovest.mov_issqn == "S")
                            {
                                va_totbrutoiss += (objMovest.mov_valor1 - objMovest.mov_vldesc);
                            }
                            // The complement adds its net value, not the unit-based gross value,
                            // to va_totbruto.
                            va_totbruto += (objMovest.mov_valor1 - objMovest.mov_vldesc);
                        }

                    }
                    else
                    {
                        // Sales: vProd adds the discount back to mov_valor1, and the unit value
                        // uses seven decimals. For example, valor1 90, discount 10 and quantity 4
                        // give "100.00" and "25.0000000". Sales leave va_totbruto unchanged,
                        // because their vProd total comes from the header.
                        va_vlbruto = (objMovest.mov_valor1 + objMovest.mov_vldesc).ToString("F2").Replace(",", ".");
                        va_vlvenda = ((objMovest.mov_valor1 + objMovest.mov_vldesc) / objMovest.mov_qtdade).ToString("F7").Replace(",", ".");
                    }

                    // Discount and mov_acesso are formatted here but written only when nonzero.
                    va_vldesc = objMovest.mov_vldesc.ToString("F2").Replace(",", ".");
                    va_vloutr = objMovest.mov_acesso.ToString("F2").Replace(",", ".");
                    //Parte 2                 

                    xmlNota.WriteStartElement("det"); //det
                    // nItem uses the counter before the increment further down, so the first det
                    // gets 1.
                    xmlNota.WriteAttributeString("nItem", va_totitem.ToString());
                    {
                        xmlNota.WriteStartElement("prod"); //prod
                        {
                            // The written code is est_cod, or mov_ntoper for "VAR" items.
                            xmlNota.WriteElementString("cProd", va_cprod);//cprod

                            // Only emp_tipnfe "P" writes the real description; any other value
                            // writes the fixed homologation text into xProd.
                            if (objEmpresa.emp_tipnfe == "P")
                            {
                                xmlNota.WriteElementString("xProd", va_descri);//descrição 
                            }
                            else
                            {
                                xmlNota.WriteElementString("xProd", "NOTA FISCAL EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL");//descrição 
                            }

                            // cClass takes the NCM with its dots removed.
                            xmlNota.WriteElementString("cClass", va_ncm);

                            xmlNota.WriteElementString("CFOP", va_cfop);

                            //mudando unidades                    
                            if (va_uprod == "MIN")
                            {
                                // Units "MIN", "MB" and "GB" map to codes "1", "2" and "3". Any
                                // other unit, including an empty one, falls to "4".
                                xmlNota.WriteElementString("uMed", "1");
                            }
                            else if (va_uprod == "MB")
                            {
                                xmlNota.WriteElementString("uMed", "2");
                            }
                            else if (va_uprod == "GB")
                            {
                                xmlNota.WriteElementString("uMed", "3");
                            }
                            else
                            {
                                xmlNota.WriteElementString("uMed", "4");
                            }

                            // qFaturada and vItem take the quantity and unit value formatted
                            // above.
                            xmlNota.WriteElementString("qFaturada", va_qtdadenfe);
                            xmlNota.WriteElementString("vItem", va_vlvenda);

                            // vDesc and vOutro are left out when their source value is zero,
                            // whereas vProd is always written.
                            if (objMovest.mov_vldesc != 0)
                            {
                                xmlNota.WriteElementString("vDesc", va_vldesc);
                            }
                            if (objMovest.mov_acesso != 0)
                            {
                                xmlNota.WriteElementString("vOutro", va_vloutr);//outrasdespesasacessórias
                            }

                            xmlNota.WriteElementString("vProd", va_vlbruto);

                            // The counter grows inside prod, after nItem has been written, so the
                            // next det gets the next number.
                            va_totitem++;
                        }
                        xmlNota.WriteEndElement(); //prod
                        //**************Parte 3  
                        //inicio tributo
                        xmlNota.WriteStartElement("imposto");

                        // vTotTrib is written only for consfinal "S" with a nonzero mov_totimp
                        // that stays nonzero after rounding to cents. For example, 0.004 rounds to
                        // 0 and is dropped.
                        if (objMovest.mov_totimp != 0 && consfinal == "S")
                        {
                            va_impitem = Math.Round(objMovest.mov_totimp, 2);

                            if (va_impitem != 0)
                            {
                                xmlNota.WriteElementString("vTotTrib", va_impitem.ToString("F2").Replace(",", "."));
                            }
                        }

                        // A nonempty mov_strib on the movement takes precedence over the CST from
                        // the state parameter.
                        if (objMovest.mov_strib != null && objMovest.mov_strib != "")
                        {
                            va_csticm = objMovest.mov_strib;
                        }

                        // Base, rate and ICMS value come straight from the movement; this code
                        // only formats them.
                        va_baseicm = objMovest.mov_base.ToString("F2").Replace(",", ".");
                        va_aliqicm = objMovest.mov_alicm.ToString("F2").Replace(",", ".");
                        va_icmsst = objMovest.mov_imp.ToString("F2").Replace(",", ".");
                        //+++++++++++++++++TRIBUTACAO DO PRODUTO
                        CL_Stribest objStribest = null;

                        // The state parameter is looked up again with the same state-order rule,
                        // because its s_fcp, s_isent and s_outra fields drive the ICMS elements
                        // below.
                        if (objMovnf.nf_tipo == 2)//devolucao
                        {
                            objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objMovnf.particip.p_est, con);
                        }
                        else
                        {
                            objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objMovnf.particip.p_est, objEmpresa.emp_est, con);
                        }

                        if (objStribest != null)
                        {
                            // When va_issqn is "S", no ICMS group is written, but PIS and COFINS
                            // still are.
                            if (va_issqn != "S")
                            {
                                // The CST picks the group. "00" and "90" carry base, rate and
                                // value. "20" adds the base reduction and cBenef. "40" and "41"
                                // share ICMS40, and "51" uses ICMS51. Any other value, including
                                // an empty CST, falls to ICMSSN.
                                if (va_csticm == "00")
                                {
                                    xmlNota.WriteStartElement("ICMS00");
                                    xmlNota.WriteElementString("CST", va_csticm);
                                    xmlNota.WriteElementString("vBC", va_baseicm);
                                    xmlNota.WriteElementString("pICMS", va_aliqicm);
                                    xmlNota.WriteElementString("vICMS", va_icmsst);
                                    // FCP rate and value are written only when s_fcp is above
                                    // zero. The value is rounded to cents before it joins the note
                                    // total.
                                    if (objStribest.s_fcp > 0)
                                    {
                                        xmlNota.WriteElementString("pFCP", objStribest.s_fcp.ToString("F2").Replace(",", "."));
                                        xmlNota.WriteElementString("vFCP", objMovest.mov_vfcp.ToString("F2").Replace(",", "."));
                                        va_totfcp = va_totfcp + Math.Round(objMovest.mov_vfcp, 2);
                                    }
                                    xmlNota.WriteEndElement();
                                }
                                else if (va_csticm == "20")
                                {
                                    // pRedBC is s_isent when that is nonzero, otherwise s_outra
                                    // when that is nonzero, otherwise "0.00". For example, s_isent
                                    // 0 and s_outra 33.33 give "33.33".
                                    String va_predbc = "0.00";
                                    if (objStribest.s_isent != 0)
                                    {
                                        va_predbc = objStribest.s_isent.ToString("F2").Replace(",", ".");
                                    }
                                    if (objStribest.s_outra != 0 && objStribest.s_isent == 0)
                                    {
                                        va_predbc = objStribest.s_outra.ToString("F2").Replace(",", ".");
                                    }

                                    xmlNota.WriteStartElement("ICMS20");
                                    xmlNota.WriteElementString("CST", va_csticm);
                                    xmlNota.WriteElementString("pRedBC", va_predbc);
                                    xmlNota.WriteElementString("vBC", va_baseicm);
                                    xmlNota.WriteElementString("pICMS", va_aliqicm);
                                    xmlNota.WriteElementString("vICMS", va_icmsst);
                                    xmlNota.WriteElementString("cBenef", objMovest.mov_cbenef);
                                    if (objStribest.s_fcp > 0)
                                    {
                                        xmlNota.WriteElementString("pFCP", objStribest.s_fcp.ToString("F2").Replace(",", "."));
                                        xmlNota.WriteElementString("vFCP", objMovest.mov_vfcp.ToString("F2").Replace(",", "."));
                                        va_totfcp = va_totfcp + Math.Round(objMovest.mov_vfcp, 2);
                                    }
                                    xmlNota.WriteEndElement();
                                }
                                else if (va_csticm == "40" || va_csticm == "41")
                                {
                                    // Both "40" and "41" go inside ICMS40, which keeps the actual
                                    // CST in its CST child.
                                    xmlNota.WriteStartElement("ICMS40");
                                    xmlNota.WriteElementString("CST", va_csticm);
                                    xmlNota.WriteElementString("cBenef", objMovest.mov_cbenef);
                                    xmlNota.WriteEndElement();
                                }
                                else if (va_csticm == "51")
                                {
                                    xmlNota.WriteStartElement("ICMS51");
                                    xmlNota.WriteElementString("CST", va_csticm);
                                    xmlNota.WriteElementString("cBenef", objMovest.mov_cbenef);
                                    xmlNota.WriteEndElement();
                                }
                                else if (va_csticm == "90")
                                {
                                    xmlNota.WriteStartElement("ICMS90");
                                    xmlNota.WriteElementString("CST", va_csticm);
                                    xmlNota.WriteElementString("vBC", va_baseicm);
                                    xmlNota.WriteElementString("pICMS", va_aliqicm);
                                    xmlNota.WriteElementString("vICMS", va_icmsst);
                                    xmlNota.WriteEndElement();
                                }
                                else
                                {
                                    // Credit adds up across every item that reaches ICMSSN, while
                                    // the rate is overwritten. The observation text therefore
                                    // shows the last such item's rate.
                                    va_credsp = va_credsp + objMovest.mov_credsp;
                                    va_alsimp = objMovest.mov_alsimp;

                                    xmlNota.WriteStartElement("ICMSSN");
                                    xmlNota.WriteElementString("CST", va_csticm);
                                    // indSN is always written as "1" in this group.
                                    xmlNota.WriteElementString("indSN", "1");
                                    xmlNota.WriteEndElement();
                                }
                            }

                            // These totals include every item that reaches this point. After the
                            // loop they are replaced by the sums of written PIS and COFINS values.
                            va_totpis = va_totpis + Math.Round(objMovest.mov_vlpis, 2);
                            va_totcof = va_totcof + Math.Round(objMovest.mov_vlcof, 2);

                            //Calulo Pis Zero Cumulativo
                            String va_bcpiszz = "";
                            String va_bccofzz = "";

                            // Both bases are formatted once and reused in the PIS and COFINS
                            // elements.
                            va_bcpiszz = objMovest.mov_bcpis.ToString("F2").Replace(",", ".");
                            va_bccofzz = objMovest.mov_bccof.ToString("F2").Replace(",", ".");

                            // If either base is nonzero, the PIS CST is forced to "01". With both
                            // bases zero, a CST of "01" becomes "08" and any other CST is kept, so
                            // "06" stays "06".
                            if (objMovest.mov_bcpis != 0 || objMovest.mov_bccof != 0)
                            {
                                va_stpis = "01";
                            }
                            else
                            {
                                if (va_stpis == "01")
                                {
                                    va_stpis = "08";
                                }
                            }
                            // A nonzero PIS base writes the base, the mov_alpis rate and
                            // mov_vlpis, and adds the rounded value to va_sompis. With a zero base
                            // the element is still written, but only with zeros, and nothing is
                            // added.
                            if (objMovest.mov_bcpis != 0)
                            {
                                if (objMovest.mov_bcpis != 0 || objMovest.mov_bccof != 0)
                                {
                                    String va_vlpisitem = objMovest.mov_vlpis.ToString("F2").Replace(",", ".");

                                    va_sompis = va_sompis + Math.Round(objMovest.mov_vlpis, 2);

                                    xmlNota.WriteStartElement("PIS");//pis
                                    xmlNota.WriteElementString("CST", va_stpis);
                                    xmlNota.WriteElementString("vBC", va_bcpiszz);
                                    xmlNota.WriteElementString("pPIS", va_aliipi);
                                    xmlNota.WriteElementString("vPIS", va_vlpisitem);
                                    xmlNota.WriteEndElement();
                                }
                                else
                                {
                                    xmlNota.WriteStartElement("PIS");//pis
                                    xmlNota.WriteElementString("CST", va_stpis);
                                    xmlNota.WriteElementString("vBC", "0.00");
                                    xmlNota.WriteElementString("pPIS", "0.00");
                                    xmlNota.WriteElementString("vPIS", "0.00");
                                    xmlNota.WriteEndElement();
                                }
                            }
                            else
                            {
                                // Zero PIS base: the CST is still written, with zero base, rate
                                // and value.
                                xmlNota.WriteStartElement("PIS");//pis
                                xmlNota.WriteElementString("CST", va_stpis);
                                xmlNota.WriteElementString("vBC", "0.00");
                                xmlNota.WriteElementString("pPIS", "0.00");
                                xmlNota.WriteElementString("vPIS", "0.00");
                                xmlNota.WriteEndElement();
                            }

                            // The COFINS CST follows the same rule and also checks both bases. A
                            // nonzero PIS base alone therefore also sets the COFINS CST to "01".
                            if (objMovest.mov_bcpis != 0 || objMovest.mov_bccof != 0)
                            {
                                va_stcofins = "01";
                            }
                            else
                            {
                                if (va_stcofins == "01")
                                {
                                    va_stcofins = "08";
                                }
                            }

                            // A nonzero COFINS base writes the base, the mov_alcof rate and
                            // mov_vlcof, and adds the rounded value to va_somcof. Otherwise all
                            // three values are written as zero.
                            if (objMovest.mov_bccof != 0)
                            {
                                if (objMovest.mov_bcpis != 0 || objMovest.mov_bccof != 0)
                                {
                                    String va_vlcofitem = objMovest.mov_vlcof.ToString("F2").Replace(",", ".");
                                    va_somcof = va_somcof + Math.Round(objMovest.mov_vlcof, 2);

                                    xmlNota.WriteStartElement("COFINS");//cofins
                                    xmlNota.WriteElementString("CST", va_stcofins);
                                    xmlNota.WriteElementString("vBC", va_bccofzz);
                                    xmlNota.WriteElementString("pCOFINS", va_ipi);
                                    xmlNota.WriteElementString("vCOFINS", va_vlcofitem);
                                    xmlNota.WriteEndElement();
                                }
                                else
                                {
                                    xmlNota.WriteStartElement("COFINS");//cofins
                                    xmlNota.WriteElementString("CST", va_stcofins);
                                    xmlNota.WriteElementString("vBC", "0.00");
                                    xmlNota.WriteElementString("pCOFINS", "0.00");
                                    xmlNota.WriteElementString("vCOFINS", "0.00");
                                    xmlNota.WriteEndElement();
                                }
                            }
                            else
                            {
                                xmlNota.WriteStartElement("COFINS");//cofins
                                xmlNota.WriteElementString("CST", va_stcofins);
                                xmlNota.WriteElementString("vBC", "0.00");
                                xmlNota.WriteElementString("pCOFINS", "0.00");
                                xmlNota.WriteElementString("vCOFINS", "0.00");
                                xmlNota.WriteEndElement();
                            }
                        }
                        else
                        {
                            // Returning here leaves det and imposto open in the writer, because
                            // their end elements have not been reached.
                            MessageBox.Show("Não foi possível localizar o parâmentro do icm do item: " + objMovest.est_cod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }

                        //Reforma

                        if (objEmpresa.emp_reftri == "S")
                        {

                            // This block is written only when emp_reftri is "S". It reads
                            // movestxml and classiftribut on the item, and a null in either throws
                            // into the catch. CST and cClassTrib are always written.
                            xmlNota.WriteStartElement("IBSCBS");
                            xmlNota.WriteElementString("CST", objMovest.movestxml.rtcst);
                            xmlNota.WriteElementString("cClassTrib", objMovest.movestxml.rtclstrb);

                            // The detailed gIBSCBS group appears only when t_modxml is "S".
                            // Percentages and vDif use four decimals, and other amounts use two.
                            if (objMovest.classiftribut.t_modxml == "S")
                            {
                                xmlNota.WriteStartElement("gIBSCBS");

                                // vBC comes from rtbasecalc, the same value that feeds the
                                // vBCIBSCBS total.
                                xmlNota.WriteElementString("vBC", objMovest.movestxml.rtbasecalc.ToString("F2").Replace(",", "."));

                                xmlNota.WriteStartElement("gIBSUF");
                                xmlNota.WriteElementString("pIBSUF", objMovest.movestxml.pibsuf.ToString("F4").Replace(",", "."));

                                // The state, municipal and CBS parts each write gDif only for a
                                // nonzero deferral percentage and gRed only for a nonzero
                                // reduction. gDevTrib is always written, even with zero.
                                if (objMovest.movestxml.ibsufpdif != 0)
                                {

                                    xmlNota.WriteStartElement("gDif");
                                    xmlNota.WriteElementString("pDif", objMovest.movestxml.ibsufpdif.ToString("F4").Replace(",", "."));
                                    xmlNota.WriteElementString("vDif", objMovest.movestxml.ibsufvdif.ToString("F4").Replace(",", "."));
                                    xmlNota.WriteEndElement();
                                }
                                xmlNota.WriteStartElement("gDevTrib");
                                xmlNota.WriteElementString("vDevTrib", objMovest.movestxml.ibsufdvtrb.ToString("F2").Replace(",", "."));
                                xmlNota.WriteEndElement();
                                if (objMovest.movestxml.ibsufredal != 0)
                                {
                                    xmlNota.WriteStartElement("gRed");
                                    xmlNota.WriteElementString("pRedAliq", objMovest.movestxml.ibsufredal.ToString("F2").Replace(",", "."));
                                    xmlNota.WriteElementString("pAliqEfet", objMovest.movestxml.ibsufalefe.ToString("F2").Replace(",", "."));
                                    xmlNota.WriteEndElement();
                                }

                                // vIBSUF closes the state part after its optional subgroups.
                                xmlNota.WriteElementString("vIBSUF", objMovest.movestxml.vibsuf.ToString("F2").Replace(",", "."));

                                xmlNota.WriteEndElement();

                                xmlNota.WriteStartElement("gIBSMun");

                                xmlNota.WriteElementString("pIBSMun", objMovest.movestxml.pibsmu.ToString("F4").Replace(",", "."));

                                if (objMovest.movestxml.ibsmupdif != 0)
                                {
                                    xmlNota.WriteStartElement("gDif");
                                    xmlNota.WriteElementString("pDif", objMovest.movestxml.ibsmupdif.ToString("F4").Replace(",", "."));
                                    xmlNota.WriteElementString("vDif", objMovest.movestxml.ibsmuvdif.ToString("F4").Replace(",", "."));
                                    xmlNota.WriteEndElement();
                                }

                                xmlNota.WriteStartElement("gDevTrib");
                                xmlNota.WriteElementString("vDevTrib", objMovest.movestxml.ibsmudvtr.ToString("F2").Replace(",", "."));
                                xmlNota.WriteEndElement();
                                if (objMovest.movestxml.ibsmuredal != 0)
                                {
                                    xmlNota.WriteStartElement("gRed");
                                    xmlNota.WriteElementString("pRedAliq", objMovest.movestxml.ibsmuredal.ToString("F2").Replace(",", "."));
                                    xmlNota.WriteElementString("pAliqEfet", objMovest.movestxml.ibsmualefe.ToString("F2").Replace(",", "."));
                                    xmlNota.WriteEndElement();
                                }
                                xmlNota.WriteElementString("vIBSMun", objMovest.movestxml.vibsmun.ToString("F2").Replace(",", "."));
                                xmlNota.WriteEndElement();
                                // vIBS is the state amount plus the municipal amount; for example,
                                // 1.20 and 0.30 give "1.50".
                                xmlNota.WriteElementString("vIBS", (objMovest.movestxml.vibsuf + objMovest.movestxml.vibsmun).ToString("F2").Replace(",", "."));

                                xmlNota.WriteStartElement("gCBS");
                                xmlNota.WriteElementString("pCBS", objMovest.movestxml.pcbs.ToString("F4").Replace(",", "."));

                                if (objMovest.movestxml.cbspdif != 0)
                                {
                                    xmlNota.WriteStartElement("gDif");
                                    xmlNota.WriteElementString("pDif", objMovest.movestxml.cbspdif.ToString("F4").Replace(",", "."));
                                    xmlNota.WriteElementString("vDif", objMovest.movestxml.cbsvdif.ToString("F4").Replace(",", "."));
                                    xmlNota.WriteEndElement();
                                }

                                xmlNota.WriteStartElement("gDevTrib");
                                xmlNota.WriteElementString("vDevTrib", objMovest.movestxml.cbsdevtrib.ToString("F2").Replace(",", "."));
                                xmlNota.WriteEndElement();
                                if (objMovest.movestxml.cbspredali != 0)
                                {
                                    xmlNota.WriteStartElement("gRed");
                                    xmlNota.WriteElementString("pRedAliq", objMovest.movestxml.cbspredali.ToString("F2").Replace(",", "."));
                                    xmlNota.WriteElementString("pAliqEfet", objMovest.movestxml.cbspaliefe.ToString("F2").Replace(",", "."));

                                    xmlNota.WriteEndElement();
                                }
                                xmlNota.WriteElementString("vCBS", objMovest.movestxml.vcbs.ToString("F2").Replace(",", "."));
                                xmlNota.WriteEndElement();

                                xmlNota.WriteEndElement();
                            }

                            // Items with t_indmono "S" get a gIBSCBSMono group whose quantities
                            // and values are all fixed at zero.
                            if (objMovest.classiftribut.t_indmono == "S") //Tributação Monofasica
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




                            // Closes the IBSCBS element opened for this item.
                            xmlNota.WriteEndElement();

                            // The note totals grow for every item in this block, including items
                            // without gIBSCBS. Their movestxml amounts count in the totals even
                            // though no per-item detail was written.
                            va_totbcibscbs += objMovest.movestxml.rtbasecalc;
                            va_totdifibsuf += objMovest.movestxml.ibsufvdif;
                            va_totdevibsuf += objMovest.movestxml.ibsufdvtrb;
                            va_totibsuf += objMovest.movestxml.vibsuf;
                            va_totdifibsmun += objMovest.movestxml.ibsmuvdif;
                            va_totdevibsmun += objMovest.movestxml.ibsmudvtr;
                            va_totibsmun += objMovest.movestxml.vibsmun;
                            va_totdifcbs += objMovest.movestxml.cbsvdif;
                            va_totdevcbs += objMovest.movestxml.cbsdevtrib;
                            va_totcbs += objMovest.movestxml.vcbs;

                        }

                        // Closes imposto; infAdProd follows it inside det.
                        xmlNota.WriteEndElement(); // imposto

                        String descadic = "";

                        // The three extra description lines are joined with semicolons, so an
                        // empty nome4 gives text such as "A;B;". Null parts contribute nothing to
                        // the text.
                        descadic = objEst.est_nome2 + ";" + objEst.est_nome3 + ";" + objEst.est_nome4;

                        if (descadic.Length > 0)
                        {
                            xmlNota.WriteElementString("infAdProd", descadic);
                        }

                    }

                    // Closes det for this item before the next pass.
                    xmlNota.WriteEndElement(); //det

                    //**************Parte 3 Fim
                }
                //Totalizadores
                String va_baseefet = objMovnf.nf_baseicmefet.ToString("F2").Replace(",", ".");
                // The ICMS base and value in the totals come from header fields, not from the
                // loop.
                String va_vlicm = objMovnf.nf_toticm.ToString("F2").Replace(",", ".");

                //diferenciao arredondamento dependendo do tipo de empresa
                String va_vlproduto = "";

                // Returns use the summed gross value minus its ISS-flagged part; for example, 150
                // minus 50 gives "100.00". Emissor "BOAVISTA" adds the header discount back to
                // nf_totiten. All others use nf_totiten unchanged.
                if (objMovnf.nf_tipo == 2) //Se devolução abate o desconto do produto para enviar pro xml sefaz
                {
                    va_vlproduto = (Math.Round(va_totbruto - va_totbrutoiss, 2)).ToString("F2").Replace(",", ".");
                }
                else if (objEmpresa.emp_emissor == "BOAVISTA")
                {
                    va_vlproduto = (objMovnf.nf_totiten + objMovnf.nf_totdesc).ToString("F2").Replace(",", ".");
                }
                else
                {
                    va_vlproduto = objMovnf.nf_totiten.ToString("F2").Replace(",", ".");
                }

                String va_totvldesc = objMovnf.nf_totdesc.ToString("F2").Replace(",", ".");

                //Total de PIS/COFINS
                if (va_totpis != va_sompis)
                {
                    // After these swaps the PIS and COFINS totals equal the sums written in item
                    // elements with a nonzero base.
                    va_totpis = va_sompis;
                }
                if (va_totcof != va_somcof)
                {
                    va_totcof = va_somcof;
                }
                String va_vlpis = va_totpis.ToString("F2").Replace(",", ".");
                String va_vlcof = va_totcof.ToString("F2").Replace(",", ".");

                String va_totvloutr = objMovnf.nf_acesso.ToString("F2").Replace(",", ".");

                // vNF is the header total as stored, not a sum built here.
                String va_vltotnota = objMovnf.nf_totnota.ToString("F2").Replace(",", ".");

                // The FCP sum is written back to the header object, where the caller can read it.
                objMovnf.nf_tfcp = va_totfcp;

                //Totalizador para o XML                
                xmlNota.WriteStartElement("total");//TOTAL
                xmlNota.WriteElementString("vProd", va_vlproduto);
                xmlNota.WriteStartElement("ICMSTot");//ICMSTot
                // vICMSDeson is always zero, and vFCP carries the loop sum.
                xmlNota.WriteElementString("vBC", va_baseefet);
                xmlNota.WriteElementString("vICMS", va_vlicm);
                xmlNota.WriteElementString("vICMSDeson", "0.00");
                xmlNota.WriteElementString("vFCP", va_totfcp.ToString("F2").Replace(",", "."));
                xmlNota.WriteEndElement();//ICMSTot
                xmlNota.WriteElementString("vCOFINS", va_vlcof);
                xmlNota.WriteElementString("vPIS", va_vlpis);
                // vFUNTTEL and vFUST are written as fixed zeros.
                xmlNota.WriteElementString("vFUNTTEL", "0.00");
                xmlNota.WriteElementString("vFUST", "0.00");
                //PIS e COFINS RETIDOS                
                {
                    // vRetTribTot is always written. Each retained amount comes from the header,
                    // even when it is zero.
                    xmlNota.WriteStartElement("vRetTribTot"); //Pis e Cofins retidos

                    String va_irr = objMovnf.nf_irrf.ToString("F2").Replace(",", ".");
                    String va_pis = objMovnf.nf_pisret.ToString("F2").Replace(",", ".");
                    String va_cofins = objMovnf.nf_cofret.ToString("F2").Replace(",", ".");
                    String va_csll = objMovnf.nf_cslret.ToString("F2").Replace(",", ".");

                    xmlNota.WriteElementString("vRetPIS", va_pis);
                    xmlNota.WriteElementString("vRetCofins", va_cofins);
                    xmlNota.WriteElementString("vRetCSLL", va_csll);
                    xmlNota.WriteElementString("vIRRF", va_irr);
                    xmlNota.WriteEndElement();//fim pix e cofins retidos

                }
                // vDesc and vOutro come from the header totals.
                xmlNota.WriteElementString("vDesc", va_totvldesc);
                xmlNota.WriteElementString("vOutro", va_totvloutr);
                xmlNota.WriteElementString("vNF", va_vltotnota);

                if (objEmpresa.emp_reftri == "S")
                {

                    // IBS/CBS totals come from the loop sums. Presumed-credit fields and the whole
                    // gMono group are fixed at zero.
                    xmlNota.WriteStartElement("IBSCBSTot");
                    xmlNota.WriteElementString("vBCIBSCBS", va_totbcibscbs.ToString("F2").Replace(",", "."));
                    xmlNota.WriteStartElement("gIBS");
                    xmlNota.WriteStartElement("gIBSUF");
                    xmlNota.WriteElementString("vDif", va_totdifibsuf.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vDevTrib", va_totdevibsuf.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vIBSUF", va_totibsuf.ToString("F2").Replace(",", "."));
                    xmlNota.WriteEndElement();

                    xmlNota.WriteStartElement("gIBSMun");
                    xmlNota.WriteElementString("vDif", va_totdifibsmun.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vDevTrib", va_totdevibsmun.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vIBSMun", va_totibsmun.ToString("F2").Replace(",", "."));
                    xmlNota.WriteEndElement();
                    // The total vIBS adds the state and municipal sums.
                    xmlNota.WriteElementString("vIBS", (va_totibsuf + va_totibsmun).ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vCredPres", "0.00");
                    xmlNota.WriteElementString("vCredPresCondSus", "0.00");

                    xmlNota.WriteEndElement();

                    xmlNota.WriteStartElement("gCBS");
                    xmlNota.WriteElementString("vDif", va_totdifcbs.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vDevTrib", va_totdevcbs.ToString("F2").Replace(",", "."));
                    xmlNota.WriteElementString("vCBS", va_totcbs.ToString("F2").Replace(",", "."));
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

                    // vTotDFe adds the CBS, state IBS and municipal IBS sums to nf_totnota; for
                    // example, 1000 plus 9, 1 and 0 gives "1010.00".
                    xmlNota.WriteElementString("vTotDFe", (objMovnf.nf_totnota + va_totcbs + va_totibsuf + va_totibsmun).ToString("F2").Replace(",", "."));
                }

                xmlNota.WriteEndElement();//TOTAL

                // gFat is written only when nf_dupl is nonzero and duprec has at least one entry.
                if (objMovnf.nf_dupl != 0 && objMovnf.duprec != null && objMovnf.duprec.Count > 0)//Preenche duplicata caso exista
                {
                    xmlNota.WriteStartElement("gFat");
                    // nf_dupl is padded to ten digits, so 123 becomes "0000000123". dVencFat gets
                    // the same value.
                    xmlNota.WriteElementString("CompeFat", objMovnf.nf_dupl.ToString("0000000000"));//nro duplicata
                    xmlNota.WriteElementString("dVencFat", objMovnf.nf_dupl.ToString("0000000000"));//nro duplicata
                    xmlNota.WriteEndElement();
                }
                //Observacoes da nota fiscal
                String obs_nota_boavi = "";

                // Observation segments are joined with semicolons. The caller's obs comes first
                // when it is not blank, so a blank obs makes the text start with a semicolon. A
                // null obs throws into the catch.
                if (obs.Trim() != "")
                {
                    obs_nota_boavi = obs_nota_boavi + obs.Trim();
                }
                if (oHist != null)
                {
                    // The five history lines are joined with no separator between them.
                    obs_nota_boavi = obs_nota_boavi + ";" + oHist.his_nome1 + oHist.his_nome2 + oHist.his_nome3 + oHist.his_nome4 + oHist.his_nome5;
                }
                // The sale condition and the participant code with the salesperson are always
                // appended, so condic and particip must not be null.
                obs_nota_boavi = obs_nota_boavi + ";" + "Condição da venda: " + objMovnf.condic.c_codNome.Trim();
                obs_nota_boavi = obs_nota_boavi + ";" + "Codigo Participante: " + objMovnf.particip.p_clicod.ToString().Trim() + " / " + objMovnf.nf_vend.ToString().Trim();
                // The duplicate number is appended only when emp_verxml is exactly "4.00".
                if (objMovnf.nf_dupl != 0 && objEmpresa.emp_verxml == "4.00")
                {
                    obs_nota_boavi += ";Duplicata Numero: " + objMovnf.nf_dupl;
                }
                // Each retained amount adds its own labelled segment only when nonzero, with two
                // decimals and a dot.
                if (objMovnf.nf_irrf != 0)
                {
                    obs_nota_boavi += ";" + "Base IRRF R$:" + objMovnf.nf_irrf.ToString("F2").Replace(",", ".").Trim();
                }
                if (objMovnf.nf_pisret != 0)
                {
                    obs_nota_boavi += ";" + "Valor PIS retido na fonte R$:" + objMovnf.nf_pisret.ToString("F2").Replace(",", ".").Trim();
                }
                if (objMovnf.nf_cofret != 0)
                {
                    obs_nota_boavi += ";" + "Valor COFINS retido na fonte R$:" + objMovnf.nf_cofret.ToString("F2").Replace(",", ".").Trim();
                }
                if (objMovnf.nf_cslret != 0)
                {
                    obs_nota_boavi += ";" + "Valor CSLL retido na fonte R$:" + objMovnf.nf_cslret.ToString("F2").Replace(",", ".").Trim();
                }
                // The five nf_obs fields are joined with spaces after a single semicolon. Each
                // must be non-null, because Trim is called on it.
                obs_nota_boavi = obs_nota_boavi + ";" + objMovnf.nf_obs1.Trim() + " " + objMovnf.nf_obs2.Trim() + " " +
                                                                   objMovnf.nf_obs3.Trim() + " " + objMovnf.nf_obs4.Trim() + " " +
                                                                   objMovnf.nf_obs5.Trim();

                // The thirteen nf_linha fields are joined with spaces and trimmed as a whole. They
                // are appended directly after the nf_obs text, with no separator.
                obs_nota_boavi += (objMovnf.nf_linha1.Trim() + " " +
                            objMovnf.nf_linha2.Trim() + " " +
                            objMovnf.nf_linha3.Trim() + " " +
                            objMovnf.nf_linha4.Trim() + " " +
                            objMovnf.nf_linha5.Trim() + " " +
                            objMovnf.nf_linha6.Trim() + " " +
                            objMovnf.nf_linha7.Trim() + " " +
                            objMovnf.nf_linha8.Trim() + " " +
                            objMovnf.nf_linha9.Trim() + " " +
                            objMovnf.nf_linha10.Trim() + " " +
                            objMovnf.nf_linha11.Trim() + " " +
                            objMovnf.nf_linha12.Trim() + " " +
                            objMovnf.nf_linha13.Trim()).Trim();

                String c_obs = "";

                // This runs only for emp_crt "1" or "2" with a nonzero accumulated credit. The
                // credit uses two decimals and the last ICMSSN item's rate four, so 12.5 and 1.25
                // give "12.50" and "1.2500".
                if ((objEmpresa.emp_crt == "1") || (objEmpresa.emp_crt == "2"))
                {
                    if (va_credsp != 0)
                    {

                        c_obs = "";

                        String a1 = va_credsp.ToString("F2").Replace(",", ".");
                        String a2 = va_alsimp.ToString("F4").Replace(",", ".");

                        c_obs += ";PERMITE O APROVEITAMENTO DO CREDITO DE ICMS NO VALOR DE R$ " + a1 + "; CORRESPONDENTE A ALIQUOTA DE " + a2 + "%, NOS TERMOS DO ART. 23 DA LC 123/2006";

                        // Trim removes only whitespace, so the segment's leading semicolon stays.
                        obs_nota_boavi += c_obs.Trim();
                    }
                }

                // The order text is appended unless it is null, empty or exactly "Pedido: 0".
                if (objMovnf.nf_pedidos != null && objMovnf.nf_pedidos != "" && objMovnf.nf_pedidos != "Pedido: 0")
                {
                    obs_nota_boavi += ";" + objMovnf.nf_pedidos;
                }

                // infAdic and its infCpl are written when the collected text is nonempty.
                if (obs_nota_boavi.Length > 0)
                {
                    xmlNota.WriteStartElement("infAdic");

                    if (obs_nota_boavi.Length > 0)
                    {
                        // infCpl gets the text trimmed of outer whitespace only, so separating
                        // semicolons at either end remain.
                        xmlNota.WriteElementString("infCpl", obs_nota_boavi.Trim());
                    }

                    xmlNota.WriteEndElement();
                }

                //Fim Observacoes

                return true;
            }
            catch (Exception e)
            {
                // The full exception text is logged with con before the message box.
                NG_Funcoes.gravaErro(e.ToString(), con);
                MessageBox.Show("ERRO: " + e.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // false here tells the caller the XML may be incomplete, as with the lookup
                // failures above.
                return false;
            }

        }
    }
}
