/*
 * Windows Forms screen that keeps a client's firearm records. A mode button (Manutenção for
 * insert/alter, Exclusão for delete) unlocks the client box. Leaving that box finds the client,
 * loads their arms into the grid, and unlocks the edit panel and the Confirma/Abandona buttons.
 * Double-clicking a row copies that arm into the fields. Confirma builds a CL_Arma from the fields
 * and passes it, with the mode in altera, to NG_Arma.gravaArma, then resets the screen on success.
 * The handlers share the mode, the client that was found, the list behind the grid and the last
 * row that was loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;
using BRISATEC.PESQUISAS;

namespace BRISATEC.CADASTROS
{
    public partial class Cad_Arma : Form
    {
        /// <summary>
        /// Connection string passed to every NG_ call and to the error log.
        /// </summary>
        string con;
        /// <summary>
        /// Save mode passed to NG_Arma.gravaArma, read by the error messages in btn_confirma_Click
        /// as 0 insert, 1 alter, 2 delete; set by the mode buttons, setDadosArma and preparaNovo.
        /// </summary>
        int altera;
        /// <summary>
        /// Client found in txtCliente_Leave. While it is null, a saved arm gets client code 0 and
        /// an empty owner name.
        /// </summary>
        CL_Particip objParticip;
        /// <summary>
        /// Arms bound to the grid; gvArma_CellDoubleClick uses grid row indexes directly as
        /// positions in this list.
        /// </summary>
        List<CL_Arma> objListArma;
        /// <summary>
        /// Arm last loaded from the grid, cleared by limparDados; btnAttReg_Click does nothing
        /// while it is null.
        /// </summary>
        CL_Arma objArmaAux;

        public Cad_Arma(string con)
        {
            this.con = con;
            InitializeComponent();
            // Only the designer's columns, bound by DataPropertyName, are shown; otherwise the
            // grid would add columns for the other CL_Arma properties.
            gvArma.AutoGenerateColumns = false;
        }

        private void Cad_Arma_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on for this form, so Enter in any control reaches here and moves focus
            // like Tab (Shift+Enter moves back). Suppressing the key keeps the control from also
            // acting on it.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Runs whenever the client box loses focus. It clears the edit fields first, so any
        /// unsaved edits are lost even when the client does not change.
        /// </summary>
        private void txtCliente_Leave(object sender, EventArgs e)
        {
            try
            {
                //zerar campos
                limparDados();

                // An empty box only clears the fields and loads nothing.
                if (txtCliente.Text != "")
                {
                    // First tries a direct lookup by the typed text. txtCliente_Enter puts the
                    // plain code back into the box, so re-entering and leaving again looks up by
                    // that code.
                    objParticip = new NG_Particip().buscaParticip(txtCliente.Text, con);
                    if (objParticip != null)
                        txtCliente.Text = objParticip.p_codNome.ToString();
                    else
                    {
                        // No direct match, so a list search is tried. Zero hits clears the box,
                        // one hit becomes the client, several open a picker, and a null list is
                        // reported as an error.
                        List<CL_Particip> objSearch = new NG_Particip().listar(txtCliente.Text, con, "2", 0, 0);
                        if (objSearch != null && objSearch.Count == 0)
                        {
                            MessageBox.Show("NÃO HÁ REGISTROS ENCONTRADOS", "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtCliente.Text = "";
                            txtCliente.Focus();
                        }
                        else if (objSearch != null && objSearch.Count == 1)  //caso ache somente 1 registro
                        {
                            objParticip = new CL_Particip();
                            objParticip = objSearch.ElementAt(0);
                            txtCliente.Text = objParticip.p_codNome.ToString();
                        }
                        else if (objSearch != null && objSearch.Count > 1)  //caso ache mais de 1 registro
                        {
                            objParticip = new CL_Particip();
                            Frm_SelectPesqParticip objForm = new Frm_SelectPesqParticip();
                            objForm.ShowDialog(objSearch, con);
                            // The picker's choice is read after the dialog closes; null means
                            // nothing was chosen, so the box is cleared and refocused.
                            objParticip = objForm.particip;

                            if (objParticip != null)
                                txtCliente.Text = objParticip.p_codNome.ToString();
                            else
                            {
                                txtCliente.Text = "";
                                txtCliente.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("ERRO AO LISTAR OS CLIENTES", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txtCliente.Text = "";
                            txtCliente.Focus();
                        }

                    }
                    // Arms are loaded only once a client is known, and that load is what unlocks
                    // the edit panel.
                    if (objParticip != null)
                        carregaArmasCliente();
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void carregaArmasCliente()
        {
            try
            {
                // Empty registration and arm-number filters ask for all arms of this client.
                // btnPesqReg_Click uses the same call with client 0 and the filters filled in.
                objListArma = new NG_Arma().buscaArmas(objParticip.p_clicod, "", "", con);

                // A null result means the lookup failed; the panel and the Confirma/Abandona
                // buttons then stay locked.
                if (objListArma != null)
                {
                    gvArma.DataSource = objListArma;
                    ativaBtn(true);
                    gvArma.Refresh();
                    groupBox.Enabled = true;
                }
                else
                    MessageBox.Show("ERRO AO LISTAR AS ARMAS DO CLIENTE", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_manutencao_Click(object sender, EventArgs e)
        {
            try
            {
                // Insert mode; a later row double-click switches it to alter.
                altera = 0;
                objParticip = null;
                objListArma = null;
                // Resets the type list to its first entry, USO PERMITIDO.
                cmbTipo.SelectedIndex = 0;
                txtCliente.Text = "";
                txtCliente.Enabled = true;
                txtCliente.Focus();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_exclusao_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete mode survives setDadosArma, so the next row that is picked and confirmed
                // is deleted.
                altera = 2;
                objParticip = null;
                objListArma = null;
                txtCliente.Enabled = true;
                txtCliente.Focus();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_imprimir_Click(object sender, EventArgs e)
        {
        }

        private void btn_confirma_Click(object sender, EventArgs e)
        {
            try
            {
               
                // Builds the record entirely from the current fields; nothing is taken from the
                // loaded arm in objArmaAux.
                CL_Arma objArma = new CL_Arma();
                objArma.a_nrarma = txtArma.Text.Trim();
                objArma.a_calibre = txtCalibre.Text.Trim();
                // Numeric boxes may show a thousands dot, which is removed before parsing, so
                // "1.234" becomes 1234; text that does not parse throws into the catch.
                objArma.a_capacida = txtCapacTiro.Text == "" ? 0 : Convert.ToInt32(txtCapacTiro.Text.Replace(".", ""));
                objArma.a_tamcano = txtCompCano.Text.Trim();
                // Date masks are tested with their slashes removed and trimmed. A blank mask then
                // gives an empty string and is stored as null; otherwise the masked text, slashes
                // included, is stored.
                objArma.a_dtnf = txtDataNF.Text.Replace("/", "").Trim() == "" ? null : txtDataNF.Text.Trim();
                objArma.a_especie = txtEspecie.Text.Trim();
                objArma.a_marca = txtMarca.Text.Trim();
                objArma.a_modelo = txtModelo.Text.Trim();
                objArma.a_nf = txtNotaFiscal.Text == "" ? 0 : Convert.ToInt32(txtNotaFiscal.Text.Replace(".", ""));
                objArma.a_origem = txtPais.Text;
                objArma.a_qtdcano = txtQtdCano.Text == "" ? 0 : Convert.ToInt32(txtQtdCano.Text.Replace(".", ""));
                objArma.a_qtdraia = txtQtdRaia.Text == "" ? 0 : Convert.ToInt32(txtQtdRaia.Text.Replace(".", ""));
                objArma.a_registro = txtRegistro.Text.Trim();
                objArma.a_sinarm = txtSinarm.Text.Trim();
                objArma.a_validade = txtValidade.Text.Replace("/", "").Trim() == "" ? null : txtValidade.Text.Trim();
                // The selected item is read directly. limparDados sets these lists to index 0,
                // which is their empty first entry.
                objArma.a_acabam = ddlAcabamento.SelectedItem.ToString().Trim();
                objArma.a_tpalma = ddlAlma.SelectedItem.ToString().Trim();
                objArma.a_funcion = ddlFuncionamento.SelectedItem.ToString().Trim();
                objArma.a_sntraia = ddlSntRaia.SelectedItem.ToString().Trim();
                objArma.a_clicod = objParticip == null ? 0 : objParticip.p_clicod;
                objArma.a_proprie = objParticip == null ? "" : objParticip.p_nome;
                // The issuing-body text box gets the same slash-strip test as the dates, so a
                // value of only slashes and spaces becomes null.
                objArma.a_orgexp = txtOrgExp.Text.Replace("/", "").Trim() == "" ? null : txtOrgExp.Text.Trim();
                objArma.a_dtaexp = txtExped.Text.Replace("/", "").Trim() == "" ? null : txtExped.Text.Trim();
                objArma.a_fornec = txtFornec.Text.Trim();
                objArma.a_cr = txtCR.Text.Trim();
                objArma.a_cabo = txtCabo.Text.Trim();
                objArma.a_it = txtIt.Text.Trim();
                objArma.a_vctocr = txtVctoCr.Text.Replace("/", "").Trim() == "" ? null : txtVctoCr.Text.Trim();
                objArma.a_atividade = cmbAtividade.SelectedItem.ToString().Trim();
                objArma.a_boletim = txtBoletim.Text.Trim();
                // Stored as the index text, "0" for USO PERMITIDO and "1" for USO RESTRITO;
                // setDadosArma converts it back to an index.
                objArma.a_tparma = cmbTipo.SelectedIndex.ToString();
                objArma.a_categoria = cmbEsclarecimentos.SelectedItem.ToString();
                objArma.a_guia = txtGuia.Text.Trim();
                // Saved without trimming, so the blank entry goes in as a single space;
                // setDadosArma also maps an empty stored value back to that entry.
                objArma.a_tpguia = cmbGuia.SelectedItem.ToString();
                // A blank date here becomes 01/01/0001 rather than null. setDadosArma turns that
                // same short date back into an empty box, so the two must stay in step.
                objArma.a_vctoguia = txtVctoGuia.Text.Replace("/", "").Trim() == "" ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(txtVctoGuia.Text.Trim()); ;
                objArma.a_filiacao = txtFiliacao.Text.Replace("/", "").Trim() == "" ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(txtFiliacao.Text.Trim()); ;
                objArma.a_matricula = txtMatricula.Text.Trim();

                // The expedition date is the only field checked before saving; when it is missing,
                // the save is skipped and focus moves to that box.
                if (objArma.a_dtaexp == null)
                {
                    MessageBox.Show("Preencher data de expedição", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtExped.Focus();
                    return;
                }

                // gravaArma returns "OK" on success or an error text otherwise; altera picks
                // insert, alter or delete.
                string erro = NG_Arma.gravaArma(objArma, altera, con);

                if (erro == "OK")
                {
                    // Success resets the screen, and the panel stays locked until a mode button is
                    // pressed again.
                    preparaNovo();
                }
                else
                {
                    // The failure message follows the mode: 0 insert, 1 alter, anything else
                    // delete.
                    if (altera == 0)
                        MessageBox.Show("Não foi possível cadastrar a arma, ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (altera == 1)
                        MessageBox.Show("Não foi possível alterar a arma, ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show("Não foi possível excluir a arma, ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_abandona_Click(object sender, EventArgs e)
        {
            try
            {
                preparaNovo();
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts the form back into its idle state and re-enables the mode buttons through
        /// ativaBtn(false).
        /// </summary>
        private void preparaNovo()
        {
            try
            {
                limparDados();
                altera = 0;
                objParticip = null;
                objListArma = null;
                txtCliente.Enabled = false;
                groupBox.Enabled = false;
                // Unbinding the grid goes with dropping objListArma, so a later double-click
                // cannot index a list that is gone.
                gvArma.DataSource = null;
                ativaBtn(false);
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the two button groups opposite each other. While editing (true), only Confirma and
        /// Abandona work, so Sair stays disabled until the edit is confirmed or abandoned.
        /// </summary>
        private void ativaBtn(bool ativa)
        {
            try
            {
                btn_abandona.Enabled = ativa;
                btn_confirma.Enabled = ativa;
                btn_exclusao.Enabled = !ativa;
                btn_manutencao.Enabled = !ativa;
                btn_sair.Enabled = !ativa;

            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void limparDados()
        {
            try
            {
                txtArma.Text = "";
                txtCalibre.Text = "";
                // Numeric boxes go back to "0", their designer start value; btn_confirma_Click
                // parses that as 0.
                txtCapacTiro.Text = "0";
                txtCompCano.Text = "";
                txtDataNF.Text = "";
                txtEspecie.Text = "";
                txtMarca.Text = "";
                txtModelo.Text = "";
                txtNotaFiscal.Text = "0";
                txtPais.Text = "";
                txtQtdCano.Text = "0";
                txtQtdRaia.Text = "0";
                txtRegistro.Text = "";
                txtSinarm.Text = "";
                txtValidade.Text = "";
                txtOrgExp.Text = "";
                txtExped.Text = "";
                txtCR.Text = "";
                txtVctoCr.Text = "";
                txtFornec.Text = "";
                txtCabo.Text = "";
                txtIt.Text = "";
                txtBoletim.Text = "";
                cmbAtividade.SelectedIndex = 0;
                ddlAcabamento.SelectedIndex = 0;
                ddlAlma.SelectedIndex = 0;
                ddlFuncionamento.SelectedIndex = 0;
                cmbTipo.SelectedIndex = 0;
                ddlSntRaia.SelectedIndex = 0;
                // Selects the list's empty first entry by value.
                cmbEsclarecimentos.SelectedItem = "";
                txtGuia.Text = "";
                // A single space is this list's blank entry.
                cmbGuia.SelectedItem = " ";
                txtVctoGuia.Text = "";
                txtFiliacao.Text = "";
                txtMatricula.Text = "";
                // Clearing the loaded arm makes btnAttReg_Click a no-op until another row is
                // picked.
                objArmaAux = null;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_sair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gvArma_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header row give RowIndex -1 and are ignored.
                if (e.RowIndex > -1)
                {
                    CL_Arma objArma = new CL_Arma();
                    // objListArma is the grid's DataSource, so grid rows follow its order and the
                    // row index picks the matching arm.
                    objArma = objListArma.ElementAt(e.RowIndex);
                    setDadosArma(objArma);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setDadosArma(CL_Arma objArma)
        {
            try
            {
                // Keeps delete mode (2); in any other mode a loaded row means alter (1). After
                // Manutenção, altera goes from 0 to 1; after Exclusão, it stays 2.
                altera = altera != 2 ? 1 : 2;
                txtArma.Text = objArma.a_nrarma;
                txtCalibre.Text = objArma.a_calibre;
                txtCapacTiro.Text = objArma.a_capacida.ToString();
                txtCompCano.Text = objArma.a_tamcano.ToString();
                txtDataNF.Text = objArma.a_dtnf;
                txtEspecie.Text = objArma.a_especie;
                txtMarca.Text = objArma.a_marca;
                txtModelo.Text = objArma.a_modelo;
                txtNotaFiscal.Text = objArma.a_nf.ToString();
                txtPais.Text = objArma.a_origem;
                txtQtdCano.Text = objArma.a_qtdcano.ToString();
                txtQtdRaia.Text = objArma.a_qtdraia.ToString();
                txtRegistro.Text = objArma.a_registro;
                txtSinarm.Text = objArma.a_sinarm;
                txtValidade.Text = objArma.a_validade;
                txtCabo.Text = objArma.a_cabo.ToString();
                txtIt.Text = objArma.a_it.ToString();
                txtBoletim.Text = objArma.a_boletim.ToString();

                ddlAcabamento.SelectedItem = objArma.a_acabam.ToString();
                ddlAlma.SelectedItem = objArma.a_tpalma.ToString();
                ddlFuncionamento.SelectedItem = objArma.a_funcion.ToString();
                ddlSntRaia.SelectedItem = objArma.a_sntraia.ToString();
                txtOrgExp.Text = objArma.a_orgexp;
                txtExped.Text = objArma.a_dtaexp;
                txtFornec.Text = objArma.a_fornec;
                txtCR.Text = objArma.a_cr;
                txtVctoCr.Text = objArma.a_vctocr;

                cmbAtividade.SelectedItem = objArma.a_atividade.ToString();
                cmbEsclarecimentos.SelectedItem = objArma.a_categoria;
                // Reverses the index-as-text stored by btn_confirma_Click; a non-numeric value
                // throws into the catch.
                cmbTipo.SelectedIndex = Convert.ToInt32(objArma.a_tparma);

                // 01/01/0001 is the blank marker written by btn_confirma_Click and is shown as an
                // empty box.
                txtVctoGuia.Text = objArma.a_vctoguia.ToShortDateString() == "01/01/0001" ? "" : objArma.a_vctoguia.ToShortDateString();
                cmbGuia.SelectedItem = objArma.a_tpguia.ToString() == "" ? " " : objArma.a_tpguia.ToString();
                txtGuia.Text = objArma.a_guia;
                txtFiliacao.Text = objArma.a_filiacao.ToShortDateString() == "01/01/0001" ? "" : objArma.a_filiacao.ToShortDateString();
                txtMatricula.Text = objArma.a_matricula;
                // Kept so btnAttReg_Click has the registration number as loaded, before the user
                // edits it.
                objArmaAux = objArma;
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvArma_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Runs for each cell being formatted and walks every row each time, colouring red
                // any row whose validity date has passed.
                foreach (DataGridViewRow row in gvArma.Rows)
                {
                    // Column 1 is the Validade column bound to a_validade; a value of
                    // Indeterminado has no date and is skipped.
                    string validade = row.Cells[1].Value.ToString();
                    DateTime vcto;
                    if (validade != "Indeterminado")
                    {
                        vcto = Convert.ToDateTime(row.Cells[1].Value);

                        // The parsed date has no time, so it is compared to the current date and
                        // time. A validity equal to today is therefore already earlier than now
                        // and shows red.
                        if (vcto < DateTime.Now)
                        {
                            row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAttReg_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs a row loaded from the grid. The loaded registration number is sent as the
                // key and the box's current text as the new number.
                if (objArmaAux != null)
                {
                    string erro = NG_Arma.atualizaRegistro(objArmaAux.a_registro, txtRegistro.Text.Trim(), con);
                    if (erro == "OK")
                        MessageBox.Show("Registro atualizado com sucesso!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Não foi possível atualizar o registro. Erro: " + erro, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPesqReg_Click(object sender, EventArgs e)
        {
            try
            {
                // Searches all clients (client code 0) by registration number, arm number or both.
                // At least one must be filled; otherwise nothing happens.
                if (txtPesqReg.Text.Trim() != "" || txtNrArma.Text.Trim() != "")
                {
                    List<CL_Arma> lArma = new NG_Arma().buscaArmas(0, txtPesqReg.Text.Trim(), txtNrArma.Text.Trim(), con);
                    if (lArma != null)
                    {
                        if (lArma.Count > 0)
                        {
                            // Shows one message box per matching arm, with the client code and
                            // name from that arm's particip.
                            foreach (CL_Arma objArma in lArma)
                            {
                                MessageBox.Show("Código Cliente: " + objArma.particip.p_clicod.ToString() + " - Nome: " + objArma.particip.p_nome, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Registro não encontrado", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Erro ao pesquisar o registro", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception erro)
            {
                NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCliente_Enter(object sender, EventArgs e)
        {
            // Replaces the code-and-name text set on Leave with the plain client code, so editing
            // and leaving again searches by code.
            if (objParticip != null)
                txtCliente.Text = objParticip.p_clicod.ToString();
        }
    }
}
