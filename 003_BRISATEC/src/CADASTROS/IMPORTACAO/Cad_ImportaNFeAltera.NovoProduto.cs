/*
 * Splits part of one imported invoice line into a different product while an NF-e import is being
 * edited, and also handles the totals dialog, the debit and credit account fields and the split
 * checkbox. A split runs in a fixed order. The product dialog returns the target product and
 * quantity, and the NCM and tribute lookups supply tax codes. A new movement is then built from
 * the original line and the screen fields, the product is inserted or updated, and the import
 * history and supplier code link are written; only then are both grid rows rewritten and the grid
 * rebound. The handlers share form state: objMovest (the line being split), objFornec, objEmpresa,
 * objMovnf, objListMovest bound to gvMovest, the row position index, the altera flag and the
 * connection con. Every handler catches all exceptions, logs them through NG_Funcoes.gravaErro and
 * shows them.
 */
using CLASSE;
using System;
using System.Windows.Forms;
using NEGOCIO;
using BRISATEC.PESQUISAS;

using BRISATEC.OUTROS;
using System.Xml.Schema;
using System.Xml.Serialization;
using BarcodeLib;
using System.Net.Sockets;
using ExcelDataReader;

using DPUruNet;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFeAltera : Form
    {
        /// <summary>
        /// Runs one split of the current line. Nothing is saved when the product dialog returns no
        /// product, when the line's NCM has no classification record or when the sale tribute is
        /// missing; each of those cases ends with at most a message. Text fields are parsed with
        /// Convert under the current culture, so an empty or non-numeric field throws and lands in
        /// the catch at the end.
        /// </summary>
        private void btnAddProd_Click(object sender, EventArgs e)
        {
            try
            {
                // This new CL_Est is replaced by the dialog's est as soon as the dialog closes, so
                // only the dialog result is used.
                CL_Est crudEst = new CL_Est();
                // The dialog receives the line being split, the supplier, the company and the
                // connection. Its est property carries the product picked or created there, and
                // est_qtde on that product is the quantity moved to the new row.
                BRISATEC.OUTROS.Frm_CadastraItensImportacao frm = new OUTROS.Frm_CadastraItensImportacao( objMovest,  objFornec,  objEmpresa, con);
                frm.ShowDialog();
                crudEst = frm.est;
                // A null est ends the handler with no change to the screen, the list or the
                // database.
                if (crudEst != null)
                {
                    // The classification record is found by the line's NCM code. It supplies the
                    // PIS and COFINS rates and the cf_incentr flag used below.
                    CL_Clasite objClasite = new NG_Clasite().buscaClasite(objMovest.mov_cfisc, con);
                    if (objClasite != null)
                    {
                        // The sale tribute number in txtNTributVend must parse as a whole number.
                        // The record gives the in-state and out-of-state CFOP and the CST used
                        // when no purchase rule is found.
                        CL_Tribut objTribut = new NG_Tribut().buscaTribut(Convert.ToInt32(txtNTributVend.Text.Replace(".", ",")), con);
                        if (objTribut != null)
                        {
                            // xBase, xAliqICM, xIsenta and xOutra start at 0 and stay 0 when the
                            // purchase rule lookup returns nothing.
                            double xOutra = 0;
                            double xIsenta = 0;
                            double xBase = 0;
                            double xAliqICM = 0;
                            double xVenda = 0;
                            double xAliqPis = 0;
                            double xVlrPis = 0;
                            double xAliqCof = 0;
                            double xVlrCof = 0;

                            // xCFOP is filled from the sale tribute further down and is then used
                            // to look up the CFOP group.
                            string xCFOP = "";

                            // xAlicst holds the CST that is saved to est_strib on the product, on
                            // both the insert and the update path.
                            string xAlicst = "";

                            // xTstrib starts as the situation code of the original line and is
                            // remapped by the company stock type before it is stored on the new
                            // movement.
                            string xTstrib = objMovest.mov_strib;
                            // The purchase tribute number comes from txtNTributCompra. When a rule
                            // is found, its s_st also goes to est_subtri; when none is found,
                            // est_subtri is saved empty.
                            CL_Stribest objStribest = new NG_Stribest().buscaStribest(Convert.ToInt32(txtNTributCompra.Text.Replace(".", ",")), objFornec.p_est, objEmpresa.emp_est, con);
                            // ICMS base, rate, exempt, other and CST come from the purchase
                            // tribute rule for the supplier-state and company-state pair. If no
                            // rule exists, only the CST is filled, taken from the sale tribute,
                            // and the values stay 0.
                            if (objStribest != null)
                            {
                                xBase = objStribest.s_base;
                                xAliqICM = objStribest.s_aliq;
                                xIsenta = objStribest.s_isent;
                                xOutra = objStribest.s_outra;
                                xAlicst = objStribest.s_cst;

                            }
                            else
                            {
                                xAlicst = objTribut.tri_strib;
                            }

                            // The CFOP comes from the sale tribute. The in-state code is used when
                            // company and supplier share a state, and the out-of-state code
                            // otherwise.
                            if (objEmpresa.emp_est == objFornec.p_est)
                            {
                                xCFOP = objTribut.tri_cfisc;
                            }
                            else
                            {
                                xCFOP = objTribut.tri_cfouf;
                            }
                            string xStipi = objTribut.tri_stipi;

                            // The first sale price on screen is the base for the PIS and COFINS
                            // values below. It is also written as mov_pvenda on both rewritten
                            // grid rows.
                            xVenda = Convert.ToDouble(txtVenda1.Text);

                            string xImune = objClasite.cf_incentr;
                            string xIsento = objClasite.cf_incentr;
                            xAliqPis = objClasite.cf_aliqpis;
                            xAliqCof = objClasite.cf_aliqcof;
                            string strPis = objClasite.cf_cstpise;
                            string strCof = objClasite.cf_cstpise;
                            // Both rates are set to 0 whenever cf_incentr is anything other than
                            // "S", so in that case the product is saved with zero PIS and COFINS
                            // rates.
                            if (xImune!="S")
                            {
                                xAliqPis = 0;
                                xAliqCof = 0;
                            }
                            // PIS and COFINS are percentages of the sale price. For example, 1.65%
                            // of 200.00 is 3.30.
                            xVlrPis = (xVenda * xAliqPis )/ 100;
                            xVlrCof = (xVenda * xAliqCof )/ 100;

                            if (objEmpresa.emp_tpest == "G")
                            {
                                // For company stock type "G", these simplified-regime situation
                                // codes are mapped to 40. Any other code is kept as it is. Other
                                // stock types always save 102.
                                if (xTstrib == "101" || xTstrib == "102" || xTstrib == "201" || xTstrib == "202" || xTstrib == "500" || xTstrib == "300" || xTstrib == "400" || xTstrib == "900")
                                {
                                    xTstrib = "40";
                                }
                            }
                            else
                            {
                                xTstrib = "102";
                            }

                            // The group is looked up by the CFOP chosen just above, so a supplier
                            // from another state leads to a lookup of the out-of-state code.
                            CL_Grupo objGrupo = new NG_Grupo().buscaGrupo(xCFOP, con);
                            // A missing CFOP group only shows a warning and the step continues.
                            // The new movement then carries a null group.
                            if (objGrupo == null)
                            {
                                MessageBox.Show("Não foi possível buscar os dados da CFOP: " + xCFOP, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            // xQtd is the line's quantity before any split, and it is the divisor
                            // for every proportional share. Unlike txtQtde it is not reduced here.
                            // After a first split of 4 from 10 units and a second split of 3, the
                            // second split still divides by 10, so the original row keeps 3 units
                            // and 30.00 of a 100.00 total.
                            double xQtd = Convert.ToDouble(txtQtdOriginal.Text);
                            // The new movement starts empty. Every field not set below keeps the
                            // value a new CL_Movest has.
                            CL_Movest objnewMovest = new CL_Movest();
                            // The quantity to move comes from the product returned by the dialog,
                            // not from a screen field.
                            objnewMovest.mov_qtdade = crudEst.est_qtde;
                            // Cost for the split part is the per-unit cost of the original line
                            // times the quantity moved out. For example, 4 units moved from a
                            // 10-unit line costing 2.50 each gives 10.00. xQtd is the original
                            // quantity and must not be zero.
                            double vTotCus = objnewMovest.mov_qtdade * (objMovest.mov_vcussd * xQtd) / xQtd;

                            // The quantity split off is taken away from the original line on
                            // screen. Entering 4 when the field shows 10 leaves 6. The remaining
                            // quantity is later written back to the grid row at index.
                            txtQtde.Text = (Convert.ToDouble(txtQtde.Text) - objnewMovest.mov_qtdade).ToString();

                            // The new row keeps the original line's date and movement type, so it
                            // stays part of the same entry.
                            objnewMovest.mov_data = objMovest.mov_data;
                            objnewMovest.mov_tipo = objMovest.mov_tipo;
                            objnewMovest.est = crudEst;
                            objnewMovest.grupo = objGrupo;
                            // Dividing the split cost by the split quantity gives back the
                            // original unit cost: 10.00 / 4 = 2.50 in the example above.
                            objnewMovest.mov_vcussd = vTotCus / objnewMovest.mov_qtdade;
                            objnewMovest.mov_valor = objMovest.mov_valor;
                            // The line total is split in proportion to quantity. A total of 100.00
                            // on 10 units, with 4 split off, gives 40.00 for the new row.
                            objnewMovest.mov_valor1 = (objMovest.mov_valor1 / xQtd) * objnewMovest.mov_qtdade;
                            objnewMovest.mov_cfisc = objMovest.mov_cfisc;
                            objnewMovest.est_cod = crudEst.est_cod;
                            objnewMovest.est_nome = crudEst.est_nome;
                            objnewMovest.est_nome2 = crudEst.est_nome2;
                            // The tax bases, rates and values from here on are read from the
                            // screen fields as shown. They are not recalculated for the smaller
                            // quantity. txtQtde has already been reduced at this point, so a field
                            // that fails to parse leaves it reduced with nothing saved.
                            objnewMovest.mov_base = Convert.ToDouble(txtBaseIcm.Text);
                            objnewMovest.mov_subtri = Convert.ToDouble(txtBaseIcmst.Text);
                            // Dots are removed from the CFOP text, so "5.102" is stored as "5102".
                            objnewMovest.mov_ntoper = txtCFOP.Text.Replace(".", "").Trim();
                            objnewMovest.mov_strib = xTstrib;
                            objnewMovest.mov_alicm = Convert.ToDouble(txtAliqIcm.Text);
                            objnewMovest.mov_imp = Convert.ToDouble(txtValorIcm.Text);
                            objnewMovest.mov_aliqst = Convert.ToDouble(txtAliqIcmSt.Text);
                            objnewMovest.mov_icmsub = Convert.ToDouble(txtValorIcmST.Text);
                            objnewMovest.mov_basei = Convert.ToDouble(txtBaseIPI.Text);
                            objnewMovest.mov_bcpis = Convert.ToDouble(txtBasePis.Text);
                            objnewMovest.mov_bccof = Convert.ToDouble(txtBaseCof.Text);
                            objnewMovest.mov_cstipi = txtCstIPI.Text.Trim();
                            objnewMovest.mov_stpis = txtCstPIS.Text.Trim();
                            objnewMovest.mov_stcof = txtCstCof.Text.Trim();
                            objnewMovest.mov_alipi = Convert.ToDouble(txtAliqIpi.Text);
                            objnewMovest.mov_alpis = Convert.ToDouble(txtAliqPis.Text);
                            objnewMovest.mov_alcof = Convert.ToDouble(txtAliqCof.Text);
                            objnewMovest.mov_pisret = Convert.ToDouble(txtValorPisSt.Text);
                            objnewMovest.mov_cofret = Convert.ToDouble(txtValorCofSt.Text);
                            // IPI is split in proportion to quantity in the same way. The other
                            // tax values are copied from the fields as they are.
                            objnewMovest.mov_ipi = (Convert.ToDouble(txtValorIpi.Text) / xQtd) * objnewMovest.mov_qtdade;
                            objnewMovest.mov_vlpis = Convert.ToDouble(txtValorPis.Text);
                            objnewMovest.mov_vlcof = Convert.ToDouble(txtValorCofins.Text);
                            objnewMovest.mov_outra = Convert.ToDouble(txtOutraIcm.Text);
                            objnewMovest.mov_isen = Convert.ToDouble(txtIsentIcm.Text);
                            objnewMovest.est_tpprod = txtTipo.Text;
                            objnewMovest.est_unid = txtUnid.Text.Trim();
                            // The order number in txtOC must parse as a whole number.
                            objnewMovest.mov_oc = Convert.ToInt32(txtOC.Text.Replace(".", ","));
                            // Supplier, note number, series, import date and document model are
                            // copied from the original line, so the new row belongs to the same
                            // invoice. Note number and series are replaced later by the values
                            // from the invoice header.
                            objnewMovest.mov_fornec = objMovest.mov_fornec;
                            objnewMovest.mov_nfisc = objMovest.mov_nfisc;
                            objnewMovest.mov_serie = objMovest.mov_serie;
                            objnewMovest.mov_dtdi = objMovest.mov_dtdi;
                            // The tank comes from the product returned by the dialog, not from the
                            // original line.
                            objnewMovest.mov_tanque = crudEst.est_tanque;
                            objnewMovest.mov_moddoc = objMovest.mov_moddoc;
                            objnewMovest.mov_vbruto = objMovest.mov_vbruto;
                            // Total cost is kept equal to quantity times unit cost, so both values
                            // stay in step with vTotCus.
                            objnewMovest.mov_totcus = objnewMovest.mov_qtdade * objnewMovest.mov_vcussd;

                            // This looks up whether the product code picked in the dialog already
                            // exists. Its result decides between editing an existing product and
                            // creating a new one.
                            CL_Est objEstPesq = new NG_Est().buscaProd(crudEst.est_cod, con);
                            // altera is a form field. Besides choosing insert or update here, it
                            // decides whether ckbSeparar keeps the add button visible on later
                            // clicks.
                            if (objEstPesq != null)
                            {
                                altera = 1;
                            }
                            else
                            {
                                altera = 0;
                            }

                            if (altera == 1)
                            {
                                objEstPesq = new NG_Est().buscaProd(crudEst.est_cod, con);
                                if (objEstPesq != null)
                                {
                                    // The code and name from the dialog are kept before crudEst is
                                    // replaced by the stored record, because the lines below put
                                    // them back on it.
                                    string cod = crudEst.est_cod;
                                    string nome = crudEst.est_nome;
                                    double pcven = crudEst.est_pcven;
                                    // When the product exists, the stored record is used as the
                                    // base. Only the code and name from the dialog and the screen
                                    // fields replace its values, so stored data the screen does
                                    // not show is kept.
                                    crudEst = new NG_Est().buscaProd(cod, con) ?? objEstPesq;
                                    crudEst.est_cod = cod;
                                    crudEst.est_nome = nome;
                                    // Group and subgroup numbers must parse as whole numbers.
                                    crudEst.est_ngrupo = Convert.ToInt32(txtNGrupo.Text.Replace(".", ","));
                                    crudEst.est_nsgrup = Convert.ToInt32(txtNSGrupo.Text.Replace(".", ","));
                                    crudEst.est_grupo = txtGrupo.Text.Trim();
                                    crudEst.est_sgrupo = txtSgrupo.Text.Trim();
                                    crudEst.est_local = txtLocal.Text.Trim();
                                    crudEst.est_lucro = Convert.ToDouble(txtLucro.Text);
                                    // Dots are removed from the tribute numbers before parsing, so
                                    // "1.002" becomes 1002.
                                    crudEst.est_tribut = Convert.ToInt32(txtNTributVend.Text.Replace(".", ""));
                                    crudEst.est_trbent = Convert.ToInt32(txtNTributCompra.Text.Replace(".", ""));
                                    crudEst.est_pcven = crudEst.est_pcven;
                                    // On this path the first sale price stays as stored; only
                                    // prices 2 to 4 and the net price come from the screen.
                                    crudEst.est_pcven2 = Convert.ToDouble(txtVenda2.Text);
                                    crudEst.est_pcven3 = Convert.ToDouble(txtVenda3.Text);
                                    crudEst.est_pcven4 = Convert.ToDouble(txtVenda4.Text);
                                    crudEst.est_vdanet = Convert.ToDouble(txtVdaNet.Text);
                                    crudEst.est_nome3 = txtNome3.Text.Trim();
                                    crudEst.est_nome4 = txtNome4.Text.Trim();
                                    crudEst.est_unid = txtUnid.Text.Trim();
                                    // The product is linked to the supplier of the invoice being
                                    // imported, replacing any supplier stored before.
                                    crudEst.est_fornec = objFornec.p_clicod;
                                    // The CST and the PIS and COFINS rates worked out above
                                    // replace the stored values.
                                    crudEst.est_strib = xAlicst;
                                    crudEst.est_pis = xAliqPis;
                                    crudEst.est_cofins = xAliqCof;
                                    crudEst.est_subtri = objStribest!=null?objStribest.s_st:"";
                                    crudEst.est_origem = txtOrigem.Text.Trim();
                                    crudEst.est_bloq = txtBloqEst.Text.Trim();
                                    crudEst.est_minimo = Convert.ToDouble(txtEstMin.Text);
                                    // The registration date is reset to the current time on every
                                    // save, including an update of an existing product.
                                    crudEst.est_cadast = DateTime.Now;
                                    crudEst.est_obs = txtObs.Text.Trim();
                                    // The NCM from the original line is set here so that the
                                    // comparison below with the stored NCM can ask the user which
                                    // one to keep.
                                    crudEst.est_cfisc = objMovest.mov_cfisc;
                                    // The new movement takes the product's group numbers and name,
                                    // so its grid row shows the same data as the saved product.
                                    objnewMovest.est_nsgrup = crudEst.est_nsgrup;
                                    objnewMovest.est_ngrupo = crudEst.est_ngrupo;
                                    objnewMovest.est_nome = crudEst.est_nome;

                                    // Each stock tax-substitution field is overwritten only when
                                    // the movement carries a non-zero value. Per-unit figures
                                    // divide by the split quantity, so that quantity must not be
                                    // zero.
                                    if (objnewMovest.mov_basest != 0)
                                    {
                                        crudEst.est_basest = objnewMovest.mov_basest;
                                        crudEst.est_ultest = objnewMovest.mov_basest / objnewMovest.mov_qtdade;
                                        crudEst.est_aliqst = objnewMovest.mov_aliqst;
                                        crudEst.est_dtuest = objnewMovest.mov_data.ToShortDateString();
                                    }
                                    if (objnewMovest.mov_icmsub != 0)
                                    {
                                        crudEst.est_ticmst = objnewMovest.mov_icmsub;
                                        crudEst.est_icmsst = objnewMovest.mov_icmsub / objnewMovest.mov_qtdade;
                                    }
                                    if (objnewMovest.mov_rdst != 0)
                                    {
                                        crudEst.est_bcst = objnewMovest.mov_bcst;
                                        crudEst.est_rdst = objnewMovest.mov_rdst;
                                    }
                                    if (objnewMovest.mov_mva != 0)
                                    {
                                        crudEst.est_mva = objnewMovest.mov_mva;
                                    }
                                    // When the XML or screen data differs from the stored product,
                                    // the user decides which one is kept. The movement then takes
                                    // whichever value was kept, so the product and the movement
                                    // agree.
                                    if (crudEst.est_origem != objEstPesq.est_origem)
                                    {
                                        DialogResult resposta = MessageBox.Show("Origem do cadastro diferente do XML.\nDeseja alterar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (resposta == DialogResult.No)
                                        {
                                            crudEst.est_origem = objEstPesq.est_origem;
                                        }
                                        objnewMovest.mov_origem = crudEst.est_origem;
                                    }
                                    if (crudEst.est_tribut != objEstPesq.est_tribut)
                                    {
                                        DialogResult resposta = MessageBox.Show("Tributação do cadastro diferente da alteração do produto.\nDeseja alterar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (resposta == DialogResult.No)
                                        {
                                            crudEst.est_tribut = objEstPesq.est_tribut;
                                        }
                                        objnewMovest.mov_tribut = crudEst.est_tribut;
                                    }
                                    if (crudEst.est_cfisc != objEstPesq.est_cfisc)
                                    {
                                        DialogResult resposta = MessageBox.Show("NCM do cadastro diferente do XML\nDeseja alterar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (resposta == DialogResult.No)
                                        {
                                            crudEst.est_cfisc = objEstPesq.est_cfisc;
                                        }
                                        objnewMovest.mov_cfisc = crudEst.est_cfisc;
                                    }
                                }
                            }
                            else
                            {
                                // A new product is built only from the dialog result and the
                                // screen fields, because there is no stored record to keep values
                                // from.
                                crudEst.est_ngrupo = Convert.ToInt32(txtNGrupo.Text.Replace(".", ","));
                                crudEst.est_nsgrup = Convert.ToInt32(txtNSGrupo.Text.Replace(".", ","));
                                crudEst.est_grupo = txtGrupo.Text.Trim();
                                crudEst.est_sgrupo = txtSgrupo.Text.Trim();
                                crudEst.est_local = txtLocal.Text.Trim();
                                crudEst.est_lucro = Convert.ToDouble(txtLucro.Text);
                                crudEst.est_tribut = Convert.ToInt32(txtNTributVend.Text.Replace(".", ""));
                                crudEst.est_trbent = Convert.ToInt32(txtNTributCompra.Text.Replace(".", ""));
                                // A new product takes its first sale price from txtVenda1, unlike
                                // the update path.
                                crudEst.est_pcven = Convert.ToDouble(txtVenda1.Text);
                                crudEst.est_pcven2 = Convert.ToDouble(txtVenda2.Text);
                                crudEst.est_pcven3 = Convert.ToDouble(txtVenda3.Text);
                                crudEst.est_pcven4 = Convert.ToDouble(txtVenda4.Text);
                                crudEst.est_vdanet = Convert.ToDouble(txtVdaNet.Text);
                                crudEst.est_nome3 = txtNome3.Text.Trim();
                                crudEst.est_nome4 = txtNome4.Text.Trim();
                                crudEst.est_unid = txtUnid.Text.Trim();
                                crudEst.est_fornec = objFornec.p_clicod;
                                crudEst.est_strib = xAlicst;
                                crudEst.est_pis = xAliqPis;
                                crudEst.est_cofins = xAliqCof;
                                crudEst.est_subtri = objStribest != null ? objStribest.s_st : "";
                                crudEst.est_origem = txtOrigem.Text.Trim();
                                crudEst.est_bloq = txtBloqEst.Text.Trim();
                                crudEst.est_minimo = Convert.ToDouble(txtEstMin.Text);
                                crudEst.est_cadast = DateTime.Now;
                                crudEst.est_obs = txtObs.Text.Trim();
                                crudEst.est_cfisc = objMovest.mov_cfisc;
                                // Here the movement NCM is set directly from the original line,
                                // because there is no stored NCM to compare it with.
                                objnewMovest.mov_cfisc = objMovest.mov_cfisc;
                                objnewMovest.est_nsgrup = crudEst.est_nsgrup;
                                objnewMovest.est_ngrupo = crudEst.est_ngrupo;
                                objnewMovest.est_nome = crudEst.est_nome;

                                // The same non-zero rules for the tax-substitution fields apply as
                                // on the update path.
                                if (objnewMovest.mov_basest != 0)
                                {
                                    crudEst.est_basest = objnewMovest.mov_basest;
                                    crudEst.est_ultest = objnewMovest.mov_basest / objnewMovest.mov_qtdade;
                                    crudEst.est_aliqst = objnewMovest.mov_aliqst;
                                    crudEst.est_dtuest = objnewMovest.mov_data.ToShortDateString();
                                }
                                if (objnewMovest.mov_icmsub != 0)
                                {
                                    crudEst.est_ticmst = objnewMovest.mov_icmsub;
                                    crudEst.est_icmsst = objnewMovest.mov_icmsub / objnewMovest.mov_qtdade;
                                }
                                if (objnewMovest.mov_rdst != 0)
                                {
                                    crudEst.est_bcst = objnewMovest.mov_bcst;
                                    crudEst.est_rdst = objnewMovest.mov_rdst;
                                }
                                if (objnewMovest.mov_mva != 0)
                                {
                                    crudEst.est_mva = objnewMovest.mov_mva;
                                }
                            }

                            // For this emitter, a newly created product is checked before it is
                            // saved. Existing products skip the check.
                            if (objEmpresa.emp_emissor == "EXCLUSIVE")
                            {
                                if (altera == 0)
                                {
                                    // confereProduto receives the product before cadEst runs, so
                                    // anything it sets on crudEst is part of the insert.
                                    confereProduto(crudEst);
                                }
                            }
                            // strEst stays empty, so no counter statement goes to cadEst, unless
                            // the chosen code matches the next item number.
                            string strEst = "";
                            // When the code chosen in the dialog equals the company's next item
                            // number, the counter update is passed to cadEst so it is saved with
                            // the product. The in-memory counter moves forward at once so the next
                            // split does not offer the same code again.
                            if (crudEst.est_cod == objEmpresa.emp_prxite.ToString().Trim())
                            {
                                strEst = "UPDATE empresa SET emp_prxite=emp_prxite + 1";
                                objEmpresa.emp_prxite += 1;
                            }


                            string strRetorno = "";
                            // altera decides between insert and update. It is 0 only when
                            // buscaProd found no product with this code.
                            if (altera == 0)
                            {
                                // Both calls report success with "OK". Any other returned text is
                                // shown to the user as the error.
                                strRetorno = NG_Est.cadEst(crudEst, strEst, con);
                            }
                            else
                            {
                                strRetorno = NG_Est.alteraEst(crudEst, con);
                            }
                            // The steps run in order: product, import history, then the supplier
                            // code link. Each step runs only if the one before returned "OK". The
                            // new row has already been added to objListMovest before the history
                            // is written, so it stays in the list even if a later step fails.
                            if (strRetorno == "OK")
                            {
                                // The history record ties the product code and names to the XML
                                // item number, note, series and supplier, together with the split
                                // quantity and unit cost.
                                CL_Mv crudMv = new CL_Mv();
                                this.objListMovest.Add(objnewMovest);

                                // Code and names come from crudEst. On the update path that is the
                                // stored record carrying the dialog's code and name.
                                crudMv.est_cod = crudEst.est_cod;
                                crudMv.est_nome = crudEst.est_nome;
                                crudMv.est_nome2 = crudEst.est_nome2;
                                crudMv.est_nome3 = crudEst.est_nome3;
                                crudMv.est_nome4 = crudEst.est_nome4;
                                crudMv.est_ngrupo = crudEst.est_ngrupo;
                                crudMv.est_nsgrup = crudEst.est_nsgrup;
                                crudMv.mov_nitem = objnewMovest.mov_nitemxml;
                                crudMv.mov_nfisc = objnewMovest.mov_nfisc;
                                crudMv.mov_serie = objnewMovest.mov_serie;
                                crudMv.mov_fornec = objnewMovest.mov_fornec;
                                crudMv.mov_qtdade = objnewMovest.mov_qtdade;
                                crudMv.mov_vcussd = objnewMovest.mov_vcussd;
                                strRetorno = NG_Mv.gravaMv(crudMv, 0, con);
                                if (strRetorno == "OK")
                                {
                                    // These two emitters do not use the supplier code link, so
                                    // that step is treated as successful.
                                    if (objEmpresa.emp_emissor != "PIRAMIDE" && objEmpresa.emp_emissor != "MERCATTO")
                                    {
                                        // The link is saved with txtCodAnt, txtEstCod, the
                                        // supplier code and the product name passed twice.
                                        strRetorno = NG_ProdFornec.gravaProd(txtCodAnt.Text.Trim(), txtEstCod.Text, objFornec.p_clicod, crudEst.est_nome, crudEst.est_nome, con);
                                    }
                                    else
                                    {
                                        strRetorno = "OK";
                                    }
                                    if (strRetorno == "OK")
                                    {
                                        int cont = 0;
                                        // The original line at index gets the remaining quantity
                                        // from txtQtde. Its total is rescaled from the original
                                        // value, so 6 of 10 units at 100.00 gives 60.00. The other
                                        // and accounting values follow that total.
                                        foreach (CL_Movest item in this.objListMovest)
                                        {
                                            // index is the grid position of the line being split.
                                            // The loop stops at that position, so when index is
                                            // past the end of the list, no row is rewritten.
                                            if (index == cont)
                                            {
                                                item.est_cod = txtEstCod.Text.Trim();
                                                item.est_nome = txtNome.Text.Trim();
                                                item.est_nome2 = txtNome2.Text.Trim();
                                                item.est_nome3 = txtNome3.Text.Trim();
                                                item.est_nome4 = txtNome4.Text.Trim();
                                                // The original row's tax fields are copied back from
                                                // objMovest and not from the screen fields, so the
                                                // screen values go only to the new row.
                                                item.mov_base = objMovest.mov_base;
                                                item.mov_subtri = objMovest.mov_subtri;
                                                item.mov_ntoper = objMovest.mov_ntoper;
                                                item.mov_strib = objMovest.mov_strib;
                                                item.mov_alicm = objMovest.mov_alicm;
                                                item.mov_imp = objMovest.mov_imp;
                                                item.mov_aliqst = objMovest.mov_aliqst;
                                                item.mov_icmsub = objMovest.mov_icmsub;
                                                item.mov_basei = objMovest.mov_basei;
                                                item.mov_bcpis = objMovest.mov_bcpis;
                                                item.mov_bccof = objMovest.mov_bccof;
                                                item.mov_cstipi = objMovest.mov_cstipi;
                                                item.mov_stpis = objMovest.mov_stpis;
                                                item.mov_stcof = objMovest.mov_stcof;
                                                item.mov_alipi = objMovest.mov_alipi;
                                                item.mov_alpis = objMovest.mov_alpis;
                                                item.mov_alcof = objMovest.mov_alcof;
                                                item.mov_pisret = objMovest.mov_pisret;
                                                item.mov_cofret = objMovest.mov_cofret;
                                                item.mov_ipi = objMovest.mov_ipi;
                                                item.mov_vlpis = objMovest.mov_vlpis;
                                                item.mov_vlcof = objMovest.mov_vlcof;
                                                item.mov_outra = objMovest.mov_outra;
                                                item.mov_isen = objMovest.mov_isen;
                                                item.mov_pedido = objMovest.mov_pedido;
                                                item.est_cod = objMovest.est_cod;
                                                item.mov_vcussd = objMovest.mov_vcussd;
                                                // txtQtde already holds the remaining quantity after
                                                // the subtraction earlier in this handler.
                                                item.mov_qtdade = Convert.ToDouble(txtQtde.Text);
                                                item.mov_valor1 = item.mov_qtdade * Convert.ToDouble(txtVlrOriginal.Text) / xQtd;
                                                item.est_ngrupo = objMovest.est_ngrupo;
                                                item.est_nome = objMovest.est_nome;
                                                item.est_nome2 = objMovest.est_nome2;
                                                item.est_nome3 = objMovest.est_nome3;
                                                item.est_nome4 = objMovest.est_nome4;
                                                item.est_nsgrup = objMovest.est_nsgrup;
                                                item.est_unid = objMovest.est_unid;
                                                item.mov_cfisc = objMovest.mov_cfisc;
                                                // The account of the original row is taken from
                                                // objMovest.
                                                item.mov_conta = objMovest.mov_conta;
                                                item.mov_pvenda = Convert.ToDouble(txtVenda1.Text);
                                                // mov_outra, mov_outrai and mov_contab all follow
                                                // the rescaled total, replacing the mov_outra copied
                                                // a few lines above.
                                                item.mov_outra = item.mov_valor1;
                                                item.mov_outrai = item.mov_valor1;
                                                item.mov_contab = item.mov_valor1;
                                                // Address and city come from the supplier record.
                                                item.mov_ende = objFornec.p_ende;
                                                item.mov_cida = objFornec.p_cida;
                                                break;
                                            }
                                            cont++;
                                        }

                                        // The row just added is the last one in the list, and it
                                        // receives the tax values worked out for the split.
                                        int cont2 = this.objListMovest.Count - 1;
                                        int cont3 = 0;
                                        // Because the new movement was added at the end, this item
                                        // is objnewMovest itself. Assignments that read
                                        // objnewMovest leave the value as it is, while those that
                                        // read objMovest, objFornec, objMovnf or the screen change
                                        // it.
                                        foreach (CL_Movest item in this.objListMovest)
                                        {
                                            if (cont2 == cont3)
                                            {
                                                item.mov_base = objnewMovest.mov_base;
                                                item.mov_subtri = objnewMovest.mov_subtri;
                                                item.mov_ntoper = objnewMovest.mov_ntoper;
                                                item.mov_strib = objnewMovest.mov_strib;
                                                item.mov_alicm = objnewMovest.mov_alicm;
                                                item.mov_imp = objnewMovest.mov_imp;
                                                item.mov_aliqst = objnewMovest.mov_aliqst;
                                                item.mov_icmsub = objnewMovest.mov_icmsub;
                                                item.mov_basei = objnewMovest.mov_basei;
                                                item.mov_bcpis = objnewMovest.mov_bcpis;
                                                item.mov_bccof = objnewMovest.mov_bccof;
                                                item.mov_cstipi = objnewMovest.mov_cstipi;
                                                item.mov_stpis = objnewMovest.mov_stpis;
                                                item.mov_stcof = objnewMovest.mov_stcof;
                                                item.mov_alipi = objnewMovest.mov_alipi;
                                                item.mov_alpis = objnewMovest.mov_alpis;
                                                item.mov_alcof = objnewMovest.mov_alcof;
                                                item.mov_pisret = objnewMovest.mov_pisret;
                                                item.mov_cofret = objnewMovest.mov_cofret;
                                                item.mov_ipi = objnewMovest.mov_ipi;
                                                item.mov_vlpis = objnewMovest.mov_vlpis;
                                                item.mov_vlcof = objnewMovest.mov_vlcof;
                                                item.mov_outra = objnewMovest.mov_outra;
                                                item.mov_isen = objnewMovest.mov_isen;
                                                item.mov_pedido = objnewMovest.mov_pedido;
                                                // mov_valor and mov_valor1 are rebuilt from unit
                                                // cost and quantity. With a unit cost of 2.50 and 4
                                                // units, mov_valor1 is 10.00.
                                                item.mov_valor = item.mov_vcussd;
                                                item.mov_valor1 = item.mov_vcussd * item.mov_qtdade;
                                                item.est_cod = objnewMovest.est_cod;
                                                item.est_ngrupo = objnewMovest.est_ngrupo;
                                                item.est_nome = objnewMovest.est_nome;
                                                item.est_nome2 = objnewMovest.est_nome2;
                                                item.est_nome3 = objnewMovest.est_nome3;
                                                item.est_nome4 = objnewMovest.est_nome4;
                                                item.est_nsgrup = objnewMovest.est_nsgrup;
                                                item.est_unid = objnewMovest.est_unid;
                                                item.mov_cfisc = objMovest.mov_cfisc;
                                                item.mov_conta = objnewMovest.mov_conta;
                                                item.mov_pvenda = Convert.ToDouble(txtVenda1.Text);
                                                // The supplier code on the row is the code of the
                                                // current supplier record.
                                                item.mov_fornec = objFornec.p_clicod;
                                                // The invoice number, series and date come from the
                                                // invoice header, which the totals screen can
                                                // change, and not from the XML line.
                                                item.mov_nfisc = objMovnf.nf_nota;//utilizar nota digitado
                                                item.mov_serie = objMovnf.nf_serie;
                                                // p_cgc, p_iest and p_nome of the supplier are
                                                // copied onto the row, together with the address and
                                                // city below.
                                                item.mov_cgc = objFornec.p_cgc;
                                                item.mov_iest = objFornec.p_iest;
                                                item.mov_clnome = objFornec.p_nome;
                                                item.mov_mvesto = objMovest.mov_mvesto;
                                                item.mov_origem = objMovest.mov_origem;
                                                // The row is marked with mov_impxml "S".
                                                item.mov_impxml = "S";
                                                item.mov_medic = objMovest.mov_medic;
                                                // The control key joins note, series, supplier, the
                                                // original line's product code and the note date,
                                                // with hyphens between them.
                                                item.mov_ctrreg = objMovnf.nf_nota + "-" + objMovnf.nf_serie + "-" + objFornec.p_clicod + "-" + objMovest.est_cod + "-" + objMovnf.nf_data;
                                                // mov_dthora is the current time as text, formatted
                                                // by the current culture.
                                                item.mov_dthora = DateTime.Now.ToString();
                                                item.mov_outra = item.mov_valor1;
                                                item.mov_outrai = item.mov_valor1;
                                                item.mov_contab = item.mov_valor1;
                                                item.mov_ende = objFornec.p_ende;
                                                item.mov_cida = objFornec.p_cida;
                                                break;
                                            }
                                            cont3++;
                                        }
                                        // The grid source is cleared before it is set again,
                                        // because setting the same list reference does not refresh
                                        // the rows.
                                        this.gvMovest.DataSource = null;
                                        this.gvMovest.DataSource = this.objListMovest;

                                        // After a split succeeds, the screen counts as having a
                                        // registered source product, which keeps the split
                                        // checkbox usable.
                                        altera = 1;
                                    }
                                    else
                                    {
                                        // At this point the product and the history are already
                                        // saved and the new row is in the list, but neither grid
                                        // row has been rewritten and the grid is not rebound.
                                        MessageBox.Show("Não foi possível cadastrar o prodfornec, erro: " + strRetorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // The product is saved and the new row is in the list, but no
                                    // history record is written and the grid is not refreshed.
                                    MessageBox.Show("Não foi possível cadastrar o histórico de importação MV, erro: " + strRetorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                            }
                            else
                            {
                                if (altera == 0)
                                {
                                    // This rolls back the in-memory counter after a failed insert,
                                    // so the next attempt offers the same code again.
                                    objEmpresa.emp_prxite -= 1;
                                }
                                // Nothing for this split was saved, but txtQtde stays reduced by
                                // the split quantity.
                                MessageBox.Show("Não foi possível cadastrar o produto, erro: " + strRetorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        else
                        {
                            // This branch leaves the database and the list unchanged.
                            MessageBox.Show("Não foi possível buscar os dados da tributação", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // If there is no NCM record, nothing is saved. The user may register the
                        // NCM, then must press the button again.
                        DialogResult resposta = MessageBox.Show("NCM não cadastrada. Deseja cadastrar", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (resposta == DialogResult.Yes)
                        {
                            // The NCM form opens with the line's NCM code. When it closes, the
                            // handler ends without running the split.
                            Cad_NCM frm_NCM = new Cad_NCM(con, null);
                            frm_NCM.ShowDialog(objMovest.mov_cfisc, con);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every error is logged through the connection and shown in full. The grid and
                // product state may already be partly changed at this point.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Toggling ckbSeparar shows or hides btnAddProd, which starts a split.
        /// </summary>
        private void ckbSeparar_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbSeparar.Checked == true)
            {
                // Splitting needs the source product to be registered first. Otherwise the box is
                // unchecked again and the add button stays hidden.
                if (altera == 1)
                    this.btnAddProd.Visible = true;
                else
                {
                    MessageBox.Show("Cadastrar produto de origem antes de realizar separação", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setting Checked back to false raises CheckedChanged again. That second call
                    // takes the else branch and hides the button.
                    ckbSeparar.Checked = false;
                }
            }
            else
                this.btnAddProd.Visible = false;
        }

        private void btnTotais_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the connection and the current header. Its movnf is read
                // unconditionally after the dialog closes, whichever way the user closed it.
                Frm_AlteraTotais frm = new Frm_AlteraTotais(con, objMovnf);
                frm.ShowDialog();

                // The header edited in the dialog replaces objMovnf. Later split rows read note,
                // series and date from it.
                objMovnf = frm.movnf;


            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user pick the debit account in the account search and fills in its code and
        /// name.
        /// </summary>
        private void btnDeb_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Conctb crudConctb = new CL_Conctb();
                // The search form returns the chosen account through its conctb property after
                // ShowDialog.
                BRISATEC.PESQUISAS.Frm_PesqConctb frm = new BRISATEC.PESQUISAS.Frm_PesqConctb(con);
                frm.ShowDialog();

                crudConctb = frm.conctb;

                // Closing the search without a choice clears both the account code and its name.
                if (crudConctb != null)
                {
                    txtctadeb.Text = crudConctb.con_cod;
                    txtctadebnome.Text = crudConctb.con_nome.ToString();
                }
                else
                {
                    txtctadeb.Text = "";
                    txtctadebnome.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same flow as the debit button, for txtctacre and txtctacrenome. Closing the
        /// search without a choice clears both fields.
        /// </summary>
        private void btnCred_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Conctb crudConctb = new CL_Conctb();
                BRISATEC.PESQUISAS.Frm_PesqConctb frm = new BRISATEC.PESQUISAS.Frm_PesqConctb(con);
                frm.ShowDialog();

                crudConctb = frm.conctb;

                if (crudConctb != null)
                {
                    txtctacre.Text = crudConctb.con_cod;
                    txtctacrenome.Text = crudConctb.con_nome.ToString();
                }
                else
                {
                    txtctacre.Text = "";
                    txtctacrenome.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs each time focus leaves the debit code field, and looks up the account name in the
        /// database when the field is not empty.
        /// </summary>
        private void txtctadeb_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty code, or a code that is not found, clears the name so a stale name is
                // never left next to a different code.
                if (txtctadeb.Text != "")
                {
                    // The code is passed exactly as typed, without trimming, with an empty string
                    // as the second argument.
                    CL_Conctb crudConctb = new NG_Conctb().buscaConctb(txtctadeb.Text, "", con);
                    if(crudConctb != null)
                    {
                        txtctadebnome.Text = crudConctb.con_nome.ToString();
                    }
                    else
                    {
                        txtctadebnome.Text = "";
                    }
                }
                else
                {
                    txtctadebnome.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}
