/*
 * Groups the orders marked for billing into one invoice. convertPedidos fills the invoice header
 * from the condition, the participant and the selected orders. faturaPedido then builds one item
 * per order line: it looks up the tax data, shares out freight and extra costs, and runs the batch
 * and stock checks before summing the accepted items into the invoice totals. Both methods read
 * the form's shared objects (objEmpresa, objParticip, objCondic, objDalbetor, objListPedido and
 * con). Any failed lookup or refused dialog clears gera, and only while gera is still true are the
 * items handed to Frm_FinalizaFormaPgto and the orders stamped with the invoice number.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFeAgrupaPedido : Form
    {
        /// <summary>
        /// Builds and completes the grouped invoice. nota, serie and moddoc are written into the
        /// header for every billed line. modemissao chooses the order-update path when emp_tpntse
        /// is not "C". consfinal, notaEmpresa and the instalments are handed on to the payment
        /// form. The instalment list may be null, and it is set to null inside the method for some
        /// issuers.
        /// </summary>
        private void faturaPedido(List<CL_Duprec> objListDuprec, string moddoc, int nota, string serie, string modemissao, string consfinal, string notaEmpresa)
        {
            // Everything below runs inside one try. A non-numeric total, freight or IPI text, a
            // failed lookup that throws, or any other exception is caught at the end, where it is
            // logged and shown, and the invoice is not completed.
            try
            {
                // A fresh header starts with its accumulated fields at their defaults.
                // convertPedidos then adds the selected orders' costs and volumes to it.
                CL_Movnf objMovnf = new CL_Movnf();
                // Only the items that pass every check end up here. The freight rounding fix, the
                // sorting and the payment form all use this list.
                List<CL_Movest> listaItens = new List<CL_Movest>();
                string data = "";
                // Holds a comma-terminated list of the fiscal text codes already added to the
                // notes, for example "12,40,".
                string codHistNF = "";

                // The typed notes are joined with one space. Fiscal texts are appended later, each
                // ending in "; ", and the result is passed to the payment form as the invoice
                // notes.
                string obsNota = txtObs1.Text.Trim() + " " + txtObs2.Text.Trim();


                // Holds a percentage, not an amount. With a rate of 2 it is later applied as 2 /
                // 100 to each item's credit base.
                double icmsDeson = 0;
                double impostoDeson = 0;
                double totalNota = Convert.ToDouble(txtTotal.Text);

                // A company CRT of "1" gets its simples rate from emp_isimp. The same branch
                // forces freight to be non-taxable further down.
                if(objEmpresa.emp_crt == "1")
                {
                    icmsDeson = objEmpresa.emp_isimp;
                    impostoDeson = totalNota * icmsDeson / 100;
                }

                data = DateTime.Now.ToString();

                // gera stays true only while nothing has gone wrong. Every missing lookup, refused
                // stock release, missing batch, unconfirmed credit condition or missing
                // salesperson sets it to false, and then the invoice is not passed on.
                bool gera = true;
                // These per-line objects are overwritten for each order line inside the item loop.
                CL_Movest objMovest = null;
                CL_Est objEst = null;
                CL_Tribut objTribut = null;
                CL_Stribest objStribest = null;
                CL_Clasite objClasite = null;
                // Holds one entry per product, with its remaining free quantity after the lines
                // processed so far.
                List<CL_Est> listaEstoque = new List<CL_Est>();

                // convertPedidos returns null only after catching an exception. It has already
                // logged and shown that error, so in that case nothing else happens here.
                objMovnf = convertPedidos(objMovnf);

                if (objMovnf != null)
                {
                    // Records this form as the place the invoice was issued from.
                    objMovnf.nf_locemis = "emite_NFeAgrupaPedido";
                    // The cost centre comes from the combo box. Convert.ToInt32 turns a null
                    // SelectedValue into 0.
                    objMovnf.nf_ccusto = Convert.ToInt32(cmbCentro.SelectedValue);

                        // The freight typed on screen replaces the freight that convertPedidos
                        // summed from the orders.
                        valorFrete = Convert.ToDouble(txtFrete.Text);
                        objMovnf.nf_frete = valorFrete;

                    // valorIpi is kept on the form rather than locally. Here it only decides
                    // whether each order line's IPI is zeroed before its item is built.
                    valorIpi = Convert.ToDouble(txtIpi.Text);

                        if (objListDuprec != null)
                        {
                            // Every instalment gets the "Pedido: ..." list of grouped orders and
                            // the bank chosen on screen before it is handed to the payment form.
                            foreach (CL_Duprec objDuprec in objListDuprec)
                            {
                                objDuprec.dup_pedidos = objMovnf.nf_pedidos;
                                objDuprec.dup_bco = Convert.ToInt32(cmbBanco.SelectedValue);
                            }
                        }

                        // Flattens the lines of all orders marked p_faturar into one list. Lines
                        // keep the order of objListPedido and then each order's own line order.
                        List<CL_Pedidos> objListPed = new List<CL_Pedidos>();

                        foreach (CL_Pedido objPedido in objListPedido)
                        {
                            if (objPedido.p_faturar)
                            {
                                foreach (CL_Pedidos objPed in objPedido.pedidos)
                                {
                                    objListPed.Add(objPed);
                                }
                            }
                        }

                        // gera is always true at this point, because nothing before this block
                        // changes it.
                        if (gera == true)
                        {
                            // The transport dialog may return a changed invoice object, so it
                            // replaces the current one before freight and extra costs are split.
                            OUTROS.Frm_ManTranpNfe frmTrans = new OUTROS.Frm_ManTranpNfe(con, objMovnf);
                            // ShowDialog blocks until the transport dialog closes, so transport
                            // data is settled before freight is shared out.
                            frmTrans.ShowDialog();
                            objMovnf = frmTrans.objMovnf;

                            // Sums the freight share actually placed on each item (mov_frete).
                            // After the loop it is compared with nf_frete to find the rounding
                            // leftover.
                            double totRateioFrete = 0;
                            double totRateioAcess = 0;

                            double qtdeLinhas = 0;

                            // Total ordered value over every flattened line. For example, 2 × 100
                            // plus 5 × 10 gives 250. Lines that are later rejected still count in
                            // it.
                            double valorPedidos = 0;

                            foreach (CL_Pedidos objPed in objListPed)
                            {
                                qtdeLinhas += 1;
                                valorPedidos += (objPed.ped_qtdade * objPed.ped_preco);
                            }

                            // qtdeLinhas counts order lines, not units. This is the fallback split
                            // used when the order value valorPedidos is zero. If there are no lines at
                            // all, the division gives NaN or infinity, but the item loop below
                            // never runs in that case.
                            double rateioAcess = objMovnf.nf_acesso / qtdeLinhas;
                            double rateioFrete = objMovnf.nf_frete / qtdeLinhas;

                            // Freight starts as taxable. The chosen value goes into every item
                            // through convertePedido and decides whether freight enters the
                            // simples credit base.
                            string freteTrib = "S";

                            // Only a company whose CRT is not "1" may keep taxable freight. The
                            // question is asked only when there is a positive freight share and
                            // the issuer is "EXCLUSIVE"; every other case keeps "S".
                            if (objEmpresa.emp_crt != "1")
                            {
                                if (rateioFrete > 0 && objEmpresa.emp_emissor == "EXCLUSIVE")
                                {
                                    DialogResult resultado = MessageBox.Show("Frete tributável?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                    if (resultado == DialogResult.Yes)
                                    {
                                        freteTrib = "S";
                                    }
                                    else
                                    {
                                        freteTrib = "N";
                                    }

                                    // Only for this issuer with freight present is the user's
                                    // choice on taxable freight logged in the user history. Quotes
                                    // in the e-mail are doubled so they stay inside the SQL
                                    // literal.
                                    string sql7 = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) VALUES('@h_data', 'NFeTransp, inicio', '@h_usuario', 'Usuário clicou em " + freteTrib + "')";

                                    // The date is written as a short date in the current culture,
                                    // and the user's e-mail is quoted for SQL.
                                    sql7 = sql7.Replace("@h_data", DateTime.Now.ToShortDateString());
                                    sql7 = sql7.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''"));
                                    // Runs the log insert on the local connection. The return
                                    // value is not checked, so a failed log does not stop billing.
                                    NG_Funcoes.att(sql7, con);
                                }
                            }
                            else
                            {
                                freteTrib = "N";
                            }

                            // Becomes "S" as soon as any billed product's composic.com_vend is
                            // "S". After the loop this requires a salesperson on the invoice.
                            string servico = "N";
                            foreach (CL_Pedidos objPed in objListPed)
                            {
                                // The whole ordered quantity is billed. Lines with zero quantity
                                // are skipped entirely.
                                objPed.ped_qtpend = objPed.ped_qtdade;

                                // ped_qtpend has just been set to the ordered quantity, so this
                                // skips only lines ordered with zero or negative quantity.
                                if (objPed.ped_qtpend > 0)
                                {
                                    // The invoice number, series and model are set again for every
                                    // billed line, always to the same arguments.
                                    objMovnf.nf_nota = nota;
                                    objMovnf.nf_serie = serie;
                                    objMovnf.nf_moddoc = moddoc;

                                    objMovest = new CL_Movest();

                                    // The product is read from the database for every line, even
                                    // when the same product appears on earlier lines.
                                    objEst = new NG_Est().buscaProd(objPed.est_cod, con);

                                    if (objEst != null)
                                    {
                                        // One product whose composition flags com_vend "S" is
                                        // enough to demand a salesperson for the whole invoice.
                                        if (objEst.composic.com_vend == "S")
                                        {
                                            servico = "S";
                                        }

                                        // The classification is looked up by the line's ped_cfisc.
                                        // When it is missing, the line is rejected with the NCM
                                        // error message below.
                                        objClasite = new NG_Clasite().buscaClasite(objPed.ped_cfisc, con);

                                        if (objClasite != null)
                                        {
                                            // With no tax code on the condition, the product's own
                                            // codes are used. Transfer table 10 uses the transfer
                                            // code, and consumer types "R" and "N" use the
                                            // standard code. Other customers use the
                                            // final-consumer code when it is set, otherwise the
                                            // standard code.
                                            if (objCondic.c_tribut == 0)
                                            {
                                                if (objCondic.c_tab == 10)
                                                {
                                                    objTribut = new NG_Tribut().buscaTribut(objEst.est_tribtransf, con);
                                                }
                                                else if (objParticip.p_consumid == "R" || objParticip.p_consumid == "N")
                                                {
                                                    objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, con);
                                                }
                                                else if (objEst.est_tribcf != 0)
                                                {
                                                    objTribut = new NG_Tribut().buscaTribut(objEst.est_tribcf, con);
                                                }
                                                else
                                                {
                                                    objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, con);
                                                }
                                            }
                                            else
                                            {
                                                // A tax code set on the billing condition overrides
                                                // every product-level tax code.
                                                objTribut = new NG_Tribut().buscaTribut(objCondic.c_tribut, con);
                                            }



                                            if (objTribut != null)
                                            {
                                                // The ICMS parameters depend on the tax code, the
                                                // company's state and the customer's state, so the
                                                // same product can get different rates for different
                                                // destinations.
                                                objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objParticip.p_est, con);

                                                if (objStribest != null)
                                                {
                                                    objMovest.stribest = objStribest;
                                                    // The rate is copied onto the item next to the full
                                                    // parameter record, which is kept so the freight fix
                                                    // can read s_base later.
                                                    objMovest.mov_aliq = objStribest.s_aliq;
                                                    // Gross value of the line, for example 4 × 62.50 =
                                                    // 250.
                                                    objMovest.mov_vbruto = objPed.ped_qtpend * objPed.ped_preco;

                                                    // Here the even per-line split from above is
                                                    // replaced by a share in proportion to this line's
                                                    // gross value. For example, with freight 30, order
                                                    // value 1000 and a line worth 250, the line gets
                                                    // 7.50. When valorPedidos is zero, every line keeps the
                                                    // even split by line count.
                                                    if (valorPedidos > 0)
                                                    {
                                                        rateioFrete = Math.Round((objMovnf.nf_frete * objMovest.mov_vbruto) / valorPedidos, 2);
                                                        rateioAcess = Math.Round((objMovnf.nf_acesso * objMovest.mov_vbruto) / valorPedidos, 2);
                                                    }

                                                    // The order header is reread for each line by its
                                                    // code and the issuer. The fields set on it below
                                                    // change only the in-memory copy that is passed to
                                                    // convertePedido.
                                                    CL_Pedido pedido = new NG_Pedido().buscaPedido(objPed.ped_cod, objEmpresa.emp_emissor, con);
                                                    if (pedido != null)
                                                    {
                                                        pedido.p_codcli = objParticip.p_clicod;
                                                        pedido.p_cod = objPed.ped_cod;
                                                        // The departure date handed to the item is the
                                                        // invoice date that convertPedidos set.
                                                        pedido.p_dtsai = objMovnf.nf_data.ToShortDateString();
                                                        pedido.p_condic = objCondic.c_cod;

                                                        // When no IPI is typed on screen, the order line's
                                                        // IPI is zeroed before the item is built.
                                                        if (valorIpi == 0)
                                                        {
                                                            objPed.ped_vlripi = 0;
                                                        }

                                                        // Every item value read from objMovest below, such
                                                        // as mov_valor1, mov_frete, mov_base and mov_imp, is
                                                        // read after this call. The call receives this
                                                        // line's freight and extra-cost shares and the
                                                        // freight-taxable choice.
                                                        objMovest.convertePedido(objEst, objClasite, objTribut, objStribest, objPed, pedido, objMovnf, objCondic, objParticip, objEmpresa, objDalbetor.u_email, rateioFrete, rateioAcess, freteTrib);

                                                        // Only when the tax group's gru_tplct is "S" and the
                                                        // company has a simples credit rate is the credit
                                                        // computed. The base includes the line's freight
                                                        // share when freight was declared taxable. For
                                                        // example, a base of 100 plus freight of 10 at a 2%
                                                        // rate gives 2.20.
                                                        if (objStribest.grupo.gru_tplct == "S" && icmsDeson > 0)
                                                        {
                                                            // The credit starts from the item value mov_valor1.
                                                            // For example, 250 at a rate of 2 gives 5.00 when
                                                            // freight is not taxable.
                                                            double baseCalculo = objMovest.mov_valor1;
                                                            if (freteTrib == "S")
                                                            {
                                                                 baseCalculo = Math.Round(baseCalculo + objMovest.mov_frete, 2);
                                                            }

                                                            objMovest.mov_alsimp = icmsDeson;
                                                            objMovest.mov_credsp = Math.Round((baseCalculo * (icmsDeson / 100)), 2);
                                                        }

                                                        // This is added before the batch and stock checks,
                                                        // so it counts the freight of every item that
                                                        // reached this point.
                                                        totRateioFrete = Math.Round(totRateioFrete + objMovest.mov_frete, 2);


                                                        // A batch-controlled product with no batch on the
                                                        // order asks for one. Leaving it empty cancels
                                                        // generation and stops processing the remaining
                                                        // lines.
                                                        if (objEst.est_lote == "S")
                                                        {
                                                            // A batch already on the order line is used as it
                                                            // is, and the dialog opens only when the line has
                                                            // none.
                                                            if (objPed.ped_nrlote == null || objPed.ped_nrlote == "")
                                                            {
                                                                OUTROS.Frm_DigLote frmLote = new OUTROS.Frm_DigLote(con, objEst);
                                                                frmLote.ShowDialog();
                                                                // The dialog returns the product object, and its
                                                                // batch number, manufacture date and expiry are
                                                                // copied onto the item.
                                                                objEst = frmLote.est;
                                                                if (objEst.est_nrlote == null || objEst.est_nrlote == "")
                                                                {
                                                                    MessageBox.Show("Preencher número de lote", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                    gera = false;
                                                                    // The break leaves the loop over all order lines, so
                                                                    // this line never reaches listaItens and later lines
                                                                    // are not processed.
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    objMovest.mov_nrlote = objEst.est_nrlote;
                                                                    objMovest.mov_fablote = objEst.est_fablote;
                                                                    objMovest.mov_vallote = objEst.est_vallote;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // The batch number and dates typed on the order line
                                                                // are copied onto the item.
                                                                objMovest.mov_nrlote = objPed.ped_nrlote;
                                                                objMovest.mov_fablote = objPed.ped_fablote;
                                                                objMovest.mov_vallote = objPed.ped_vallote;
                                                            }
                                                        }

                                                        // A zero s_histnf means the tax parameter has no
                                                        // fiscal text to add.
                                                        if (objStribest.s_histnf != 0)
                                                        {
                                                            // codHistNF records which fiscal texts were already
                                                            // appended, so each text is added to the invoice
                                                            // notes once.
                                                            if (!("," + codHistNF).Contains("," + objStribest.s_histnf + ","))
                                                            {
                                                                // The code is recorded before the lookup, so a text
                                                                // that could not be read is not looked up again for
                                                                // later lines.
                                                                codHistNF += objStribest.s_histnf + ",";

                                                                CL_Histnf objHist = new NG_Histnf().buscaHist(objStribest.s_histnf, con);

                                                                if (objHist != null)
                                                                {
                                                                    // The five text parts are joined with spaces and
                                                                    // closed with "; ", then appended to the notes typed
                                                                    // on screen.
                                                                    obsNota += objHist.his_nome1 + " " + objHist.his_nome2 + " " + objHist.his_nome3 + " " + objHist.his_nome4 + " " + objHist.his_nome5 + "; ";
                                                                }
                                                                else
                                                                {
                                                                    MessageBox.Show("Não foi possível buscar os dados do histórico: " + objStribest.s_histnf, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                            }
                                                        }

                                                        // The product's own fiscal text uses the same
                                                        // codHistNF list, so a code used by both a tax
                                                        // parameter and a product appears once.
                                                        if (objEst.est_cobs != 0)
                                                        {
                                                            if (!("," + codHistNF).Contains("," + objEst.est_cobs + ","))
                                                            {
                                                                codHistNF += objEst.est_cobs + ",";

                                                                CL_Histnf objHist = new NG_Histnf().buscaHist(objEst.est_cobs, con);

                                                                if (objHist != null)
                                                                {
                                                                    obsNota += objHist.his_nome1 + " " + objHist.his_nome2 + " " + objHist.his_nome3 + " " + objHist.his_nome4 + " " + objHist.his_nome5 + "; ";
                                                                }
                                                                else
                                                                {
                                                                    MessageBox.Show("Não foi possível buscar os dados do histórico: " + objEst.est_cobs, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The failure cancels generation, but the loop goes
                                                        // on to the other lines, so every problem in the
                                                        // grouping is reported in one pass.
                                                        MessageBox.Show("Não foi possível buscar os dados do pedido: " + objPed.ped_cod, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        gera = false;
                                                    }

                                                    // bloq starts as "S", so the item goes on the
                                                    // invoice unless the item is blocked for movement or
                                                    // the stock check below refuses it. The stock check
                                                    // runs only when the condition moves stock and the
                                                    // product is flagged with est_bloq "S".
                                                    string bloq = "S";

                                                    //verifica se o item esta com movimentação bloqueada
                                                    if (objEst.est_bloq == "I")
                                                    {
                                                        // A blocked product keeps bloq "N", so it is not
                                                        // added to the items and the block further down sets
                                                        // gera to false.
                                                        MessageBox.Show("Produto com a movimentação bloqueada", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        bloq = "N";
                                                    }

                                                  // Products of type "V" open the extra-data dialog,
                                                  // and the description lines returned from it go onto
                                                  // the item.
                                                  if (objEst.est_tpprod == "V")
                                                  {
                                                      OUTROS.Frm_DadosAdicionaisProduto frmDados = new OUTROS.Frm_DadosAdicionaisProduto(objEst);
                                                      frmDados.ShowDialog();
                                                      objEst = frmDados.est;

                                                      objMovest.est_nome2 = objEst.est_nome2;
                                                      objMovest.est_nome3 = objEst.est_nome3;
                                                      objMovest.est_nome4 = objEst.est_nome4;
                                                    }

                                                    // listaEstoque holds the running free quantity of
                                                    // each product across all lines of this invoice.
                                                    // When the same product appears in several orders,
                                                    // the second line is checked against what the first
                                                    // line left, not against the stored stock.
                                                    if (objCondic.c_movest == "S" && objEst.est_bloq == "S")
                                                    {
                                                        // Shows whether this product already has a running
                                                        // balance from an earlier line of the same invoice.
                                                        bool achou = false;
                                                        foreach (CL_Est item in listaEstoque)
                                                        {
                                                            if (item.est_cod == objEst.est_cod)
                                                            {
                                                                achou = true;
                                                                // The line fits, so it is taken from the shared
                                                                // balance. A line that does not fit asks the user
                                                                // whether to release it, and a password is then
                                                                // required. Refusing either step marks the line as
                                                                // not billable and stops the invoice from being
                                                                // generated.
                                                                if (item.est_qtddisponivel >= objMovest.mov_qtdade)
                                                                {
                                                                    // For example, with 10 free and a line of 4, the
                                                                    // balance becomes 6. A later line of the same
                                                                    // product asking for 7 then falls into the release
                                                                    // question.
                                                                    item.est_qtddisponivel = item.est_qtddisponivel - objMovest.mov_qtdade;
                                                                    bloq = "S";
                                                                }
                                                                else
                                                                {
                                                                    DialogResult resultado = MessageBox.Show("Quantidade indisponível do item " + item.est_cod + " - " + item.est_nome + ". Deseja liberar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                                                    if (resultado == DialogResult.Yes)
                                                                    {
                                                                        //Libera Analise
                                                                        OUTROS.Frm_Senha frmMsgSenha = new OUTROS.Frm_Senha(con, "S", "S", "N", "S", "N");
                                                                        frmMsgSenha.ShowDialog();
                                                                        // senha is true only when the password dialog
                                                                        // accepted the release.
                                                                        bool senhaOK = frmMsgSenha.senha;

                                                                        if (!senhaOK)
                                                                        {
                                                                            MessageBox.Show("Não foi possível liberar o item", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                            bloq = "N";
                                                                            gera = false;
                                                                        }
                                                                        else
                                                                        {
                                                                            // A released line is still taken from the balance,
                                                                            // which can then go below zero.
                                                                            item.est_qtddisponivel = item.est_qtddisponivel - objMovest.mov_qtdade;
                                                                            bloq = "S";
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        bloq = "N";
                                                                        gera = false;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // The first time a product is seen, its remaining
                                                        // quantity is recorded only when the line fits in
                                                        // stock or its release was authorised by password. A
                                                        // refused line records nothing, and gera is already
                                                        // false in that case.
                                                        if (!achou)
                                                        {
                                                            // The first line of a product is checked against the
                                                            // stored free quantity read with the product.
                                                            if (objEst.est_qtddisponivel >= objMovest.mov_qtdade)
                                                            {
                                                                // For example, a stored free quantity of 10 and a
                                                                // line of 4 record a balance of 6 for the next line
                                                                // of this product.
                                                                listaEstoque.Add(new CL_Est() { est_cod = objEst.est_cod, est_qtddisponivel = objEst.est_qtddisponivel - objMovest.mov_qtdade });
                                                                bloq = "S";
                                                            }
                                                            else
                                                            {
                                                                DialogResult resultado = MessageBox.Show("Quantidade indisponível do item " + objEst.est_cod + " - " + objEst.est_nome + ". Deseja liberar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                                                if (resultado == DialogResult.Yes)
                                                                {
                                                                    OUTROS.Frm_Senha frmMsgSenha = new OUTROS.Frm_Senha(con, "S", "S", "N", "S", "N");
                                                                    frmMsgSenha.ShowDialog();
                                                                    bool senhaOK = frmMsgSenha.senha;

                                                                    if (!senhaOK)
                                                                    {
                                                                        MessageBox.Show("Não foi possível liberar o item", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                        bloq = "N";
                                                                        gera = false;
                                                                    }
                                                                    else
                                                                    {
                                                                        // A released line records the balance even when it
                                                                        // is negative, for example 3 free minus 5 gives -2.
                                                                        // Every later line of that product then asks for
                                                                        // release again.
                                                                        listaEstoque.Add(new CL_Est() { est_cod = objEst.est_cod, est_qtddisponivel = objEst.est_qtddisponivel - objMovest.mov_qtdade });
                                                                        bloq = "S";
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    bloq = "N";
                                                                    gera = false;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // The invoice totals are built only from the
                                                    // accepted items. The running total is recomputed
                                                    // after each item, so it always reflects the items
                                                    // added so far, plus the invoice freight.
                                                    if (bloq == "S")
                                                    {
                                                        // Each tax and value total adds that item's figure
                                                        // rounded to two decimals, so the invoice totals are
                                                        // sums of rounded item values.
                                                        listaItens.Add(objMovest);
                                                        objMovnf.nf_totiten += Math.Round(objMovest.mov_valor1, 2);
                                                        // Service total and ISS base count the item value
                                                        // only when the item carries ISSQN.
                                                        objMovnf.nf_totserv += (objMovest.mov_vlissq != 0) ? objMovest.mov_valor1 : 0;
                                                        objMovnf.nf_baseicm += Math.Round(objMovest.mov_base, 2);
                                                        objMovnf.nf_baseicmefet += Math.Round(objMovest.mov_baseefet, 2);

                                                        objMovnf.nf_toticm += Math.Round(objMovest.mov_imp, 2);
                                                        objMovnf.nf_totipi += Math.Round(objMovest.mov_ipi, 2);
                                                        objMovnf.nf_totcom += Math.Round(objMovest.mov_comis, 2);
                                                        objMovnf.nf_totdesc += Math.Round(objMovest.mov_vldesc, 2);
                                                        objMovnf.nf_subtri += Math.Round(objMovest.mov_subtri, 2);

                                                        objMovnf.nf_icmsub += Math.Round(objMovest.mov_icmsub, 2);
                                                        objMovnf.nf_totpis += Math.Round(objMovest.mov_vlpis, 2);
                                                        objMovnf.nf_totcof += Math.Round(objMovest.mov_vlcof, 2);
                                                        objMovnf.nf_totissq += Math.Round(objMovest.mov_vlissq, 2);
                                                        objMovnf.nf_baseiss += (objMovest.mov_vlissq != 0) ? objMovest.mov_valor1 : 0;

                                                        // The ISS rate becomes that of the last accepted
                                                        // item whose tax code has a nonzero tri_pcissq.
                                                        // Items with no ISS rate leave the earlier value
                                                        // unchanged.
                                                        objMovnf.nf_aliqiss = objTribut.tri_pcissq != 0 ? Math.Round(objTribut.tri_pcissq, 2) : objMovnf.nf_aliqiss;
                                                        // For example, items 250, IPI 10, substitution ICMS
                                                        // 5 and freight 30 give an invoice total of 295.
                                                        objMovnf.nf_totnota = Math.Round(objMovnf.nf_totiten + objMovnf.nf_totipi + objMovnf.nf_icmsub + objMovnf.nf_frete, 2);
                                                    }
                                                    else
                                                    {
                                                        // Any item left out blocks the whole invoice, not
                                                        // only that line.
                                                        gera = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Each lookup failure below cancels generation and
                                                    // names the product, and processing goes on with the
                                                    // next line.
                                                    gera = false;
                                                    MessageBox.Show("Não foi possível buscar os dados do parâmetro do icm do produto: " + objPed.est_cod + " - " + objPed.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                gera = false;
                                                MessageBox.Show("Não foi possível buscar os dados da tributação do produto: " + objPed.est_cod + " - " + objPed.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            gera = false;
                                            MessageBox.Show("Não foi possível buscar os dados da NCM do produto: " + objPed.est_cod + " - " + objPed.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        gera = false;
                                        MessageBox.Show("Não foi possível buscar os dados do produto: " + objPed.est_cod + " - " + objPed.est_nome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }


                            // Freight is shared per item and each share is rounded to two
                            // decimals, so the shares may not add up to the invoice freight. For
                            // example, 10.00 split over three equal items gives 3.33 × 3 = 9.99.
                            // The whole difference, 0.01 here, goes to the first item of
                            // listaItens only; the break after one pass keeps it from being added
                            // to every item.
                            if (Math.Round(totRateioFrete, 2) != objMovnf.nf_frete)
                            {
                                // With no accepted items, the loop body never runs and the
                                // leftover is not placed anywhere.
                                foreach (CL_Movest item in listaItens)
                                {
                                    // The leftover can be negative when the shares were rounded
                                    // up. For example, 20.00 over three equal items gives 6.67 × 3
                                    // = 20.01, so dif is -0.01.
                                    double dif = Math.Round(objMovnf.nf_frete - totRateioFrete, 2);

                                    item.mov_frete += dif;
                                    // Only an item that already has an ICMS base takes the
                                    // difference into its base. Its tax is recalculated from the
                                    // new effective base, reduced by s_base percent and then taken
                                    // at mov_aliq. The invoice total first loses the old item tax
                                    // and then gains the new one, so nf_toticm stays the sum of
                                    // the item taxes.
                                    if (item.mov_base > 0)
                                    {
                                        item.mov_base += dif;
                                        item.mov_baseefet += dif;

                                        objMovnf.nf_baseicm += dif;
                                        objMovnf.nf_baseicmefet += dif;
                                        objMovnf.nf_toticm -= item.mov_imp;
                                        // For example, an effective base of 100.01 with s_base 100
                                        // and mov_aliq 18 gives 100.01 × 1 × 0.18 = 18.0018,
                                        // rounded to 18.00.
                                        item.mov_imp = Math.Round(item.mov_baseefet * (item.stribest.s_base / 100) * (item.mov_aliq / 100), 2);
                                        objMovnf.nf_toticm += item.mov_imp;
                                    }

                                    break;
                                }
                            }

                            //Inicio   Verifica dados do participante
                            string nomeCli = "";
                            string endeCli = "";
                            string cidaCli = "";
                            string foneCli = "";
                            string cgcCli = "";
                            string mailCli = "";
                            string iestCli = "";
                            string estCli = "";

                            nomeCli = objParticip.p_nome;
                            endeCli = objParticip.p_ende;
                            cidaCli = objParticip.p_cida;
                            foneCli = objParticip.p_fone;
                            cgcCli = objParticip.p_cgc;
                            mailCli = objParticip.p_email;
                            iestCli = objParticip.p_iest;
                            estCli = objParticip.p_est;

                            //Inicio  verifica faturamento para consumidor locativo
                            estCli = objParticip.p_est;
                            // Customer code 1 takes name, city and tax id from the invoice rather
                            // than from the participant record.
                            if (objParticip.p_clicod == 1)
                            {
                                nomeCli = objMovnf.nf_clnome;
                                cidaCli = objMovnf.nf_clicida;
                                cgcCli = objMovnf.nf_cgc;
                            }
                            //Fim  verifica faturamento para consumidor locativo

                            //Fim   Verifica dados do participante

                            if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "E" || objEmpresa.emp_tpemis == "4.00-N" || objEmpresa.emp_tpemis == "4.00NC" || objEmpresa.emp_tpemis == "S")
                            {
                                // The duplicate number is the company sequence when emp_tpdupl is
                                // "T", otherwise the invoice number. For these issuers,
                                // instalments are dropped entirely.
                                if (objListDuprec != null && objListDuprec.Count > 0)
                                {
                                    if (objEmpresa.emp_tpdupl == "T")
                                    {
                                        // emp_dupl is copied as it is, and it is not incremented
                                        // here.
                                        objMovnf.nf_dupl = objEmpresa.emp_dupl;
                                    }
                                    else
                                    {
                                        objMovnf.nf_dupl = objMovnf.nf_nota;
                                    }
                                }

                                if (objEmpresa.emp_emissor == "SAFRA" || objEmpresa.emp_emissor == "RENLELIO" || objEmpresa.emp_emissor == "OBMEFEN")
                                {
                                    // The instalment list is set to null, so with a credit
                                    // condition the confirmation question below will always be
                                    // asked.
                                    objMovnf.nf_dupl = 0;
                                    objListDuprec = null;
                                }
                            }

                            // A credit condition with no instalments asks for confirmation.
                            // Answering No cancels generation.
                            if (objCondic.c_dupl == "S" && (objListDuprec == null || objListDuprec.Count == 0))
                            {
                                // Answering No clears gera, and the invoice then ends with the
                                // error message and the form closes.
                                DialogResult resultado = MessageBox.Show("Condição de faturamento a prazo e sem vencimentos informados. Deseja continuar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                if (resultado == DialogResult.No)
                                {
                                    gera = false;
                                }
                            }

                            // A line with a product flagged com_vend "S" requires a salesperson on
                            // the invoice.
                            if (servico == "S" && objMovnf.nf_vend == 0)
                            {
                                // nf_vend comes from the salesperson combo read in convertPedidos.
                                // A zero there with a flagged product stops the invoice.
                                MessageBox.Show("Existem itens obrigatórios informar o vendedor", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                gera = false;
                            }

                            // When gera is false, nothing is passed to the payment form, the
                            // orders are not updated and the form closes after the error message.
                            if (gera)
                            {
                                // Items are ordered by product code before they are passed to
                                // payment completion.
                                listaItens = listaItens.OrderBy(x => typeof(CL_Movest).GetProperty("est_cod").GetValue(x, null)).ToList();

                                // emp_tpntse "C" and modemissao "N" lead to the two update paths.
                                // Any other combination does nothing further, and the form stays
                                // open.
                                if (objEmpresa.emp_tpntse == "C")
                                {
                                    // Only emission types "C" and "4.00NC" open the payment form.
                                    // The other allowed types reach this point and end without it.
                                    if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "4.00NC")
                                    {
                                        // The payment form receives the header, the sorted items,
                                        // the instalments, the flattened order lines and the
                                        // notes. Its retorno decides what follows: "ERRO" closes,
                                        // "OK" updates the orders, and anything else leaves the
                                        // form open.
                                        OUTROS.Frm_FinalizaFormaPgto frmFPGTO = new OUTROS.Frm_FinalizaFormaPgto(objMovnf, listaItens, objListDuprec
                                            , objParticip, objCondic, objEmpresa, null, objListPed
                                            , "P", moddoc, "FPAG", consfinal, notaEmpresa, obsNota, null, objDalbetor, con);
                                        frmFPGTO.ShowDialog();
                                        string ret = frmFPGTO.retorno;

                                        if (ret == "ERRO")
                                        {
                                            Close();
                                        }
                                        else if (ret == "OK")
                                        {
                                            // The date style is set to DMY first because the dates
                                            // below are written with ToShortDateString in
                                            // day-month-year order. All order updates go to the
                                            // database as one batch string.
                                            string att = "set datestyle to 'DMY'; ";
                                            // Only orders marked p_faturar get the invoice number,
                                            // so unselected orders in the list are left unchanged.
                                            foreach (CL_Pedido objPedido in objListPedido)
                                            {
                                                if (objPedido.p_faturar)
                                                {
                                                    // Each placeholder is replaced right after the
                                                    // statement is appended. That way @cod in the next
                                                    // appended statement is still untouched and receives
                                                    // its own order code.
                                                    att += "UPDATE pedido SET p_nota=@nota, p_serie=@serie, p_emissao=@emissao, p_dtfat=@dtfat, p_idstatus=@p_idstatus WHERE p_cod=@cod;";

                                                    // For example, after the first order the text ends
                                                    // in "p_nota=123, p_serie='1', ... WHERE p_cod=5;".
                                                    // Quotes in the series are doubled to stay inside
                                                    // the literal.
                                                    att = att.Replace("@nota", objMovnf.nf_nota.ToString()).Replace("@serie", "'" + (objMovnf.nf_serie ?? "").Replace("'", "''") + "'");
                                                    att = att.Replace("@dtfat", "'" + DateTime.Now.ToShortDateString() + "'").Replace("@cod", objPedido.p_cod.ToString());
                                                    // The emission time is written with
                                                    // DateTime.ToString in the current culture, inside
                                                    // quotes, and the status comes from the status
                                                    // combo.
                                                    att = att.Replace("@emissao", "'" + objMovnf.nf_emissao.ToString() + "'").Replace("@p_idstatus", Convert.ToInt32(cmbStatus.SelectedValue).ToString());
                                                }
                                            }
                                            // The batch is sent in one call, and ret then holds
                                            // "OK" or the error text returned by NG_Funcoes.att.
                                            ret = NG_Funcoes.att(att, con);

                                            if (ret == "OK")
                                            {
                                                Close();
                                            }
                                            else
                                            {
                                                MessageBox.Show("Não foi possíve atualizar o pedidos com os dados da nota. Erro: " + ret, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                Close();
                                            }
                                        }
                                    }
                                }
                                else if (modemissao == "N")
                                {
                                    if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "4.00NC")
                                    {
                                        // This is the same payment step as in the emp_tpntse "C"
                                        // path, reached here through modemissao "N".
                                        OUTROS.Frm_FinalizaFormaPgto frmFPGTO = new OUTROS.Frm_FinalizaFormaPgto(objMovnf, listaItens, objListDuprec
                                            , objParticip, objCondic, objEmpresa, null, objListPed 
                                            , "P", moddoc, "FPAG", consfinal, notaEmpresa, obsNota, null, objDalbetor, con);
                                        frmFPGTO.ShowDialog();
                                        string ret = frmFPGTO.retorno;

                                        if (ret == "ERRO")
                                        {
                                            Close();
                                        }
                                        else if (ret == "OK")
                                        {
                                            // The local batch starts with the date style, for the
                                            // same reason as in the other path.
                                            string att = "set datestyle to 'DMY'; ";
                                            // A single UPDATE is run against the branch database.
                                            // It matches every branch order through chained OR
                                            // conditions that are appended in the loop below.
                                            string attFil = "UPDATE pedido SET p_notafil=" + objMovnf.nf_nota + ", p_dtnotafil='" + objMovnf.nf_data.ToString("yyyy-MM-dd") + "', p_idstatus=" + Convert.ToInt32(cmbStatus.SelectedValue).ToString() + " WHERE";

                                            foreach (CL_Pedido objPedido in objListPedido)
                                            {
                                                if (objPedido.p_faturar)
                                                {
                                                    if (objPedido.p_pedfil != 0)
                                                    {
                                                        // For example, branch orders 5 and 7 append "
                                                        // p_cod=5 OR p_cod=7 OR". Orders with p_pedfil 0 add
                                                        // nothing.
                                                        attFil += " p_cod=" + objPedido.p_pedfil + " OR";
                                                    }

                                                    // Each local order gets the same statement and
                                                    // placeholder replacement as in the emp_tpntse "C"
                                                    // path.
                                                    att += "UPDATE pedido SET p_nota=@nota, p_serie=@serie, p_emissao=@emissao, p_dtfat=@dtfat, p_idstatus=@p_idstatus WHERE p_cod=@cod;";

                                                    att = att.Replace("@nota", objMovnf.nf_nota.ToString()).Replace("@serie", "'" + (objMovnf.nf_serie ?? "").Replace("'", "''") + "'");
                                                    att = att.Replace("@dtfat", "'" + DateTime.Now.ToShortDateString() + "'").Replace("@cod", objPedido.p_cod.ToString());
                                                    att = att.Replace("@emissao", "'" + objMovnf.nf_emissao.ToString() + "'").Replace("@p_idstatus", Convert.ToInt32(cmbStatus.SelectedValue).ToString());
                                                }
                                            }

                                            // The local orders are updated before the branch, so a
                                            // branch failure leaves the local orders already
                                            // stamped.
                                            ret = NG_Funcoes.att(att, con);

                                            if (ret == "OK")
                                            {
                                                // attFil still equal to its starting text means no
                                                // selected order carries a branch order, so there is
                                                // nothing to update on the branch.
                                                if (attFil != "UPDATE pedido SET p_notafil=" + objMovnf.nf_nota + ", p_dtnotafil='" + objMovnf.nf_data.ToString("yyyy-MM-dd") + "', p_idstatus=" + Convert.ToInt32(cmbStatus.SelectedValue).ToString() + " WHERE")
                                                {
                                                    // This drops the trailing "OR" left by the last
                                                    // appended condition. For example, "WHERE p_cod=5 OR
                                                    // p_cod=7 OR" becomes "WHERE p_cod=5 OR p_cod=7 ".
                                                    attFil = attFil.Substring(0, attFil.Length - 2);

                                                    // The branch record is found through the company
                                                    // parameter p_codfil and supplies the branch
                                                    // database's connection data.
                                                    CL_Filial objFilial = new NG_Filial().buscaFilial(objEmpresa.parametros.p_codfil, con);

                                                    if (objFilial != null)
                                                    {
                                                        string server = "";

                                                        // The connection parameters are joined with '*' and
                                                        // encrypted before being passed to NG_Funcoes.att,
                                                        // which takes this encrypted string in place of the
                                                        // local connection.
                                                        server = objFilial.f_host.ToString().Trim();
                                                        // The parts go in a fixed order: host, port, user,
                                                        // password and database.
                                                        server = server + "*" + objFilial.f_porta.ToString().Trim();
                                                        server = server + "*" + objFilial.f_user.ToString().Trim();
                                                        server = server + "*" + objFilial.f_senhadb.ToString().Trim();
                                                        server = server + "*" + objFilial.f_bd.ToString().Trim();
                                                        server = MD5Crypt.Criptografar(server);

                                                        // The same NG_Funcoes.att call used for local
                                                        // batches runs the branch UPDATE, with the encrypted
                                                        // branch string passed instead of con.
                                                        ret = NG_Funcoes.att(attFil, server);

                                                        if (ret == "OK")
                                                        {
                                                            Close();
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("Não foi possíve atualizar o pedidos na filial. Erro: " + ret, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            Close();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without the branch record the branch orders stay
                                                        // unchanged, while the local orders are already
                                                        // updated.
                                                        MessageBox.Show("Não foi possíve buscar os dados da filial para conexão", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        Close();
                                                    }
                                                }
                                                else
                                                {
                                                    Close();
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Não foi possíve atualizar o pedidos com os dados da nota. Erro: " + ret, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                Close();
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This is the one message shown when gera was cleared by any
                                // earlier check, and the form closes after it.
                                MessageBox.Show("Corrigir os erros e tentar novamente", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Close();
                            }
                        }
                }
            }
            catch (Exception erro)
            {
                // The full exception text is stored through the local connection and also shown to
                // the user.
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the invoice header from the condition, the participant and the orders marked for
        /// billing. It returns null after logging the error if anything throws.
        /// </summary>
        private CL_Movnf convertPedidos(CL_Movnf objMovnf)
        {
            //Classe CL_Movnf é preenchida com dados dos pedidos selecionados
            try
            {
                // This timestamp later becomes the departure date on each order and the branch's
                // p_dtnotafil.
                objMovnf.nf_data = DateTime.Now;
                objMovnf.nf_empresa = "S";
                // An interstate customer takes the condition's interstate fiscal code. The first
                // digit of the code then sets nf_tipo: 1 for codes starting with 1 or 2, otherwise
                // 2.
                objMovnf.nf_grupo = objEmpresa.emp_est != objParticip.p_est ? objCondic.c_cfiscuf : objCondic.c_cfisc;
                objMovnf.nf_desc = objCondic.c_nome;
                objMovnf.nf_clicod = objParticip.p_clicod;

                // For example, "1102" or "2102" give 1 and "5102" gives 2. An empty nf_grupo makes
                // Substring throw, and the catch below returns null.
                objMovnf.nf_tipo = objMovnf.nf_grupo.Substring(0, 1) == "1" || objMovnf.nf_grupo.Substring(0, 1) == "2" ? 1 : 2;
                objMovnf.nf_venda = objCondic.c_venda;
                objMovnf.nf_clnome = objParticip.p_nome;
                objMovnf.nf_cgc = objParticip.p_cgc;
                objMovnf.nf_iest = objParticip.p_iest;
                objMovnf.nf_condic = objCondic.c_cod;
                // The issuing user's e-mail is stored on the header.
                objMovnf.nf_dalbetor = objDalbetor.u_email;

                objMovnf.nf_movdig = DateTime.Now;
                objMovnf.nf_emissao = DateTime.Now;
                // The emission and departure dates are both the current date as a short-date
                // string.
                objMovnf.nf_dhemi = DateTime.Now.ToShortDateString();
                objMovnf.nf_dhsaien = objMovnf.nf_dhemi;
                objMovnf.nf_formpgt = 0;
                objMovnf.nf_indpres = "1";
                objMovnf.nf_tpdigit = objEmpresa.emp_tpdigi;
                // The salesperson comes from the combo box, where a null value becomes 0. A 0 here
                // blocks the invoice when a flagged product is billed.
                objMovnf.nf_vend = Convert.ToInt32(cmbVend.SelectedValue);

                objMovnf.particip = objParticip;
                // Every notes field and line field is set to an empty string, so none is null when
                // the invoice is built.
                objMovnf.nf_obs1 = objMovnf.nf_obs2 = objMovnf.nf_obs3 = objMovnf.nf_obs4 = objMovnf.nf_obs5 = objMovnf.nf_linha1 = objMovnf.nf_linha2 = objMovnf.nf_linha3 = objMovnf.nf_linha4 = objMovnf.nf_linha5 = objMovnf.nf_linha6 = objMovnf.nf_linha7 = objMovnf.nf_linha8 = objMovnf.nf_linha9 = objMovnf.nf_linha10 = objMovnf.nf_linha11 = objMovnf.nf_linha12 = objMovnf.nf_linha13 = ""; // rc-fat2: notaeletronica trims these

                // Works as a flag that is raised after the first selected order, so nf_pedido
                // keeps that order's code.
                int auxPed = 0;
                string numPed = "Pedido: ";
                foreach (CL_Pedido objPedido in objListPedido)
                {
                    if (objPedido.p_faturar)
                    {
                        // nf_pedido keeps the first selected order. The summed costs cover every
                        // selected order, while gross and net weight are taken from the last
                        // selected order only.
                        if (auxPed == 0)
                        {
                            objMovnf.nf_pedido = objPedido.p_cod;
                            auxPed++;
                        }
                        // For example, orders 5 and 7 build "Pedido: 5, 7, ".
                        numPed += objPedido.p_cod + ", ";

                        // Costs and volumes are added to whatever the header already holds.
                        // faturaPedido calls this once with a new CL_Movnf.
                        objMovnf.nf_acesso += objPedido.p_desace;
                        objMovnf.nf_frete += objPedido.p_frete;
                        objMovnf.nf_seguro += objPedido.p_seguro;
                        objMovnf.nf_qtdvol += objPedido.p_qtdvol;
                        // nf_nrvol adds each order's volume count converted to an integer, while
                        // nf_qtdvol adds it unconverted.
                        objMovnf.nf_nrvol += Convert.ToInt32(objPedido.p_qtdvol);

                        objMovnf.nf_bruto = objPedido.p_peso;
                        objMovnf.nf_liq = objPedido.p_pesolq;
                    }
                }

                // This removes the final ", ". With no selected order, the text "Pedido: " loses
                // its last two characters instead.
                objMovnf.nf_pedidos = numPed.Substring(0, numPed.Length - 2);

                return objMovnf;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A null return makes faturaPedido skip all further processing, because the error
                // has already been shown here.
                return null;
            }
        }
    }
}
