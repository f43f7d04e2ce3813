/*
 * Checks an order's instalments and invoice number, then builds the receivable instalments and
 * passes them on for invoicing. verificaDadosNota first compares the sum of the 24 value boxes
 * with the order total net of discount and down payment. It then asks NG_Movnf.liberaEmissao
 * whether the invoice number and series can be used, offering one step forward. Next it reloads
 * the payment condition into the form-level objCondic when the code on screen changed, and builds
 * a CL_Duprec list through one CL_Duprec.criaDuprec call per filled due date. The list, the
 * possibly advanced number and a condition-changed flag go to faturaPedido. It reads state held on
 * the form and set elsewhere in the class, such as objPedido, objListPedidos, objOserv,
 * objListRequis, objParticip, objEmpresa, objDalbetor, totalPedido, tipooperacao and con.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFePedido : Form
    {
        /// <summary>
        /// Checks the instalments against the invoice total, makes sure the invoice number is free
        /// (offering to move on to the next one), builds the receivable instalments for a sales
        /// order or a service order, and hands them to faturaPedido. Every failure is caught at the
        /// end, logged and shown to the user.
        /// </summary>
        private void verificaDadosNota(string modemissao, string moddoc, string consfinal, string notaEmpresa, int nota, string serie, string ibgeserv)
        {
            // Everything below runs inside this single try: the dialogs, the lookups, the 24
            // instalment slots and the final faturaPedido call. A parse failure in any box, or an
            // exception from any lookup, stops the whole emission at that point and goes straight
            // to the catch at the end. Work done before the failure is not undone, such as an
            // objCondic that was already reloaded.
            try
            {
                // sucesso is a string flag holding "S" or "N", not a bool. It becomes "S" in three
                // cases: the sum check passes, the check is skipped, or the user accepts a
                // mismatch. The number check and the instalment building run only in those cases.
                string sucesso = "N";
                // sit_duplic starts as "S" and only a failed seller lookup further down turns it
                // to "N". faturaPedido is called only while it is still "S", so it works as a gate
                // at the very end.
                string sit_duplic = "S";
                // Holds the sum of all 24 value boxes. It stays 0 when neither the first nor the
                // second due date is filled, and it is used only for the comparison and the
                // message below.
                double valor_dupl = 0;
                // The sum check runs only when the first or second due date is filled. The date
                // boxes are compared with their slashes removed, so a mask holding only "/" counts
                // as empty. If neither date is filled, the check is skipped and emission goes
                // ahead.
                if (txtDt1.Text.Replace("/", "").Trim() != "" || txtDt2.Text.Replace("/", "").Trim() != "")
                {
                    valor_dupl = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                    valor_dupl += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                    valor_dupl += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                    valor_dupl += Convert.ToDouble(txtValor13.Text) + Convert.ToDouble(txtValor14.Text) + Convert.ToDouble(txtValor15.Text) + Convert.ToDouble(txtValor16.Text);
                    valor_dupl += Convert.ToDouble(txtValor17.Text) + Convert.ToDouble(txtValor18.Text) + Convert.ToDouble(txtValor19.Text) + Convert.ToDouble(txtValor20.Text);
                    valor_dupl += Convert.ToDouble(txtValor21.Text) + Convert.ToDouble(txtValor22.Text) + Convert.ToDouble(txtValor23.Text) + Convert.ToDouble(txtValor24.Text);


                    // The discount box is parsed the same way and subtracted from totalPedido, so
                    // an empty discount box also ends in the catch block instead of counting as
                    // zero.
                    double valor_desc = Convert.ToDouble(txtDesc.Text);
                    // The down payment is subtracted too, so the instalments only have to cover
                    // what remains after it. A down payment equal to the net total means every
                    // value box must add up to 0.00.
                    double valor_entrada = Convert.ToDouble(txtValorEntrada.Text);
                    // Both sides are rounded to 2 decimals before comparing, so tiny
                    // floating-point drift is ignored. Example: order total 1000.00, discount
                    // 50.00 and down payment 100.00 mean the instalments must add up to 850.00.
                    if (Math.Round(valor_dupl, 2) != Math.Round((totalPedido - valor_desc - valor_entrada), 2))
                    {
                        // The message shows the order total, not the total net of discount and
                        // down payment that was actually compared.
                        DialogResult result = MessageBox.Show("Valor total das duplicatas é diferente do total da nota. Total: " + Math.Round(totalPedido, 2) + " - Total das duplicatas: " + Math.Round(valor_dupl, 2) + "\nDeseja corrigir os valores?", "Atenção",
                                                                  MessageBoxButtons.YesNo,
                                                                  MessageBoxIcon.Question);
                        // "Yes" only moves focus to the first value box and leaves sucesso as "N",
                        // so nothing else runs. The user corrects the values and triggers emission
                        // again.
                        if (result == DialogResult.Yes)
                        {
                            // Focus always goes to slot 1, whichever slot holds the wrong value.
                            // Because sucesso stays "N", the rest of the method is skipped and it
                            // returns with nothing emitted.
                            txtValor1.Focus();
                        }
                        else
                        {
                            // "No" accepts the difference and carries on with the values as typed.
                            sucesso = "S";
                        }
                    }
                    else
                    {
                        // The rounded sums match, so emission goes ahead without asking anything.
                        sucesso = "S";
                    }
                }
                else
                {
                    // Without a first or second due date the values are not compared at all, even
                    // when later slots hold dates and values.
                    sucesso = "S";
                }
                // The order of the steps below matters. The invoice number is settled first,
                // because the instalment numbering and the faturaPedido call both use the final
                // value of nota. The payment condition is read next, because it decides whether
                // any instalments are built.
                if (sucesso == "S")
                {
                    // liberaEmissao returns "OK" when the number and series can be used. Any other
                    // text is shown to the user as the reason. The argument 2 is passed through as
                    // is.
                    string retorno = NG_Movnf.liberaEmissao(nota, serie, objParticip.p_clicod, 2, con);
                    // Any text other than exactly "OK" counts as a refusal, and the comparison is
                    // case-sensitive.
                    if (retorno != "OK")
                    {
                        // The refusal text from liberaEmissao is shown first, followed by the
                        // question of whether to advance to the next invoice number.
                        DialogResult result = MessageBox.Show(retorno + ".\nDeseja avançar um número de nota?", "Atenção",
                                                                  MessageBoxButtons.YesNo,
                                                                  MessageBoxIcon.Question);
                        // Only Yes tries the next number. Any other answer goes to the else branch
                        // and closes the form.
                        if (result == DialogResult.Yes)
                        {
                            // Moves forward by exactly one number, and only once. nota is a
                            // parameter, so the new number lives only in this call. From here on
                            // it is the number used for the instalments and for faturaPedido.
                            nota++;
                            // The second check uses the same series, client code, argument and
                            // connection, and only the number differs. Example: if 1500 is refused
                            // and the user says Yes, 1501 is checked. If 1501 is refused as well,
                            // the form closes without a third try.
                            retorno = NG_Movnf.liberaEmissao(nota, serie, objParticip.p_clicod, 2, con);
                            if (retorno == "OK")
                            {
                                // The advanced number was accepted, so emission continues below
                                // with it and sit_duplic still allows faturaPedido.
                                sit_duplic = "S";
                            }
                            else
                            {
                                // If the next number is also refused, the form closes. The
                                // numbering has to be sorted out before another attempt.
                                MessageBox.Show(retorno + ".\nAcertar númeração de notas antes de emitir novamente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Close does not end this method by itself. The return that
                                // follows is what stops instalments from being built and
                                // faturaPedido from running for a form that is closing.
                                this.Close();
                                return;
                            }
                        }
                        else
                        {
                            // Declining to advance the number closes the form without emitting.
                            this.Close();
                            // As above, the return keeps the rest of the method from running after
                            // Close has been requested.
                            return;
                        }
                    }
                    // Dots are stripped before parsing, so a code shown as "1.234" is read as
                    // 1234. An empty box throws and ends in the catch block.
                    int cod_condic = Convert.ToInt32(txtCCondic.Text.Replace(".", ""));
                    // Stays false when the code on screen matches the condition already loaded.
                    // faturaPedido then learns that objCondic was not replaced in this call.
                    bool alterouCondic = false;
                    // The payment condition is reloaded only when the code on screen differs from
                    // the one already loaded. alterouCondic tells faturaPedido that it changed.
                    if (cod_condic != objCondic.c_cod)
                    {
                        // The text box is parsed again, the same way as cod_condic. The result
                        // replaces the form-level objCondic, so the new condition stays loaded for
                        // later calls even if something below fails and this emission stops.
                        objCondic = new NG_Condic().buscaCondic(Convert.ToInt32(txtCCondic.Text.Replace(".", "")), con);
                        alterouCondic = true;
                    }
                    // Stays null when the condition does not generate instalments, and null is
                    // what faturaPedido then receives.
                    List<CL_Duprec> listaDuplicatas = null;
                    // Instalments are built only for conditions whose c_dupl is "S".
                    if (objCondic.c_dupl == "S")
                    {
                        // The commission rate given to every instalment, taken from the seller's
                        // convenio record. It stays 0 when the seller code is 0 or negative, and
                        // also when the lookup finds nothing.
                        double comissaoVendedor = 0;
                        // Same dot-stripping as the condition code. A seller code of 0 means no
                        // seller, and the commission stays 0.
                        int codigo_vendedor = Convert.ToInt32(txtCVend.Text.Replace(".", ""));
                        // Codes of 0 or less skip the lookup entirely. They leave sit_duplic
                        // untouched, so emission can continue without a seller.
                        if (codigo_vendedor > 0)
                        {
                            // The seller's commission rate comes from the convenio record with the
                            // seller's code.
                            CL_Convenio objConvenio = new NG_Convenio().buscaConvenio(codigo_vendedor, con);
                            if (objConvenio != null)
                            {
                                // The same rate is passed unchanged to every instalment. Example:
                                // a convenio with con_comis 3 makes each criaDuprec call below
                                // receive 3 as the seller commission.
                                comissaoVendedor = objConvenio.con_comis;
                            }
                            else
                            {
                                // An unknown seller code sets sit_duplic to "N". The instalments
                                // are still built, but faturaPedido is never called and no message
                                // is shown.
                                sit_duplic = "N";
                            }
                        }
                        // "P" and "PR" build from the sales order and its items. Every other
                        // operation type goes to the service-order branch.
                        if (tipooperacao == "P" || tipooperacao == "PR")
                        {
                            // The running base is the freight plus the pending item values, minus
                            // the discounts. It is the denominator of each instalment's commission
                            // proportion further down.
                            double totalBase = 0;
                            // Total commission amount across all items, where each item adds its
                            // own ped_comis percentage of its pending value.
                            double totalCom = 0;
                            // Total discount across all items, whether fixed or percentage. It is
                            // subtracted from totalBase once, after the loop.
                            double totalDesc = 0;
                            double totalBaseVend = 0;
                            // Sum of each item's pending value times its ped_comprom percentage.
                            // The same total goes to every criaDuprec call.
                            double totalBaseCom = 0;
                            // Adds up exactly the same amounts as totalBaseCom and is used only
                            // for the baseCop proportion in each slot.
                            double totalBaseComVend = 0;
                            // Freight is added to the base, so it dilutes the commission share of
                            // each instalment.
                            if (objPedido.p_frete != 0)
                            {
                                // Example: freight 100.00 and items worth 900.00 give a base of
                                // 1000.00 before discounts are taken off.
                                totalBase += objPedido.p_frete;
                            }
                            // Goes through the order items held on the form. An empty list leaves
                            // totalBase holding only the freight and every commission total at 0.
                            foreach (CL_Pedidos itensTemp in objListPedidos)
                            {
                                // The item value uses the pending quantity, not the ordered
                                // quantity.
                                totalBase += itensTemp.ped_qtpend * itensTemp.ped_preco;
                                double valorBase = 0;
                                // Commission amount per item. Example: pending 10 at 20.00 with 5%
                                // commission gives 10.00.
                                valorBase = itensTemp.ped_qtpend * itensTemp.ped_preco * itensTemp.ped_comis / 100;
                                // Accumulates over all items, so the value passed to
                                // criaDuprec below covers the whole order.
                                double valorBaseCom = itensTemp.ped_qtpend * itensTemp.ped_preco * itensTemp.ped_comprom / 100;
                                // Example: pending 10 at 20.00 with ped_comprom 2 adds 4.00 here
                                // and also to totalBaseComVend.
                                totalBaseCom += valorBaseCom;
                                totalCom += valorBase;
                                totalBaseComVend += valorBaseCom;
                                // A fixed discount value takes priority. The percentage is used
                                // only when no fixed value is set.
                                if (itensTemp.ped_vldesc != 0)
                                {
                                    // Example: ped_vldesc 15.00 adds 15.00 even when ped_desc is
                                    // also set, because the percentage branch is then skipped.
                                    totalDesc += itensTemp.ped_vldesc;
                                }
                                else if (itensTemp.ped_desc != 0)
                                {
                                    // Example: pending 10 at 20.00 with a 10% discount gives
                                    // 20.00.
                                    double valorDesc = itensTemp.ped_qtpend * itensTemp.ped_preco * itensTemp.ped_desc / 100;
                                    // The item's percentage discount joins the running total and,
                                    // like the fixed amounts, is taken off the base after the
                                    // loop.
                                    totalDesc += valorDesc;
                                }
                            }
                            if (totalDesc != 0)
                            {
                                // Discounts come off once, after all items are totalled. Example:
                                // a base of 1000.00 with total discounts of 20.00 leaves 980.00 as
                                // the divisor for every slot.
                                totalBase -= totalDesc;
                            }
                            // A single document number shared by every instalment of this invoice.
                            // criaDuprec receives it together with the slot's sequence number.
                            long contador = 0;
                            // With emp_tpdupl "T", instalments are numbered from the company
                            // counter emp_dupl. Otherwise they carry the invoice number.
                            if (objEmpresa.emp_tpdupl == "T")
                            {
                                // The counter is read from objEmpresa as it is. Nothing here
                                // increments or saves it, so every instalment gets the same value.
                                contador = objEmpresa.emp_dupl;
                            }
                            else
                            {
                                // nota may already be the advanced number, so instalments numbered
                                // this way match the invoice passed to faturaPedido.
                                contador = nota;
                            }
                            // Both observation lines are joined with a space and padded to at
                            // least 245 characters. Longer text is not cut here.
                            string mensagem = (txtObs1.Text.Trim() + " " + txtObs2.Text.Trim()).PadRight(245, ' ');
                            // A fresh list. criaDuprec receives it and returns the list that is
                            // kept, one call per filled due date.
                            listaDuplicatas = new List<CL_Duprec>();
                            // Slot 1 produces an instalment only when its date box holds something
                            // other than slashes and spaces. A value typed without a date is
                            // ignored.
                            if (txtDt1.Text.Replace("/", "").Trim() != "")
                            {
                                // The seller base is the order's commission-to-base ratio applied
                                // to the instalment value stored on the order (p_vlr1), not to the
                                // value in the box. Example: commission 50.00 on a base of 1000.00
                                // with p_vlr1 400.00 gives 20.00.
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr1;
                                // Same proportion, using the base-commission totals. Example:
                                // totalBaseComVend 30.00 on a base of 1000.00 with p_vlr1 400.00
                                // gives 12.00. Both operands are doubles, so a base of 0 gives NaN
                                // or infinity here rather than an exception.
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr1;
                                // The sequence argument (1 here, up to 24 below) matches the slot
                                // of the date and value boxes. A skipped slot leaves a gap in the
                                // sequence. The issue date is today's date in the short format of
                                // the current culture.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt1.Text, Convert.ToDouble(txtValor1.Text), contador, nota, 1, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            // Slots 2 to 24 repeat slot 1 with their own date box, value box and
                            // stored order value. Only slots with a filled date produce an
                            // instalment.
                            if (txtDt2.Text.Replace("/", "").Trim() != "")
                            {
                                // Slot 2 uses the stored p_vlr2 for the commission proportion but
                                // the typed txtValor2 as the instalment value. The two are not
                                // compared here.
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr2;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr2;
                                // The list returned by the previous slot is passed in and replaced
                                // by the list returned here, so instalments accumulate in slot
                                // order.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt2.Text, Convert.ToDouble(txtValor2.Text), contador, nota, 2, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            // Slots are independent of each other. Slot 3 can be filled while slot
                            // 2 is empty, and its instalment still carries sequence 3.
                            if (txtDt3.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr3;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr3;
                                // contador and nota are the same for every slot. Only the date,
                                // the typed value, the sequence and the seller base change from
                                // one call to the next.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt3.Text, Convert.ToDouble(txtValor3.Text), contador, nota, 3, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt4.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr4;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr4;
                                // totalPedido goes to every instalment as the order total, not as
                                // the instalment's own amount, which is the parsed value box.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt4.Text, Convert.ToDouble(txtValor4.Text), contador, nota, 4, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt5.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr5;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr5;
                                // DateTime.Now is read again in each call, so every slot gets the
                                // issue date of the moment it is built, formatted for the current
                                // culture.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt5.Text, Convert.ToDouble(txtValor5.Text), contador, nota, 5, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt6.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr6;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr6;
                                // objParticip is passed twice: its client code as a separate
                                // argument, and the whole object further along the argument list.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt6.Text, Convert.ToDouble(txtValor6.Text), contador, nota, 6, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt7.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr7;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr7;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt7.Text, Convert.ToDouble(txtValor7.Text), contador, nota, 7, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt8.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr8;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr8;
                                // mensagem, the joined and padded observation text, is identical
                                // on every instalment of this invoice.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt8.Text, Convert.ToDouble(txtValor8.Text), contador, nota, 8, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt9.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr9;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr9;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt9.Text, Convert.ToDouble(txtValor9.Text), contador, nota, 9, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt10.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr10;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr10;
                                // Example: with dates only in slots 1, 2 and 10, the list holds
                                // three instalments with sequences 1, 2 and 10, and slots 3 to 9
                                // leave a gap.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt10.Text, Convert.ToDouble(txtValor10.Text), contador, nota, 10, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt11.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr11;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr11;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt11.Text, Convert.ToDouble(txtValor11.Text), contador, nota, 11, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt12.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr12;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr12;
                                // The value box is parsed again for the instalment. If the sum
                                // check above was skipped, this is the first point where a
                                // non-numeric value box in a dated slot throws.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt12.Text, Convert.ToDouble(txtValor12.Text), contador, nota, 12, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt13.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr13;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr13;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt13.Text, Convert.ToDouble(txtValor13.Text), contador, nota, 13, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt14.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr14;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr14;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt14.Text, Convert.ToDouble(txtValor14.Text), contador, nota, 14, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt15.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr15;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr15;
                                // objDalbetor.u_email and objEmpresa.emp_emissor are read from the
                                // form and are identical on every call.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt15.Text, Convert.ToDouble(txtValor15.Text), contador, nota, 15, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt16.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr16;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr16;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt16.Text, Convert.ToDouble(txtValor16.Text), contador, nota, 16, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt17.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr17;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr17;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt17.Text, Convert.ToDouble(txtValor17.Text), contador, nota, 17, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt18.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr18;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr18;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt18.Text, Convert.ToDouble(txtValor18.Text), contador, nota, 18, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt19.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr19;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr19;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt19.Text, Convert.ToDouble(txtValor19.Text), contador, nota, 19, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt20.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr20;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr20;
                                // The fixed arguments 0 and "" are passed the same way in every
                                // slot of both branches.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt20.Text, Convert.ToDouble(txtValor20.Text), contador, nota, 20, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt21.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr21;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr21;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt21.Text, Convert.ToDouble(txtValor21.Text), contador, nota, 21, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt22.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr22;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr22;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt22.Text, Convert.ToDouble(txtValor22.Text), contador, nota, 22, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt23.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr23;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr23;
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt23.Text, Convert.ToDouble(txtValor23.Text), contador, nota, 23, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt24.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalCom / totalBase) * objPedido.p_vlr24;
                                double baseCop = (totalBaseComVend / totalBase) * objPedido.p_vlr24;
                                // Slot 24 is the last one the form offers, so an invoice built
                                // here has at most 24 instalments.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt24.Text, Convert.ToDouble(txtValor24.Text), contador, nota, 24, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objPedido.p_codend, objPedido.p_cod, objPedido.p_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            // Every instalment built from a sales order is flagged as receivable.
                            // The service-order branch does not set this flag.
                            foreach (CL_Duprec itemTemp in listaDuplicatas)
                            {
                                // The flag is set only after all slots are built, so it reaches
                                // every instalment whatever its slot. With no filled dates the
                                // list is empty and the loop does nothing.
                                itemTemp.dup_receber = true;
                            }
                        }
                        else
                        {
                            // --------------------------- ORDEM SERVIÇO ---------------------------
                            double totalBase = 0;
                            // Kept at 0 because service items add no commission. It is not used in
                            // the per-slot proportions below.
                            double totalCom = 0;
                            // Total discount across the service items, with fixed amounts taking
                            // priority over percentages per item.
                            double totalDesc = 0;
                            double totalBaseVend = 0;
                            // Stays 0 in this branch, so the seller base of every service
                            // instalment is 0 whenever the base is non-zero.
                            double totalBaseCom = 0; // só para zerar var uneg
                            // Also stays 0 in this branch, so every baseCop proportion starts from
                            // a zero numerator.
                            double totalBaseComVend = 0;
                            // The seller typed on screen is written onto the service order and
                            // carried into each instalment.
                            objOserv.o_vend = Convert.ToInt32(txtCVend.Text.Replace(".", ""));
                            // Goes through the requisition items of the service order, using each
                            // item's pending quantity and price.
                            foreach (CL_Requis itensTemp in objListRequis)
                            {
                                // Services carry no commission. Only the base and the discounts
                                // are totalled here.
                                totalBase += itensTemp.req_qtpend * itensTemp.req_preco;
                                double valorBase = 0;
                                valorBase = 0;
                                totalCom += valorBase;
                                totalBaseComVend += 0;
                                // The same rule as for order items: a fixed discount beats the
                                // percentage.
                                if (itensTemp.req_vldesc != 0)
                                {
                                    // Example: req_vldesc 10.00 adds 10.00, and any req_desc on
                                    // the same item is ignored.
                                    totalDesc += itensTemp.req_vldesc;
                                }
                                else if (itensTemp.req_desc != 0)
                                {
                                    // Example: pending 4 at 50.00 with req_desc 5 gives 10.00.
                                    double valorDesc = itensTemp.req_qtpend * itensTemp.req_preco * itensTemp.req_desc / 100;
                                    totalDesc += valorDesc;
                                }
                                if (totalDesc != 0)
                                {
                                    totalBase -= totalDesc;
                                }
                            }
                            // Same numbering rule as the sales-order branch: the company counter
                            // when emp_tpdupl is "T", otherwise the invoice number.
                            long contador = 0;
                            if (objEmpresa.emp_tpdupl == "T")
                            {
                                // As in the sales-order branch, the company counter is read but
                                // not advanced here.
                                contador = objEmpresa.emp_dupl;
                            }
                            else
                            {
                                // Uses the possibly advanced invoice number, the same value later
                                // passed to faturaPedido.
                                contador = nota;
                            }
                            // The same observation text rule as the sales-order branch: joined
                            // with a space and padded to at least 245 characters.
                            string mensagem = (txtObs1.Text.Trim() + " " + txtObs2.Text.Trim()).PadRight(245, ' ');
                            // A fresh list replaces the null default before any slot is processed.
                            // When no date is filled, faturaPedido therefore receives an empty
                            // list, not null.
                            listaDuplicatas = new List<CL_Duprec>();
                            if (txtDt1.Text.Replace("/", "").Trim() != "")
                            {
                                // Unlike the sales-order branch, the proportion is applied to the
                                // value typed in the box, not to a stored instalment value.
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor1.Text);
                                // baseCop follows the same pattern with totalBaseComVend, which is
                                // also 0 in this branch.
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor1.Text);
                                // Address, code and seller come from the service order, not from a
                                // sales order.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt1.Text, Convert.ToDouble(txtValor1.Text), contador, nota, 1, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            // Slots 2 to 24 repeat slot 1, each scaling its own typed value.
                            // Sequence numbers again follow the slot, and an empty slot leaves a
                            // gap.
                            if (txtDt2.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor2.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor2.Text);
                                // The seller passed is objOserv.o_vend, which was overwritten from
                                // the screen above, not the value the service order had before
                                // this call.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt2.Text, Convert.ToDouble(txtValor2.Text), contador, nota, 2, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt3.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor3.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor3.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt3.Text, Convert.ToDouble(txtValor3.Text), contador, nota, 3, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt4.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor4.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor4.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt4.Text, Convert.ToDouble(txtValor4.Text), contador, nota, 4, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt5.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor5.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor5.Text);
                                // comissaoVendedor from the convenio lookup is passed here too,
                                // even though the service totals carry no commission.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt5.Text, Convert.ToDouble(txtValor5.Text), contador, nota, 5, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt6.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor6.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor6.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt6.Text, Convert.ToDouble(txtValor6.Text), contador, nota, 6, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt7.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor7.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor7.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt7.Text, Convert.ToDouble(txtValor7.Text), contador, nota, 7, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt8.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor8.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor8.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt8.Text, Convert.ToDouble(txtValor8.Text), contador, nota, 8, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt9.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor9.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor9.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt9.Text, Convert.ToDouble(txtValor9.Text), contador, nota, 9, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt10.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor10.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor10.Text);
                                // Example: a service base of 500.00 with txtValor10 at 100.00
                                // gives a baseVend of 0, because totalBaseCom is 0.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt10.Text, Convert.ToDouble(txtValor10.Text), contador, nota, 10, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt11.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor11.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor11.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt11.Text, Convert.ToDouble(txtValor11.Text), contador, nota, 11, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt12.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor12.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor12.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt12.Text, Convert.ToDouble(txtValor12.Text), contador, nota, 12, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt13.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor13.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor13.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt13.Text, Convert.ToDouble(txtValor13.Text), contador, nota, 13, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt14.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor14.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor14.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt14.Text, Convert.ToDouble(txtValor14.Text), contador, nota, 14, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt15.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor15.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor15.Text);
                                // dup_receber is not touched in this branch, so service
                                // instalments keep whatever value criaDuprec gave them.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt15.Text, Convert.ToDouble(txtValor15.Text), contador, nota, 15, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt16.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor16.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor16.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt16.Text, Convert.ToDouble(txtValor16.Text), contador, nota, 16, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt17.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor17.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor17.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt17.Text, Convert.ToDouble(txtValor17.Text), contador, nota, 17, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt18.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor18.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor18.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt18.Text, Convert.ToDouble(txtValor18.Text), contador, nota, 18, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt19.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor19.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor19.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt19.Text, Convert.ToDouble(txtValor19.Text), contador, nota, 19, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt20.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor20.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor20.Text);
                                // Each slot's value box is parsed twice, once for the proportion
                                // and once for the instalment value. A non-numeric box throws on
                                // the first parse.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt20.Text, Convert.ToDouble(txtValor20.Text), contador, nota, 20, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt21.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor21.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor21.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt21.Text, Convert.ToDouble(txtValor21.Text), contador, nota, 21, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt22.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor22.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor22.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt22.Text, Convert.ToDouble(txtValor22.Text), contador, nota, 22, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt23.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor23.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor23.Text);
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt23.Text, Convert.ToDouble(txtValor23.Text), contador, nota, 23, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                            if (txtDt24.Text.Replace("/", "").Trim() != "")
                            {
                                double baseVend = (totalBaseCom / totalBase) * Convert.ToDouble(txtValor24.Text);
                                double baseCop = (totalBaseComVend / totalBase) * Convert.ToDouble(txtValor24.Text);
                                // Slot 24 closes the service-order branch. listaDuplicatas now
                                // holds one instalment per filled date, in slot order.
                                listaDuplicatas = CL_Duprec.criaDuprec(listaDuplicatas, txtDt24.Text, Convert.ToDouble(txtValor24.Text), contador, nota, 24, DateTime.Now.ToShortDateString(), objParticip.p_clicod, objOserv.o_codend, objOserv.o_cod, objOserv.o_vend, totalPedido, objDalbetor.u_email, comissaoVendedor, baseVend, "", objParticip, 0, objEmpresa.emp_emissor, 0, totalBaseCom, 0, mensagem);
                            }
                        }
                    }
                    // Emission continues only when every seller lookup succeeded. The invoice
                    // number passed here may be the advanced one.
                    if (sit_duplic == "S")
                    {
                        // listaDuplicatas is null here when the condition's c_dupl is not "S", and
                        // faturaPedido receives that null. alterouCondic tells it whether
                        // objCondic was reloaded during this call.
                        faturaPedido(listaDuplicatas, moddoc, nota, serie, modemissao, consfinal, notaEmpresa, ibgeserv, alterouCondic);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is logged through the connection first and then shown to
                // the user. Nothing is emitted after an error.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                // ex.ToString() includes the exception type, the message and the stack trace, and
                // that whole text is shown in the dialog as well as logged.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
