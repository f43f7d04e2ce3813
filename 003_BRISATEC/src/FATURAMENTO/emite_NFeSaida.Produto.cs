/*
 * Records one item of an outgoing invoice being entered on the form. gravaProduto reads the item
 * text boxes and the tax, product, company, condition and participant objects already loaded on
 * the form. It works out gross and net values, withholdings, PIS/COFINS, ISSQN, IPI, ICMS, FCP and
 * substitution amounts, and puts them into a CL_Movest. That record then passes a quantity and
 * value check, a credit-limit check and optional registration and import dialogs. Only then is it
 * added to objListMovest and to the running total boxes, and the entry fields are cleared by
 * limpaTxtEst. Form state such as limite, liberaCredNegativo and objListEstEstoque carries over
 * from one call to the next.
 */
using System;
using System.Windows.Forms;
using BRISATEC;
using CLASSE;
using NEGOCIO;
using BRISATEC.OUTROS;
using BRISATEC.PESQUISAS;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeSaida : Form
    {
        private void gravaProduto()
        {
            try
            {
                // Every accumulator here is a local that starts at zero on each call, so the
                // tot-named values hold only this item's amounts. The invoice-wide totals are kept
                // in the total text boxes updated near the end.
                double bcpis = 0;
                double bccof = 0;
                double vlricms = 0;
                double valorprod = 0;
                double valdif = 0;
                double valprod = 0;
                double totvlripi = 0;
                double valipi = 0;
                double pis = 0;
                double cof = 0;
                double vlcsl = 0;
                double vlrdescprod = 0;
                double totvlrisqn = 0;
                double vlrissqn = 0;
                double vlrissqnret = 0;
                double comis = 0;
                double baseipi = 0;
                double vlroutrosimp = 0;
                double aliscs = 0;
                double valoricms = 0;
                string codser = "";
                double valorcomp = 0;
                double compreendido = 0;
                double cofretido = 0;
                double totpesobruto = 0;
                double pisretido = 0;
                double totvlpis = 0;
                double totvlcof = 0;
                double totcompreendido = 0;
                double totcalcorg = 0;
                double totvlrliqorg = 0;
                double totvldescprod = 0;
                double totvlrliqser = 0;
                double totvlsissqn = 0;
                double totbproduto = 0;
                double totvlrproduto = 0;
                double totvlrdescprod = 0;
                double totpesoliquido = 0;

                // For this one emissor value, vlrdescprod is the unit price after discount. A zero
                // typed discount means the percent is used, for example unit 50 at 10% gives
                // valdif 5 and vlrdescprod 45; otherwise the typed value is subtracted from the
                // unit price. Every later branch assigns valdif again before it is read.
                if (objEmpresa.emp_emissor == "ALVORADA")
                {
                    if (Convert.ToDouble(txtVlDesc.Text) == 0)
                    {
                        valdif = Convert.ToDouble(txtVlrUnit.Text) * Convert.ToDouble(txtPDesc.Text) / 100;
                        vlrdescprod = Convert.ToDouble(txtVlrUnit.Text) - valdif;
                    }
                    else
                    {
                        vlrdescprod = Convert.ToDouble(txtVlrUnit.Text) - Convert.ToDouble(txtVlDesc.Text);
                    }

                }
                // Gross amount, quantity times unit price, not rounded on this path: 3 × 12.50 =
                // 37.50.
                valorprod = Convert.ToDouble(txtQtde.Text) * Convert.ToDouble(txtVlrUnit.Text);
                // Each withholding flagged "S" takes its percent of the gross into valorcomp and
                // into its own variable, with valdif used as scratch. For example, gross 200 with
                // CSLL at 1% withholds 2.00.
                if (objTribut.tri_rcsl == "S")
                {
                    valdif = valorprod * objTribut.tri_prcsl / 100;
                    valorcomp += valdif;
                    vlcsl = valdif;
                }
                if (objTribut.tri_pis == "S")
                {
                    valdif = valorprod * objTribut.tri_prpis / 100;
                    valorcomp += valdif;
                    pisretido = valdif;
                }
                if (objTribut.tri_cofins == "S")
                {
                    valdif = valorprod * objTribut.tri_prcof / 100;
                    valorcomp += valdif;
                    cofretido = valdif;
                }
                // IR withholding is also kept in compreendido, which is later stored in mov_irret
                // and, when it applies, ends up as the valdif subtracted from the net value.
                if (objTribut.tri_irr == "S")
                {
                    valdif = valorprod * objTribut.tri_perirr / 100;
                    compreendido += valdif;
                    valorcomp += valdif;
                    totcompreendido += valorprod;
                    totcalcorg += compreendido;
                    totvlrliqorg += compreendido;
                }
                // With any withholding, the discount boxes are ignored: valprod is the gross less
                // all withholdings and valdif keeps only the IR part. With none, a discount is
                // applied instead.
                if (valorcomp != 0)
                {
                    valprod = valorprod - valorcomp;
                    valdif = compreendido;
                }
                else
                {
                    // Outside this emissor value, the percent discount applies only when the typed
                    // discount value is zero, and a typed value takes priority. For example, 4 ×
                    // 25 = 100 at 5% gives valdif 5 and valprod 95, while a typed 7 gives valprod
                    // 93.
                    if (objEmpresa.emp_emissor != "CALCADOS")
                    {
                        if (Convert.ToDouble(txtVlDesc.Text) == 0)
                        {
                            valorprod = Convert.ToDouble(txtQtde.Text) * Convert.ToDouble(txtVlrUnit.Text);
                            valdif = valorprod * Convert.ToDouble(txtPDesc.Text) / 100;
                            totvldescprod += valdif;
                            valprod = valorprod - valdif;
                        }
                        else
                        {
                            valorprod = Convert.ToDouble(txtQtde.Text) * Convert.ToDouble(txtVlrUnit.Text);
                            totvldescprod += totvldescprod + Convert.ToDouble(txtVlDesc.Text);
                            valprod = valorprod - Convert.ToDouble(txtVlDesc.Text);
                            valdif = Convert.ToDouble(txtVlDesc.Text);
                        }
                    }
                    else
                    {
                        // For this emissor value the gross is rounded to two places and only the
                        // typed discount value is used. The percent box plays no part here.
                        valorprod = Math.Round(Convert.ToDouble(txtQtde.Text) * Convert.ToDouble(txtVlrUnit.Text), 2);
                        valdif = Convert.ToDouble(txtVlDesc.Text);
                        totvldescprod += Convert.ToDouble(txtVlDesc.Text);
                        valprod = valorprod - Convert.ToDouble(txtVlDesc.Text);

                    }
                }
                // PIS is taken on valprod as it stands here, net of discount or withholdings. It
                // applies only when the NCM marks incidence "S", its rate is not zero and the
                // group type is "S" or "T". For example, 95 at 1.65% gives 1.5675, which is
                // rounded to 1.57 when stored.
                if (objNcm.cf_incpis == "S")
                {
                    if (objNcm.cf_aliqpis != 0)
                    {
                        if (objGrupo.gru_tplct == "S" || objGrupo.gru_tplct == "T")
                        {
                            bcpis = valprod;
                            pis = valprod * objNcm.cf_aliqpis / 100;
                        }
                    }
                }
                // COFINS is gated by the same cf_incpis flag as PIS but uses its own rate
                // cf_aliqcof.
                if (objNcm.cf_incpis == "S")
                {
                    if (objNcm.cf_aliqcof != 0)
                    {
                        if (objGrupo.gru_tplct == "S" || objGrupo.gru_tplct == "T")
                        {
                            bccof = valprod;
                            cof = valprod * objNcm.cf_aliqcof / 100;
                        }
                    }
                }
                // Service items look up their service code to copy its CNAE into objEst. The ISSQN
                // base is the undiscounted quantity times unit price. If the lookup returns null,
                // only a message is shown and the rest of the method still runs, with ISSQN left
                // at zero.
                if (objTribut.tri_issqn == "S")
                {
                    codser = objEst.est_codser;
                    CL_CodServ objCodServ = new NG_CodServ().buscaCodServ(codser, con);
                    if (objCodServ != null)
                    {
                        objEst.est_codcnae = objCodServ.cs_codcnae;
                        totvlrisqn = (Convert.ToDouble(txtQtde.Text) * Convert.ToDouble(txtVlrUnit.Text));
                        totvlrliqser += valprod;
                        // When emp_tpest is "S", ISSQN is zeroed, except for one emissor value
                        // that still gets the percent computed. For example, base 100 at 5% gives
                        // 5.00.
                        if (objEmpresa.emp_tpest == "S" && objEmpresa.emp_emissor != "PC")
                        {
                            vlrissqn = 0;
                            totvlsissqn = 0;
                        }
                        else
                        {
                            vlrissqn = totvlrisqn * objTribut.tri_pcissq / 100;
                            totvlsissqn += totvlrisqn * objTribut.tri_pcissq / 100;
                        }
                        totbproduto += totvlrisqn;
                        totvlpis += pis;
                        totvlcof += cof;

                        // Retained ISSQN is added to valdif, so the recomputed net value below
                        // subtracts it as well. It is also stored separately in mov_vlissqret.
                        if (objTribut.tri_retssq == "S")
                        {
                            valdif += vlrissqn;
                            vlrissqnret = vlrissqn;
                            totvldescprod += vlrissqn;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar o CNAE de serviço do item", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    totvlrproduto += valprod;
                }
                // Recomputes the net value from the gross amount, leaving out whatever was netted
                // earlier. The three withheld amounts and the last value left in valdif are
                // subtracted. valdif holds the percent or typed discount or the IR withholding,
                // plus the retained ISSQN when that branch ran. For
                // example, gross 100.00 with 1.00 withheld PIS and a 5.00 discount gives 94.00.
                valprod = valorprod - cofretido - pisretido - vlcsl - valdif;
                // Commission is a percent of the final net value: 94 at 2% gives 1.88.
                if (Convert.ToDouble(txtComis.Text) != 0)
                {
                    comis = valprod * Convert.ToDouble(txtComis.Text) / 100;
                }
                // Item weight is quantity times the product's unit weight. It is counted only when
                // tipooperacao is not "R".
                double pesoiten = Convert.ToDouble(txtQtde.Text) * objEst.est_peso;
                if (tipooperacao != "R")
                {
                    totpesoliquido += pesoiten;
                    totpesobruto += pesoiten;
                }
                // With an IPI rate, IPI is charged on the net value and that value becomes the IPI
                // base. Without one, the whole net value is put in vlroutrosimp, which tri_outrai
                // may replace further down.
                if (Convert.ToDouble(txtIpi.Text) != 0)
                {
                    valipi = valprod * Convert.ToDouble(txtIpi.Text) / 100;
                    baseipi = valprod;
                }
                else
                {
                    vlroutrosimp = valprod;
                }

                double vipi;
                // Gross-up when tri_basei is set and IPI is positive. With ICMS rate a and IPI
                // rate i, vipi = (a + a·i) / (1 − a − a·i) × net value. For a = 0.18, i = 0.10 and
                // net 100, that is 0.198 / 0.802 × 100 = 24.69. IPI is then 124.69 × 0.10 = 12.47.
                // Both net and gross rise by vipi, so it reaches the ICMS base, the accounting
                // value and mov_vbruto. totvlripi ends up holding this recomputed IPI.
                if (objTribut.tri_basei != 0 && Convert.ToDouble(txtIpi.Text) > 0)
                {
                    double dv = (objStribest.s_aliq / 100);
                    double dv1 = (Convert.ToDouble(txtIpi.Text) / 100);
                    double dv2 = (valprod);
                    vipi = Math.Round(((dv + (dv * dv1)) / (1 - dv - (dv * dv1))) * dv2, 2);
                    totvlripi += valipi * (objTribut.tri_basei / 100);
                    valipi = Math.Round((valprod + vipi) * dv1, 2);
                    totvlripi = valipi;
                    valprod += vipi;
                    valorprod += vipi;
                }
                else
                {
                    totvlripi += 0;
                }
                totvlrdescprod += valprod + valipi;
                double basecalc = 0;
                double totvlrisento = 0;
                double vlrisemp = 0;
                double totvlroutros = 0;
                double vlroutros = 0;
                double vlrisento = 0;
                // The ICMS base is the net value times the base percent from objStribest. For
                // example, 100 with s_base 70 gives 70, and a zero percent gives no base.
                if (objStribest.s_base != 0)
                {
                    basecalc = valprod * objStribest.s_base / 100;
                }
                else
                {
                    basecalc = 0;
                }
                // The accounting value starts as net plus IPI. For emp_tipo "S" it may be rebuilt
                // from its parts further down.
                double vlrcontabil = valprod + valipi;
                // ICMS is charged on the base plus totvlripi. That term is not zero only after the
                // gross-up branch, so the usual case is base × rate, for example 70 × 18% = 12.60.
                if (objStribest.s_aliq == 0)
                {
                    vlricms = 0;
                }
                else
                {
                    vlricms = (basecalc + totvlripi) * objStribest.s_aliq / 100;
                }
                // When CRT is "1" and the tax rule's group type is "S", the company's emp_isimp
                // percent of the net value is recorded as a credit in mov_credsp. The rate goes to
                // mov_alsimp.
                if (objEmpresa.emp_crt == "1" && objStribest.grupo.gru_tplct == "S")
                {
                    aliscs = objEmpresa.emp_isimp;
                    valoricms = valprod * aliscs / 100;
                }
                double vlrfcp = 0;
                double valfcp = 0;
                double valfcp2 = 0;
                double porfcp = 0;
                double porfcp2 = 0;
                // For a final consumer, the base is net plus IPI times s_basedst percent. FCP
                // (s_fcp) and the second destination amount (s_icmdst) are percents of that base.
                // For example, 110 at a 100% base and 2% FCP gives 2.20.
                if (consfinal == "S")
                {
                    vlrfcp = (valprod + valipi) * objStribest.s_basedst / 100;
                    porfcp = objStribest.s_fcp;
                    valfcp = vlrfcp * objStribest.s_fcp / 100;
                    porfcp2 = objStribest.s_icmdst;
                    valfcp2 = vlrfcp * objStribest.s_icmdst / 100;
                }
                // basecalc2 becomes the stored ICMS base, mov_base. When tri_basei is set, it also
                // takes tri_basei percent of the IPI: base 70, IPI 10 and tri_basei 100 give 80.
                // compimp starts as the net value.
                double basecalc2 = 0;
                double compimp = valprod;
                if (objTribut.tri_basei == 0)
                {
                    basecalc2 = basecalc;
                }
                else
                {
                    basecalc2 = basecalc + valipi * objTribut.tri_basei / 100;
                }
                // basecalc is cleared so it can be reused as scratch for the exempt and other
                // parts.
                basecalc = 0;
                // With tri_basei set, the exempt part is the net value less the stored base: net
                // 100 with base 70 leaves 30. Otherwise it is s_isent percent of the net value.
                // The part for s_outra is computed the same way.
                if (objStribest.s_isent != 0)
                {
                    if (objTribut.tri_basei != 0)
                    {
                        basecalc = valprod - basecalc2;
                    }
                    else
                    {
                        basecalc = valprod * objStribest.s_isent / 100;
                    }
                    totvlrisento += basecalc;
                    vlrisemp = basecalc;
                    basecalc = 0;
                }
                if (objStribest.s_outra != 0)
                {
                    if (objTribut.tri_basei != 0)
                    {
                        basecalc = valprod - basecalc2;
                    }
                    else
                    {
                        basecalc = valprod * objStribest.s_outra / 100;
                    }
                    totvlroutros += basecalc;
                    vlroutros = basecalc;
                    basecalc = 0;
                }
                // The IPI-side exempt and other amounts are percents of the net value. A nonzero
                // tri_outrai replaces the vlroutrosimp set in the IPI step.
                if (objTribut.tri_isenti != 0)
                {
                    vlrisento = valprod * objTribut.tri_isenti / 100;
                }
                if (objTribut.tri_outrai != 0)
                {
                    vlroutrosimp = valprod * objTribut.tri_outrai / 100;
                }
                // When the trimmed situation code is "51", the stored base is recomputed as the
                // net value times s_base percent without the IPI part, and the other amount and
                // exempt total are cleared. The effective base stays at the net value unless
                // s_base is zero. For any other code, the effective base equals the stored base.
                if (txtSt.Text.Trim() == "51")
                {
                    basecalc2 = valprod * (objStribest.s_base / 100);
                    vlroutros = 0;
                    totvlrisento = 0;
                    if (objStribest.s_base == 0)
                    {
                        compimp = 0;
                    }
                }
                else
                {
                    compimp = basecalc2;
                }
                double totbaseicms = 0;
                double totbaseicms2 = 0;
                double totbaseicms3 = 0;
                totbaseicms += baseipi;
                totbaseicms2 += vlrisento;
                totbaseicms3 += vlroutrosimp;
                basecalc = 0;
                double qtdeunidcom = Convert.ToDouble(txtQtde.Text) * objEst.est_unmov;
                double qtdeunidtrib = qtdeunidcom;
                double valorunidcom = comis;
                var modbc = objStribest.s_modbc;
                // The movement record is filled from the locals above and from the loaded objects.
                // Nothing is stored or shown until the checks further down pass.
                CL_Movest objMovest = new CL_Movest();

                objMovest.est = objEst;

                objMovest.mov_data = Convert.ToDateTime(txtEmis.Text);
                objMovest.mov_tipo = tipo;
                objMovest.mov_qtdade = Convert.ToDouble(txtQtde.Text);
                // The unit value is net divided by quantity. A zero quantity gives infinity or NaN
                // in double arithmetic rather than an exception, and such items are rejected by
                // the quantity check below.
                objMovest.mov_valor = valprod / objMovest.mov_qtdade;
                objMovest.mov_valor1 = valprod;
                objMovest.mov_bcpis = bcpis;
                objMovest.mov_bccof = bccof;
                objMovest.mov_vlpis = Math.Round(pis, 2);
                objMovest.mov_vlcof = Math.Round(cof, 2);

                // When the tax rule's PIS situation equals the NCM's, both PIS and COFINS take the
                // NCM situation and rates. Otherwise the tax rule's PIS and COFINS situations are
                // used. For "08" or "70", rates, bases and values are all zeroed, and for other
                // codes the NCM rates apply.
                if (objTribut.tri_stpis == objNcm.cf_cstpiss)
                {
                    objMovest.mov_stpis = objNcm.cf_cstpiss;
                    objMovest.mov_stcof = objNcm.cf_cstpiss;
                    objMovest.mov_alpis = objNcm.cf_aliqpis;
                    objMovest.mov_alcof = objNcm.cf_aliqcof;
                }
                else
                {
                    objMovest.mov_stpis = objTribut.tri_stpis;
                    objMovest.mov_stcof = objTribut.tri_stcof;
                    if (objMovest.mov_stpis == "08"
                        || objMovest.mov_stpis == "70")
                    {
                        objMovest.mov_alpis = 0;
                        objMovest.mov_alcof = 0;
                        objMovest.mov_bcpis = 0;
                        objMovest.mov_bccof = 0;
                        objMovest.mov_vlpis = 0;
                        objMovest.mov_vlcof = 0;
                    }
                    else
                    {
                        objMovest.mov_alpis = objNcm.cf_aliqpis;
                        objMovest.mov_alcof = objNcm.cf_aliqcof;
                    }
                }

                objMovest.est_cod = objEst.est_cod;
                objMovest.est_nome = objEst.est_nome;
                objMovest.est_nome2 = objEst.est_nome2;
                objMovest.est_nome3 = objEst.est_nome3;
                objMovest.est_nome4 = objEst.est_nome4;
                objMovest.est_tpprod = objEst.est_tpprod;
                objMovest.est_ngrupo = objEst.est_ngrupo;
                objMovest.est_nsgrup = objEst.est_nsgrup;
                objMovest.est_unid = objEst.est_unid;
                objMovest.mov_strib = txtSt.Text.Trim();
                objMovest.mov_vbruto = valorprod;
                // The stored discount is the total withheld when there is any withholding.
                // Otherwise it is valdif, the discount plus any retained ISSQN.
                if (valorcomp != 0)
                {
                    objMovest.mov_vldesc = valorcomp;
                }
                else
                {
                    objMovest.mov_vldesc = valdif;
                }
                objMovest.mov_fornec = objParticip.p_clicod;
                objMovest.mov_nfisc = nota;
                objMovest.mov_serie = serie;
                objMovest.mov_ipi = Math.Round(valipi, 2);
                objMovest.mov_origem = objEst.est_origem;
                objMovest.mov_vcussd = objEst.est_medio;
                // The cost fields come from the product's average cost: 3 units at 12.40 average
                // give 37.20.
                objMovest.mov_totcus = objEst.est_medio * objMovest.mov_qtdade;
                objMovest.mov_base = basecalc2;
                objMovest.mov_baseefet = compimp;
                objMovest.mov_imp = vlricms;
                // Once the current time is past a fixed cutoff, and when emp_calpis is "S" with a
                // positive PIS base, the ICMS value is taken off both the PIS and COFINS bases and
                // the values are recomputed. For example, base 100 with ICMS 18 at 1.65% gives
                // base 82 and PIS 1.35.
                if (DateTime.Now >= Convert.ToDateTime("01/05/2023 00:00:01"))
                {
                    if (objEmpresa.emp_calpis == "S")
                    {
                        if (objMovest.mov_bcpis > 0)
                        {
                            objMovest.mov_bcpis = Math.Round(objMovest.mov_bcpis - objMovest.mov_imp, 2);
                            objMovest.mov_bccof = Math.Round(objMovest.mov_bccof - objMovest.mov_imp, 2);
                            objMovest.mov_vlpis = Math.Round(objMovest.mov_bcpis * (objMovest.mov_alpis / 100), 2);
                            objMovest.mov_vlcof = Math.Round(objMovest.mov_bccof * (objMovest.mov_alcof / 100), 2);
                        }
                    }
                }
                objMovest.mov_isen = vlrisemp;
                objMovest.mov_outra = vlroutros;
                objMovest.mov_basei = baseipi;
                objMovest.mov_iseni = vlrisento;
                objMovest.mov_outrai = vlroutrosimp;
                if (objCondic.c_usacfop == "S")
                {
                    objMovest.mov_ntoper = objStribest.s_cfop;
                }
                else
                {
                    objMovest.mov_ntoper = objStribest.s_cfop;
                }
                objMovest.mov_contab = vlrcontabil;
                objMovest.mov_alicm = objStribest.s_aliq;
                objMovest.mov_aliq = objStribest.s_aliq;
                objMovest.mov_alipi = Convert.ToDouble(txtIpi.Text);
                objMovest.mov_desc = Convert.ToDouble(txtPDesc.Text);
                objMovest.mov_tribut = objTribut.tri_cod;
                objMovest.mov_issqn = objTribut.tri_issqn;
                objMovest.mov_codser = codser;
                // The vendor and order numbers are parsed after dots are removed. Empty or
                // non-numeric text throws, and the item is then dropped through the outer catch.
                objMovest.mov_vend = Convert.ToInt32(txtVendProd.Text.Replace(".", ""));
                objMovest.mov_comis = comis;
                objMovest.mov_pcomis = Convert.ToDouble(txtComis.Text);
                objMovest.mov_pedido = Convert.ToInt32(txtPedido.Text.Replace(".", ""));
                objMovest.mov_irret = compreendido;
                // mov_dthora is today's date as a short date string in the current culture.
                // mov_movdig keeps the full time.
                objMovest.mov_dthora = DateTime.Now.ToShortDateString();
                objMovest.mov_conta = ctacre;
                objMovest.mov_cfisc = objEst.est_cfisc;
                // The client name comes from the complementary participant record when one is
                // loaded, and from the main participant otherwise.
                if (objPartCompl != null)
                {
                    objMovest.mov_clnome = objPartCompl.pc_nome;
                }
                else
                {
                    objMovest.mov_clnome = objParticip.p_nome;
                }
                objMovest.mov_ean = objEst.est_ean;
                objMovest.mov_eantri = objEst.est_eanTri;
                // The tank and pump fields are copied only when the product carries a bico record.
                if (objEst.bico != null)
                {
                    objMovest.mov_tanque = objEst.bico.b_tanque;
                    objMovest.mov_bico = objEst.bico.b_cod;
                }
                objMovest.mov_dalbetor = objDalbetor.u_nome;
                objMovest.mov_movdig = DateTime.Now;
                objMovest.mov_vlissq = vlrissqn;
                objMovest.mov_vlissqret = vlrissqnret;
                objMovest.mov_alissq = objTribut.tri_pcissq;
                objMovest.mov_alsimp = aliscs;
                objMovest.mov_credsp = valoricms;
                objMovest.mov_modbc = objStribest.s_modbc;
                objMovest.mov_cstipi = objTribut.tri_stipi;
                objMovest.mov_iufst = objStribest.s_icmst;
                objMovest.mov_paricm = objStribest.s_cod;
                objMovest.mov_pfcp = porfcp;
                objMovest.mov_vfcp = valfcp;
                objMovest.mov_picmds = porfcp2;
                objMovest.mov_vicmds = valfcp2;
                objMovest.mov_bicmds = vlrfcp;
                objMovest.mov_venda = objCondic.c_venda;
                objMovest.mov_nrlote = objEst.est_nrlote;
                objMovest.mov_fablote = objEst.est_fablote;
                objMovest.mov_vallote = objEst.est_vallote;
                objMovest.mov_pedido = Convert.ToInt64(txtPedido.Text.Replace(".", ""));
                objMovest.mov_mvesto = objCondic.c_movest;
                objMovest.mov_cbenef = objStribest.s_gia;
                objMovest.mov_consum = consfinal;
                objMovest.mov_condic = objCondic.c_cod;
                objMovest.mov_moddoc = moddoc;
                objMovest.mov_emiten = "S";
                objMovest.mov_retcsl = vlcsl;
                objMovest.mov_pisret = pisretido;
                objMovest.mov_cofret = cofretido;
                // Colour and size come from the selected grade entry. They are zero when the
                // product has none.
                if (objProdGrade != null)
                {
                    objMovest.mov_cor = objProdGrade.q_cor;
                    objMovest.mov_tamanho = objProdGrade.q_tamanho;
                }
                else
                {
                    objMovest.mov_cor = 0;
                    objMovest.mov_tamanho = 0;
                }
                objMovest.mov_comprvlr = Math.Round(objEst.est_comprovlr * objMovest.mov_qtdade, 2);
                objMovest.mov_dalbetor = objDalbetor.u_nome;
                objMovest.mov_usuar = objDalbetor.u_codigo;
                // An item is accepted only with a positive quantity and a positive net value. For
                // the two listed CFOPs, a zero value is also allowed. A rejected item keeps its
                // entry fields so the user can correct them.
                if (objMovest.mov_qtdade > 0)
                {
                    if (objMovest.mov_valor1 > 0 || objStribest.s_cfop == "5910" || objStribest.s_cfop == "6910")
                    {
                        string outPut;
                        // For a non-final consumer, substitution is computed with the company's
                        // own state record. A result other than "OK" shows an error, yet the item
                        // still goes on. Group type "O" zeroes the substitution fields, including
                        // s_icmst on the shared objStribest.
                        if (consfinal == "N")
                        {
                            CL_Estado estadoSt = new NG_Estado().buscaEstado(objEmpresa.emp_est, "1", con);
                            if (estadoSt != null)
                            {
                                string rt = objMovest.calculaST(objEst, objStribest, objGrupo, objTribut, objEmpresa, estadoSt, objParticip);
                                if (rt != "OK")
                                {
                                    MessageBox.Show("Não foi possível calcular a substituição tributária do produto", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    if (objGrupo.gru_tplct == "O")
                                    {
                                        objMovest.mov_subtri = 0;
                                        objMovest.mov_icmsub = 0;
                                        objMovest.mov_mva = 0;
                                        objStribest.s_icmst = 0;
                                    }
                                    // For this product class value and a participant outside the
                                    // listed state, FCP-ST is s_fcp percent of the ST base. For
                                    // example, an ST base of 200 at 2% gives 4.00.
                                    if (objEst.clasite.cf_tipopro == "AMPARA" && objParticip.p_est != "SC")
                                    {
                                        objMovest.mov_pfcpst = objStribest.s_fcp; 
                                        objMovest.mov_vfcpst = Math.Round(objMovest.mov_subtri * (objMovest.mov_pfcpst / 100), 2);
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar os dados do estado de destino", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        // This covers an out-of-state final consumer with no state registration,
                        // outside "EX". When tri_icmsim is set, the ST base is net × (1 −
                        // icmsim/bssimp) divided by (basest − icmst)/100. ST is that base ×
                        // s_icmst% minus net × the state's est_aliq%. For example, 100, 7/100,
                        // 100−18 and 18%/12% give a base of 113.41 and ST of 8.41.
                        if (consfinal == "S" && objEmpresa.emp_est != objParticip.p_est && objParticip.p_est != "EX")
                        {
                            if (objParticip.p_iest == "ISENTO" || objParticip.p_iest == "")
                            {
                                if (objTribut.tri_icmsim != 0)
                                {
                                    double subtri;
                                    CL_Estado estadoSt = new NG_Estado().buscaEstado(objParticip.p_est, "1", con);
                                    if (estadoSt != null)
                                    {
                                        objMovest.mov_subtri = valprod - (valprod * (objTribut.tri_icmsim / objTribut.tri_bssimp));
                                        objMovest.mov_subtri = objMovest.mov_subtri / ((estadoSt.est_basest - estadoSt.est_icmst) / 100);
                                        objMovest.mov_subtri = Math.Round(objMovest.mov_subtri, 2);
                                        subtri = estadoSt.est_aliq;
                                        subtri = valprod * (subtri / 100);
                                        objMovest.mov_icmsub = Math.Round(objMovest.mov_subtri * (objStribest.s_icmst / 100) - subtri, 2);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível buscar os dados do estado de destino", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                                // The FCP and destination amounts are assigned again from the
                                // vlrfcp base computed earlier for the final consumer.
                                double pbcconsfem = (valprod * objStribest.s_basedst / 100);
                                double icmsubconsfem = vlrfcp * objStribest.s_fcp / 100;
                                double icmsconsfem = vlrfcp * objStribest.s_icmdst / 100;
                                objMovest.mov_pfcp = objStribest.s_fcp;
                                objMovest.mov_vfcp = icmsubconsfem;
                                objMovest.mov_picmds = objStribest.s_icmdst;
                                objMovest.mov_vicmds = icmsconsfem;
                                objMovest.mov_bicmds = vlrfcp;
                            }
                        }
                        // For emp_tipo "S", the accounting value is forced to equal base + exempt
                        // + other + IPI + ST. For example, 70 + 30 + 0 + 10 + 0 = 110.
                        if (objEmpresa.emp_tipo == "S")
                        {
                            if (objMovest.mov_contab != objMovest.mov_base + objMovest.mov_isen + objMovest.mov_outra + objMovest.mov_ipi + objMovest.mov_icmsub)
                            {
                                objMovest.mov_contab = objMovest.mov_base + objMovest.mov_isen + objMovest.mov_outra + objMovest.mov_ipi + objMovest.mov_icmsub;
                            }
                        }
                        objMovest.clasite = objNcm;
                        objMovest.stribest = objStribest;
                        // outPut is the go or no-go flag. Any later check that sets it to "N"
                        // drops the item without touching totals or lists.
                        outPut = "S";
                        // The credit check runs only when the condition creates installments and
                        // credit analysis is on. limite is lowered by each accepted item's net
                        // value. For example, a limit of 500 and an item of 600 prompts the user.
                        // A correct password logs the release and sets liberaCredNegativo, so
                        // later items skip the prompt and only lower limite. Declining or a wrong
                        // password drops the item.
                        if (objCondic.c_dupl == "S" && objEmpresa.parametros.p_ancredit == "S")
                        {
                            if (limite < objMovest.mov_valor1 && liberaCredNegativo != "S")
                            {
                                DialogResult resultado = MessageBox.Show("Limite de crédito excedido. Deseja liberar a venda?",
                                        "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (resultado == DialogResult.Yes)
                                {
                                    Frm_Senha f = new Frm_Senha(con, "S", "N", "S", "N", "N");
                                    f.ShowDialog();
                                    bool senhaOk = f.senha;
                                    if (senhaOk == false)
                                    {
                                        MessageBox.Show("Não foi possível liberar o cliente. Senha incorreta", "Aviso",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        outPut = "N";
                                    }
                                    else
                                    {
                                        gravaHistorico("EXECEDEU LIMITE DE CRÉDITO. LIBERAÇÃO NFe: " + nota + " SÉRIE: " + serie);
                                        liberaCredNegativo = "S";
                                        limite = limite - objMovest.mov_valor1;
                                    }
                                }
                                else
                                {
                                    outPut = "N";
                                }
                            }
                            else
                            {
                                limite = limite - objMovest.mov_valor1;
                            }
                        }
                        if (outPut == "S")
                        {
                            // For this emissor value and the listed product types, a registration
                            // lookup dialog must return a value not starting with "ERRO". That
                            // value is stored in mov_rgarma; otherwise the item is dropped.
                            if (objEmpresa.emp_emissor == "SAFARI")
                            {
                                if (objEst.est_tpprod == "I" ||
                                            objEst.est_tpprod == "M" ||
                                            objEst.est_tpprod == "A" ||
                                            objEst.est_tpprod == "C" ||
                                            objEst.est_tpprod == "G" ||
                                            objEst.est_tpprod == "L")
                                {
                                    Frm_PesqRgArma frmRgArma = new Frm_PesqRgArma();
                                    frmRgArma.ShowDialog(objParticip.p_clicod, objEst.est_tpprod, DateTime.Now, con);
                                    string rgarma = frmRgArma.retorno;
                                    if (rgarma != null && rgarma.Substring(0, 4) != "ERRO")
                                    {
                                        outPut = "S";
                                        objMovest.mov_rgarma = rgarma;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Inconsistência com o registro cadastrado " + rgarma, "Aviso",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        outPut = "N";
                                    }
                                }
                            }
                            if (outPut == "S")
                            {
                                // When the condition's fiscal code starts with "3", the import tax
                                // dialog edits the record and hands back the one to keep. The
                                // company's CNPJ without punctuation and its state are then filled
                                // in.
                                string tipoImposto = objCondic.c_cfisc.Substring(0,1);
                                if (tipoImposto == "3")
                                {
                                    Frm_DigImpostoProduto frmImposto = new Frm_DigImpostoProduto(con, objMovest);
                                    frmImposto.ShowDialog();
                                    objMovest = frmImposto.movest;
                                    objMovest.mov_cnpjad = objEmpresa.emp_cgc.Replace("/", "").Replace("-", "").Replace(".", "").Trim();
                                    objMovest.mov_ufadq = objEmpresa.emp_est;
                                }
                                // The products total skips service items. It adds net plus stored
                                // discount, which is back to the pre-discount amount: 94 + 6 adds
                                // 100.
                                if (objMovest.mov_issqn != "S")
                                {
                                    txtTotProd.Text = (Convert.ToDouble(txtTotProd.Text) + objMovest.mov_valor1 + objMovest.mov_vldesc).ToString();
                                }
                                txtTotIcms.Text = (Convert.ToDouble(txtTotIcms.Text) + objMovest.mov_imp).ToString();
                                txtTotIpi.Text = (Convert.ToDouble(txtTotIpi.Text) + objMovest.mov_ipi).ToString();
                                // ST is added to its total only for products marked for
                                // substitution that have both a positive ST base and a positive ST
                                // value.
                                if (objEst.est_subtri == "S" && objMovest.mov_icmsub > 0 && objMovest.mov_subtri > 0)
                                {
                                    txtTotIcmsst.Text = (Convert.ToDouble(txtTotIcmsst.Text) + objMovest.mov_icmsub).ToString();
                                }
                                // The typed amount is stored only when no computed discount was
                                // recorded, and the stored discount is then added to txtTotDesc.
                                if (objMovest.mov_vldesc == 0)
                                {
                                    objMovest.mov_vldesc = Convert.ToDouble(txtVlDesc.Text);
                                }
                                txtTotDesc.Text = (Convert.ToDouble(txtTotDesc.Text) + objMovest.mov_vldesc).ToString();
                                txtTotComis.Text = (Convert.ToDouble(txtTotComis.Text) + comis).ToString();
                                // The note total gets net plus IPI, plus ST and FCP-ST under the
                                // same substitution test. For example, 94 + 9.40 + 8.41 gives
                                // 111.81.
                                if (objEst.est_subtri == "S" && objMovest.mov_icmsub > 0 && objMovest.mov_subtri > 0)
                                {
                                    txtTotNota.Text = (Convert.ToDouble(txtTotNota.Text) + objMovest.mov_valor1 + objMovest.mov_ipi + objMovest.mov_icmsub + objMovest.mov_vfcpst).ToString();
                                }
                                else
                                {
                                    txtTotNota.Text = (Convert.ToDouble(txtTotNota.Text) + objMovest.mov_valor1  + objMovest.mov_ipi).ToString();
                                }
                                txtTotfcp.Text = (Convert.ToDouble(txtTotfcp.Text) + objMovest.mov_vfcpst).ToString();

                                // The available quantity is lowered on every cached entry with the
                                // same product code. A code not yet cached is added with the
                                // product's availability minus this quantity, so later items for
                                // the same product see the reduced figure.
                                bool existeEstoque = false;
                                foreach (CL_Est item in objListEstEstoque)
                                {
                                    if (item.est_cod == objMovest.est_cod)
                                    {
                                        item.est_qtddisponivel = item.est_qtddisponivel - objMovest.mov_qtdade;
                                        existeEstoque = true;
                                    }
                                }
                                if (existeEstoque == false)
                                {
                                    objListEstEstoque.Add(new CL_Est()
                                    {
                                        est_cod = objEst.est_cod,
                                        est_qtddisponivel = objEst.est_qtddisponivel - objMovest.mov_qtdade
                                    });
                                }
                                // DataSource is cleared before being set again because assigning
                                // the same list instance again would not refresh the grid.
                                objListMovest.Add(objMovest);
                                gvMovest.DataSource = null;
                                gvMovest.DataSource = objListMovest;
                                // objEst is cleared and Confirm is disabled, so another call needs
                                // a product loaded again. Once any item is listed, the condition
                                // and participant can no longer be changed.
                                objProdGrade = null;
                                objEst = null;
                                limpaTxtEst();
                                btnConfirma.Enabled = false;
                                txtEstCod.Focus();
                                if (objListMovest.Count > 0)
                                {
                                    txtCondic.Enabled = false;
                                    txtParticip.Enabled = false;
                                }
                                // With a convênio loaded, its vendor and commission are put back
                                // in the fields that limpaTxtEst has just set to "0".
                                if (objConvenio != null)
                                {
                                    txtVendProd.Text = objConvenio.con_cod.ToString();
                                    txtComis.Text = objConvenio.con_comis.ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi informado valor do item", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtVlrUnit.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Não foi informado quantidade no item", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtQtde.Focus();
                }

            }
            catch (Exception ex)
            {
                // The full exception text is logged through the connection and then shown to the
                // user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void limpaTxtEst()
        {
            try
            {
                txtEstCod.Text = "";
                txtEstNome.Text = "";
                txtQtde.Text = "0";
                txtVlrUnit.Text = "0";
                txtTribut.Text = "0";
                txtSt.Text = "";
                txtDesc.Text = "0";
                txtVlDesc.Text = "0";
                txtIcms.Text = "0";
                txtIpi.Text = "0";
                txtVendProd.Text = "0";
                txtComis.Text = "0";                
                txtPDesc.Text = "0"; 
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a full return by calling devolver with "TOTAL".
        /// </summary>
        private void btnDevolTotal_Click(object sender, EventArgs e)
        {
            devolver("TOTAL");
        }

        /// <summary>
        /// Goes back to the first tab of tabControl1.
        /// </summary>
        private void btnVoltar_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
        }
    }
}
