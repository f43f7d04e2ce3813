/*
 * Copies the transport, volume, date and observation fields of the screen into the shared note
 * objMovnf and checks them. It shares the note's freight, insurance and expenses over the items in
 * objListMovest and builds the instalment titles from the twelve prazo/date/value rows. It then
 * either stores a pre-note or passes everything to the payment form, whose answer lands in ret and
 * decides whether the screen closes. validaNfe reads the fields that getDadosMovnf writes, so
 * screen values reach it only after that copy has run; all database work goes through con.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FATURAMENTO
{
    // The steps of the transport screen that no other piece holds: the screen's data go into the
    // note (getDadosMovnf), the note is checked and handed to the payment and issue step
    // (validaNfe) or, for a pre-note, stored, and the instalment rounding (somaCents).
    public partial class emite_NFeTransp : Form
    {
        /// <summary>
        /// Parses with the current culture and NumberStyles.Any, so group separators and currency
        /// signs are accepted. Null, blank or unparseable text gives 0 instead of throwing, so an
        /// empty box reads as zero everywhere below.
        /// </summary>
        static double numero(string s)
        {
            double v;
            return double.TryParse((s ?? "").Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out v) ? v : 0;
        }

        private void getDadosMovnf()
        {
            // Dots are stripped before the integer fields are parsed, so a code shown with a group
            // separator keeps all its digits under any culture. For example, "1.234" becomes 1234
            // rather than 1.234 truncated to 1; the int cast also drops any decimals.
            objMovnf.nf_trcod = (int)numero(txtCodTransp.Text.Replace(".", ""));
            objMovnf.nf_transp = txtTransp.Text.Trim();
            objMovnf.nf_redesp = (int)numero(txtRedesp.Text.Replace(".", ""));
            objMovnf.nf_trend = txtEndeTransp.Text.Trim();
            objMovnf.nf_trcida = txtCidaTransp.Text.Trim();
            objMovnf.nf_trest = txtUfTransp.Text.Trim();
            objMovnf.nf_trcgc = txtCgcTransp.Text.Trim();
            objMovnf.nf_triest = txtIeTransp.Text.Trim();
            objMovnf.nf_rntc = txtRntc.Text.Trim();
            objMovnf.nf_placa1 = txtPlaca1.Text.Trim();
            objMovnf.nf_placa2 = txtPlaca2.Text.Trim();
            objMovnf.nf_placa3 = txtPlaca3.Text.Trim();
            objMovnf.nf_trestv = txtUfVeic.Text.Trim();
            objMovnf.nf_lacre = txtLacre.Text.Trim();
            // With no freight type selected the code stores 9, and validaNfe skips its carrier
            // check for that value.
            objMovnf.nf_tpfrete = cmbTipoFrete.SelectedValue == null ? 9 : Convert.ToInt32(cmbTipoFrete.SelectedValue);
            objMovnf.nf_qtdvol = numero(txtQtdVol.Text);
            objMovnf.nf_nrvol = (int)numero(txtNrVol.Text.Replace(".", ""));
            objMovnf.nf_trmarca = txtMarca.Text.Trim();
            objMovnf.nf_trespec = txtEspecie.Text.Trim();
            objMovnf.nf_voltag = txtVoltagem.Text.Trim();
            objMovnf.nf_bruto = numero(txtBruto.Text);
            objMovnf.nf_liq = numero(txtLiq.Text);
            objMovnf.nf_frete = numero(txtVlrFrete.Text);
            objMovnf.nf_seguro = numero(txtVlrSeguro.Text);
            objMovnf.nf_acesso = numero(txtDespAces.Text);
            DateTime saida;
            // An empty or invalid date leaves nf_saida and nf_hora as they were. The hour is kept
            // only if it has something besides the mask's colons, so "  :  " is stored as "".
            if (DateTime.TryParse(txtDtSaida.Text, out saida))
            {
                objMovnf.nf_saida = saida;
                objMovnf.nf_hora = txtHoraSai.Text.Replace(":", "").Trim() == "" ? "" : txtHoraSai.Text.Trim();
            }
            objMovnf.nf_codobs = (int)numero(txtCodObsFiscal.Text.Replace(".", ""));
            objMovnf.nf_obs1 = txtObsFiscal1.Text.Trim();
            objMovnf.nf_obs2 = txtObsFiscal2.Text.Trim();
            objMovnf.nf_obs3 = txtObsFiscal3.Text.Trim();
            objMovnf.nf_obs4 = txtObsFiscal4.Text.Trim();
            objMovnf.nf_obs5 = txtObsFiscal5.Text.Trim();
            objMovnf.nf_linha1 = txtLinha1.Text.Trim();
            objMovnf.nf_linha2 = txtLinha2.Text.Trim();
            objMovnf.nf_linha3 = txtLinha3.Text.Trim();
            objMovnf.nf_linha4 = txtLinha4.Text.Trim();
            objMovnf.nf_linha5 = txtLinha5.Text.Trim();
            objMovnf.nf_linha6 = txtLinha6.Text.Trim();
            objMovnf.nf_linha7 = txtLinha7.Text.Trim();
            objMovnf.nf_linha8 = txtLinha8.Text.Trim();
            objMovnf.nf_linha9 = txtLinha9.Text.Trim();
            objMovnf.nf_linha10 = txtLinha10.Text.Trim();
            objMovnf.nf_linha11 = txtLinha11.Text.Trim();
            objMovnf.nf_linha12 = txtLinha12.Text.Trim();
            // No box on this screen feeds nf_linha13, so its existing value is kept and only a
            // null becomes "".
            objMovnf.nf_linha13 = objMovnf.nf_linha13 ?? "";
            objMovnf.nf_entrada = numero(txtEntrada.Text);
            // The title number is read only when the payment condition creates duplicates; with a
            // null condic it is left untouched.
            if (objMovnf.condic != null && objMovnf.condic.c_dupl == "S")
                objMovnf.nf_dupl = (long)numero(txtDuplicata.Text.Replace(".", ""));
        }

        // Freight, insurance and other expenses of the note are shared out over its items by
        // their gross value; the last item takes what rounding leaves.
        void rateiaDespesas()
        {
            double bruto = 0;
            foreach (CL_Movest m in objListMovest)
                bruto += m.mov_vbruto;
            // These hold what the earlier items already received, so the last item can take the
            // remainder.
            double frete = 0, seguro = 0, acesso = 0;
            for (int i = 0; i < objListMovest.Count; i++)
            {
                CL_Movest m = objListMovest[i];
                if (i == objListMovest.Count - 1)
                {
                    // The last item, or the only one, gets the total minus what the others
                    // received, so the parts add up to the note's amount despite cent rounding.
                    // For example, freight 10 over three equal items gives 3.33, 3.33 and 3.34.
                    m.mov_frete = Math.Round(objMovnf.nf_frete - frete, 2);
                    m.mov_seguro = Math.Round(objMovnf.nf_seguro - seguro, 2);
                    m.mov_acesso = Math.Round(objMovnf.nf_acesso - acesso, 2);
                }
                else
                {
                    // Each item's share is its gross value over the total, so items of 300 and 700
                    // take 0.3 and 0.7. When the total gross is 0, the amount is split evenly by
                    // item count.
                    double parte = bruto > 0 ? m.mov_vbruto / bruto : 1.0 / objListMovest.Count;
                    m.mov_frete = Math.Round(objMovnf.nf_frete * parte, 2);
                    m.mov_seguro = Math.Round(objMovnf.nf_seguro * parte, 2);
                    m.mov_acesso = Math.Round(objMovnf.nf_acesso * parte, 2);
                    frete += m.mov_frete;
                    seguro += m.mov_seguro;
                    acesso += m.mov_acesso;
                }
            }
        }

        // The instalments typed on the screen, each a title of the note's participant.
        List<CL_Duprec> montaDuplicatas()
        {
            // The three arrays run in parallel, and row i becomes instalment i+1. A blank row
            // leaves a gap in the numbering, so rows 1 and 3 filled give instalments 1 and 3.
            NumericBox.NumericBox[] p = { txtPrazo1, txtPrazo2, txtPrazo3, txtPrazo4, txtPrazo5, txtPrazo6, txtPrazo7, txtPrazo8, txtPrazo9, txtPrazo10, txtPrazo11, txtPrazo12 };
            MaskedTextBox[] d = { txtDt1, txtDt2, txtDt3, txtDt4, txtDt5, txtDt6, txtDt7, txtDt8, txtDt9, txtDt10, txtDt11, txtDt12 };
            NumericBox.NumericBox[] v = { txtValor1, txtValor2, txtValor3, txtValor4, txtValor5, txtValor6, txtValor7, txtValor8, txtValor9, txtValor10, txtValor11, txtValor12 };
            List<CL_Duprec> lista = new List<CL_Duprec>();
            // Padding to 245 characters keeps both Substring calls inside the string. The first
            // 200 characters go to dup_obs1 and the next 45 to dup_obs2; anything past 245 is
            // dropped.
            string obs = (objMovnf.nf_linha1 + " " + objMovnf.nf_linha2).Trim().PadRight(245, ' ');
            CL_Particip part = objMovnf.particip;
            for (int i = 0; i < 12; i++)
            {
                DateTime vcto;
                double valor = numero(v[i].Text);
                // A row counts only with a positive value and a parseable due date; the other rows
                // are skipped silently.
                if (valor <= 0 || !DateTime.TryParse(d[i].Text, out vcto))
                    continue;
                lista.Add(new CL_Duprec()
                {
                    particip = part,
                    dup_cod = objMovnf.nf_dupl,
                    dup_parc = i + 1,
                    dup_valor = valor,
                    dup_vcto = vcto,
                    dup_emis = DateTime.Now,
                    dup_codcli = part.p_clicod,
                    dup_cnpj = part.p_cgc,
                    dup_iest = part.p_iest,
                    dup_nome = part.p_nome,
                    dup_nota = objMovnf.nf_nota,
                    dup_vend = objMovnf.nf_vend,
                    dup_vlnota = objMovnf.nf_totnota + objMovnf.nf_frete + objMovnf.nf_seguro + objMovnf.nf_acesso,
                    dup_obs1 = obs.Substring(0, 200).Trim(),
                    dup_obs2 = obs.Substring(200, 45).Trim()
                });
            }
            return lista;
        }

        private void validaNfe()
        {
            try
            {
                // A date box that holds only the mask's slashes passes this check; only a typed
                // but unparseable date is rejected.
                if (txtDtSaida.Text.Replace("/", "").Trim() != "" && !DateTime.TryParse(txtDtSaida.Text, out DateTime saida))
                {
                    MessageBox.Show("Data de saída inválida", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtDtSaida.Focus();
                    return;
                }
                // A vehicle plate with neither a carrier code nor a carrier name is refused unless
                // the freight type is 9.
                if (objMovnf.nf_tpfrete != 9 && objMovnf.nf_trcod == 0 && objMovnf.nf_transp == "" && objMovnf.nf_placa1 != "")
                {
                    MessageBox.Show("Informe o transportador do veículo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtCodTransp.Focus();
                    return;
                }
                // This runs before the pre-note branch as well, so stored pre-notes already carry
                // the per-item freight, insurance and expenses.
                rateiaDespesas();

                // A pre-note (PV) is only stored, header and items, to be issued later from the
                // sale screen's pre-note button.
                if (tipooperacao == "PV")
                {
                    string r = NG_Mv.gravaPreNota(objMovnf, objListMovest, con);
                    if (r == "OK")
                    {
                        MessageBox.Show("Pré-nota gravada", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ret = "OK";
                        Close();
                    }
                    else
                        MessageBox.Show("Não foi possível gravar a pré-nota: " + r, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The list is cleared so an earlier attempt's titles never reach the payment form;
                // it stays null when the condition creates no duplicates.
                objListDuprec = null;
                if (objMovnf.condic.c_dupl == "S")
                {
                    objListDuprec = montaDuplicatas();
                    double soma = 0;
                    foreach (CL_Duprec dup in objListDuprec)
                        soma += dup.dup_valor;
                    // The instalments must cover the note plus its expenses, less the down
                    // payment. For example, a note of 1000 with freight 50 and a down payment of
                    // 200 needs titles summing 850.00, compared to the cent. An empty list is
                    // refused even when this amount is 0.
                    double devido = objMovnf.nf_totnota + objMovnf.nf_frete + objMovnf.nf_seguro + objMovnf.nf_acesso - objMovnf.nf_entrada;
                    if (objListDuprec.Count == 0 || Math.Round(soma, 2) != Math.Round(devido, 2))
                    {
                        MessageBox.Show("Valor total das duplicatas é diferente do total da nota. Total da nota: " + devido.ToString("N2") + " - Total das duplicatas: " + soma.ToString("N2"), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtValor1.Focus();
                        return;
                    }
                }

                string obs = (objMovnf.nf_obs1 + " " + objMovnf.nf_obs2).Trim();
                OUTROS.Frm_FinalizaFormaPgto frm = new OUTROS.Frm_FinalizaFormaPgto(objMovnf, objListMovest, objListDuprec, objMovnf.particip, objMovnf.condic, objEmpresa,
                    null, null, tipooperacao, moddoc, "FPAG", consfinal, notaEmpresa, obs, objListNaoVenda, objDalbetor, con);
                // The payment form is modal, and its retorno decides whether the titles below are
                // settled and whether this screen closes.
                frm.ShowDialog();
                ret = frm.retorno;

                // Titles chosen to be settled by this note are written as received once it is
                // issued.
                if (ret == "OK" && objListDuprecBaixar != null && objListDuprecBaixar.Count > 0)
                {
                    // Only the titles in objListDuprecBaixar are marked paid, dated today as a
                    // short date string, and written in one call.
                    foreach (CL_Duprec dup in objListDuprecBaixar)
                        dup.dup_pgto = DateTime.Now.ToShortDateString();
                    string r = NG_Duprec.gravaDuprec(objListDuprecBaixar, "", 1, con);
                    if (r != "OK")
                        MessageBox.Show("Não foi possível baixar os títulos: " + r, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Any other answer keeps this screen open, so the user can correct the data and
                // try again.
                if (ret == "OK" || ret == "ERRO")
                    Close();
            }
            catch (Exception ex)
            {
                // Any exception is logged through gravaErro and shown, and the screen stays open.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // The last instalment of a split takes what rounding left over against the instalment
        // total (note plus freight, insurance and expenses, less the down payment).
        private void somaCents(int parcela, NumericBox.NumericBox txtParcela)
        {
            try
            {
                NumericBox.NumericBox[] v = { txtValor1, txtValor2, txtValor3, txtValor4, txtValor5, txtValor6, txtValor7, txtValor8, txtValor9, txtValor10, txtValor11, txtValor12 };
                double parciais = 0;
                // The loop sums the first `parcela` value boxes, capped at 12. The total comes
                // from the screen boxes rather than objMovnf, so it works before getDadosMovnf has
                // run.
                for (int i = 0; i < parcela && i < 12; i++)
                    parciais += numero(v[i].Text);
                double total = objMovnf.nf_totnota + numero(txtVlrFrete.Text) + numero(txtVlrSeguro.Text) + numero(txtDespAces.Text) - numero(txtEntrada.Text);
                // The chosen box absorbs the difference. For example, with a total of 100, three
                // boxes of 33.33 and parcela 3 pointing at txtValor3, the sum is 99.99 and the box
                // becomes 33.33 + 100 − 99.99 = 33.34.
                txtParcela.Text = Math.Round(numero(txtParcela.Text) + total - parciais, 2).ToString();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // The carrier by its participant code: its name, address and documents fill the carrier
        // fields (the note's XML reads the carrier by nf_trcod).
        private void txtCodTransp_Leave(object sender, EventArgs e)
        {
            try
            {
                int cod = (int)numero(txtCodTransp.Text.Replace(".", ""));
                // A blank or zero code skips the lookup and leaves any name and address typed by
                // hand.
                if (cod == 0)
                    return;
                CL_Particip t = new NG_Particip().buscaParticip(cod.ToString(), con);
                // A participant that is not found, or is not flagged as a carrier, sends focus
                // back and leaves the carrier fields unchanged.
                if (t == null || t.p_transp != "S")
                {
                    MessageBox.Show("Participante não identificado como transportadora", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtCodTransp.Focus();
                    return;
                }
                txtTransp.Text = t.p_nome;
                txtEndeTransp.Text = t.p_ende;
                txtCidaTransp.Text = t.p_cida;
                txtUfTransp.Text = t.p_est;
                txtCgcTransp.Text = t.p_cgc;
                txtIeTransp.Text = t.p_iest;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Back to the note's screen with nothing issued.
        private void btnVoltar_Click(object sender, EventArgs e)
        {
            ret = "";
            Close();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            // Like btnVoltar_Click, this clears ret, so a value left by an earlier attempt that
            // did not close the screen is not reported.
            ret = "";
            Close();
        }
    }
}
