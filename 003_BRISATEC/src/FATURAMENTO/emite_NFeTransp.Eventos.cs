/*
 * Handlers for the transport invoice form: picking receivable titles to settle against the
 * invoice, copying invoice totals onto product movements, switching the transport fields on and
 * off by freight type, and splitting the remaining balance into up to twelve installment fields.
 * The handlers share the form's state: objMovnf supplies the invoice total, number, series and
 * participant, objListDuprecBaixar holds the titles picked for settlement, and the txtValor1 to
 * txtValor12 fields hold the installments. btnPesqDupl_Click may call gravaHistorico, which can
 * clear the same selected titles and the txtBaixaDupl field. Each handler catches any exception,
 * passes its text and the connection to NG_Funcoes.gravaErro, and then shows it in a message box.
 */
namespace BRISATEC.FATURAMENTO
{
    using CLASSE;
    using BRISATEC.OUTROS;
    using BRISATEC.PESQUISAS;
    using NEGOCIO;
    using NumericBox;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class emite_NFeTransp : Form
    {
        /// <summary>
        /// Lets the user pick titles for the invoice's participant, marks each one to be settled in
        /// full, and writes a reference list and the titles' total onto the form. If the total
        /// differs from the invoice total, the selection is kept only after the user confirms,
        /// passes the password dialog and records a justification through gravaHistorico.
        /// </summary>
        private void btnPesqDupl_Click(object sender, EventArgs e)
        {
            try
            {
                Frm_SelectDuplBaixar selectDuplBaixar = new Frm_SelectDuplBaixar(this.con, this.objMovnf.particip);
                selectDuplBaixar.ShowDialog();
                // The selection is read from the dialog's duprec after it closes. A null result
                // means nothing was chosen.
                this.objListDuprecBaixar = selectDuplBaixar.duprec;
                if (this.objListDuprecBaixar == null)
                {
                    MessageBox.Show("Não foi selecionado titulos a baixar", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // An empty list replaces null, so later code still finds a list after the
                    // error message.
                    this.objListDuprecBaixar = new List<CL_Duprec>();
                }
                else
                {
                    // The total is rounded to cents after each addition so that small binary
                    // fractions do not pile up before the exact comparison below. For example, 0.1
                    // + 0.2 gives 0.30000000000000004 as a double, and rounding makes it 0.3.
                    double totalTitulos = 0.0;
                    string refDupl = "Ref Dupl: ";
                    foreach (CL_Duprec current in this.objListDuprecBaixar)
                    {
                        // Each title is settled for its whole value: the paid amount and the saldo
                        // both equal dup_valor, and the title is tied to this invoice's
                        // participant, number and total.
                        current.dup_receber = true;
                        current.dup_vlpgto = current.dup_valor;
                        current.particip = this.objMovnf.particip;
                        current.dup_saldo = current.dup_vlpgto;
                        current.dup_nota = this.objMovnf.nf_nota;
                        current.dup_vlnota = this.objMovnf.nf_totnota;
                        // Builds entries of the form "cod-parc, ". For titles 15/1 and 15/2 the
                        // text becomes "Ref Dupl: 15-1, 15-2, ".
                        refDupl = refDupl + current.dup_cod + "-" + current.dup_parc + ", ";
                        totalTitulos = Math.Round(totalTitulos + current.dup_valor, 2);
                    }
                    // Drops the trailing ", ". If the list is empty, no entry is added, so "Ref
                    // Dupl: " becomes "Ref Dupl".
                    string text = refDupl.Substring(0, refDupl.Length - 2);
                    // Text up to 100 characters goes on txtLinha11. Anything longer is split at
                    // character 100, and the whole remainder goes to txtLinha12 with no length
                    // limit.
                    if (text.Length <= 100)
                    {
                        this.txtLinha11.Text = text;
                    }
                    else
                    {
                        this.txtLinha11.Text = text.Substring(0, 100);
                        this.txtLinha12.Text = text.Substring(100, text.Length - 100);
                    }
                    ((Control)this.txtBaixaDupl).Text = totalTitulos.ToString();
                    // Exact double comparison between the rounded total and nf_totnota. If they
                    // are equal, the selection is accepted with no prompt.
                    if (totalTitulos != this.objMovnf.nf_totnota)
                    {
                        if (MessageBox.Show("Total da Nota é diferente do total dos títulos selecionados.\nTotal da Nota: " + this.objMovnf.nf_totnota.ToString("N2") + "\nTotal dos Títulos: " + totalTitulos.ToString("N2") + "\nDeseja Continuar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            // The password dialog's result is read from its senha flag after it
                            // closes.
                            Frm_Senha senha = new Frm_Senha(this.con, "S", "N", "S", "N", "N");
                            senha.ShowDialog();
                            bool senhaOK = senha.senha;
                            if (!senhaOK)
                            {
                                MessageBox.Show("Não foi possível liberar. Senha incorreta", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // A failed password discards the selection, and the displayed
                                // total is reset to "0".
                                this.objListDuprecBaixar = null;
                                ((Control)this.txtBaixaDupl).Text = "0";
                            }
                            else
                            {
                                // The history entry names the invoice number and series.
                                // gravaHistorico can still discard the selection if no valid
                                // justification is entered or the record cannot be saved.
                                this.gravaHistorico("VALOR DOS TÍTULOS DIFRENTE DA NOTA. LIBERAÇÃO NFe: " + this.objMovnf.nf_nota + " SÉRIE: " + this.objMovnf.nf_serie);
                            }
                        }
                        else
                        {
                            // Answering No discards the selection the same way a failed password
                            // does.
                            this.objListDuprecBaixar = null;
                            ((Control)this.txtBaixaDupl).Text = "0";
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                NG_Funcoes.gravaErro(exception.ToString(), this.con);
                MessageBox.Show("ERRO: " + exception.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the dialog that edits the totals of the product movements in objListMovest, then
        /// checks the invoice again with validaNfe.
        /// </summary>
        private void btnTotaisMovProdutos_Click(object sender, EventArgs e)
        {
            try
            {
                new Frm_AlteraTotaisMovestProdutos(this.con, this.objListMovest).ShowDialog();
                // Only for c_modxml "TI" or "DS": the invoice header's key, rates, ICMS base and
                // totals, substitution values, IPI and total value are copied onto a movement.
                if (this.objMovnf.condic.c_modxml == "TI" || this.objMovnf.condic.c_modxml == "DS")
                {
                    foreach (CL_Movest current in this.objListMovest)
                    {
                        current.mov_acesso = this.objMovnf.nf_acesso;
                        current.mov_alicm = this.objMovnf.nf_aliq;
                        current.mov_base = this.objMovnf.nf_baseicm;
                        current.mov_aliq = this.objMovnf.nf_aliq;
                        current.mov_imp = this.objMovnf.nf_toticm;
                        current.mov_icmsub = this.objMovnf.nf_icmsub;
                        current.mov_subtri = this.objMovnf.nf_subtri;
                        current.mov_ipi = this.objMovnf.nf_totipi;
                        current.mov_valor1 = this.objMovnf.nf_totnota;
                        // The break ends the loop after the first movement, so only the first item
                        // in objListMovest receives the header values. An empty list leaves
                        // everything unchanged.
                        break;
                    }
                }
                // Runs whether or not the totals were copied.
                this.validaNfe();
            }
            catch (Exception exception)
            {
                NG_Funcoes.gravaErro(exception.ToString(), this.con);
                MessageBox.Show("ERRO: " + exception.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// A freight type of 9 disables and clears all transport fields. Any other value enables
        /// them.
        /// </summary>
        private void cmbTipoFrete_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 of a null SelectedValue gives 0, so having no selection enables
                // the fields. A value that cannot be converted throws and goes to the catch.
                if (Convert.ToInt32(this.cmbTipoFrete.SelectedValue) == 9)
                {
                    this.habilitaTransp(false);
                }
                else
                {
                    this.habilitaTransp(true);
                }
            }
            catch (Exception exception)
            {
                NG_Funcoes.gravaErro(exception.ToString(), this.con);
                MessageBox.Show("ERRO: " + exception.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Standard form disposal. It frees the designer components only when called with disposing
        /// true, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Asks the user for a justification through Frm_HistLiberacao and saves it as a
        /// participant history record, with tipo as the record's type. Without a justification of
        /// at least 10 characters, or if saving does not return "OK", it discards the titles
        /// selected in btnPesqDupl_Click and resets txtBaixaDupl to "0".
        /// </summary>
        private void gravaHistorico(string tipo)
        {
            try
            {
                Frm_HistLiberacao histLiberacao = new Frm_HistLiberacao(this.con, this.objDalbetor);
                histLiberacao.ShowDialog();
                string historico = histLiberacao.historico;
                // Any string of 10 or more characters passes both tests, so the length check is
                // the rule that decides.
                if ((historico != "") && (historico.Length >= 10))
                {
                    // A description longer than 100 characters is cut to its first 99. The record
                    // carries the participant's code, p_cgc and p_iest, the current time, and the
                    // logged-in user's email and code.
                    CL_PartHistorico partHistorico = new CL_PartHistorico { h_particip = this.objMovnf.particip.p_clicod, h_data = DateTime.Now, h_descri = (historico.Length > 100) ? historico.Substring(0, 99) : historico, h_tipo = tipo, h_cnpj = this.objMovnf.particip.p_cgc, h_iest = this.objMovnf.particip.p_iest, h_dalbetor = this.objDalbetor.u_email, h_usuario = this.objDalbetor.u_codigo };
                    // The call returns the text "OK" on success. Any other string is treated as
                    // the error message.
                    string retorno = NG_PartHistorico.gravaPartHistorico(partHistorico, 0, this.con);
                    if (retorno != "OK")
                    {
                        MessageBox.Show("Não foi possível liberar. ERRO: " + retorno, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.objListDuprecBaixar = null;
                        ((Control)this.txtBaixaDupl).Text = "0";
                    }
                }
                else
                {
                    // Rejecting a short justification undoes the selection, just as a refused
                    // password does.
                    MessageBox.Show("Não foi possível liberar, obrigatório preencher justificativa", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.objListDuprecBaixar = null;
                    ((Control)this.txtBaixaDupl).Text = "0";
                }
            }
            catch (Exception exception)
            {
                // An exception here is logged and shown, but the selected titles are not
                // discarded.
                NG_Funcoes.gravaErro(exception.ToString(), this.con);
                MessageBox.Show("ERRO: " + exception.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sets the Enabled state of every transport, volume, weight, freight, insurance and
        /// extra-expense field, and of gbFrete, to ativa. Enabling leaves the current values as
        /// they are.
        /// </summary>
        private void habilitaTransp(bool ativa)
        {
            try
            {
                ((Control)this.txtCodTransp).Enabled = ativa;
                this.txtTransp.Enabled = ativa;
                ((Control)this.txtRedesp).Enabled = ativa;
                this.txtRedespNome.Enabled = ativa;
                this.txtEndeTransp.Enabled = ativa;
                this.txtCidaTransp.Enabled = ativa;
                this.txtRntc.Enabled = ativa;
                this.txtUfTransp.Enabled = ativa;
                this.txtCgcTransp.Enabled = ativa;
                this.txtIeTransp.Enabled = ativa;
                this.txtPlaca1.Enabled = ativa;
                this.txtPlaca2.Enabled = ativa;
                this.txtPlaca3.Enabled = ativa;
                this.txtUfVeic.Enabled = ativa;
                this.txtLacre.Enabled = ativa;
                ((Control)this.txtQtdVol).Enabled = ativa;
                ((Control)this.txtNrVol).Enabled = ativa;
                this.txtMarca.Enabled = ativa;
                this.txtEspecie.Enabled = ativa;
                this.txtVoltagem.Enabled = ativa;
                ((Control)this.txtBruto).Enabled = ativa;
                ((Control)this.txtLiq).Enabled = ativa;
                this.gbFrete.Enabled = ativa;
                ((Control)this.txtVlrFrete).Enabled = ativa;
                ((Control)this.txtVlrSeguro).Enabled = ativa;
                ((Control)this.txtDespAces).Enabled = ativa;
                if (!ativa)
                {
                    ((Control)this.txtCodTransp).Text = "0";
                    this.txtTransp.Text = "";
                    ((Control)this.txtRedesp).Text = "0";
                    this.txtRedespNome.Text = "";
                    this.txtEndeTransp.Text = "";
                    this.txtCidaTransp.Text = "";
                    this.txtRntc.Text = "";
                    this.txtUfTransp.Text = "";
                    this.txtCgcTransp.Text = "";
                    this.txtIeTransp.Text = "";
                    this.txtPlaca1.Text = "";
                    this.txtPlaca2.Text = "";
                    this.txtPlaca3.Text = "";
                    this.txtUfVeic.Text = "";
                    this.txtLacre.Text = "";
                    ((Control)this.txtQtdVol).Text = "0";
                    ((Control)this.txtNrVol).Text = "0";
                    this.txtMarca.Text = "";
                    this.txtEspecie.Text = "";
                    this.txtVoltagem.Text = "";
                    ((Control)this.txtBruto).Text = "0";
                    ((Control)this.txtLiq).Text = "0";
                    ((Control)this.txtVlrFrete).Text = "0";
                    ((Control)this.txtVlrSeguro).Text = "0";
                    ((Control)this.txtDespAces).Text = "0";
                }
            }
            catch (Exception exception)
            {
                NG_Funcoes.gravaErro(exception.ToString(), this.con);
                MessageBox.Show("ERRO: " + exception.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// When the down payment field is left, the remaining balance is split equally across the
        /// installment fields. The balance is the invoice total plus freight, insurance and extra
        /// expenses, minus the down payment in txtEntrada.
        /// </summary>
        private void txtEntrada_Leave(object sender, EventArgs e)
        {
            try
            {
                double saldo = (((this.objMovnf.nf_totnota + Convert.ToDouble(((Control)this.txtVlrFrete).Text)) + Convert.ToDouble(((Control)this.txtVlrSeguro).Text)) + Convert.ToDouble(((Control)this.txtDespAces).Text)) - Convert.ToDouble(((Control)this.txtEntrada).Text);
                // Each block below checks whether its field is already above zero, and they run in
                // order from 1 to 12. Each later block overwrites the fields the earlier ones
                // wrote, so the highest nonzero installment field sets the number of parts.
                if (Convert.ToDouble(((Control)this.txtValor1).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = saldo.ToString();
                }
                // Example: with txtValor1 to txtValor3 above zero and the rest at zero, the third
                // block ends with each field at 300 for a saldo of 900. somaCents is then given
                // the part count and the last field of that split.
                if (Convert.ToDouble(((Control)this.txtValor2).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 2.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 2.0).ToString();
                    this.somaCents(2, this.txtValor2);
                }
                // The value is tested before anything in this block writes to it, so the test
                // reads the user's earlier entry for txtValor3, not a value computed above.
                if (Convert.ToDouble(((Control)this.txtValor3).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 3.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 3.0).ToString();
                    ((Control)this.txtValor3).Text = (saldo / 3.0).ToString();
                    this.somaCents(3, this.txtValor3);
                }
                // The same pattern continues for each count up to 12. Each block divides by its
                // own count n, fills txtValor1 to txtValorN, and passes n and txtValorN to
                // somaCents.
                if (Convert.ToDouble(((Control)this.txtValor4).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 4.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 4.0).ToString();
                    ((Control)this.txtValor3).Text = (saldo / 4.0).ToString();
                    ((Control)this.txtValor4).Text = (saldo / 4.0).ToString();
                    this.somaCents(4, this.txtValor4);
                }
                // The quotients are not rounded before ToString, so a split such as 100 / 3 shows
                // the full double text, 33.333333333333336.
                if (Convert.ToDouble(((Control)this.txtValor5).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 5.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 5.0).ToString();
                    ((Control)this.txtValor3).Text = (saldo / 5.0).ToString();
                    ((Control)this.txtValor4).Text = (saldo / 5.0).ToString();
                    ((Control)this.txtValor5).Text = (saldo / 5.0).ToString();
                    this.somaCents(5, this.txtValor5);
                }
                // If a gap is left, for example txtValor6 is positive while txtValor5 is zero, the
                // sixth block still fills all six fields.
                if (Convert.ToDouble(((Control)this.txtValor6).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 6.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 6.0).ToString();
                    ((Control)this.txtValor3).Text = (saldo / 6.0).ToString();
                    ((Control)this.txtValor4).Text = (saldo / 6.0).ToString();
                    ((Control)this.txtValor5).Text = (saldo / 6.0).ToString();
                    ((Control)this.txtValor6).Text = (saldo / 6.0).ToString();
                    this.somaCents(6, this.txtValor6);
                }
                if (Convert.ToDouble(((Control)this.txtValor7).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 7.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 7.0).ToString();
                    ((Control)this.txtValor3).Text = (saldo / 7.0).ToString();
                    ((Control)this.txtValor4).Text = (saldo / 7.0).ToString();
                    ((Control)this.txtValor5).Text = (saldo / 7.0).ToString();
                    ((Control)this.txtValor6).Text = (saldo / 7.0).ToString();
                    ((Control)this.txtValor7).Text = (saldo / 7.0).ToString();
                    this.somaCents(7, this.txtValor7);
                }
                if (Convert.ToDouble(((Control)this.txtValor8).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 8.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 8.0).ToString();
                    ((Control)this.txtValor3).Text = (saldo / 8.0).ToString();
                    ((Control)this.txtValor4).Text = (saldo / 8.0).ToString();
                    ((Control)this.txtValor5).Text = (saldo / 8.0).ToString();
                    ((Control)this.txtValor6).Text = (saldo / 8.0).ToString();
                    ((Control)this.txtValor7).Text = (saldo / 8.0).ToString();
                    ((Control)this.txtValor8).Text = (saldo / 8.0).ToString();
                    this.somaCents(8, this.txtValor8);
                }
                if (Convert.ToDouble(((Control)this.txtValor9).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 9.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 9.0).ToString();
                    ((Control)this.txtValor3).Text = (saldo / 9.0).ToString();
                    ((Control)this.txtValor4).Text = (saldo / 9.0).ToString();
                    ((Control)this.txtValor5).Text = (saldo / 9.0).ToString();
                    ((Control)this.txtValor6).Text = (saldo / 9.0).ToString();
                    ((Control)this.txtValor7).Text = (saldo / 9.0).ToString();
                    ((Control)this.txtValor8).Text = (saldo / 9.0).ToString();
                    ((Control)this.txtValor9).Text = (saldo / 9.0).ToString();
                    this.somaCents(9, this.txtValor9);
                }
                // A nonzero txtValor10 fills txtValor1 to txtValor10 even if txtValor11 and
                // txtValor12 are zero, and the blocks after it skip.
                if (Convert.ToDouble(((Control)this.txtValor10).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 10.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 10.0).ToString();
                    ((Control)this.txtValor3).Text = (saldo / 10.0).ToString();
                    ((Control)this.txtValor4).Text = (saldo / 10.0).ToString();
                    ((Control)this.txtValor5).Text = (saldo / 10.0).ToString();
                    ((Control)this.txtValor6).Text = (saldo / 10.0).ToString();
                    ((Control)this.txtValor7).Text = (saldo / 10.0).ToString();
                    ((Control)this.txtValor8).Text = (saldo / 10.0).ToString();
                    ((Control)this.txtValor9).Text = (saldo / 10.0).ToString();
                    ((Control)this.txtValor10).Text = (saldo / 10.0).ToString();
                    this.somaCents(10, this.txtValor10);
                }
                if (Convert.ToDouble(((Control)this.txtValor11).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 11.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 11.0).ToString();
                    ((Control)this.txtValor3).Text = (saldo / 11.0).ToString();
                    ((Control)this.txtValor4).Text = (saldo / 11.0).ToString();
                    ((Control)this.txtValor5).Text = (saldo / 11.0).ToString();
                    ((Control)this.txtValor6).Text = (saldo / 11.0).ToString();
                    ((Control)this.txtValor7).Text = (saldo / 11.0).ToString();
                    ((Control)this.txtValor8).Text = (saldo / 11.0).ToString();
                    ((Control)this.txtValor9).Text = (saldo / 11.0).ToString();
                    ((Control)this.txtValor10).Text = (saldo / 11.0).ToString();
                    ((Control)this.txtValor11).Text = (saldo / 11.0).ToString();
                    this.somaCents(11, this.txtValor11);
                }
                // The last block covers twelve installments, the largest number of parts this
                // method supports.
                if (Convert.ToDouble(((Control)this.txtValor12).Text) > 0.0)
                {
                    ((Control)this.txtValor1).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor2).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor3).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor4).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor5).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor6).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor7).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor8).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor9).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor10).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor11).Text = (saldo / 12.0).ToString();
                    ((Control)this.txtValor12).Text = (saldo / 12.0).ToString();
                    this.somaCents(12, this.txtValor12);
                }
            }
            catch (Exception exception)
            {
                NG_Funcoes.gravaErro(exception.ToString(), this.con);
                MessageBox.Show("ERRO: " + exception.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// When txtValor11 is left, whatever part of the balance is not covered by installments 1
        /// to 11 is written into txtValor12. The balance is computed the same way as in
        /// txtEntrada_Leave.
        /// </summary>
        private void txtValor11_Leave(object sender, EventArgs e)
        {
            try
            {
                double saldo = (((this.objMovnf.nf_totnota + Convert.ToDouble(((Control)this.txtVlrFrete).Text)) + Convert.ToDouble(((Control)this.txtVlrSeguro).Text)) + Convert.ToDouble(((Control)this.txtDespAces).Text)) - Convert.ToDouble(((Control)this.txtEntrada).Text);
                double somaParcelas = ((((Convert.ToDouble(((Control)this.txtValor1).Text) + Convert.ToDouble(((Control)this.txtValor2).Text)) + Convert.ToDouble(((Control)this.txtValor3).Text)) + Convert.ToDouble(((Control)this.txtValor4).Text)) + Convert.ToDouble(((Control)this.txtValor5).Text) + Convert.ToDouble(((Control)this.txtValor6).Text) + Convert.ToDouble(((Control)this.txtValor7).Text) + Convert.ToDouble(((Control)this.txtValor8).Text)) + Convert.ToDouble(((Control)this.txtValor9).Text) + Convert.ToDouble(((Control)this.txtValor10).Text) + Convert.ToDouble(((Control)this.txtValor11).Text);
                // Rounded to cents. Example: a saldo of 1200 with eleven installments of 100
                // leaves 100, which goes into txtValor12.
                saldo = Math.Round(saldo - somaParcelas, 2);
                // A zero or negative remainder leaves txtValor12 with whatever value it already
                // had.
                if (saldo > 0.0)
                {
                    ((Control)this.txtValor12).Text = saldo.ToString();
                }
            }
            catch (Exception exception)
            {
                // Like every handler in this form, the error text goes to NG_Funcoes.gravaErro and
                // is shown to the user.
                NG_Funcoes.gravaErro(exception.ToString(), this.con);
                MessageBox.Show("ERRO: " + exception.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
