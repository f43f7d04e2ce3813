/*
 * Turns a loaded order (objPedido and its items in objListPedidos) into an invoice header held in
 * objMovnf and a list of stock movements in objListMovest, and resets the form for the next order.
 * ConvertPedido first fills the header, then looks up product, NCM, tax and ICMS parameters for
 * each item. It builds one movement per item and adds that item's rounded values into the header
 * totals. It also appends firearm registration and authorization text to the registros and
 * autorizacao fields, which keep growing until preparaNovo clears them. The grava field ends true
 * only if no item failed, so callers should check it after conversion.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    public partial class Frm_EncerraPedido : Form
    {
        /// <summary>
        /// Header fields are filled before the item loop, so the per-item totals are added on top
        /// of whatever objMovnf.convertePedido set.
        /// </summary>
        private void ConvertPedido()
        {
            try
            {
                objMovnf.convertePedido(objPedido, objEmpresa, objParticip, objCondic, objDalbetor.u_email);
                // A carrier is attached only when the order has a positive carrier code. Its tax
                // ID, state registration and address are then copied from its participant record.
                if (objPedido.p_codtrans > 0)
                {
                    objMovnf.nf_trcod = objPedido.p_codtrans;
                    CL_Particip objTran = new NG_Particip().buscaParticip(objPedido.p_codtrans.ToString(), con);
                    if (objTran != null)
                    {
                        objMovnf.nf_trcgc = objTran.p_cgc;
                        objMovnf.nf_triest = objTran.p_iest;
                        objMovnf.nf_trend = objTran.p_ende;

                    }
                    else
                    {
                        // A missing carrier record only warns the user. It does not clear grava,
                        // so the conversion can still be saved.
                        MessageBox.Show("Erro ao buscar os dados da transportadora", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                // A fresh list is created on every call, so movements from an earlier attempt are
                // dropped.
                objListMovest = new List<CL_Movest>();

                CL_Movest objMov = null;
                CL_Est objEst = null;
                CL_Tribut objTrib = null;
                CL_Stribest objSTribest = null;
                CL_Clasite objClasite = null;

                // Freight and extra expenses are split evenly across the items and passed to each
                // movement. For example, freight of 30 over 3 items gives 10 per item.
                double frete = objPedido.p_frete / objListPedidos.Count;
                double desace = objPedido.p_desace / objListPedidos.Count;
                // Set once before the loop. Any failed item sets it to false, and later items are
                // still processed and still show their own messages.
                grava = true;
                foreach (CL_Pedidos objItem in objListPedidos)
                {
                    // An item passes if it has its own authorization or if the order's first
                    // observation is filled in. Either one is enough.
                    if ((objItem.ped_autori != null && objItem.ped_autori != "") || (objPedido.p_obped1 != null && objPedido.p_obped1 != ""))
                    {
                        objMov = new CL_Movest();
                        // Each lookup depends on the one before it. The product must exist before
                        // its NCM class is read, the tax code before its state parameters, and all
                        // four before the movement is built.
                        objEst = new NG_Est().buscaProd(objItem.est_cod, con);
                        if (objEst != null)
                        {
                            objClasite = new NG_Clasite().buscaClasite(objItem.ped_cfisc, con);
                            if (objClasite != null)
                            {
                                objTrib = new NG_Tribut().buscaTribut(objItem.ped_tribut, con);
                                if (objTrib != null)
                                {
                                    // The ICMS parameter is keyed by the tax code plus the
                                    // company's state and the participant's state. The same
                                    // product can therefore fail for a customer in another state.
                                    objSTribest = new NG_Stribest().buscaStribest(objTrib.tri_cod, objEmpresa.emp_est, objParticip.p_est, con);
                                    if (objSTribest != null)
                                    {
                                        objMov.convertePedido(objEst, objClasite, objTrib, objSTribest, objItem, objPedido, objMovnf, objCondic, objParticip, objEmpresa, objDalbetor.u_email, frete, desace, "S");
                                        // A registration is added only once. It is skipped when
                                        // its text already appears anywhere in registros, or when
                                        // the movement has none.
                                        if (objMov.mov_rgarma != "" && !registros.Contains(objMov.mov_rgarma))
                                        {
                                            CL_Arma objArma = new NG_Arma().buscaArma(objMov.mov_rgarma, con);
                                            if (objArma != null)
                                            {
                                                // The first entry has no leading comma. Later ones
                                                // start with ", ". For example, R1 then R2 gives
                                                // "REGISTRO: R1, … , REGISTRO: R2, …".
                                                registros += ((registros == "") ? "REGISTRO: " + objMov.mov_rgarma + ", ORGÃO EXPEDIDOR: " + objArma.a_orgexp + ", DATA VALIDADE: " + objArma.a_validade.ToString() : ", REGISTRO: " + objMov.mov_rgarma + ", ORGÃO EXPEDIDOR: " + objArma.a_orgexp + ", DATA VALIDADE:" + objArma.a_validade.ToString());
                                                // The CR is appended only when the firearm record
                                                // has a non-empty one.
                                                if (objArma.a_cr != "")
                                                {
                                                    registros += ", CR: " + objArma.a_cr;
                                                }
                                            }
                                            else
                                            {
                                                // If no firearm record is found, only the bare
                                                // registration number is appended, with the same
                                                // comma rule.
                                                registros += ((registros == "") ? objMov.mov_rgarma : ", " + objMov.mov_rgarma);
                                            }

                                        }
                                        // Runs for every converted item, so the order observation
                                        // is repeated per item. Control values A and B with
                                        // observation X give "A, X, B, X".
                                        autorizacao += ((autorizacao == "") ? objMov.mov_ctrreg + ", " + objPedido.p_obped1 : ", " + objMov.mov_ctrreg + ", " + objPedido.p_obped1);


                                        // The product total comes from the raw quantity times
                                        // price, rounded to 2 places, not from the movement's
                                        // computed values. For example, 3 × 1.335 = 4.005 becomes
                                        // 4.0 in binary floating point, or 4.01 if the product is
                                        // stored as 4.005.
                                        objMovnf.nf_totiten += Math.Round(objItem.ped_qtdade * objItem.ped_preco, 2);
                                        // An item counts as a service only when it carries ISSQN.
                                        // In that case its mov_valor1 is added to both the service
                                        // total and, below, the ISS base, on the same condition.
                                        objMovnf.nf_totserv += objMov.mov_vlissq != 0 ? objMov.mov_valor1 : 0;
                                        // Each item's tax values are rounded to 2 places before
                                        // being summed. The header totals are therefore sums of
                                        // rounded values, not a rounded sum.
                                        objMovnf.nf_baseicm += Math.Round(objMov.mov_base, 2);
                                        objMovnf.nf_toticm += Math.Round(objMov.mov_imp, 2);
                                        objMovnf.nf_totipi += Math.Round(objMov.mov_ipi, 2);
                                        objMovnf.nf_totcom += Math.Round(objMov.mov_comis, 2);
                                        objMovnf.nf_totdesc += Math.Round(objMov.mov_vldesc, 2);
                                        objMovnf.nf_subtri += Math.Round(objMov.mov_subtri, 2);
                                        objMovnf.nf_icmsub += Math.Round(objMov.mov_icmsub, 2);
                                        objMovnf.nf_totpis += Math.Round(objMov.mov_vlpis, 2);
                                        objMovnf.nf_totcof += Math.Round(objMov.mov_vlcof, 2);
                                        objMovnf.nf_totissq += Math.Round(objMov.mov_vlissq, 2);
                                        objMovnf.nf_baseiss += objMov.mov_vlissq != 0 ? objMov.mov_valor1 : 0;
                                        // The ISS rate is kept as a single rate, taken from the
                                        // items that carry one. With two items at 5, nf_aliqiss
                                        // stays 5.
                                        objMovnf.nf_aliqiss = objTrib.tri_pcissq != 0 ? Math.Round(objTrib.tri_pcissq, 2) : objMovnf.nf_aliqiss;
                                        // Each item's own ST value is added to nf_totnota. With
                                        // item ST values of 10 and 20, nf_icmsub becomes 30 and
                                        // nf_totnota gains 10 + 20 = 30.
                                        objMovnf.nf_totnota += Math.Round(objMov.mov_icmsub, 2);
                                        // Only fully converted items reach the list. A failed item
                                        // leaves a gap, which grava being false reports.
                                        objListMovest.Add(objMov);

                                    }
                                    else
                                    {
                                        // Each failure branch names the product code and name so
                                        // the user can tell which lookup failed.
                                        grava = false;
                                        MessageBox.Show("Não foi possível buscar os dados do parâmetro do icm do produto: " + objItem.est_cod + " - " + objItem.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                                else
                                {
                                    grava = false;
                                    MessageBox.Show("Não foi possível buscar os dados da tributação do produto: " + objItem.est_cod + " - " + objItem.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                grava = false;
                                MessageBox.Show("Não foi possível buscar os dados da NCM do produto: " + objItem.est_cod + " - " + objItem.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        }
                        else
                        {
                            grava = false;
                            MessageBox.Show("Não foi possível buscar os dados do produto: " + objItem.est_cod + " - " + objItem.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        // This branch alone also zeroes the order's invoice number, besides
                        // clearing grava.
                        MessageBox.Show("Você deve informar a autorização do item: " + objItem.est_cod, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        objPedido.p_nota = 0;
                        grava = false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged through the shared connection before being shown. Movements
                // already added stay in objListMovest.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Puts the form back in its empty state: every field is reset, the payment, totals and
        /// installment panels are hidden, and the order-related state is released.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                txtPedido.Text = "0";
                txtParticip.Text = "";

                // The 24 installment rows (term, date, value) are cleared as a set. Terms and
                // values go to "0" and dates to empty.
                txtPrazo1.Text = "0";
                txtPrazo2.Text = "0";
                txtPrazo3.Text = "0";
                txtPrazo4.Text = "0";
                txtPrazo5.Text = "0";
                txtPrazo6.Text = "0";
                txtPrazo7.Text = "0";
                txtPrazo8.Text = "0";
                txtPrazo9.Text = "0";
                txtPrazo10.Text = "0";
                txtPrazo11.Text = "0";
                txtPrazo12.Text = "0";
                txtPrazo13.Text = "0";
                txtPrazo14.Text = "0";
                txtPrazo15.Text = "0";
                txtPrazo16.Text = "0";
                txtPrazo17.Text = "0";
                txtPrazo18.Text = "0";
                txtPrazo19.Text = "0";
                txtPrazo20.Text = "0";
                txtPrazo21.Text = "0";
                txtPrazo22.Text = "0";
                txtPrazo23.Text = "0";
                txtPrazo24.Text = "0";
                txtDt1.Text = "";
                txtDt2.Text = "";
                txtDt3.Text = "";
                txtDt4.Text = "";
                txtDt5.Text = "";
                txtDt6.Text = "";
                txtDt7.Text = "";
                txtDt8.Text = "";
                txtDt9.Text = "";
                txtDt10.Text = "";
                txtDt11.Text = "";
                txtDt12.Text = "";
                txtDt13.Text = "";
                txtDt14.Text = "";
                txtDt15.Text = "";
                txtDt16.Text = "";
                txtDt17.Text = "";
                txtDt18.Text = "";
                txtDt19.Text = "";
                txtDt20.Text = "";
                txtDt21.Text = "";
                txtDt22.Text = "";
                txtDt23.Text = "";
                txtDt24.Text = "";
                txtValor1.Text = "0";
                txtValor2.Text = "0";
                txtValor3.Text = "0";
                txtValor4.Text = "0";
                txtValor5.Text = "0";
                txtValor6.Text = "0";
                txtValor7.Text = "0";
                txtValor8.Text = "0";
                txtValor9.Text = "0";
                txtValor10.Text = "0";
                txtValor11.Text = "0";
                txtValor12.Text = "0";
                txtValor13.Text = "0";
                txtValor14.Text = "0";
                txtValor15.Text = "0";
                txtValor16.Text = "0";
                txtValor17.Text = "0";
                txtValor18.Text = "0";
                txtValor19.Text = "0";
                txtValor20.Text = "0";
                txtValor21.Text = "0";
                txtValor22.Text = "0";
                txtValor23.Text = "0";
                txtValor24.Text = "0";

                // Every money field is reset to "0" rather than left empty.
                txtIPI.Text = "0";
                txtDeposito.Text = "0";
                TxtFrete.Text = "0";
                txtEntrada.Text = "0";
                txtTotalPedido.Text = "0";
                txtST.Text = "0";
                txtSeguro.Text = "0";
                txtDespesa.Text = "0";
                txtDesconto.Text = "0";
                txtProd.Text = "0";
                txtValorReceber.Text = "0";
                txtEntradaPgto.Text = "0";
                txtCheque.Text = "0";
                txtCartao.Text = "0";
                txtValorPago.Text = "0";
                txtTroco.Text = "0";
                txtEncerra.Text = "";
                txtObs.Text = "";

                // The installment counter goes back to zero along with the cleared rows.
                dupl = 0;
                // Panels and action buttons stay hidden or disabled until a new order is loaded
                // and enables them.
                gbPgto.Visible = false;
                gbTotais.Visible = false;
                gbPrazos.Visible = false;
                btnBaixa.Enabled = false;
                btnBloq.Enabled = false;
                btnEncerrar.Enabled = false;
                gvProdutos.Enabled = false;
                lbEncerramento.Visible = false;
                txtEncerra.Visible = false;
                // Clearing these references means ConvertPedido needs a newly loaded order, items,
                // payment terms and participant before it can run again.
                objListMovest = null;
                objPedido = null;
                // These two strings accumulate across conversions. This is the only place shown
                // where they are emptied, so skipping it would carry an earlier order's text into
                // the next one.
                autorizacao = "";
                registros = "";
                objPedido = null;
                objCondic = null;
                objParticip = null;
                objListPedidos = null;

                // Unbinding the grid drops the rows of the previous order's items.
                gvProdutos.DataSource = null;

            }
            catch (Exception ex)
            {
                // Same handling as in ConvertPedido: the error is logged first, then shown in full
                // to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
