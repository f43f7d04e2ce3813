/*
 * Completes a sale or other fiscal operation from the payment form. It reads the form's fields
 * into the note header objMovnf and its items objListMovest, spreads discounts, surcharges and
 * commission over items and installments, and recomputes the header totals. When accounting
 * integration is on, it builds and writes double-entry CL_Movim entries, then stores the note with
 * its installments, payments, customer credit and manufacturing stock moves through
 * NG_Movnf.gravaNF. After that, one of three paths runs: a non-fiscal record renumbered to the
 * other-notes sequence, a service note exchanged with the city by copying XML between folders and
 * polling for answers, or an NF-e/NFC-e XML validated and sent the same way. Each path sets the
 * shared field ret to "OK" or "ERRO" and closes the form. A failed submission deletes the stored
 * note through excluiNF.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO;
using BRISATEC.TELA_RELATORIO;

namespace BRISATEC.OUTROS
{
    public partial class Frm_FinalizaFormaPgto : Form
    {
        /// <summary>
        /// Prepares a value for the single-quoted literals in the SQL text assembled below. Null
        /// becomes an empty string and every single quote is doubled, so a'b becomes a''b and the
        /// surrounding quotes still enclose the whole value. Only the protocol fields of the
        /// service-note update pass through it; numbers and series are inserted directly.
        /// </summary>
        private static string textoSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /// <summary>
        /// A cpnfiscal of "S" selects the non-fiscal path: no access key is computed, and the note
        /// takes the company's other-notes number and series before it is saved. Any other value
        /// continues to an NFS-e or an NF-e/NFC-e emission. The method reports its outcome only
        /// through ret, the form closing and message boxes, because every exception is caught at
        /// the bottom.
        /// </summary>
        void emiteNota(string cpnfiscal)
        {
            // One try block spans all steps. A text box that Convert cannot parse, such as an
            // empty txtKm or txtEntrada, jumps straight to the catch at the end. By that point the
            // group boxes below are already disabled, so the form stays in its validating state.
            try
            {
                // Alterar tela principal para exibir a situação da nota sendo gerada

                gbDados.Enabled = false;
                gbFormas.Enabled = false;
                gbPgto.Enabled = false;
                txtValidando.Visible = true;
                txtValidar.Visible = true;
                pgbValidando.Visible = true;
                // The status label and progress bar start at "Gerando XML" and zero. Later
                // milestones change the label and add 10 to the bar each time, so the bar shows
                // how far along its path the note has got.
                txtValidar.Text = "Gerando XML";
                pgbValidando.Value = 0;

                // strplaca and strking hold the optional plate and mileage texts for the
                // observation. e holds the result text of each save, validation or SQL call, which
                // is compared with "OK" at every step.
                string strplaca, strking, e;

                // objMovfinan and objMovdup are reused as builders for accounting entries.
                // objcredito stays null unless the payment condition generates customer credit,
                // and it is passed to gravaNF either way.
                CL_Movim objMovdup = null, objMovfinan = null;
                CL_MovCreditos objcredito = null;
                double troco;

                pgbValidando.Value += 10;

                strplaca = "";
                strking = "";
                // The plate counts as filled only when something other than dashes and spaces
                // remains, so an empty mask adds nothing. The mileage text must parse as a number
                // and is added only when it is above zero.
                if (txtPlaca.Text.Replace("-", "").Trim() != "") {
                    strplaca = "Placa: " + txtPlaca.Text;
                }
                if (Convert.ToDouble(txtKm.Text) > 0) {
                    strking = "Quilometragem: " + txtKm.Text;
                }
                // obs only ever grows. Plate, mileage, both typed observation lines and the
                // authorized-buyer text are appended in that order. The non-fiscal path later
                // appends the previous note number, and the NF-e body generator receives the final
                // text.
                obs = obs + strplaca + " " + strking;
                // agregando observação digitada e campos customizado (placa e quilometragem)
                obs = obs + txtObs1.Text + " " + txtObs2.Text;

                // autorização de compra
                if (Convert.ToInt32(cmbAutCpa.SelectedValue) > 0) {
                    obs = obs + " Autorizado a comprar: " + cmbAutCpa.Text.ToString();
                }

                // participante
                if (objParticip == null) {
                    NG_Particip ngparticip = new NG_Particip();
                    objParticip = ngparticip.buscaParticip("1", con);
                    // If the participant cannot be loaded, the user sees an error, ret becomes
                    // "ERRO" and the form is asked to close.
                    if (objParticip == null) {
                        MessageBox.Show("Não foi possível buscar os dados do participante", "Erro",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ret = "ERRO";
                        this.Close();
                    }
                    else {
                        objParticip.p_nome = txtCliente.Text.Trim() == "" ? objParticip.p_nome : txtCliente.Text.Trim();
                        objParticip.p_cgc = txtCgc.Text.Trim() == "" ? "" : txtCgc.Text.Trim();
                        objMovnf.nf_clicod = objParticip.p_clicod;
                        objMovnf.nf_clnome = objParticip.p_nome;
                        objMovnf.nf_cgc = txtCgc.Text.Trim();
                    }
                }
                else {

                    // With a participant already chosen, its code and name go on the note. The
                    // note's CPF/CNPJ still comes from the text box, so an empty txtCgc leaves
                    // nf_cgc empty unless the mobile-order handling below fills it.
                    objMovnf.nf_clicod = objParticip.p_clicod;
                    objMovnf.nf_clnome = objParticip.p_nome;
                    objMovnf.nf_cgc = txtCgc.Text.Trim();
                    objMovnf.nf_autcompra = Convert.ToInt32(cmbAutCpa.SelectedValue);
                    // Only a blank CPF/CNPJ field reaches the mobile-order check. It applies to an
                    // order flagged with the app's system observation and delivery "S", and the
                    // participant with code "1" is reloaded for it.
                    if (txtCgc.Text.Trim() == "") {
                        // Verificar se foi um pedido do aplicativo móvel
                        if (objPedido != null && objPedido.p_obssis == "Pedido do aplicativo móvel" && objPedido.p_delivery == "S") { // se foi um pedido do aplicativo não pode sair sem os dados do cliente
                            NG_Particip ngparticip = new NG_Particip();

                            objParticip = ngparticip.buscaParticip("1", con);
                            if (objParticip == null) {
                                MessageBox.Show("Não foi possível buscar os dados do participante", "Erro",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ret = "ERRO";
                                this.Close();
                            }
                            else {
                                // If the app order carries a CPF, the order's own customer code,
                                // name and CPF go on the note. Otherwise the reloaded participant
                                // is used, with the typed name when there is one.
                                if (objPedido.p_clicpf != "") {
                                    objMovnf.nf_clicod = objPedido.p_codcli;
                                    objMovnf.nf_clnome = objPedido.p_clinom;
                                    objMovnf.nf_cgc = objPedido.p_clicpf;
                                }
                                else {
                                    objParticip.p_nome = txtCliente.Text.Trim() == "" ? objParticip.p_nome : txtCliente.Text.Trim();
                                    objMovnf.nf_clicod = objParticip.p_clicod;
                                    objMovnf.nf_clnome = objParticip.p_nome;
                                    objMovnf.nf_cgc = txtCgc.Text.Trim();
                                }
                            }
                        }
                    }
                    else if (objParticip.p_cgc == "") {
                        // When the chosen participant has no CPF/CNPJ on record, the typed one is
                        // copied into it. The note's field was already set from the text box
                        // above.
                        objParticip.p_cgc = txtCgc.Text.Trim();
                    }
                }

                // nf_grupo holds the note's CFOP, which buscaGrupo reads later for the accounting
                // type. When it is blank, the condition's intra-state code is used if the
                // participant's state equals the company's, and the interstate code otherwise.
                // Dots are removed, so "1.234" is stored as "1234".
                if (objMovnf.nf_grupo == null || objMovnf.nf_grupo == "") {
                    objMovnf.nf_grupo = objParticip.p_est == objEmpresa.emp_est ? objCondic.c_cfisc.Replace(".", "") : objCondic.c_cfiscuf.Replace(".", "");
                }
                // Down payment and presence indicator are copied from the form. txtEntrada is read
                // again later, both for the installment adjustment and as a trigger for
                // recomputing the surcharge percentage.
                objMovnf.nf_entrada = Convert.ToDouble(txtEntrada.Text);
                objMovnf.nf_indpres = cmbIndicador.SelectedValue.ToString().Trim();

                // duplicatas
                if (tipo == "NFCE" || tipo == "PV") {
                    if (objCondic.c_dupl == "N") {
                        // A condition without duplicates sets nf_dupl to 0. That zero later makes
                        // the accounting use the company's cash-sale account and skips the
                        // per-installment work.
                        objMovnf.nf_dupl = 0;
                    }
                    else {
                        // no controle por duplicata única procura a próxima duplicata livre
                        if (objEmpresa.emp_tpdupl == "T") {
                            // When emp_tpdupl is "T", duplicate numbers are shared across the
                            // company. The search starts from the number on screen with dots
                            // removed and adds one until NG_Duprec reports the number unused. For
                            // example, if 1234 and 1235 exist, 1236 is kept, copied to emp_dupl
                            // and shown back in txtDuplicata.
                            long stdupl = Convert.ToInt64(txtDuplicata.Text.Replace(".", ""));

                            bool blexiste = true;
                            while (blexiste) {
                                blexiste = NG_Duprec.verificaDuplicataExiste(stdupl, con);

                                if (blexiste) {
                                    stdupl++;
                                }
                                else {
                                    objEmpresa.emp_dupl = stdupl;
                                    txtDuplicata.Text = stdupl.ToString();
                                }
                            }

                        }

                        // The note reads its duplicate number back from the text box. In shared
                        // mode the box now holds the free number found by the search.
                        objMovnf.nf_dupl = Convert.ToInt64(txtDuplicata.Text.Replace(".", ""));

                        // objListDuprec is replaced with a new empty list right before
                        // getPrazos(). The commission step that follows divides by its Count.
                        objListDuprec = new List<CLASSE.CL_Duprec>();

                        getPrazos();

                        // comissão
                        if (objMovnf.nf_totcom != 0) {
                            // considerando q todas as parcelas vao ter o mesmo valor
                            double vlrparc = objMovnf.nf_totiten / objListDuprec.Count;
                            // Each installment gets an equal share of nf_totiten and a commission
                            // proportional to that share. With nf_totiten 300, three installments
                            // and nf_totcom 15: vlrparc is 100, dup_vcomis is 100 × 15 / 300 = 5,
                            // and dup_comis is 5 × 100 / 100 = 5 percent.
                            double comissao = 0;
                            foreach (CLASSE.CL_Duprec duprecaux in objListDuprec) {

                                duprecaux.dup_vcomis = vlrparc * objMovnf.nf_totcom / objMovnf.nf_totiten;
                                comissao += duprecaux.dup_vcomis;
                                duprecaux.dup_comis = (duprecaux.dup_vcomis * 100) / vlrparc;
                            }

                            // Summing floating-point shares can miss nf_totcom by a fraction. The
                            // gap is applied to the first installment only; the break after one
                            // pass makes sure of that.
                            if (comissao != objMovnf.nf_totcom) {
                                comissao = objMovnf.nf_totcom - comissao;
                                foreach (CLASSE.CL_Duprec duprecaux in objListDuprec) {
                                    duprecaux.dup_vcomis += comissao;
                                    break;
                                }
                            }
                        }
                    }
                    // Each item is stamped with the note's condition, customer code, name and
                    // CPF/CNPJ. This keeps the stock movements consistent with the header chosen
                    // above.
                    foreach (CLASSE.CL_Movest movest in objListMovest) {
                        movest.mov_condic = objMovnf.nf_condic;
                        movest.mov_fornec = objMovnf.nf_clicod;
                        movest.mov_clnome = objMovnf.nf_clnome;
                        movest.mov_cgc = objMovnf.nf_cgc;
                    }
                }
                else if (tipo == "FPAG" && objListDuprec != null) {
                    // A discount percentage takes precedence: when both percentages are filled,
                    // only txtPDesc is applied. Each installment changes by the percentage and is
                    // rounded to cents, so 200 with a 10 percent discount becomes 180. vltot
                    // collects the new sum.
                    if (Convert.ToDouble(txtPAcres.Text) != 0 || Convert.ToDouble(txtPDesc.Text) != 0) {
                        double vlrParcAcres = Convert.ToDouble(txtPAcres.Text);
                        double vlrParcDesc = Convert.ToDouble(txtPDesc.Text);
                        double vlrdes = Convert.ToDouble(txtVlrDesc.Text);
                        double vlracres = Convert.ToDouble(txtVlrAcres.Text);
                        double vltot = 0;

                        if (vlrParcDesc != 0) {
                            foreach (CLASSE.CL_Duprec dupRecAux in objListDuprec) {
                                dupRecAux.dup_valor = Math.Round(dupRecAux.dup_valor - (dupRecAux.dup_valor * (vlrParcDesc / 100)), 2);
                                vltot += dupRecAux.dup_valor;
                            }
                        }
                        else {
                            foreach (CLASSE.CL_Duprec dupRecAux in objListDuprec) {
                                dupRecAux.dup_valor = Math.Round(dupRecAux.dup_valor + (dupRecAux.dup_valor * (vlrParcAcres / 100)), 2);
                                vltot += dupRecAux.dup_valor;
                            }
                        }
                        
                        // Utilizado quando irá finalizar a venda como RECEBIMENTO DE TÍTULOS         
                        double entrada = Convert.ToDouble(txtEntrada.Text);

                        // With a down payment, the entrada is converted into a percentage of the
                        // adjusted total and taken off every installment. Three installments of
                        // 180 give vltot 540; an entrada of 54 gives 10 percent, so each
                        // installment becomes 162.
                        if (entrada > 0)
                        {
                            // Após aumentar ou diminuir as parcelas referente ao acréscimo ou ao desconto já realizados
                            // Será feito o desconto da entrada nas parcelas geradas para identificar o real valor atual            
                            vlrParcDesc = Math.Round((entrada / vltot) * 100, 6);
                            foreach (CLASSE.CL_Duprec dupRecAux in objListDuprec)
                            {
                                // O calculo é executado para cada parcela
                                dupRecAux.dup_valor = Math.Round(dupRecAux.dup_valor - (dupRecAux.dup_valor * (vlrParcDesc / 100)), 2);
                                vltot += dupRecAux.dup_valor;
                            }
                        }
                    }
                }

                // vlracj and vlrdesc hold the surcharge and discount percentages for the final
                // item recalculation. Inside the loops they may be overwritten per item.
                double vlracj, vlrdesc;

                // calcula desconto ou acréscimo no final
                if (Convert.ToDouble(txtPAcres.Text) != 0 || Convert.ToDouble(txtPDesc.Text) != 0) {
                    vlracj = Convert.ToDouble(txtPAcres.Text);
                    vlrdesc = Convert.ToDouble(txtPDesc.Text);
                    // vldesc and vlracres are the absolute amounts typed on the form. After the
                    // percentage pass, the per-item results are forced to add up to them.
                    double vldesc = Convert.ToDouble(txtVlrDesc.Text);
                    double vlracres = Convert.ToDouble(txtVlrAcres.Text);

                    if (vlrdesc != 0) {
                        // Header totals are cleared before the loop because each item adds its
                        // values back in. Without the reset, the earlier totals would be counted
                        // twice.
                        objMovnf.nf_totdesc = 0;
                        objMovnf.nf_totnota = 0;
                        objMovnf.nf_totiten = 0;
                        objMovnf.nf_totcof = 0;
                        objMovnf.nf_toticm = 0;
                        objMovnf.nf_totpis = 0;
                        objMovnf.nf_subtri = 0;
                        objMovnf.nf_icmsub = 0;
                        objMovnf.nf_totipi = 0;
                        objMovnf.nf_baseicm = 0;
                        objMovnf.nf_totserv = 0;

                        foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                            // Two discount styles exist. With emp_tpdesc "N", or for a service
                            // operation, the discount is folded into the item value and mov_vldesc
                            // is cleared. Otherwise it is kept in mov_vldesc and the taxes are
                            // rebuilt from the gross value. In the first style, mov_valor1 100
                            // with freight 0 and 5 percent becomes 95, and mov_vbruto is set equal
                            // to it.
                            if (objEmpresa.emp_tpdesc == "N" || tipooperacao == "VS") {
                                vlrdesc = Convert.ToDouble(txtPDesc.Text);
                                movestAux.mov_valor1 -= Math.Round((movestAux.mov_valor1 + movestAux.mov_frete) * vlrdesc / 100, 2);
                                movestAux.mov_vbruto = movestAux.mov_valor1;
                                movestAux.mov_vldesc = 0;
                                vlrdesc = 0;
                                movestAux.mov_base -= Math.Round(movestAux.mov_base * vlrdesc / 100, 2);
                                movestAux.mov_baseefet -= Math.Round(movestAux.mov_baseefet * vlrdesc / 100, 2);
                                movestAux.mov_imp -= Math.Round(movestAux.mov_imp * vlrdesc / 100, 2);
                                movestAux.mov_isen -= Math.Round(movestAux.mov_isen * vlrdesc / 100, 2);
                                movestAux.mov_outra -= Math.Round(movestAux.mov_outra * vlrdesc / 100, 2);
                                movestAux.mov_contab -= Math.Round(movestAux.mov_contab * vlrdesc / 100, 2);
                                movestAux.mov_vlpis -= Math.Round(movestAux.mov_vlpis * vlrdesc / 100, 2);
                                movestAux.mov_subtri -= Math.Round(movestAux.mov_subtri * vlrdesc / 100, 2);
                                movestAux.mov_icmsub -= Math.Round(movestAux.mov_icmsub * vlrdesc / 100, 2);
                                movestAux.mov_vlcof -= Math.Round(movestAux.mov_vlcof * vlrdesc / 100, 2);
                                movestAux.mov_bcpis -= Math.Round(movestAux.mov_bcpis * vlrdesc / 100, 2);
                                movestAux.mov_bccof -= Math.Round(movestAux.mov_bccof * vlrdesc / 100, 2);
                                movestAux.mov_ipi -= Math.Round(movestAux.mov_ipi * vlrdesc / 100, 2);
                            }
                            else {
                                movestAux.mov_valor = movestAux.mov_valor;
                                movestAux.mov_vbruto = movestAux.mov_vbruto;
                                // In the recorded style, the item discount grows by the percentage
                                // of gross plus freight, and the note's discount total accumulates
                                // it. For example, vbruto 100, frete 10 and 5 percent give 5.50.
                                movestAux.mov_vldesc += Math.Round((movestAux.mov_vbruto + movestAux.mov_frete) * vlrdesc / 100, 2);
                                objMovnf.nf_totdesc += movestAux.mov_vldesc;

                                // The item value becomes gross minus the same amount, 94.50 in the
                                // example above. Freight affects only the discount, not the
                                // starting value.
                                movestAux.mov_valor1 = movestAux.mov_vbruto - Math.Round((movestAux.mov_vbruto + movestAux.mov_frete) * vlrdesc / 100, 2);
                                // The ICMS base and tax are rebuilt from the gross value and the
                                // item's tax setup. With s_base 100 and s_aliq 17, a gross of 100
                                // gives base 100 and imp 17. The effective base receives the same
                                // value.
                                movestAux.mov_base = Math.Round(movestAux.mov_vbruto * movestAux.stribest.s_base / 100, 2);
                                movestAux.mov_baseefet = Math.Round(movestAux.mov_vbruto * movestAux.stribest.s_base / 100, 2);
                                movestAux.mov_imp = Math.Round(movestAux.mov_base * (movestAux.stribest.s_aliq / 100), 2);

                                // Exempt, other, accounting, PIS/COFINS amounts and bases, and IPI
                                // each shrink by the discount percentage and are rounded to cents.
                                // For example, mov_isen 40 at 5 percent becomes 38.
                                movestAux.mov_isen -= Math.Round(movestAux.mov_isen * vlrdesc / 100, 2);
                                movestAux.mov_outra -= Math.Round(movestAux.mov_outra * vlrdesc / 100, 2);
                                movestAux.mov_contab -= Math.Round(movestAux.mov_contab * vlrdesc / 100, 2);
                                // For one emitter value, the ICMS-ST base and amount keep their
                                // values; for every other emitter, they shrink by the discount
                                // percentage.
                                if (objEmpresa.emp_emissor != "BRIVANO") {
                                    movestAux.mov_subtri -= Math.Round(movestAux.mov_subtri * vlrdesc / 100, 2);
                                    movestAux.mov_icmsub -= Math.Round(movestAux.mov_icmsub * vlrdesc / 100, 2);
                                }
                                movestAux.mov_vlpis -= Math.Round(movestAux.mov_vlpis * vlrdesc / 100, 2);
                                movestAux.mov_vlcof -= Math.Round(movestAux.mov_vlcof * vlrdesc / 100, 2);
                                movestAux.mov_bcpis -= Math.Round(movestAux.mov_bcpis * vlrdesc / 100, 2);
                                movestAux.mov_bccof -= Math.Round(movestAux.mov_bccof * vlrdesc / 100, 2);
                                // novo calculo da base de cálculo do pis e cofins à partir de 01/05/2023 para lojas varejistas
                                if (DateTime.Now >= Convert.ToDateTime("01/05/2023 00:00:01") 
                                    && objEmpresa.emp_calpis == "S"
                                    && movestAux.est.clasite.cf_incpis == "S") {
                                    // When the company flags the PIS/COFINS rule, the item's class
                                    // includes PIS and the clock is past the cutoff, both bases
                                    // become gross minus the item's ICMS. Gross 100 and imp 17
                                    // give bases of 83; with mov_alpis 1.65, PIS is 83 × 0.0165 =
                                    // 1.3695, stored as 1.37.
                                    movestAux.mov_bcpis = movestAux.mov_vbruto;
                                    movestAux.mov_bccof = movestAux.mov_vbruto;

                                    movestAux.mov_bcpis = Math.Round(movestAux.mov_bcpis - movestAux.mov_imp, 2);
                                    movestAux.mov_bccof = Math.Round(movestAux.mov_bccof - movestAux.mov_imp, 2);

                                    movestAux.mov_vlpis = Math.Round(movestAux.mov_bcpis * (movestAux.mov_alpis / 100),2);
                                    movestAux.mov_vlcof = Math.Round(movestAux.mov_bccof * (movestAux.mov_alcof / 100),2);
                                }
                                movestAux.mov_ipi -= Math.Round(movestAux.mov_ipi * vlrdesc / 100, 2);

                                // ICMS-ST and FCP-ST are added after the tax step. They become
                                // part of the value summed into nf_totiten or nf_totserv, but not
                                // of the bases computed above.
                                movestAux.mov_valor1 += movestAux.mov_icmsub + movestAux.mov_vfcpst;
                            }
                            // Items flagged mov_issqn "S" are services and add to nf_totserv; all
                            // other items add to nf_totiten. The bases and tax totals collect
                            // every item.
                            objMovnf.nf_baseicm += movestAux.mov_base;
                            if (movestAux.mov_issqn != "S") {
                                objMovnf.nf_totiten += movestAux.mov_valor1;
                            }
                            else {
                                objMovnf.nf_totserv += movestAux.mov_valor1;
                            }
                            objMovnf.nf_totcof += movestAux.mov_vlcof;
                            objMovnf.nf_toticm += movestAux.mov_imp;
                            objMovnf.nf_totpis += movestAux.mov_vlpis;
                            objMovnf.nf_subtri += movestAux.mov_subtri;
                            objMovnf.nf_icmsub += movestAux.mov_icmsub;
                            objMovnf.nf_totipi += movestAux.mov_ipi;
                        }

                        // With emp_tpdesc "N", the discount already sits inside the item values.
                        // The target for the rounding correction below therefore becomes zero.
                        if (objEmpresa.emp_tpdesc == "N") {
                            vldesc = 0;
                        }

                        // Rounding each item can make the summed discount differ from the typed
                        // amount, so the difference is put on the first item only. With vldesc
                        // 10.00 and items summing to 9.99, vldif is 0.01. The first item's
                        // discount grows by 0.01, its value is rebuilt as gross minus discount
                        // plus ST and FCP-ST, and its positive exempt, other, accounting and PIS
                        // amounts lose the cent; any of those at zero or below become zero.
                        if (objMovnf.nf_totdesc != vldesc && tipooperacao != "VS") { // caso seja serviço nao pode por causa do ISS que é calculado pós nota
                            foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                                double vldif = Math.Round(vldesc - objMovnf.nf_totdesc, 2);
                                movestAux.mov_vldesc += vldif;
                                movestAux.mov_valor1 = Math.Round(movestAux.mov_vbruto - movestAux.mov_vldesc, 2);
                                movestAux.mov_isen = movestAux.mov_isen > 0 ? Math.Round(movestAux.mov_isen - vldif, 2) : 0;
                                movestAux.mov_outra = movestAux.mov_outra > 0 ? Math.Round(movestAux.mov_outra - vldif, 2) : 0;
                                movestAux.mov_contab = movestAux.mov_contab > 0 ? Math.Round(movestAux.mov_contab - vldif, 2) : 0;
                                movestAux.mov_vlpis = movestAux.mov_vlpis > 0 ? Math.Round(movestAux.mov_vlpis - vldif, 2) : 0;
                                movestAux.mov_valor1 += movestAux.mov_icmsub + movestAux.mov_vfcpst;
                                break;
                            }
                        }

                        // Totals are cleared and summed again so they include the corrected first
                        // item. This pass also fills nf_baseicmefet, which the first pass does not
                        // touch.
                        objMovnf.nf_totdesc = 0;
                        objMovnf.nf_totnota = 0;
                        objMovnf.nf_totiten = 0;
                        objMovnf.nf_totserv = 0;
                        objMovnf.nf_totcof = 0;
                        objMovnf.nf_toticm = 0;
                        objMovnf.nf_totpis = 0;
                        objMovnf.nf_subtri = 0;
                        objMovnf.nf_icmsub = 0;
                        objMovnf.nf_totipi = 0;
                        objMovnf.nf_baseicm = 0;
                        objMovnf.nf_baseicmefet = 0;
                        foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                            objMovnf.nf_totdesc += movestAux.mov_vldesc;
                            objMovnf.nf_baseicm += movestAux.mov_base;
                            objMovnf.nf_baseicmefet += movestAux.mov_baseefet;
                            if (movestAux.mov_issqn != "S") {
                                objMovnf.nf_totiten += movestAux.mov_valor1;
                            }
                            else {
                                objMovnf.nf_totserv += movestAux.mov_valor1;
                            }
                            objMovnf.nf_totcof += movestAux.mov_vlcof;
                            objMovnf.nf_toticm += movestAux.mov_imp;
                            objMovnf.nf_totpis += movestAux.mov_vlpis;
                            objMovnf.nf_subtri += movestAux.mov_subtri;
                            objMovnf.nf_icmsub += movestAux.mov_icmsub;
                            objMovnf.nf_totipi += movestAux.mov_ipi;

                        }
                        // For goods, the note total is items plus services plus IPI plus freight.
                        // For a service operation, the note total is the services alone.
                        if(tipooperacao != "VS") {
                            objMovnf.nf_totnota = objMovnf.nf_totiten + objMovnf.nf_totserv + objMovnf.nf_totipi + objMovnf.nf_frete;
                        }
                        else {
                            objMovnf.nf_totnota = objMovnf.nf_totserv;
                        }
                    }
                    else {
                        // Surcharge branch: the header totals are cleared for the same reason as
                        // in the discount branch.
                        objMovnf.nf_totdesc = 0;
                        objMovnf.nf_totnota = 0;
                        objMovnf.nf_totiten = 0;
                        objMovnf.nf_totcof = 0;
                        objMovnf.nf_toticm = 0;
                        objMovnf.nf_totpis = 0;
                        objMovnf.nf_subtri = 0;
                        objMovnf.nf_icmsub = 0;
                        objMovnf.nf_totipi = 0;
                        objMovnf.nf_baseicm = 0;

                        foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                            // In the "N" style, the surcharge percentage raises every value field
                            // of the item directly, and nf_totiten accumulates here. mov_acesso is
                            // cleared because no separate surcharge is kept, so 100 at 2 percent
                            // becomes 102.
                            if (objEmpresa.emp_tpdesc == "N") {
                                movestAux.mov_valor += Math.Round(movestAux.mov_valor * vlracj / 100, 2);
                                movestAux.mov_valor1 += Math.Round(movestAux.mov_valor1 * vlracj / 100, 2);
                                movestAux.mov_vbruto += Math.Round(movestAux.mov_vbruto * vlracj / 100, 2);
                                objMovnf.nf_totiten += movestAux.mov_valor1;
                                movestAux.mov_acesso = 0;
                                movestAux.mov_base += Math.Round(movestAux.mov_base * vlracj / 100, 2);
                                movestAux.mov_imp += Math.Round(movestAux.mov_imp * vlracj / 100, 2);
                                movestAux.mov_isen += Math.Round(movestAux.mov_isen * vlracj / 100, 2);
                                movestAux.mov_outra += Math.Round(movestAux.mov_outra * vlracj / 100, 2);
                                movestAux.mov_contab += Math.Round(movestAux.mov_contab * vlracj / 100, 2);
                                movestAux.mov_vlpis += Math.Round(movestAux.mov_vlpis * vlracj / 100, 2);
                                movestAux.mov_subtri += Math.Round(movestAux.mov_subtri * vlracj / 100, 2);
                                movestAux.mov_icmsub += Math.Round(movestAux.mov_icmsub * vlracj / 100, 2);
                                movestAux.mov_vlcof += Math.Round(movestAux.mov_vlcof * vlracj / 100, 2);
                                movestAux.mov_bcpis += Math.Round(movestAux.mov_bcpis * vlracj / 100, 2);
                                movestAux.mov_bccof += Math.Round(movestAux.mov_bccof * vlracj / 100, 2);
                            }
                            else {
                                // entrada 
                                double vlrentrada = Convert.ToDouble(txtEntrada.Text);
                                // With a down payment, the typed percentage is replaced by the
                                // ratio of total paid to sale total, kept to eight decimals.
                                // txtTotPgto 110 against txtTotVenda 100 gives 10 percent. The
                                // ratio is recomputed inside the loop for every item and gives the
                                // same result each time.
                                if (vlrentrada > 0) { // caso a venda seja com entrada
                                    vlracj = Math.Round((Convert.ToDouble(txtTotPgto.Text) / Convert.ToDouble(txtTotVenda.Text) - 1) * 100, 8);
                                }

                                movestAux.mov_valor = movestAux.mov_valor;
                                movestAux.mov_vbruto = movestAux.mov_vbruto;
                                // Otherwise the surcharge is recorded in mov_acesso and added to
                                // nf_acesso. The item value becomes gross plus that amount,
                                // rounded to cents, and every base and tax grows by the same
                                // percentage.
                                movestAux.mov_acesso += Math.Round(movestAux.mov_vbruto * vlracj / 100, 2);
                                objMovnf.nf_acesso += movestAux.mov_acesso;

                                movestAux.mov_valor1 = movestAux.mov_vbruto + Math.Round(movestAux.mov_vbruto * vlracj / 100, 2);
                                movestAux.mov_base = movestAux.mov_base + Math.Round(movestAux.mov_base * vlracj / 100, 2);
                                movestAux.mov_baseefet = movestAux.mov_baseefet + Math.Round(movestAux.mov_baseefet * vlracj / 100, 2);
                                movestAux.mov_imp = movestAux.mov_imp + Math.Round(movestAux.mov_imp * vlracj / 100, 2);
                                movestAux.mov_isen = movestAux.mov_isen + Math.Round(movestAux.mov_isen * vlracj / 100, 2);
                                movestAux.mov_outra = movestAux.mov_outra + Math.Round(movestAux.mov_outra * vlracj / 100, 2);
                                movestAux.mov_contab = movestAux.mov_contab + Math.Round(movestAux.mov_contab * vlracj / 100, 2);
                                movestAux.mov_vlpis = movestAux.mov_vlpis + Math.Round(movestAux.mov_vlpis * vlracj / 100, 2);
                                // As in the discount branch, the ST amounts keep their values for
                                // one emitter value and grow for all others.
                                if (objEmpresa.emp_emissor != "BRIVANO") {
                                    movestAux.mov_subtri = movestAux.mov_subtri + Math.Round(movestAux.mov_subtri * vlracj / 100, 2);
                                    movestAux.mov_icmsub = movestAux.mov_icmsub + Math.Round(movestAux.mov_icmsub * vlracj / 100, 2);
                                }
                                movestAux.mov_vlcof = movestAux.mov_vlcof + Math.Round(movestAux.mov_vlcof * vlracj / 100, 2);
                                movestAux.mov_bcpis = movestAux.mov_bcpis + Math.Round(movestAux.mov_bcpis * vlracj / 100, 2);
                                movestAux.mov_bccof = movestAux.mov_bccof + Math.Round(movestAux.mov_bccof * vlracj / 100, 2);
                                movestAux.mov_ipi = movestAux.mov_ipi + Math.Round(movestAux.mov_ipi * vlracj / 100, 2);

                                movestAux.mov_valor1 += movestAux.mov_icmsub + movestAux.mov_vfcpst;
                            }
                        }

                        // In the "N" style, the surcharge already sits inside the item values, so
                        // the correction target becomes zero.
                        if (objEmpresa.emp_tpdesc == "N") {
                            vlracres = 0;
                        }

                        // As with the discount, the difference between the typed surcharge and the
                        // summed item surcharges is put on the first item. That item's value is
                        // rebuilt from gross plus surcharge, then ST and FCP-ST. With vlracres
                        // 6.00 and items summing to 5.99, vldif is 0.01.
                        if (objMovnf.nf_acesso != vlracres) {
                            foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                                double vldif = Math.Round(vlracres - objMovnf.nf_acesso, 2);
                                movestAux.mov_acesso += vldif;
                                movestAux.mov_valor1 = Math.Round(movestAux.mov_vbruto + movestAux.mov_acesso, 2);
                                movestAux.mov_base = movestAux.mov_base > 0 ? Math.Round(movestAux.mov_base - vldif, 2) : 0;
                                movestAux.mov_baseefet = movestAux.mov_baseefet > 0 ? Math.Round(movestAux.mov_baseefet - vldif, 2) : 0;
                                movestAux.mov_imp = movestAux.mov_imp > 0 ? Math.Round(movestAux.mov_imp - vldif, 2) : 0;
                                movestAux.mov_isen = movestAux.mov_isen > 0 ? Math.Round(movestAux.mov_isen - vldif, 2) : 0;
                                movestAux.mov_outra = movestAux.mov_outra > 0 ? Math.Round(movestAux.mov_outra - vldif, 2) : 0;
                                movestAux.mov_contab = movestAux.mov_contab > 0 ? Math.Round(movestAux.mov_contab - vldif, 2) : 0;
                                movestAux.mov_vlpis = movestAux.mov_vlpis > 0 ? Math.Round(movestAux.mov_vlpis - vldif, 2) : 0;
                                movestAux.mov_valor1 += movestAux.mov_icmsub + movestAux.mov_vfcpst;
                                break;
                            }
                        }

                        // The totals are cleared and summed again. Here every item, services
                        // included, goes to nf_totiten, and nf_acesso is rebuilt from the items
                        // after the correction above.
                        objMovnf.nf_totdesc = 0;
                        objMovnf.nf_totnota = 0;
                        objMovnf.nf_acesso = 0;
                        objMovnf.nf_totiten = 0;
                        objMovnf.nf_totcof = 0;
                        objMovnf.nf_toticm = 0;
                        objMovnf.nf_totpis = 0;
                        objMovnf.nf_subtri = 0;
                        objMovnf.nf_icmsub = 0;
                        objMovnf.nf_totipi = 0;
                        objMovnf.nf_baseicm = 0;
                        objMovnf.nf_baseicmefet = 0;
                        foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                            objMovnf.nf_totdesc += movestAux.mov_vldesc;
                            objMovnf.nf_baseicm += movestAux.mov_base;
                            objMovnf.nf_baseicmefet += movestAux.mov_baseefet;
                            objMovnf.nf_totiten += movestAux.mov_valor1;
                            objMovnf.nf_totcof += movestAux.mov_vlcof;
                            objMovnf.nf_toticm += movestAux.mov_imp;
                            objMovnf.nf_totpis += movestAux.mov_vlpis;
                            objMovnf.nf_subtri += movestAux.mov_subtri;
                            objMovnf.nf_icmsub += movestAux.mov_icmsub;
                            objMovnf.nf_totipi += movestAux.mov_ipi;
                            objMovnf.nf_acesso += movestAux.mov_acesso;
                        }
                        // The note total here is items, services and IPI; freight is not added on
                        // this path.
                        objMovnf.nf_totnota = objMovnf.nf_totiten + objMovnf.nf_totserv + objMovnf.nf_totipi;
                    }
                }

                // calcula a chave da nfe para os tipos de emissão eletrônica
                if (objEmpresa.emp_tpemis == "C" || objEmpresa.emp_tpemis == "E" || objEmpresa.emp_tpemis == "4.00-N" || objEmpresa.emp_tpemis == "4.00NC") {
                    // Service notes, "PR" operations, series "PED" and the non-fiscal path skip
                    // key calculation. For them nf_chavenf is the note number padded to eight
                    // digits, so note 123 gets "00000123". The NFS-e path names its files with
                    // this value and can later parse it back into a number.
                    if (!(tipooperacao == "VS" || tipooperacao == "PR" || objMovnf.nf_serie == "PED" || cpnfiscal == "S")) {
                        string strchave = CL_Movnf.calchavenfe200(objEmpresa, objParticip, moddoc, objMovnf.nf_nota, objMovnf.nf_serie, objMovnf.nf_data);
                        // calchavenfe200 is given the company, participant, model, number, series
                        // and date. Any result of four characters or fewer, or one starting with
                        // "ERRO", is treated as a failure and shown to the user.
                        if (strchave.Length > 4 && strchave.Substring(0, 4) != "ERRO") {
                            objMovnf.nf_chavenf = strchave;
                        }
                        else {
                            MessageBox.Show("Não foi possível gerar a CHAVE da NFe. ERRO: " + strchave, "Erro",
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ret = "ERRO";
                            this.Close();
                            // Close only starts closing the form. The return stops the rest of the
                            // method, so no note is saved without a key.
                            return;
                        }
                    }
                    else {
                        objMovnf.nf_chavenf = objMovnf.nf_nota.ToString("00000000");
                    }
                }

                // The change amount goes on the header here. Further down it is also attached to
                // one payment form, and for NF-e it is passed to the body generator.
                objMovnf.nf_troco = Convert.ToDouble(txtTroco.Text);
                e = "";

                #region integração contábil

                // Entries are created only when both the company and the payment condition enable
                // accounting. The CFOP group record read here decides the entry type through
                // gru_tplct, and a missing group skips accounting with a message.
                if (objEmpresa.emp_intcon == "S" && objCondic.c_impctb == "S") {
                    NG_Grupo ngGrupo = new NG_Grupo();
                    CL_Grupo gru_Codigo = ngGrupo.buscaGrupo(objMovnf.nf_grupo, con);
                    if (gru_Codigo != null) {
                        // Groups whose type is neither "D" nor "O" are handled as regular sales
                        // and purchases. "D" (return) and "O" groups use the branch further down.
                        if (gru_Codigo.gru_tplct != "D" && gru_Codigo.gru_tplct != "O") {
                            // nf_tipo 2 builds a sale: debits for how the sale was paid and one
                            // credit per revenue account. Any other nf_tipo in this branch builds
                            // the purchase-style entries below.
                            if (objMovnf.nf_tipo == 2) {   //deb  //cred
                                List<CL_Movim> objListMovfin = new List<CL_Movim>();

                                double vlrtotnota = objMovnf.nf_totnota;

                                // objMovfinan is the first debit builder. A new one with the same
                                // tipo and document is created after each use in the loops, so
                                // each entry already in the list stays as it was.
                                objMovfinan = new CL_Movim();
                                objMovfinan.mv_tipo = "D";
                                objMovfinan.mv_documento = objMovnf.nf_nota.ToString();
                                // Passa no caso da condição ter duplicata
                                if (objMovnf.nf_dupl > 0) {
                                    // A note with installments debits the customer's receivable
                                    // account for the whole total. Without installments, the
                                    // condition's own debit account is used when it has one;
                                    // otherwise the debit is split by payment form.
                                    objMovfinan.mv_conta = objParticip.p_ctadeb;
                                    objMovfinan.mv_valor = objMovnf.nf_totnota;
                                    objMovfinan.mv_hist1 = "Venda Cfe NFe. " + objMovnf.nf_nota;

                                    objListMovfin.Add(objMovfinan);
                                }
                                else if (objCondic.c_ctadeb != "") {
                                    objMovfinan.mv_conta = objCondic.c_ctadeb;
                                    objMovfinan.mv_valor = objMovnf.nf_totnota;
                                    objMovfinan.mv_hist1 = "Venda Cfe NFe. " + objMovnf.nf_nota;

                                    objListMovfin.Add(objMovfinan);
                                }
                                else {
                                    // Each payment form becomes a debit on its account. For cards
                                    // the brand's debit account comes first, then the form's own
                                    // account, then the company cash account. Debits on the same
                                    // account are merged, so cash payments of 30 and 20 give one
                                    // debit of 50.
                                    foreach (CLASSE.CL_FormaPgto formaPgtoAux in objListPgto) {
                                        objMovfinan.mv_valor = formaPgtoAux.f_vlrtot;
                                        bool blexiste;
                                        // a conta dos cartões fica no cadastro da bandeira
                                        if (formaPgtoAux.bandeira == null) {
                                            if (formaPgtoAux.f_ctadeb != "") {
                                                objMovfinan.mv_conta = formaPgtoAux.f_ctadeb;
                                            }
                                            
                                            else {
                                                objMovfinan.mv_conta = objEmpresa.timporta.t_ctacxa;
                                            }
                                        }
                                        else {
                                            if (formaPgtoAux.bandeira.b_ctadeb != "") {
                                                objMovfinan.mv_conta = formaPgtoAux.bandeira.b_ctadeb;
                                            }
                                            else if (formaPgtoAux.f_ctadeb != "") {
                                                objMovfinan.mv_conta = formaPgtoAux.f_ctadeb;
                                            }
                                            else {
                                                objMovfinan.mv_conta = objEmpresa.timporta.t_ctacxa;
                                            }
                                        }
                                        blexiste = false;
                                        foreach (CLASSE.CL_Movim objmovimAux in objListMovfin) {
                                            if (objMovfinan.mv_conta == objmovimAux.mv_conta) {
                                                objmovimAux.mv_valor += objMovfinan.mv_valor;
                                                blexiste = true;
                                                break;
                                            }
                                        }
                                        if (!blexiste) {
                                            objListMovfin.Add(objMovfinan);
                                        }
                                        // The previous builder may now be in objListMovfin, so a
                                        // new one is made before the next payment form. Reusing it
                                        // would change an entry already listed.
                                        objMovfinan = new CL_Movim();
                                        objMovfinan.mv_tipo = "D";
                                        objMovfinan.mv_documento = objMovnf.nf_nota.ToString();
                                    }

                                    // lança a taxa nas contas a nível de configuração de bandeiras
                                    foreach (CLASSE.CL_FormaPgto formaPgtoAux in objListPgto) {
                                        if (formaPgtoAux.bandeira != null) {
                                            if (formaPgtoAux.bandeira.b_ctacre != "") {
                                                objMovfinan.mv_valor = Math.Round(formaPgtoAux.f_vlrtot * (formaPgtoAux.bandeira.b_taxa / 100), 2);
                                                objMovfinan.mv_conta = formaPgtoAux.bandeira.b_ctacre;
                                                objMovfinan.mv_documento = objMovnf.nf_nota.ToString();
                                                objMovfinan.mv_hist1 = "Taxa Cartão";

                                                bool blexiste;
                                                blexiste = false;
                                                foreach (CLASSE.CL_Movim objmovimAux in objListMovfin) {
                                                    if (objMovfinan.mv_conta == objmovimAux.mv_conta) {
                                                        objmovimAux.mv_valor += objMovfinan.mv_valor;
                                                        blexiste = true;
                                                        break;
                                                    }
                                                }
                                                if (!blexiste) {
                                                    objListMovfin.Add(objMovfinan);
                                                }
                                                objMovfinan = new CL_Movim();
                                                objMovfinan.mv_tipo = "D";
                                                objMovfinan.mv_documento = objMovnf.nf_nota.ToString();
                                            }
                                        }
                                    }
                                }
                                // strPed collects the distinct order numbers of the items as
                                // "Pedido: 12, 15, ". The Contains test on the number followed by
                                // a comma stops an order from being listed twice.
                                string strPed = "Pedido: ";
                                foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                                    if (movestAux.mov_pedido > 0 && !strPed.Contains(movestAux.mov_pedido + ",")) {
                                        strPed = strPed + movestAux.mov_pedido + ", ";
                                    }
                                }

                                List<CLASSE.CL_Movim> objAux = new List<CLASSE.CL_Movim>();
                                // nf_lclvct comes from NG_Movim and is stamped on every entry of
                                // this note. The later UPDATEs that link entries to the note id
                                // filter on it.
                                objMovnf.nf_lclvct = NG_Movim.buscaCodLclvcto(con);
                                // The trailing ", " is removed and the text is split into
                                // 60-character history lines. Up to 60 characters fit in hist2, up
                                // to 120 spill into hist3, and up to 180 into hist4. A
                                // 75-character list gives 60 characters in hist2 and 15 in hist3.
                                if (strPed != "Pedido: ") {
                                    strPed = strPed.Substring(0, strPed.Length - 2);
                                    if (strPed.Length <= 60) {
                                        objMovfinan.mv_hist2 = strPed;
                                    }
                                    else if (strPed.Length >= 60 && strPed.Length <= 120) {
                                        objMovfinan.mv_hist2 = strPed.Substring(0, 60);
                                        objMovfinan.mv_hist3 = strPed.Substring(60);
                                    }
                                    else if (strPed.Length >= 120 && strPed.Length <= 180) {
                                        objMovfinan.mv_hist2 = strPed.Substring(0, 60);
                                        objMovfinan.mv_hist3 = strPed.Substring(60, 60);
                                        objMovfinan.mv_hist4 = strPed.Substring(120);
                                    }
                                }

                                if (objEmpresa.emp_emissor != "EXCLUSIVE") { // aqui no exclusive a parcela tbm vai para o caminhão, nao deixar lançar o total
                                    foreach (CLASSE.CL_Movim objmovim in objListMovfin) {
                                        objAux.Add(new CL_Movim {
                                            mv_tipo = "D",
                                            mv_altera = "N",
                                            mv_clicod = objMovnf.nf_clicod,
                                            mv_conta = objmovim.mv_conta,
                                            mv_data = objMovnf.nf_data.ToShortDateString(),
                                            mv_dpto = objMovfinan.mv_dpto,
                                            mv_documento = objMovfinan.mv_documento,
                                            mv_valor = objmovim.mv_valor,
                                            mv_arquiva = objEmpctb.emp_arquiv,
                                            mv_dalbetor = objDalbetor.u_email,
                                            mv_usuario = objDalbetor.u_codigo,
                                            mv_movdig = DateTime.Now,
                                            mv_serie = objMovnf.nf_serie,
                                            mv_nota = objMovnf.nf_nota,
                                            mv_lclvct = objMovnf.nf_lclvct,
                                            mv_hist1 = "Venda Cfe NFe. " + objMovnf.nf_nota,
                                            mv_hist2 = objMovfinan.mv_hist2,
                                            mv_hist3 = objMovfinan.mv_hist3,
                                            mv_hist4 = objMovfinan.mv_hist4
                                        });
                                    }
                                }

                                CL_Movim objMovfinan1 = null;
                                // Each item becomes a credit worth its value plus freight,
                                // surcharge, insurance and IPI. Its contra account is
                                // objMovfinan's account, and its department comes from the
                                // cost-center combo.
                                foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                                    objMovfinan1 = new CL_Movim();
                                    objMovfinan1.mv_tipo = "C";
                                    objMovfinan1.mv_data = objMovnf.nf_data.ToShortDateString();
                                    objMovfinan1.mv_valor = movestAux.mov_valor1 + movestAux.mov_frete + movestAux.mov_acesso + movestAux.mov_seguro + movestAux.mov_ipi;
                                    objMovfinan1.mv_ccontra = objMovfinan.mv_conta;
                                    objMovfinan1.mv_altera = "N";
                                    objMovfinan1.mv_arquiva = objEmpctb.emp_arquiv;
                                    objMovfinan1.mv_dalbetor = objDalbetor.u_email;
                                    objMovfinan1.mv_usuario = objDalbetor.u_codigo;
                                    objMovfinan1.mv_movdig = DateTime.Now;
                                    objMovfinan1.mv_serie = objMovnf.nf_serie;
                                    objMovfinan1.mv_nota = objMovnf.nf_nota;
                                    objMovfinan1.mv_dpto = Convert.ToInt32(cmbCentro.SelectedValue);
                                    objMovfinan1.mv_lclvct = objMovnf.nf_lclvct;
                                    objMovfinan1.mv_hist1 = "Venda Cfe NFe: " + objMovnf.nf_nota;
                                    objMovfinan1.mv_documento = objMovnf.nf_nota.ToString();

                                    if (strPed != "Pedido: ") {
                                        strPed = strPed.Substring(0, strPed.Length);
                                        if (strPed.Length <= 60) {
                                            objMovfinan1.mv_hist2 = strPed;
                                        }
                                        else if (strPed.Length >= 60 && strPed.Length <= 120) {
                                            objMovfinan1.mv_hist2 = strPed.Substring(0, 60);
                                            objMovfinan1.mv_hist3 = strPed.Substring(60);
                                        }
                                        else if (strPed.Length >= 120 && strPed.Length <= 180) {
                                            objMovfinan1.mv_hist2 = strPed.Substring(0, 60);
                                            objMovfinan1.mv_hist3 = strPed.Substring(60, 60);
                                            objMovfinan1.mv_hist4 = strPed.Substring(120);
                                        }
                                    }

                                    // The revenue account is chosen in order: the product's credit
                                    // account, then its composition's sales account, then the
                                    // company's cash-sale account when the note has no
                                    // installments, or its term-sale account when it does.
                                    if (movestAux.est.est_ctaCre != "") {
                                        objMovfinan1.mv_conta = movestAux.est.est_ctaCre;
                                    }
                                    else if (movestAux.est.composic.com_vda != "") {
                                        objMovfinan1.mv_conta = movestAux.est.composic.com_vda;
                                    }
                                    else {
                                        if (objMovnf.nf_dupl == 0) {
                                            objMovfinan1.mv_conta = objEmpresa.timporta.t_vdaav;
                                        }
                                        else {
                                            objMovfinan1.mv_conta = objEmpresa.timporta.t_venda;

                                        }
                                    }

                                    // The chosen account is also written on the item, so the stock
                                    // movement saved by gravaNF records which revenue account it
                                    // used.
                                    movestAux.mov_conta = objMovfinan1.mv_conta;
                                    bool blexiste = false;
                                    // A credit whose account already appears in objAux is added to
                                    // every matching entry instead of being listed again. Since
                                    // accounts are merged as they arrive, there is normally a
                                    // single match.
                                    foreach (CLASSE.CL_Movim objmovimAux in objAux) {
                                        if (objMovfinan1.mv_conta == objmovimAux.mv_conta) {
                                            objmovimAux.mv_valor += objMovfinan1.mv_valor;
                                            blexiste = true;
                                        }
                                    }
                                    if (!blexiste) {
                                        objAux.Add(objMovfinan1);
                                    }
                                }
                              
                                // A second card-fee pass writes credits on the brand's debit
                                // account, again rounded to cents. Here merging also requires the
                                // same tipo, so a debit and a credit on one account stay as
                                // separate entries.
                                foreach (CLASSE.CL_FormaPgto formaPgtoAux in objListPgto) {
                                    if (formaPgtoAux.bandeira != null) {
                                        if (formaPgtoAux.bandeira.b_ctadeb != "") {
                                            objMovfinan1 = new CL_Movim();
                                            objMovfinan1.mv_tipo = "C";
                                            objMovfinan1.mv_data = objMovnf.nf_data.ToShortDateString();
                                            objMovfinan1.mv_altera = "N";
                                            objMovfinan1.mv_arquiva = objEmpctb.emp_arquiv;
                                            objMovfinan1.mv_dalbetor = objDalbetor.u_email;
                                            objMovfinan1.mv_usuario = objDalbetor.u_codigo;
                                            objMovfinan1.mv_movdig = DateTime.Now;
                                            objMovfinan1.mv_serie = objMovnf.nf_serie;
                                            objMovfinan1.mv_nota = objMovnf.nf_nota;
                                            objMovfinan1.mv_dpto = Convert.ToInt32(cmbCentro.SelectedValue);
                                            objMovfinan1.mv_lclvct = objMovnf.nf_lclvct;
                                            objMovfinan1.mv_documento = objMovnf.nf_nota.ToString();

                                            objMovfinan1.mv_valor = Math.Round(formaPgtoAux.f_vlrtot * (formaPgtoAux.bandeira.b_taxa / 100), 2);
                                            objMovfinan1.mv_conta = formaPgtoAux.bandeira.b_ctadeb;
                                            objMovfinan1.mv_hist1 = "Taxa Cartão";
                                            bool blexiste;
                                            blexiste = false;

                                            foreach (CLASSE.CL_Movim objmovimAux in objAux) {
                                                if (objMovfinan1.mv_conta == objmovimAux.mv_conta && objMovfinan1.mv_tipo == objmovimAux.mv_tipo) {
                                                    objmovimAux.mv_valor += objMovfinan1.mv_valor;
                                                    blexiste = true;
                                                    break;
                                                }
                                            }
                                            if (!blexiste) {
                                                objAux.Add(objMovfinan1);
                                            }
                                        }
                                    }
                                }
                                // For one emitter value with installments, a debit per installment
                                // is written to the customer's account with mv_caddup "S", its due
                                // date, and a history of "-", the installment number, ". Vcto: "
                                // and the due date. The NF-e path later matches that exact text to
                                // fill mv_duprecid. Each write failure only shows a message.
                                if(objEmpresa.emp_emissor == "EXCLUSIVE" && objMovnf.nf_dupl >0){
                                    foreach (CLASSE.CL_Duprec duprec in objListDuprec) {
                                        CL_Movim objde = new CL_Movim();

                                        objde.mv_caddup = "S";                                        
                                        objde.mv_data = duprec.dup_emis.ToShortDateString();
                                        objde.mv_documento = objMovnf.nf_nota.ToString();
                                        objde.mv_dpto = Convert.ToInt32(cmbCentro.SelectedValue);
                                        objde.mv_clicod = objMovnf.nf_clicod;
                                        objde.mv_cnpj = objMovnf.particip.p_cgc;
                                        objde.mv_conta = objMovnf.particip.p_ctadeb;
                                        objde.mv_hist1 = objMovfinan.mv_hist1;
                                        objde.mv_hist2 = "-" + duprec.dup_parc + ". Vcto: " + duprec.dup_vcto.ToShortDateString();
                                        objde.mv_hist3 = objMovfinan.mv_hist2;
                                        objde.mv_hist4 = objMovfinan.mv_hist3;
                                        objde.mv_lclvct = objMovnf.nf_lclvct;
                                        objde.mv_movdig = DateTime.Now;
                                        objde.mv_nota = objMovnf.nf_nota;
                                        objde.mv_serie = objMovnf.nf_serie;
                                        objde.mv_tipo = objMovfinan.mv_tipo;
                                        objde.mv_dalbetor = objDalbetor.u_email;
                                        objde.mv_usuario = objDalbetor.u_codigo;
                                        objde.mv_valor = duprec.dup_valor;
                                        objde.mv_vcto = duprec.dup_vcto;
                                                                            
                                        // grava lancamentos contabeis
                                        string strretorno1 = NG_Movim.gravaLcto(objde, null, objDalbetor.u_email, 0, con);
                                        if (strretorno1 != "OK") {
                                            MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + strretorno1, "Erro",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    foreach (CLASSE.CL_Movim objmovim in objAux) {
                                        string strretorno1 = NG_Movim.gravaLcto(objmovim, null, objDalbetor.u_email, 0, con);
                                        if (strretorno1 != "OK") {
                                            MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + strretorno1, "Erro",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }else{
                                    // On every other path, the first debit is written alone. The
                                    // remaining entries are written only if it succeeded, so a
                                    // failed first write leaves the note with no entries while
                                    // processing continues.
                                    string strretorno = NG_Movim.gravaLcto(objMovfinan, null, objDalbetor.u_email, 0, con);

                                    if (strretorno != "OK") {
                                        MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + strretorno, "Erro",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else {
                                        // grava lancamentos contabeis
                                        foreach (CLASSE.CL_Movim objmovim in objAux) {
                                            strretorno = NG_Movim.gravaLcto(objmovim, null, objDalbetor.u_email, 0, con);
                                            if (strretorno != "OK") {
                                                MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + strretorno, "Erro",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }                                    
                                }
                            }
                            else {
                                // Purchase entries: one credit for the note total on the company
                                // cash account, and one debit per item. Each item debit uses the
                                // product's debit account, then its composition's purchase
                                // account, then the company purchase account, and debits on the
                                // same account are merged.
                                List<CLASSE.CL_Movim> objAux = new List<CLASSE.CL_Movim>();
                                objMovnf.nf_lclvct = NG_Movim.buscaCodLclvcto(con);
                                
                                objMovfinan = new CL_Movim();
                                objMovfinan.mv_tipo = "C";
                                
                                objMovfinan.mv_data = objMovnf.nf_data.ToShortDateString();
                                objMovfinan.mv_valor = objMovnf.nf_totnota;
                                objMovfinan.mv_ccontra = "";
                                objMovfinan.mv_altera = "N";
                                objMovfinan.mv_arquiva = objEmpctb.emp_arquiv;
                                objMovfinan.mv_dalbetor = objDalbetor.u_email;
                                objMovfinan.mv_usuario = objDalbetor.u_codigo;
                                objMovfinan.mv_movdig = DateTime.Now;
                                objMovfinan.mv_serie = objMovnf.nf_serie;
                                objMovfinan.mv_nota = objMovnf.nf_nota;
                                objMovfinan.mv_dpto = Convert.ToInt32(cmbCentro.SelectedValue);
                                objMovfinan.mv_lclvct = objMovnf.nf_lclvct;
                                objMovfinan.mv_hist1 = "Compra Cfe NF: " + objMovnf.nf_nota;
                                objMovfinan.mv_conta = objEmpresa.timporta.t_ctacxa;
                                objMovfinan.mv_documento = objMovnf.nf_nota.ToString();
                                string strPed = "Pedido: ";
                                foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                                    if (movestAux.mov_pedido > 0 && !strPed.Contains(movestAux.mov_pedido + ",")) {
                                        strPed = strPed + movestAux.mov_pedido + ", ";
                                    }
                                    objMovdup = new CL_Movim();
                                    objMovdup.mv_tipo = "D";
                                    objMovdup.mv_data = objMovnf.nf_data.ToShortDateString();
                                    objMovdup.mv_valor = movestAux.mov_valor1 + movestAux.mov_frete + movestAux.mov_acesso + movestAux.mov_seguro + movestAux.mov_ipi;
                                    objMovdup.mv_ccontra = objMovfinan.mv_conta;
                                    objMovdup.mv_altera = "N";
                                    objMovdup.mv_arquiva = objEmpctb.emp_arquiv;
                                    objMovdup.mv_dalbetor = objDalbetor.u_email;
                                    objMovdup.mv_usuario = objDalbetor.u_codigo;
                                    objMovdup.mv_movdig = DateTime.Now;
                                    objMovdup.mv_serie = objMovnf.nf_serie;
                                    objMovdup.mv_nota = objMovnf.nf_nota;
                                    objMovdup.mv_dpto = Convert.ToInt32(cmbCentro.SelectedValue);
                                    objMovdup.mv_lclvct = objMovnf.nf_lclvct;
                                    objMovdup.mv_hist1 = "Compra Cfe NF: " + objMovnf.nf_nota;
                                    objMovdup.mv_documento = objMovnf.nf_nota.ToString();

                                    if (movestAux.est.est_ctaDeb != "") {
                                        objMovdup.mv_conta = movestAux.est.est_ctaDeb;
                                    }
                                    else if (movestAux.est.composic.com_cpa != "") {
                                        objMovdup.mv_conta = movestAux.est.composic.com_cpa;
                                    }
                                    else {
                                        objMovdup.mv_conta = objEmpresa.timporta.t_compra;
                                    }

                                    movestAux.mov_conta = objMovdup.mv_conta;
                                    bool blexiste = false;
                                    foreach (CLASSE.CL_Movim objmovimAux in objAux) {
                                        if (objMovdup.mv_conta == objmovimAux.mv_conta) {
                                            objmovimAux.mv_valor += objMovdup.mv_valor;
                                            blexiste = true;
                                        }
                                    }
                                    if (!blexiste) {
                                        objAux.Add(objMovdup);
                                    }

                                }

                                if (strPed != "Pedido: ") {
                                    strPed = strPed.Substring(0, strPed.Length - 2);
                                    if (strPed.Length <= 60) {
                                        objMovdup.mv_hist2 = strPed;
                                    }
                                    else if (strPed.Length >= 60 && strPed.Length <= 120) {
                                        objMovdup.mv_hist2 = strPed.Substring(0, 60);
                                        objMovdup.mv_hist3 = strPed.Substring(60);
                                    }
                                    else if (strPed.Length >= 120 && strPed.Length <= 180) {
                                        objMovdup.mv_hist2 = strPed.Substring(0, 60);
                                        objMovdup.mv_hist3 = strPed.Substring(60, 60);
                                        objMovdup.mv_hist4 = strPed.Substring(120);
                                    }
                                }

                                // The write order matches the sale: the cash credit first, then
                                // the merged item debits only if it succeeded. A failed write
                                // shows the gravaLcto text and processing continues.
                                string strretorno = NG_Movim.gravaLcto(objMovfinan, null, objDalbetor.u_email, 0, con);

                                if (strretorno != "OK") {
                                    MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + strretorno, "Erro",
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else {
                                    foreach (CLASSE.CL_Movim objmovim in objAux) {
                                        strretorno = NG_Movim.gravaLcto(objmovim, null, objDalbetor.u_email, 0, con);

                                        if (strretorno != "OK") {
                                            MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + strretorno, "Erro",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            string strHist = "";
                            // Return groups use "Devolução Cfe NF" as history, and "O" groups use
                            // "Cfe NF"; both texts carry the note number.
                            if (gru_Codigo.gru_tplct == "D") {
                                strHist = "Devolução Cfe NF: " + objMovnf.nf_nota;
                            }
                            else {
                                strHist = "Cfe NF: " + objMovnf.nf_nota;
                            }
                            // For nf_tipo 1, the customer's advance account is credited the full
                            // note total. Each item debits its composition's sales-return account,
                            // then the condition's debit account, then the company default. Debits
                            // are merged by account and written after the credit succeeds.
                            if (objMovnf.nf_tipo == 1) {
                                List<CLASSE.CL_Movim> objAux = new List<CLASSE.CL_Movim>();
                                objMovnf.nf_lclvct = NG_Movim.buscaCodLclvcto(con);
                                
                                objMovfinan = new CL_Movim();
                                objMovfinan.mv_tipo = "C";
                                
                                objMovfinan.mv_data = objMovnf.nf_data.ToShortDateString();
                                objMovfinan.mv_valor = objMovnf.nf_totnota;
                                objMovfinan.mv_ccontra = "";
                                objMovfinan.mv_altera = "N";
                                objMovfinan.mv_arquiva = objEmpctb.emp_arquiv;
                                objMovfinan.mv_dalbetor = objDalbetor.u_email;
                                objMovfinan.mv_usuario = objDalbetor.u_codigo;
                                objMovfinan.mv_movdig = DateTime.Now;
                                objMovfinan.mv_serie = objMovnf.nf_serie;
                                objMovfinan.mv_nota = objMovnf.nf_nota;
                                objMovfinan.mv_dpto = Convert.ToInt32(cmbCentro.SelectedValue);
                                objMovfinan.mv_lclvct = objMovnf.nf_lclvct;
                                objMovfinan.mv_hist1 = strHist;
                                objMovfinan.mv_documento = objMovnf.nf_nota.ToString();
                                objMovfinan.mv_conta = objParticip.p_ctaadia;
                                foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                                    objMovdup = new CL_Movim();
                                    objMovdup.mv_tipo = "D";
                                    objMovdup.mv_data = objMovnf.nf_data.ToShortDateString();
                                    objMovdup.mv_valor = movestAux.mov_valor1 + movestAux.mov_frete + movestAux.mov_acesso + movestAux.mov_seguro + movestAux.mov_ipi;
                                    objMovdup.mv_ccontra = objMovfinan.mv_conta;
                                    objMovdup.mv_altera = "N";
                                    objMovdup.mv_arquiva = objEmpctb.emp_arquiv;
                                    objMovdup.mv_dalbetor = objDalbetor.u_email;
                                    objMovdup.mv_usuario = objDalbetor.u_codigo;
                                    objMovdup.mv_movdig = DateTime.Now;
                                    objMovdup.mv_serie = objMovnf.nf_serie;
                                    objMovdup.mv_nota = objMovnf.nf_nota;
                                    objMovdup.mv_dpto = Convert.ToInt32(cmbCentro.SelectedValue);
                                    objMovdup.mv_lclvct = objMovnf.nf_lclvct;
                                    objMovdup.mv_hist1 = strHist;
                                    objMovdup.mv_documento = objMovnf.nf_nota.ToString();

                                    if (movestAux.est.composic.com_devvda != "") {
                                        objMovdup.mv_conta = movestAux.est.composic.com_devvda;
                                    }
                                    else if (objCondic.c_ctadeb != "") {
                                        objMovdup.mv_conta = objCondic.c_ctadeb;
                                    }
                                    else {
                                        objMovdup.mv_conta = objEmpresa.timporta.t_devvda;
                                    }

                                    movestAux.mov_conta = objMovdup.mv_conta;
                                    bool blexiste = false;
                                    foreach (CLASSE.CL_Movim objmovimAux in objAux) {
                                        if (objMovdup.mv_conta == objmovimAux.mv_conta) {
                                            objmovimAux.mv_valor += objMovdup.mv_valor;
                                            blexiste = true;
                                        }
                                    }
                                    if (!blexiste) {
                                        // Lança débito na Conta de Devolução
                                        objAux.Add(objMovdup);
                                    }
                                }
                                //Lança crédito na conta do cliente
                                string strretorno = NG_Movim.gravaLcto(objMovfinan, null, objDalbetor.u_email, 0, con);

                                if (strretorno != "OK") {
                                    MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + strretorno, "Erro",
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else {
                                    foreach (CLASSE.CL_Movim objmovim in objAux) {
                                        strretorno = NG_Movim.gravaLcto(objmovim, null, objDalbetor.u_email, 0, con);
                                        if (strretorno != "OK") {
                                            MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + strretorno, "Erro",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                            else {
                                // For other nf_tipo values, one debit of the note total is paired
                                // with item credits. The debit account depends on whether this is
                                // a return, and the order list goes into its history.
                                string strPed = "Pedido: ";
                                foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                                    if (movestAux.mov_pedido > 0 && !strPed.Contains(movestAux.mov_pedido + ",")) {
                                        strPed = strPed + movestAux.mov_pedido + ", ";
                                    }
                                }

                                List<CLASSE.CL_Movim> objAux = new List<CLASSE.CL_Movim>();
                                objMovnf.nf_lclvct = NG_Movim.buscaCodLclvcto(con);
                                
                                objMovfinan = new CL_Movim();
                                objMovfinan.mv_tipo = "D";
                                
                                objMovfinan.mv_data = objMovnf.nf_data.ToShortDateString();
                                // caso a nota referenciada tenha duplicata, joga devolução no cliente, senão no caixa
                                if (gru_Codigo.gru_tplct == "D") {
                                    // The first referenced note decides the account: if it had
                                    // installments, the return is charged to the customer's
                                    // receivable, otherwise to cash. ElementAt(0) throws on an
                                    // empty notaref, which ends in the outer catch.
                                    CL_Movnf objmovNfRef = objMovnf.notaref.ElementAt(0);
                                    if (objmovNfRef.nf_dupl > 0) {
                                        objMovfinan.mv_conta = objParticip.p_ctadeb;
                                    }
                                    else {
                                        objMovfinan.mv_conta = objEmpresa.timporta.t_ctacxa;
                                    }
                                    objMovfinan.mv_hist1 = "Devolução Cfe NFe. " + objMovnf.nf_nota;
                                }
                                else {
                                    objMovfinan.mv_conta = objEmpresa.timporta.t_ctacxa;
                                    objMovfinan.mv_hist1 = "Cfe NFe. " + objMovnf.nf_nota;

                                    // For one emitter value, a note that already has installments
                                    // debits the customer's account instead of cash.
                                    if (objEmpresa.emp_emissor == "EXCLUSIVE" && objListDuprec != null && objListDuprec.Count > 0) {
                                        objMovfinan.mv_conta = objParticip.p_ctadeb;
                                    }
                                }
                                objMovfinan.mv_valor = objMovnf.nf_totnota;
                                objMovfinan.mv_ccontra = "";
                                objMovfinan.mv_altera = "N";
                                objMovfinan.mv_arquiva = objEmpctb.emp_arquiv;
                                objMovfinan.mv_dalbetor = objDalbetor.u_email;
                                objMovfinan.mv_usuario = objDalbetor.u_codigo;
                                objMovfinan.mv_movdig = DateTime.Now;
                                objMovfinan.mv_serie = objMovnf.nf_serie;
                                objMovfinan.mv_nota = objMovnf.nf_nota;
                                objMovfinan.mv_dpto = Convert.ToInt32(cmbCentro.SelectedValue);
                                objMovfinan.mv_lclvct = objMovnf.nf_lclvct;
                                objMovfinan.mv_documento = objMovnf.nf_nota.ToString();
                                if (strPed != "Pedido: ") {
                                    strPed = strPed.Substring(0, strPed.Length - 2);
                                    if (strPed.Length <= 60) {
                                        objMovfinan.mv_hist2 = strPed;
                                    }
                                    else if (strPed.Length >= 60 && strPed.Length <= 120) {
                                        objMovfinan.mv_hist2 = strPed.Substring(0, 60);
                                        objMovfinan.mv_hist3 = strPed.Substring(60);
                                    }
                                    else if (strPed.Length >= 120 && strPed.Length <= 180) {
                                        objMovfinan.mv_hist2 = strPed.Substring(0, 60);
                                        objMovfinan.mv_hist3 = strPed.Substring(60, 60);
                                        objMovfinan.mv_hist4 = strPed.Substring(120);
                                    }
                                }
                                foreach (CLASSE.CL_Movest movestAux in objListMovest) {
                                    objMovdup = new CL_Movim();
                                    objMovdup.mv_tipo = "C";
                                    objMovdup.mv_data = objMovnf.nf_data.ToShortDateString();
                                    objMovdup.mv_valor = movestAux.mov_valor1 + movestAux.mov_frete + movestAux.mov_acesso + movestAux.mov_seguro + movestAux.mov_ipi;
                                    objMovdup.mv_ccontra = objMovfinan.mv_conta;
                                    objMovdup.mv_altera = "N";
                                    objMovdup.mv_arquiva = objEmpctb.emp_arquiv;
                                    objMovdup.mv_dalbetor = objDalbetor.u_email;
                                    objMovdup.mv_usuario = objDalbetor.u_codigo;
                                    objMovdup.mv_movdig = DateTime.Now;
                                    objMovdup.mv_serie = objMovnf.nf_serie;
                                    objMovdup.mv_nota = objMovnf.nf_nota;
                                    objMovdup.mv_dpto = Convert.ToInt32(cmbCentro.SelectedValue);
                                    objMovdup.mv_lclvct = objMovnf.nf_lclvct;
                                    objMovdup.mv_hist1 = objMovfinan.mv_hist1;
                                    objMovdup.mv_documento = objMovnf.nf_nota.ToString();
                                    // Return groups credit the composition's purchase-return
                                    // account, then the condition's credit account, then the
                                    // company default. "O" groups use the same revenue-account
                                    // chain as sales, including the cash-sale or term-sale choice.
                                    if (gru_Codigo.gru_tplct == "D") {
                                        if (movestAux.est.composic.com_devcpa != "") {
                                            objMovdup.mv_conta = movestAux.est.composic.com_devcpa;
                                        }
                                        else if (objCondic.c_ctacre != "") {
                                            objMovdup.mv_conta = objCondic.c_ctacre;
                                        }
                                        else {
                                            objMovdup.mv_conta = objEmpresa.timporta.t_devcpa;
                                        }
                                    }
                                    else {
                                        if (movestAux.est.est_ctaCre != "") {
                                            objMovdup.mv_conta = movestAux.est.est_ctaCre;
                                        }
                                        else if (movestAux.est.composic.com_vda != "") {
                                            objMovdup.mv_conta = movestAux.est.composic.com_vda;
                                        }
                                        else if (objMovnf.nf_dupl == 0) {
                                            objMovdup.mv_conta = objEmpresa.timporta.t_vdaav;
                                        }
                                        else {
                                            objMovdup.mv_conta = objEmpresa.timporta.t_venda;
                                        }
                                    }

                                    movestAux.mov_conta = objMovdup.mv_conta;
                                    bool blexiste = false;
                                    foreach (CLASSE.CL_Movim objmovimAux in objAux) {
                                        if (objMovdup.mv_conta == objmovimAux.mv_conta) {
                                            objmovimAux.mv_valor += objMovdup.mv_valor;
                                            blexiste = true;
                                        }
                                    }
                                    if (!blexiste) {
                                        objAux.Add(objMovdup);
                                    }
                                }

                                // grava lancamentos contabeis
                                string strretorno = NG_Movim.gravaLcto(objMovfinan, null, objDalbetor.u_email, 0, con);

                                if (strretorno != "OK") {
                                    MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + strretorno, "Erro",
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else {
                                    foreach (CLASSE.CL_Movim objmovim in objAux) {
                                        strretorno = NG_Movim.gravaLcto(objmovim, null, objDalbetor.u_email, 0, con);

                                        if (strretorno != "OK") {
                                            MessageBox.Show("Não foi possível gravar os lançamentos na contabilidade. Erro: " + strretorno, "Erro",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else {
                        // Without the CFOP group, no entries are produced. The note is still saved
                        // and sent after this message.
                        MessageBox.Show("Não foi possível buscar os dados da cfop para integrar à contabilidade", "Erro",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // crédito do cliente
                objcredito = null;
                // When the condition generates credit, a credit record for the full note total is
                // built. It goes to the customer's advance account, is due on the note date and is
                // labeled with the note number and series. gravaNF stores it together with the
                // note.
                if (objCondic.c_geracred == "S") {
                    objcredito = new CL_MovCreditos();
                    objcredito.cr_ccusto = objMovnf.nf_ccusto;
                    objcredito.cr_clicod = objMovnf.nf_clicod;
                    objcredito.cr_ctacre = objMovnf.particip.p_ctaadia;
                    objcredito.cr_data = objMovnf.nf_data;
                    objcredito.cr_dtmov = DateTime.Now;
                    objcredito.cr_histori = "Ref Nfe: " + objMovnf.nf_nota + " Série: " + objMovnf.nf_serie;
                    objcredito.cr_nota = Convert.ToInt32(objMovnf.nf_nota);
                    objcredito.cr_serie = objMovnf.nf_serie;
                    objcredito.cr_tipo = "C";
                    objcredito.cr_valor = objMovnf.nf_totnota;
                    objcredito.cr_vcto = objMovnf.nf_data;
                }

                troco = Convert.ToDouble(txtTroco.Text);
                // The change is attached to the first payment form whose SEFAZ code is 1, 5 or 99,
                // and to no other form. Without such a form it appears only on the header.
                if (troco > 0) {
                    foreach (CLASSE.CL_FormaPgto formaPgtoAux in objListPgto) {
                        if (formaPgtoAux.f_codsefaz == 1 || formaPgtoAux.f_codsefaz == 5 || formaPgtoAux.f_codsefaz == 99) {
                            formaPgtoAux.p_vlrtroco = troco;
                            break;
                        }
                    }
                }
                #endregion

                // For one emitter value whose condition moves stock, each item of product type "I"
                // adds stock moves with series "FAB". The first is an entry (mov_tipo 1) of the
                // finished product at its unit cost, followed by an exit (mov_tipo 2) for each raw
                // material in its product sheet.
                List<CL_Movest> listFabricacao = new List<CL_Movest>();
                if (objEmpresa.emp_emissor == "ELROLIX" && objCondic.c_movest == "S") {
                    foreach (CLASSE.CL_Movest movest in objListMovest) {
                        if (movest.est_tpprod == "I") {
                            NG_IndFProduto ngIndFProduto = new NG_IndFProduto();
                            List<CLASSE.CL_IndFProduto> lstIndFProduto = null;
                            lstIndFProduto = ngIndFProduto.buscarfichaproduto(movest.est_cod, con, 0);
                            if (lstIndFProduto != null) {
                                // entrada do item fabricado
                                listFabricacao.Add(new CL_Movest {
                                    est_cod = movest.est_cod,
                                    mov_tipo = 1,
                                    mov_qtdade = movest.mov_qtdade,
                                    mov_data = movest.mov_data,
                                    mov_valor = movest.mov_vcussd,
                                    est_tpprod = movest.est_tpprod,
                                    est_ngrupo = movest.est_ngrupo,
                                    est_nsgrup = movest.est_nsgrup,
                                    est_nome = movest.est_nome,
                                    mov_valor1 = movest.mov_qtdade * movest.mov_vcussd,
                                    mov_nfisc = movest.mov_nfisc,
                                    mov_serie = "FAB",
                                    mov_ntoper = "1949",
                                    mov_vcussd = movest.mov_vcussd,
                                    est_unid = movest.est_unid,
                                    mov_fornec = movest.mov_fornec,
                                    mov_vbruto = movest.mov_vbruto,
                                    mov_totcus = movest.mov_vcussd * movest.mov_qtdade,
                                    mov_cfisc = movest.mov_cfisc,
                                    mov_venda = "N",
                                    mov_mvesto = movest.mov_mvesto,
                                    mov_origem = movest.mov_origem,
                                    mov_usuar = objDalbetor.u_codigo,
                                    mov_dalbetor = objDalbetor.u_email,
                                    mov_clnome = "FABRICAÇÃO DA NF: " + movest.mov_nfisc
                                });
                                // saída matéria prima
                                foreach (CLASSE.CL_IndFProduto indFProdutoaux in lstIndFProduto) {
                                    // Each raw material's record is loaded to copy its cost,
                                    // group, unit, CFOP and origin. The quantity is the sheet
                                    // quantity times the quantity sold: 0.5 per unit with 4 sold
                                    // consumes 2, and at an average cost of 10 the line value is
                                    // 20.
                                    indFProdutoaux.matprima = (new NG_Est()).buscaProd(indFProdutoaux.f_matprima, con);
                                    listFabricacao.Add(new CL_Movest {
                                        est_cod = indFProdutoaux.f_matprima,
                                        mov_tipo = 2,
                                        mov_qtdade = indFProdutoaux.f_qtdade * movest.mov_qtdade,
                                        mov_data = movest.mov_data,
                                        mov_valor = indFProdutoaux.matprima.est_medio,
                                        est_tpprod = indFProdutoaux.matprima.est_tpprod,
                                        est_ngrupo = indFProdutoaux.matprima.est_ngrupo,
                                        est_nsgrup = indFProdutoaux.matprima.est_nsgrup,
                                        est_nome = indFProdutoaux.matprima.est_nome,
                                        mov_valor1 = (indFProdutoaux.f_qtdade * movest.mov_qtdade) * indFProdutoaux.matprima.est_medio,
                                        mov_nfisc = movest.mov_nfisc,
                                        mov_serie = "FAB",
                                        mov_ntoper = "5949",
                                        mov_vcussd = indFProdutoaux.matprima.est_medio,
                                        est_unid = indFProdutoaux.matprima.est_unid,
                                        mov_fornec = movest.mov_fornec,
                                        mov_vbruto = indFProdutoaux.matprima.est_medio,
                                        mov_totcus = indFProdutoaux.matprima.est_medio * (indFProdutoaux.f_qtdade * movest.mov_qtdade),
                                        mov_cfisc = indFProdutoaux.matprima.est_cfisc,
                                        mov_venda = "N",
                                        mov_mvesto = movest.mov_mvesto,
                                        mov_origem = indFProdutoaux.matprima.est_origem,
                                        mov_usuar = objDalbetor.u_codigo,
                                        mov_dalbetor = objDalbetor.u_email,
                                        mov_clnome = "FABRICAÇÃO DA NF: " + movest.mov_nfisc
                                    });
                                }
                            }
                            else {
                                // A product without a sheet only shows a message. Its
                                // manufacturing moves are skipped and the note is still saved.
                                MessageBox.Show("Não foi possível buscar Ficha de industrialização do produto: " + movest.est_cod, "Erro",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }


                #region gravar nota

                string con1, serieold;

                // Non-fiscal path. The current number goes into nf_nrlote and nf_nrproto, and the
                // series into serieold, because the accounting entries were already written with
                // them. They are renumbered after the save.
                if (cpnfiscal == "S") {
                    // guarda o número antigo que vai estar na empresa como proximo número da nota a ser emitida
                    serieold = objMovnf.nf_serie;
                    objMovnf.nf_nrlote = objMovnf.nf_nota.ToString();
                    objMovnf.nf_nrproto = objMovnf.nf_nota.ToString();

                    // altera para o modelo de outras notas
                    objMovnf.nf_nota = objEmpresa.emp_ntout;
                    objMovnf.nf_serie = objEmpresa.emp_srout;
                    objMovnf.nf_dhemi = DateTime.Now.ToString();
                    // A previous note number other than zero, with dots removed, is appended to
                    // the observation.
                    if (Convert.ToInt32(txtNotaAnt.Text.Replace(".", "")) != 0) {
                        obs = obs + " Nota Anterior: " + txtNotaAnt.Text;
                    }
                    foreach (CLASSE.CL_Movest movestaux in objListMovest) {
                        movestaux.mov_nfisc = objMovnf.nf_nota;
                        movestaux.mov_serie = objMovnf.nf_serie;
                    }

                    if (objListDuprec != null) {
                        foreach (CLASSE.CL_Duprec duprecaux in objListDuprec) {
                            // Every installment takes the new number as its code and note number,
                            // and the note's duplicate number becomes the note number.
                            duprecaux.dup_cod = Convert.ToInt32(objMovnf.nf_nota);
                            duprecaux.dup_nota = objMovnf.nf_nota;
                            objMovnf.nf_dupl = objMovnf.nf_nota;
                        }
                    }

                    // An observation longer than 80 characters is not stored in nf_obs1.
                    if (obs.Length <= 80) {
                        objMovnf.nf_obs1 = obs;
                    }

                    // notaEmpresa names the company column that holds the next number. The
                    // statement built from it raises that counter by one.
                    notaEmpresa = "emp_ntout";

                    string Ed = "UPDATE empresa SET " + notaEmpresa + "= " + notaEmpresa + " + 1;";
                    // In shared-duplicate mode with installments, the duplicate counter is raised
                    // in the same statement string. The copy in memory is raised too, so
                    // objEmpresa stays in step with the database.
                    if (objListDuprec != null && objListDuprec.Count > 0 && objEmpresa.emp_tpdupl == "T") {
                        Ed += "UPDATE empresa SET emp_dupl=emp_dupl+1";
                        objEmpresa.emp_dupl++;
                    }

                    // grava a nota 
                    objMovnf.particip = objParticip;

                    // One call saves the header, items, installments, payments, the extra SQL in
                    // Ed, non-sale items, the credit and the manufacturing moves. Only "OK" counts
                    // as success, and any other text is shown to the user.
                    e = NG_Movnf.gravaNF(objMovnf, objListMovest, objListDuprec, null, objListPgto, Ed, objListNaoVenda, objcredito, listFabricacao, con);
                    if (e == "OK") {
                        objMovnf.duprec = objListDuprec;

                        if (objEmpresa.emp_intcon == "S" && objCondic.c_impctb == "S") {
                            // buscar id do movnf:
                            objMovnf.nf_id = NG_Movnf.buscaIdNf(objMovnf, con);
                            // Entries written under the old number and series are repointed to the
                            // note id and new number, with their series set to 'PED'.
                            // "@nf_notaant" and "@nf_serieant" must be replaced before "@nf_nota"
                            // and "@nf_serie", because the shorter names are prefixes of the
                            // longer ones and would otherwise split them.
                            con1 = "set datestyle to 'DMY'; UPDATE movim SET mv_nfid=@nf_id, mv_serie='PED', mv_nota=@nf_nota WHERE mv_nota=@nf_notaant AND mv_serie='@nf_serieant' AND mv_data='@nf_data' AND mv_lclvct=@nf_lclvct";
                            con1 = con1.Replace("@nf_id", objMovnf.nf_id.ToString());
                            con1 = con1.Replace("@nf_notaant", objMovnf.nf_nrlote.ToString());
                            con1 = con1.Replace("@nf_nota", objMovnf.nf_nota.ToString());
                            con1 = con1.Replace("@nf_serieant", serieold);
                            con1 = con1.Replace("@nf_serie", objMovnf.nf_serie);
                            con1 = con1.Replace("@nf_data", objMovnf.nf_data.ToShortDateString());
                            con1 = con1.Replace("@nf_lclvct", objMovnf.nf_lclvct.ToString());
                            NG_Funcoes.att(con1, con);
                            // Settling installments needs the note id. An id of zero skips
                            // settlement and shows a message instead.
                            if (objMovnf.nf_id > 0) {
                                if (objMovnf.nf_dupl > 0) {
                                    foreach (CLASSE.CL_Duprec duprecAux in objListDuprec) {
                                        int dup_id = NG_Duprec.buscaIDDuprec(duprecAux, con);
                                        // pagamento à vista: baixa a duplicata no caixa
                                        if (duprecAux.dup_emis == duprecAux.dup_vcto) {
                                            // An installment due on its issue date counts as paid.
                                            // A credit on the customer's account, with the
                                            // condition's debit account or the company sales
                                            // account as contra, is paired with a debit on cash.
                                            // Both are tied to the installment id and note id and
                                            // written together by one gravaLcto call.
                                            CL_Movim objMovCred = new CL_Movim();
                                            objMovCred.mv_ccontra = objCondic.c_ctadeb == "" ? objEmpresa.timporta.t_venda : objCondic.c_ctadeb;
                                            objMovCred.mv_clicod = objMovnf.particip.p_clicod;
                                            objMovCred.mv_conta = objMovnf.particip.p_ctadeb;
                                            objMovCred.mv_data = objMovnf.nf_data.ToShortDateString();
                                            objMovCred.mv_hist1 = "Pgto à vista Dupl: " + duprecAux.dup_cod + "-" + duprecAux.dup_parc;
                                            objMovCred.mv_hist2 = "";
                                            objMovCred.mv_hist3 = "";
                                            objMovCred.mv_movdig = DateTime.Now;
                                            objMovCred.mv_tipo = "C";
                                            objMovCred.mv_usuario = objDalbetor.u_codigo;
                                            objMovCred.mv_dalbetor = objDalbetor.u_email;
                                            objMovCred.mv_dpto = Convert.ToInt32(cmbCentro.SelectedValue);
                                            objMovCred.mv_valor = duprecAux.dup_valor;
                                            objMovCred.mv_serie = "DUPRC";
                                            objMovCred.mv_nota = objMovnf.nf_nota;
                                            objMovCred.mv_duprecid = dup_id;
                                            objMovCred.mv_nfid = objMovnf.nf_id;

                                            CL_Movim objMovDeb = new CL_Movim();
                                            objMovDeb.mv_clicod = objMovnf.particip.p_clicod;
                                            objMovDeb.mv_conta = objEmpresa.timporta.t_ctacxa;
                                            objMovDeb.mv_data = objMovCred.mv_data;
                                            objMovDeb.mv_hist1 = objMovCred.mv_hist1;
                                            objMovDeb.mv_ccontra = objMovCred.mv_conta;
                                            objMovDeb.mv_hist2 = "";
                                            objMovDeb.mv_hist3 = "";
                                            objMovDeb.mv_movdig = DateTime.Now;
                                            objMovDeb.mv_tipo = "D";
                                            objMovDeb.mv_usuario = objDalbetor.u_codigo;
                                            objMovDeb.mv_dalbetor = objDalbetor.u_email;
                                            objMovDeb.mv_dpto = objMovCred.mv_dpto;
                                            objMovDeb.mv_valor = objMovCred.mv_valor;
                                            objMovDeb.mv_duprecid = dup_id;
                                            objMovDeb.mv_nfid = objMovnf.nf_id;

                                            string strretpgto = NG_Movim.gravaLcto(objMovDeb, objMovCred, objDalbetor.u_email, 0, con);
                                            if (strretpgto != "OK") {
                                                MessageBox.Show("Não foi possível gravar os lançamentos de pagamento na contabilidade. Erro: " + strretpgto, "Erro",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                            else {
                                MessageBox.Show("Não foi possível buscar o ID da NFe para gravar os lançamentos na contabilidade", "Erro",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        // An order-based sale ("FP") marks its order with the note number, series,
                        // emission and billing date. objListPedidos is set to null before the
                        // call, and a failure only warns.
                        if (tipo == "FP") {
                            string Edupl = "set datestyle to 'DMY'; UPDATE pedido SET p_nota=@nota, p_serie=@serie, p_emissao=@emissao, p_dtfat=@dtfat WHERE p_cod=@cod;";
                            Edupl = Edupl.Replace("@nota", objMovnf.nf_nota.ToString()).Replace("@serie", "'" + objMovnf.nf_serie + "'");
                            Edupl = Edupl.Replace("@dtfat", "'" + DateTime.Now.ToShortDateString() + "'");
                            Edupl = Edupl.Replace("@cod", objPedido.p_cod.ToString());
                            Edupl = Edupl.Replace("@emissao", "'" + objMovnf.nf_emissao.ToString() + "'");

                            objListPedidos = null;
                            e = NG_Pedido.baixaPedido(objListPedidos, Edupl, objMovnf.nf_nota, con);
                            if (e != "OK") {
                                MessageBox.Show("Não foi possível realizar a baixa no pedido. ERRO: " + e, "Atenção",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }

                        // The note report is shown first. When there are installments, a carnê
                        // follows if p_impcarne is "S", and one emitter value is also asked about
                        // a purchase receipt.
                        Frm_ExibeRelatorio objrelnf = new Frm_ExibeRelatorio(con);
                        objrelnf.ShowDialog(objMovnf, objListMovest, objListPgto, objEmpresa);

                        if (objListDuprec != null && objListDuprec.Count > 0) {
                            if (objEmpresa.parametros.p_impcarne == "S") {
                                Frm_ExibeRelatorio objrelcarne = new Frm_ExibeRelatorio(con);
                                objrelcarne.ShowDialog(objListDuprec, objEmpresa, objParticip, null, "", null, 0, null, objMovnf);
                            }
                            if (objEmpresa.emp_emissor == "ZENVAZA") {
                                DialogResult dlgcomp = MessageBox.Show("Deseja imprimir comprovante de compra?", "Atenção",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dlgcomp == System.Windows.Forms.DialogResult.Yes) {
                                    Frm_ExibeRelatorio objrelcomp = new Frm_ExibeRelatorio(con);
                                    objrelcomp.ShowDialog(objListDuprec, objEmpresa, objParticip, null, "COMPCPA", objListMovest, 0, null, objMovnf);
                                }
                            }
                        }

                        if (objEmpresa.emp_emissor == "ZENVAZA" || objEmpresa.emp_emissor == "BRAMEBEX") {
                            // Exchange labels are printed only when the user agrees and enters a
                            // quantity above zero in Frm_EtiquetaTroca.
                            DialogResult dlgg = MessageBox.Show("Deseja imprimir etiqueta para troca?", "Atenção",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dlgg == System.Windows.Forms.DialogResult.Yes) {

                                Frm_EtiquetaTroca objfrm = new Frm_EtiquetaTroca();
                                objfrm.ShowDialog();

                                int qtde = objfrm.qtde;
                                if (qtde > 0) {
                                    Frm_ExibeRelatorio objreletq = new Frm_ExibeRelatorio(con);
                                    objreletq.ShowDialog(objMovnf, objEmpresa, qtde);
                                }
                            }
                        }
                        if (objEmpresa.emp_emissor == "MIVATO") {
                            DialogResult dlgg = MessageBox.Show("Deseja imprimir etiqueta para entrega?", "Atenção",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dlgg == System.Windows.Forms.DialogResult.Yes) {

                                Frm_DadosEntrega objfrm = new Frm_DadosEntrega(con, objMovnf, objEmpresa);
                                objfrm.ShowDialog();
                            }
                        }

                        // Success ends this path with ret "OK". The form closes after all dialogs
                        // have been dismissed.
                        ret = "OK";
                        this.Close();
                    }
                    else {
                        // The gravaNF message is shown and the form closes with ret "ERRO"; no
                        // deletion is attempted on this path.
                        MessageBox.Show("Não foi possível gravar os dados da nota. ERRO: " + e, "Erro",
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ret = "ERRO";
                        this.Close();
                    }
                }
                else {
                    // A zero wait parameter becomes 7 before any validation call uses it. The NF-e
                    // path passes it to buscaRetornoAValidar.
                    if (objEmpresa.parametros.p_tempoesp == 0) {
                        objEmpresa.parametros.p_tempoesp = 7;
                    }
                    // emite Nota fiscal de serviço
                    if (tipooperacao == "VS" || tipooperacao == "PR") {
                        txtValidar.Text = "Gravando Dados da NFS-e";
                        pgbValidando.Value += 10;

                        XmlTextWriter objTw = null;
                        // The service note is saved before its XML is built. Every later failure
                        // on this path therefore removes it again with excluiNF and records a
                        // participant history entry.
                        e = NG_Movnf.gravaNF(objMovnf, objListMovest, objListDuprec, null, objListPgto, "", objListNaoVenda, objcredito, listFabricacao, con);
                        if (e == "OK") {
                            objMovnf.nf_id = NG_Movnf.buscaIdNf(objMovnf, con);
                            if (objMovnf.nf_id > 0)
                            {
                                // Entries of this note are linked to its new id by number, series,
                                // date and location code. set datestyle to 'DMY' makes the
                                // database read the short date string day first.
                                con1 = "set datestyle to 'DMY'; UPDATE movim SET mv_nfid=@nf_id WHERE mv_nota=@nf_nota AND mv_serie='@nf_serie' AND mv_data='@nf_data' AND mv_lclvct=@nf_lclvct";
                                con1 = con1.Replace("@nf_id", objMovnf.nf_id.ToString());
                                con1 = con1.Replace("@nf_nota", objMovnf.nf_nota.ToString());
                                con1 = con1.Replace("@nf_serie", objMovnf.nf_serie);
                                con1 = con1.Replace("@nf_data", objMovnf.nf_data.ToShortDateString());
                                con1 = con1.Replace("@nf_lclvct", objMovnf.nf_lclvct.ToString());
                                NG_Funcoes.att(con1, con);
                            }
                            objMovnf.duprec = objListDuprec;
                            objMovnf.movest = objListMovest;

                            // The writer is opened on teste\<key>-env-loterps.xml under the
                            // company's folder: emp_pstnfe, then the CNPJ with dots, dashes and
                            // slashes removed, then nfse. Each provider generator receives it and
                            // returns it, and a null return counts as failure.
                            objTw = new XmlTextWriter(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-env-loterps.xml", null);
                            if (objEmpresa.emp_mdnfse == "P")
                            {
                                // Modes "P", "B" and "IPM" identify the RPS as "RPS" plus the note
                                // number and the lote as "LOTE" plus the key.
                                string strRPS = "RPS" + objMovnf.nf_nota;
                                string strLote = "LOTE" + objMovnf.nf_chavenf;
                                objTw = NG_Movnf.nfsePronin(objMovnf, objEmpresa, objTw, strRPS, strLote, con);
                            }
                            else if (objEmpresa.emp_mdnfse == "B")
                            {
                                string strRPS = "RPS" + objMovnf.nf_nota;
                                string strLote = "LOTE" + objMovnf.nf_chavenf;
                                objTw = NG_Movnf.nfsePublica(objMovnf, objEmpresa, objTw, strRPS, strLote, con);
                            }
                            else if (objEmpresa.emp_mdnfse == "T")
                            {
                                // Modes "T" and "S" build both identifiers from the key and the
                                // customer code. Mode "T" also passes the lote before the RPS.
                                string strRPS = "L" + objMovnf.nf_chavenf + objMovnf.nf_clicod;
                                string strLote = "R" + objMovnf.nf_chavenf + Convert.ToInt32(objMovnf.nf_clicod * 2.333);
                                objTw = NG_Movnf.nfseThema(objMovnf, objEmpresa, objTw, strLote, strRPS, con);
                            }
                            else if (objEmpresa.emp_mdnfse == "S")
                            {
                                string strRPS = objMovnf.nf_chavenf + objMovnf.nf_clicod;
                                string strLote = "R" + objMovnf.nf_chavenf + Convert.ToInt32(objMovnf.nf_clicod * 2.333);
                                objTw = NG_Movnf.nfseSimpliss(objMovnf, objEmpresa, objTw, strLote, strRPS, con);
                            }
                            else if (objEmpresa.emp_mdnfse == "IPM")
                            {
                                string strRPS = "RPS" + objMovnf.nf_nota;
                                string strLote = "LOTE" + objMovnf.nf_chavenf;
                                objTw = NG_Movnf.nfseIPM(objMovnf, objEmpresa, objTw, strRPS, strLote, con);
                            }
                            if (objTw != null)
                            {
                                // Closing the writer flushes the XML to disk, which must happen
                                // before the file is copied for validation.
                                objTw.Close();
                            }
                            else
                            {
                                ret = "ERRO";
                                this.Close();
                            }

                            // From here the NFS-e moves by file copies, each overwriting an
                            // existing target. It goes from teste to avalidar and waits for
                            // validation, then from teste to envio and waits for the protocol, and
                            // finally a lote query is sent.
                            txtValidar.Text = "Validando XML da NFSe";
                            pgbValidando.Value += 10;
                            // copia arquivo xml da pasta teste
                            File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-env-loterps.xml",
                               objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "avalidar" + @"\" + objMovnf.nf_chavenf + "-env-loterps.xml", true);

                            e = NG_Movnf.buscaRetornoAValidarNFSe(objMovnf, objEmpresa, objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + "\\nfse", 0, "avalidar", "E", con);
                            if (e == "OK")
                            {
                                txtValidar.Text = "Enviando XML à Prefeitura";
                                pgbValidando.Value += 10;
                                // copia o arquivo após validar
                                File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-env-loterps.xml",
                                   objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "envio" + @"\" + objMovnf.nf_chavenf + "-env-loterps.xml", true);

                                txtValidar.Text = "Aguardando o protocolo de retorno do XML da Prefeitura";
                                pgbValidando.Value += 10;
                                e = NG_Movnf.buscaRetornoAValidarNFSe(objMovnf, objEmpresa, objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse", 0, "protocolo", "E", con);

                                // Success answers start with "OK" followed by data, and the
                                // protocol is what remains once "OK" is removed and the text
                                // trimmed. An answer shorter than two characters throws into the
                                // outer catch.
                                if (e.Substring(0, 2) == "OK")
                                {
                                    // esse protocolo só funciona para a ginfes e pronin
                                    string protocolo = e.Replace("OK", "").Trim();

                                    // Modes "P", "B" and "T" write a query XML containing the
                                    // provider's root element, the CNPJ and the municipal
                                    // registration. "P" and "B" add the protocol, while "T"
                                    // identifies the RPS by number, series and type. "S" and "IPM"
                                    // need no query.
                                    if (objEmpresa.emp_mdnfse == "P")
                                    {
                                        // Gera o XMl da consulta do lote
                                        objTw = new XmlTextWriter(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-ped-loterps.xml", null);
                                        objTw.Formatting = Formatting.Indented;
                                        objTw.WriteStartElement("ConsultarLoteRpsEnvio");
                                        objTw.WriteStartElement("Prestador");
                                        objTw.WriteStartElement("CpfCnpj");
                                        objTw.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim());
                                        objTw.WriteEndElement();
                                        objTw.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic.Trim());
                                        objTw.WriteEndElement();
                                        objTw.WriteElementString("Protocolo", protocolo);
                                        objTw.WriteEndElement();
                                        objTw.Close();

                                        // Setting e to "OK" lets mode "P" go on to the lote wait,
                                        // since the check below skips query validation for it.
                                        e = "OK";
                                        // copia arquivo xml da pasta teste
                                        txtValidar.Text = "Validando XML do lote";
                                        pgbValidando.Value += 10;
                                        File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-ped-loterps.xml",
                                           objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "avalidar" + @"\" + objMovnf.nf_chavenf + "-ped-loterps.xml", true);
                                    }
                                    else if (objEmpresa.emp_mdnfse == "B")
                                    {
                                        objTw = new XmlTextWriter(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-ped-loterps.xml", null);
                                        objTw.Formatting = Formatting.Indented;
                                        objTw.WriteStartElement("ConsultarLoteRpsEnvio");
                                        objTw.WriteAttributeString("xmlns", "http://www.publica.inf.br");
                                        objTw.WriteStartElement("Prestador");
                                        objTw.WriteAttributeString("id", "RPS" + objMovnf.nf_nota);
                                        objTw.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim());
                                        objTw.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic.Trim());
                                        objTw.WriteEndElement();
                                        objTw.WriteElementString("Protocolo", protocolo);
                                        objTw.WriteEndElement();
                                        objTw.Close();

                                        // copia arquivo xml da pasta teste
                                        txtValidar.Text = "Validando XML do lote";
                                        pgbValidando.Value += 10;
                                        File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-ped-loterps.xml",
                                           objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "avalidar" + @"\" + objMovnf.nf_chavenf + "-ped-loterps.xml", true);
                                    }
                                    else if (objEmpresa.emp_mdnfse == "T")
                                    {
                                        objTw = new XmlTextWriter(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-ped-sitnfserps.xml", null);
                                        objTw.Formatting = Formatting.Indented;
                                        objTw.WriteStartElement("ConsultarNfseRpsEnvio");
                                        objTw.WriteAttributeString("xmlns", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");
                                        objTw.WriteStartElement("IdentificacaoRps");
                                        objTw.WriteElementString("Numero", objMovnf.nf_nota.ToString());
                                        objTw.WriteElementString("Serie", objMovnf.nf_serie);
                                        objTw.WriteElementString("Tipo", "2");
                                        objTw.WriteEndElement();
                                        objTw.WriteStartElement("Prestador");
                                        objTw.WriteElementString("Cnpj", objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim());
                                        objTw.WriteElementString("InscricaoMunicipal", objEmpresa.emp_imunic.Trim());
                                        objTw.WriteEndElement();
                                        objTw.WriteEndElement();
                                        objTw.Close();

                                        // copia arquivo xml da pasta teste
                                        txtValidar.Text = "Validando XML do lote";
                                        pgbValidando.Value += 10;
                                        File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-ped-sitnfserps.xml",
                                           objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "avalidar" + @"\" + objMovnf.nf_chavenf + "-ped-sitnfserps.xml", true);
                                    }
                                    else if (objEmpresa.emp_mdnfse == "S")
                                    {
                                        e = "OK";
                                    }
                                    else if (objEmpresa.emp_mdnfse == "IPM")
                                    {
                                        e = "OK";
                                    }

                                    if (objEmpresa.emp_mdnfse != "S" && objEmpresa.emp_mdnfse != "P" && objEmpresa.emp_mdnfse != "IPM")
                                    {
                                        // A única que sai com o xml do lote e consultar
                                        e = NG_Movnf.buscaRetornoAValidarNFSe(objMovnf, objEmpresa, objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + "\\nfse", 0, "avalidar", "L", con);
                                    }
                                    if (e == "OK")
                                    {
                                        txtValidar.Text = "Aguardando o lote de retorno do XML da Prefeitura";
                                        pgbValidando.Value += 10;
                                        // Obter retorno e gravar no xml
                                        System.Threading.Thread.Sleep(3000); // Tempo de Espera para o processamento
                                        // After a fixed three-second pause, the query file for
                                        // "P", "B" or "T" is copied to envio and the lote answer
                                        // is awaited. For "S" and "IPM", e still holds the
                                        // protocol result.
                                        if (objEmpresa.emp_mdnfse == "P" || objEmpresa.emp_mdnfse == "B")
                                        {
                                            File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-ped-loterps.xml",
                                               objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "envio" + @"\" + objMovnf.nf_chavenf + "-ped-loterps.xml", true);
                                        }
                                        else if (objEmpresa.emp_mdnfse == "T")
                                        {
                                            File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "teste" + @"\" + objMovnf.nf_chavenf + "-ped-sitnfserps.xml",
                                               objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "envio" + @"\" + objMovnf.nf_chavenf + "-ped-sitnfserps.xml", true);
                                        }
                                        if (objEmpresa.emp_mdnfse != "S" && objEmpresa.emp_mdnfse != "IPM")
                                        {
                                            e = NG_Movnf.buscaRetornoAValidarNFSe(objMovnf, objEmpresa, objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + "\\nfse", 0, "lote", "E", con);
                                        }
                                        if (e.Substring(0, 2) == "OK")
                                        {
                                            // After "OK", the lote answer carries fields separated
                                            // by '*'. Index 1 is the receipt code, index 2 becomes
                                            // the new key and note number, index 3 the lote, and
                                            // index 4 a text stored in both nf_linha13 and
                                            // nf_obsadfisco. Fewer than five fields throw into the
                                            // outer catch.
                                            string[] vetretorno = e.Replace("OK", "").Trim().Split('*');

                                            if (objEmpresa.emp_mdnfse != "S" && objEmpresa.emp_mdnfse != "IPM")
                                            {
                                                objMovnf.nf_codrec = vetretorno[1].Trim();
                                                objMovnf.nf_nrlote = vetretorno[3].Trim();
                                                objMovnf.nf_linha13 = vetretorno[4].Trim();
                                                objMovnf.nf_obsadfisco = vetretorno[4].Trim();
                                                objMovnf.nf_nrproto = protocolo;
                                                objMovnf.nf_rpc = objMovnf.nf_nota;

                                                File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "retorno" + @"\" + objMovnf.nf_chavenf + "-ret-loterps.xml",
                                                           objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "autorizados" + @"\" + objMovnf.nf_chavenf + "-ret-loterps.xml", true);
                                            }
                                            else if (objEmpresa.emp_mdnfse == "IPM")
                                            {
                                                // Mode "IPM" keeps only the protocol and clears lote
                                                // and receipt code. Mode "S" copies the protocol
                                                // into all three fields.
                                                objMovnf.nf_nrproto = protocolo;
                                                objMovnf.nf_nrlote = "";
                                                objMovnf.nf_codrec = "";
                                                objMovnf.nf_rpc = objMovnf.nf_nota;
                                            }
                                            else
                                            {
                                                objMovnf.nf_nrproto = protocolo;
                                                objMovnf.nf_nrlote = protocolo;
                                                objMovnf.nf_codrec = protocolo;
                                                objMovnf.nf_rpc = objMovnf.nf_nota;
                                            }

                                            // The authorized files are copied from retorno to
                                            // autorizados, using a file suffix that depends on the
                                            // mode. For "S" and "IPM", both the sent XML and the
                                            // answer are copied.
                                            if (objEmpresa.emp_mdnfse == "P" || objEmpresa.emp_mdnfse == "B")
                                            {
                                                // copia arquivo xml da pasta retorno para a pasta de autorizados
                                                File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "retorno" + @"\" + objMovnf.nf_chavenf + "-loterps.xml",
                                                   objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "autorizados" + @"\" + objMovnf.nf_chavenf + "-loterps.xml", true);
                                            }
                                            else if (objEmpresa.emp_mdnfse == "T")
                                            {
                                                File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "retorno" + @"\" + objMovnf.nf_chavenf + "-sitnfserps.xml",
                                                   objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\" + "autorizados" + @"\" + objMovnf.nf_chavenf + "-sitnfserps.xml", true);
                                            }
                                            else if (objEmpresa.emp_mdnfse == "S" || objEmpresa.emp_mdnfse == "IPM")
                                            {
                                                File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\teste\" + objMovnf.nf_chavenf + "-env-loterps.xml",
                                                  objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\autorizados\" + objMovnf.nf_chavenf + "-env-loterps.xml", true);

                                                File.Copy(objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\retorno\" + objMovnf.nf_chavenf + "-ret-loterps.xml",
                                                  objEmpresa.emp_pstnfe + @"\" + objEmpresa.emp_cgc.Replace(".", "").Replace(@"-", "").Replace(@"/", "").Trim() + @"\nfse\autorizados\" + objMovnf.nf_chavenf + "-ret-loterps.xml", true);
                                            }
                                            // The statement marks the note authorized (nf_statimp
                                            // 100), stores its codes, renumbers the note and its
                                            // items from the old number to novoNumero, and
                                            // advances the service-note counter. Text fields go
                                            // through textoSql.
                                            con1 = "UPDATE movnf SET nf_statimp=100, nf_codrec='@nf_codrec', nf_chavenf='@nf_chavenf', nf_nrlote='@nf_nrlote', nf_nrproto='@nf_nrproto', nf_rpc=@nf_rpc";
                                            if (objEmpresa.emp_mdnfse != "S" && objEmpresa.emp_mdnfse != "IPM")
                                            {
                                                objMovnf.nf_chavenf = vetretorno[2].Trim();
                                            }
                                            con1 += ", nf_nota=@novoNumero";
                                            con1 += " WHERE nf_nota=@nf_nota AND nf_serie='@nf_serie' AND nf_clicod=@nf_clicod;";
                                            con1 += "UPDATE movest SET mov_nfisc=@novoNumero WHERE mov_nfisc=@nf_nota AND mov_serie='@nf_serie' AND mov_fornec=@nf_clicod;";
                                            con1 += "UPDATE empresa SET emp_ntaser = emp_ntaser + 1";
                                            // novoNumero is the key parsed as a number, which
                                            // drops leading zeros, so "00000123" becomes "123". A
                                            // key that is not all digits throws into the outer
                                            // catch.
                                            string novoNumero = Convert.ToInt64(objMovnf.nf_chavenf.Trim()).ToString();
                                            con1 = con1.Replace("@nf_codrec", textoSql(objMovnf.nf_codrec));
                                            con1 = con1.Replace("@nf_chavenf", textoSql(objMovnf.nf_chavenf));
                                            con1 = con1.Replace("@nf_nrlote", textoSql(objMovnf.nf_nrlote));
                                            con1 = con1.Replace("@nf_nrproto", textoSql(objMovnf.nf_nrproto));
                                            con1 = con1.Replace("@nf_rpc", objMovnf.nf_rpc.ToString());
                                            // "@nf_nota" is replaced with the number still in
                                            // memory, which is the old one. The WHERE clauses
                                            // therefore find the rows saved before renumbering.
                                            con1 = con1.Replace("@nf_nota", objMovnf.nf_nota.ToString());
                                            con1 = con1.Replace("@nf_serie", objMovnf.nf_serie);
                                            con1 = con1.Replace("@nf_clicod", objMovnf.nf_clicod.ToString());
                                            con1 = con1.Replace("@novoNumero", novoNumero);

                                            e = NG_Funcoes.att(con1, con);
                                            if (e != "OK")
                                            {
                                                MessageBox.Show("Não foi possível atualizar os protocolos da nota de serviço", "ERRO",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }

                                            if (objEmpresa.emp_mdnfse != "S" && objEmpresa.emp_mdnfse != "IPM")
                                            {
                                                // The note in memory takes the city's number only
                                                // after the SQL has run, so the report below shows
                                                // the new number.
                                                objMovnf.nf_nota = Convert.ToInt64(vetretorno[2].Trim());
                                            }

                                            Frm_ExibeRelatorio objrelnf = new Frm_ExibeRelatorio(con);
                                            objrelnf.ShowDialog(objMovnf, objEmpresa);


                                            // Boletos are offered only when the condition issues
                                            // them and the note has installments. The window
                                            // receives the installment list directly.
                                            if (objCondic.c_boleto == "S" && objListDuprec != null && objListDuprec.Count > 0) {
                                                DialogResult dlgg = MessageBox.Show("Deseja gerar os boletos?", "Atenção",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                if (dlgg == System.Windows.Forms.DialogResult.Yes) {
                                                    Frm_GeraBoleto objboleto = new Frm_GeraBoleto(con, objListDuprec, objEmpresa, null);
                                                    objboleto.ShowDialog();
                                                }
                                            }

                                            ret = "OK";
                                            this.Close();
                                        }
                                        else
                                        {
                                            MessageBox.Show("XML NÃO validado. Erro: " + e, "ERRO",
                                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // The failed note is deleted and a participant history
                                            // entry is written first. h_descri keeps at most 99
                                            // characters of a longer message, so a 150-character
                                            // error stores its first 99.
                                            CL_PartHistorico objpart = new CL_PartHistorico();
                                            objpart.h_particip = objMovnf.nf_clicod;
                                            objpart.h_data = DateTime.Now;
                                            objpart.h_descri = e.Length > 100 ? e.Substring(0, 99) : e;
                                            objpart.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                            objpart.h_cnpj = objMovnf.particip.p_cgc;
                                            objpart.h_iest = objMovnf.particip.p_iest;
                                            objpart.h_dalbetor = objDalbetor.u_email;
                                            e = NG_Movnf.excluiNF(objMovnf, objpart, "S", "", con);
                                            if (e != "OK") {
                                                MessageBox.Show("Não foi possível excluir a nota do movimento de estoque", "Erro",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }

                                            // After a failed lote answer, only mode "B" advances
                                            // emp_ntaser.
                                            if (objEmpresa.emp_mdnfse == "B")
                                            {
                                                // falhou na consulta do lote, então avança o número da NFSe
                                                con1 = "UPDATE empresa SET emp_ntaser = emp_ntaser + 1";
                                                e = NG_Funcoes.att(con1, con);
                                                if (e != "OK")
                                                {
                                                    MessageBox.Show("Não foi possível avançar o número da NFSe no cadastro de empresa", "Erro",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }

                                            ret = "ERRO";
                                            this.Close();
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("XML NÃO validado. Corrigir o erros a seguir e tentar novamente. " + e, "Erro",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        CL_PartHistorico objpart = new CL_PartHistorico();
                                        objpart.h_particip = objMovnf.nf_clicod;
                                        objpart.h_data = DateTime.Now;
                                        objpart.h_descri = e.Length > 100 ? e.Substring(0, 99) : e;
                                        objpart.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                        objpart.h_cnpj = objMovnf.particip.p_cgc;
                                        objpart.h_iest = objMovnf.particip.p_iest;
                                        objpart.h_dalbetor = objDalbetor.u_email;
                                        e = NG_Movnf.excluiNF(objMovnf, objpart, "S", "", con);
                                        if (e != "OK") {
                                            MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro",
                                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }

                                        // After a failed query validation, modes "P" and "B" both
                                        // advance emp_ntaser.
                                        if (objEmpresa.emp_mdnfse == "P" || objEmpresa.emp_mdnfse == "B")
                                        {
                                            // falhou na consulta do lote, então avança o número da NFSe
                                            con1 = "UPDATE empresa SET emp_ntaser = emp_ntaser + 1;";
                                            e = NG_Funcoes.att(con1, con);
                                            if (e != "OK")
                                            {
                                                MessageBox.Show("Não foi possível avançar o número da NFSe no cadastro de empresa", "Erro",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }

                                        ret = "ERRO";
                                        this.Close();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("XML NÃO validado. Erro: " + e, "ERRO",
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    CL_PartHistorico objpart = new CL_PartHistorico();
                                    objpart.h_particip = objMovnf.nf_clicod;
                                    objpart.h_data = DateTime.Now;
                                    objpart.h_descri = e.Length > 100 ? e.Substring(0, 99) : e;
                                    objpart.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                    objpart.h_cnpj = objMovnf.particip.p_cgc;
                                    objpart.h_iest = objMovnf.particip.p_iest;
                                    objpart.h_dalbetor = objDalbetor.u_email;

                                    e = NG_Movnf.excluiNF(objMovnf, objpart, "S", "", con);
                                    if (e != "OK") {
                                        MessageBox.Show("Não foi possível excluir a nota do movimento de estoque", "Erro",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    // After a failed protocol answer, mode "B" advances
                                    // emp_ntaser.
                                    if (objEmpresa.emp_mdnfse == "B")
                                    {
                                        // falhou na consulta do protocolo, então avança o número da NFSe
                                        con1 = "UPDATE empresa SET emp_ntaser = emp_ntaser + 1";
                                        e = NG_Funcoes.att(con1, con);
                                        if (e != "OK")
                                        {
                                            MessageBox.Show("Não foi possível avançar o número da NFSe no cadastro de empresa", "Erro",
                                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }

                                    ret = "ERRO";
                                    this.Close();
                                }
                            }
                            else
                            {
                                // A failed XML validation deletes the note and leaves the service
                                // counter unchanged.
                                MessageBox.Show("XML NÃO validado. Corrigir o erros a seguir e tentar novamente. " + e, "Erro",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CL_PartHistorico objpart = new CL_PartHistorico();
                                objpart.h_particip = objMovnf.nf_clicod;
                                objpart.h_data = DateTime.Now;
                                objpart.h_descri = e.Length > 100 ? e.Substring(0, 99) : e;
                                objpart.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                objpart.h_cnpj = objMovnf.particip.p_cgc;
                                objpart.h_iest = objMovnf.particip.p_iest;
                                objpart.h_dalbetor = objDalbetor.u_email;
                                e = NG_Movnf.excluiNF(objMovnf, objpart, "S", "", con);
                                if (e != "OK") {
                                    MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro",
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                ret = "ERRO";
                                this.Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível gravar a NFS-e. Erro: " + e, "Erro",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // excluiNF is called even though gravaNF reported failure, with the
                            // same history entry as the other failure paths.
                            CL_PartHistorico objpart = new CL_PartHistorico();
                            objpart.h_particip = objMovnf.nf_clicod;
                            objpart.h_data = DateTime.Now;
                            objpart.h_descri = e.Length > 100 ? e.Substring(0, 99) : e;
                            objpart.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                            objpart.h_cnpj = objMovnf.particip.p_cgc;
                            objpart.h_iest = objMovnf.particip.p_iest;
                            objpart.h_dalbetor = objDalbetor.u_email;
                            e = NG_Movnf.excluiNF(objMovnf, objpart, "S", "", con);
                            if (e != "OK") {
                                MessageBox.Show("Não foi possível excluir a nota do movimento de estoque", "Erro",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            ret = "ERRO";
                            this.Close();
                        }
                    }
                    else { // emite NF-e
                        
                        string auxdir = objEmpresa.emp_pstnfe + @"\";
                        XmlTextWriter objTw = new XmlTextWriter(auxdir + "teste" + @"\" + objMovnf.nf_chavenf + "-nfe.xml", null);
                        // The NFe root carries the portal namespace. infNFe takes version 3.10
                        // when emp_verxml says so and 4.00 otherwise, and its Id is "NFe" plus the
                        // key. cabecnfe310 adds the header and returns the writer, or null.
                        objTw.WriteStartDocument();
                        objTw.WriteStartElement("NFe");
                        objTw.WriteAttributeString("xmlns", "http://www.portalfiscal.inf.br/nfe");
                        objTw.WriteStartElement("infNFe");
                        if (objEmpresa.emp_verxml == "3.10") {
                            objTw.WriteAttributeString("versao", "3.10");
                        }
                        else {
                            objTw.WriteAttributeString("versao", "4.00");
                        }
                        objTw.WriteAttributeString("Id", "NFe" + objMovnf.nf_chavenf);

                        objTw = NG_Movnf.cabecnfe310(objEmpresa, objMovnf, objParticip, objTw, objCondic, consfinal, con);

                        #region "Monta modelo do documento fiscal eletrônico"
                        if (objTw != null) {
                            // c_modxml selects the body generator: empty, "N" and "DE" use the
                            // normal note, "TI" ICMS transfer, "DS" simple return, and "NC" the
                            // complementary note. Any other value stops with a warning.
                            if (objCondic.c_modxml == "N" || objCondic.c_modxml == "DE" || objCondic.c_modxml == "") { // normal
                                objTw = NG_Movnf.notaeletronica310(objMovnf, objListMovest, objParticip, objEmpresa, objCondic, objListDuprec,
                                    objListPgto, objTw, tipooperacao, consfinal, obs, con, Convert.ToDouble(txtTroco.Text));
                            }
                            else if (objCondic.c_modxml == "TI") { // transferência de ICMS
                                objTw = NG_Movnf.nfetransficms310(con, objTw, objListMovest, objMovnf, objEmpresa);
                            }
                            else if (objCondic.c_modxml == "DS") { // devolução simples
                                objTw = NG_Movnf.nfedevsubstit310(con, objTw, objListMovest, objMovnf, objEmpresa);
                            }
                            else if (objCondic.c_modxml == "NC") { // NFe de Complementar
                                objTw = NG_Movnf.nfe_complementar();
                            }
                            else {
                                MessageBox.Show("Erro na condição. Modelo do XML Não informado", "Atenção",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                objTw = null;
                                ret = "ERRO";
                                this.Close();
                            }
                            if (objTw != null) {
                                // The two WriteEndElement calls close infNFe and then NFe, and
                                // Close writes the file. Both must happen before the copy below.
                                objTw.WriteEndElement();
                                objTw.WriteEndElement();
                                objTw.Close();
                            }
                            else {
                                ret = "ERRO";
                                this.Close();
                            }
                        }
                        else {
                            ret = "ERRO";
                            this.Close();
                        }
                        #endregion
                        txtValidar.Text = "Gravando Dados da Nota";
                        pgbValidando.Value += 10;

                        if (objEmpresa.emp_emissor == "SAFRA") {
                            // For one emitter value the installments are dropped before saving. No
                            // receivables are stored, and every later check of objListDuprec sees
                            // null.
                            objListDuprec = null;
                        }

                        string Ed = "";
                        if (objListDuprec != null && objListDuprec.Count > 0) {
                            if (objEmpresa.emp_tpdupl == "T") {
                                // This UPDATE carries the literal next number, emp_dupl + 1
                                // computed in memory, not an increment done in SQL. The copy in
                                // memory is then raised to match.
                                Ed = "UPDATE empresa SET emp_dupl=" + (objEmpresa.emp_dupl + 1);
                                objEmpresa.emp_dupl++;
                            }
                        }
                        // The note is saved before it is validated or sent, so any rejection below
                        // deletes it with excluiNF.
                        e = NG_Movnf.gravaNF(objMovnf, objListMovest, objListDuprec, null, objListPgto, Ed, objListNaoVenda, objcredito, listFabricacao, con);
                        if (e == "OK") {
                            string blabort = "S"; // aborta caso falhe a gravação do número na tabela empresa - Versão 2.2015
                            string strerror = "";
                            if (objEmpresa.parametros.p_excluinf == "N" && objMovnf.nf_moddoc == "65") { // nfce
                                // For an NFC-e (model 65) with p_excluinf "N", excluiNF receives
                                // "N" and a statement that sets the note counter to this number
                                // plus one. For note 500, the counter is set to 501.
                                blabort = "N";


                                // atualizar o número da nota na tabela empresa, pois caso tenha problema na integração com a SEFAZ a sequência da NF é perdida é necessário incrementar manualmente
                                strerror = "UPDATE empresa SET " + notaEmpresa + "= " + (objMovnf.nf_nota + 1) + ";";
                            }
                            int idPreNota = objMovnf.nf_id; // the pre-note's id (tipo "PV"), before the note's own id replaces it
                            objMovnf.nf_id = NG_Movnf.buscaIdNf(objMovnf, con);
                            if (objMovnf.nf_id > 0) {
                                // Entries of this note are linked to its id by number, series,
                                // date and location code, with day-first dates.
                                con1 = "set datestyle to 'DMY'; UPDATE movim SET mv_nfid=@nf_id WHERE mv_nota=@nf_nota AND mv_serie='@nf_serie' AND mv_data='@nf_data' AND mv_lclvct=@nf_lclvct;";
                                con1 = con1.Replace("@nf_id", objMovnf.nf_id.ToString());
                                con1 = con1.Replace("@nf_nota", objMovnf.nf_nota.ToString());
                                con1 = con1.Replace("@nf_serie", objMovnf.nf_serie);
                                con1 = con1.Replace("@nf_data", objMovnf.nf_data.ToShortDateString());
                                con1 = con1.Replace("@nf_lclvct", objMovnf.nf_lclvct.ToString());
                                NG_Funcoes.att(con1, con);

                                con1 = "";
                                if (objListDuprec != null) {
                                    foreach (CL_Duprec duprecAux in objListDuprec) {
                                        int dup_id = NG_Duprec.buscaIDDuprec(duprecAux, con);
                                        // Each per-installment entry written with mv_caddup 'S' is
                                        // found by number, series, location code and its history
                                        // line. It then receives the installment id. The history
                                        // text must match the one built when the entries were
                                        // written: "-", the installment number, ". Vcto: " and the
                                        // due date.
                                        con1 = "UPDATE movim SET mv_duprecid=@idDuprec WHERE mv_caddup='S' and mv_nota=@nf_nota AND mv_serie='@nf_serie' AND mv_lclvct=@nf_lclvct AND mv_hist2='@mv_hist2';";
                                        con1 = con1.Replace("@idDuprec", dup_id.ToString());
                                        con1 = con1.Replace("@nf_nota", objMovnf.nf_nota.ToString());
                                        con1 = con1.Replace("@nf_serie", objMovnf.nf_serie);
                                        con1 = con1.Replace("@nf_data", objMovnf.nf_data.ToShortDateString());
                                        con1 = con1.Replace("@nf_lclvct", objMovnf.nf_lclvct.ToString());
                                        con1 = con1.Replace("@mv_hist2", "-" + duprecAux.dup_parc + ". Vcto: " + duprecAux.dup_vcto.ToShortDateString());
                                        NG_Funcoes.att(con1, con);
                                    }
                                }
                            }

                            string Edupl = "";

                            txtValidar.Text = "Validando XML";
                            pgbValidando.Value += 10;
                            // copia arquivo xml da pasta teste
                            File.Copy(auxdir + "teste" + @"\" + objMovnf.nf_chavenf + "-nfe.xml",
                                      auxdir + "avalidar" + @"\" + objMovnf.nf_chavenf + "-nfe.xml", true);


                            // The validation wait reads from avalidar with kind "E". It receives
                            // the note counter column and the wait parameter, and only "OK" lets
                            // the note be sent.
                            e = NG_Movnf.buscaRetornoAValidar(objMovnf.nf_chavenf, auxdir, 0, "avalidar", "E", objMovnf.nf_nota, notaEmpresa, objEmpresa.emp_tpemis, objMovnf, objListMovest, objEmpresa.parametros.p_tempoesp, null, "S", "N", con);
                            // copia a pasta da teste para envio e envia para sefaz caso dê certo a validação
                            if (e == "OK") {
                                string varconf = "S";
                                // For model 55 with emp_visnfe "S", the XML is opened in the
                                // external viewer before sending and the user must confirm.
                                // Answering No skips sending and reaches the branch that deletes
                                // the stored note.
                                if (moddoc == "55" && objEmpresa.emp_visnfe == "S") {
                                    string anofol = DateTime.Now.Year.ToString("0000");
                                    string mesfol = DateTime.Now.Month.ToString("00");
                                    string arqfol = auxdir + "teste" + @"\" + objMovnf.nf_chavenf + "-nfe.xml";
                                    Process processfol = new Process();
                                    ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(@"C:\\Unimake\\UniNFe\\unidanfe.exe");
                                    psi.Arguments = @"a=""" + arqfol + @""" iex=123";
                                    Process.Start(psi);
                                    DialogResult dialogResult = MessageBox.Show("Confirma Emissão?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dialogResult == System.Windows.Forms.DialogResult.No) {
                                        varconf = "N";
                                    }
                                }
                               
                                if (varconf == "S") {
                                    txtValidar.Text = "Enviando XML ao SEFAZ";
                                    pgbValidando.Value += 10;
                                    // Sending consists of copying the validated XML into envio.
                                    // The next call waits for the SEFAZ answer using the same
                                    // parameters with folder "envio".
                                    File.Copy(auxdir + "teste" + @"\" + objMovnf.nf_chavenf + "-nfe.xml",
                                      auxdir + "envio" + @"\" + objMovnf.nf_chavenf + "-nfe.xml", true);

                                    txtValidar.Text = "Aguardando o retorno do XML do SEFAZ";
                                    pgbValidando.Value += 10;

                                    e = NG_Movnf.buscaRetornoAValidar(objMovnf.nf_chavenf, auxdir, 0, "envio", "E", objMovnf.nf_nota, notaEmpresa, objEmpresa.emp_tpemis, objMovnf, objListMovest, objEmpresa.parametros.p_tempoesp, null, "S", "N", con);
                                    if (e == "OK") {
                                        // After authorization, an order-based sale marks its order
                                        // with the note data. A failure only warns, because the
                                        // note is already authorized.
                                        if (tipo == "FP") {
                                            Edupl = "set datestyle to 'DMY'; UPDATE pedido SET p_nota=@nota, p_serie=@serie, p_emissao=@emissao, p_dtfat=@dtfat WHERE p_cod=@cod;";
                                            Edupl = Edupl.Replace("@nota", objMovnf.nf_nota.ToString()).Replace("@serie", "'" + objMovnf.nf_serie + "'");
                                            Edupl = Edupl.Replace("@dtfat", "'" + DateTime.Now.ToShortDateString() + "'");
                                            Edupl = Edupl.Replace("@cod", objPedido.p_cod.ToString());
                                            Edupl = Edupl.Replace("@emissao", "'" + objMovnf.nf_emissao.ToString() + "'");

                                            objListPedidos = null;
                                            e = NG_Pedido.baixaPedido(objListPedidos, Edupl, objMovnf.nf_nota, con);
                                            if (e != "OK") {

                                                MessageBox.Show("Não foi possível realizar a baixa no pedido. ERRO: " + e, "Atenção",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                            }
                                        }
                                        else if (tipo == "PV") {
                                            // A pre-note sale removes its pre-note header and
                                            // items using idPreNota. A failure only warns.
                                            Edupl = "DELETE FROM mvnf WHERE nf_id=@id; DELETE FROM mv WHERE mov_nfid=@id";
                                            Edupl = Edupl.Replace("@id", idPreNota.ToString());
                                            e = NG_Funcoes.att(Edupl, con);
                                            if (e != "OK")
                                            {
                                                MessageBox.Show("Não foi possível excluir a pré-nota cadastrada. ERRO: " + e, "Atenção",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);


                                            }
                                        }

                                        string anoped = Convert.ToDateTime(objMovnf.nf_data).Year.ToString("0000");
                                        string mesped = Convert.ToDateTime(objMovnf.nf_data).Month.ToString("00");

                                        // The authorized file is expected in enviadas\autorizados
                                        // under auxdir, in a folder named by the four-digit year
                                        // and two-digit month of nf_data. It is named
                                        // <key>-procnfe.xml and becomes the viewer's argument.
                                        string arqped = auxdir + @"enviadas\autorizados\" + anoped + mesped + @"\" + objMovnf.nf_chavenf + "-procnfe.xml";

                                        // When the import setup has an integration code, the copy
                                        // of the authorized file under copiaenviadas is sent by
                                        // NG_IntegraContab.
                                        if (objEmpresa.timporta.t_intgdomi != "") {
                                            string strcopia = arqped.Replace("enviadas", "copiaenviadas");
                                            NG_IntegraContab.enviaXml(objEmpresa, objMovnf, null, strcopia, con);
                                        }

                                        ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(@"C:\\Unimake\\UniNFe\\unidanfe.exe");
                                        startInfo.Arguments = arqped;
                                        // NFC-e (model 65) notes offer exchange or delivery labels
                                        // for particular emitter values. As on the non-fiscal
                                        // path, exchange labels print only for a quantity above
                                        // zero.
                                        if (objMovnf.nf_moddoc == "65")
                                        {
                                            if (objEmpresa.emp_emissor == "DRANONOR" || objEmpresa.emp_emissor == "ZENVAZA" || objEmpresa.emp_emissor == "BRAMEBEX") {

                                                DialogResult dlgg = MessageBox.Show("Deseja imprimir etiqueta para troca?", "Atenção",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                if (dlgg == System.Windows.Forms.DialogResult.Yes) {

                                                    Frm_EtiquetaTroca objfrm = new Frm_EtiquetaTroca();
                                                    objfrm.ShowDialog();

                                                    int qtde = objfrm.qtde;
                                                    if (qtde > 0) {
                                                        Frm_ExibeRelatorio objrelnf = new Frm_ExibeRelatorio(con);
                                                        objrelnf.ShowDialog(objMovnf, objEmpresa, qtde);

                                                    }

                                                }
                                            }
                                            if (objEmpresa.emp_emissor == "MIVATO") {
                                                DialogResult dlgg = MessageBox.Show("Deseja imprimir etiqueta para entrega?", "Atenção",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                if (dlgg == System.Windows.Forms.DialogResult.Yes) {

                                                    Frm_DadosEntrega objfrm = new Frm_DadosEntrega(con, objMovnf, objEmpresa);
                                                    objfrm.ShowDialog();
                                                }
                                            }
                                        }
                                        if (objCondic.c_boleto == "S" && objListDuprec != null && objListDuprec.Count > 0) {
                                            DialogResult dlgg = MessageBox.Show("Deseja gerar os boletos?", "Atenção",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (dlgg == System.Windows.Forms.DialogResult.Yes) {
                                                Frm_GeraBoleto objboleto = new Frm_GeraBoleto(con, objListDuprec, objEmpresa, null);
                                                objboleto.ShowDialog();
                                                if (objListDuprec.Count <= 9) {
                                                    // The installments are read back by duplicate code,
                                                    // note, customer and issue date in yyyy-MM-dd, so
                                                    // that dup_bco is available for each.
                                                    string strwhere = " WHERE dup_cod=" + objMovnf.nf_dupl + " AND dup_nota=" + objMovnf.nf_nota
                                                        + " AND dup_codcli=" + objMovnf.nf_clicod + " AND dup_emis='" + objMovnf.nf_data.ToString("yyyy-MM-dd") + "'";
                                                    List<CL_Duprec> objaux = new NG_Duprec().buscaDuprec(strwhere, con);

                                                    if (objaux != null) {
                                                        int itemfile = 1;
                                                        foreach (CLASSE.CL_Duprec duprecAux in objaux) {
                                                            if (duprecAux.dup_bco > 0) {
                                                                CL_Bancos objbanco = (new NG_Bancos()).buscaBanco(duprecAux.dup_bco, "CODIGO", "S", con);
                                                                if (objbanco != null) {
                                                                    // seta a pasta dos boletos, criando caso não exista
                                                                    string strpasta = objEmpresa.emp_pasta;
                                                                    // Certain bank numbers get their own subfolder under
                                                                    // emp_pasta, created when needed; CreateDirectory
                                                                    // does nothing for a folder that already exists.
                                                                    // Other banks use emp_pasta itself. A yyyyMM folder
                                                                    // of the issue date is appended in both cases.
                                                                    if (objbanco.bco_numero == 748) {
                                                                        if (!File.Exists(strpasta + "Dorlanex\\Boletos\\Sicredi")) {
                                                                            Directory.CreateDirectory(strpasta + "Dorlanex\\Boletos\\Sicredi");
                                                                        }
                                                                        strpasta = strpasta + "Dorlanex\\Boletos\\Sicredi";
                                                                    }
                                                                    else if (objbanco.bco_numero == 237) {
                                                                        if (!File.Exists(strpasta + "Dorlanex\\Boletos\\Bradesco")) {
                                                                            Directory.CreateDirectory(strpasta + "Dorlanex\\Boletos\\Bradesco");
                                                                        }
                                                                        strpasta = strpasta + "Dorlanex\\Boletos\\Bradesco";
                                                                    }
                                                                    else if (objbanco.bco_numero == 41) {
                                                                        if (!File.Exists(strpasta + "Dorlanex\\Boletos\\Banrisul")) {
                                                                            Directory.CreateDirectory(strpasta + "Dorlanex\\Boletos\\Banrisul");
                                                                        }
                                                                        strpasta = strpasta + "Dorlanex\\Boletos\\Banrisul";
                                                                    }
                                                                    else if (objbanco.bco_numero == 136) {
                                                                        if (!File.Exists(strpasta + "Dorlanex\\Boletos\\Unicred")) {
                                                                            Directory.CreateDirectory(strpasta + "Dorlanex\\Boletos\\Unicred");
                                                                        }
                                                                        strpasta = strpasta + "Dorlanex\\Boletos\\Unicred";
                                                                    }
                                                                    else if (objbanco.bco_numero == 1) {
                                                                        if (!File.Exists(strpasta + "Dorlanex\\Boletos\\BB")) {
                                                                            Directory.CreateDirectory(strpasta + "Dorlanex\\Boletos\\BB");
                                                                        }
                                                                        strpasta = strpasta + "Dorlanex\\Boletos\\BB";
                                                                    }
                                                                    strpasta = strpasta + "\\" + duprecAux.dup_emis.Year.ToString("0000") + duprecAux.dup_emis.Month.ToString("00");

                                                                    // Verifica se o arquivo existe
                                                                    string strarquivo = strpasta + "\\dup_" + duprecAux.dup_cod.ToString() +
                                                                            "_parc_" + duprecAux.dup_parc.ToString() + "_" + objParticip.p_nome.Replace(" ", "_") + ".pdf";

                                                                    // Verifica uma outra posição com nome do cliente combinado
                                                                    string strarquivo1 = strpasta + "\\" + objParticip.p_nome.Replace(" ", "_") +
                                                                            "_dup_" + duprecAux.dup_cod.ToString() + "_parc_" + duprecAux.dup_parc.ToString() + ".pdf";

                                                                    // Two file-name patterns are tried: duplicate first,
                                                                    // or customer name first, with spaces replaced by
                                                                    // underscores. Only a file that exists is attached,
                                                                    // and itemfile numbers the attachments.
                                                                    if (File.Exists(strarquivo)) {
                                                                        startInfo.Arguments = startInfo.Arguments + " a" + itemfile + "=" + strarquivo;
                                                                        itemfile = itemfile + 1;
                                                                    }
                                                                    else if (File.Exists(strarquivo1)) {
                                                                        startInfo.Arguments = startInfo.Arguments + " a" + itemfile + "=" + strarquivo1;
                                                                        itemfile = itemfile + 1;
                                                                    }
                                                                }
                                                                else {
                                                                    MessageBox.Show("Não foi possível buscar os dados do banco emissor do boleto", "Atenção",
                                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else {
                                                        MessageBox.Show("Não foi possível identificar o caminho atualizado do boleto PDF", "Atenção",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                    }
                                                }
                                                else {
                                                    // With more than 9 installments the viewer still
                                                    // opens, but with only the note file.
                                                    MessageBox.Show("Boletos não serão anexados ao email. Máximo é de 9 boletos", "Atenção",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                }
                                                Process.Start(startInfo);
                                            }
                                            else {
                                                // Without boletos, the viewer opens and then either
                                                // a carnê is printed or, for an NFC-e with
                                                // p_segvianfce "S", a second copy.
                                                Process.Start(startInfo);
                                                if (objEmpresa.parametros.p_impcarne == "S") {
                                                    Frm_ExibeRelatorio objrelnf = new Frm_ExibeRelatorio(con);
                                                    objrelnf.ShowDialog(objListDuprec, objEmpresa, objParticip, null, "", null, 0, null, objMovnf);
                                                }
                                                else if (objEmpresa.parametros.p_segvianfce == "S" && objMovnf.nf_moddoc == "65") {
                                                    Frm_ExibeRelatorio objrelnf1 = new Frm_ExibeRelatorio(con);
                                                    objrelnf1.ShowDialog(objListDuprec, objEmpresa, objParticip, null, "SEGVIA", objListMovest,
                                                        Convert.ToDouble(txtEntrada.Text), objListPgto, objMovnf);
                                                }
                                            }
                                        }
                                        else if (objListDuprec != null && objListDuprec.Count > 0) {
                                            // A condition without boletos but with installments
                                            // still opens the viewer and can print a carnê or the
                                            // NFC-e second copy.
                                            Process.Start(startInfo);
                                            if (objEmpresa.parametros.p_impcarne == "S") {
                                                Frm_ExibeRelatorio objrelnf = new Frm_ExibeRelatorio(con);
                                                objrelnf.ShowDialog(objListDuprec, objEmpresa, objParticip, null, "", null, 0, null, objMovnf);
                                            }
                                            // Imprimir cupom fiscal mesmo sendo uma NF-e - Variaciona da condição do caixa
                                            if (objEmpresa.parametros.p_segvianfce == "S" && objMovnf.nf_moddoc == "65") {
                                                Frm_ExibeRelatorio objrelnf1 = new Frm_ExibeRelatorio(con);
                                                objrelnf1.ShowDialog(objListDuprec, objEmpresa, objParticip, null, "SEGVIA", objListMovest,
                                                    Convert.ToDouble(txtEntrada.Text), objListPgto, objMovnf);
                                            }
                                        }
                                        else if (objEmpresa.emp_emissor == "ARMAZEM") {
                                            // para imprimir o recibo de entrega
                                            if (objListDuprec == null) {
                                                // For one emitter value an empty list replaces null,
                                                // so the second-copy report always receives a list.
                                                objListDuprec = new List<CL_Duprec>();
                                            }
                                            if (objEmpresa.parametros.p_segvianfce == "S" && objMovnf.nf_moddoc == "65") {
                                                Frm_ExibeRelatorio objrelnf1 = new Frm_ExibeRelatorio(con);
                                                objrelnf1.ShowDialog(objListDuprec, objEmpresa, objParticip, null, "SEGVIA", objListMovest, Convert.ToDouble(txtEntrada.Text), objListPgto, objMovnf);
                                            }
                                            Process.Start(startInfo);
                                        }
                                        else {
                                            Process.Start(startInfo);
                                        }

                                        ret = "OK";
                                        this.Close();
                                    }
                                    else if (e == "Nota Fiscal Denegada") {
                                        // A denied note counts as finished: ret is "OK" and the
                                        // note is kept.
                                        MessageBox.Show("Nota Fiscal Denegada", "Atenção",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        ret = "OK";
                                        this.Close();
                                    }
                                    else if (e == "Tempo avalidar") {
                                        // A timeout waiting for validation deletes the note, using
                                        // blabort and strerror so an NFC-e counter is restored
                                        // when that mode is on.
                                        MessageBox.Show("XML NÃO validado. Tempo de espera do retorno do XML AVALIDAR esgotado", "Erro",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        CL_PartHistorico objpart = new CL_PartHistorico();
                                        objpart.h_particip = objMovnf.nf_clicod;
                                        objpart.h_data = DateTime.Now;
                                        objpart.h_descri = e.Length > 100 ? e.Substring(0, 99) : e;
                                        objpart.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                        objpart.h_cnpj = objMovnf.particip.p_cgc;
                                        objpart.h_iest = objMovnf.particip.p_iest;
                                        objpart.h_dalbetor = objDalbetor.u_email;
                                        e = NG_Movnf.excluiNF(objMovnf, objpart, blabort, strerror, con);
                                        if (e != "OK") {
                                            MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro",
                                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        ret = "ERRO";
                                        this.Close();
                                    }
                                    else if (e == "Tempo envio") {
                                        // A timeout on sending deletes the note without showing a
                                        // message.
                                        CL_PartHistorico objpart = new CL_PartHistorico();
                                        objpart.h_particip = objMovnf.nf_clicod;
                                        objpart.h_data = DateTime.Now;
                                        objpart.h_descri = e.Length > 100 ? e.Substring(0, 99) : e;
                                        objpart.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                        objpart.h_cnpj = objMovnf.particip.p_cgc;
                                        objpart.h_iest = objMovnf.particip.p_iest;
                                        objpart.h_dalbetor = objDalbetor.u_email;
                                        e = NG_Movnf.excluiNF(objMovnf, objpart, blabort, strerror, con);
                                        if (e != "OK") {
                                            MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        ret = "ERRO";
                                        this.Close();
                                    }
                                    else {
                                        // Any other answer shows the timeout text and deletes the
                                        // note the same way.
                                        MessageBox.Show("XML NÃO validado. Tempo de espera do retorno do XML AVALIDAR esgotado", "Erro",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        CL_PartHistorico objpart = new CL_PartHistorico();
                                        objpart.h_particip = objMovnf.nf_clicod;
                                        objpart.h_data = DateTime.Now;
                                        objpart.h_descri = e.Length > 100 ? e.Substring(0, 99) : e;
                                        objpart.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                        objpart.h_cnpj = objMovnf.particip.p_cgc;
                                        objpart.h_iest = objMovnf.particip.p_iest;
                                        objpart.h_dalbetor = objDalbetor.u_email;
                                        e = NG_Movnf.excluiNF(objMovnf, objpart, blabort, strerror, con);
                                        if (e != "OK") {
                                            MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro",
                                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        ret = "ERRO";
                                        this.Close();
                                    }
                                }
                                else {
                                    // Declining the preview, or any other exit from the send step,
                                    // deletes the stored note. Its history records the last result
                                    // text.
                                    CL_PartHistorico objpart = new CL_PartHistorico();
                                    objpart.h_particip = objMovnf.nf_clicod;
                                    objpart.h_data = DateTime.Now;
                                    objpart.h_descri = e.Length > 100 ? e.Substring(0, 99) : e;
                                    objpart.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                    objpart.h_cnpj = objMovnf.particip.p_cgc;
                                    objpart.h_iest = objMovnf.particip.p_iest;
                                    objpart.h_dalbetor = objDalbetor.u_email;
                                    e = NG_Movnf.excluiNF(objMovnf, objpart, blabort, strerror, con);
                                    if (e != "OK") {
                                        MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    ret = "ERRO";
                                    this.Close();
                                }
                            }
                            else {
                                // A failed validation shows the validator's text and deletes the
                                // note.
                                MessageBox.Show("XML NÃO validado. Corrigir o erros a seguir e tentar novamente. " + e, "Erro",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                                CL_PartHistorico objpart = new CL_PartHistorico();
                                objpart.h_particip = objMovnf.nf_clicod;
                                objpart.h_data = DateTime.Now;
                                objpart.h_descri = e.Length > 100 ? e.Substring(0, 99) : e;
                                objpart.h_tipo = "NF. EXCLUIDA: " + objMovnf.nf_nota;
                                objpart.h_cnpj = objMovnf.particip.p_cgc;
                                objpart.h_iest = objMovnf.particip.p_iest;
                                objpart.h_dalbetor = objDalbetor.u_email;
                                e = NG_Movnf.excluiNF(objMovnf, objpart, blabort, strerror, con);
                                if (e != "OK") {
                                    MessageBox.Show("XML NÃO validado. Não foi possível excluir a nota do movimento de estoque", "Erro",
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                ret = "ERRO";
                                this.Close();
                            }
                        }
                        else {
                            // If the save fails, nothing is validated or sent and the form closes
                            // with ret "ERRO".
                            MessageBox.Show("Não foi possível gravar a nota no banco de dados. Nota não foi validada. ERRO: " + e, "Erro",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ret = "ERRO";
                            this.Close();
                        }
                    }
                }
                #endregion
            }
           
            catch (Exception e1) {
                // Any exception in the steps above is logged with its full text through
                // NG_Funcoes.gravaErro and then shown to the user. ret is not set here, and the
                // form stays open with its groups disabled.
                NG_Funcoes.gravaErro(e1.ToString(), con);
                MessageBox.Show("ERRO: " + e1.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
