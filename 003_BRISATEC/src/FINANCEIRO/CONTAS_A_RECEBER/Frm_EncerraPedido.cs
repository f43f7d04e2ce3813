/*
 * Lets the user look up a sales order by number, review its items, installments, totals and
 * optionally the customer's credit position, and then mark the order as blocked. Leaving txtPedido
 * loads the shared fields objPedido and objListPedidos. If the order is neither closed nor
 * invoiced, both go to setDados, which also fills objVend, objCondic and objParticip and then
 * populates the form. btnBloq_Click reads those same fields, asks for a justification, and builds
 * a stock-and-order update batch that it saves together with a history record through
 * NG_Pedido.gravaPedido. Each method catches its own exceptions, logs them with
 * NG_Funcoes.gravaErro and shows them.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    public partial class Frm_EncerraPedido : Form
    {
        /// <summary>
        /// Blocks the order currently loaded in objPedido, so it depends on txtPedido_Leave and
        /// setDados having run first: setDados is what enables btnBloq, and it fills objParticip,
        /// whose CNPJ and state registration go into the history record built below.
        /// </summary>
        private void btnBloq_Click(object sender, EventArgs e)
        {
            try
            {
                // For two specific emissor values, blocking is refused outright: the form shows a
                // warning and calls preparaNovo without opening the justification dialog.
                if (objEmpresa.emp_emissor != "SAFRA" &&  objEmpresa.emp_emissor != "HEIN")
                {
                    // The dialog receives the connection and objDalbetor. ShowDialog blocks until
                    // the user closes it, so historico is read only after the user has finished
                    // typing.
                    OUTROS.Frm_HistLiberacao objLiberacao = new OUTROS.Frm_HistLiberacao(con, objDalbetor);

                    objLiberacao.ShowDialog();

                    string hist = objLiberacao.historico;

                    // The justification is mandatory and must be at least 10 characters; null,
                    // empty or shorter text falls through to the warning below, and nothing is
                    // saved.
                    if (hist != null && hist != "" && hist.Length >= 10)
                    {
                        // The text is split across two observation fields at index 59. For a
                        // 75-character text, obs1 takes characters 0–58 (59 chars) and obs2 the
                        // remaining 16; below 60 characters everything goes to obs1 and obs2 is
                        // empty.
                        string obs1 = hist.Length >= 60 ? hist.Substring(0, 59) : hist;
                        string obs2 = hist.Length >= 60 ? hist.Substring(59, hist.Length - 59) : "";

                        // Setting p_encer to today and p_nota to 9999999 means that reloading this
                        // order later in txtPedido_Leave hits both the "already closed" and the
                        // "already invoiced" checks.
                        objPedido.p_encer = DateTime.Now.ToShortDateString();
                        objPedido.p_bloqfi = "S";
                        objPedido.p_dalbetor = objDalbetor.u_email;
                        objPedido.p_obsfn1 = obs1;
                        objPedido.p_obsfn2 = obs2;
                        objPedido.p_nota = 9999999;
                        objPedido.p_status = "BLOQUEADO";

                        string sql = "";

                        // Builds one UPDATE per item that subtracts its ordered quantity from
                        // est_campo for the matching code, group and subgroup. Apostrophes in
                        // est_cod are doubled so the code stays inside its quoted SQL literal.
                        foreach (CL_Pedidos item in objListPedidos)
                        {
                            sql += "UPDATE est SET est_campo = (est_campo - "
                                + item.ped_qtdade + ") WHERE est_cod='"
                                + (item.est_cod ?? "").Replace("'", "''") + "' AND est_ngrupo="
                                + item.est_ngrupo + " AND est_nsgrup="
                                + item.est_nsgrup + ";";
                        }

                        // Appended after the stock updates in the same semicolon-separated batch,
                        // this statement marks the order rows with the same 9999999 note number,
                        // treats the full quantity as received and stamps both dates with the
                        // database's now().
                        sql += "UPDATE pedidos SET ped_nota=9999999, ped_qtrec=ped_qtdade, ped_dtrec=now(), ped_dalbetor='"
                            + (objDalbetor.u_email ?? "").Replace("'", "''") + "', ped_movdig=now() WHERE ped_cod=" + objPedido.p_cod;

                        // A participant history entry is built so that the block is recorded
                        // against the customer, alongside the order save.
                        CL_PartHistorico ph = new CL_PartHistorico();
                        ph.h_particip = objPedido.p_codcli;
                        ph.h_data = DateTime.Now;
                        // The description is capped at 99 characters when the text is longer than
                        // 100; for example, a 150-character justification is stored as its first
                        // 99 characters, while one of exactly 100 is kept whole.
                        ph.h_descri = hist.Length > 100 ? hist.Substring(0, 99) : hist;
                        ph.h_tipo = "PED. BLOQ: " + objPedido.p_cod;
                        ph.h_cnpj = objParticip.p_cgc;
                        ph.h_iest = objParticip.p_iest;
                        ph.h_dalbetor = objDalbetor.u_email;

                        // Hands the modified order, the history entry and the SQL batch to
                        // NG_Pedido.gravaPedido together. The string "OK" is the only success
                        // signal, and any other return value is shown to the user as the error
                        // text.
                        string grpedido = NG_Pedido.gravaPedido(objPedido, ph, sql, con);

                        if (grpedido == "OK")
                        {
                            // The form is reset only after a successful save; on failure the
                            // loaded order stays on screen so the user can retry.
                            preparaNovo();
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível liberar o pedido. "
                                + "ERRO: " + grpedido, "Erro",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível liberar o pedido, "
                            + "obrigatório preencher justificativa", "Atenção",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("Bloqueio não permitido para a empresa", "Atenção",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);

                    preparaNovo();
                }
            }
            catch (Exception ex)
            {
                // The full exception text is both logged through the connection and shown to the
                // user; the same pattern repeats in every method below.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            try
            {
                // Close can run form-closing handlers, so it is wrapped the same way and any
                // exception is logged instead of escaping the click handler.
                this.Close();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Runs when focus leaves the order-number box. It loads the order and decides whether it
        /// can be worked on: open orders are shown normally, while closed or invoiced ones are
        /// either rejected or, for one emissor, shown with btnEncerrar hidden.
        /// </summary>
        private void txtPedido_Leave(object sender, EventArgs e)
        {
            try
            {
                // Blank or "0" means no order is selected, so the screen is cleared instead of
                // searching.
                if (txtPedido.Text != "" && txtPedido.Text != "0")
                {
                    // Thousands separators are removed before parsing, so "1.234" becomes 1234.
                    // Non-numeric text makes Convert.ToInt32 throw, which is caught and logged
                    // below.
                    objPedido = new NG_Pedido().buscaPedido(Convert.ToInt32(txtPedido.Text.Replace(".", "")),
                        objEmpresa.emp_emissor, con);

                    if (objPedido != null)
                    {
                        string retorno = "";
                        string permite = "S";

                        // A non-empty p_encer marks the order as closed. A null p_encer also takes
                        // this branch, because null differs from "".
                        if (objPedido.p_encer != "")
                        {
                            retorno = "Pedido já encerrado no dia: "
                                + objPedido.p_encer + "\n";
                            permite = "N";
                        }

                        // Any nonzero note number counts as invoiced, including the 9999999
                        // written by btnBloq_Click. The message is appended, so a closed and
                        // invoiced order reports both lines.
                        if (objPedido.p_nota != 0)
                        {
                            retorno += "Pedido já faturado no dia: " + objPedido.p_dtfat
                                + " - Nota: " + objPedido.p_nota;

                            permite = "N";
                        }

                        // Only an order with no note and no closing date reaches the normal path,
                        // where its items are loaded and shown.
                        if (objPedido.p_nota == 0 && permite == "S")
                        {
                            objListPedidos = new NG_Pedidos().buscaPedidos(objPedido.p_cod, con);

                            // buscaPedidos distinguishes a failed query (null) from an order that
                            // simply has no items (empty list), and each gets its own message.
                            if (objListPedidos != null && objListPedidos.Count > 0)
                            {
                                setDados(objPedido, objListPedidos);
                            }
                            else if (objListPedidos != null &&
                                objListPedidos.Count == 0)
                            {
                                MessageBox.Show("Pedido sem itens", "Aviso",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                MessageBox.Show("Erro ao buscar os itens do pedido",
                                    "ERRO",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            // On this branch permite is always "N", because either the note is
                            // nonzero or the order is closed, so only the emissor value decides.
                            // Every emissor but one gets the warning and a reset form.
                            if (objEmpresa.emp_emissor != "SAFARI" && permite == "N")
                            {
                                MessageBox.Show(retorno, "Atenção",
                                            MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);

                                gbPgto.Visible = false;
                                gbPrazos.Visible = false;
                                preparaNovo();
                            }
                            else
                            {
                                // For the one excepted emissor, a closed or invoiced order is
                                // still loaded and displayed.
                                objListPedidos = new NG_Pedidos().buscaPedidos(
                                    objPedido.p_cod, con);

                                if (objListPedidos != null && objListPedidos.Count > 0)
                                {
                                    setDados(objPedido, objListPedidos);
                                    // btnEncerrar must be hidden after setDados, because setDados
                                    // enables it; reversing the two steps would leave the button
                                    // usable.
                                    btnEncerrar.Visible = false;
                                }
                                else if (objListPedidos != null &&
                                    objListPedidos.Count == 0)
                                {
                                    MessageBox.Show("Pedido sem itens", "Aviso",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation);
                                }
                                else
                                {
                                    MessageBox.Show("Erro ao buscar os itens do pedido",
                                        "ERRO",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar o pedido", "ERRO",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // Clearing the field resets the data fields and hides the payment and
                    // installment panels.
                    limpaTxt();
                    gbPgto.Visible = false;
                    gbPrazos.Visible = false;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Fills the form for a loaded order. It looks up the vendor, the payment condition and the
        /// participant in that order and stops at the first one that is not found, showing a
        /// specific error and leaving the form as it was. The lookups also set the fields objVend,
        /// objCondic and objParticip, which btnBloq_Click later reads.
        /// </summary>
        private void setDados(CL_Pedido objPedido, List<CL_Pedidos> objListPedidos)
        {
            try
            {
                objVend = new NG_Convenio().buscaConvenio(objPedido.p_vend, con);

                if (objVend != null)
                {
                    objCondic = new NG_Condic().buscaCondic(objPedido.p_condic, con);

                    if (objCondic != null)
                    {
                        objParticip = new NG_Particip().buscaParticip(
                            objPedido.p_codcli.ToString(), con);

                        if (objParticip != null)
                        {
                            // The credit panel is filled only when the company parameter
                            // p_ancredit is "S"; otherwise gbLimite keeps whatever visibility it
                            // had.
                            if (objEmpresa.parametros.p_ancredit == "S")
                            {
                                // Four balances are queried for the participant as of now: two
                                // from the DUPREC source with modes 1 and 2, one from PEDIDO and
                                // one from REQUIS, each with mode 0.
                                double sd = NG_Particip.buscaCreditoDisponivel(
                                    DateTime.Now, objParticip.p_clicod, 1,
                                    "DUPREC", con);

                                double tit = NG_Particip.buscaCreditoDisponivel(
                                    DateTime.Now, objParticip.p_clicod, 2,
                                    "DUPREC", con);

                                double ped = NG_Particip.buscaCreditoDisponivel(
                                    DateTime.Now, objParticip.p_clicod, 0,
                                    "PEDIDO", con);

                                double req = NG_Particip.buscaCreditoDisponivel(
                                    DateTime.Now, objParticip.p_clicod, 0,
                                    "REQUIS", con);

                                gbLimite.Visible = true;

                                txtTitulos.Text = tit.ToString();
                                txtLCred.Text = objParticip.p_lcred.ToString();
                                txtSaldoPedido.Text = ped.ToString();
                                txtRequis.Text = req.ToString();
                                txtSaldoDevedor.Text = sd.ToString();

                                // The amount falling due combines titles, open orders and
                                // requisitions. Available credit is the limit minus the
                                // outstanding balance minus that sum; for example, a limit of
                                // 10000 with sd 1500, tit 2000, ped 800 and req 200 gives av 3000
                                // and a total of 5500.
                                double av = tit + ped + req;

                                txtAVencer.Text = av.ToString();
                                txtTotal.Text = (objParticip.p_lcred - sd - av)
                                    .ToString();
                            }

                            // Clearing DataSource first makes the grid drop its previous binding
                            // before the new list is attached, so a reloaded list is rebound.
                            gvProdutos.DataSource = null;
                            gvProdutos.DataSource = objListPedidos;

                            // The installment panel is shown only when the first due date is
                            // non-empty.
                            gbPrazos.Visible = objPedido.p_dt1 != "" ? true : false;

                            txtParticip.Text = objPedido.p_codcli.ToString()
                                + " - " + objPedido.p_clinom;

                            // There are 24 installment slots, each with a due date, a term in days
                            // and an amount; limpaPrazos resets the same 24 slots.
                            txtDt1.Text = objPedido.p_dt1;
                            txtDt2.Text = objPedido.p_dt2;
                            txtDt3.Text = objPedido.p_dt3;
                            txtDt4.Text = objPedido.p_dt4;
                            txtDt5.Text = objPedido.p_dt5;
                            txtDt6.Text = objPedido.p_dt6;
                            txtDt7.Text = objPedido.p_dt7;
                            txtDt8.Text = objPedido.p_dt8;
                            txtDt9.Text = objPedido.p_dt9;
                            txtDt10.Text = objPedido.p_dt10;
                            txtDt11.Text = objPedido.p_dt11;
                            txtDt12.Text = objPedido.p_dt12;
                            txtDt13.Text = objPedido.p_dt13;
                            txtDt14.Text = objPedido.p_dt14;
                            txtDt15.Text = objPedido.p_dt15;
                            txtDt16.Text = objPedido.p_dt16;
                            txtDt17.Text = objPedido.p_dt17;
                            txtDt18.Text = objPedido.p_dt18;
                            txtDt19.Text = objPedido.p_dt19;
                            txtDt20.Text = objPedido.p_dt20;
                            txtDt21.Text = objPedido.p_dt21;
                            txtDt22.Text = objPedido.p_dt22;
                            txtDt23.Text = objPedido.p_dt23;
                            txtDt24.Text = objPedido.p_dt24;

                            txtPrazo1.Text = objPedido.p_pz1.ToString();
                            txtPrazo2.Text = objPedido.p_pz2.ToString();
                            txtPrazo3.Text = objPedido.p_pz3.ToString();
                            txtPrazo4.Text = objPedido.p_pz4.ToString();
                            txtPrazo5.Text = objPedido.p_pz5.ToString();
                            txtPrazo6.Text = objPedido.p_pz6.ToString();
                            txtPrazo7.Text = objPedido.p_pz7.ToString();
                            txtPrazo8.Text = objPedido.p_pz8.ToString();
                            txtPrazo9.Text = objPedido.p_pz9.ToString();
                            txtPrazo10.Text = objPedido.p_pz10.ToString();
                            txtPrazo11.Text = objPedido.p_pz11.ToString();
                            txtPrazo12.Text = objPedido.p_pz12.ToString();
                            txtPrazo13.Text = objPedido.p_pz13.ToString();
                            txtPrazo14.Text = objPedido.p_pz14.ToString();
                            txtPrazo15.Text = objPedido.p_pz15.ToString();
                            txtPrazo16.Text = objPedido.p_pz16.ToString();
                            txtPrazo17.Text = objPedido.p_pz17.ToString();
                            txtPrazo18.Text = objPedido.p_pz18.ToString();
                            txtPrazo19.Text = objPedido.p_pz19.ToString();
                            txtPrazo20.Text = objPedido.p_pz20.ToString();
                            txtPrazo21.Text = objPedido.p_pz21.ToString();
                            txtPrazo22.Text = objPedido.p_pz22.ToString();
                            txtPrazo23.Text = objPedido.p_pz23.ToString();
                            txtPrazo24.Text = objPedido.p_pz24.ToString();

                            txtValor1.Text = objPedido.p_vlr1.ToString();
                            txtValor2.Text = objPedido.p_vlr2.ToString();
                            txtValor3.Text = objPedido.p_vlr3.ToString();
                            txtValor4.Text = objPedido.p_vlr4.ToString();
                            txtValor5.Text = objPedido.p_vlr5.ToString();
                            txtValor6.Text = objPedido.p_vlr6.ToString();
                            txtValor7.Text = objPedido.p_vlr7.ToString();
                            txtValor8.Text = objPedido.p_vlr8.ToString();
                            txtValor9.Text = objPedido.p_vlr9.ToString();
                            txtValor10.Text = objPedido.p_vlr10.ToString();
                            txtValor11.Text = objPedido.p_vlr11.ToString();
                            txtValor12.Text = objPedido.p_vlr12.ToString();
                            txtValor13.Text = objPedido.p_vlr13.ToString();
                            txtValor14.Text = objPedido.p_vlr14.ToString();
                            txtValor15.Text = objPedido.p_vlr15.ToString();
                            txtValor16.Text = objPedido.p_vlr16.ToString();
                            txtValor17.Text = objPedido.p_vlr17.ToString();
                            txtValor18.Text = objPedido.p_vlr18.ToString();
                            txtValor19.Text = objPedido.p_vlr19.ToString();
                            txtValor20.Text = objPedido.p_vlr20.ToString();
                            txtValor21.Text = objPedido.p_vlr21.ToString();
                            txtValor22.Text = objPedido.p_vlr22.ToString();
                            txtValor23.Text = objPedido.p_vlr23.ToString();
                            txtValor24.Text = objPedido.p_vlr24.ToString();

                            // Item totals are recomputed from the list: product value is the sum
                            // of quantity times price, for example 2×10 plus 3×5 gives 35. ST, IPI
                            // and discount are plain sums of the stored per-item amounts.
                            double prod = 0, icms = 0, ipi = 0, desc = 0;

                            foreach (CL_Pedidos item in objListPedidos)
                            {
                                prod += item.ped_qtdade * item.ped_preco;
                                icms += item.ped_icmst;
                                ipi += item.ped_vlripi;
                                desc += item.ped_vldesc;
                            }

                            txtProd.Text = prod.ToString();
                            txtST.Text = icms.ToString();
                            txtIPI.Text = ipi.ToString();
                            txtDeposito.Text = objPedido.p_deposito.ToString();
                            TxtFrete.Text = objPedido.p_frete.ToString();
                            txtSeguro.Text = objPedido.p_seguro.ToString();
                            txtDespesa.Text = objPedido.p_desace.ToString();
                            txtDesconto.Text = desc.ToString();
                            txtEntrada.Text = objPedido.p_entrad.ToString();
                            // The order and receivable totals come from the stored p_total minus
                            // the down payment, not from the item sums above; for example, 1000 −
                            // 200 shows 800 in both boxes.
                            txtTotalPedido.Text = (objPedido.p_total -
                                objPedido.p_entrad).ToString();
                            txtValorReceber.Text = (objPedido.p_total -
                                objPedido.p_entrad).ToString();

                            // The action buttons are enabled only here, after every lookup has
                            // succeeded, so btnBloq_Click always finds objPedido and objParticip
                            // filled.
                            gbTotais.Visible = true;
                            gvProdutos.Enabled = true;
                            btnBaixa.Enabled = true;
                            btnEncerrar.Enabled = true;
                            btnBloq.Enabled = true;

                            // For one emissor value, any non-empty participant note is shown as a
                            // pop-up, with the three notes joined by spaces.
                            if (objEmpresa.emp_emissor == "EXCLUSIVE" &&
                                (objParticip.p_info1 != "" || objParticip.p_info2 != "" ||
                                objParticip.p_info3 != ""))
                            {
                                MessageBox.Show("Observação no cadastro do participante: " +
                                    objParticip.p_info1 + " " +
                                    objParticip.p_info2 + " " +
                                    objParticip.p_info3, "Atenção",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível localizar os dados "
                                + "do participante", "ERRO",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar a condição "
                            + "de venda", "ERRO",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show("Não foi possível localizar o vendedor", "ERRO",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Resets the grid, the participant text and the client balance, then clears the
        /// installments through limpaPrazos. The totals and credit boxes filled by setDados are not
        /// touched here.
        /// </summary>
        private void limpaTxt()
        {
            try
            {
                gvProdutos.DataSource = null;
                lbDescricao.Visible = false;
                dupl = 0;
                txtParticip.Text = "";
                txtSaldoCliente.Text = "0";

                limpaPrazos();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears all 24 installment slots that setDados fills.
        /// </summary>
        private void limpaPrazos()
        {
            try
            {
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

                // Terms and amounts reset to "0" instead of "", matching the numeric text that
                // setDados writes into the same boxes.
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
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }
    }
}
