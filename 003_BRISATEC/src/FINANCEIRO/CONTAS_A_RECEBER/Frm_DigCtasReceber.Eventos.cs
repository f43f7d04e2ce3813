/*
 * Turns up to 26 instalment slots into receivable titles; each slot holds days, due date, value,
 * bank number, note and order. Leaving the seller, order and ledger-account boxes fills in names
 * and keeps the chosen records in objParticip, objCtaDeb and objCtaCred, which btnConfirma_Click
 * reads later; a failed account lookup sets its record back to null. Confirming checks the
 * customer and issue date, builds the titles and refuses the save if any already exists. It then
 * saves them, optionally posts a debit/credit pair per title, and calls preparaNovo to clear
 * everything and reread the company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRISATEC.PESQUISAS;
using CLASSE;
using NEGOCIO;

namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    /// <summary>
    /// The handlers of the receivables entry screen that its layout wires and no other part holds:
    /// the instalment slots 13 to 26, the seller, order and account lookups, and the saving of the
    /// titles (with their accounting pair when "Lançar" is chosen).
    /// </summary>
    public partial class Frm_DigCtasReceber : Form
    {
        /// <summary>
        /// Each property builds a new array on every access. All six list the slot boxes in the
        /// same order, so index i is slot i+1 in each of them and one index reads a whole
        /// instalment row.
        /// </summary>
        NumericBox.NumericBox[] prazos { get { return new NumericBox.NumericBox[] { txtPz1, txtPz2, txtPz3, txtPz4, txtPz5, txtPz6, txtPz7, txtPz8, txtPz9, txtPz10, txtPz11, txtPz12, txtPz13, txtPz14, txtPz15, txtPz16, txtPz17, txtPz18, txtPz19, txtPz20, txtPz21, txtPz22, txtPz23, txtPz24, txtPz25, txtPz26 }; } }
        MaskedTextBox[] datas { get { return new MaskedTextBox[] { txtDt1, txtDt2, txtDt3, txtDt4, txtDt5, txtDt6, txtDt7, txtDt8, txtDt9, txtDt10, txtDt11, txtDt12, txtDt13, txtDt14, txtDt15, txtDt16, txtDt17, txtDt18, txtDt19, txtDt20, txtDt21, txtDt22, txtDt23, txtDt24, txtDt25, txtDt26 }; } }
        NumericBox.NumericBox[] valores { get { return new NumericBox.NumericBox[] { txtVlr1, txtVlr2, txtVlr3, txtVlr4, txtVlr5, txtVlr6, txtVlr7, txtVlr8, txtVlr9, txtVlr10, txtVlr11, txtVlr12, txtVlr13, txtVlr14, txtVlr15, txtVlr16, txtVlr17, txtVlr18, txtVlr19, txtVlr20, txtVlr21, txtVlr22, txtVlr23, txtVlr24, txtVlr25, txtVlr26 }; } }
        TextBox[] nrBancos { get { return new TextBox[] { txtNrBco1, txtNrBco2, txtNrBco3, txtNrBco4, txtNrBco5, txtNrBco6, txtNrBco7, txtNrBco8, txtNrBco9, txtNrBco10, txtNrBco11, txtNrBco12, txtNrBco13, txtNrBco14, txtNrBco15, txtNrBco16, txtNrBco17, txtNrBco18, txtNrBco19, txtNrBco20, txtNrBco21, txtNrBco22, txtNrBco23, txtNrBco24, txtNrBco25, txtNrBco26 }; } }
        TextBox[] observacoes { get { return new TextBox[] { txtObs1, txtObs2, txtObs3, txtObs4, txtObs5, txtObs6, txtObs7, txtObs8, txtObs9, txtObs10, txtObs11, txtObs12, txtObs13, txtObs14, txtObs15, txtObs16, txtObs17, txtObs18, txtObs19, txtObs20, txtObs21, txtObs22, txtObs23, txtObs24, txtObs25, txtObs26 }; } }
        NumericBox.NumericBox[] pedidos { get { return new NumericBox.NumericBox[] { txtPedido1, txtPedido2, txtPedido3, txtPedido4, txtPedido5, txtPedido6, txtPedido7, txtPedido8, txtPedido9, txtPedido10, txtPedido11, txtPedido12, txtPedido13, txtPedido14, txtPedido15, txtPedido16, txtPedido17, txtPedido18, txtPedido19, txtPedido20, txtPedido21, txtPedido22, txtPedido23, txtPedido24, txtPedido25, txtPedido26 }; } }

        private void Frm_DigCtasReceber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves on like Tab; Shift+Enter moves back.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Slots 13 to 26 pass their day box and the paired date box to conferePrazo when the day
        /// box loses focus.
        /// </summary>
        private void txtPz13_Leave(object sender, EventArgs e) { conferePrazo(txtPz13, txtDt13); }
        private void txtPz14_Leave(object sender, EventArgs e) { conferePrazo(txtPz14, txtDt14); }
        private void txtPz15_Leave(object sender, EventArgs e) { conferePrazo(txtPz15, txtDt15); }
        private void txtPz16_Leave(object sender, EventArgs e) { conferePrazo(txtPz16, txtDt16); }
        private void txtPz17_Leave(object sender, EventArgs e) { conferePrazo(txtPz17, txtDt17); }
        private void txtPz18_Leave(object sender, EventArgs e) { conferePrazo(txtPz18, txtDt18); }
        private void txtPz19_Leave(object sender, EventArgs e) { conferePrazo(txtPz19, txtDt19); }
        private void txtPz20_Leave(object sender, EventArgs e) { conferePrazo(txtPz20, txtDt20); }
        private void txtPz21_Leave(object sender, EventArgs e) { conferePrazo(txtPz21, txtDt21); }
        private void txtPz22_Leave(object sender, EventArgs e) { conferePrazo(txtPz22, txtDt22); }
        private void txtPz23_Leave(object sender, EventArgs e) { conferePrazo(txtPz23, txtDt23); }
        private void txtPz24_Leave(object sender, EventArgs e) { conferePrazo(txtPz24, txtDt24); }
        private void txtPz25_Leave(object sender, EventArgs e) { conferePrazo(txtPz25, txtDt25); }
        private void txtPz26_Leave(object sender, EventArgs e) { conferePrazo(txtPz26, txtDt26); }

        private void txtNota2_Leave(object sender, EventArgs e)
        {
            // A "0" means no more invoices: focus jumps to the title number.
            if (txtNota2.Text == "0") txtTitulo.Focus();
        }
        private void txtNota3_Leave(object sender, EventArgs e)
        {
            // A "0" means no more invoices: focus jumps to the title number.
            if (txtNota3.Text == "0") txtTitulo.Focus();
        }
        private void txtNota4_Leave(object sender, EventArgs e)
        {
            // A "0" means no more invoices: focus jumps to the title number.
            if (txtNota4.Text == "0") txtTitulo.Focus();
        }
        private void txtNota5_Leave(object sender, EventArgs e)
        {
            // A "0" means no more invoices: focus jumps to the title number.
            if (txtNota5.Text == "0") txtTitulo.Focus();
        }
        private void txtNota6_Leave(object sender, EventArgs e)
        {
            // A "0" means no more invoices: focus jumps to the title number.
            if (txtNota6.Text == "0") txtTitulo.Focus();
        }
        private void txtNota7_Leave(object sender, EventArgs e)
        {
            // A "0" means no more invoices: focus jumps to the title number.
            if (txtNota7.Text == "0") txtTitulo.Focus();
        }
        private void txtNota8_Leave(object sender, EventArgs e)
        {
            // A "0" means no more invoices: focus jumps to the title number.
            if (txtNota8.Text == "0") txtTitulo.Focus();
        }
        private void txtNota9_Leave(object sender, EventArgs e)
        {
            // A "0" means no more invoices: focus jumps to the title number.
            if (txtNota9.Text == "0") txtTitulo.Focus();
        }

        /// <summary>
        /// Splits the total less the down payment equally over the slots up to the last one with a
        /// full due date, rounded to cents; the last slot takes the rounding difference.
        /// </summary>
        private void recalculaPrazos()
        {
            try
            {
                // n is the number of the last slot with a full ten-character date, not a count of
                // filled dates: with dates only in slots 1 and 3, n is 3 and slot 2 still gets a
                // share.
                int n = 0;
                for (int i = 0; i < datas.Length; i++)
                    if (datas[i].Text.Trim().Length == 10) n = i + 1;
                if (n == 0)
                    return;
                double resto = Convert.ToDouble(txtValorTotal.Text) - Convert.ToDouble(txtEntrada.Text);
                // Example: total 100.00 and down payment 0 over 3 slots give 33.33 each, which
                // sums to 99.99, so the last slot has to end at 33.34. Slots after n keep whatever
                // they held.
                double parcela = Math.Round(resto / n, 2);
                for (int i = 0; i < n; i++)
                    valores[i].Text = parcela.ToString();
                somaCents(valores[n - 1]);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// The search returns its choice in convenio; if it closes with none, the seller boxes keep
        /// their previous contents.
        /// </summary>
        private void btn_pesqconvenio_Click(object sender, EventArgs e)
        {
            try
            {
                Frm_PesqVendedor frm = new Frm_PesqVendedor();
                frm.ShowDialog(con);
                if (frm.convenio != null)
                {
                    txtvend.Text = frm.convenio.con_cod.ToString();
                    txtnvend.Text = frm.convenio.con_nome;
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtvend_Leave(object sender, EventArgs e)
        {
            try
            {
                // Dots are removed before conversion; a blank box makes Convert.ToInt32 throw, and
                // the catch reports it.
                int vend = Convert.ToInt32(txtvend.Text.Replace(".", ""));
                // The name is cleared first, so a code of 0 or an unknown code never shows a
                // previous seller's name.
                txtnvend.Text = "";
                if (vend > 0)
                {
                    CL_Convenio objVend = new NG_Convenio().buscaConvenio(vend, con);
                    if (objVend != null)
                    {
                        txtnvend.Text = objVend.con_nome;
                    }
                    else
                    {
                        MessageBox.Show("Vendedor não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // An unknown seller is reset to "0", which txtPedido_Leave treats as no
                        // seller chosen.
                        txtvend.Text = "0";
                        txtvend.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// The order typed must exist; with no customer chosen yet, the order's customer and
        /// seller are taken.
        /// </summary>
        private void txtPedido_Leave(object sender, EventArgs e)
        {
            try
            {
                int pedido = Convert.ToInt32(txtPedido.Text.Replace(".", ""));
                if (pedido > 0)
                {
                    CL_Pedido objPedido = new NG_Pedido().buscaPedido(pedido, objEmpresa.emp_emissor, con);
                    if (objPedido == null)
                    {
                        MessageBox.Show("Pedido não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPedido.Text = "0";
                        txtPedido.Focus();
                        return;
                    }
                    // The order's customer code is written into txtNomeFornec and that box's leave
                    // handler runs directly, so the customer loads the same way as when typed.
                    if (objParticip == null)
                    {
                        txtNomeFornec.Text = objPedido.p_codcli.ToString();
                        txtNomeFornec_Leave(sender, e);
                    }
                    // A seller chosen earlier is kept. The order's seller fills the box only while
                    // it holds "0", and its name is then looked up through txtvend_Leave.
                    if (txtvend.Text == "0" && objPedido.p_vend > 0)
                    {
                        txtvend.Text = objPedido.p_vend.ToString();
                        txtvend_Leave(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Looks an account up by its reduced code; only an account that takes postings (con_tipo
        /// "S") is kept.
        /// </summary>
        private CL_Conctb buscaConta(TextBox codigo, TextBox nome)
        {
            // Clearing the name first means every exit without an account, including a blank code,
            // leaves the name box empty.
            nome.Text = "";
            // A blank code returns null with no message; the callers store that null, so erasing
            // the code drops the chosen account.
            if (codigo.Text.Trim() == "")
                return null;
            CL_Conctb conta = new NG_Conctb().buscaConctb(codigo.Text.Trim(), "REDUZIDO", con);
            if (conta == null)
            {
                MessageBox.Show("Não foi possível buscar os dados da conta", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                codigo.Focus();
                return null;
            }
            if (conta.con_tipo != "S")
            {
                MessageBox.Show("Conta não aceita lançamento", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                codigo.Focus();
                return null;
            }
            nome.Text = conta.con_nome;
            return conta;
        }

        /// <summary>
        /// Shows the account search. If it closes with no choice, both boxes are emptied and null
        /// is returned, which also clears the stored account in the caller.
        /// </summary>
        private CL_Conctb pesquisaConta(TextBox codigo, TextBox nome)
        {
            PESQUISAS.Frm_PesqConctb frm = new PESQUISAS.Frm_PesqConctb(con);
            frm.ShowDialog();
            CL_Conctb conta = frm.conctb;
            codigo.Text = conta != null ? conta.con_reduz.ToString() : "";
            nome.Text = conta != null ? conta.con_nome : "";
            return conta;
        }

        private void txtCtaCtb_Leave(object sender, EventArgs e)
        {
            // The debit account is read from txtCtaDeb; objCtaDeb holds the result of the last
            // lookup there, or null after a failed one.
            try { objCtaDeb = buscaConta(txtCtaDeb, txtNomeCtaDeb); }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnPesqCtaCtb_Click(object sender, EventArgs e)
        {
            try { objCtaDeb = pesquisaConta(txtCtaDeb, txtNomeCtaDeb); }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void txtCtaCred_Leave(object sender, EventArgs e)
        {
            try { objCtaCred = buscaConta(txtCtaCred, txtNomeCtaCred); }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnPesqCtaCred_Click(object sender, EventArgs e)
        {
            try { objCtaCred = pesquisaConta(txtCtaCred, txtNomeCtaCred); }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnAbandona_Click(object sender, EventArgs e)
        {
            preparaNovo();
        }

        /// <summary>
        /// Clears the entry and goes back to browsing; the company is read again for the current
        /// title counter.
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                // Drops the three stored lookups so the next entry cannot inherit the previous
                // customer or accounts.
                objParticip = null;
                objCtaDeb = null;
                objCtaCred = null;
                // Only direct children of gbDados are reset; boxes inside nested containers keep
                // their text. The NumericBox test comes first, so those boxes get "0", which the
                // numeric conversions elsewhere can read, instead of an empty string.
                foreach (Control c in gbDados.Controls)
                {
                    if (c is NumericBox.NumericBox) c.Text = "0";
                    else if (c is TextBox || c is MaskedTextBox) c.Text = "";
                }
                cmbCentro.SelectedValue = 0;
                cmbBanco.SelectedValue = 0;
                cmbSit.SelectedValue = 0;
                CL_Empresa atual = new NG_Empresa().buscaEmpresa(con);
                // If the reread fails, the company already held is kept instead of being cleared.
                if (atual != null) objEmpresa = atual;
                ativaBtn(false);
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// One title per slot with a full due date and a value, numbered from 1 in slot order,
        /// with the header data from notasDatasBcoFornec. A slot's own order number wins over the
        /// header's. Any title already on file (code, instalment, customer) stops the save.
        /// </summary>
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                if (objParticip == null)
                {
                    MessageBox.Show("Preencher o Cliente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtNomeFornec.Focus();
                    return;
                }
                // Only the length of the issue date is checked here, not whether it is a real
                // date.
                if (txtEmissao.Text.Trim().Length != 10)
                {
                    MessageBox.Show("Preencher data de emissão", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtEmissao.Focus();
                    return;
                }

                List<CL_Duprec> objListDuprec = new List<CL_Duprec>();
                // The starting code from buscaCodLclvcto goes to the first title and rises by one
                // per title: 40, 41 and 42 for three titles.
                int lclvct = NG_Movim.buscaCodLclvcto(con);
                int parcela = 1;
                for (int i = 0; i < datas.Length; i++)
                {
                    if (datas[i].Text.Trim().Length != 10 || Convert.ToDouble(valores[i].Text) <= 0)
                        continue;
                    // The header part is built anew for every title; a null result stops the whole
                    // save before anything is written.
                    CL_Duprec objDuprec = notasDatasBcoFornec(null);
                    if (objDuprec == null)
                        return;
                    // Numbering skips empty slots: with slots 1, 2 and 5 filled, the titles get
                    // instalments 1, 2 and 3.
                    objDuprec.dup_parc = parcela++;
                    objDuprec.dup_vcto = Convert.ToDateTime(datas[i].Text);
                    objDuprec.dup_valor = Convert.ToDouble(valores[i].Text);
                    objDuprec.dup_nrbco = nrBancos[i].Text.Trim();
                    objDuprec.dup_obs1 = observacoes[i].Text.Trim();
                    // A slot whose order is 0 keeps whatever order the header gave.
                    int pedidoParc = Convert.ToInt32(pedidos[i].Text.Replace(".", ""));
                    if (pedidoParc > 0)
                    {
                        objDuprec.dup_pedido = pedidoParc;
                        objDuprec.dup_pedidos = "Pedido: " + pedidoParc;
                    }
                    objDuprec.dup_bco = Convert.ToInt32(cmbBanco.SelectedValue);
                    objDuprec.dup_stit = Convert.ToInt32(cmbSit.SelectedValue);
                    objDuprec.dup_vend = Convert.ToInt32(txtvend.Text.Replace(".", ""));
                    objDuprec.dup_lclvct = lclvct++;
                    objDuprec.dup_movdig = DateTime.Now;
                    objListDuprec.Add(objDuprec);
                }
                if (objListDuprec.Count == 0)
                {
                    MessageBox.Show("Não há prazos informados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                bool existe = false;
                // Every title is checked before returning, so the user sees each duplicate and not
                // only the first.
                foreach (CL_Duprec item in objListDuprec)
                {
                    if (new NG_Duprec().buscaTitulo(item.dup_cod, item.dup_parc, item.dup_codcli, con) != null)
                    {
                        existe = true;
                        MessageBox.Show("Título já cadastrado. Código: " + item.dup_cod + ", Parcela: " + item.dup_parc, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                if (existe)
                    return;

                // The company counter moves on only when the title took its current number.
                string sql = objListDuprec[0].dup_cod == objEmpresa.emp_dupl ? "UPDATE empresa SET emp_dupl=emp_dupl+1" : "";
                string grava = NG_Duprec.gravaDuprec(objListDuprec, sql, 0, con);
                // Any answer other than "OK" is shown as the error, and nothing is posted or
                // cleared, so the entry stays on screen for another try.
                if (grava != "OK")
                {
                    MessageBox.Show("Não foi possível gravar os títulos. ERRO: " + grava, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show("Duplicatas cadastradas com sucesso!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Each title gets a debit to the customer's account (or the one typed) against
                // sales (or the credit account typed).
                if (rdbLancar.Checked)
                {
                    // Typed accounts take priority over the defaults. The choice is made once and
                    // used for every title in the batch.
                    string ctaDeb = objCtaDeb != null ? objCtaDeb.con_cod : objParticip.p_ctadeb;
                    string ctaCred = objCtaCred != null ? objCtaCred.con_cod : objEmpresa.timporta.t_venda;
                    foreach (CL_Duprec item in objListDuprec)
                    {
                        // The saved title's ID is looked up so that each posting can point back to
                        // it through mv_duprecid.
                        int id = NG_Duprec.buscaIDDuprec(item, con);
                        CL_Movim deb = lancamento("D", ctaDeb, ctaCred, item, id);
                        // The credit mirrors the debit with account and counter-account swapped,
                        // and both go to gravaLcto in one call.
                        CL_Movim cred = lancamento("C", ctaCred, ctaDeb, item, id);
                        string res = NG_Movim.gravaLcto(deb, cred, objDalbetor.u_email, 0, con);
                        // A failed posting is only reported. The loop goes on with the next title,
                        // and the titles already saved stay saved.
                        if (res != "OK")
                        {
                            MessageBox.Show("Não foi possível gravar os lançamentos no movim. Erro: " + res, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                // The screen is cleared only after a successful title save, whatever the postings
                // returned.
                preparaNovo();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Builds one side of a posting from a saved title: the date is the title's issue date and
        /// the value is its value. The history and document name the title by code and instalment,
        /// so code 1500, instalment 2 gives "Dupl. 1500-2" and "1500/2".
        /// </summary>
        private CL_Movim lancamento(string tipo, string conta, string contra, CL_Duprec item, int id)
        {
            CL_Movim m = new CL_Movim();
            m.mv_tipo = tipo;
            m.mv_data = item.dup_emis.ToShortDateString();
            m.mv_conta = conta;
            m.mv_ccontra = contra;
            m.mv_valor = item.dup_valor;
            m.mv_hist1 = "Dupl. " + item.dup_cod + "-" + item.dup_parc;
            m.mv_altera = "N";
            m.mv_arquiva = objEmpctb.emp_arquiv;
            m.mv_dalbetor = objDalbetor.u_email;
            m.mv_usuario = objDalbetor.u_codigo;
            m.mv_movdig = DateTime.Now;
            m.mv_serie = "DUPRC";
            m.mv_nota = (int)item.dup_nota;
            m.mv_dpto = item.dup_ccusto;
            m.mv_lclvct = item.dup_lclvct;
            m.mv_documento = item.dup_cod + "/" + item.dup_parc;
            m.mv_duprecid = id;
            m.mv_caddup = "S";
            return m;
        }
    }
}
