/*
 * Builds and dispatches return invoices, loads saved pre-notes into payment finalisation, resolves
 * delivery and pickup participants from typed text, and loads a sales order when its field loses
 * focus. devolver walks objListNotasRef, scales each returned item to the quantity being returned,
 * resolves its taxation through NG_Tribut and NG_Stribest, adds its values to the note header and
 * hands note and items to emite_NFeTransp. These methods share form fields: the connection con,
 * the note numbering (nota, serie, tipo, moddoc), objEmpresa, objParticip, objCondic, and
 * objListMovest, which is replaced on each return or pre-note load. The participant Leave handlers
 * try a direct lookup, then two list searches, then a picker dialog, and their Enter handlers swap
 * the display text back to the bare code.
 */
using CLASSE;
using BRISATEC.AUTENTICACAO;
using BRISATEC.FISCAIS;
using BRISATEC.FORMULARIOS;
using BRISATEC.PESQUISAS;
using BRISATEC.SUPORTE;
using NEGOCIO;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FontAwesome.Sharp;
using System.Data.SqlClient;
using System.Xml.Serialization;
using RestSharp;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using BRISATEC.PESQUISAS.PRODUTO;
using BRISATEC.PESQUISAS.CLIENTE_FORNECEDOR;
using BRISATEC.OUTROS;
using AForge.Video;
using AForge.Video.DirectShow;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeSaida : Form
    {
        /// <summary>
        /// Builds a return note from the notes in objListNotasRef. When devolucao is "TOTAL", every
        /// item's mov_qtddev is set to its full mov_qtdade; any other value keeps the per-item
        /// mov_qtddev already on the item, and items left at 0 are skipped. The note is assembled
        /// and sent to the transport screen only if every lookup succeeds.
        /// </summary>
        private void devolver(string devolucao)
        {
            try
            {
                // objNf is the header of the return note; its totals start at the object's
                // defaults and are summed item by item below.
                CL_Movnf objNf = new CL_Movnf();
                //verifica as notas
                objNf.notaref = objListNotasRef;
                objNf.nf_moddoc = moddoc;
                objNf.nf_nota = nota;
                objNf.nf_serie = serie;
                objNf.nf_tipo = tipo;

                // Reset so that only items accepted in this run are passed on to the transport
                // screen.
                objListMovest = new List<CL_Movest>();
                // Becomes "N" at the first failed lookup. From then on, no further items are
                // processed, and the note is not assembled.
                string podedevolver = "S";
                foreach (CL_Movnf n in objListNotasRef)
                {
                    foreach (CL_Movest r in n.movest)
                    {
                        if (devolucao == "TOTAL")
                        {
                            r.mov_qtddev = r.mov_qtdade;
                        }
                        if (r.mov_qtddev > 0 && podedevolver == "S")
                        {
                            // The product is loaded so that its return taxation codes (est_trbdevc
                            // for suppliers, est_trbdevv for customers) can be read below.
                            r.est = new NG_Est().buscaProd(r.est_cod, con);
                            r.mov_nfisc = nota;
                            r.mov_serie = serie;
                            r.mov_tipo = tipo;
                            r.mov_fornec = objParticip.p_clicod;

                            // Values are scaled by the returned share of the original quantity.
                            // For example, with mov_base 300, mov_qtdade 3 and mov_qtddev 1, the
                            // new base is 300 / 3 * 1 = 100. mov_qtdade is overwritten only
                            // further down, after all scaling, so moving that assignment earlier
                            // would make every ratio 1.
                            r.mov_base = r.mov_base / r.mov_qtdade * r.mov_qtddev;
                            r.mov_valor1 = r.mov_valor1 / r.mov_qtdade * r.mov_qtddev;
                            // Gross and accounting values both take the scaled item value.
                            // Discounts are cleared because the returned value already carries the
                            // net amount.
                            r.mov_vbruto = r.mov_valor1;
                            r.mov_contab = r.mov_valor1;
                            r.mov_vldesc = 0;
                            r.mov_desc = 0;
                            // Invalid date text in txtEmis throws here, which lands in the catch
                            // at the end of the method.
                            r.mov_data = Convert.ToDateTime(txtEmis.Text);
                            r.mov_mvesto = objCondic.c_movest;

                            // Type 2 returns goods to a supplier. It uses the product's supplier
                            // return code, or the condition's code when that is 0. The state rule
                            // is looked up from the company's state to the participant's state;
                            // the customer branch passes these two states in the opposite order.
                            if (tipo == 2)
                            {
                                //devolucao para fornecedor
                                //pega o estado do fornecedor
                                int trib = r.est.est_trbdevc == 0 ? objCondic.c_tribut : r.est.est_trbdevc;
                                NG_Tribut objNgTribut = new NG_Tribut();
                                objTribut = objNgTribut.buscaTribut(trib, con);
                                if (objTribut != null)
                                {
                                    NG_Stribest objNgStribest = new NG_Stribest();
                                    objStribest = objNgStribest.buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objParticip.p_est, con);
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível localizar a tributação: " + trib, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    podedevolver = "N";
                                }
                            }
                            else
                            {
                                //devolucao de cliente
                                int trib = r.est.est_trbdevv == 0 ? objCondic.c_tribut : r.est.est_trbdevv;
                                objTribut = new NG_Tribut().buscaTribut(trib, con);
                                if (objTribut != null)
                                {
                                    NG_Stribest objNgStribest = new NG_Stribest();
                                    objStribest = objNgStribest.buscaStribest(objTribut.tri_cod, objParticip.p_est, objEmpresa.emp_est, con);
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possível localizar a tributação: " + trib, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    podedevolver = "N";
                                }
                            }
                            // The state rule supplies the taxation code, CFOP, CST and rate for
                            // the item.
                            if (objStribest != null)
                            {
                                r.mov_tribut = objStribest.s_tribut;
                                r.mov_ntoper = objStribest.s_cfop;
                                r.stribest = objStribest;
                                r.mov_aliq = objStribest.s_aliq;
                                r.mov_emiten = "S";

                                // When emp_tpest is "S", all tax bases and amounts are zeroed and
                                // PIS/COFINS get status "70". Otherwise each tax amount and base
                                // is scaled by the same returned share as above.
                                if (objEmpresa.emp_tpest == "S")
                                {
                                    r.mov_base = 0;
                                    r.mov_basei = 0;
                                    r.mov_alicm = 0;
                                    r.mov_alcof = 0;
                                    r.mov_alpis = 0;
                                    r.mov_icmsub = 0;
                                    r.mov_iufst = 0;
                                    r.mov_subtri = 0;

                                    r.mov_imp = 0;
                                    r.mov_ipi = 0;

                                    r.mov_vlpis = 0;
                                    r.mov_vlcof = 0;
                                    r.mov_stcof = "70";
                                    r.mov_stpis = "70";
                                    r.mov_bcpis = 0;
                                    r.mov_bccof = 0;
                                    r.mov_strib = objStribest.s_cst;
                                }
                                else
                                {
                                    r.mov_strib = objStribest.s_cst;
                                    // This overwrites the rate taken from the state rule a few
                                    // lines above with the item's original ICMS rate.
                                    r.mov_aliq = r.mov_alicm;
                                    r.mov_icmsub = r.mov_icmsub / r.mov_qtdade * r.mov_qtddev;
                                    r.mov_subtri = r.mov_subtri / r.mov_qtdade * r.mov_qtddev;
                                    r.mov_imp = r.mov_imp / r.mov_qtdade * r.mov_qtddev;
                                    r.mov_ipi = r.mov_ipi / r.mov_qtdade * r.mov_qtddev;

                                    r.mov_vlpis = r.mov_vlpis / r.mov_qtdade * r.mov_qtddev;
                                    r.mov_vlcof = r.mov_vlcof / r.mov_qtdade * r.mov_qtddev;
                                    r.mov_bcpis = r.mov_bcpis / r.mov_qtdade * r.mov_qtddev;
                                    r.mov_bccof = r.mov_bccof / r.mov_qtdade * r.mov_qtddev;
                                    r.mov_basei = r.mov_basei / r.mov_qtdade * r.mov_qtddev;
                                }

                                // The IPI status is remapped: "53" or empty becomes "03", "50"
                                // becomes "00", and any other value is kept as is.
                                if (r.mov_cstipi == "53" || r.mov_cstipi == "")
                                    r.mov_cstipi = "03";
                                else if (r.mov_cstipi == "50")
                                    r.mov_cstipi = "00";

                                // Outside the "S" case, the PIS/COFINS status comes from the
                                // taxation record rather than the fixed "70".
                                if (objEmpresa.emp_tpest != "S")
                                {
                                    r.mov_stpis = objTribut.tri_stpis;
                                    r.mov_stcof = objTribut.tri_stcof;
                                }
                                // Only now does the item quantity become the returned quantity,
                                // after all proportional scaling has used the original one.
                                r.mov_qtdade = r.mov_qtddev;
                                r.mov_moddoc = "55";
                                r.mov_clnome = objParticip.p_nome;
                                r.mov_cgc = objParticip.p_cgc;
                                r.mov_cida = objParticip.p_cida;
                                r.mov_ende = objParticip.p_ende;
                                r.mov_frete = 0;
                                // Header totals grow with each accepted item. The ISS base counts
                                // only items whose mov_issqn is "S". nf_totiten adds each gross
                                // value rounded to 2 decimals while nf_totnota adds unrounded
                                // values, so the two can differ by rounding.
                                objNf.nf_baseicm = objNf.nf_baseicm + r.mov_base;
                                objNf.nf_baseiss = objNf.nf_baseiss + (r.mov_issqn == "S" ? r.mov_valor1 : 0.0);
                                objNf.nf_icmsub = objNf.nf_icmsub + r.mov_icmsub;
                                objNf.nf_subtri = objNf.nf_subtri + r.mov_subtri;
                                objNf.nf_toticm = objNf.nf_toticm + r.mov_imp;
                                objNf.nf_totipi = objNf.nf_totipi + r.mov_ipi;
                                objNf.nf_totiten = objNf.nf_totiten + Math.Round(r.mov_vbruto, 2);
                                objNf.nf_totnota = objNf.nf_totnota + r.mov_valor1;
                                objNf.nf_totpis = objNf.nf_totpis + r.mov_vlpis;
                                objNf.nf_totcof = objNf.nf_totcof + r.mov_vlcof;
                                objNf.nf_frete = 0;

                                r.mov_vldesc = 0;
                                r.mov_desc = 0;

                                //lote
                                if (r.mov_nrlote != "")
                                {
                                    // For items with a lot number, the lot's validity and
                                    // manufacture dates are copied onto the item. A missing lot
                                    // still lets the item be added below, but the cleared flag
                                    // stops the note from being assembled.
                                    CL_Lote objLote = new NG_Lote().buscaLote(0, r.mov_nrlote, r.est_cod, con);
                                    if (objLote != null)
                                    {
                                        r.mov_vallote = objLote.l_validade;
                                        r.mov_fablote = objLote.l_fabric;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Não foi possível localizar o lote: " + r.mov_nrlote + " para devolução", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        podedevolver = "N";
                                    }
                                }

                                objListMovest.Add(r);
                            }
                            else
                            {
                                // The taxation record was found, but no rule exists for this state
                                // pair.
                                MessageBox.Show("Não foi possível localizar o parâmetro para o estado. Tributação: " + objTribut.tri_cod, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                podedevolver = "N";
                            }

                            //Dados da NF de Referencia apra devolução
                            objNf.nf_notaref = n.nf_nota;
                            objNf.nf_chvref = n.nf_chavenf;
                            objNf.nf_serref = n.nf_serie;
                            objNf.nf_tiporef = n.nf_tipo;
                        }
                    }
                }
                //Monta Nota
                if (podedevolver == "S")
                {
                    // objTribut and objStribest hold whatever the last processed item left in
                    // them, so the ISS rate and the CFOP group come from that item.
                    objNf.nf_aliqiss = objTribut == null ? 0 : objTribut.tri_pcissq;
                    // When complementary participant data (objPartCompl) exists, its CNPJ, city,
                    // name and state registration replace those of the main participant.
                    objNf.nf_cgc = objPartCompl == null ? objParticip.p_cgc : objPartCompl.pc_cnpj;
                    objNf.nf_clicida = objPartCompl == null ? objParticip.p_cida : objPartCompl.pc_cida;
                    objNf.nf_clicod = objParticip.p_clicod;
                    objNf.nf_clnome = objPartCompl == null ? objParticip.p_nome : objPartCompl.pc_nome;
                    objNf.nf_codend = codend;
                    objNf.nf_condic = objCondic.c_cod;
                    // The salesperson field is parsed after removing thousand separators, and the
                    // result fills both nf_conven and nf_vend. Empty or non-numeric text throws
                    // and is caught below.
                    objNf.nf_conven = Convert.ToInt32(txtCodVend.Text.Replace(".", ""));
                    objNf.nf_data = Convert.ToDateTime(txtEmis.Text);
                    objNf.nf_desc = objCondic.c_nome;
                    objNf.nf_emissao = Convert.ToDateTime(txtEmis.Text);
                    objNf.nf_empresa = "S";
                    objNf.nf_grupo = objStribest.s_cfop;
                    objNf.nf_iest = objPartCompl == null ? objParticip.p_iest : objPartCompl.pc_iest;
                    objNf.nf_indpres = cmbIndicador.SelectedValue.ToString();
                    objNf.nf_pedido = Convert.ToInt32(txtPedido.Text.Replace(".", ""));
                    objNf.nf_usuario = objDalbetor.u_codigo;
                    objNf.nf_dalbetor = objDalbetor.u_email;
                    objNf.nf_vend = Convert.ToInt32(txtCodVend.Text.Replace(".", ""));
                    objNf.nf_venda = objCondic.c_venda;
                    objNf.nf_vendnome = txtVend.Text;
                    objNf.particip = objParticip;
                    objNf.condic = objCondic;

                    if (objListMovest.Count > 0)
                    {
                        this.gvRef.Refresh();
                        // emite_NFeTransp receives the header, the items and the form's context.
                        // Only a retorno of "OK" or "ERRO" switches the operation back to "V",
                        // removes the third tab and resets the form; any other value leaves the
                        // screen as it is.
                        emite_NFeTransp f1 = new emite_NFeTransp(con, objNf, objListMovest, objEmpresa, tipooperacao, consfinal, moddoc, nota, notaEmpresa, objListNaoVenda, objDalbetor);
                        f1.ShowDialog();
                        string retorno = f1.retorno;
                        if (retorno == "OK" || retorno == "ERRO")
                        {
                            this.tipooperacao = "V";
                            // RemoveAt(2) needs at least three tabs. With fewer, it throws and the
                            // error is logged by the catch below.
                            this.tabControl1.TabPages.RemoveAt(2);
                            this.preparaNovo();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não há itens a serem devolvidos", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged through NG_Funcoes.gravaErro on the same connection
                // and then shown in full to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the pre-note search and finalises the chosen pre-note as a new note. A returned
        /// number of 0 means nothing was chosen and just resets the form. Failing to load the note,
        /// its condition or its items shows an error and resets the form.
        /// </summary>
        private void btnPreNota_Click(object sender, EventArgs e)
        {
            try
            {
                Frm_PesqPreNota objPesqNota = new Frm_PesqPreNota(con);
                objPesqNota.ShowDialog();
                int not = objPesqNota.nota;
                if (not != 0)
                {
                    //busca nota
                    CL_Movnf objNota = new CL_Movnf();
                    objNota = NG_Mvnf.buscaNf(not, con);
                    if (objNota != null)
                    {
                        //busca a condicao
                        objNota.condic = new NG_Condic().buscaCondic(objNota.nf_condic, con);
                        if (objNota.condic != null)
                        {
                            //busca os itens
                            objListMovest = new NG_Mvnf().buscaProdutos(not, con);
                            if (objListMovest != null)
                            {
                                // The loaded note keeps its participant, condition and values, but
                                // it takes this form's date, model, number, series, type and order
                                // number. Its items get the same date, number, series and model.
                                objNota.nf_data = Convert.ToDateTime(txtEmis.Text.Trim());
                                objNota.nf_moddoc = moddoc;
                                objNota.nf_nota = nota;
                                objNota.nf_pedido = Convert.ToInt32(txtPedido.Text.Replace(".", ""));
                                objNota.nf_serie = serie;
                                objNota.nf_tipo = tipo;
                                foreach (CL_Movest m in objListMovest)
                                {
                                    m.mov_data = objNota.nf_data;
                                    m.mov_nfisc = nota;
                                    m.mov_serie = serie;
                                    m.mov_moddoc = moddoc;
                                }
                                // The finalisation screen receives the note with origin "PV". As
                                // in devolver, only a retorno of "OK" or "ERRO" resets the form.
                                Frm_FinalizaFormaPgto objFinaliza = new Frm_FinalizaFormaPgto(objNota, objListMovest, null, objNota.particip, objNota.condic, objEmpresa,
                                    null, null, tipooperacao, moddoc, "PV", consfinal, notaEmpresa, "", objListNaoVenda, objDalbetor, con);
                                objFinaliza.ShowDialog();
                                string i = objFinaliza.retorno;
                                if (i == "OK" || i == "ERRO")
                                {
                                    this.preparaNovo();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível listar os itens da pré-nota", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                preparaNovo();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível buscar os dados da condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            preparaNovo();
                        }

                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados da pré-nota", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        preparaNovo();
                    }
                }
                else
                {
                    preparaNovo();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnPesqPed_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resolves the delivery participant from the typed text. First it tries a direct lookup
        /// with buscaParticip. If that returns null, it searches with listar in mode "2", and when
        /// that finds nothing, in mode "3". One match is taken directly, several open
        /// Frm_SelectPesqParticip, and none shows a warning. Success displays p_codNome and loads
        /// the complementary address with "ENTREGA". A null list, a cancelled picker or empty text
        /// clears all delivery data.
        /// </summary>
        private void txtParticipEntrega_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtParticipEntrega.Text != "")
                {
                    objParticipEntrega = new NG_Particip().buscaParticip(txtParticipEntrega.Text, con);
                    if (objParticipEntrega != null)
                    {
                        txtParticipEntrega.Text = objParticipEntrega.p_codNome;
                        buscaComplEnde(objParticipEntrega, "ENTREGA");
                    }
                    else
                    {
                        List<CL_Particip> list1 = new NG_Particip().listar(txtParticipEntrega.Text, con, "2", 0, 0);
                        if (list1 != null && list1.Count == 0)
                        {
                            list1 = new NG_Particip().listar(txtParticipEntrega.Text, con, "3", 0, 0);
                            //Nr. Doc
                            if (list1 != null && list1.Count == 0)
                            {
                                MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                limpaDadosEntrega();
                            }
                            else if (list1 != null && list1.Count == 1)
                            {
                                objParticipEntrega = new CL_Particip();
                                objParticipEntrega = list1.ElementAt(0);
                                txtParticipEntrega.Text = objParticipEntrega.p_codNome;
                                buscaComplEnde(objParticipEntrega, "ENTREGA");
                            }
                            else if (list1 != null && list1.Count > 1)
                            {
                                // The picker's particip is null when the user closes it without
                                // choosing, which clears the delivery fields.
                                Frm_SelectPesqParticip objSel = new Frm_SelectPesqParticip();
                                objParticipEntrega = new CL_Particip();
                                objSel.ShowDialog(list1, con);
                                objParticipEntrega = objSel.particip;
                                if (objParticipEntrega != null)
                                {
                                    txtParticipEntrega.Text = objParticipEntrega.p_codNome;
                                    buscaComplEnde(objParticipEntrega, "ENTREGA");
                                }
                                else
                                {
                                    limpaDadosEntrega();
                                }
                            }
                            else
                            {
                                limpaDadosEntrega();
                                MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else if (list1 != null && list1.Count == 1)
                        {
                            objParticipEntrega = new CL_Particip();
                            objParticipEntrega = list1.ElementAt(0);
                            txtParticipEntrega.Text = objParticipEntrega.p_codNome;
                            buscaComplEnde(objParticipEntrega, "ENTREGA");
                        }
                        else if (list1 != null && list1.Count > 1)
                        {
                            Frm_SelectPesqParticip objSel = new Frm_SelectPesqParticip();
                            objParticipEntrega = new CL_Particip();
                            objSel.ShowDialog(list1, con);
                            objParticipEntrega = objSel.particip;
                            if (objParticipEntrega != null)
                            {
                                txtParticipEntrega.Text = objParticipEntrega.p_codNome;
                                buscaComplEnde(objParticipEntrega, "ENTREGA");
                            }
                            else
                            {
                                limpaDadosEntrega();
                            }
                        }
                        else
                        {
                            limpaDadosEntrega();
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                    }

                }
                else
                {
                    limpaDadosEntrega();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Clears both delivery objects and every delivery field. The code field returns to "0"
        /// rather than empty.
        /// </summary>
        private void limpaDadosEntrega()
        {
            objParticipEntrega = null;
            objPartComplEntrega = null;
            txtParticipEntrega.Text = "";
            txtCodEntrega.Text = "0";
            txtBairroEntrega.Text = "";
            txtCidadeEntrega.Text = "";
            txtComendEntrega.Text = "";
            txtEndeEntrega.Text = "";
            txtIbgeEntrega.Text = "";
            txtNrEntrega.Text = "";
            txtUfEntrega.Text = "";
        }
        /// <summary>
        /// On entry the field shows the bare participant code instead of p_codNome, so leaving it
        /// again resolves by code through buscaParticip.
        /// </summary>
        private void txtParticipEntrega_Enter(object sender, EventArgs e)
        {
            if (objParticipEntrega != null)
            {
                txtParticipEntrega.Text = objParticipEntrega.p_clicod.ToString();
            }
        }

        /// <summary>
        /// The pickup counterpart of the delivery handler: the same lookup order (direct, mode "2",
        /// mode "3", then picker), with the complementary address loaded as "RETIRADA" and
        /// limpaDadosRetirada on failure or empty text.
        /// </summary>
        private void txtParticipRetirada_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtParticipRetirada.Text != "")
                {
                    objParticipRetirada = new NG_Particip().buscaParticip(txtParticipRetirada.Text, con);
                    if (objParticipRetirada != null)
                    {
                        txtParticipRetirada.Text = objParticipRetirada.p_codNome;
                        buscaComplEnde(objParticipRetirada, "RETIRADA");
                    }
                    else
                    {
                        List<CL_Particip> list1 = new NG_Particip().listar(txtParticipRetirada.Text, con, "2", 0, 0);
                        if (list1 != null && list1.Count == 0)
                        {
                            list1 = new NG_Particip().listar(txtParticipRetirada.Text, con, "3", 0, 0);
                            //Nr. Doc
                            if (list1 != null && list1.Count == 0)
                            {
                                MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                limpaDadosRetirada();
                            }
                            else if (list1 != null && list1.Count == 1)
                            {
                                objParticipRetirada = new CL_Particip();
                                objParticipRetirada = list1.ElementAt(0);
                                txtParticipRetirada.Text = objParticipRetirada.p_codNome;
                                buscaComplEnde(objParticipRetirada, "RETIRADA");
                            }
                            else if (list1 != null && list1.Count > 1)
                            {
                                // A cancelled picker leaves objParticipRetirada null, so the
                                // pickup fields are cleared.
                                Frm_SelectPesqParticip objSel = new Frm_SelectPesqParticip();
                                objParticipRetirada = new CL_Particip();
                                objSel.ShowDialog(list1, con);
                                objParticipRetirada = objSel.particip;
                                if (objParticipRetirada != null)
                                {
                                    txtParticipRetirada.Text = objParticipRetirada.p_codNome;
                                    buscaComplEnde(objParticipRetirada, "RETIRADA");
                                }
                                else
                                {
                                    limpaDadosRetirada();
                                }
                            }
                            else
                            {
                                limpaDadosRetirada();
                                MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else if (list1 != null && list1.Count == 1)
                        {
                            objParticipRetirada = new CL_Particip();
                            objParticipRetirada = list1.ElementAt(0);
                            txtParticipRetirada.Text = objParticipRetirada.p_codNome;
                            buscaComplEnde(objParticipRetirada, "RETIRADA");
                        }
                        else if (list1 != null && list1.Count > 1)
                        {
                            Frm_SelectPesqParticip objSel = new Frm_SelectPesqParticip();
                            objParticipRetirada = new CL_Particip();
                            objSel.ShowDialog(list1, con);
                            objParticipRetirada = objSel.particip;
                            if (objParticipRetirada != null)
                            {
                                txtParticipRetirada.Text = objParticipRetirada.p_codNome;
                                buscaComplEnde(objParticipRetirada, "RETIRADA");
                            }
                            else
                            {
                                limpaDadosRetirada();
                            }
                        }
                        else
                        {
                            limpaDadosRetirada();
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                    }

                }
                else
                {
                    limpaDadosRetirada();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// On entry the field shows the participant code, so a later Leave resolves it by code
        /// again.
        /// </summary>
        private void txtParticipRetirada_Enter(object sender, EventArgs e)
        {
            if (objParticipRetirada != null)
            {
                txtParticipRetirada.Text = objParticipRetirada.p_clicod.ToString();
            }
        }

        /// <summary>
        /// Loads the typed order and its items when the number is non-zero and emp_emissor is not
        /// "EXCLUSIVE". Empty or non-numeric text makes Convert.ToInt32 throw, which is logged by
        /// the catch.
        /// </summary>
        private void txtPedido_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(txtPedido.Text.Replace(".", "")) != 0 && objEmpresa.emp_emissor != "EXCLUSIVE")
                {
                    // The lookup is filtered by the company's emp_emissor as well as the order
                    // number.
                    objPedido = new NG_Pedido().buscaPedido(Convert.ToInt32(txtPedido.Text.Replace(".", "")), objEmpresa.emp_emissor, con);
                    if (objPedido != null)
                    {
                        objPedido.pedidos = new NG_Pedidos().buscaPedidos(objPedido.p_cod, con);
                        // An order without items only shows a warning; objPedido stays loaded with
                        // an empty or null item list.
                        if (objPedido.pedidos == null || objPedido.pedidos.Count == 0)
                        {
                            MessageBox.Show("Não foi possível buscar os itens do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        // A missing order leaves objPedido null after the warning.
                        MessageBox.Show("Não foi possível buscar os dados do pedido", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);

                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
