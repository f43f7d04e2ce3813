/*
 * Saves one imported invoice item as a product record and carries the result back into the item
 * list on screen. Work only starts once the NCM class, the sale taxation and the CFOP group are
 * all found. After that, tax values are worked out and, for some emissor settings, cleared. The
 * form's text boxes are then copied into objMovest, and the product is built new or merged into
 * the stored record. Each save step (product, CL_Mv history, supplier code link) runs only when
 * the previous one returns "OK". Shared state is objMovest, objMovnf, objEmpresa, objFornec,
 * objListMovest, index, altera and con.
 */
using BANCO;
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFeAltera : Form
    {
        /// <summary>
        /// Runs the whole save for the current item through nested lookups, so each failing lookup
        /// shows its own message and stops. The altera field picks the path: 0 builds and inserts a
        /// new product, 1 loads the stored product by code and updates it. The text boxes must
        /// already hold the item's values, because almost every field is read back from them.
        /// </summary>
        private void getDados()
        {
            // Any Convert call on blank or non-numeric text box text throws and ends up in the
            // catch below. Changes already made to objMovest, objMovnf and the text boxes before
            // the throw stay in place.
            try
            {
                // Starts as an empty product. The edit path swaps it for the stored record; the
                // insert path fills it field by field.
                CLASSE.CL_Est produto = new CLASSE.CL_Est();
                NEGOCIO.NG_Clasite ngClasite = new NEGOCIO.NG_Clasite();
                // The NCM class is looked up from the movement's mov_cfisc. When it is null, the
                // final else branch offers to register the NCM instead of saving anything.
                CLASSE.CL_Clasite classite = ngClasite.buscaClasite(this.objMovest.mov_cfisc, this.con);
                if (classite != null)
                {
                    NEGOCIO.NG_Tribut ngTribut = new NEGOCIO.NG_Tribut();
                    // The sale taxation number comes from txtNTributVend. Its record later
                    // supplies the fallback CST, the CFOP chosen by state, and the IPI code.
                    CLASSE.CL_Tribut tribut = ngTribut.buscaTribut(Convert.ToInt32(this.txtNTributVend.Text.Replace(".", ",")), this.con);
                    if (tribut != null)
                    {
                        // The CFOP group is stored on objMovest itself, because the clearing
                        // branch below reads its gru_tplct, gru_cdpis and gru_cdcof flags.
                        this.objMovest.grupo = new NEGOCIO.NG_Grupo().buscaGrupo(this.txtCFOP.Text.Trim(), this.con);
                        if (this.objMovest.grupo != null)
                        {
                            double alIcms = 0.0;
                            double EnPis = 0.0;
                            double OuPis = 0.0;
                            double icms = 0.0;
                            double value = 0.0;
                            double vlpics = 0.0;
                            double vlcofins = 0.0;
                            // Starts from the movement's current CST but is replaced by the txtCst
                            // text before being written back, so the text box wins.
                            string strib = this.objMovest.mov_strib;
                            string strib1 = "";
                            string cFisc = "";
                            string stipi = "";
                            string cstpise = "";
                            NEGOCIO.NG_Stribest ngStribest = new NEGOCIO.NG_Stribest();
                            // The entry taxation is keyed by three things: the purchase taxation
                            // number, the supplier's state and the company's state. A missing
                            // combination is not an error; the else branch falls back to the sale
                            // taxation's CST.
                            CLASSE.CL_Stribest stribest = ngStribest.buscaStribest(Convert.ToInt32(this.txtNTributCompra.Text.Replace(".", ",")), this.objFornec.p_est, this.objEmpresa.emp_est, this.con);
                            if (stribest != null)
                            {
                                icms = stribest.s_base;
                                alIcms = stribest.s_aliq;
                                EnPis = stribest.s_isent;
                                OuPis = stribest.s_outra;
                                // strib1 is the CST stored on the product record (est_strib), not
                                // on the movement.
                                strib1 = stribest.s_cst;
                            }
                            else
                                strib1 = tribut.tri_strib;

                            // A supplier in the same state as the company gets tri_cfisc, and one
                            // from another state gets tri_cfouf.
                            if (this.objEmpresa.emp_est == this.objFornec.p_est)
                                cFisc = tribut.tri_cfisc;
                            else
                                cFisc = tribut.tri_cfouf;

                            stipi = tribut.tri_stipi;
                            // The first sale price is the base used for the PIS and COFINS amounts
                            // below. A non-numeric txtVenda1 throws here.
                            value = Convert.ToDouble(this.txtVenda1.Text);
                            string incetivo = classite.cf_incentr;
                            string incFiscal = classite.cf_incentr;
                            double dPis = classite.cf_aliqpis;
                            double dCofisn = classite.cf_aliqcof;
                            cstpise = classite.cf_cstpise;
                            string cstpis = classite.cf_cstpise;
                            // The class's PIS and COFINS rates apply only when cf_incentr is
                            // exactly "S". Any other value, including blank, makes both rates
                            // zero, and those zeros are also what est_pis and est_cofins receive.
                            if (incetivo != "S")
                            {
                                dPis = 0.0;
                                dCofisn = 0.0;
                            }
                            // For example, a price of 100 with a PIS rate of 1.65 gives 100 * 1.65
                            // / 100 = 1.65. With the flag not "S" the result is 0.
                            vlpics = value * dPis / 100.0;
                            vlcofins = value * dCofisn / 100.0;
                            // The CST is taken from the text box here, and again after the
                            // clearing branch may have rewritten the text box.
                            strib = this.txtCst.Text.Trim();
                            // Clearing happens only for the two emissor values tested here, and
                            // only when the CFOP group's gru_tplct is F, R or O. Every other item
                            // keeps the taxes read from the document.
                            if (this.objEmpresa.emp_emissor == "EXCLUSIVE" || this.objEmpresa.emp_emissor == "DORLANEX")
                            {
                                if (this.objMovest.grupo.gru_tplct == "F" || this.objMovest.grupo.gru_tplct == "R" || this.objMovest.grupo.gru_tplct == "O")
                                {
                                    // Each note total is reduced by the item's amount before the
                                    // item's amount is zeroed. Swapping the two lines would
                                    // subtract zero and leave objMovnf totals that no longer match
                                    // the sum of items.
                                    this.objMovnf.nf_baseicm = this.objMovnf.nf_baseicm - this.objMovest.mov_base;
                                    this.objMovest.mov_base = 0.0;
                                    this.objMovnf.nf_icmsub = this.objMovnf.nf_icmsub - this.objMovest.mov_icmsub;
                                    this.objMovest.mov_icmsub = 0.0;
                                    this.objMovnf.nf_subtri = this.objMovnf.nf_subtri - this.objMovest.mov_subtri;
                                    this.objMovest.mov_subtri = 0.0;
                                    this.objMovnf.nf_toticm = this.objMovnf.nf_toticm - this.objMovest.mov_imp;
                                    this.objMovest.mov_imp = 0.0;
                                    // The IPI value is subtracted from nf_totipi here but only
                                    // zeroed a few lines later, so the subtraction still uses the
                                    // original amount.
                                    this.objMovnf.nf_totipi = this.objMovnf.nf_totipi - this.objMovest.mov_ipi;
                                    this.objMovest.mov_alipi = 0.0;
                                    // The IPI base becomes the item's full mov_valor1 even though
                                    // the IPI rate and value are set to zero.
                                    this.objMovest.mov_basei = this.objMovest.mov_valor1;
                                    this.objMovest.mov_ntoper = this.txtCFOP.Text.Trim();
                                    this.objMovest.mov_ipi = 0.0;
                                    this.objMovest.mov_alicm = 0.0;
                                    this.objMovest.mov_aliq = 0.0;
                                    // The CST text is forced into a range that depends on
                                    // emp_tpest. With "G", a blank, zero or over-100 value becomes
                                    // "90". Otherwise a blank, zero or under-100 value becomes
                                    // "102". For example, under "G" an entered 500 becomes "90"
                                    // and an entered 60 is kept.
                                    if (this.objEmpresa.emp_tpest == "G")
                                    {
                                        int cst = !(this.txtCst.Text.Trim() != "") ? 0 : Convert.ToInt32(this.txtCst.Text);
                                        if (cst != 0)
                                        {
                                            if (cst > 100)
                                                this.txtCst.Text = "90";
                                        }
                                        else
                                            this.txtCst.Text = "90";
                                    }
                                    else
                                    {
                                        // The text is trimmed only for the blank check.
                                        // Convert.ToInt32 gets the untrimmed text, and non-numeric
                                        // text throws.
                                        int csosn = !(this.txtCst.Text.Trim() != "") ? 0 : Convert.ToInt32(this.txtCst.Text);
                                        if (csosn != 0)
                                        {
                                            if (csosn < 100)
                                                this.txtCst.Text = "102";
                                        }
                                        else
                                            this.txtCst.Text = "102";
                                    }
                                    // Reads the CST again because the range check above may have
                                    // replaced the text box value.
                                    strib = this.txtCst.Text.Trim();
                                    // When the group does not carry PIS ("N"), the item's PIS is
                                    // taken out of nf_totpis before being zeroed, in the same
                                    // order as the ICMS totals, and the PIS code is set to "08".
                                    if (this.objMovest.grupo.gru_cdpis == "N")
                                    {
                                        this.objMovnf.nf_totpis = this.objMovnf.nf_totpis - this.objMovest.mov_vlpis;
                                        this.objMovest.mov_vlpis = 0.0;
                                        this.objMovest.mov_alpis = 0.0;
                                        this.objMovest.mov_stpis = "08";
                                    }
                                    // The same handling as for PIS, applied to COFINS and
                                    // nf_totcof.
                                    if (this.objMovest.grupo.gru_cdcof == "N")
                                    {
                                        this.objMovnf.nf_totcof = this.objMovnf.nf_totcof - this.objMovest.mov_vlcof;
                                        this.objMovest.mov_vlcof = 0.0;
                                        this.objMovest.mov_alcof = 0.0;
                                        this.objMovest.mov_stcof = "08";
                                    }
                                    // The cleared values are pushed back into the text boxes
                                    // because the code after this branch reloads objMovest from
                                    // the text boxes. Without this step the zeros would be
                                    // overwritten by the older values still shown on screen.
                                    this.txtBaseIcm.Text = this.objMovest.mov_base.ToString();
                                    this.txtCstIcm.Text = this.objMovest.mov_strib;
                                    this.txtAliqIcm.Text = this.objMovest.mov_alicm.ToString();
                                    this.txtValorIcm.Text = this.objMovest.mov_imp.ToString();
                                    this.txtBaseIcmst.Text = this.objMovest.mov_subtri.ToString();
                                    this.txtAliqIcmSt.Text = this.objMovest.mov_aliqst.ToString();
                                    this.txtValorIcmST.Text = this.objMovest.mov_icmsub.ToString();
                                    this.txtBaseIPI.Text = this.objMovest.mov_basei.ToString();
                                    this.txtBasePis.Text = this.objMovest.mov_bcpis.ToString();
                                    this.txtBasePisST.Text = "0";
                                    this.txtBaseCof.Text = this.objMovest.mov_bccof.ToString();
                                    this.txtBaseCofST.Text = "0";
                                    this.txtCstIPI.Text = this.objMovest.mov_cstipi;
                                    this.txtCstPIS.Text = this.objMovest.mov_stpis;
                                    this.txtCstCof.Text = this.objMovest.mov_stcof;
                                    this.txtAliqIpi.Text = this.objMovest.mov_alipi.ToString();
                                    this.txtAliqPis.Text = this.objMovest.mov_alpis.ToString();
                                    this.txtValorPisSt.Text = this.objMovest.mov_pisret.ToString();
                                    this.txtAliqCof.Text = this.objMovest.mov_alcof.ToString();
                                    this.txtValorCofSt.Text = this.objMovest.mov_cofret.ToString();
                                    this.txtValorIpi.Text = this.objMovest.mov_ipi.ToString();
                                    this.txtValorPis.Text = this.objMovest.mov_vlpis.ToString();
                                    this.txtValorCofins.Text = this.objMovest.mov_vlcof.ToString();
                                    this.txtOC.Text = this.objMovest.mov_oc.ToString();
                                    // An empty origin is shown as "0", so the later read into
                                    // est_origem never gets blank text on this path.
                                    this.txtOrigem.Text = this.objMovest.mov_origem == "" ? "0" : this.objMovest.mov_origem;
                                    this.txtIsentIcm.Text = this.objMovest.mov_isen.ToString();
                                    this.txtOutraIcm.Text = this.objMovest.mov_outra.ToString();
                                }
                            }
                            // The original document quantity is used by both price formulas below,
                            // whether or not the user changed txtQtde.
                            double qtdOriginal = Convert.ToDouble(this.txtQtdOriginal.Text);
                            // When the quantity is unchanged, the unit value uses only the gross
                            // price and the discount. For example, vbruto 4, original and current
                            // quantity 10 and discount 5 give 4 * 10 / 10 - 5 / 10 = 3.5.
                            if (this.objMovest.mov_qtdade != Convert.ToDouble(this.txtQtde.Text))
                            {
                                // The total cost at the old quantity is kept and spread over the
                                // new quantity. For example, 10 units at 2.50 give 25; changing to
                                // 5 units makes the unit cost 5.00.
                                double custoTotal = this.objMovest.mov_vcussd * this.objMovest.mov_qtdade;
                                if (Convert.ToDouble(this.txtQtde.Text) > 0.0)
                                    this.objMovest.mov_vcussd = custoTotal / Convert.ToDouble(this.txtQtde.Text);
                                else
                                    this.objMovest.mov_vcussd = 0.01;
                                this.objMovest.mov_qtdade = Convert.ToDouble(this.txtQtde.Text);
                                // The new unit value spreads the whole line (gross times original
                                // quantity, plus accessory costs, FCP-ST and ICMS-ST, minus
                                // discount) over the new quantity. For example, vbruto 4, original
                                // 10, acesso 2, vfcpst 0, icmsub 3, discount 1, new quantity 5
                                // gives (40 + 2 + 0 + 3 - 1) / 5 = 8.8.
                                this.objMovest.mov_valor = (this.objMovest.mov_vbruto * qtdOriginal + this.objMovest.mov_acesso + this.objMovest.mov_vfcpst + this.objMovest.mov_icmsub - this.objMovest.mov_vldesc) / this.objMovest.mov_qtdade;
                            }
                            else
                                this.objMovest.mov_valor = this.objMovest.mov_vbruto * qtdOriginal / this.objMovest.mov_qtdade - this.objMovest.mov_vldesc / qtdOriginal;
                            this.objMovest.mov_base = Convert.ToDouble(this.txtBaseIcm.Text);
                            this.objMovest.mov_subtri = Convert.ToDouble(this.txtBaseIcmst.Text);
                            // Dots are removed from the CFOP before storing, so "5.102" is stored
                            // as "5102".
                            this.objMovest.mov_ntoper = this.txtCFOP.Text.Replace(".", "").Trim();
                            this.objMovest.mov_strib = strib;
                            this.objMovest.mov_alicm = Convert.ToDouble(this.txtAliqIcm.Text);
                            this.objMovest.mov_imp = Convert.ToDouble(this.txtValorIcm.Text);
                            this.objMovest.mov_aliqst = Convert.ToDouble(this.txtAliqIcmSt.Text);
                            this.objMovest.mov_icmsub = Convert.ToDouble(this.txtValorIcmST.Text);
                            this.objMovest.mov_basei = Convert.ToDouble(this.txtBaseIPI.Text);
                            this.objMovest.mov_bcpis = Convert.ToDouble(this.txtBasePis.Text);
                            this.objMovest.mov_bccof = Convert.ToDouble(this.txtBaseCof.Text);
                            this.objMovest.mov_cstipi = this.txtCstIPI.Text.Trim();
                            this.objMovest.mov_stpis = this.txtCstPIS.Text.Trim();
                            this.objMovest.mov_stcof = this.txtCstCof.Text.Trim();
                            this.objMovest.mov_alipi = Convert.ToDouble(this.txtAliqIpi.Text);
                            this.objMovest.mov_alpis = Convert.ToDouble(this.txtAliqPis.Text);
                            this.objMovest.mov_alcof = Convert.ToDouble(this.txtAliqCof.Text);
                            this.objMovest.mov_pisret = Convert.ToDouble(this.txtValorPisSt.Text);
                            this.objMovest.mov_cofret = Convert.ToDouble(this.txtValorCofSt.Text);
                            this.objMovest.mov_ipi = Convert.ToDouble(this.txtValorIpi.Text);
                            this.objMovest.mov_vlpis = Convert.ToDouble(this.txtValorPis.Text);
                            this.objMovest.mov_vlcof = Convert.ToDouble(this.txtValorCofins.Text);
                            this.objMovest.mov_outra = Convert.ToDouble(this.txtOutraIcm.Text);
                            this.objMovest.mov_isen = Convert.ToDouble(this.txtIsentIcm.Text);
                            this.objMovest.est_tpprod = this.txtTipo.Text;
                            this.objMovest.est_unid = this.txtUnid.Text.Trim();
                            // Dots are removed from the OC text before the integer parse.
                            this.objMovest.mov_oc = Convert.ToInt32(this.txtOC.Text.Replace(".", ""));
                            // A blank stock-movement flag defaults to "S".
                            this.objMovest.mov_mvesto = this.txtMovest.Text.Trim() == "" ? "S" : this.txtMovest.Text.Trim();
                            this.objMovest.mov_ean = this.txtEan.Text.Trim();
                            this.objMovest.mov_eantri = this.txtEanTrib.Text.Trim();
                            this.objMovest.mov_codanp = this.txtAnp.Text.Trim();
                            this.objMovest.mov_tanque = Convert.ToInt32(this.txtTanque.Text.Replace(".", ","));
                            // Total cost is recomputed from the possibly changed quantity and unit
                            // cost. In the example above 5 * 5.00 = 25, the same total as before
                            // the change.
                            this.objMovest.mov_totcus = this.objMovest.mov_qtdade * this.objMovest.mov_vcussd;
                            // A lot record is built only for one emissor value and only when a lot
                            // number was typed. The manufacture and expiry dates are parsed from
                            // their text boxes and throw on invalid text.
                            if (this.objEmpresa.emp_emissor == "MERCATTO" && this.txtLote.Text.Trim() != "")
                            {
                                CLASSE.CL_Lote _lote = new CLASSE.CL_Lote();
                                _lote.l_data = this.objMovest.mov_data;
                                _lote.l_docum = this.objMovest.mov_nfisc;
                                _lote.l_dtadoc = this.objMovest.mov_emissao;
                                _lote.l_entrada = this.objMovest.mov_qtdade;
                                _lote.l_estcod = this.objMovest.est_cod;
                                _lote.l_fabric = Convert.ToDateTime(this.txtFabric.Text);
                                _lote.l_fornec = this.objMovest.mov_fornec;
                                _lote.l_moddoc = this.objMovest.mov_moddoc;
                                _lote.l_nome = this.objMovest.est_nome;
                                _lote.l_nomepart = this.objMovest.mov_clnome;
                                _lote.l_nrlote = this.txtLote.Text.Trim();
                                _lote.l_qtdade = this.objMovest.mov_qtdade;
                                _lote.l_serie = this.objMovest.mov_serie;
                                _lote.l_tipo = 1;
                                _lote.l_validade = Convert.ToDateTime(this.txtVcto.Text);
                                _lote.l_vlrtot = this.objMovest.mov_valor1;
                                // Unit value is the line's mov_valor1 divided by the quantity; for
                                // example 50 over 5 units gives 10.
                                _lote.l_vlrunit = _lote.l_vlrtot / _lote.l_qtdade;
                                // The lot list is replaced with a new list, so the movement
                                // carries only this one lot.
                                this.objMovest.lote = new List<CLASSE.CL_Lote>();
                                this.objMovest.lote.Add(_lote);
                            }
                            // Edit path: the stored product is loaded by the typed code and its
                            // fields are overwritten from the form.
                            if (this.altera == 1)
                            {
                                NEGOCIO.NG_Est ngEst = new NEGOCIO.NG_Est();
                                CLASSE.CL_Est clEst = ngEst.buscaProd(this.txtEstCod.Text.Trim(), this.con);
                                if (clEst != null)
                                {
                                    // After the next line, produto and clEst refer to the same
                                    // object, so the old price has to be copied out first to tell
                                    // whether it changed.
                                    double precoAnterior = clEst.est_pcven;
                                    produto = clEst;
                                    produto.est_cod = this.txtEstCod.Text.Trim();
                                    produto.est_ngrupo = Convert.ToInt32(this.txtNGrupo.Text.Replace(".", ","));
                                    produto.est_nsgrup = Convert.ToInt32(this.txtNSGrupo.Text.Replace(".", ","));
                                    produto.est_grupo = this.txtGrupo.Text.Trim();
                                    produto.est_sgrupo = this.txtSgrupo.Text.Trim();
                                    produto.est_local = this.txtLocal.Text.Trim();
                                    produto.est_lucro = Convert.ToDouble(this.txtLucro.Text);
                                    // The three taxation numbers have their dots removed before
                                    // the integer parse.
                                    produto.est_tribut = Convert.ToInt32(this.txtNTributVend.Text.Replace(".", ""));
                                    produto.est_tribcf = Convert.ToInt32(this.txtNTributVendCF.Text.Replace(".", ""));
                                    produto.est_trbent = Convert.ToInt32(this.txtNTributCompra.Text.Replace(".", ""));
                                    produto.est_pcven = Convert.ToDouble(this.txtVenda1.Text);
                                    produto.est_pcven2 = Convert.ToDouble(this.txtVenda2.Text);
                                    produto.est_pcven3 = Convert.ToDouble(this.txtVenda3.Text);
                                    produto.est_pcven4 = Convert.ToDouble(this.txtVenda4.Text);
                                    produto.est_vdanet = Convert.ToDouble(this.txtVdaNet.Text);
                                    // The price-update date moves only when the first sale price
                                    // differs from the stored one. The insert path always stamps
                                    // it.
                                    if (precoAnterior != produto.est_pcven)
                                        produto.est_dtupreco = DateTime.Now;
                                    // A product whose est_tpprod is "V" keeps its stored name;
                                    // other products take the name typed in txtNome.
                                    if (produto.est_tpprod != "V")
                                        produto.est_nome = this.txtNome.Text.Trim();
                                    produto.est_nome2 = this.txtNome2.Text.Trim();
                                    produto.est_nome3 = this.txtNome3.Text.Trim();
                                    produto.est_nome4 = this.txtNome4.Text.Trim();
                                    produto.est_unid = this.txtUnid.Text.Trim();
                                    produto.est_fornec = this.objFornec.p_clicod;
                                    // The CST stored on the product is the one from the entry
                                    // taxation when found, otherwise the sale taxation's.
                                    produto.est_strib = strib1;
                                    produto.est_pis = dPis;
                                    produto.est_cofins = dCofisn;
                                    // The ST code is copied from the entry taxation when one was
                                    // found, and is empty otherwise.
                                    produto.est_subtri = stribest != null ? stribest.s_st : "";
                                    produto.est_origem = this.txtOrigem.Text.Trim();
                                    produto.est_bloq = this.txtBloqEst.Text.Trim();
                                    produto.est_minimo = Convert.ToDouble(this.txtEstMin.Text);
                                    produto.est_cadast = DateTime.Now;
                                    produto.est_obs = this.txtObs.Text.Trim();
                                    produto.est_ctaCre = this.txtctacre.Text.Trim();
                                    produto.est_ctaDeb = this.txtctacre.Text.Trim();
                                    produto.est_cfopimp = this.txtCfiscImp.Text.Trim();
                                    produto.est_cfopimpout = this.txtcfiscuf.Text.Trim();
                                    produto.est_anp = this.txtAnp.Text.Trim();
                                    produto.est_ean = this.txtEan.Text.Trim();
                                    produto.est_eanTri = this.txtEanTrib.Text.Trim();
                                    // The supplier goes into the first empty of four supplier
                                    // slots, but only if it is not already in an earlier slot.
                                    // When all four are filled, nothing changes. For example, for1
                                    // = 7 and for2 = 0: supplier 7 changes nothing, and supplier 9
                                    // becomes for2.
                                    if (produto.est_for1 == 0)
                                    {
                                        produto.est_for1 = this.objFornec.p_clicod;
                                    }
                                    else if (produto.est_for2 == 0)
                                    {
                                        if (produto.est_for1 != this.objFornec.p_clicod)
                                            produto.est_for2 = this.objFornec.p_clicod;
                                    }
                                    else if (produto.est_for3 == 0)
                                    {
                                        if (produto.est_for1 != this.objFornec.p_clicod && produto.est_for2 != this.objFornec.p_clicod)
                                            produto.est_for3 = this.objFornec.p_clicod;
                                    }
                                    else if (produto.est_for4 == 0 && produto.est_for1 != this.objFornec.p_clicod && (produto.est_for2 != this.objFornec.p_clicod && produto.est_for3 != this.objFornec.p_clicod))
                                        produto.est_for4 = this.objFornec.p_clicod;
                                    // Group, subgroup and name are copied back to the movement so
                                    // they reach the list row updated after saving.
                                    this.objMovest.est_nsgrup = produto.est_nsgrup;
                                    this.objMovest.est_ngrupo = produto.est_ngrupo;
                                    this.objMovest.est_nome = produto.est_nome;
                                    // The ST figures are copied only when non-zero, so an item
                                    // without ST keeps the values the product already holds.
                                    // Per-unit base example: base 120 over 12 units gives
                                    // est_ultest 10.
                                    if (this.objMovest.mov_basest != 0.0)
                                    {
                                        produto.est_basest = this.objMovest.mov_basest;
                                        produto.est_ultest = this.objMovest.mov_basest / this.objMovest.mov_qtdade;
                                        produto.est_aliqst = this.objMovest.mov_aliqst;
                                        produto.est_dtuest = this.objMovest.mov_data.ToShortDateString();
                                    }
                                    // ICMS-ST is stored both as the line total and per unit; for
                                    // example 36 over 12 units gives est_icmsst 3.
                                    if (this.objMovest.mov_icmsub != 0.0)
                                    {
                                        produto.est_ticmst = this.objMovest.mov_icmsub;
                                        produto.est_icmsst = this.objMovest.mov_icmsub / this.objMovest.mov_qtdade;
                                    }
                                    if (this.objMovest.mov_rdst != 0.0)
                                    {
                                        produto.est_bcst = this.objMovest.mov_bcst;
                                        produto.est_rdst = this.objMovest.mov_rdst;
                                    }
                                    if (this.objMovest.mov_mva != 0.0)
                                        produto.est_mva = this.objMovest.mov_mva;
                                    if (produto.est_origem != clEst.est_origem)
                                    {
                                        if (MessageBox.Show("Origem do cadastro diferente do XML.\nDeseja alterar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                            produto.est_origem = clEst.est_origem;
                                        this.objMovest.mov_origem = produto.est_origem;
                                    }
                                    if (produto.est_tribut != clEst.est_tribut)
                                    {
                                        if (MessageBox.Show("Tributação do cadastro diferente da alteração do produto.\nDeseja alterar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                            produto.est_tribut = clEst.est_tribut;
                                        this.objMovest.mov_tribut = produto.est_tribut;
                                    }
                                    if (produto.est_tribcf != clEst.est_tribcf)
                                    {
                                        if (MessageBox.Show("Tributação Consumidor Final do cadastro diferente da alteração do produto.\nDeseja alterar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                            produto.est_tribcf = clEst.est_tribcf;
                                        this.objMovest.mov_tribut = produto.est_tribut;
                                    }
                                    if (this.objMovest.mov_cfisc != clEst.est_cfisc)
                                    {
                                        if (MessageBox.Show("NCM do cadastro diferente do XML\nDeseja alterar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                            produto.est_cfisc = clEst.est_cfisc;
                                        else
                                            produto.est_cfisc = this.objMovest.mov_cfisc;
                                        this.objMovest.mov_cfisc = produto.est_cfisc;
                                    }
                                }
                            }
                            else
                            {
                                // Insert path: fills the fresh product from the form. Unlike the
                                // edit path, it always stamps the price date, sets est_for1 to the
                                // supplier, and takes the NCM from the movement.
                                produto.est_cod = this.txtEstCod.Text.Trim();
                                produto.est_ngrupo = Convert.ToInt32(this.txtNGrupo.Text.Replace(".", ","));
                                produto.est_nsgrup = Convert.ToInt32(this.txtNSGrupo.Text.Replace(".", ","));
                                produto.est_grupo = this.txtGrupo.Text.Trim();
                                produto.est_sgrupo = this.txtSgrupo.Text.Trim();
                                produto.est_local = this.txtLocal.Text.Trim();
                                produto.est_lucro = Convert.ToDouble(this.txtLucro.Text);
                                produto.est_tribut = Convert.ToInt32(this.txtNTributVend.Text.Replace(".", ""));
                                produto.est_tribcf = Convert.ToInt32(this.txtNTributVendCF.Text.Replace(".", ""));
                                produto.est_trbent = Convert.ToInt32(this.txtNTributCompra.Text.Replace(".", ""));
                                produto.est_pcven = Convert.ToDouble(this.txtVenda1.Text);
                                produto.est_dtupreco = DateTime.Now;
                                produto.est_pcven2 = Convert.ToDouble(this.txtVenda2.Text);
                                produto.est_pcven3 = Convert.ToDouble(this.txtVenda3.Text);
                                produto.est_pcven4 = Convert.ToDouble(this.txtVenda4.Text);
                                produto.est_vdanet = Convert.ToDouble(this.txtVdaNet.Text);
                                produto.est_nome = this.txtNome.Text.Trim();
                                produto.est_nome2 = this.txtNome2.Text.Trim();
                                produto.est_nome3 = this.txtNome3.Text.Trim();
                                produto.est_nome4 = this.txtNome4.Text.Trim();
                                produto.est_unid = this.txtUnid.Text.Trim();
                                produto.est_fornec = this.objFornec.p_clicod;
                                produto.est_strib = strib1;
                                produto.est_pis = dPis;
                                produto.est_cofins = dCofisn;
                                produto.est_subtri = stribest != null ? stribest.s_st : "";
                                produto.est_origem = this.txtOrigem.Text.Trim();
                                produto.est_bloq = this.txtBloqEst.Text.Trim();
                                produto.est_minimo = Convert.ToDouble(this.txtEstMin.Text);
                                produto.est_cadast = DateTime.Now;
                                produto.est_obs = this.txtObs.Text.Trim();
                                produto.est_for1 = this.objFornec.p_clicod;
                                produto.est_cfisc = this.objMovest.mov_cfisc;
                                produto.est_ctaCre = this.txtctacre.Text.Trim();
                                produto.est_ctaDeb = this.txtctacre.Text.Trim();
                                produto.est_cfopimp = this.txtCfiscImp.Text.Trim();
                                produto.est_cfopimpout = this.txtcfiscuf.Text.Trim();
                                produto.est_anp = this.txtAnp.Text.Trim();
                                produto.est_ean = this.txtEan.Text.Trim();
                                produto.est_eanTri = this.txtEanTrib.Text.Trim();
                                this.objMovest.est_nsgrup = produto.est_nsgrup;
                                this.objMovest.est_ngrupo = produto.est_ngrupo;
                                this.objMovest.est_nome = produto.est_nome;
                                NEGOCIO.NG_Composic ngComp = new NEGOCIO.NG_Composic();
                                // The group and subgroup composition is attached to the new
                                // product. A null result only shows a warning; the save still goes
                                // ahead.
                                produto.composic = ngComp.buscaComposicf(produto.est_ngrupo, produto.est_nsgrup, this.con);
                                if (produto.composic == null)
                                    MessageBox.Show("Não foi possível buscar os dados do grupo/subgrupo", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                if (this.objMovest.mov_basest != 0.0)
                                {
                                    produto.est_basest = this.objMovest.mov_basest;
                                    produto.est_ultest = this.objMovest.mov_basest / this.objMovest.mov_qtdade;
                                    produto.est_aliqst = this.objMovest.mov_aliqst;
                                    produto.est_dtuest = this.objMovest.mov_data.ToShortDateString();
                                }
                                if (this.objMovest.mov_icmsub != 0.0)
                                {
                                    produto.est_ticmst = this.objMovest.mov_icmsub;
                                    produto.est_icmsst = this.objMovest.mov_icmsub / this.objMovest.mov_qtdade;
                                }
                                if (this.objMovest.mov_rdst != 0.0)
                                {
                                    produto.est_bcst = this.objMovest.mov_bcst;
                                    produto.est_rdst = this.objMovest.mov_rdst;
                                }
                                if (this.objMovest.mov_mva != 0.0)
                                    produto.est_mva = this.objMovest.mov_mva;
                            }

                            // The extra product check runs only for new products and only for one
                            // emissor value.
                            if (this.objEmpresa.emp_emissor == "EXCLUSIVE" && this.altera == 0)
                                this.confereProduto(produto);
                            // msg acts as a go/no-go flag: "S" lets the save run, and "N" stops it
                            // after the message.
                            string msg = "S";

                            NEGOCIO.NG_Unmed ngUnmed = new NEGOCIO.NG_Unmed();
                            // The unit typed on the form must exist as a registered unit of
                            // measure, or nothing is saved.
                            CLASSE.CL_Unmed clUnMed = ngUnmed.buscaUnmed(produto.est_unid, this.con);
                            if (clUnMed == null)
                            {
                                MessageBox.Show("Unidade de Medida não cadastrada", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                msg = "N";
                            }
                            if (msg == "S")
                            {

                                string empresa = "";
                                // When the product code equals the company's next item number, an
                                // update statement raising that counter is handed to cadEst, and
                                // the in-memory counter is raised as well. For example, counter
                                // 1500 and code "1500" leave the counter at 1501.
                                if (produto.est_cod == this.objEmpresa.emp_prxite.ToString().Trim())
                                {
                                    empresa = "UPDATE empresa SET emp_prxite=emp_prxite + 1";
                                    this.objEmpresa.emp_prxite = this.objEmpresa.emp_prxite + 1;
                                }

                                string retornoProduto = "";

                                // New products go through cadEst together with the counter
                                // statement, and existing ones through alteraEst. Success is
                                // signalled only by the exact string "OK"; any other text is shown
                                // as the error.
                                if (this.altera == 0)
                                    retornoProduto = NEGOCIO.NG_Est.cadEst(produto, empresa, this.con);
                                else
                                    retornoProduto = NEGOCIO.NG_Est.alteraEst(produto, this.con);

                                if (retornoProduto == "OK")
                                {
                                    this.objMovest.est = produto;
                                    // The history record links the product code and names to the
                                    // XML item number, the note, series, supplier, quantity and
                                    // unit cost of this import.
                                    CLASSE.CL_Mv mv = new CLASSE.CL_Mv();
                                    mv.est_cod = produto.est_cod;
                                    mv.est_nome = produto.est_nome;
                                    mv.est_nome2 = produto.est_nome2;
                                    mv.est_nome3 = produto.est_nome3;
                                    mv.est_nome4 = produto.est_nome4;
                                    mv.est_ngrupo = produto.est_ngrupo;
                                    mv.est_nsgrup = produto.est_nsgrup;
                                    mv.mov_nitem = this.objMovest.mov_nitemxml;
                                    mv.mov_nfisc = this.objMovest.mov_nfisc;
                                    mv.mov_serie = this.objMovest.mov_serie;
                                    mv.mov_fornec = this.objMovest.mov_fornec;
                                    mv.mov_qtdade = this.objMovest.mov_qtdade;
                                    mv.mov_vcussd = this.objMovest.mov_vcussd;
                                    string retorno = NEGOCIO.NG_Mv.gravaMv(mv, 0, this.con);
                                    if (retorno == "OK")
                                    {
                                        // The link between the supplier's own product code and the
                                        // local code is written except for the two emissor values
                                        // tested here. For those two, the step is treated as
                                        // successful without writing.
                                        if (this.objEmpresa.emp_emissor != "PIRAMIDE" && this.objEmpresa.emp_emissor != "MERCATTO")
                                            retorno = NEGOCIO.NG_ProdFornec.gravaProd(this.objMovest.est_codantimp, this.txtEstCod.Text, this.objFornec.p_clicod, produto.est_nome, this.objMovest.est_nomeantimp, this.con);
                                        else
                                            retorno = "OK";

                                        if (retorno == "OK")
                                        {
                                            int posicao = 0;
                                            // Walks the list with a counter to find the row at
                                            // this.index, the item being edited, and copies the
                                            // saved values into it.
                                            foreach (CLASSE.CL_Movest clMovest in this.objListMovest)
                                            {
                                                if (this.index == posicao)
                                                {
                                                    clMovest.est_cod = this.txtEstCod.Text.Trim();
                                                    clMovest.est_nome = this.txtNome.Text.Trim();
                                                    clMovest.mov_base = this.objMovest.mov_base;
                                                    clMovest.mov_subtri = this.objMovest.mov_subtri;
                                                    clMovest.mov_ntoper = this.objMovest.mov_ntoper;
                                                    clMovest.mov_strib = this.objMovest.mov_strib;
                                                    clMovest.mov_alicm = this.objMovest.mov_alicm;
                                                    clMovest.mov_imp = this.objMovest.mov_imp;
                                                    clMovest.mov_aliqst = this.objMovest.mov_aliqst;
                                                    clMovest.mov_icmsub = this.objMovest.mov_icmsub;
                                                    clMovest.mov_basei = this.objMovest.mov_basei;
                                                    clMovest.mov_bcpis = this.objMovest.mov_bcpis;
                                                    clMovest.mov_bccof = this.objMovest.mov_bccof;
                                                    clMovest.mov_cstipi = this.objMovest.mov_cstipi;
                                                    clMovest.mov_stpis = this.objMovest.mov_stpis;
                                                    clMovest.mov_stcof = this.objMovest.mov_stcof;
                                                    clMovest.mov_alipi = this.objMovest.mov_alipi;
                                                    clMovest.mov_alpis = this.objMovest.mov_alpis;
                                                    clMovest.mov_alcof = this.objMovest.mov_alcof;
                                                    clMovest.mov_pisret = this.objMovest.mov_pisret;
                                                    clMovest.mov_cofret = this.objMovest.mov_cofret;
                                                    clMovest.mov_ipi = this.objMovest.mov_ipi;
                                                    clMovest.mov_vlpis = this.objMovest.mov_vlpis;
                                                    clMovest.mov_vlcof = this.objMovest.mov_vlcof;
                                                    clMovest.mov_outra = this.objMovest.mov_outra;
                                                    clMovest.mov_isen = this.objMovest.mov_isen;

                                                    // The second block of assignments takes est_cod and
                                                    // est_nome from objMovest, replacing the text box
                                                    // values set at the top of the block. The row's sale
                                                    // price is read from txtVenda1 again.
                                                    clMovest.mov_pedido = this.objMovest.mov_pedido;
                                                    clMovest.est_cod = this.objMovest.est_cod;
                                                    clMovest.est_ngrupo = this.objMovest.est_ngrupo;
                                                    clMovest.est_nome = this.objMovest.est_nome;
                                                    clMovest.est_nome2 = this.objMovest.est_nome2;
                                                    clMovest.est_nome3 = this.objMovest.est_nome3;
                                                    clMovest.est_nome4 = this.objMovest.est_nome4;
                                                    clMovest.est_nsgrup = this.objMovest.est_nsgrup;
                                                    clMovest.mov_cfisc = this.objMovest.mov_cfisc;
                                                    clMovest.mov_conta = this.objMovest.mov_conta;
                                                    clMovest.mov_pvenda = Convert.ToDouble(this.txtVenda1.Text);
                                                    clMovest.est_unid = this.objMovest.est_unid;

                                                }

                                                posicao++;
                                            }

                                            // Clearing DataSource before setting the same list
                                            // again makes the grid rebind and show the changed
                                            // row.
                                            this.gvMovest.DataSource = null;
                                            this.gvMovest.DataSource = this.objListMovest;
                                            // After a successful save, the product tab and the
                                            // include, edit and abandon buttons are disabled and
                                            // the fields are cleared. Only the skip-import button
                                            // stays enabled.
                                            this.tabProd.Enabled = false;
                                            this.btnInclui.Enabled = false;
                                            this.btnAltera.Enabled = false;
                                            this.btnAbandona.Enabled = false;
                                            this.btnNaoImportar.Enabled = true;
                                            this.limpaTxt();
                                        }
                                        else
                                        {
                                            MessageBox.Show("Não foi possível cadastrar o prodfornec, erro: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível cadastrar o histórico de importação MV, erro: " + retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                else
                                {
                                    // For new products the in-memory next item number is lowered
                                    // by one when the product save fails.
                                    if (this.altera == 0)
                                        this.objEmpresa.emp_prxite = this.objEmpresa.emp_prxite - 1;
                                    MessageBox.Show("Não foi possível cadastrar o produto, erro: " + retornoProduto, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar os dados da CFOP", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados da tributação", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // With no NCM class on record, the user can open the NCM registration dialog
                    // for this code. The item is not saved in this call, so saving has to be
                    // started again afterwards.
                    if (MessageBox.Show("NCM não cadastrada. Deseja cadastrar", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    Cad_NCM _ncm = new Cad_NCM(this.con, null);
                    _ncm.ShowDialog(this.objMovest.mov_cfisc, this.con);
                }
            }
            catch (Exception ex)
            {
                // Every exception, including text box parse errors, is logged through gravaErro
                // with the full exception text and then shown to the user.
                NEGOCIO.NG_Funcoes.gravaErro(ex.ToString(), this.con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
