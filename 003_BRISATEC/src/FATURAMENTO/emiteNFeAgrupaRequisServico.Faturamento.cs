/*
 * Groups a participant's service orders into one invoice and records it. carregarGrid loads the
 * participant's service orders for the typed date range into objListServico. btnAgrupar_Click asks
 * for the emission type and shows the matching emit button. For each order still flagged
 * os_faturar, it loads the requisition items into objServico.Requis, optionally reprices them in
 * the database, and fills the total boxes. faturaPedido later relies on those loaded items and
 * flags, so grouping must run before billing. It uses convertRequis to build the invoice header,
 * computes tax rows and totals per item, apportions freight, and passes everything to
 * Frm_FinalizaFormaPgto. State is shared through form fields such as objParticip, objCondic,
 * objEmpresa, tipoEmissao, valorFrete, valorIpi and con.
 */
using BarcodeLib;
using CLASSE;
using BRISATEC.OUTROS;
using NEGOCIO;
using NumericBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequisServico : Form
    {
        /// <summary>
        /// Builds the invoice from the grouped orders and finishes it. convertRequis fills the
        /// header, the transport dialog may replace it, and each requisition item of a flagged
        /// order becomes a CL_Movest row whose values are summed into the header. nota, serie and
        /// moddoc are stamped on the header for each billed item, and every installment in
        /// objListDuprec gets the order list and the selected bank. A failed lookup or a refused
        /// prompt blocks finishing and closes the form with a message. Any exception is logged
        /// through gravaErro and shown in full.
        /// </summary>
        private void faturaPedido(List<CL_Duprec> objListDuprec, string moddoc, int nota, string serie, string modemissao, string consfinal, string notaEmpresa)
        {
            try
            {
                CL_Movnf objMovnf = new CL_Movnf();
                List<CL_Movest> objListMovest = new List<CL_Movest>();
                string nf_dhemi = "";
                String nf_infcpl = "";
                // Starts as the two observation boxes joined by a space and later collects the
                // texts of every distinct history code met in the items; it is handed to
                // Frm_FinalizaFormaPgto.
                String referenciaForm = txtObs1.Text.Trim() + " " + txtObs2.Text.Trim();

                double valor_isimp = 0;
                double valorDesoneracao = 0;
                double valorTotal = Convert.ToDouble(txtTotal.Text);
                // Only when emp_crt is "1" is a percentage taken from emp_isimp. For example, a
                // total of 1000 with emp_isimp 5 gives (1000 * 5) / 100 = 50.
                if (objEmpresa.emp_crt == "1")
                {
                    valor_isimp = objEmpresa.emp_isimp;
                    valorDesoneracao = (valorTotal * valor_isimp) / 100;
                }

                nf_dhemi = DateTime.Now.ToString();
                // True means nothing blocks finishing. Any failed product, classification, tax or
                // state lookup sets it to false, and so does answering No to the
                // missing-installments prompt.
                Boolean erro = true;

                CL_Movest objMovest = null;
                CL_Est objEst = null;
                CL_Tribut objTribut = null;
                CL_Stribest objStribest = null;
                CL_Clasite objClasite = null;

                // convertRequis returns null when it throws, after logging and showing the error
                // itself, so the null check below then skips all remaining work.
                objMovnf = convertRequis(objMovnf);

                if (objMovnf != null)
                {
                    objMovnf.nf_locemis = "emite_NFeAgrupaRequis";
                    objMovnf.nf_ccusto = Convert.ToInt32(cmbCentro.SelectedValue);
                    valorFrete = Convert.ToDouble(txtFrete.Text);
                    objMovnf.nf_frete = valorFrete;
                    valorIpi = Convert.ToDouble(txtIpi.Text);
                    //atualiza duprec
                    if (objListDuprec != null)
                    {
                        // Each installment is stamped with the same "OS: ..." list built by
                        // convertRequis and with the bank chosen in cmbBanco.
                        foreach (CL_Duprec objDuprec in objListDuprec)
                        {
                            objDuprec.dup_pedidos = objMovnf.nf_pedidos;
                            objDuprec.dup_bco = Convert.ToInt32(cmbBanco.SelectedValue);
                        }
                    }
                    //pega os itens dos servicos
                    List<CL_Requis> objListRequis = new List<CL_Requis>();
                    // Only orders still flagged os_faturar are billed. Their Requis lists were
                    // loaded by btnAgrupar_Click, which also clears the flag on already-invoiced
                    // orders the user chose not to reissue.
                    foreach (CL_Servico objServico in objListServico)
                    {
                        if (objServico.os_faturar)
                        {
                            foreach (CL_Requis objRequis in objServico.Requis)
                            {
                                objListRequis.Add(objRequis);
                            }
                        }
                    }
                    if (erro)
                    {
                        // The dialog is modal. Whatever it leaves in its objMovnf field replaces
                        // the header, so nf_frete and nf_acesso read below come from that object.
                        Frm_ManTranpNfe frm_Tranp = new Frm_ManTranpNfe(con, objMovnf);
                        frm_Tranp.ShowDialog();
                        objMovnf = frm_Tranp.objMovnf;
                        double qtdeItem = 0;
                        double somaFrete = 0;
                        double frete_tot = 0;
                        double acessorias_p = 0;
                        double valorTotalItem = 0;
                        // Counts the items and sums quantity times price, the base used later to
                        // split freight and accessory costs in proportion. For example, 2 x 50
                        // plus 1 x 100 gives 200 over 2 items.
                        foreach (CL_Requis objRequis in objListRequis)
                        {
                            qtdeItem++;
                            valorTotalItem += objRequis.req_qtdade * objRequis.req_preco;
                        }
                        // These even splits are defaults; each item recalculates its own share
                        // below when valorTotalItem is positive. With an empty item list qtdeItem
                        // is 0, and the double division yields Infinity or NaN rather than
                        // throwing.
                        acessorias_p = (objMovnf.nf_acesso / qtdeItem);
                        frete_tot = (objMovnf.nf_frete) / qtdeItem;
                        String tranpcalc = "S";
                        // Only when emp_crt is not "1" and the emitter is EXCLUSIVE with positive
                        // freight is the user asked whether freight is taxable. Otherwise it stays
                        // "S", and emp_crt "1" forces "N".
                        if (objEmpresa.emp_crt != "1")
                        {
                            if (frete_tot > 0 && objEmpresa.emp_emissor == "EXCLUSIVE")
                            {
                                DialogResult dialogResult = MessageBox.Show("Frete tributável?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dialogResult == DialogResult.Yes)
                                {
                                    tranpcalc = "S";
                                }
                                else
                                {
                                    tranpcalc = "N";
                                }
                                // Logs the answer in hist_usuario. The placeholders are filled by
                                // string replacement, the user's e-mail has its single quotes
                                // doubled, and tranpcalc can only be "S" or "N".
                                String sql = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) VALUES('@h_data', 'NFeTransp, inicio', '@h_usuario', 'Usuário clicou em " + tranpcalc + "')";
                                sql = sql.Replace("@h_data", DateTime.Now.ToShortDateString());
                                sql = sql.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''"));
                                NG_Funcoes.att(sql, con);
                            }
                        }
                        else
                        {
                            tranpcalc = "N";
                        }

                        // Each item is billed for its full quantity. Items with zero or negative
                        // quantity are skipped without a message and add nothing to the totals.
                        foreach (CL_Requis objRequis in objListRequis)
                        {
                            objRequis.req_qtpend = objRequis.req_qtdade;
                            if (objRequis.req_qtpend > 0)
                            {
                                objMovnf.nf_nota = nota;
                                objMovnf.nf_serie = serie;
                                objMovnf.nf_moddoc = moddoc;
                                objMovest = new CL_Movest();
                                // Lookups run in a chain: product by code, then classification by
                                // est_cfisc, then tax rule, then state parameters. A null at any
                                // step records an error for this item and moves on to the next
                                // one.
                                objEst = new NG_Est().buscaProd(objRequis.req_estcod, con);
                                if (objEst != null)
                                {
                                    objClasite = new NG_Clasite().buscaClasite(objEst.est_cfisc, con);
                                    if (objClasite != null)
                                    {
                                        NG_Tribut objNgTribut = new NG_Tribut();

                                        // A nonzero c_tribut on the condition overrides the
                                        // product's rule. Otherwise participants with p_consumid
                                        // "R" use est_tribut, and the rest use est_tribcf when it
                                        // is nonzero, falling back to est_tribut.
                                        if (objCondic.c_tribut == 0)
                                        {
                                            if (objParticip.p_consumid == "R")
                                            {
                                                objTribut = objNgTribut.buscaTribut(objEst.est_tribut, con);
                                            }
                                            else
                                            {
                                                if (objEst.est_tribcf != 0)
                                                {
                                                    objTribut = objNgTribut.buscaTribut(objEst.est_tribcf, con);
                                                }
                                                else
                                                {
                                                    objTribut = objNgTribut.buscaTribut(objEst.est_tribut, con);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            objTribut = objNgTribut.buscaTribut(objCondic.c_tribut, con);
                                        }
                                        if (objTribut != null)
                                        {
                                            NG_Stribest objNgStribest = new NG_Stribest();
                                            // The state parameters depend on the tax rule, the
                                            // company's state and the participant's state, so the
                                            // same product can get different rates for different
                                            // destinations.
                                            objStribest = objNgStribest.buscaStribest(objTribut.tri_cod, objEmpresa.emp_est, objParticip.p_est, con);
                                            if (objStribest != null)
                                            {

                                                objMovest.stribest = objStribest;
                                                objMovest.mov_aliq = objStribest.s_aliq;
                                                objMovest.mov_vbruto = objRequis.req_qtpend * objRequis.req_preco;
                                                if (valorTotalItem > 0)
                                                {
                                                    // Each item's freight and accessory shares are
                                                    // proportional to its gross value and rounded to
                                                    // cents. For example, freight 30, item value 50 and
                                                    // a base of 150 give 30 * 50 / 150 = 10.00.
                                                    frete_tot = Math.Round(((objMovnf.nf_frete * objMovest.mov_vbruto) / valorTotalItem), 2);
                                                    acessorias_p = Math.Round(((objMovnf.nf_acesso * objMovest.mov_vbruto) / valorTotalItem), 2);
                                                }
                                                CL_Oserv objOserv = new CL_Oserv();
                                                objOserv.o_clicod = objParticip.p_clicod;
                                                objOserv.o_cod = objRequis.req_oserv;
                                                objOserv.o_emis = objMovnf.nf_data;
                                                objOserv.o_condic = objCondic.c_cod;
                                                // converteOserv receives this item's freight and
                                                // accessory shares plus tranpcalc. The mov_* values
                                                // summed below are read from objMovest after this
                                                // call.
                                                objMovest.converteOserv(objEst, objClasite, objTribut, objStribest, objRequis, objOserv, objMovnf, objCondic, objParticip, objEmpresa, objDalbetor.u_email, frete_tot, acessorias_p, tranpcalc);
                                                // When emp_tpest is "S", the ISSQN values are zeroed
                                                // after calculation. These items then count in
                                                // nf_totiten rather than nf_totserv and add nothing
                                                // to nf_baseiss.
                                                if (objEmpresa.emp_tpest == "S")
                                                {
                                                    objMovest.mov_vlissq = 0;
                                                    objMovest.mov_vlissqret = 0;
                                                }

                                                // Keeps a running total of the rounded item freight
                                                // so the rounding gap against nf_frete can be
                                                // settled after the loop.
                                                somaFrete = Math.Round(somaFrete + objMovest.mov_frete, 2);
                                                if (objStribest.s_histnf != 0)
                                                {
                                                    // nf_infcpl holds each history code already used,
                                                    // with a trailing comma, such as "5,7,". Prefixing a
                                                    // comma gives ",5,7,", so searching ",7," matches
                                                    // only whole codes and ",15," does not match 5.
                                                    if (!("," + nf_infcpl).Contains("," + objStribest.s_histnf.ToString() + ","))
                                                    {
                                                        nf_infcpl += objStribest.s_histnf.ToString() + ",";
                                                        CL_Histnf objHistnf = new NG_Histnf().buscaHist(objStribest.s_histnf, con);
                                                        if (objHistnf != null)
                                                        {
                                                            referenciaForm += objHistnf.his_nome1 + " " + objHistnf.his_nome2 + " " + objHistnf.his_nome3 + " " + objHistnf.his_nome4 + " " + objHistnf.his_nome5 + "; ";
                                                        }
                                                        else
                                                        {
                                                            MessageBox.Show("Não foi possível buscar os dados do histórico: " + objStribest.s_histnf, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }

                                                }

                                                    // The product's observation code shares the same
                                                    // used-code list, so a code already added from the
                                                    // state parameters or an earlier item is not
                                                    // appended twice.
                                                    if (objEst.est_cobs != 0)
                                                    {
                                                        if (!("," + nf_infcpl).Contains("," + objEst.est_cobs.ToString() + ","))
                                                        {
                                                            nf_infcpl += objEst.est_cobs.ToString() + ",";
                                                            CL_Histnf objHistnf = new NG_Histnf().buscaHist(objEst.est_cobs, con);
                                                            if (objHistnf != null)
                                                            {
                                                                referenciaForm += objHistnf.his_nome1 + " " + objHistnf.his_nome2 + " " + objHistnf.his_nome3 + " " + objHistnf.his_nome4 + " " + objHistnf.his_nome5 + "; ";
                                                            }
                                                            else
                                                            {
                                                                MessageBox.Show("Não foi possível buscar os dados do histórico: " + objEst.est_cobs, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                        }

                                                    }

                                                    // Only items that passed every lookup get a row and
                                                    // reach the header totals.
                                                    objListMovest.Add(objMovest);
                                                // An item with ISSQN value counts its mov_valor1 as
                                                // service, and one without counts it as goods; the
                                                // ternaries keep each value in exactly one of the
                                                // two totals.
                                                objMovnf.nf_totiten += objMovest.mov_vlissq != 0 ? 0 : Math.Round(objMovest.mov_valor1, 2);
                                                objMovnf.nf_totserv += objMovest.mov_vlissq != 0 ? objMovest.mov_valor1 : 0;
                                                objMovnf.nf_baseicm += Math.Round(objMovest.mov_base, 2);
                                                objMovnf.nf_baseicmefet += Math.Round(objMovest.mov_baseefet, 2);
                                                if (objMovest.mov_base != objMovest.mov_baseefet)
                                                {
                                                    objMovest.mov_base = objMovest.mov_base;
                                                }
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
                                                // Overwritten by every item, so the header keeps the
                                                // ISSQN rate of the last billed item.
                                                objMovnf.nf_aliqiss = Math.Round(objTribut.tri_pcissq, 2);
                                                // Recomputed after every item, so after the loop it
                                                // holds goods, IPI, substitution ICMS, services and
                                                // header freight as summed so far.
                                                objMovnf.nf_totnota = Math.Round(objMovnf.nf_totiten + objMovnf.nf_totipi + objMovnf.nf_icmsub + objMovnf.nf_totserv + objMovnf.nf_frete, 2);
                                            }
                                            else
                                            {
                                                // The loop keeps running so that every item with a
                                                // missing lookup is reported in one pass before the
                                                // final error message.
                                                erro = false;
                                                MessageBox.Show("Não foi possível buscar os dados do parâmetro do icm do produto: " + objRequis.req_estcod + " - " + objRequis.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            erro = false;
                                            MessageBox.Show("Não foi possível buscar os dados da tributação do produto: " + objRequis.req_estcod + " - " + objRequis.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        erro = false;
                                        MessageBox.Show("Não foi possível buscar os dados da NCM do produto: " + objRequis.req_estcod + " - " + objRequis.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    erro = false;
                                    MessageBox.Show("Não foi possível buscar os dados do produto: " + objRequis.req_estcod + " - " + objRequis.req_estnome, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        // Settles rounding when the item freights do not add up to the header. For
                        // example, if three shares sum to 9.99 against 10.00, the 0.01 difference
                        // is added to one row.
                        if (Math.Round(somaFrete, 2) != objMovnf.nf_frete)
                        {
                            foreach (CL_Movest objMovest2 in objListMovest)
                            {
                                double dif = Math.Round(objMovnf.nf_frete - somaFrete, 2);
                                objMovest2.mov_frete += dif;
                                if (objMovest2.mov_base > 0)
                                {
                                    // When that row has an ICMS base, the difference also goes
                                    // into its base and effective base and into the header bases.
                                    objMovest2.mov_base += dif;
                                    objMovest2.mov_baseefet += dif;
                                    objMovnf.nf_baseicm += dif;
                                    objMovnf.nf_baseicmefet += dif;
                                    objMovnf.nf_toticm -= objMovest2.mov_imp;
                                    // Replaces the row's ICMS in the header total: the old value
                                    // is subtracted and the new one added. For example, an
                                    // effective base of 100 with s_base 100 and aliq 18 gives 100
                                    // * 1 * 0.18 = 18.00.
                                    objMovest2.mov_imp = Math.Round(objMovest2.mov_baseefet * (objMovest2.stribest.s_base / 100) * (objMovest2.mov_aliq / 100), 2);
                                    objMovnf.nf_toticm += objMovest2.mov_imp;
                                }
                                // Only the first row in the list absorbs the difference.
                                break;
                            }
                        }

                        string xNome, xEnder, xMun, fone, cpf_cnpj, email, iest, UF;
                        xNome = "";
                        xEnder = "";
                        xMun = "";
                        fone = "";
                        cpf_cnpj = "";
                        email = "";
                        iest = "";
                        UF = "";

                        xNome = objParticip.p_nome;
                        xEnder = objParticip.p_ende;
                        xMun = objParticip.p_cida;
                        fone = objParticip.p_fone;
                        cpf_cnpj = objParticip.p_cgc;
                        email = objParticip.p_email;
                        iest = objParticip.p_iest;
                        UF = objParticip.p_est;
                        UF = objParticip.p_est;
                        // For participant code 1, the name, city and document come from the values
                        // held on the invoice header instead of the participant record.
                        if (objParticip.p_clicod == 1)
                        {
                            xNome = objMovnf.nf_clnome;
                            xMun = objMovnf.nf_clicida;
                            cpf_cnpj = objMovnf.nf_cgc;
                        }

                        // Installment numbering applies only to these emission types. "T" takes
                        // the company's emp_dupl number, and anything else reuses the invoice
                        // number.
                        if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "E" || objEmpresa.emp_tpemis == "4.00-N" || objEmpresa.emp_tpemis == "4.00NC" || objEmpresa.emp_tpemis == "S")
                        {
                            //LOGICA DA DUPLICATA
                            if (objListDuprec != null && objListDuprec.Count > 0)
                            {
                                if (objEmpresa.emp_tpdupl == "T")
                                {
                                    objMovnf.nf_dupl = objEmpresa.emp_dupl;
                                }
                                else
                                {
                                    objMovnf.nf_dupl = objMovnf.nf_nota;
                                }
                            }
                            // For these three emitters the installments are dropped and nf_dupl is
                            // set to 0. With c_dupl "S" on the condition, the prompt below then
                            // always appears.
                            if (objEmpresa.emp_emissor == "SAFRA" || objEmpresa.emp_emissor == "HEIN" || objEmpresa.emp_emissor == "OBMEFEN")
                            {
                                objMovnf.nf_dupl = 0;
                                objListDuprec = null;
                            }
                        }


                        // A credit condition with no installments still goes ahead unless the user
                        // answers No, which blocks finishing.
                        if (objCondic.c_dupl == "S" && (objListDuprec == null || objListDuprec.Count == 0))
                        {
                            DialogResult dialogResult = MessageBox.Show("Condição de faturamento a prazo e sem vencimentos informados. Deseja continuar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogResult == DialogResult.No)
                            {
                                erro = false;
                            }
                        }

                        // For emission types "5" and "6", the whole note total is treated as
                        // service and the company's IBGE code is set as the service location.
                        if (tipoEmissao == "5" || tipoEmissao == "6")
                        {
                            objMovnf.nf_totserv = objMovnf.nf_totnota;
                            objMovnf.nf_ibgeser = objEmpresa.emp_ibge;
                        }

                        if (erro)
                        {
                            // Orders the rows by the value of their est_cod property, read through
                            // reflection, before they are handed to the payment form.
                            objListMovest = objListMovest.OrderBy(x => typeof(CL_Movest).GetProperty("est_cod").GetValue(x, null)).ToList();
                            // Both branches open the payment form only when emp_tpemis is "C" or
                            // "4.00NC". The branch for emp_tpntse values other than "C" also
                            // requires modemissao "N". In any other case nothing more happens and
                            // the form stays open.
                            if (objEmpresa.emp_tpntse == "C")
                            {
                                if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "4.00NC")
                                {
                                    Frm_FinalizaFormaPgto frmFinalizaFormaPgto = new Frm_FinalizaFormaPgto(objMovnf, objListMovest, objListDuprec, objParticip, objCondic, objEmpresa, null, null, this.tipooperacao, moddoc, "FR", consfinal, notaEmpresa, referenciaForm, null, objDalbetor, con);
                                    frmFinalizaFormaPgto.ShowDialog();
                                    String retorno = frmFinalizaFormaPgto.retorno;
                                    // "ERRO" closes the form and "OK" goes on to stamp the orders.
                                    // Any other return leaves the form open with nothing saved
                                    // here.
                                    if (retorno == "ERRO")
                                    {
                                        this.Close();
                                    }
                                    else if (retorno == "OK")
                                    {
                                        // Order updates go in one batch that starts by setting the
                                        // date style. Only the BRIDADOR emitter adds UPDATE
                                        // statements; for the others the batch contains just the
                                        // SET.
                                        String sqlo = "set datestyle to 'DMY'; ";
                                        foreach (CL_Servico objServico in objListServico)
                                        {

                                            if (objServico.os_faturar && objEmpresa.emp_emissor == "BRIDADOR")
                                            {
                                                sqlo += "UPDATE servico set os_nota=" + objMovnf.nf_nota + ", os_serie='" + (objMovnf.nf_serie ?? "").Replace("'", "''") + "' WHERE os_cod=" + objServico.os_cod + ";";
                                            }
                                        }
                                        // The form closes whether the order update succeeds or
                                        // fails; a failure only adds an error message with the
                                        // returned text.
                                        retorno = NG_Funcoes.att(sqlo, con);
                                        if (retorno == "OK")
                                        {
                                            this.Close();
                                        }
                                        else
                                        {
                                            MessageBox.Show("Não foi possíve atualizar as OS com os dados da nota. Erro: " + retorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            this.Close();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Repeats the emp_tpemis check, payment form and order-stamping
                                // batch of the branch above.
                                if (modemissao == "N")
                                {
                                    if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "4.00NC")
                                    {
                                        Frm_FinalizaFormaPgto frmFinalizaFormaPgto = new Frm_FinalizaFormaPgto(objMovnf, objListMovest, objListDuprec, objParticip, objCondic, objEmpresa, null, null, this.tipooperacao, moddoc, "FR", consfinal, notaEmpresa, referenciaForm, null, objDalbetor, con);
                                        frmFinalizaFormaPgto.ShowDialog();
                                        String retorno = frmFinalizaFormaPgto.retorno;
                                        if (retorno == "ERRO")
                                        {
                                            this.Close();
                                        }
                                        else if (retorno == "OK")
                                        {
                                            String sqlo = "set datestyle to 'DMY'; ";
                                            foreach (CL_Servico objServico in objListServico)
                                            {
                                                if (objServico.os_faturar && objEmpresa.emp_emissor == "BRIDADOR")
                                                {
                                                    sqlo += "UPDATE servico set os_nota=" + objMovnf.nf_nota + ", os_serie='" + (objMovnf.nf_serie ?? "").Replace("'", "''") + "' WHERE os_cod=" + objServico.os_cod + ";";
                                                }
                                            }
                                            retorno = NG_Funcoes.att(sqlo, con);
                                            if (retorno == "OK")
                                            {
                                                this.Close();
                                            }
                                            else
                                            {
                                                MessageBox.Show("Não foi possíve atualizar as OS com os dados da nota. Erro: " + retorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                this.Close();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when erro is false, either after a failed lookup or after
                            // the user declined the missing-installments prompt.
                            MessageBox.Show("Corrigir os erros e tentar novamente", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the billing steps is logged with full detail, shown to the
                // user, and leaves the form open.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //monta a nota a partir das OS selecionadas
        private CL_Movnf convertRequis(CL_Movnf objMovnf)
        {
            // Fills the header from the participant, condition, company, logged-in user and
            // current clock, then builds the list of billed order codes.
            try
            {
                objMovnf.nf_data = DateTime.Now;
                objMovnf.nf_empresa = "S";
                // When the company's state and the participant's state differ, the condition's
                // out-of-state operation code c_cfiscuf is used; otherwise c_cfisc is used.
                objMovnf.nf_grupo = !(objEmpresa.emp_est == objParticip.p_est) ? objCondic.c_cfiscuf : objCondic.c_cfisc;
                objMovnf.nf_desc = objCondic.c_nome;
                objMovnf.nf_clicod = objParticip.p_clicod;
                // Codes starting with "1" or "2" give type 1, and every other first digit gives 2.
                // An empty or null nf_grupo throws here and makes the method return null.
                objMovnf.nf_tipo = objMovnf.nf_grupo.Substring(0, 1) == "1" || objMovnf.nf_grupo.Substring(0, 1) == "2" ? 1 : 2;
                objMovnf.nf_venda = objCondic.c_venda;
                objMovnf.nf_clnome = objParticip.p_nome;
                objMovnf.nf_cgc = objParticip.p_cgc;
                objMovnf.nf_iest = objParticip.p_iest;
                objMovnf.nf_condic = objCondic.c_cod;
                objMovnf.nf_dalbetor = objDalbetor.u_email;
                objMovnf.nf_movdig = DateTime.Now;
                objMovnf.nf_emissao = DateTime.Now;
                // Emission and exit date strings both hold only the short date, with no time.
                objMovnf.nf_dhemi = DateTime.Now.ToShortDateString();
                objMovnf.nf_dhsaien = objMovnf.nf_dhemi;
                objMovnf.nf_formpgt = 0;
                objMovnf.nf_indpres = "1";
                objMovnf.nf_tpdigit = objEmpresa.emp_tpdigi;
                objMovnf.particip = objParticip;
                objMovnf.nf_obs1 = objMovnf.nf_obs2 = objMovnf.nf_obs3 = objMovnf.nf_obs4 = objMovnf.nf_obs5 = objMovnf.nf_linha1 = objMovnf.nf_linha2 = objMovnf.nf_linha3 = objMovnf.nf_linha4 = objMovnf.nf_linha5 = objMovnf.nf_linha6 = objMovnf.nf_linha7 = objMovnf.nf_linha8 = objMovnf.nf_linha9 = objMovnf.nf_linha10 = objMovnf.nf_linha11 = objMovnf.nf_linha12 = objMovnf.nf_linha13 = ""; // notaeletronica trims these

                int i = 0;
                String Pedidos = "OS: ";
                // Lists only orders still flagged os_faturar, the same ones faturaPedido bills.
                foreach (CL_Servico objServico in objListServico)
                {
                    if (objServico.os_faturar)
                    {
                        if (i == 0) { i++; }
                        Pedidos += objServico.os_cod + ", ";
                    }
                }
                // Removes the trailing ", ". Orders 10 and 12 give "OS: 10, 12, ", which becomes
                // "OS: 10, 12". With no flagged order, "OS: " becomes "OS".
                objMovnf.nf_pedidos = Pedidos.Substring(0, Pedidos.Length - 2);
                return objMovnf;
            }
            catch (Exception ex)
            {
                // The caller treats the null return as "stop", so no invoice is produced.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        private void btnNfe_Click(object sender, EventArgs e)
        {
            // The NF-e button always uses mode "N" and model "55".
            String modemissao = "N";
            String moddoc = "55";
            String consfinal = "";

            // tipooperacao is stored on the form and later passed to Frm_FinalizaFormaPgto by
            // faturaPedido.
            tipooperacao = "R";

            // Only an empty p_consumid triggers the question. Any other value, null included, is
            // passed through as it is.
            if (objParticip.p_consumid == "")
            {
                DialogResult dialogResult = MessageBox.Show("Nota para Consumidor Final?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    consfinal = "S";
                }
                else
                {
                    consfinal = "N";
                }
            }
            else
            {
                consfinal = objParticip.p_consumid;
            }

            // Passes the form's notaNfe and numNotaNfe values and the trimmed series text on to
            // verificaDadosNota.
            verificaDadosNota(modemissao, moddoc, consfinal, this.notaNfe, this.numNotaNfe, txtSerie.Text.Trim());
        }

        

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            // Reloads objListServico as a new list. The os_faturar flags and the items loaded by
            // grouping are therefore replaced, and grouping has to be run again before billing.
            carregarGrid();
        }

        private void btnAgrupar_Click(object sender, EventArgs e)
        {
            try
            {
                // The modal dialog sets tipoEmissao. A null or empty answer leaves all three emit
                // buttons hidden and skips everything else.
                Frm_TipoFatOs frm_TipoFatOs = new Frm_TipoFatOs(con);
                frm_TipoFatOs.ShowDialog();
                tipoEmissao = frm_TipoFatOs.tipoEmissao;
                
                btnNfe.Visible = false;
                btnNfce.Visible = false;
                btnNFSe.Visible = false;
                if (tipoEmissao != null && tipoEmissao != "")
                {
                    // Types "1" to "4" and "C" can show the NF-e and NFC-e buttons, and types "5"
                    // and "6" can show the NFS-e button. Each button appears only when its note
                    // number field is greater than zero.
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

                    // The condition is checked first, then the participant, then the loaded order
                    // list. Each missing one stops the grouping with a message, and the first two
                    // also move focus to their field.
                    if (objCondic != null)
                    {
                        if (objParticip != null)
                        {
                            if (objListServico != null)
                            {
                                double valorTotal = 0;
                                double valorServico = 0;
                                double valorDespesa = 0;

                                Boolean recont = false;
                                // Answering Yes makes every item below take its price from the
                                // current price table and writes one participant history record. A
                                // failed history write is reported, but repricing still goes
                                // ahead.
                                DialogResult dialogResult = MessageBox.Show("Deseja recalcular preço dos itens?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dialogResult == DialogResult.Yes)
                                {
                                    recont = true;
                                    //grava histórico de alteração de preço
                                    CL_PartHistorico objPartHistorico = new CL_PartHistorico();
                                    objPartHistorico.h_particip = objParticip.p_clicod;
                                    objPartHistorico.h_data = DateTime.Now;
                                    objPartHistorico.h_descri = "RECALCULA PREÇO REQUISICAO NO FATURAMENTO";
                                    objPartHistorico.h_tipo = "Usuário recalculou o preço no faturamento";
                                    objPartHistorico.h_cnpj = objParticip.p_cgc;
                                    objPartHistorico.h_iest = objParticip.p_iest;
                                    objPartHistorico.h_dalbetor = objDalbetor.u_email;
                                    objPartHistorico.h_usuario = objDalbetor.u_codigo;
                                    String retorno = NG_PartHistorico.gravaPartHistorico(objPartHistorico, 0, con);
                                    if (retorno != "OK")
                                    {
                                        MessageBox.Show("Não foi possível gravar o histórico de alteração no preço", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                // Freight and IPI are reset so that the boxes filled below show 0;
                                // faturaPedido reads them back from those boxes.
                                this.valorFrete = 0;
                                this.valorIpi = 0;
                                //Atualiza dados dos produtos com valores dos Tipo de Orçamento da Empresa
                                foreach (CL_Servico objServico in objListServico)
                                {
                                    if (objServico.os_faturar)
                                    {
                                        // An order already linked to a note is billed again only
                                        // if the user agrees. Otherwise its flag is cleared, which
                                        // also keeps it out of convertRequis and faturaPedido.
                                        if (objServico.os_nota > 0)
                                        {
                                            DialogResult result = MessageBox.Show("OS: " + objServico.os_cod + " já finalizada na nota: " + objServico.os_nota + " - Série: " + objServico.os_serienf + ". Deseja emitir novamente?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (result == DialogResult.No)
                                            {
                                                objServico.os_faturar = false;
                                                continue;
                                            }
                                        }
                                        // Loads this order's items for the chosen emission type
                                        // into objServico.Requis, which is the list faturaPedido
                                        // later bills.
                                        objServico.Requis = new NG_Requis().buscaRequis(objServico.os_cod, "OS", tipoEmissao, con);
                                        if (objServico.Requis != null)
                                        {
                                            foreach (CL_Requis objRequis in objServico.Requis)
                                            {
                                                if (recont)
                                                {
                                                    CL_Est objEst = new NG_Est().buscaProd(objRequis.req_estcod, con);
                                                    if (objEst != null)
                                                    {
                                                        //atualiza dados do item
                                                        double preco = objRequis.req_preco;
                                                        // Tables 0 and 1 use est_pcven, and tables 2 to 6
                                                        // use their matching price field. A table price of
                                                        // zero, or any other table number, keeps the current
                                                        // price.
                                                        if (objCondic.c_tab == 0 || objCondic.c_tab == 1)
                                                        {
                                                            if (objEst.est_pcven > 0)
                                                            {
                                                                preco = objEst.est_pcven;
                                                            }
                                                        }
                                                        else if (objCondic.c_tab == 2 && objEst.est_pcven2 > 0)
                                                        {
                                                            preco = objEst.est_pcven2;
                                                        }
                                                        else if (objCondic.c_tab == 3 && objEst.est_pcven3 > 0)
                                                        {
                                                            preco = objEst.est_pcven3;
                                                        }
                                                        else if (objCondic.c_tab == 4 && objEst.est_pcven4 > 0)
                                                        {
                                                            preco = objEst.est_pcven4;
                                                        }
                                                        else if (objCondic.c_tab == 5 && objEst.est_pcven5 > 0)
                                                        {
                                                            preco = objEst.est_pcven5;
                                                        }
                                                        else if (objCondic.c_tab == 6 && objEst.est_pcven6 > 0)
                                                        {
                                                            preco = objEst.est_pcven6;
                                                        }
                                                        //atualiza preço no item OS
                                                        String sqlRequis = "UPDATE requis SET req_preant=req_preco, req_preco=" + preco.ToString("F2").Replace(",", ".") + " WHERE req_lcto=" + objRequis.req_lcto + ";UPDATE oserv SET o_valor= o_valor - " + (objRequis.req_qtdade * objRequis.req_preco).ToString("F2").Replace(",", ".") + " + " + (objRequis.req_qtdade * preco).ToString("F2").Replace(",", ".") + " WHERE o_cod=" + objRequis.req_oserv;
                                                        String atualiza = NG_Funcoes.att(sqlRequis, con);
                                                        if (atualiza != "OK")
                                                        {
                                                            MessageBox.Show("Não foi possível atualizar o preço do Item: " + objRequis.req_estcod + " Lcto: " + objRequis.req_lcto, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            // The failed item keeps its old price and still
                                                            // counts in the product total; the remaining items
                                                            // and orders are still processed.
                                                            valorServico += (objRequis.req_qtdade * objRequis.req_preco);
                                                            continue;
                                                        }
                                                        objRequis.req_preco = preco;
                                                    }
                                                }
                                                // Adds the item at its final price, the new one when
                                                // repricing succeeded, to the products total shown
                                                // in txtValorProdutos.
                                                valorServico += (objRequis.req_qtdade * objRequis.req_preco);
                                            }
                                        }
                                        else
                                        {
                                            dialogResult = MessageBox.Show("Não foi possível buscar os itens da OS: " + objServico.os_cod, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                // valorTotal is still 0 at this point. The non-installment branch
                                // below replaces the total box with the full sum.
                                txtTotal.Text = valorTotal.ToString();
                                gbFat.Visible = true;
                                gbFat.Enabled = true;
                                gbDupl.Enabled = true;
                                txtIpi.Text = valorIpi.ToString();
                                txtFrete.Text = valorFrete.ToString();
                                txtValorProdutos.Text = valorServico.ToString();
                                txtDespesa.Text = valorDespesa.ToString();

                                // For installment conditions, the due dates are cleared and then
                                // rebuilt by verificaDuplicata. c_bloqpraz "S" locks the
                                // installment group so it cannot be edited.
                                limpaVcto();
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
                                    // The total is products + IPI + freight + other costs, rounded
                                    // to cents. For example, 200 + 0 + 15 + 5 gives 220.
                                    valorTotal = Math.Round(Convert.ToDouble(txtValorProdutos.Text) + Convert.ToDouble(txtIpi.Text) + Convert.ToDouble(txtFrete.Text) + Convert.ToDouble(txtDespesa.Text), 2);
                                    txtTotal.Text = valorTotal.ToString();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível identificar os pedidos", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Você deve selecionar um participante", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.txtParticip.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Você deve selecionar uma condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtCondic.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //busca as OS do participante
        private void carregarGrid()
        {
            // Requires objParticip to be set, since its code filters the search; without it the
            // exception is logged and shown.
            try
            {
                txtParticip.Text = objParticip.p_codNome;
                int req_clicod = objParticip.p_clicod;

                gvRequis.DataSource = null;

                // A date box is used only if its trimmed text is exactly 10 characters long;
                // anything else is sent as day 1 of month 1 of year 1.
                DateTime req_data1 = txtDataI.Text.Trim().Length == 10 ? Convert.ToDateTime(txtDataI.Text) : Convert.ToDateTime("01/01/0001");
                DateTime req_data2 = txtDataF.Text.Trim().Length == 10 ? Convert.ToDateTime(txtDataF.Text) : Convert.ToDateTime("01/01/0001");
                objListServico = new NG_Servico().listarServicos(req_data1, req_data2, 0, "", "", "", req_clicod, con);
                // listarServicos signals failure with null. In that case the grid stays empty and
                // the previous list is no longer available.
                if (objListServico != null)
                {
                    gvRequis.DataSource = objListServico;
                }
                else
                {
                    MessageBox.Show("Não foi possível buscar os OS", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
