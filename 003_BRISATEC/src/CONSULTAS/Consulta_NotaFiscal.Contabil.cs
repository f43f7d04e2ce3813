/*
 * Turns the note loaded on this form into accounting entries, and renders its authorized NF-e XML
 * as a PDF. btnRecuperaLctosCtb_Click looks up the note's group and reads its gru_tplct and the
 * note's nf_tipo to pick one of four branches. Each branch builds one entry for the note total
 * plus per-item entries on the opposite side, merging items that resolve to the same account, and
 * saves them through NG_Movim.gravaLcto. btnPDF_Click finds the XML under the company's NF-e
 * folder and hands it to DanfeSharp. Both handlers read shared fields (the note, its items,
 * company, accounting company and user) that must already be loaded before either button is
 * clicked.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BANCO;
using CLASSE;
using NEGOCIO;

#endregion

namespace BRISATEC.CONSULTAS
{
    public partial class Consulta_NotaFiscal : Form
    {
        /// <summary>
        /// Connection string handed to every NG_ call here, including the error logger in both
        /// catch blocks.
        /// </summary>
        private String con;
        /// <summary>
        /// Note being integrated. It supplies number, series, date, total, cost centre (nf_ccusto),
        /// participant, payment condition, duplicatas and referenced notes. nf_lclvct and the
        /// items' mov_conta are written back into it and into objListMovest while entries are
        /// built.
        /// </summary>
        CL_Movnf objMovnf;
        /// <summary>
        /// Company record. Its timporta member holds the fallback accounts (cash, sales, purchases,
        /// returns), emp_emissor selects the per-duplicata debit mode, and emp_pstnfe is the root
        /// folder for NF-e XML and PDFs.
        /// </summary>
        CL_Empresa objEmpresa;
        /// <summary>
        /// Only emp_arquiv is read here; it is copied into mv_arquiva of the entries built in the
        /// per-item loops and the total entries.
        /// </summary>
        CL_Empctb objEmpctb;
        /// <summary>
        /// Items of the loaded note. Each item's value parts and its est/composic account codes
        /// drive the per-item entries, and mov_pedido feeds the "Pedido:" history text.
        /// </summary>
        List<CL_Movest> objListMovest;
        /// <summary>
        /// User stamped on every entry: u_email goes to mv_dalbetor and to gravaLcto, and u_codigo
        /// goes to mv_usuario.
        /// </summary>
        CL_Dalbetor objDalbetor;

        /// <summary>
        /// Builds and saves the accounting entries for objMovnf. A lookup of its group leads to one
        /// of four branches: sale, purchase, and two branches for gru_tplct "D" or "O". In each
        /// branch, one entry carries the whole nf_totnota on one side. The items become entries on
        /// the other side, summed by account, so debits and credits total the same when the items
        /// add up to nf_totnota. Failures are shown per entry and never stop later saves except
        /// where noted. Exceptions are logged and shown.
        /// </summary>
        private void btnRecuperaLctosCtb_Click(object sender, EventArgs e)
        {
            try
            {
                // These two variables change roles per branch: in some branches movimD is the
                // single total entry and movimC is rebuilt per item, and in others it is the
                // reverse.
                CL_Movim movimD = null;
                CL_Movim movimC = null;
                // The group is keyed by nf_grupo. A null result skips everything and falls to the
                // message at the end, so no entry is written without a group.
                var objGrupo = new NG_Grupo().buscaGrupo(objMovnf.nf_grupo, con);
                if (objGrupo != null)
                {
                    // Groups whose gru_tplct is neither "D" nor "O" are treated as plain sales or
                    // purchases. The else branch below handles both "D" and "O" and only varies
                    // the history text between them.
                    if (objGrupo.gru_tplct != "D" && objGrupo.gru_tplct != "O")
                    {
                        // nf_tipo 2 is booked as a sale: one debit for the total, and credits per
                        // sales account. Any other nf_tipo in this group falls to the purchase
                        // branch.
                        if ((objMovnf.nf_tipo == 2))
                        {
                            // Collects the distinct positive order numbers of the items. Example:
                            // orders 10, 20, 10 and 0 give "Pedido: 10, 20, ", which becomes
                            // "Pedido: 10, 20" once the trailing separator is cut below. If it
                            // stays exactly "Pedido: ", no item had an order and no extra history
                            // is written.
                            String historico2 = "Pedido: ";
                            foreach (CL_Movest item in objListMovest)
                            {
                                if (item.mov_pedido > 0)
                                    if (!historico2.Contains(Convert.ToString(item.mov_pedido) + ","))
                                        historico2 += item.mov_pedido + ", ";
                            }

                            // Holds one credit entry per distinct account. An entry's mv_valor
                            // grows as later items hit the same account.
                            var listMovimCredito = new List<CL_Movim>();

                            // The code is fetched once and stored on the note, so the debit, every
                            // credit and any duplicata entry share the same mv_lclvct.
                            objMovnf.nf_lclvct = NG_Movim.buscaCodLclvcto(con);
                            #region Dados comuns aos 2 tipos de lançamentos

                            movimD = new CL_Movim();
                            movimD.mv_tipo = "D";
                            movimD.mv_data = objMovnf.nf_data.ToShortDateString();
                            // With duplicatas (nf_dupl > 0), the sale is debited to the
                            // participant's account and the duplicata number goes into the
                            // history. Otherwise the payment condition's debit account is used,
                            // and the company cash account only when that is empty.
                            if (objMovnf.nf_dupl > 0)
                            {
                                movimD.mv_conta = objMovnf.particip.p_ctadeb;
                                movimD.mv_hist1 = "Venda Cfe NFe. " + objMovnf.nf_nota + " - Dupl. " + objMovnf.nf_dupl;
                            }
                            else
                            {
                                movimD.mv_hist1 = "Venda Cfe NFe. " + objMovnf.nf_nota;
                                if (objMovnf.condic.c_ctadeb != "")
                                {
                                    movimD.mv_conta = objMovnf.condic.c_ctadeb;
                                }
                                else
                                    movimD.mv_conta = objEmpresa.timporta.t_ctacxa;
                            }

                            // The debit always carries the whole note total. The credits are built
                            // from item values, so the two sides match only when the items sum to
                            // nf_totnota.
                            movimD.mv_valor = objMovnf.nf_totnota;
                            movimD.mv_ccontra = "";
                            movimD.mv_altera = "N";
                            movimD.mv_arquiva = objEmpctb.emp_arquiv;
                            movimD.mv_dalbetor = objDalbetor.u_email;
                            movimD.mv_usuario = objDalbetor.u_codigo;
                            movimD.mv_movdig = DateTime.Now;
                            movimD.mv_serie = objMovnf.nf_serie;
                            movimD.mv_nota = objMovnf.nf_nota;
                            movimD.mv_documento = Convert.ToString(objMovnf.nf_nota);


                            movimD.mv_dpto = objMovnf.nf_ccusto;
                            movimD.mv_lclvct = objMovnf.nf_lclvct;
                            movimD.mv_nfid = objMovnf.nf_id;

                            // Cuts the trailing ", " and spreads the text over history lines of 60
                            // characters. Example: a 130-character text gives hist2 = chars 0–59,
                            // hist3 = 60–119 and hist4 = 120–129. A length of exactly 60 or 120
                            // takes the earlier branch.
                            if (historico2 != "Pedido: ")
                            {
                                historico2 = historico2.Substring(0, historico2.Length - 2);
                                if (historico2.Length <= 60)
                                {
                                    movimD.mv_hist2 = historico2;
                                }
                                else if (historico2.Length >= 60 && historico2.Length <= 120)
                                {
                                    movimD.mv_hist2 = historico2.Substring(0, 60);
                                    movimD.mv_hist3 = historico2.Substring(60);
                                }
                                else if (historico2.Length >= 120 && historico2.Length <= 180)
                                {
                                    movimD.mv_hist2 = historico2.Substring(0, 60);
                                    movimD.mv_hist3 = historico2.Substring(60, 60);
                                    movimD.mv_hist4 = historico2.Substring(120);
                                }
                            }

                            #endregion

                            // One credit is built per item and then either merged into an existing
                            // list entry with the same account or added as a new one.
                            foreach (CL_Movest itMovest in objListMovest)
                            {
                                movimC = new CL_Movim();
                                movimC.mv_tipo = "C";
                                movimC.mv_data = objMovnf.nf_data.ToShortDateString();

                                // The item's credit is its base value plus freight, other charges,
                                // insurance and IPI. Example: 100 + 10 + 0 + 5 + 15 = 130.
                                movimC.mv_valor = itMovest.mov_valor1 + itMovest.mov_frete + itMovest.mov_acesso + itMovest.mov_seguro + itMovest.mov_ipi;
                                // Each credit names the sale debit's account as counterpart. That
                                // is why movimD must be fully built before this loop runs.
                                movimC.mv_ccontra = movimD.mv_conta;
                                movimC.mv_altera = "N";
                                movimC.mv_arquiva = objEmpctb.emp_arquiv;
                                movimC.mv_dalbetor = objDalbetor.u_email;
                                movimC.mv_usuario = objDalbetor.u_codigo;
                                movimC.mv_movdig = DateTime.Now;
                                movimC.mv_serie = objMovnf.nf_serie;
                                movimC.mv_nota = objMovnf.nf_nota;
                                movimC.mv_dpto = objMovnf.nf_ccusto;
                                movimC.mv_lclvct = objMovnf.nf_lclvct;
                                movimC.mv_hist1 = "Venda Cfe NFe: " + objMovnf.nf_nota;
                                movimC.mv_documento = Convert.ToString(objMovnf.nf_nota);
                                movimC.mv_nfid = objMovnf.nf_id;
                                // historico2 already lost its trailing separator above, so each
                                // credit receives the same 60-character split as the debit.
                                if (historico2 != "Pedido: ")
                                {
                                    historico2 = historico2.Substring(0, historico2.Length);
                                    if (historico2.Length <= 60)
                                    {
                                        movimC.mv_hist2 = historico2;
                                    }
                                    else if (historico2.Length >= 60 && historico2.Length <= 120)
                                    {
                                        movimC.mv_hist2 = historico2.Substring(0, 60);
                                        movimC.mv_hist3 = historico2.Substring(60);
                                    }
                                    else if (historico2.Length >= 120 && historico2.Length <= 180)
                                    {
                                        movimC.mv_hist2 = historico2.Substring(0, 60);
                                        movimC.mv_hist3 = historico2.Substring(60, 60);
                                        movimC.mv_hist4 = historico2.Substring(120);
                                    }
                                }

                                // Account precedence for the item: the product's own credit
                                // account, then its composition's sales account, then the company
                                // default. The default is t_vdaav when the note has no duplicata
                                // (nf_dupl == 0) and t_venda otherwise.
                                if (itMovest.est.est_ctaCre != "")
                                {
                                    movimC.mv_conta = itMovest.est.est_ctaCre;
                                }
                                else if (itMovest.est.composic.com_vda != "")
                                {
                                    movimC.mv_conta = itMovest.est.composic.com_vda;
                                }
                                else
                                {
                                    if (objMovnf.nf_dupl == 0)
                                        movimC.mv_conta = objEmpresa.timporta.t_vdaav;
                                    else
                                        movimC.mv_conta = objEmpresa.timporta.t_venda;
                                }

                                // Writes the chosen account back onto the item in objListMovest,
                                // so the shared list carries the account after this handler runs.
                                itMovest.mov_conta = movimC.mv_conta;

                                // Merges by account. Example: items of 100 and 50 on account X and
                                // 30 on Y give two credits, X = 150 and Y = 30. For a repeated
                                // account, the new movimC is discarded and its value is added to
                                // the entry already in the list.
                                bool contaContab = false;

                                foreach (CL_Movim itMovimC in listMovimCredito)
                                {
                                    if (movimC.mv_conta == itMovimC.mv_conta)
                                    {
                                        itMovimC.mv_valor += movimC.mv_valor;
                                        contaContab = true;
                                    }
                                }

                                if (!contaContab)
                                {
                                    listMovimCredito.Add(movimC);
                                }
                            }

                            // In this mode, each duplicata is booked as its own debit with its own
                            // date, value and due date. movimD serves only as the source of
                            // history and type and is not saved itself. The credits are saved
                            // after all duplicatas, whether or not any duplicata save failed.
                            if (objEmpresa.emp_emissor == "EXCLUSIVE" && objMovnf.nf_dupl > 0)
                            {
                                //Para cada duplicata, realiza um novo lançamento na contabilidade
                                foreach (CL_Duprec itemDup in objMovnf.duprec)
                                {
                                    // mv_caddup "S" and mv_duprecid link the entry to its
                                    // receivable. mv_data is the duplicata's issue date, not the
                                    // note date.
                                    CL_Movim mov2 = new CL_Movim();
                                    mov2.mv_caddup = "S";
                                    mov2.mv_data = itemDup.dup_emis.ToShortDateString();
                                    mov2.mv_documento = Convert.ToString(objMovnf.nf_nota);
                                    mov2.mv_dpto = objMovnf.nf_ccusto;
                                    mov2.mv_clicod = objMovnf.nf_clicod;
                                    mov2.mv_cnpj = objMovnf.particip.p_cgc;
                                    mov2.mv_conta = objMovnf.particip.p_ctadeb;
                                    mov2.mv_hist1 = movimD.mv_hist1;
                                    mov2.mv_hist2 = "-" + itemDup.dup_parc + ". Vcto: " + itemDup.dup_vcto.ToShortDateString();
                                    mov2.mv_hist3 = movimD.mv_hist2;
                                    mov2.mv_hist4 = movimD.mv_hist3;
                                    mov2.mv_lclvct = objMovnf.nf_lclvct;
                                    mov2.mv_movdig = DateTime.Now;
                                    mov2.mv_nota = objMovnf.nf_nota;
                                    mov2.mv_serie = objMovnf.nf_serie;
                                    mov2.mv_tipo = movimD.mv_tipo;
                                    mov2.mv_dalbetor = objDalbetor.u_email;
                                    mov2.mv_usuario = objDalbetor.u_codigo;
                                    mov2.mv_valor = itemDup.dup_valor;
                                    mov2.mv_vcto = itemDup.dup_vcto;
                                    mov2.mv_nfid = objMovnf.nf_id;
                                    mov2.mv_duprecid = itemDup.dup_id;
                                    // A failed save only shows the message and the loop continues,
                                    // so some duplicatas can be saved while others are not.
                                    String vRetorno2 = NG_Movim.gravaLcto(mov2, null, objDalbetor.u_email, 0, con);
                                    if (vRetorno2 != "OK")
                                    {
                                        MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + vRetorno2, "Erro",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                    }
                                }

                                // All merged credits are saved here, with no check on whether the
                                // duplicata debits succeeded.
                                String vRetorno = "";
                                foreach (CL_Movim itMovimC in listMovimCredito)
                                {
                                    vRetorno = NG_Movim.gravaLcto(itMovimC, null, objDalbetor.u_email, 0, con);
                                    if (vRetorno != "OK")
                                    {
                                        MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + vRetorno, "Erro",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                    }
                                }
                            }
                            else
                            {
                                //Grava Movim
                                String vRetorno = NG_Movim.gravaLcto(movimD, null, objDalbetor.u_email, 0, con);
                                // The single debit is saved first. The credits are attempted only
                                // when it returns "OK", and each credit failure is reported but
                                // does not stop the rest.
                                if (vRetorno != "OK")
                                {
                                    MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + vRetorno, "Erro",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }
                                else
                                {
                                    foreach (CL_Movim itMovimC in listMovimCredito)
                                    {
                                        vRetorno = NG_Movim.gravaLcto(itMovimC, null, objDalbetor.u_email, 0, con);
                                        if (vRetorno != "OK")
                                        {
                                            MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + vRetorno, "Erro",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        }

                        else
                        {
                            // Purchase path: one credit to the company cash account for the total,
                            // and debits per purchase account.
                            var listMovimDebito = new List<CL_Movim>();

                            objMovnf.nf_lclvct = NG_Movim.buscaCodLclvcto(con);
                            #region Dados comuns aos 2 tipos de lançamentos

                            // This credit carries the whole nf_totnota and has no counterpart
                            // account. Each per-item debit below points back to mv_conta as its
                            // counterpart, so mv_conta must be set before the loop.
                            movimC = new CL_Movim();
                            movimC.mv_tipo = "C";
                            movimC.mv_data = objMovnf.nf_data.ToShortDateString();
                            movimC.mv_valor = objMovnf.nf_totnota;
                            movimC.mv_ccontra = "";
                            movimC.mv_altera = "N";
                            movimC.mv_arquiva = objEmpctb.emp_arquiv;
                            movimC.mv_dalbetor = objDalbetor.u_email;
                            movimC.mv_usuario = objDalbetor.u_codigo;
                            movimC.mv_movdig = DateTime.Now;
                            movimC.mv_serie = objMovnf.nf_serie;
                            movimC.mv_nota = objMovnf.nf_nota;
                            movimC.mv_dpto = objMovnf.nf_ccusto;
                            movimC.mv_lclvct = objMovnf.nf_lclvct;
                            movimC.mv_hist1 = "Compra Cfe NF: " + objMovnf.nf_nota;
                            movimC.mv_conta = objEmpresa.timporta.t_ctacxa; //Sempre credita caixa ou banco mesmo que a forma de pagamento do pedido seja cheque ou outro
                            movimC.mv_documento = Convert.ToString(objMovnf.nf_nota);

                            // Here the order list is built inside the same loop that builds the
                            // debits, and afterwards it is applied only to the credit's history.
                            String historico2 = "Pedido: ";
                            foreach (CL_Movest item in objListMovest)
                            {
                                if (item.mov_pedido > 0)
                                    if (!historico2.Contains(Convert.ToString(item.mov_pedido) + ","))
                                        historico2 += item.mov_pedido + ", ";

                                movimD = new CL_Movim();
                                movimD.mv_tipo = "D";
                                movimD.mv_data = objMovnf.nf_data.ToShortDateString();
                                // Same item value formula as in the sale path: base + freight +
                                // other charges + insurance + IPI.
                                movimD.mv_valor = item.mov_valor1 + item.mov_frete + item.mov_acesso + item.mov_seguro + item.mov_ipi;
                                movimD.mv_ccontra = movimC.mv_conta;
                                movimD.mv_altera = "N";
                                movimD.mv_arquiva = objEmpctb.emp_arquiv;
                                movimD.mv_dalbetor = objDalbetor.u_email;
                                movimD.mv_usuario = objDalbetor.u_codigo;
                                movimD.mv_movdig = DateTime.Now;
                                movimD.mv_serie = objMovnf.nf_serie;
                                movimD.mv_nota = objMovnf.nf_nota;
                                movimD.mv_dpto = objMovnf.nf_ccusto;
                                movimD.mv_lclvct = objMovnf.nf_lclvct;
                                movimD.mv_hist1 = "Compra Cfe NF: " + objMovnf.nf_nota;
                                movimD.mv_documento = Convert.ToString(objMovnf.nf_nota);

                                // Account precedence: the product's debit account, then its
                                // composition's purchase account, then the company's default
                                // purchase account t_compra.
                                if (item.est.est_ctaDeb != "")
                                {
                                    movimD.mv_conta = item.est.est_ctaDeb;
                                }
                                else if (item.est.composic.com_cpa != "")
                                {
                                    movimD.mv_conta = item.est.composic.com_cpa;
                                }
                                else
                                {
                                    movimD.mv_conta = objEmpresa.timporta.t_compra;
                                }

                                item.mov_conta = movimD.mv_conta;

                                // Debits that resolve to the same account are summed into the
                                // first entry for that account, as in the sale path.
                                bool contaContab = false;
                                foreach (CL_Movim itMovimD in listMovimDebito)
                                {
                                    if (movimD.mv_conta == itMovimD.mv_conta)
                                    {
                                        itMovimD.mv_valor += movimD.mv_valor;
                                        contaContab = true;
                                    }
                                }

                                if (!contaContab)
                                {
                                    listMovimDebito.Add(movimD);
                                }
                            }

                            // Only the total credit receives the order history lines. The per-item
                            // debits keep just mv_hist1.
                            if (historico2 != "Pedido: ")
                            {
                                historico2 = historico2.Substring(0, historico2.Length - 2);
                                if (historico2.Length <= 60)
                                {
                                    movimC.mv_hist2 = historico2;
                                }
                                else if (historico2.Length >= 60 && historico2.Length <= 120)
                                {
                                    movimC.mv_hist2 = historico2.Substring(0, 60);
                                    movimC.mv_hist3 = historico2.Substring(60);
                                }
                                else if (historico2.Length >= 120 && historico2.Length <= 180)
                                {
                                    movimC.mv_hist2 = historico2.Substring(0, 60);
                                    movimC.mv_hist3 = historico2.Substring(60, 60);
                                    movimC.mv_hist4 = historico2.Substring(120);
                                }
                            }

                            #endregion

                            // The entry held in movimC is saved first. The list entries are saved
                            // only when it succeeds.
                            String vRetorno = NG_Movim.gravaLcto(movimC, null, objDalbetor.u_email, 0, con);
                            if (vRetorno != "OK")
                            {
                                MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + vRetorno, "Erro",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            else
                            {
                                foreach (CL_Movim itMovimD in listMovimDebito)
                                {
                                    vRetorno = NG_Movim.gravaLcto(itMovimD, null, objDalbetor.u_email, 0, con);
                                    if (vRetorno != "OK")
                                    {
                                        MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + vRetorno, "Erro",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Groups with gru_tplct "D" or "O". The history text differs between them
                        // ("Devolução" only for "D"), but the accounts are chosen the same way.
                        String historico = "";
                        if (objGrupo.gru_tplct == "D")
                        {
                            historico = "Devolução Cfe NF: " + objMovnf.nf_nota;
                        }
                        else
                        {
                            historico = "Cfe NF: " + objMovnf.nf_nota;
                        }

                        // For nf_tipo 1, the total is credited and the items are debited to
                        // return-of-sale accounts. Any other nf_tipo takes the mirrored path
                        // below.
                        if ((objMovnf.nf_tipo == 1))
                        {
                            // Despite its name, this list collects the per-item debit entries of
                            // this branch, merged by account.
                            var listMovimCredito = new List<CL_Movim>();

                            objMovnf.nf_lclvct = NG_Movim.buscaCodLclvcto(con);
                            #region Dados comuns aos 2 tipos de lançamentos

                            movimC = new CL_Movim();
                            movimC.mv_tipo = "C";
                            movimC.mv_data = objMovnf.nf_data.ToShortDateString();

                            movimC.mv_valor = objMovnf.nf_totnota;
                            movimC.mv_ccontra = "";
                            movimC.mv_altera = "N";
                            movimC.mv_arquiva = objEmpctb.emp_arquiv;
                            movimC.mv_dalbetor = objDalbetor.u_email;
                            movimC.mv_usuario = objDalbetor.u_codigo;
                            movimC.mv_movdig = DateTime.Now;
                            movimC.mv_serie = objMovnf.nf_serie;
                            movimC.mv_nota = objMovnf.nf_nota;
                            movimC.mv_dpto = objMovnf.nf_ccusto;
                            movimC.mv_lclvct = objMovnf.nf_lclvct;
                            movimC.mv_documento = Convert.ToString(objMovnf.nf_nota);
                            movimC.mv_hist1 = historico;

                            // Requires notaref to hold at least one note; if it is null or empty,
                            // ElementAt throws and the catch below logs and shows the error. Only
                            // the first referenced note's nf_dupl is consulted.
                            CL_Movnf nfRef = objMovnf.notaref.ElementAt(0);
                            if (nfRef.nf_dupl > 0)
                            {
                                // When the referenced note had duplicatas, the participant's
                                // credit account is used instead of cash.
                                movimC.mv_conta = objMovnf.particip.p_ctacre;
                            }
                            else
                            {
                                movimC.mv_conta = objEmpresa.timporta.t_ctacxa; //Sempre credita caixa ou banco mesmo que a forma de pagamento da nota seja cheque ou outro
                            }
                            #endregion

                            // Each item becomes a debit whose counterpart is the total credit's
                            // account, with the same value formula as the other branches.
                            foreach (CL_Movest itMovest in objListMovest)
                            {
                                movimD = new CL_Movim();
                                movimD.mv_tipo = "D";
                                movimD.mv_data = objMovnf.nf_data.ToShortDateString();
                                movimD.mv_valor = itMovest.mov_valor1 + itMovest.mov_frete + itMovest.mov_acesso + itMovest.mov_seguro + itMovest.mov_ipi;
                                movimD.mv_ccontra = movimC.mv_conta;
                                movimD.mv_altera = "N";
                                movimD.mv_arquiva = objEmpctb.emp_arquiv;
                                movimD.mv_dalbetor = objDalbetor.u_email;
                                movimD.mv_usuario = objDalbetor.u_codigo;
                                movimD.mv_movdig = DateTime.Now;
                                movimD.mv_serie = objMovnf.nf_serie;
                                movimD.mv_nota = objMovnf.nf_nota;
                                movimD.mv_dpto = objMovnf.nf_ccusto;
                                movimD.mv_lclvct = objMovnf.nf_lclvct;
                                movimD.mv_hist1 = historico;
                                movimD.mv_documento = Convert.ToString(objMovnf.nf_nota);
                                // Account precedence: the composition's return-of-sale account,
                                // then the payment condition's debit account, then the company
                                // default t_devvda.
                                if (itMovest.est.composic.com_devvda != "")
                                {
                                    movimD.mv_conta = itMovest.est.composic.com_devvda;
                                }
                                else if (objMovnf.condic.c_ctadeb != "")
                                {
                                    movimD.mv_conta = objMovnf.condic.c_ctadeb;
                                }
                                else
                                    movimD.mv_conta = objEmpresa.timporta.t_devvda;

                                itMovest.mov_conta = movimD.mv_conta;

                                // Items on the same account are summed into one debit. Only the
                                // first item for an account creates a list entry.
                                bool contaContab = false;
                                foreach (CL_Movim itMovimC in listMovimCredito)
                                {
                                    if (movimD.mv_conta == itMovimC.mv_conta)
                                    {
                                        itMovimC.mv_valor += movimD.mv_valor;
                                        contaContab = true;
                                    }
                                }

                                if (!contaContab)
                                {
                                    listMovimCredito.Add(movimD);
                                }
                            }

                            // The entry held in movimC is saved first, and the list follows only
                            // on success.
                            String vRetorno = NG_Movim.gravaLcto(movimC, null, objDalbetor.u_email, 0, con);
                            if (vRetorno != "OK")
                            {
                                MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + vRetorno, "Erro",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            else
                            {
                                foreach (CL_Movim itMovimC in listMovimCredito)
                                {
                                    vRetorno = NG_Movim.gravaLcto(itMovimC, null, objDalbetor.u_email, 0, con);
                                    if (vRetorno != "OK")
                                    {
                                        MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + vRetorno, "Erro",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }

                        else
                        {
                            // Mirrored path for any nf_tipo other than 1: the total is debited,
                            // and items are credited to return-of-purchase accounts.
                            var listMovimCredito = new List<CL_Movim>();

                            objMovnf.nf_lclvct = NG_Movim.buscaCodLclvcto(con);
                            #region Dados comuns aos 2 tipos de lançamentos

                            movimD = new CL_Movim();
                            movimD.mv_tipo = "D";
                            movimD.mv_data = objMovnf.nf_data.ToShortDateString();

                            // Unlike the nf_tipo 1 branch, a null notaref is tolerated here and
                            // falls back to the cash account. An empty list still makes ElementAt
                            // throw.
                            if (objMovnf.notaref != null)
                            {
                                CL_Movnf nfRef = objMovnf.notaref.ElementAt(0);

                                if (nfRef.nf_dupl > 0)
                                {
                                    movimD.mv_conta = objMovnf.particip.p_ctadeb;
                                }
                                else
                                {
                                    movimD.mv_conta = objEmpresa.timporta.t_ctacxa;
                                }
                            }
                            else
                            {
                                movimD.mv_conta = objEmpresa.timporta.t_ctacxa;
                            }

                            movimD.mv_valor = objMovnf.nf_totnota;
                            // This branch writes its own history text and does not use the
                            // historico chosen from gru_tplct.
                            movimD.mv_hist1 = "Devolução Cfe NFe. " + objMovnf.nf_nota;
                            movimD.mv_ccontra = "";
                            movimD.mv_altera = "N";
                            movimD.mv_arquiva = objEmpctb.emp_arquiv;
                            movimD.mv_dalbetor = objDalbetor.u_email;
                            movimD.mv_usuario = objDalbetor.u_codigo;
                            movimD.mv_movdig = DateTime.Now;
                            movimD.mv_serie = objMovnf.nf_serie;
                            movimD.mv_nota = objMovnf.nf_nota;
                            movimD.mv_dpto = objMovnf.nf_ccusto;
                            movimD.mv_lclvct = objMovnf.nf_lclvct;
                            movimD.mv_documento = Convert.ToString(objMovnf.nf_nota);
                            #endregion

                            // Per-item credits whose counterpart is the total debit's account.
                            // They are merged by account into listMovimCredito.
                            foreach (CL_Movest itMovest in objListMovest)
                            {
                                movimC = new CL_Movim();
                                movimC.mv_tipo = "C";
                                movimC.mv_data = objMovnf.nf_data.ToShortDateString();

                                movimC.mv_valor = itMovest.mov_valor1 + itMovest.mov_frete + itMovest.mov_acesso + itMovest.mov_seguro + itMovest.mov_ipi;
                                movimC.mv_ccontra = movimD.mv_conta;
                                movimC.mv_altera = "N";
                                movimC.mv_arquiva = objEmpctb.emp_arquiv;
                                movimC.mv_dalbetor = objDalbetor.u_email;
                                movimC.mv_usuario = objDalbetor.u_codigo;
                                movimC.mv_movdig = DateTime.Now;
                                movimC.mv_serie = objMovnf.nf_serie;
                                movimC.mv_nota = objMovnf.nf_nota;
                                movimC.mv_dpto = objMovnf.nf_ccusto;
                                movimC.mv_lclvct = objMovnf.nf_lclvct;
                                movimC.mv_hist1 = "Cfe NFe: " + objMovnf.nf_nota;
                                movimC.mv_documento = Convert.ToString(objMovnf.nf_nota);
                                // Account precedence: the composition's return-of-purchase
                                // account, then the payment condition's credit account, then the
                                // company default t_devcpa.
                                if (itMovest.est.composic.com_devcpa != "")
                                {
                                    movimC.mv_conta = itMovest.est.composic.com_devcpa;
                                }
                                else if (objMovnf.condic.c_ctacre != "")
                                {
                                    movimC.mv_conta = objMovnf.condic.c_ctacre;
                                }
                                else
                                {
                                    movimC.mv_conta = objEmpresa.timporta.t_devcpa;
                                }

                                itMovest.mov_conta = movimC.mv_conta;

                                bool contaContab = false;
                                foreach (CL_Movim itMovimC in listMovimCredito)
                                {
                                    if (movimC.mv_conta == itMovimC.mv_conta)
                                    {
                                        itMovimC.mv_valor += movimC.mv_valor;
                                        contaContab = true;
                                    }
                                }

                                if (!contaContab)
                                {
                                    listMovimCredito.Add(movimC);
                                }
                            }

                            // The total debit goes first. Credits are attempted only if it returns
                            // "OK".
                            String vRetorno = NG_Movim.gravaLcto(movimD, null, objDalbetor.u_email, 0, con);
                            if (vRetorno != "OK")
                            {
                                MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + vRetorno, "Erro",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            else
                            {
                                foreach (CL_Movim itMovimC in listMovimCredito)
                                {
                                    vRetorno = NG_Movim.gravaLcto(itMovimC, null, objDalbetor.u_email, 0, con);
                                    if (vRetorno != "OK")
                                    {
                                        MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + vRetorno, "Erro",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }

                    // Runs after any of the four branches, even when saves failed. It is skipped
                    // when the group lookup fails or an exception is thrown.
                    pesquisaNota();
                }
                else
                {
                    // Reached only when buscaGrupo returns null. Nothing has been built or saved
                    // at this point.
                    MessageBox.Show("Não foi possível buscar os dados da cfop para integrar à contabilidade", "Erro",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the building or saving steps ends the handler here. Entries
                // already saved by gravaLcto before the throw remain saved.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Produces a DANFE PDF from the note's authorized XML and opens it. Only notes with
        /// nf_tipo 2 and no service total qualify. For other notes the click does nothing and shows
        /// no message.
        /// </summary>
        private void btnPDF_Click(object sender, EventArgs e)
        {
            try
            {
                // The null check on objMovnf lets the button be clicked before a note is loaded
                // without throwing.
                if (objMovnf != null && objMovnf.nf_totserv == 0 && objMovnf.nf_tipo == 2)
                {
                    // The year is padded to four digits and the month to two, so the folder name
                    // is the year followed by the month, for example "...03" for March.
                    string ano = Convert.ToDateTime(objMovnf.nf_data).Year.ToString("0000");
                    string mes = Convert.ToDateTime(objMovnf.nf_data).Month.ToString("00");
                    // The authorized XML is expected under
                    // emp_pstnfe\enviadas\autorizados\<year><month>\, named by the note's access
                    // key with the "-procnfe.xml" suffix.
                    string xmlOrigem = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + objMovnf.nf_chavenf + "-procnfe.xml";
                    if (System.IO.File.Exists(xmlOrigem))
                    {
                        // The PDF is written to a PDF subfolder beside the month's XML files. The
                        // folder is created if it is missing, so Salvar does not fail on a missing
                        // directory.
                        var espelho = objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\PDF";
                        if (!System.IO.Directory.Exists(espelho))
                        {
                            System.IO.Directory.CreateDirectory(espelho);
                        }
                        espelho = espelho + "\\NF-e " + objMovnf.nf_nota + ".pdf";

                        // DanfeSharp reads the XML file into its view model. The Danfe object
                        // built from that model is disposed by the using block after saving.
                        var xml = DanfeSharp.Modelo.DanfeViewModelCreator.CriarDeArquivoXml(xmlOrigem);

                        using (var danfe = new DanfeSharp.Danfe(xml))
                        {
                            // Gera o PDF
                            danfe.Gerar();

                            // Salva o PDF gerado em um arquivo
                            danfe.Salvar(espelho);
                            MessageBox.Show("PDF Gerado com sucesso em: " + espelho, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // UseShellExecute with the "open" verb opens the saved PDF in the
                            // system's default viewer for that file type.
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(espelho)
                            {
                                UseShellExecute = true,
                                Verb = "open"
                            });
                        }
                    }
                    else
                    {
                        // When the XML is missing, no folder contents or PDF are touched beyond
                        // the existence check, and the full expected path is shown.
                        MessageBox.Show("Não foi possível localizar o XML da NF-e.\nCaminho: " + xmlOrigem, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors from DanfeSharp, the file system or the shell launch are logged with the
                // connection string and shown to the user.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
