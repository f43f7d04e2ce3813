/*
 * Groups the service orders marked for billing into one invoice, hands the invoice to the payment
 * form, and marks the orders as invoiced. btnAgrupar_Click takes the emission type from a dialog
 * and shows only the emission buttons whose next number is above zero. It can also reprice items
 * from the condition's price table, and it loads each order's requisitions into os.requis and the
 * totals into the screen fields. faturaPedido reads those os.requis lists, the freight and IPI
 * fields and the shared objEmpresa, objParticip, objCondic, objDalbetor and con. It fills the
 * header through convertRequis, splits freight and extra charges across items by value, looks up
 * each item's tax rules and adds its amounts into the invoice totals. btnNfe_Click settles the
 * consumer flag and passes the NF-e numbers to verificaDadosNota.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequis : Form
    {
        /// <summary>
        /// Builds the invoice and its items from the requisitions of every order whose o_faturar is
        /// true. It opens the payment form only when no lookup failed and the user did not stop.
        /// objListDuprec may be null. nota, serie and moddoc are written onto the invoice.
        /// modemissao "N" selects the NF-e path when emp_tpntse is not "C". consfinal and
        /// notaEmpresa are only passed on to the payment form.
        /// </summary>
        private void faturaPedido(List<CL_Duprec> objListDuprec, string moddoc, int nota, string serie, string modemissao, string consfinal, string notaEmpresa)
        {
            // Any exception from here on is logged with gravaErro and shown, and the form stays
            // open. Writes already done, such as the freight history insert, are not undone.
            try
            {
                // Starts as an empty invoice. convertRequis fills its header, and the item loop
                // adds the note data and the totals.
                CL_Movnf objMovnf = new CL_Movnf();
                // Collects each item that passes every lookup, in the order processed. The first
                // entry is the one that receives any freight rounding difference, and the list is
                // sorted by product code only just before the payment form.
                List<CL_Movest> objListMovest = new List<CL_Movest>();

                string dataEmissao = "";
                string temp = ",";
                // The notes start as the two note boxes joined by a space. Each history text found
                // for the items is appended later, ending in "; ", and the whole text goes to the
                // payment form.
                string obs = txtObs1.Text.Trim() + " " + txtObs2.Text.Trim();

                double aliquotaIss = 0;
                double valorIss = 0;
                double total = Convert.ToDouble(((Control)txtTotal).Text);

                if (objEmpresa.emp_crt == "1")
                {
                    aliquotaIss = Convert.ToDouble(objEmpresa.emp_isimp);
                    valorIss = (total * aliquotaIss / 100);
                }

                dataEmissao = DateTime.Now.ToString();


                // Stays true unless a product, classification, tax rule or state rule lookup
                // fails, or the user declines to go on without due dates. Only a true value lets
                // the payment form open.
                bool result = true;
                // These references are reassigned for each requisition in the item loop, so after
                // a failed lookup they may still point at the previous item's data.
                CL_Movest objMovest = null;
                CL_Est objEst = null;
                CL_Tribut objTribut = null;
                CL_Stribest objStribest = null;
                CL_Clasite objClasite = null;

                // convertRequis returns null on failure, after logging the error and showing it.
                // In that case nothing else runs.
                objMovnf = convertRequis(objMovnf);

                if (objMovnf != null)
                {
                    // Records on the invoice which screen produced it.
                    objMovnf.nf_locemis = "emite_NFeAgrupaRequis";

                    // Convert.ToInt32 turns a null SelectedValue into 0 and throws on a value it
                    // cannot convert.
                    objMovnf.nf_ccusto = Convert.ToInt32(cmbCentro.SelectedValue);

                    // The freight and IPI fields are read again from the screen, so the user can
                    // edit them after grouping the orders.
                    valorFrete = Convert.ToDouble(((Control)this.txtFrete).Text);
                    // This value can still be replaced by the carrier dialog, and the split below
                    // uses whatever nf_frete holds after that dialog.
                    objMovnf.nf_frete = valorFrete;

                    // Kept in the form field valorIpi, the same field btnAgrupar_Click resets to
                    // zero.
                    valorIpi = Convert.ToDouble(((Control)this.txtIpi).Text);

                    if (objListDuprec != null)
                    {
                        // Every instalment takes the invoice's order list and the bank chosen on
                        // screen.
                        foreach (CL_Duprec item in objListDuprec)
                        {
                            // nf_pedidos is the "OS: ..." text that convertRequis built, so every
                            // instalment carries the same list of orders.
                            item.dup_pedidos = objMovnf.nf_pedidos;
                            // Every instalment gets the same bank, read once per instalment from
                            // the combo box.
                            item.dup_bco = Convert.ToInt32(cmbBanco.SelectedValue);
                        }
                    }
                    

                    //Cria uma lista somente com os itens para faturar
                    List<CL_Requis> objListRequis = new List<CL_Requis>();
                    // Flattens the requisitions of the billed orders into one list. Each os.requis
                    // comes from btnAgrupar_Click. A null list makes this foreach throw, and the
                    // outer handler catches it.
                    foreach (CL_Oserv item in objListOserv)
                    {
                        if (item.o_faturar)
                        {
                            foreach(CL_Requis requis in item.requis)
                            {
                                objListRequis.Add(requis);
                            }                            
                        }
                    }

                    

                    if (result)
                    {
                        // The carrier dialog may replace the invoice object. Its result is used
                        // from here on, and its nf_frete and nf_acesso drive the split below.
                        BRISATEC.OUTROS.Frm_ManTranpNfe frmManTransp = new BRISATEC.OUTROS.Frm_ManTranpNfe(this.con, objMovnf);
                        // The dialog is modal, so the split below waits until the user closes it.
                        frmManTransp.ShowDialog();
                        objMovnf = frmManTransp.objMovnf;

                        // fretePed and valorAcrescimo1 carry the freight and extra-charge share
                        // passed to each item. valorFrete1 sums the item freights actually set,
                        // for the check after the item loop.
                        double fretePed = 0;
                        double baseIcmsTot = 0;
                        double valorAcrescimo1 = 0, valorFrete1 = 0;

                        // baseIcmsTot sums quantity times price over every item to be invoiced. It
                        // is the denominator of the proportional split inside the next loop.
                        foreach (CL_Requis requis in objListRequis)
                        {
                            // fretePed is used here as an item counter first. After the loop it
                            // holds the flat freight per item, which is kept only when the gross
                            // total is zero.
                            fretePed++; 
                            // Uses req_qtdade, which the next loop copies into req_qtpend. Each
                            // item's mov_vbruto therefore equals its term here, and the shares add
                            // up to the whole freight before rounding. Items with a quantity of
                            // zero or less are still counted in fretePed and in this sum.
                            baseIcmsTot += requis.req_qtdade * requis.req_preco;
                        }
                        // With no items the counter stays 0, and the double division gives
                        // infinity or NaN instead of throwing.
                        valorAcrescimo1 = objMovnf.nf_acesso / fretePed;
                        // Example: freight 10.00 over 4 items gives 2.50 per item. This flat share
                        // is passed on only when baseIcmsTot is not above zero.
                        fretePed = (objMovnf.nf_frete / fretePed);

                        // Taxable freight is the default when no question is asked.
                        string freteTributado = "S";

                        if (objEmpresa.emp_crt != "1")
                        {
                            // The user is asked whether freight is taxable only when the company
                            // is not CRT "1", there is freight, and the issuer is "EXCLUSIVE". The
                            // answer is written to the user history. When the company is CRT "1",
                            // freight is never taxed.
                            if (fretePed > 0 &&  objEmpresa.emp_emissor == "EXCLUSIVE")
                            {
                                DialogResult perg = MessageBox.Show("Frete tributável?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                // The answer applies to the freight of every item on this invoice.
                                if (perg == DialogResult.Yes)
                                {
                                    freteTributado = "S";
                                }
                                else
                                {
                                    freteTributado = "N";
                                }

                                // The date and user go in through placeholder tokens inside quoted
                                // literals, which the Replace calls below swap for text. The
                                // description ends with the S or N answer.
                                var sqlFrete = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) " +
                                "VALUES('@h_data', 'NFeTransp, inicio', '@h_usuario', 'Usuário clicou em " + freteTributado +"')";

                                // ToShortDateString follows the current culture's date format.
                                sqlFrete = sqlFrete.Replace("@h_data", DateTime.Now.ToShortDateString());
                                // Quotes in the e-mail are doubled so the text stays a valid SQL
                                // literal.
                                sqlFrete = sqlFrete.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''")); // log de acesso

                                // att runs the insert on the shared connection, and the flow goes
                                // on whatever it returns.
                                NG_Funcoes.att(sqlFrete, con);
                            }
                        }
                        else
                        {
                            freteTributado = "N";
                        }


                        // The main pass builds one CL_Movest per requisition. It runs the product,
                        // classification, tax rule and state rule lookups in that order, and each
                        // failure only marks result and shows a message.
                        foreach (CL_Requis requis in objListRequis)
                        {
                            // The whole requested quantity is invoiced, so items with a quantity
                            // of zero or less add nothing to the invoice.
                            requis.req_qtpend = requis.req_qtdade;

                            if (requis.req_qtpend > 0)
                            {
                                // The note number, series and model are set inside the loop. If no
                                // item has a positive quantity, they stay as convertRequis left
                                // them, and convertRequis does not set them.
                                objMovnf.nf_nota = nota;
                                objMovnf.nf_serie = serie;
                                objMovnf.nf_moddoc = moddoc;

                                // A new item object is made for each requisition. It is added to
                                // objListMovest only when every lookup below succeeds.
                                objMovest = new CL_Movest();
                                // Looked up by req_estcod. A null result is reported by the last
                                // else of this chain, naming the requisition's code and name.
                                objEst = new NG_Est().buscaProd(requis.req_estcod, con);

                                if (objEst != null)
                                {
                                    // The classification found through est_cfisc is passed to
                                    // converteOserv with the other lookups.
                                    objClasite = new NG_Clasite().buscaClasite(objEst.est_cfisc, con);

                                    if (objClasite != null)
                                    {
                                        //busca parametro tributario
                                        if (objCondic.c_tribut == 0)
                                        {
                                            // The condition's c_tribut, when not 0, overrides the
                                            // product for every item. Otherwise consumer flags "R"
                                            // and "N" use est_tribut, and any other flag,
                                            // including empty, prefers est_tribcf when it is not
                                            // 0. Example: flag "S" with est_tribcf 12 uses rule
                                            // 12, and with est_tribcf 0 it uses est_tribut.
                                            if (objParticip.p_consumid == "R" || objParticip.p_consumid == "N")
                                            {
                                                objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, con);
                                            }
                                            else
                                            {
                                                if (objEst.est_tribcf != 0)
                                                {
                                                    objTribut = new NG_Tribut().buscaTribut(objEst.est_tribcf, con);
                                                }
                                                else
                                                {
                                                    objTribut = new NG_Tribut().buscaTribut(objEst.est_tribut, con);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The same condition rule applies to every item,
                                            // whatever its product settings.
                                            objTribut = new NG_Tribut().buscaTribut(objCondic.c_tribut, con);
                                        }

                                        if (objTribut != null)
                                        {
                                            //busca o estado do participante
                                            objStribest = new NG_Stribest().buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objParticip.p_est, con);
                                            // The state rule is found by tax rule code, company
                                            // state and participant state, so the same product can
                                            // get a different rate for an interstate sale.
                                            if (objStribest != null)
                                            {
                                                objMovest.stribest = objStribest;
                                                // mov_aliq is read again by the freight correction
                                                // after the loop, where the item's ICMS is
                                                // recomputed.
                                                objMovest.mov_aliq = objStribest.s_aliq;

                                                //monta o produto no movest
                                                objMovest.mov_vbruto = requis.req_qtpend * requis.req_preco;

                                                //arredondamento de centavos do frete e despesa adicional
                                                if (baseIcmsTot > 0)
                                                {
                                                    // Re-derives the freight and extra-charge share for
                                                    // this item from its share of the gross total,
                                                    // replacing the flat split made before the loop.
                                                    // Example: freight 10.00 over items of 30.00 and
                                                    // 70.00 (total 100.00) gives 3.00 and 7.00.
                                                    fretePed = Math.Round(((objMovnf.nf_frete * objMovest.mov_vbruto) / baseIcmsTot), 2);
                                                    // Same proportional formula as the freight, applied
                                                    // to nf_acesso.
                                                    valorAcrescimo1 = Math.Round((objMovnf.nf_acesso * objMovest.mov_vbruto) / baseIcmsTot, 2);
                                                }

                                                // A new CL_Oserv carries the client, order code,
                                                // invoice date and condition into converteOserv. It
                                                // is not the order object from objListOserv.
                                                CL_Oserv objOserv = new CL_Oserv();
                                                objOserv.o_clicod = objParticip.p_clicod;
                                                objOserv.o_cod = requis.req_oserv;
                                                objOserv.o_emis = objMovnf.nf_data;
                                                objOserv.o_condic = objCondic.c_cod;

                                                if (objEst.est_cod == "P020")
                                                {
                                                    objEst.est_cod = "P020";
                                                }

                                                // The amounts read after this call come from the
                                                // item as converteOserv leaves it: mov_frete,
                                                // mov_valor1, the ICMS bases and the tax values.
                                                objMovest.converteOserv(objEst, objClasite, objTribut, objStribest, requis, objOserv, objMovnf, objCondic,
                                                    objParticip, objEmpresa, objDalbetor.u_email, fretePed, valorAcrescimo1, freteTributado);

                                                // The item freights are added up after rounding each
                                                // one. The check after the loop compares this sum
                                                // with the invoice freight.
                                                valorFrete1 = Math.Round(valorFrete1 + objMovest.mov_frete, 2);

                                                //buscar os hisoricos da classificação fiscal
                                                //histórico
                                                if (objStribest.s_histnf != 0)
                                                {
                                                    // temp holds history codes already added, each
                                                    // followed by a comma, so a text shared by several
                                                    // items goes into the notes only once. temp starts
                                                    // with a comma, so each code is matched whole.
                                                    if (!temp.Contains("," + objStribest.s_histnf.ToString() + ","))
                                                    {
                                                        // The code goes into temp before the lookup. A
                                                        // failed lookup is therefore not retried for later
                                                        // items, and its error is shown only once.
                                                        temp += objStribest.s_histnf.ToString() + ",";

                                                        // The history record is looked up by its numeric
                                                        // code on the shared connection.
                                                        CL_Histnf objHistnf = new NG_Histnf().buscaHist(objStribest.s_histnf, con);

                                                        if (objHistnf != null)
                                                        {
                                                            // The five text parts are joined with spaces. A null
                                                            // part adds nothing, because C# string concatenation
                                                            // treats null as empty.
                                                            obs = obs + objHistnf.his_nome1 + " " + objHistnf.his_nome2 + " " + objHistnf.his_nome3 + " " + objHistnf.his_nome4 + " " + objHistnf.his_nome5 + "; ";
                                                        }
                                                        else
                                                        {
                                                            // Only a message is shown here. result stays true,
                                                            // so emission still goes on without this text.
                                                            MessageBox.Show("Não foi possível buscar os dados do histórico: " + objStribest.s_histnf, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                }

                                                //observação
                                                if (objEst.est_cobs != 0)
                                                {
                                                    // The product's note code shares the temp list with
                                                    // the state-rule history codes, so a number used by
                                                    // both adds its text only once.
                                                    if (!temp.Contains("," + objEst.est_cobs.ToString() + ","))
                                                    {
                                                        // Same ordering as above: the code is recorded
                                                        // before the lookup, so a failure is not repeated
                                                        // for later items.
                                                        temp += objEst.est_cobs.ToString() + ",";

                                                        CL_Histnf objHistnf = new NG_Histnf().buscaHist(objEst.est_cobs, con);

                                                        if (objHistnf != null)
                                                        {
                                                            obs = obs + objHistnf.his_nome1 + " " + objHistnf.his_nome2 + " " + objHistnf.his_nome3 + " " + objHistnf.his_nome4 + " " + objHistnf.his_nome5 + "; ";
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("Não foi possível buscar os dados do histórico: " + objEst.est_cobs, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                }

                                                // After the item is added, each amount is rounded to
                                                // two decimals and then summed, so the invoice
                                                // totals are sums of rounded item values. An item
                                                // with a nonzero ISS amount puts mov_valor1 into
                                                // services and the ISS base instead of goods. The
                                                // note total is rebuilt after every item as goods
                                                // plus IPI, ICMS ST, services and freight. Example:
                                                // 100.00 + 5.00 + 2.00 + 0 + 10.00 gives 117.00.
                                                objListMovest.Add(objMovest);

                                                //montagem movnf
                                                //soma itens
                                                objMovnf.nf_totiten = objMovnf.nf_totiten + ((objMovest.mov_vlissq != 0) ? 0 : Math.Round(objMovest.mov_valor1, 2));

                                                //soma serviços
                                                objMovnf.nf_totserv = objMovnf.nf_totserv + ((objMovest.mov_vlissq != 0) ? objMovest.mov_valor1 : 0);

                                                // base do icms
                                                objMovnf.nf_baseicm = objMovnf.nf_baseicm + Math.Round(objMovest.mov_base, 2);

                                                //base do icms efetiva
                                                objMovnf.nf_baseicmefet = objMovnf.nf_baseicmefet + Math.Round(objMovest.mov_baseefet, 2);

                                                if (objMovest.mov_base != objMovest.mov_baseefet)
                                                {
                                                    objMovest.mov_base = objMovest.mov_base;
                                                }

                                                //icms na nota
                                                objMovnf.nf_toticm = objMovnf.nf_toticm + Math.Round(objMovest.mov_imp, 2);

                                                //total do ipi
                                                objMovnf.nf_totipi = objMovnf.nf_totipi + Math.Round(objMovest.mov_ipi, 2);

                                                //total comissao
                                                objMovnf.nf_totcom = objMovnf.nf_totcom + Math.Round(objMovest.mov_comis, 2);

                                                //total desconto
                                                objMovnf.nf_totdesc = objMovnf.nf_totdesc + Math.Round(objMovest.mov_vldesc, 2);

                                                //sub total
                                                objMovnf.nf_subtri = objMovnf.nf_subtri + Math.Round(objMovest.mov_subtri, 2);

                                                //subs icms
                                                objMovnf.nf_icmsub = objMovnf.nf_icmsub + Math.Round(objMovest.mov_icmsub, 2);

                                                //pis
                                                objMovnf.nf_totpis = objMovnf.nf_totpis + Math.Round(objMovest.mov_vlpis, 2);

                                                //cofins
                                                objMovnf.nf_totcof = objMovnf.nf_totcof + Math.Round(objMovest.mov_vlcof, 2);

                                                //iss
                                                objMovnf.nf_totissq = objMovnf.nf_totissq + Math.Round(objMovest.mov_vlissq, 2);

                                                //cliente paga ISS
                                                objMovnf.nf_baseiss = objMovnf.nf_baseiss + (objMovest.mov_vlissq != 0 ? objMovest.mov_valor1 : 0);
                                                // Each item overwrites the ISS rate, so the invoice
                                                // keeps the rate of the last item processed.
                                                objMovnf.nf_aliqiss = Math.Round(objTribut.tri_pcissq, 2);

                                                //total da nota
                                                objMovnf.nf_totnota = Math.Round(objMovnf.nf_totiten + objMovnf.nf_totipi + objMovnf.nf_icmsub + objMovnf.nf_totserv + objMovnf.nf_frete, 2);
                                            }
                                            else
                                            {
                                                // A failed lookup only marks the result. The
                                                // remaining items are still processed, and the
                                                // invoice is not sent when the result is false.
                                                result = false;
                                                // The message names the requisition's product code
                                                // and name so the user can find the item to fix.
                                                MessageBox.Show("Não foi possível buscar os dados do parâmetro do icm do produto: " +
                                                    requis.req_estcod + " - " + requis.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            // Reached when no tax rule is found for the code
                                            // chosen above.
                                            result = false;
                                            MessageBox.Show("Não foi possível buscar os dados da tributação do produto: " +
                                                requis.req_estcod + " - " + requis.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // The classification lookup by est_cfisc failed, so the
                                        // message names the NCM.
                                        result = false;
                                        MessageBox.Show("Não foi possível buscar os dados da NCM do produto: " +
                                        requis.req_estcod + " - " + requis.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // The product code on the requisition has no product record.
                                    result = false;
                                    MessageBox.Show("Não foi possível buscar os dados do produto: " +
                                            requis.req_estcod + " - " + requis.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }

                        // corrige o frete no item para bate com o da nota
                        if (Math.Round(valorFrete1, 2) != objMovnf.nf_frete)
                        {
                            // Only the first item gets the whole difference, because the loop
                            // breaks after one pass. Its ICMS base, effective base and ICMS are
                            // moved with it so the item and invoice totals still agree.
                            foreach (CL_Movest objMovest1 in objListMovest)
                            {
                                // The difference is the invoice freight minus the sum of item
                                // freights, so it can be negative when the rounded shares add up
                                // to more than the freight.
                                double freteDif = Math.Round(objMovnf.nf_frete - valorFrete1, 2);
                                // The difference is the same on every pass, but only one pass
                                // runs. Example: shares of 3.33, 3.33 and 3.33 against freight
                                // 10.00 give a difference of 0.01, so the first item's freight
                                // becomes 3.34.
                                objMovest1.mov_frete = objMovest1.mov_frete + freteDif;

                                // An item with no ICMS base takes only the freight change, and its
                                // bases and ICMS are left as they are.
                                if (objMovest1.mov_base > 0)
                                {
                                    // The same difference goes onto the item's base and effective
                                    // base and onto both invoice base totals, so the two levels
                                    // keep the same sum.
                                    objMovest1.mov_base = objMovest1.mov_base + freteDif;
                                    objMovest1.mov_baseefet = objMovest1.mov_baseefet + freteDif;
                                    objMovnf.nf_baseicm += freteDif;
                                    objMovnf.nf_baseicmefet += freteDif;

                                    // The item's old ICMS is taken out of the invoice total before
                                    // it is recomputed, so the invoice total changes only by the
                                    // change in this item's value.
                                    objMovnf.nf_toticm = objMovnf.nf_toticm - objMovest1.mov_imp;

                                    // ICMS is the effective base, reduced by the base percentage
                                    // of the tax rule, times the rate. Example: base 100.00, base
                                    // percentage 100 and rate 18 give 18.00.
                                    objMovest1.mov_imp = Math.Round((objMovest1.mov_baseefet) * (objMovest1.stribest.s_base / 100) * (objMovest1.mov_aliq / 100), 2);

                                    // Example: effective base 100.00 with ICMS 18.00 and a
                                    // difference of 0.01 gives 100.01 × 1 × 0.18 = 18.0018, which
                                    // rounds to 18.00, so the invoice ICMS does not change.
                                    objMovnf.nf_toticm = objMovnf.nf_toticm + objMovest1.mov_imp;

                                }
                                // The first item is the first one processed, because the sort by
                                // product code happens only later.
                                break;
                            }
                        }


                        #region dupl
                        string partNome = "";
                        string partEnde = "";
                        string partCida = "";
                        string partFone = "";
                        string partCgc = "";
                        string partEmail = "";
                        string partIest = "";
                        string partEst = "";

                        partNome = objParticip.p_nome;
                        partEnde = objParticip.p_ende;
                        partCida = objParticip.p_cida;
                        partFone = objParticip.p_fone;
                        partCgc = objParticip.p_cgc;
                        partEmail = objParticip.p_email;
                        partIest = objParticip.p_iest;
                        partEst = objParticip.p_est;
                        partEst = objParticip.p_est;


                        // Participant code 1 takes its name, city and tax id from the invoice, not
                        // from the participant record.
                        if (objParticip.p_clicod == 1)
                        {
                            partNome = objMovnf.nf_clnome;
                            partCida = objMovnf.nf_clicida;
                            partCgc = objMovnf.nf_cgc;
                        }
                        #endregion

                        #region imprime ou exporta

                        // Only these emission types set the instalment number: the company's fixed
                        // value when emp_tpdupl is "T", otherwise the note number.
                        if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "E" || objEmpresa.emp_tpemis == "4.00-N" || objEmpresa.emp_tpemis == "4.00NC" || objEmpresa.emp_tpemis == "S")
                        {
                            // The instalment number is set only when there are instalments.
                            // Otherwise nf_dupl keeps whatever it already held.
                            if (objListDuprec != null && objListDuprec.Count > 0)
                            {
                                if (objEmpresa.emp_tpdupl == "T")
                                {
                                    // The company's fixed emp_dupl value is used for every
                                    // invoice.
                                    objMovnf.nf_dupl = objEmpresa.emp_dupl;
                                }
                                else
                                {
                                    objMovnf.nf_dupl = objMovnf.nf_nota; // envio da duplicata nessas interfaces
                                }
                            }

                            //envio do pedido
                            if (objEmpresa.emp_emissor == "SAFRA" || 
                                objEmpresa.emp_emissor == "HEIN" || 
                                objEmpresa.emp_emissor == "OBMEFEN")
                            {
                                // For these issuers the instalments are dropped. The instalment
                                // count check below treats a null list as having no instalments.
                                objMovnf.nf_dupl = 0;
                                // The payment form then receives a null instalment list for these
                                // issuers.
                                objListDuprec = null;
                            }

                        }

                        // The user may still go on with a credit condition that has no due dates.
                        // Answering No stops the emission.
                        if (objCondic.c_dupl == "S" && (objListDuprec == null || objListDuprec.Count == 0))
                        {
                            DialogResult perg = MessageBox.Show("Condição de faturamento a prazo e sem vencimentos informados. Deseja continuar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (perg == DialogResult.No)
                            {
                                // A false result leads to the closing message at the end and
                                // closes the form. No payment form opens and no order is updated.
                                result = false;
                            }
                        }

                        // Types "5" and "6" are service invoices, so the whole invoice total is
                        // moved into services and the company's IBGE code is set as the place of
                        // service.
                        if(tipoEmissao=="5" || tipoEmissao == "6")
                        {
                            // nf_totserv is overwritten with the full note total, freight and IPI
                            // included.
                            objMovnf.nf_totserv = objMovnf.nf_totnota;
                            objMovnf.nf_ibgeser = objEmpresa.emp_ibge;
                        }



                        // This check sees every earlier failure, including lookups that failed for
                        // items in the middle of the list.
                        if (result)
                        {
                            // The items are sorted by product code through reflection. This only
                            // works if CL_Movest has a property named est_cod, and it throws
                            // otherwise.
                            objListMovest = objListMovest.OrderBy(x => typeof(CL_Movest).GetProperty("est_cod").GetValue(x, null)).ToList();

                            //emissão do cupom
                            if (objEmpresa.emp_tpntse == "C")
                            {
                                // In the coupon path the payment form opens only for emission
                                // types "C" and "4.00NC".
                                if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "4.00NC")
                                {
                                    // The payment form gets the invoice, the sorted items, the
                                    // instalments, the participant, the condition, the company,
                                    // the operation type set by the button handler, the model, the
                                    // consumer flag, notaEmpresa, the collected notes and the
                                    // user. Its retorno value decides what happens next.
                                    BRISATEC.OUTROS.Frm_FinalizaFormaPgto frmPg = new BRISATEC.OUTROS.Frm_FinalizaFormaPgto(objMovnf, objListMovest,
                                        objListDuprec, objParticip, objCondic, objEmpresa, null, null, tipooperacao, moddoc, "FR", consfinal, notaEmpresa, obs, null, objDalbetor, con);
                                    frmPg.ShowDialog();

                                    // "ERRO" closes the form and "OK" marks the orders. Any other
                                    // value leaves the form open and writes nothing.
                                    string r1 = frmPg.retorno;
                                    if (r1 == "ERRO")
                                    {
                                        this.Close();
                                    }
                                    else  if (r1 == "OK")
                                    {
                                        // The SQL batch begins by setting the date style to DMY.
                                        // The orders and their requisitions are then marked with
                                        // the note and series only after payment returns "OK".
                                        string sql1 = "set datestyle to 'DMY'; ";
                                        // Builds one SQL batch. Each billed order gets today's
                                        // date in ISO form, situation 'F', and the note number and
                                        // series, with quotes in the series doubled.
                                        foreach (CL_Oserv os in objListOserv)
                                        {
                                            // Every order being billed is marked as invoiced. The
                                            // requisitions get the note number only for the
                                            // "VARGAS" issuer.
                                            if (os.o_faturar)
                                            {
                                                // For the "VARGAS" issuer, a single update marks
                                                // every requisition of the order through req_oserv,
                                                // not only the lines that were loaded.
                                                sql1 += "UPDATE oserv set o_fim='" + DateTime.Now.ToString("yyyy-MM-dd") + "', o_situac='F', o_nota=" + objMovnf.nf_nota + ", o_serie='" + (objMovnf.nf_serie ?? "").Replace("'", "''") + "' WHERE o_cod=" + os.o_cod + "; " +
                                                        (objEmpresa.emp_emissor == "VARGAS" ? "UPDATE requis SET req_nota=" + objMovnf.nf_nota + " WHERE req_oserv=" + os.o_cod + ";" : "");
                                            }
                                        }

                                        // The whole batch is sent in one att call, which returns
                                        // "OK" or an error text.
                                        r1 = NG_Funcoes.att(sql1, con);

                                        // The form closes whether or not the update worked. On
                                        // failure the user sees the text that att returned.
                                        if (r1 == "OK")
                                        {
                                            this.Close();
                                        }
                                        else
                                        {
                                            MessageBox.Show("Não foi possíve atualizar as OS com os dados da nota. Erro: " + r1, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            this.Close();
                                        }
                                    }
                                }
                                else if (objEmpresa.emp_tpemis == "E")
                                {
                                }
                                else if (objEmpresa.emp_tpemis == "4.00-N")
                                {
                                }
                            }
                            else if (modemissao == "N")
                            {
                                

                                //emissão NF-e
                                if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "4.00NC")
                                {
                                    // The NF-e path runs only when emp_tpntse is not "C" and
                                    // modemissao is "N". It opens the same payment form with the
                                    // same arguments as the coupon path.
                                    BRISATEC.OUTROS.Frm_FinalizaFormaPgto frmPg = new BRISATEC.OUTROS.Frm_FinalizaFormaPgto(objMovnf, objListMovest, 
                                        objListDuprec, objParticip, objCondic, objEmpresa, null, null, tipooperacao, moddoc, "FR", consfinal, notaEmpresa, obs, null, objDalbetor,  con);
                                    frmPg.ShowDialog();

                                    // Same handling as the coupon path: "ERRO" closes, "OK" marks
                                    // the orders, and other values do nothing.
                                    string r1 = frmPg.retorno;
                                    if (r1 == "ERRO")
                                    {
                                        this.Close();
                                    }
                                    else if (r1 == "OK")
                                    {
                                        // The date style is set to DMY first, as in the coupon
                                        // path. The order updates follow in the same batch.
                                        string sql1 = "set datestyle to 'DMY'; ";
                                        foreach (CL_Oserv os in objListOserv)
                                        {
                                            // Every order being billed is marked as invoiced. The
                                            // requisition lines get the note number only for the
                                            // "VARGAS" issuer.
                                            if (os.o_faturar)
                                            {
                                                // Each billed order is marked with today's ISO date,
                                                // situation 'F', and the note number and series,
                                                // with quotes in the series doubled.
                                                sql1 = sql1 + "UPDATE oserv set o_fim='" + DateTime.Now.ToString("yyyy-MM-dd") + "', o_situac='F', o_nota=" + objMovnf.nf_nota + ", o_serie='" + (objMovnf.nf_serie ?? "").Replace("'", "''") + "' WHERE o_cod=" + os.o_cod+ ";";

                                                // Unlike the coupon path, the requisitions are
                                                // updated one line at a time by req_lcto. Only the
                                                // lines loaded into os.requis during grouping are
                                                // touched.
                                                foreach (CL_Requis requis in os.requis)
                                                {
                                                    if (objEmpresa.emp_emissor == "VARGAS")
                                                    {
                                                        sql1 = sql1 + "UPDATE requis SET req_nota=" + objMovnf.nf_nota + " WHERE req_oserv=" + os.o_cod + " AND req_lcto="+ requis.req_lcto+";";
                                                    }
                                                }
                                            } 
                                        }

                                        // The batch holds only the order updates unless the issuer
                                        // is "VARGAS".
                                        r1 = NG_Funcoes.att(sql1, con);

                                        if (r1 == "OK")
                                        {
                                            // The form closes after a successful update, so
                                            // grouping has to start again for the next invoice.
                                            this.Close();
                                        }
                                        else
                                        {
                                            MessageBox.Show("Não foi possíve atualizar as OS com os dados da nota. Erro: " + r1, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            this.Close();
                                        }
                                    }
                                
                                }
                                else if (objEmpresa.emp_tpemis == "E")
                                {
                                     
                                }
                                else if (objEmpresa.emp_tpemis == "4.00-N")
                                {
                                    
                                }

                            }

                        }
                        else
                        {
                            // Shown once, after every individual error message, and then the form
                            // closes.
                            MessageBox.Show("Corrigir os erros e tentar novamente", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Close();
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // gravaErro stores the full exception text through the same connection before it
                // is shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the invoice header from the participant, the condition, the company and the user,
        /// and builds the list of billed orders. It returns the same object it was given, or null
        /// after logging and showing any exception, which makes faturaPedido stop.
        /// </summary>
        private CL_Movnf convertRequis(CL_Movnf objMovnf)
        {
            try
            {
                
                // Several dates come from separate DateTime.Now calls. nf_dhemi is a
                // culture-dependent short date string that nf_dhsaien copies.
                objMovnf.nf_data = DateTime.Now;
                objMovnf.nf_empresa = "S";
                // The fiscal group depends on the states: an interstate sale uses the condition's
                // interstate code. When the group starts with "1" or "2" the type is set to 1,
                // otherwise to 2.
                objMovnf.nf_grupo = objEmpresa.emp_est != objParticip.p_est ? objCondic.c_cfiscuf : objCondic.c_cfisc;
                // Example: a company in one state selling to a participant in another uses
                // c_cfiscuf, and a sale within the same state uses c_cfisc.
                objMovnf.nf_desc = objCondic.c_nome;
                objMovnf.nf_clicod = objParticip.p_clicod;
                // Example: a group starting with "2" gives type 1 and one starting with "6" gives
                // type 2. An empty group makes Substring throw, and the catch below returns null.
                objMovnf.nf_tipo = objMovnf.nf_grupo.Substring(0, 1) == "1" || objMovnf.nf_grupo.Substring(0, 1) == "2" ? 1 : 2;
                objMovnf.nf_venda = objCondic.c_venda;
                objMovnf.nf_clnome = objParticip.p_nome;
                objMovnf.nf_cgc = objParticip.p_cgc;
                objMovnf.nf_iest = objParticip.p_iest;
                objMovnf.nf_condic = objCondic.c_cod;

                // The user's e-mail is stored as the issuing user on the invoice.
                objMovnf.nf_dalbetor = objDalbetor.u_email;
                objMovnf.nf_movdig = DateTime.Now;
                objMovnf.nf_emissao = DateTime.Now;
                objMovnf.nf_dhemi = DateTime.Now.ToShortDateString();
                objMovnf.nf_dhsaien = objMovnf.nf_dhemi;
                objMovnf.nf_formpgt = 0;
                objMovnf.nf_indpres = "1";
                objMovnf.nf_tpdigit = objEmpresa.emp_tpdigi;
                // The participant object itself is attached to the invoice, so changes made to it
                // later are seen through the invoice too.
                objMovnf.particip = objParticip;
                objMovnf.nf_obs1 = objMovnf.nf_obs2 = objMovnf.nf_obs3 = objMovnf.nf_obs4 = objMovnf.nf_obs5 = objMovnf.nf_linha1 = objMovnf.nf_linha2 = objMovnf.nf_linha3 = objMovnf.nf_linha4 = objMovnf.nf_linha5 = objMovnf.nf_linha6 = objMovnf.nf_linha7 = objMovnf.nf_linha8 = objMovnf.nf_linha9 = objMovnf.nf_linha10 = objMovnf.nf_linha11 = objMovnf.nf_linha12 = objMovnf.nf_linha13 = ""; // notaeletronica trims these

                //pedidos e obs
                int ativo = 0;
                // Order codes are appended after this prefix, each followed by ", ".
                string pedidos = "OS: ";
                
                foreach (CL_Oserv os in objListOserv)
                {
                    if (os.o_faturar)
                    {
                        if (ativo == 0)
                        {
                            ativo++;                            
                        }
                        // Example: orders 10 and 12 give "OS: 10, 12, ", which is cut to "OS: 10,
                        // 12".
                        pedidos += os.o_cod+", ";
                    }
                }

                // Drops the trailing ", ". With no order marked, "OS: " shortens to "OS".
                objMovnf.nf_pedidos = pedidos.Substring(0, pedidos.Length - 2);
                
                // The caller receives the same instance that was passed in, now filled.
                return objMovnf;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Null tells faturaPedido to skip everything else.
                return null;
            }
        }

        /// <summary>
        /// Prepares an NF-e with model "55" and operation type "R". The operation type is kept in a
        /// form field that faturaPedido passes to the payment form. The NF-e note data and the
        /// series text then go to verificaDadosNota.
        /// </summary>
        private void btnNfe_Click(object sender, EventArgs e)
        {
            string danfe = "N", moddoc = "55", consumfinal = "";
            tipooperacao = "R";

            // When the participant has no consumer flag, the user is asked. Otherwise the stored
            // flag is used.
            if (objParticip.p_consumid == "")
            {               

                // The question is asked only when the participant record has an empty flag.
                DialogResult res = MessageBox.Show("Nota para Consumidor Final?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (res == DialogResult.Yes)
                {
                    consumfinal = "S";
                }
                else
                {
                    consumfinal = "N";
                }

            }
            else
            {
                // The stored flag is passed on as it is. A null flag is not equal to "", so it
                // reaches here and consumfinal becomes null. Tax rule choice in faturaPedido reads
                // objParticip.p_consumid, not this answer.
                consumfinal = objParticip.p_consumid;
            }
            this.verificaDadosNota(danfe, moddoc, consumfinal, notaNfe, numNotaNfe, txtSerie.Text.Trim());
        }        

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            // Searching only reloads the grid. Grouping and billing are separate steps.
            this.carregarGrid();
        }

        /// <summary>
        /// Prepares billing: it picks the emission type, shows the matching emission buttons, can
        /// reprice the items and fills the screen totals. It also loads os.requis, which
        /// faturaPedido reads later.
        /// </summary>
        private void btnAgrupar_Click(object sender, EventArgs e)
        {
            try
            {
                BRISATEC.OUTROS.Frm_TipoFatOs frmTipoFatOs = new BRISATEC.OUTROS.Frm_TipoFatOs(this.con);
                frmTipoFatOs.ShowDialog();

                // The type is read after the dialog closes. A null or empty type leaves all three
                // buttons hidden and skips the rest of the method.
                tipoEmissao = frmTipoFatOs.tipoEmissao;

                // All three buttons are hidden first, so only the ones made visible below remain
                // after each grouping.
                btnNfe.Visible = false;
                btnNfce.Visible = false;
                btnNFSe.Visible = false;

                // The emission type picked decides which buttons appear. Each button shows only
                // when the next number for that document kind is above zero.
                if (tipoEmissao != null && tipoEmissao != "")
                {
                    // Types "1" to "4" and "C" can show NF-e and NFC-e, and types "5" and "6" can
                    // show NFS-e. Any other type keeps every button hidden, but the grouping below
                    // still runs.
                    if (tipoEmissao == "1" || tipoEmissao == "2" || tipoEmissao == "3" || tipoEmissao == "4" || tipoEmissao == "C")
                    {
                        if (numNotaNfe > 0)
                        {
                            btnNfe.Visible = true;
                        }
                        else
                        {
                            btnNfe.Visible = false;
                        }

                        if (numNotaNFCe > 0)
                        {
                            btnNfce.Visible = true;
                        }
                        else
                        {
                            btnNfce.Visible = false;
                        }
                    }
                    else if (tipoEmissao == "5" || tipoEmissao == "6")
                    {
                        if (numNotaNFSe > 0)
                        {
                            btnNFSe.Visible = true;
                        }
                        else
                        {
                            btnNFSe.Visible = false;
                        }
                    }                    

                    if (objCondic != null)
                    {
                        if (objParticip != null)
                        {
                            if (objListOserv != null)
                            {
                                // total and despesa stay at 0 in this method, so the expense box
                                // always shows 0 after grouping.
                                double total = 0, totalItens = 0, despesa = 0;
                                bool recalculaPreco = false;

                                // Asked once per grouping, before any order is checked, and the
                                // answer applies to every billed order.
                                var perg = MessageBox.Show("Deseja recalcular preço dos itens?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (perg == DialogResult.Yes)
                                {
                                    recalculaPreco = true;

                                    // The repricing is recorded in the participant's history. If
                                    // saving fails, only an error is shown and repricing still
                                    // goes ahead.
                                    CL_PartHistorico objPartHistorico = new CL_PartHistorico();
                                    objPartHistorico.h_particip = objParticip.p_clicod;
                                    objPartHistorico.h_data = DateTime.Now;
                                    objPartHistorico.h_descri = "RECALCULA PREÇO REQUISICAO NO FATURAMENTO";
                                    objPartHistorico.h_tipo = "Usuário recalculou o preço no faturamento";
                                    objPartHistorico.h_cnpj = objParticip.p_cgc;
                                    objPartHistorico.h_iest = objParticip.p_iest;
                                    objPartHistorico.h_dalbetor = objDalbetor.u_email;
                                    objPartHistorico.h_usuario = objDalbetor.u_codigo;

                                    var result = NG_PartHistorico.gravaPartHistorico(objPartHistorico, 0, con);
                                    if (result != "OK")
                                    {
                                        MessageBox.Show("Não foi possível gravar o histórico de alteração no preço", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }

                                // Freight and IPI start at zero for each grouping. The user fills
                                // them in on screen before billing.
                                valorFrete = 0;
                                valorIpi = 0;

                                // Only orders with o_faturar set are checked, repriced and added
                                // to the products total.
                                foreach (CL_Oserv os in objListOserv)
                                {
                                    if (os.o_faturar)
                                    {
                                        // An order that already has a note is billed again only if
                                        // the user confirms. Otherwise it is dropped from this
                                        // run.
                                        if (os.o_nota > 0)
                                        {
                                            // o_serienf is shown only in this question. The series
                                            // written at billing comes from the invoice.
                                            perg = MessageBox.Show("OS: " + os.o_cod + " já finalizada na nota: " + os.o_nota + " - Série: " + os.o_serienf + ". Deseja emitir novamente?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (perg == DialogResult.No)
                                            {
                                                // Clearing o_faturar also keeps the order out of
                                                // convertRequis's order list and out of the final
                                                // order updates in faturaPedido.
                                                os.o_faturar = false;
                                                continue;
                                            }
                                        }

                                        // Items are loaded again for each order to bill, using the
                                        // emission type. A null result is reported, and that order
                                        // adds nothing to the total.
                                        os.requis = new NG_Requis().buscaRequis(os.o_cod, "OS", this.tipoEmissao, this.con);
                                        // A null result leaves o_faturar true, so faturaPedido
                                        // still includes the order and meets the null list there.
                                        if (os.requis == null)
                                        {
                                            perg = MessageBox.Show("Não foi possível buscar os itens da OS: " + os.o_cod, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else
                                        {
                                            foreach (CL_Requis requis in os.requis)
                                            {
                                                if (recalculaPreco)
                                                {
                                                    // A product that cannot be found keeps its price,
                                                    // and no update is sent for it.
                                                    CL_Est objEst = new NG_Est().buscaProd(requis.req_estcod, con);
                                                    if (objEst != null)
                                                    {
                                                        // The new price starts as the current one, so a
                                                        // table outside 0 to 6 keeps it. The update still
                                                        // runs, copying the current price into req_preant.
                                                        double newPreco = requis.req_preco;
                                                        // Price tables 0 and 1 both use the base sale price.
                                                        // A table price of zero or less keeps the current
                                                        // price.
                                                        if (objCondic.c_tab == 0 || objCondic.c_tab == 1)
                                                        {
                                                            if (objEst.est_pcven > 0)
                                                            {
                                                                newPreco = objEst.est_pcven;
                                                            }
                                                        }
                                                        else if (objCondic.c_tab == 2)
                                                        {
                                                            if (objEst.est_pcven2 > 0)
                                                            {
                                                                newPreco = objEst.est_pcven2;
                                                            }
                                                        }
                                                        else if (objCondic.c_tab == 3)
                                                        {
                                                            if (objEst.est_pcven3 > 0)
                                                            {
                                                                newPreco = objEst.est_pcven3;
                                                            }
                                                        }
                                                        else if (objCondic.c_tab == 4)
                                                        {
                                                            if (objEst.est_pcven4 > 0)
                                                            {
                                                                newPreco = objEst.est_pcven4;
                                                            }
                                                        }
                                                        else if (objCondic.c_tab == 5)
                                                        {
                                                            if (objEst.est_pcven5 > 0)
                                                            {
                                                                newPreco = objEst.est_pcven5;
                                                            }
                                                        }
                                                        else if (objCondic.c_tab == 6)
                                                        {
                                                            if (objEst.est_pcven6 > 0)
                                                            {
                                                                newPreco = objEst.est_pcven6;
                                                            }
                                                        }
                                                        // The old price is kept in req_preant, and the order
                                                        // total is shifted by the difference in line value.
                                                        // Amounts use two decimals with a dot, whatever the
                                                        // regional settings. Example: 2 × 5.00 going to 2 ×
                                                        // 6.00 subtracts 10.00 and adds 12.00.
                                                        var sql = "UPDATE requis SET req_preant=req_preco, req_preco=" + newPreco.ToString("F2").Replace(",", ".") + " WHERE req_lcto=" + requis.req_lcto +
                                                            ";UPDATE oserv SET o_valor= o_valor - " + (requis.req_qtdade * requis.req_preco).ToString("F2").Replace(",", ".") + " + " + (requis.req_qtdade * newPreco).ToString("F2").Replace(",", ".") + " WHERE o_cod=" + requis.req_oserv;
                                                        // The requisition and order updates go in one att
                                                        // call, so both are applied or both are reported
                                                        // together.
                                                        var att = NG_Funcoes.att(sql, con);
                                                        if (att != "OK")
                                                        {
                                                            MessageBox.Show("Não foi possível atualizar o preço do Item: " + requis.req_estcod + " Lcto: " + requis.req_lcto, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            // A failed update stops repricing for the rest of
                                                            // this order. The current item keeps its old price.
                                                            break;
                                                        }
                                                        // The in-memory price changes only after the
                                                        // database update succeeds, so the total below uses
                                                        // the saved price.
                                                        requis.req_preco = newPreco;
                                                    }
                                                }

                                                // Quantity times price is summed over every loaded
                                                // item. After a failed update breaks the loop, that
                                                // item and the rest of its order are left out.
                                                totalItens = totalItens + (requis.req_qtdade * requis.req_preco);
                                            }
                                        }
                                    }
                                }

                                ((Control)this.txtTotal).Text = total.ToString();


                                // The billing group is shown and enabled on every grouping that
                                // reaches this point.
                                gbFat.Visible = true;
                                gbFat.Enabled = true;
                                gbDupl.Enabled = true;

                                ((Control)this.txtIpi).Text = valorIpi.ToString(); ;
                                ((Control)this.txtFrete).Text = valorFrete.ToString(); ;
                                ((Control)this.txtValorProdutos).Text = totalItens.ToString();
                                ((Control)this.txtDespesa).Text = despesa.ToString();
                                


                                // Runs on every grouping, before the instalment check below.
                                this.limpaVcto();

                                // With c_dupl "S" the instalment group is shown and
                                // verificaDuplicata runs. A c_bloqpraz of "S" then stops the user
                                // from editing it.
                                if (objCondic.c_dupl == "S")
                                {
                                    gbDupl.Visible = true;
                                    verificaDuplicata();
                                    if (objCondic.c_bloqpraz == "S")
                                    {
                                        gbDupl.Enabled = false;
                                    }
                                    else
                                    {
                                        gbDupl.Enabled = true;
                                    }
                                }
                                else
                                {
                                    // Without instalments the total is products plus IPI, freight
                                    // and expenses. With instalments the total shown stays at 0
                                    // here.
                                    total = Math.Round(Convert.ToDouble(((Control)txtValorProdutos).Text) + Convert.ToDouble(((Control)txtIpi).Text) + Convert.ToDouble(((Control)txtFrete).Text) + Convert.ToDouble(((Control)txtDespesa).Text), 2);
                                    ((Control)this.txtTotal).Text = total.ToString();
                                }
                            }
                            else
                            {
                                // The participant and condition were found, but the order list was
                                // null.
                                MessageBox.Show("Não foi possível identificar os pedidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Focus moves to the participant box so it can be filled before
                            // grouping again.
                            MessageBox.Show("Você deve selecionar um participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtParticip.Focus();
                        }

                    }
                    else
                    {
                        // Focus moves to the condition box. The condition is checked before the
                        // participant, so only one of these messages appears.
                        MessageBox.Show("Você deve selecionar uma condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtCondic.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during grouping is logged and shown. Repricing updates already
                // saved stay saved.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
