/*
 * Confirms an imported note on this form. btnConfirma_Click collects installments from a modal
 * dialog and builds one SQL script that updates each product's last entry cost, weighted average
 * cost and sale price, and deletes mv rows for the same note number, participant and series; it
 * hands the script to NG_Movnf.gravaNF together with the note and its lists. After a successful
 * save it may write accounting entries through NG_Movim, a customer credit through NG_MovCreditos
 * and a sale-price copy, then moves the note file named by caminho into month folders through
 * copiaNota and copiaNotaTemp. The form fields objMovnf, objListMovest, objEmpresa, tipo and con
 * are shared by every method here. confereProduto finds a free product code, btnAltera_Click
 * reruns loading and cost checks, and txtNTributVend_Leave resolves the sale taxation code.
 */
using CLASSE;
using BRISATEC.OUTROS;
using BRISATEC.PESQUISAS;
using Microsoft.Win32;
using NEGOCIO;
using Newtonsoft.Json;
using OFXParser;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace BRISATEC.CADASTROS.IMPORTACAO
{
    public partial class Cad_ImportaNFeAltera : Form
    {
        /// <summary>
        /// Gives objEst a product code that no existing product uses. It tries est_cod if set,
        /// otherwise the company counter emp_prxite. Example: est_cod null, emp_prxite 100, and
        /// codes 100 and 101 exist: 100 is taken (counter 101), 101 is taken (counter 102), 102 is
        /// free, so est_cod becomes "102". The counter changes only in objEmpresa in memory.
        /// </summary>
        private void confereProduto(CL_Est objEst)
        {
            try
            {
                bool verNum = false;
                while (!verNum)
                {
                    string cod;
                    if (objEst.est_cod == null)
                        cod = objEmpresa.emp_prxite.ToString();
                    else
                        cod = objEst.est_cod;

                    // A non-null result means the code is already in use and the loop runs again.
                    CL_Est objEstAux = new NG_Est().buscaProd(cod, con);
                    if (objEstAux != null)
                    {
                        objEmpresa.emp_prxite += 1;
                        // Clearing est_cod makes the next pass use the counter, so a taken preset
                        // code falls back to emp_prxite instead of being retried.
                        objEst.est_cod = null;
                    }
                    else
                    {
                        objEst.est_cod = cod;
                        verNum = true;
                    }
                }
            }
            catch (Exception exErro)
            {
                // On failure the error is logged and shown, and est_cod may be left null.
                NG_Funcoes.gravaErro(exErro.ToString(), con);
                MessageBox.Show("ERRO: " + exErro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads the note data and rechecks its cost in that order, forcing a garbage collection
        /// before, between and after the two steps. Any exception from either step is logged
        /// through gravaErro and shown, and the second step is skipped.
        /// </summary>
        private void btnAltera_Click(object sender, EventArgs e)
        {
            try
            {
                GC.Collect();
                getDados();
                GC.Collect();
                verificaCustoNota();
                GC.Collect();

            }
            catch (Exception exErro)
            {
                NG_Funcoes.gravaErro(exErro.ToString(), con);
                MessageBox.Show("ERRO: " + exErro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the note and its side effects. verGrava stays true only while every check passes.
        /// The installment dialogs, the product update script, the fuel-tank check, the single
        /// gravaNF call, and then accounting, credit, price copy, file moves and the manifest
        /// dialog run in that order. The form closes after any save attempt, whether or not gravaNF
        /// returned "OK".
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                GC.Collect();
                bool verGrava = true;
                // Both lists start empty, so a note that skips its installment dialog sends empty
                // lists to gravaNF rather than null.
                List<CL_Duppag> listDupl = new List<CL_Duppag>();
                List<CL_Duprec> listduaplrec = new List<CL_Duprec>();
                string mat="";
                if (tipo == 1)
                {
                    // For this one emitter value a guide form is shown modally first, and its
                    // result is stored on the note before the installments are built.
                    if (objEmpresa.emp_emissor == "SAFARI")
                    {
                        Frm_Guia frmGuia = new Frm_Guia();
                        frmGuia.ShowDialog();
                        objMovnf.nf_guia = frmGuia.guia;
                    }

                    Cad_DuplPagar frmPgar = new Cad_DuplPagar(objMovnf, objListDupl, objDalbetor, con);
                    frmPgar.ShowDialog();
                    listDupl = frmPgar.duplicatas;

                    // The dialog leaves duplicatas null when it cannot supply installments. That
                    // blocks the save, but the script below is still built.
                    if (listDupl == null)
                    {
                        MessageBox.Show("Não foi possível obter os dados das duplicatas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        verGrava = false;
                    }
                }

                // Accumulates SQL statements separated by ";", which gravaNF receives and runs
                // along with the note.
                string atuaVlrMedio="";
                if (objMovnf.nf_tipo == 1)
                {
                    foreach (CL_Movest objMov in objListMovest)
                    {
                        CL_Est objEst = new NG_Est().buscaProd(objMov.est_cod, con);
                        if (objEst!=null)
                        {
                            // Weighted average of the stock on hand and the incoming quantity.
                            // Example: stock 10 at average 5 plus 20 entering at cost 8 gives
                            // (20*8 + 10*5) / 30 = 7. When stock plus entry totals 0, the division
                            // is skipped and the entry cost is used.
                            double medioQtde = objEst.est_qtde + objMov.mov_qtdade;
                            double medio = 0;
                            if (medioQtde != 0)
                            {
                                medio = ((objMov.mov_qtdade * objMov.mov_vcussd) + (objEst.est_qtde * objEst.est_medio)) / medioQtde;
                            }
                            else
                            {
                                medio = objMov.mov_vcussd;
                            }

                            // Replace(",", ".") turns a decimal comma from the current culture
                            // into the dot the SQL literal needs, so 7,5 becomes 7.5. The WHERE
                            // clause narrows by code, group and subgroup.
                            atuaVlrMedio += "UPDATE est SET est_ulten='" + textoSql(objMov.mov_data) + "', est_vulten=" + 
                            objMov.mov_vcussd.ToString().Replace(",", ".") + ", est_medio=" + 
                            medio.ToString().Replace(",", ".") +
                            " WHERE est_cod='" + textoSql(objMov.est_cod) + "' AND est_ngrupo=" +
                            objMov.est_ngrupo + " AND est_nsgrup=" + objMov.est_nsgrup +";";

                            // The sale price is recalculated only when the product has a markup
                            // above 0, and never for this one emitter value.
                            if (objEmpresa.emp_emissor != "ALLARIX" && objEst.est_lucro>0)
                            {
                                double vlrVenda = 0;
                                // The markup is applied to whichever is larger, the entry cost or
                                // the previous average (est_medio, not the new medio). Example:
                                // markup 50, cost 8, previous average 5 gives 0.5*8 + 8 = 12.
                                if (objMov.mov_vcussd>objEst.est_medio)
                                    vlrVenda = (objEst.est_lucro / 100 * objMov.mov_vcussd) + objMov.mov_vcussd;
                                else
                                    vlrVenda = (objEst.est_lucro / 100 * objEst.est_medio) + objEst.est_medio;

                                atuaVlrMedio += "UPDATE est SET est_pcven=" + vlrVenda.ToString().Replace(",", ".") +
                                " WHERE est_cod='" + textoSql(objMov.est_cod) + "' AND est_ngrupo=" +
                                objMov.est_ngrupo + " AND est_nsgrup=" + objMov.est_nsgrup + ";";
                            }
                        }
                    }
                }

                // Added for every note type, so old mv rows for this note number, participant and
                // series are removed in the same save.
                atuaVlrMedio += "DELETE FROM mv WHERE mov_nfisc=" + objMovnf.nf_nota + " AND mov_fornec=" +
                 objMovnf.nf_clicod + " AND mov_serie='" + textoSql(objMovnf.nf_serie) + "';";

                // Notes of type 2 get their installments from the same dialog class, read back
                // from duplicatasrec. A null result blocks the save in the same way.
                if (objMovnf.nf_tipo == 2)
                {
                    Cad_DuplPagar frmReceber = new Cad_DuplPagar(objMovnf, objListDupl, objDalbetor, con);
                    frmReceber.ShowDialog();
                    listduaplrec = frmReceber.duplicatasrec;

                    if (listduaplrec == null)
                    {
                        MessageBox.Show("Não foi possível obter os dados das duplicatas", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        verGrava = false;
                    }
                }

                if (verGrava)
                {
                    // For this one emitter value, every product whose est_tpprod is "C" needs a
                    // tank. The first one with mov_tanque 0 is reported and blocks the save.
                    if (objEmpresa.emp_emissor == "POSTO")
                    {
                        foreach (CL_Movest objMovest in objListMovest)
                        {
                            if (objMovest.est_tpprod == "C" && objMovest.mov_tanque == 0)
                            {
                                MessageBox.Show(objMovest.est_cod + " - Sem tanque informado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                verGrava = false;
                                break;
                            }
                        }
                    }
                }

                if (verGrava)
                {
                    objMovnf.nf_locemis = "Cad_ImportaNFeAltera";
                    int codLcVcto = NG_Movim.buscaCodLclvcto(con);
                    // With accounting integration ("S") the note gets the code from
                    // buscaCodLclvcto, otherwise 0. The accounting header below uses this code
                    // plus one.
                    objMovnf.nf_lclvct = objEmpresa.emp_intcon == "S" ? codLcVcto : 0;

                    // One call writes the note, its products, both installment lists, the payment
                    // forms and the cost/price script. Anything other than "OK" is shown as the
                    // error, and the later steps are skipped.
                    string ret = NG_Movnf.gravaNF(objMovnf, objListMovest, listduaplrec, listDupl, objListFormaPgto, atuaVlrMedio, null, null, null, con);
                    if (ret != "OK")
                    {
                        MessageBox.Show("Não foi possível gravar a nota, ERRO: " + ret, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        /////////// CONTABILIDADE ////////////////

                        CL_Movim objNfContabil = new CL_Movim();
                        // Accounting entries are built only for notes of type 1 with integration
                        // on, and only after the note itself was saved.
                        if (objEmpresa.emp_intcon == "S" && objMovnf.nf_tipo==1)
                        {
                            CL_Empctb emp = new NG_Empctb().buscaEmpctb(con);
                            if (emp!=null)
                            {
                                List<CL_Movim> listContabil = new List<CL_Movim>();
                                CL_Movim lanc = null;

                                // Outside the fiscal period from emp_iniexe to emp_fimexe only a
                                // message is shown. listContabil stays empty, so nothing is
                                // written to accounting.
                                if (objMovnf.nf_data >= emp.emp_iniexe && objMovnf.nf_data <= emp.emp_fimexe)
                                {
                                    // buscaIdNf runs after gravaNF, so it can find the note just
                                    // saved and link the entries to it through mv_nfid.
                                    int idRef = NG_Movnf.buscaIdNf(objMovnf, con);

                                    codLcVcto++;
                                    objNfContabil.mv_tipo = "C";
                                    objNfContabil.mv_data = objMovnf.nf_data.ToShortDateString();
                                    objNfContabil.mv_valor = objMovnf.nf_totnota;
                                    objNfContabil.mv_hist1 = "NFe: " + objMovnf.nf_nota + " SÉRIE: " + objMovnf.nf_serie;
                                    objNfContabil.mv_ccontra = "";
                                    objNfContabil.mv_altera = "N";
                                    objNfContabil.mv_arquiva = emp.emp_arquiv;
                                    objNfContabil.mv_dalbetor = objDalbetor.u_email;
                                    objNfContabil.mv_usuario = objDalbetor.u_codigo;
                                    objNfContabil.mv_movdig = DateTime.Now;
                                    objNfContabil.mv_serie = objMovnf.nf_serie;
                                    objNfContabil.mv_nota = objMovnf.nf_nota;
                                    objNfContabil.mv_dpto = objMovnf.nf_ccusto;
                                    objNfContabil.mv_lclvct = codLcVcto;
                                    objNfContabil.mv_documento = objMovnf.nf_nota.ToString();
                                    objNfContabil.mv_nfid = idRef;

                                    string observacaoMovim = "";
                                    // With payable installments, the credit side is the supplier
                                    // account and its cost center comes from the first
                                    // installment. Without them it is the cash account.
                                    // observacaoMovim is the fallback debit account for products,
                                    // chosen the same way.
                                    if (listDupl != null && listDupl.Count > 0)
                                    {
                                        CL_Duppag aux = listDupl.ElementAt(0);
                                        objNfContabil.mv_dpto = aux.dup_ccusto;
                                        objNfContabil.mv_conta = objFornec.p_ctacre;
                                        observacaoMovim = objEmpresa.timporta.t_compra;
                                    }
                                    else
                                    {
                                        objNfContabil.mv_conta = objEmpresa.timporta.t_ctacxa;
                                        observacaoMovim = objEmpresa.timporta.t_cpaav;
                                    }

                                    foreach (CL_Movest objAux in objListMovest)
                                    {
                                        // Products whose group type is "O" get no debit entry.
                                        if (objAux.grupo.gru_tplct != "O")
                                        {
                                            lanc = new CL_Movim();
                                            lanc.mv_tipo = "D";
                                            lanc.mv_data = objMovnf.nf_data.ToShortDateString();
                                            // Debit value is the item value plus freight plus
                                            // substituted tax.
                                            lanc.mv_valor = objAux.mov_valor1 + objAux.mov_frete + objAux.mov_icmsub;
                                            lanc.mv_ccontra = objFornec.p_ctacre;
                                            lanc.mv_altera = "N";
                                            lanc.mv_arquiva = emp.emp_arquiv;
                                            lanc.mv_dalbetor = objDalbetor.u_email;
                                            lanc.mv_usuario = objDalbetor.u_codigo;
                                            lanc.mv_movdig = DateTime.Now;
                                            lanc.mv_serie = objMovnf.nf_serie;
                                            lanc.mv_nota = objMovnf.nf_nota;
                                            lanc.mv_dpto = objMovnf.nf_ccusto;
                                            lanc.mv_lclvct = objMovnf.nf_lclvct;
                                            lanc.mv_hist1 = "VLR.REF.NR: " + objMovnf.nf_nota;
                                            lanc.mv_documento = objMovnf.nf_nota.ToString();
                                            lanc.mv_nfid = idRef;

                                            // The history is cut into 30-character pieces across
                                            // mv_hist2 to mv_hist4. Example: a 25-character name
                                            // gives 37 characters, so hist2 holds the first 30 and
                                            // hist3 the last 7. Over 89 characters, none of the
                                            // three is set.
                                            string hist = "FORNECEDOR: " + objFornec.p_nome;

                                            if (hist.Length <= 30)
                                            {
                                                lanc.mv_hist2 = hist;
                                            }
                                            else if (hist.Length > 30 && hist.Length <= 60)
                                            {
                                                lanc.mv_hist2 = hist.Substring(0, 30);
                                                lanc.mv_hist3 = hist.Substring(30, hist.Length - 30);
                                            }
                                            else if (hist.Length > 60 && hist.Length <= 89)
                                            {
                                                lanc.mv_hist2 = hist.Substring(0, 30);
                                                lanc.mv_hist3 = hist.Substring(30, 30);
                                                lanc.mv_hist4 = hist.Substring(60, hist.Length - 60);
                                            }


                                            // Debit account priority: the product's own
                                            // est_ctaDeb, then its composition's com_cpa, then
                                            // observacaoMovim.
                                            if (objAux.est.est_ctaDeb!="")
                                                lanc.mv_conta = objAux.est.est_ctaDeb;
                                            else if(objAux.est.composic.com_cpa!="")
                                                lanc.mv_conta = objAux.est.composic.com_cpa;
                                            else
                                                lanc.mv_conta = observacaoMovim;

                                            ///////// POEM NA LISTA DE MOVS PARA GRAVAR /////////

                                            objAux.mov_conta = lanc.mv_conta;

                                            // Entries for the same account are merged by adding
                                            // their values, so listContabil holds one debit per
                                            // account. Example: two items of 100 and 50 on one
                                            // account give a single entry of 150.
                                            bool verExiste = false;
                                            foreach (CL_Movim objlist in listContabil)
                                            {
                                                if (lanc.mv_conta == objlist.mv_conta)
                                                {
                                                    objlist.mv_valor += lanc.mv_valor;
                                                    verExiste = true;
                                                }
                                            }

                                            if (!verExiste)
                                            {
                                                listContabil.Add(lanc);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Lançamento fora do período de " + emp.emp_iniexe.ToShortDateString() + " à " + emp.emp_fimexe.ToShortDateString(), "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                ///////////// GRAVA NF /////////////
                                if (listContabil.Count > 0)
                                {
                                    // The credit header is written first, with the entry passed in
                                    // the second slot. If it fails, none of the debits are
                                    // written.
                                    string retorno = NG_Movim.gravaLcto(null, objNfContabil, objDalbetor.u_email, 0, con);
                                    if (retorno != "OK")
                                    {
                                        MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + retorno,
                                            "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        foreach (CL_Movim objGrava in listContabil)
                                        {
                                            // Each debit is written on its own. A failure shows a
                                            // message, and the loop still writes the remaining
                                            // entries.
                                            retorno = NG_Movim.gravaLcto(objGrava, null, objDalbetor.u_email, 0, con);
                                            if (retorno != "OK")
                                            {
                                                MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + retorno,
                                                    "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Não foi possível buscar os dados da empresa na contabilidade.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }


                        }


                        // The credit uses the accounting header's account as its debit side. That
                        // account is set only when the accounting block above took its period
                        // branch.
                        if (geraCredito == "S")
                        {
                            int idRef = NG_Movnf.buscaIdNf(objMovnf, con);

                            if (tipo == 1)
                            {
                                CL_MovCreditos credito = null;
                                credito = new CL_MovCreditos();
                                credito.cr_ccusto = objMovnf.nf_ccusto;
                                credito.cr_clicod = objMovnf.nf_clicod;
                                credito.cr_ctacre = objMovnf.particip.p_ctaadia;
                                credito.cr_ctadeb = objNfContabil.mv_conta;
                                credito.cr_data = objMovnf.nf_data;
                                credito.cr_dtmov = DateTime.Now;
                                credito.cr_histori = "Ref Nfe Entrada: " + objMovnf.nf_nota + " Série: " + objMovnf.nf_serie;
                                // Convert.ToInt32 is used because cr_nota takes an int. A note
                                // number that does not fit throws, and the exception goes to the
                                // outer catch.
                                credito.cr_nota = Convert.ToInt32(objMovnf.nf_nota);
                                credito.cr_serie = objMovnf.nf_serie;
                                credito.cr_tipo = "C";
                                credito.cr_valor = objMovnf.nf_totnota;
                                credito.cr_vcto = objMovnf.nf_data;
                                credito.cr_nfid = idRef;


                                List<CL_Movim> listmv = new List<CL_Movim>();

                                // With integration on, two mirrored entries of the same value are
                                // built, one "C" and one "D", swapping mv_conta and mv_ccontra
                                // between the credit and debit accounts.
                                if (objEmpresa.emp_intcon == "S")
                                {
                                    CL_Movim objMv = new CL_Movim();
                                    objMv.mv_ccontra = credito.cr_ctadeb;
                                    objMv.mv_data = objMovnf.nf_data.ToShortDateString();
                                    objMv.mv_dpto = objMovnf.nf_ccusto;
                                    objMv.mv_hist1 = "Ref Nfe Entrada: " + objMovnf.nf_nota + " Série: " + objMovnf.nf_serie;
                                    objMv.mv_movdig = DateTime.Now;
                                    objMv.mv_nfid = idRef;
                                    objMv.mv_nota = objMovnf.nf_nota;
                                    objMv.mv_serie = objMovnf.nf_serie;
                                    objMv.mv_tipo = "C";
                                    objMv.mv_conta = credito.cr_ctacre;
                                    objMv.mv_usuario = objDalbetor.u_codigo;
                                    objMv.mv_dalbetor = objDalbetor.u_email;
                                    objMv.mv_valor = credito.cr_valor;
                                    objMv.mv_vcto = objMovnf.nf_data;

                                    listmv.Add(objMv);

                                    objMv = new CL_Movim();
                                    objMv.mv_ccontra = credito.cr_ctacre;
                                    objMv.mv_data = objMovnf.nf_data.ToShortDateString();
                                    objMv.mv_dpto = objMovnf.nf_ccusto;
                                    objMv.mv_hist1 = "Ref Nfe Entrada: " + objMovnf.nf_nota + " Série: " + objMovnf.nf_serie;
                                    objMv.mv_movdig = DateTime.Now;
                                    objMv.mv_nfid = idRef;
                                    objMv.mv_nota = objMovnf.nf_nota;
                                    objMv.mv_serie = objMovnf.nf_serie;
                                    objMv.mv_tipo = "D";
                                    objMv.mv_conta = credito.cr_ctadeb;
                                    objMv.mv_usuario = objDalbetor.u_codigo;
                                    objMv.mv_dalbetor = objDalbetor.u_email;
                                    objMv.mv_valor = credito.cr_valor;
                                    objMv.mv_vcto = objMovnf.nf_data;

                                    listmv.Add(objMv);
                                }

                                string retorno = NG_MovCreditos.gravaMovCredito(credito, listmv, null, 0, con);
                                // Only the first two characters are compared, so a return that
                                // starts with "OK" and carries more text counts as success. The
                                // return must be at least two characters long.
                                if (retorno.Substring(0, 2) != "OK")
                                {
                                    MessageBox.Show("Não foi possível gravar os lctos de crédito para o cliente, ERRO: " +
                                        retorno, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }

                        // For this one emitter value, after the user confirms, each imported
                        // product gets est_vdanet copied from est_pcven in a single batched
                        // script.
                        if (objEmpresa.emp_emissor == "PEZINHO")
                        {
                            DialogResult res = MessageBox.Show("Deseja importar preço de venda 1 para o preço de venda net?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (res == DialogResult.Yes)
                            {
                                mat = "";
                                foreach (CL_Movest objMovest in objListMovest)
                                {
                                    mat += "UPDATE est SET est_vdanet=est_pcven WHERE est_cod='" + textoSql(objMovest.est_cod) + "';";
                                }

                                ret = NG_Funcoes.att(mat, con);
                                if (ret == "OK")
                                {
                                    MessageBox.Show("Preços atualizados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("Não foi possíveç atualizar os preços. Erro: " + ret, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        // copiaNota runs before copiaNotaTemp. It may delete the file at caminho,
                        // but copiaNotaTemp uses only the file name from caminho and reads its
                        // copy from the temp folder.
                        copiaNota();
                        copiaNotaTemp();

                        // With emp_manisf "S", type 1 notes end with the recipient manifestation
                        // dialog for this note number.
                        if (tipo == 1 && objEmpresa.emp_manisf == "S")
                        {
                            Frm_ManifestacaoDest frm = new Frm_ManifestacaoDest(con, objMovnf.nf_nota);
                            frm.ShowDialog();
                        }
                    }
                    this.Close();
                }
            }
            catch (Exception exErro)
            {
                NG_Funcoes.gravaErro(exErro.ToString(), con);
                MessageBox.Show("ERRO: " + exErro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Quotes a value for a SQL string literal by doubling each apostrophe, so O'Neil becomes
        /// O''Neil. Convert.ToString turns a null into an empty string.
        /// </summary>
        private static string textoSql(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// For type 1 notes, copies the same-named file from the Temp folder under emp_pasta into a
        /// folder named by the emitter and then month and year (mes followed by ano), overwriting
        /// any earlier copy. If no temp file exists, nothing is copied. Errors are logged only,
        /// never shown.
        /// </summary>
        private void copiaNotaTemp()
        {
            try
            {
                string mes = Convert.ToDateTime(objMovnf.nf_data).Month.ToString("00");
                string ano = Convert.ToDateTime(objMovnf.nf_data).Year.ToString("0000");

                if (tipo == 1)
                {
                    bool exist = Directory.Exists(objEmpresa.emp_pasta + "Dorlanex\\nfeentrada\\" + objEmpresa.emp_emissor + "\\" + mes + ano);
                    if (!exist)
                    {
                        Directory.CreateDirectory(objEmpresa.emp_pasta + "Dorlanex\\nfeentrada\\" + objEmpresa.emp_emissor + "\\" + mes + ano);
                    }

                    // The file name is the last segment after a backslash. A caminho without
                    // backslashes is taken whole.
                    string[] arraySplit = caminho.Split('\\');
                    int tam = arraySplit.Length;
                    string arq = arraySplit[tam - 1];

                    if (File.Exists(objEmpresa.emp_pasta + "Dorlanex\\nfeentrada\\Temp\\" + arq))
                    {
                        File.Copy(objEmpresa.emp_pasta + "Dorlanex\\nfeentrada\\Temp\\" + arq, objEmpresa.emp_pasta + "Dorlanex\\nfeentrada\\" + objEmpresa.emp_emissor + "\\" + mes + ano + "\\" + arq, true);
                    }
                }

            }
            catch (Exception exErro)
            {
                NG_Funcoes.gravaErro(exErro.ToString(), con);
            }
        }

        /// <summary>
        /// Moves the note file out of caminho. Type 1 notes go to a fixed folder on C: under the
        /// emitter, named month then year. Other types go under emp_pstnfe in enviadas\autorizados,
        /// named year then month. Each move copies with overwrite, waits, and then deletes the
        /// source. Errors are logged only, so a failed move leaves the note saved.
        /// </summary>
        private void copiaNota()
        {
            try
            {
                string mes = Convert.ToDateTime(objMovnf.nf_data).Month.ToString("00");
                string ano = Convert.ToDateTime(objMovnf.nf_data).Year.ToString("0000");

                if (tipo == 1)
                {
                    bool exist = Directory.Exists("C:\\Dorlanex\\nfeentrada\\" + objEmpresa.emp_emissor + "\\" + mes + ano);
                    if (!exist)
                    {
                        Directory.CreateDirectory("C:\\Dorlanex\\nfeentrada\\" + objEmpresa.emp_emissor + "\\" + mes + ano);
                    }

                    string[] arraySplit = caminho.Split('\\');
                    int tam = arraySplit.Length;
                    string arq = arraySplit[tam - 1];

                    // When caminho already points at the target, the copy and delete are skipped
                    // so the file is not deleted from its own destination.
                    if (caminho != "C:\\Dorlanex\\nfeentrada\\" + objEmpresa.emp_emissor + "\\" + mes + ano + "\\" + arq)
                    {
                        File.Copy(caminho, "C:\\\\Dorlanex\\\\nfeentrada\\\\" + objEmpresa.emp_emissor + "\\" + mes + ano + "\\" + arq, true);
                        // The pause, 3 seconds here and 2 in the other branch, comes between the
                        // copy and the deletion of the source.
                        Thread.Sleep(3000);
                        File.Delete(caminho);
                    }
                }
                else
                {
                    bool exist = Directory.Exists(objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes);
                    if (!exist)
                    {
                        Directory.CreateDirectory(objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes);
                    }

                    string[] arraySplit = caminho.Split('\\');
                    int tam = arraySplit.Length;
                    string arq = arraySplit[tam - 1];

                    if (caminho != objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + arq)
                    {
                        File.Copy(caminho, objEmpresa.emp_pstnfe + "\\enviadas\\autorizados\\" + ano + mes + "\\" + arq, true);
                        Thread.Sleep(2000);
                        File.Delete(caminho);
                    }
                }

            }
            catch (Exception exErro)
            {
                NG_Funcoes.gravaErro(exErro.ToString(), con);
            }
        }

        /// <summary>
        /// When the field is anything other than "0", the typed code is looked up and its name is
        /// shown, or an error is shown and the name is cleared. When it is "0", the taxation search
        /// dialog opens instead. A picked result fills both fields and returns focus, and a cancel
        /// clears both. Text that is not a whole number throws during conversion, and the catch
        /// logs the error and shows it.
        /// </summary>
        private void txtNTributVend_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtNTributVend.Text != "0")
                {
                    CL_Tribut objTributVend = new NG_Tribut().buscaTribut(Convert.ToInt32(txtNTributVend.Text.Replace(".", ",")), con);
                    if (objTributVend != null)
                    {
                        txtNomeTributVenda.Text = objTributVend.tri_nome;
                        if (altera == 0)
                        {

                        }
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível localizar a tributação", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtNomeTributVenda.Text = "";
                    }
                }
                else
                {
                    CL_Tribut objTributVend = new CL_Tribut();
                    Frm_PesqTribut frmTribut = new Frm_PesqTribut();
                    // This ShowDialog overload receives the connection and leaves the choice in
                    // frmTribut.tribut, which is null when nothing was picked.
                    frmTribut.ShowDialog(con);

                    objTributVend = frmTribut.tribut;

                    if (objTributVend != null)
                    {
                        txtNTributVend.Text = objTributVend.tri_cod.ToString();
                        txtNomeTributVenda.Text = objTributVend.tri_nome.ToString();
                        txtNTributVend.Focus();
                    }
                    else
                    {
                        txtNomeTributVenda.Text = "";
                        txtNTributVend.Text = "";
                    }
                }
            }
            catch (Exception exErro)
            {
                NG_Funcoes.gravaErro(exErro.ToString(), con);
                MessageBox.Show("ERRO: " + exErro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
