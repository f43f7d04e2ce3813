/*
 * Closes a sales order when the confirm button is pressed. It totals the order items, writes the
 * closing data onto the order, and builds receivable titles: an optional down payment plus up to
 * 24 installments typed on the screen. It then posts accounting entries and finally calls
 * gravaEncerramento and preparaNovo. The branches depend on the emitter name and the company
 * registration number held in objEmpresa. The handler works on form fields shared across the
 * partial class (objPedido, objListPedidos, objEmpresa, objParticip, objDalbetor, objEmpctb, con,
 * dupl) and on many screen text boxes. Steps run in a fixed order: per-title entries, title save,
 * grouped item credits, then the cash or term sale pair, with the gravaMov flag deciding whether
 * the order is closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CLASSE;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using NumericBox;
using Microsoft.Reporting.WinForms;
using RJCodeUI_M1.Animacoes;
using Font = System.Drawing.Font;
using GMap.NET.MapProviders;
using System.Drawing.Printing;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using BarcodeLib;
using BRISATEC.FINANCEIRO.CLIENTES;
using BRISATEC.COMPRAS;
using Svg;
using System.ComponentModel.Design;
using BRISATEC;
using ExcelDataReader;
using DotNetDBF;
using RestSharp;
using System.Net.NetworkInformation;
using RJCodeUI_M1;
using DPUruNet;
using DPCtlUruNet;
using RJCodeUI_M1.Animacoes.MaterialDesign;
using OFXParser;

using AForge;
using AForge.Video;
using AForge.Video.DirectShow;
using BRISATEC.FATURAMENTO;
using BRISATEC.IMOBILIZADO;
using BRISATEC.ESTOQUE;
using System.Security.Cryptography;
using Microsoft.Web.WebView2;
using System.Runtime.ConstrainedExecution;
using System.Linq.Expressions;
using Microsoft.SqlServer.Server;
using NEGOCIO;
using static BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.Frm_EncerraPedido;
using BANCO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    public partial class Frm_EncerraPedido : Form
    {


        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                // tot ends as the net order value used as the base for commission shares,
                // totalcomis sums commission on gross item values, and totaldesc collects
                // discounts. Example: freight 10 and one item with quantity 2, price 50,
                // commission 5 and discount percentage 10 give tot 110 before discounts,
                // totalcomis 5 and totaldesc 10, so tot becomes 100.
                double tot = 0; double totcom = 0, totalcomis = 0, totaldesc = 0;
                // Freight enters the base once, before the items; skipping a zero freight gives
                // the same result as adding it.
                if (objPedido.p_frete != 0)
                {
                    tot = tot + objPedido.p_frete;
                }
                //----verifica se possui comissão dos itens do pedido ---
                foreach (CL_Pedidos item in objListPedidos)
                {
                    // tot is the net amount of the order: freight plus quantity times price for
                    // every item, minus discounts (taken off after this loop). Commission is summed separately on
                    // the gross item value.
                    tot = tot + (item.ped_qtdade * item.ped_preco);
                    // totcom is recomputed for each item, so it only holds the current item's
                    // commission; the running sum lives in totalcomis.
                    totcom = 0;
                    totcom = item.ped_qtdade * item.ped_preco * item.ped_comis / 100;
                    totalcomis = totalcomis + totcom;

                    // A fixed discount value takes precedence: the percentage in ped_desc is used
                    // only when ped_vldesc is zero, so an item never contributes both.
                    if (item.ped_vldesc != 0)
                    {
                        totaldesc = totaldesc + item.ped_vldesc;   //soma o vlr do desconto do item na variável com o valor a ser subtraído do total da duplicata
                    }
                    else if(item.ped_desc!= 0)
                    {
                        // Percentage discount on the gross item value, for example quantity 3,
                        // price 20 and 5 percent give a discount of 3.
                        double vlr = (item.ped_qtdade * item.ped_preco * item.ped_desc) / 100;
                        totaldesc = totaldesc + vlr;
                    }
                }//-> foreach
                // Discounts come off only after all items are summed, and the freight added above
                // is never discounted.
                if (totaldesc != 0) { tot = tot - totaldesc; }
                DateTime dtvenda;
                // Only the EXCLUSIVE emitter may back-date the sale from the closing date box;
                // every other emitter uses the current moment.
                if (objEmpresa.emp_emissor == "EXCLUSIVE")  //--pega a data da venda na tela
                {
                    // The length check accepts only a full ten-character text such as a dd/MM/yyyy
                    // value; anything shorter falls back to now. A ten-character text that is not
                    // a valid date in the current culture makes Convert.ToDateTime throw and ends
                    // in the catch.
                    if (txtEncerra.Text.Trim().Length == 10)
                    {
                        dtvenda = Convert.ToDateTime(txtEncerra.Text);
                    }
                    else
                    {
                        dtvenda = DateTime.Now;
                    }
                }
                else
                {
                    dtvenda = DateTime.Now;
                } 
                //--atualiza os dados do pedido (encerra)
                objPedido.p_encer = dtvenda.ToShortDateString();
                // These assignments change the in-memory order object only; nothing in this
                // handler writes objPedido directly, and gravaEncerramento, called only when
                // gravaMov ends as S, can read it as a form field.
                objPedido.p_bloqfi = "N";
                objPedido.p_dalbetor = objDalbetor.u_email;
                // p_movdig records the real time of the operation, separate from dtvenda, so a
                // back-dated closing still keeps when it was entered.
                objPedido.p_movdig = DateTime.Now;
                    // Only the "OBMEFEN" emitter copies the 12 screen installments onto the
                    // order. For other emitters the order keeps whatever installment values it
                    // already held.
                    if (objEmpresa.emp_emissor == "OBMEFEN")
                    {
                        // A masked date box holding only its slash separators counts as empty:
                        // removing the slashes and trimming leaves an empty string, so the field
                        // becomes null. Any other text is stored trimmed but is not checked as a
                        // date.
                        objPedido.p_dt1 = txtDt1.Text.Replace("/", "").Trim() == "" ? null : txtDt1.Text.Trim();
                        objPedido.p_dt2 = txtDt2.Text.Replace("/", "").Trim() == "" ? null : txtDt2.Text.Trim();
                        objPedido.p_dt3 = txtDt3.Text.Replace("/", "").Trim() == "" ? null : txtDt3.Text.Trim();
                        objPedido.p_dt4 = txtDt4.Text.Replace("/", "").Trim() == "" ? null : txtDt4.Text.Trim();
                        objPedido.p_dt5 = txtDt5.Text.Replace("/", "").Trim() == "" ? null : txtDt5.Text.Trim();
                        objPedido.p_dt6 = txtDt6.Text.Replace("/", "").Trim() == "" ? null : txtDt6.Text.Trim();
                        objPedido.p_dt7 = txtDt7.Text.Replace("/", "").Trim() == "" ? null : txtDt7.Text.Trim();
                        objPedido.p_dt8 = txtDt8.Text.Replace("/", "").Trim() == "" ? null : txtDt8.Text.Trim();
                        objPedido.p_dt9 = txtDt9.Text.Replace("/", "").Trim() == "" ? null : txtDt9.Text.Trim();
                        objPedido.p_dt10 = txtDt10.Text.Replace("/", "").Trim() == "" ? null : txtDt10.Text.Trim();
                        objPedido.p_dt11 = txtDt11.Text.Replace("/", "").Trim() == "" ? null : txtDt11.Text.Trim();
                        objPedido.p_dt12 = txtDt12.Text.Replace("/", "").Trim() == "" ? null : txtDt12.Text.Trim();
                        // The values are not blank-checked the way the dates are, so every one of
                        // the twelve boxes must hold a number or the conversion throws.
                        objPedido.p_vlr1 = Convert.ToDouble(txtValor1.Text);
                        objPedido.p_vlr2 = Convert.ToDouble(txtValor2.Text);
                        objPedido.p_vlr3 = Convert.ToDouble(txtValor3.Text);
                        objPedido.p_vlr4 = Convert.ToDouble(txtValor4.Text);
                        objPedido.p_vlr5 = Convert.ToDouble(txtValor5.Text);
                        objPedido.p_vlr6 = Convert.ToDouble(txtValor6.Text);
                        objPedido.p_vlr7 = Convert.ToDouble(txtValor7.Text);
                        objPedido.p_vlr8 = Convert.ToDouble(txtValor8.Text);
                        objPedido.p_vlr9 = Convert.ToDouble(txtValor9.Text);
                        objPedido.p_vlr10 = Convert.ToDouble(txtValor10.Text);
                        objPedido.p_vlr11 = Convert.ToDouble(txtValor11.Text);
                        objPedido.p_vlr12 = Convert.ToDouble(txtValor12.Text);
                        // p_bxdupl is stamped with the current time only on this emitter path.
                        objPedido.p_bxdupl = DateTime.Now;
                    }

                    // objConveniado stays null unless the seller lookup below runs and succeeds;
                    // it is handed to gravaEncerramento at the end either way.
                    CL_Convenio objConveniado = null;
                    // Titles accumulate here in creation order, with the entry title first when it
                    // exists. An empty list at the save step sends the flow into the no-title
                    // branch.
                    List<CL_Duprec> objListDuprec = new List<CL_Duprec>();

                    // The payment condition drives the fiscal code checks, the debit account and
                    // the cheque and card forms; when it cannot be found, the closing is abandoned
                    // in the else at the bottom.
                    CL_Condic objCondic = new NG_Condic().buscaCondic(objPedido.p_condic, con);                
                    if (objCondic != null)
                    {
                        // The title number is fetched once and incremented after each title, so
                        // the titles of one closing get consecutive numbers. Example: if it
                        // returns 40 and there is an entry plus installments 1 and 2, they get 40,
                        // 41 and 42.
                        int nLctoVcto = NG_Movim.buscaCodLclvcto(con);
                        // comiss stays 0 and conveniado stays empty unless the seller lookup
                        // succeeds, and both feed every installment title; lctaentrada stays 0
                        // when there is no down payment.
                        string conveniado = ""; double comiss = 0; int lctaentrada = 0;
                        // A non-zero down payment becomes a title with parcel 0, issued, due and
                        // paid on the order date. It is built for any fiscal code and any emitter,
                        // before the installment rules below are checked.
                        if (Convert.ToDouble(txtEntradaPgto.Text) != 0)
                        {
                            CL_Duprec ent = new CL_Duprec();
                            // The entry's dates come from the order date p_data, not from dtvenda,
                            // so neither a back-dated nor a current closing moves them.
                            ent.dup_emis = objPedido.p_data;
                            ent.dup_vcto = objPedido.p_data;
                            ent.dup_pgto = objPedido.p_data.ToShortDateString();
                            ent.dup_valor = Convert.ToDouble(txtEntradaPgto.Text);
                            ent.dup_cod = objEmpresa.emp_dupl;
                            ent.dup_parc = 0;
                            ent.dup_codcli = objParticip.p_clicod;
                            ent.dup_codend = objPedido.p_codend;
                            ent.dup_pedido = objPedido.p_cod;
                            ent.dup_vend = objPedido.p_vend;
                            // Setting the paid value equal to dup_valor records the entry as fully
                            // paid when it is created.
                            ent.dup_vlpgto = Convert.ToDouble(txtEntradaPgto.Text);
                            ent.dup_dalbetor = objDalbetor.u_email;
                            ent.dup_lclvct = nLctoVcto;
                            // lctaentrada keeps the entry's number so the per-title loop below can
                            // give its accounting entry a down-payment history.
                            lctaentrada = nLctoVcto;
                            objListDuprec.Add(ent);
                            nLctoVcto++;
                        }

                        // Fiscal code 5949, compared after removing dots and spaces, suppresses
                        // installment titles entirely; for such a condition only the entry title
                        // can exist.
                        if (objCondic.c_cfisc.Replace(".", "").Trim() != "5949")
                        {
                            // Installments are created only when box 1 or box 2 is non-zero, so
                            // values typed only in boxes 3 and later, with boxes 1 and 2 at zero,
                            // produce no installment titles.
                            if (Convert.ToDouble(txtValor1.Text) != 0 || Convert.ToDouble(txtValor2.Text) != 0)
                            {
                                // By its braces this block encloses both the seller lookup and all
                                // 24 installment checks below, so for this registration number and
                                // for the BRIVANO and GALVIDEX emitters no installment titles are
                                // built.
                                if (objEmpresa.emp_cgc != "20.928.092/0001-81" && objEmpresa.emp_emissor != "BRIVANO" && objEmpresa.emp_emissor != "GALVIDEX")
                                {
                                    // A seller code of 0 skips the lookup and leaves comiss at 0
                                    // for every title.
                                    if (objPedido.p_vend != 0)
                                    {
                                        // The seller code is the key of the convenio lookup;
                                        // con_nome and con_comis are read only when it returns a
                                        // record.
                                        objConveniado = new NG_Convenio().buscaConvenio(objPedido.p_vend, con);
                                        if (objConveniado != null)
                                        {
                                            conveniado = objConveniado.con_nome;
                                            comiss = objConveniado.con_comis;
                                        }
                                        else
                                        {
                                            // A failed lookup is reported but does not stop the
                                            // closing, and the titles are still created with
                                            // comiss 0.
                                            MessageBox.Show("Não foi possível buscar os dados do vendedor", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }
                                    }
                                // Each box that holds a non-zero value becomes one title; boxes at
                                // zero are skipped without consuming a title number.
                                if (Convert.ToDouble(txtValor1.Text) != 0)
                                {
                                    // Each installment carries a commission share proportional to
                                    // its value: totalcomis divided by the net total tot, times
                                    // the installment. With the numbers from the top (totalcomis
                                    // 5, tot 100), an installment of 50 gets 2.5, and two such
                                    // installments add back up to the full 5.
                                    double comissao = (totalcomis / tot) * Convert.ToDouble(txtValor1.Text);
                                    // criaDuprec receives the running list and returns the list to
                                    // keep, so the result is assigned back. The arguments are the
                                    // due date text, value, title code from objEmpresa.emp_dupl,
                                    // parcel number, today's short date, client and address codes,
                                    // order, seller, tot, user, con_comis, the commission share,
                                    // the situation box text, the participant, the title number
                                    // and the emitter name.
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt1.Text, Convert.ToDouble(txtValor1.Text), objEmpresa.emp_dupl, 0, 1, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit1.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    // The counter advances only after a title is actually built,
                                    // which keeps the numbers gapless when some boxes are zero.
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor2.Text) != 0)
                                {
                                    // Parcel numbers are fixed per box: box 2 always yields parcel
                                    // 2, even when box 1 is zero and no parcel 1 exists.
                                    double comissao = (totalcomis / tot) * Convert.ToDouble(txtValor2.Text);
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt2.Text, Convert.ToDouble(txtValor2.Text), objEmpresa.emp_dupl, 0, 2, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit2.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor3.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * Convert.ToDouble(txtValor3.Text);
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt3.Text, Convert.ToDouble(txtValor3.Text), objEmpresa.emp_dupl, 0, 3, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit3.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if(Convert.ToDouble(txtValor4.Text) != 0)
                                {
                                    // From the fourth installment on, the commission share is
                                    // taken from the screen box, like the title value.
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor4.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt4.Text, Convert.ToDouble(txtValor4.Text), objEmpresa.emp_dupl, 0, 4, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit4.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor5.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor5.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt5.Text, Convert.ToDouble(txtValor5.Text), objEmpresa.emp_dupl, 0, 5, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit5.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor6.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor6.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt6.Text, Convert.ToDouble(txtValor6.Text), objEmpresa.emp_dupl, 0, 6, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit6.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                 if (Convert.ToDouble(txtValor7.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor7.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt7.Text, Convert.ToDouble(txtValor7.Text), objEmpresa.emp_dupl, 0, 7, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit7.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor8.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor8.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt8.Text, Convert.ToDouble(txtValor8.Text), objEmpresa.emp_dupl, 0, 8, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit8.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                 if (Convert.ToDouble(txtValor9.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor9.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt9.Text, Convert.ToDouble(txtValor9.Text), objEmpresa.emp_dupl, 0, 9, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit9.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor10.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor10.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt10.Text, Convert.ToDouble(txtValor10.Text), objEmpresa.emp_dupl, 0, 10, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit10.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor11.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor11.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt11.Text, Convert.ToDouble(txtValor11.Text), objEmpresa.emp_dupl, 0, 11, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit11.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor12.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor12.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt12.Text, Convert.ToDouble(txtValor12.Text), objEmpresa.emp_dupl, 0, 12, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit12.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                // Boxes 13 to 24 become titles exactly like the first twelve, but
                                // the OBMEFEN copy onto the order above stops at twelve, so on
                                // that path these later installments exist only as titles.
                                if (Convert.ToDouble(txtValor13.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor13.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt13.Text, Convert.ToDouble(txtValor13.Text), objEmpresa.emp_dupl, 0, 13, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit13.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor14.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor14.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt14.Text, Convert.ToDouble(txtValor14.Text), objEmpresa.emp_dupl, 0, 14, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit14.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor15.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor15.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt15.Text, Convert.ToDouble(txtValor15.Text), objEmpresa.emp_dupl, 0, 15, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit15.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor16.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor16.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt16.Text, Convert.ToDouble(txtValor16.Text), objEmpresa.emp_dupl, 0, 16, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit16.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor17.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor17.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt17.Text, Convert.ToDouble(txtValor17.Text), objEmpresa.emp_dupl, 0, 17, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit17.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor18.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor18.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt18.Text, Convert.ToDouble(txtValor18.Text), objEmpresa.emp_dupl, 0, 18, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit18.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor19.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor19.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt19.Text, Convert.ToDouble(txtValor19.Text), objEmpresa.emp_dupl, 0, 19, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit19.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor20.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor20.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt20.Text, Convert.ToDouble(txtValor20.Text), objEmpresa.emp_dupl, 0, 20, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit20.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor21.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor21.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt21.Text, Convert.ToDouble(txtValor21.Text), objEmpresa.emp_dupl, 0, 21, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit21.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor22.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor22.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt22.Text, Convert.ToDouble(txtValor22.Text), objEmpresa.emp_dupl, 0, 22, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit22.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor23.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor23.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt23.Text, Convert.ToDouble(txtValor23.Text), objEmpresa.emp_dupl, 0, 23, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit23.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                                if (Convert.ToDouble(txtValor24.Text) != 0)
                                {
                                    double comissao = (totalcomis / tot) * (Convert.ToDouble(txtValor24.Text));
                                    objListDuprec = CL_Duprec.criaDuprec(objListDuprec, txtDt24.Text, Convert.ToDouble(txtValor24.Text), objEmpresa.emp_dupl, 0, 24, DateTime.Now.ToShortDateString(),
                                     objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, tot, objDalbetor.u_email, comiss, comissao, txtSit24.Text.Trim(), objParticip, nLctoVcto, objEmpresa.emp_emissor, 0, 0, 0, "");
                                    nLctoVcto++;
                                }
                            }
                            }
                        }//-> if (objCondic.c_cfisc.Replace(".", "").Trim() != "5949")

                        // movimComp is declared outside the loop because the item credit entries
                        // further down read its account as their counter-account; after the loop
                        // it holds the debit of the last title, or null.
                        CL_Movim movimComp = null;

                    // Each title gets its own accounting posting through gravaLcto, one title at a
                    // time; a failure is reported and the loop simply moves on to the next title.
                    foreach (CL_Duprec item in objListDuprec)
                    {
                        // For "EXCLUSIVE" and "BRIVANO" no debit side is built. movimComp keeps
                        // its value from the previous title, which for the first title is null.
                        if (objEmpresa.emp_emissor != "EXCLUSIVE" && objEmpresa.emp_emissor != "BRIVANO")
                        {
                            // The debit value is the title value, so the debit entries of all
                            // titles add up to the sum of the titles.
                            movimComp = new CL_Movim();
                            movimComp.mv_tipo = "D";
                            movimComp.mv_data = dtvenda.ToShortDateString();
                            if (objCondic.c_ctadeb != "") { movimComp.mv_conta = objCondic.c_ctadeb; }
                            else { movimComp.mv_conta = objEmpresa.timporta.t_ctacxa; }
                            movimComp.mv_conta = objParticip.p_ctadeb;
                            movimComp.mv_valor = item.dup_valor;
                            // The history joins title code, parcel and order code; for example
                            // code 15, parcel 2 and order 300 give "Dupl. 15-2. PEDIDO: 300".
                            movimComp.mv_hist1 = "Dupl. " + item.dup_cod + "-" + item.dup_parc + ". PEDIDO: " + objPedido.p_cod;
                            movimComp.mv_ccontra = objEmpresa.emp_emissor == "EXCLUSIVE" ? objParticip.p_ctadeb : objEmpresa.timporta.t_venda;
                            movimComp.mv_altera = "N";
                            movimComp.mv_arquiva = objEmpctb.emp_arquiv;
                            movimComp.mv_dalbetor = objDalbetor.u_email;
                            movimComp.mv_usuario = objDalbetor.u_codigo;
                            movimComp.mv_movdig = DateTime.Now;
                            // Series DUPRC marks per-title entries, while the item credits and the
                            // no-title debit below use PED.
                            movimComp.mv_serie = "DUPRC";
                            movimComp.mv_nota = objPedido.p_cod;
                            // mv_lclvct ties the entry to its title through the number shared from
                            // nLctoVcto.
                            movimComp.mv_lclvct = item.dup_lclvct;
                            movimComp.mv_documento = objPedido.p_cod.ToString();
                            // The entry title is recognised by its number rather than by parcel 0
                            // and gets a down-payment history instead.
                            if (item.dup_lclvct == lctaentrada) { movimComp.mv_hist1 = "Entrada à vista. PEDIDO: " + objPedido.p_cod; }
                        }

                            // A credit side is built only for the one registration number checked
                            // here; for every other company movimComp1 is set to null before the
                            // posting call.
                            CL_Movim movimComp1 = new CL_Movim();
                            if (objEmpresa.emp_cgc == "35.112.680/0001-10")
                            {
                                movimComp1.mv_tipo = "C";
                                movimComp1.mv_data = dtvenda.ToShortDateString();
                                // For non-EXCLUSIVE emitters this credits t_venda with the
                                // participant debit account as counter-account, mirroring the
                                // debit with the same value and title number.
                                movimComp1.mv_conta = objEmpresa.emp_emissor == "EXCLUSIVE" ? objParticip.p_ctadeb : objEmpresa.timporta.t_venda;
                                movimComp1.mv_valor = item.dup_valor;
                                movimComp1.mv_hist1 = "Dupl. " + item.dup_cod + "-" + item.dup_parc + ". PEDIDO: " + objPedido.p_cod;
                                movimComp1.mv_ccontra = objEmpresa.emp_emissor == "EXCLUSIVE" ? "1110100002" : objParticip.p_ctadeb;
                                movimComp1.mv_altera = "N";
                                movimComp1.mv_arquiva = objEmpctb.emp_arquiv;
                                movimComp1.mv_dalbetor = objDalbetor.u_email;
                                movimComp1.mv_usuario = objDalbetor.u_codigo;
                                movimComp1.mv_movdig = DateTime.Now;
                                movimComp1.mv_serie = "DUPRC";
                                movimComp1.mv_nota = objPedido.p_cod;
                                movimComp1.mv_lclvct = item.dup_lclvct;
                                movimComp1.mv_documento = objPedido.p_cod.ToString();
                                if (item.dup_lclvct == lctaentrada) { movimComp1.mv_hist1 = "Entrada à vista. PEDIDO: " + objPedido.p_cod; }
                                // mv_dpto is set to 3 only on this credit side; the debit side
                                // does not set it.
                                movimComp1.mv_dpto = 3;                              
                        }
                        else
                        { movimComp1 = null; }

                        // Both sides go into one gravaLcto call. For EXCLUSIVE and BRIVANO,
                        // movimComp is never assigned, so the debit argument is null for all of
                        // their titles.
                        string gravamovimComp = NG_Movim.gravaLcto(movimComp, movimComp1, objDalbetor.u_email, 0, con);
                        if (gravamovimComp != "OK")
                        {
                            MessageBox.Show("Não foi possível gravar os lançamentos no movim. Erro: " + gravamovimComp, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                    }//-> foreach duplicatas

                    // Item credits are grouped by account: an item whose account is already in the
                    // list adds its value to that entry instead of adding a new one. Example:
                    // items of 100 and 50 on one account and 30 on another yield two entries, 150
                    // and 30.
                    List<CL_Movim> listaCompensaMovAux = new List<CL_Movim>();
                    //grava dados contabeis - entrada de cada item do pedido
                    if (objEmpresa.emp_cgc != "35.112.680/0001-10" && objEmpresa.emp_cgc != "20.928.092/0001-81" && objEmpresa.emp_cgc != "20.928.092/0002-62" && objEmpresa.emp_cgc != "41.849.477/0001-23")
                    {
                    // Item credits are built only for companies outside the four registration
                    // numbers listed above; for those four, listaCompensaMovAux stays empty and
                    // the later loops that post it do nothing.
                    foreach (CL_Pedidos item in objListPedidos)
                        {
                            CL_Movim movimComp2 = new CL_Movim();
                            movimComp2.mv_tipo = "C";
                            // Unlike the other entries, this date is the raw text of the closing
                            // date box rather than dtvenda, so it is whatever the box holds, even
                            // for emitters that ignored the box above.
                            movimComp2.mv_data = txtEncerra.Text.Trim();
                            // The value is the item's stored ped_total, independent of the tot
                            // computed at the top.
                            movimComp2.mv_valor = item.ped_total;
                            // The counter-account is the debit account of the last title posted
                            // above; with no titles, or for EXCLUSIVE and BRIVANO, movimComp is
                            // null and the counter-account is empty.
                            movimComp2.mv_ccontra = movimComp == null ? "" : movimComp.mv_conta;
                            movimComp2.mv_altera = "N";
                            movimComp2.mv_arquiva = objEmpctb.emp_arquiv;
                            movimComp2.mv_dalbetor = objDalbetor.u_email;
                            movimComp2.mv_usuario = objDalbetor.u_codigo;
                            movimComp2.mv_movdig = DateTime.Now;
                            movimComp2.mv_serie = "PED";
                            movimComp2.mv_nota = objPedido.p_cod;
                            // Item credits carry title number 0, so they are not tied to any
                            // single title.
                            movimComp2.mv_lclvct = 0;
                            movimComp2.mv_hist1 = "Venda Cfe Pedido: " + objPedido.p_cod;
                            movimComp2.mv_documento = objPedido.p_cod.ToString();

                            // The product lookup result is stored on the order item itself, so
                            // objListPedidos keeps it after this handler ends.
                            item.est = new NG_Est().buscaProd(item.est_cod, con);
                            if (item.est != null)
                            {
                                // Credit account priority is the product's own credit account,
                                // then its composition sales account, then a company default
                                // chosen by whether any titles exist: t_vdaav with no titles,
                                // t_venda otherwise.
                                if (item.est.est_ctaCre != "")
                                {
                                    movimComp2.mv_conta = item.est.est_ctaCre;
                                }
                                else if (item.est.composic.com_vda != "")
                                {
                                    movimComp2.mv_conta = item.est.composic.com_vda;
                                }
                                else
                                {
                                    if (objListDuprec.Count == 0)
                                    {
                                        movimComp2.mv_conta = objEmpresa.timporta.t_vdaav;
                                    }
                                    else
                                    {
                                        movimComp2.mv_conta = objEmpresa.timporta.t_venda;
                                    }
                                }
                            }
                            else
                            {
                                // A missing product is reported, and the entry still goes into the
                                // grouping with no account assigned here.
                                MessageBox.Show("Não foi possível buscar os dados do item: " + item.est_cod, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                            // The scan does not stop at the first match, but since an account is
                            // added only when absent, the list never holds two entries for one
                            // account and at most one is updated.
                            bool existecta = false;
                            foreach (CL_Movim acompensar in listaCompensaMovAux)
                            {
                                if (movimComp2.mv_conta == acompensar.mv_conta)
                                {
                                    acompensar.mv_valor = acompensar.mv_valor + movimComp2.mv_valor;
                                    existecta = true;
                                }
                            }
                            if (existecta == false)
                            {
                                // The first entry for an account is stored as it is and then
                                // accumulates later values, so its history and counter-account are
                                // those of the first item on that account.
                                listaCompensaMovAux.Add(movimComp2);
                            }
                        }//-> foreach item do pedido
                    }

                        // gravaLcto starts as OK so that a skipped posting counts as success;
                        // gravaMov starts as N and must be set to S on some path for the order to
                        // be closed at the end.
                        string gravaLcto = "OK";
                        string gravaMov = "N";
                        string grava = "OK";
                        // The title-code bump travels as SQL text built from the dupl field plus
                        // one; this handler passes it only to gravaDuprec, so the no-title path
                        // never sends it.
                        string sql = "UPDATE empresa SET emp_dupl=" + (dupl + 1);
                        // With titles present, they are saved first, and the grouped item credits
                        // are posted only after that save returns OK.
                        if (objListDuprec.Count > 0)
                        {
                            grava = NG_Duprec.gravaDuprec(objListDuprec, sql, 0, con);
                            // A failed save shows the error but leaves gravaLcto at OK, so the
                            // sale-pair steps below still run.
                            if (grava != "OK")
                            {
                                MessageBox.Show("Não foi possível gravar as duplicatas. ERRO: " + grava, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                // This advances objEmpresa.emp_dupl, which the titles above used
                                // as their code, so the next closing in the session starts from
                                // the following code.
                                objEmpresa.emp_dupl++;
                            //grava contabilidade dos itens do pedido
                            foreach (CL_Movim mov in listaCompensaMovAux)
                            {
                                // Each grouped credit is posted alone, with null as the paired
                                // side.
                                string gravaCompens = NG_Movim.gravaLcto(mov, null, objDalbetor.u_email, 0, con);
                                if (gravaCompens != "OK")
                                {
                                    MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + gravaCompens, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                        }
                        else
                        {
                            // No titles means a sale without installments or entry: one debit for
                            // the screen total, on the condition's debit account or on the cash
                            // account when that is empty, against t_vdaav.
                            CL_Movim movimComp2 = new CL_Movim();
                            movimComp2.mv_tipo = "D";
                            movimComp2.mv_data = dtvenda.ToShortDateString();
                            if (objCondic.c_ctadeb != "") { movimComp2.mv_conta = objCondic.c_ctadeb; }
                            else { movimComp2.mv_conta = objEmpresa.timporta.t_ctacxa; }
                            // The value comes from the total box, not from tot, so it reflects
                            // whatever the screen shows.
                            movimComp2.mv_valor = Convert.ToDouble(txtTotalPedido.Text);
                            movimComp2.mv_hist1 = "Pedido " + objPedido.p_cod + " " + txtObs.Text.Trim();
                            movimComp2.mv_ccontra = objEmpresa.timporta.t_vdaav;
                            movimComp2.mv_altera = "N";
                            movimComp2.mv_arquiva = objEmpctb.emp_arquiv;
                            movimComp2.mv_dalbetor = objDalbetor.u_email;
                            movimComp2.mv_usuario = objDalbetor.u_codigo;
                            movimComp2.mv_movdig = DateTime.Now;
                            movimComp2.mv_serie = "PED";
                            movimComp2.mv_nota = objPedido.p_cod;
                            movimComp2.mv_documento = objPedido.p_cod.ToString();
                            // For three of the registration numbers this debit is not posted;
                            // gravaLcto then stays OK, so the grouped credits, which are empty for
                            // those companies, and the later steps still proceed.
                            if (objEmpresa.emp_cgc != "20.928.092/0001-81" && objEmpresa.emp_cgc != "20.928.092/0002-62" && objEmpresa.emp_cgc != "41.849.477/0001-23")
                            {
                                gravaLcto = NG_Movim.gravaLcto(movimComp2, null, objDalbetor.u_email, 0, con);
                            }
                            // When the debit was skipped for those companies, gravaLcto is still
                            // OK here.
                            if (gravaLcto == "OK")
                            {
                            //grava contabilidade dos itens do pedido
                            foreach (CL_Movim mov in listaCompensaMovAux)
                            {
                                string gravaCompens = NG_Movim.gravaLcto(mov, null, objDalbetor.u_email, 0, con);
                                if (gravaCompens != "OK")
                                {
                                    MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + gravaCompens, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                        }//-> if (objListDuprec.Count>0)

                        // These emitters are marked for closing before any sale-pair posting, so
                        // their flag can only fall back to N through a failure branch below.
                        if (objEmpresa.emp_emissor == "SAFARI" || objEmpresa.emp_emissor == "EXCLUSIVE_B" || objEmpresa.emp_emissor == "GALVIDEX")
                        {
                            gravaMov = "S";
                        }

                        // Everything below depends on no earlier posting step having left an error
                        // text in gravaLcto.
                        if (gravaLcto == "OK")
                        {
                            CL_Movim movimComp2 = null;
                            CL_Movim movimComp3 = null;
                            // The emitters named here skip the sale pair entirely and are closed
                            // through the else branch further down.
                            if (objEmpresa.emp_emissor != "OBMEFEN" && objEmpresa.emp_emissor != "EXCLUSIVE" && objEmpresa.emp_emissor != "DALVITO" && objEmpresa.emp_emissor != "BRIVANO")
                            {
                                // A cash sale here means the fiscal code is not 5949 and both
                                // boxes 1 and 2 are zero. It gets a debit on the cash account and
                                // a credit on t_vdaav, both for the screen total, and is marked
                                // for closing.
                                if (objCondic.c_cfisc.Replace(".", "").Trim() != "5949" && Convert.ToDouble(txtValor1.Text) == 0 && Convert.ToDouble(txtValor2.Text) == 0)
                                {
                                    gravaMov = "S";
                                    movimComp2 = new CL_Movim();
                                    movimComp2.mv_tipo = "D";
                                    movimComp2.mv_data = dtvenda.ToShortDateString();
                                    // This pair always debits the company cash account, whereas
                                    // the no-title debit above prefers the condition's debit
                                    // account.
                                    movimComp2.mv_conta = objEmpresa.timporta.t_ctacxa;
                                    movimComp2.mv_valor = Convert.ToDouble(txtTotalPedido.Text);
                                    movimComp2.mv_hist1 = "Venda cfe.pedido " + objPedido.p_cod;
                                    movimComp2.mv_ccontra = objEmpresa.timporta.t_vdaav;
                                    movimComp2.mv_altera = "N";
                                    movimComp2.mv_arquiva = objEmpctb.emp_arquiv;
                                    movimComp2.mv_dalbetor = objDalbetor.u_email;
                                    movimComp2.mv_usuario = objDalbetor.u_codigo;
                                    movimComp2.mv_movdig = DateTime.Now;

                                    movimComp3 = new CL_Movim();
                                    movimComp3.mv_tipo = "C";
                                    movimComp3.mv_data = dtvenda.ToShortDateString();
                                    movimComp3.mv_conta = objEmpresa.timporta.t_vdaav;
                                    movimComp3.mv_valor = Convert.ToDouble(txtTotalPedido.Text);
                                    movimComp3.mv_hist1 = "Venda cfe.pedido " + objPedido.p_cod;
                                    movimComp3.mv_ccontra = objEmpresa.timporta.t_ctacxa;
                                    movimComp3.mv_dalbetor = objDalbetor.u_email;
                                    movimComp3.mv_usuario = objDalbetor.u_codigo;
                                    movimComp3.mv_movdig = DateTime.Now;
                                    movimComp3.mv_altera = "N";
                                    movimComp3.mv_arquiva = objEmpctb.emp_arquiv;

                                    // The cheque and card prompts appear only on the cash-sale
                                    // path and only when their boxes are positive.
                                    if (objEmpresa.emp_emissor != "SAFRA" && objEmpresa.emp_emissor != "EXCLUSIVE")
                                    {
                                        double chq = Convert.ToDouble(txtCheque.Text);
                                        if (chq > 0)
                                        {
                                            DialogResult myDialogResult;
                                            myDialogResult = MessageBox.Show("Cheque Pré-datado?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (myDialogResult == DialogResult.Yes)
                                            {
                                                //FORM CHEQUES
                                                Frm_CadCheques frmCheq = new Frm_CadCheques(con, objDalbetor, objPedido.p_cod, objCondic.c_impctb, objPedido.p_codcli, "", objPedido.p_cod.ToString());
                                                // ShowDialog blocks until the cheque form closes, so
                                                // whatever that form does happens before the sale
                                                // pair below is written.
                                                frmCheq.ShowDialog();
                                            }
                                        }
                                        // The card prompt is independent of the cheque prompt:
                                        // with positive values in both boxes, both questions are
                                        // asked in turn.
                                        double cartao = Convert.ToDouble(txtCartao.Text);
                                        if (cartao > 0)
                                        {
                                            DialogResult myDialogResult;
                                            myDialogResult = MessageBox.Show("Cartão de Crédito/Débito", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (myDialogResult == DialogResult.Yes)
                                            {
                                                //FORM CARTAO
                                                Frm_CadCartao frmCart = new Frm_CadCartao(con, objPedido.p_cod, objCondic.c_impctb, objDalbetor, 0);
                                                frmCart.ShowDialog();
                                            }
                                        }
                                    }
                                }
                                // This call runs even when the cash-sale condition did not hold;
                                // in that case both arguments are still null.
                                gravaLcto = NG_Movim.gravaLcto(movimComp2, movimComp3, objDalbetor.u_email, 0, con);
                                if (gravaLcto == "OK")
                                {
                                    // Both references are cleared so the term-sale block can build
                                    // a fresh pair.
                                    movimComp3 = null;
                                    movimComp2 = null;
                                    // A term sale is the opposite case: the fiscal code is not
                                    // 5949, no earlier S flag is set, and box 1 or box 2 holds a
                                    // value. It posts one pair for the sum of all titles between
                                    // the participant account and t_venda.
                                    if (objCondic.c_cfisc.Replace(".", "").Trim() != "5949" && gravaMov != "S" && (Convert.ToDouble(txtValor1.Text) != 0 || Convert.ToDouble(txtValor2.Text) != 0))
                                    {
                                        if (gravaLcto == "OK")
                                        {
                                            movimComp3 = null;
                                            movimComp2 = null;
                                            // totalDupl includes the entry title. Example: an
                                            // entry of 100 and two installments of 200 give 500,
                                            // so both sides of the pair carry 500.
                                            double totalDupl = 0;
                                            foreach (CL_Duprec item in objListDuprec)
                                            {
                                                totalDupl += item.dup_valor;
                                            }
                                            movimComp2 = new CL_Movim();
                                            movimComp2.mv_tipo = "D";
                                            movimComp2.mv_data = dtvenda.ToShortDateString();
                                            movimComp2.mv_conta = objParticip.p_ctadeb;
                                            movimComp2.mv_valor = totalDupl;
                                            movimComp2.mv_hist1 = "Venda cfe.pedido " + objPedido.p_cod;
                                            movimComp2.mv_ccontra = objEmpresa.timporta.t_venda;
                                            movimComp2.mv_altera = "N";
                                            movimComp2.mv_arquiva = objEmpctb.emp_arquiv;
                                            movimComp2.mv_dalbetor = objDalbetor.u_email;
                                            movimComp2.mv_usuario = objDalbetor.u_codigo;
                                            movimComp2.mv_movdig = DateTime.Now;
                                            movimComp3 = new CL_Movim();
                                            movimComp3.mv_tipo = "C";
                                            movimComp3.mv_data = dtvenda.ToShortDateString();
                                            movimComp3.mv_conta = objEmpresa.timporta.t_venda;
                                            movimComp3.mv_valor = totalDupl;
                                            movimComp3.mv_hist1 = "Venda cfe.pedido " + objPedido.p_cod;
                                            movimComp3.mv_ccontra = objParticip.p_ctadeb;
                                            movimComp3.mv_altera = "N";
                                            movimComp3.mv_arquiva = objEmpctb.emp_arquiv;
                                            movimComp3.mv_dalbetor = objDalbetor.u_email;
                                            movimComp3.mv_usuario = objDalbetor.u_codigo;
                                            movimComp3.mv_movdig = DateTime.Now;

                                            // S is set before the call and reverted on failure, so
                                            // the order closes on this path only if the pair was
                                            // written.
                                            gravaMov = "S";
                                            gravaLcto = NG_Movim.gravaLcto(movimComp2, movimComp3, objDalbetor.u_email, 0, con);
                                            if (gravaLcto != "OK")
                                            {
                                                gravaMov = "N";
                                                MessageBox.Show("Não foi possível gravar os lançamentos do valor dos títulos no movim. Erro: " + gravaLcto, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            }
                                        }
                                        else
                                        {
                                            gravaMov = "N";
                                            MessageBox.Show("Não foi possível gravar os lançamentos do valor de entrada no movim. Erro: " + gravaLcto, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }

                                        // The same cheque and card prompts follow the term-sale
                                        // posting and are shown even when that posting failed;
                                        // here the card form receives the client code instead of
                                        // 0.
                                        if (objEmpresa.emp_emissor != "SAFRA" && objEmpresa.emp_emissor != "EXCLUSIVE" && objEmpresa.emp_emissor != "DALVITO")
                                        {
                                            double chq = Convert.ToDouble(txtCheque.Text);
                                            if (chq > 0)
                                            {
                                                DialogResult myDialogResult;
                                                myDialogResult = MessageBox.Show("Cheque Pré-datado?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                if (myDialogResult == DialogResult.Yes)
                                                {
                                                    //FORM CHEQUES
                                                    Frm_CadCheques frmCheq = new Frm_CadCheques(con, objDalbetor, objPedido.p_cod, objCondic.c_impctb, objPedido.p_codcli, "", objPedido.p_cod.ToString());
                                                    frmCheq.ShowDialog();
                                                }
                                            }
                                            double cartao = Convert.ToDouble(txtCartao.Text);
                                            if (cartao > 0)
                                            {
                                                DialogResult myDialogResult;
                                                myDialogResult = MessageBox.Show("Cartão de Crédito/Débito", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                if (myDialogResult == DialogResult.Yes)
                                                {
                                                    //FORM CARTAO
                                                    Frm_CadCartao frmCart = new Frm_CadCartao(con, objPedido.p_cod, objCondic.c_impctb, objDalbetor, objPedido.p_codcli);
                                                    frmCart.ShowDialog();
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A failed posting clears the flag, including the early S of
                                    // SAFARI, EXCLUSIVE_B and GALVIDEX, so the order stays open.
                                    gravaMov = "N";
                                    MessageBox.Show("Não foi possível gravar os lançamentos no movim. Erro: " + gravaLcto, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {                           
                            // Emitters skipped by the emitter check above close the order without
                            // these entries.
                            gravaMov = "S";
                        }
                    }
                    else
                        {
                            // When an earlier posting failed, gravaLcto is not "OK" and the order
                            // is left open, like the failure paths inside.
                            gravaMov = "N";
                            MessageBox.Show("Não foi possível gravar os lançamentos no movim. Erro: " + gravaLcto, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        // The order is closed only on paths that set S: the emitters marked early,
                        // the emitters skipped above, a cash sale, or a written term-sale pair. A
                        // combination that fits none of these, such as fiscal code 5949 with an
                        // emitter outside the early list, leaves the order open.
                        if (gravaMov == "S")
                        {
                            // gravaEncerramento receives the titles built here and the seller
                            // record, which may be null.
                            gravaEncerramento(objListDuprec, objConveniado);
                        }

                        // preparaNovo runs after every attempt that reaches this point, whether or
                        // not the order was closed.
                        preparaNovo();

                    }
                    else
                    {
                        // When the condition lookup fails nothing has been posted, but the order
                        // object already carries the closing fields set above.
                        MessageBox.Show("Não foi possível buscar os dados da condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed conversion of a screen box, is logged with its
                // full text through gravaErro and then shown. Postings written before the throw
                // are not undone by this handler, and preparaNovo is skipped.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

    }
}
