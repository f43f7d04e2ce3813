/*
 * Form that prepares a fiscal note for one chosen participant and payment condition, with the
 * NFC-e emission path shown here. The constructor loads the company record and the cost-center and
 * bank lists. It then calls verificaSerieNumNota, which picks the series and next number for
 * NFC-e, NF-e and NFS-e and keeps the name of the company column each number came from. Leaving
 * the participant and condition boxes resolves them into objParticip and objCondic. btnNfce_Click
 * passes the NFC-e settings to verificaDadosNota, which checks the installment total, confirms the
 * note number with NG_Movnf.liberaEmissao, builds the receivable list and calls faturaPedido.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRISATEC.PESQUISAS;
using BRISATEC.OUTROS;
using NEGOCIO;
using CLASSE;

namespace BRISATEC.FATURAMENTO
{
    public partial class emiteNFeAgrupaRequisServico : Form
    {
        /// <summary>
        /// Connection string handed to every NG_ lookup in this form and to NG_Funcoes.gravaErro
        /// whenever an exception is logged.
        /// </summary>
        string con;
        /// <summary>
        /// User record: u_nfceser and u_serieusa choose the NFC-e and NF-e series, and u_email is
        /// stored on every installment built in verificaDadosNota.
        /// </summary>
        CL_Dalbetor objDalbetor;
        /// <summary>
        /// Set by txtParticip_Leave; its p_clicod is sent to the note-number check and to every
        /// installment.
        /// </summary>
        CL_Particip objParticip = null;
        /// <summary>
        /// Set by txtCondic_Leave; c_dupl equal to "S" is what makes verificaDadosNota build
        /// installments.
        /// </summary>
        CL_Condic objCondic = null;
        CL_Empresa objEmpresa;
        /// <summary>
        /// Each holds the name of the company column its number was read from, such as "emp_nota3",
        /// as set by verificaSerieNumNota; the NFC-e one reaches faturaPedido as notaEmpresa.
        /// </summary>
        string notaNfe = null;
        string notaNFCe = null;
        string notaNFSe = null;
        string tipoEmissao;
        /// <summary>
        /// Set to "R" by btnNfce_Click just before verificaDadosNota runs.
        /// </summary>
        string tipooperacao;
        /// <summary>
        /// Next numbers read from the company record by verificaSerieNumNota; verificaDadosNota may
        /// advance its own parameter copy by one, and these fields keep their values when it does.
        /// </summary>
        int numNotaNfe;
        int numNotaNFCe;
        int numNotaNFSe;
        double valorIpi;
        double valorFrete;
        /// <summary>
        /// Combo data sources; the constructor appends a blank entry with id 0 to each so the
        /// combos start with nothing chosen.
        /// </summary>
        List<CL_Centrocustos> objListCentroCusto;
        List<CL_Bancos> objListBanco;
        /// <summary>
        /// Read in verificaDadosNota to take the os_cod of the first item whose os_faturar is true.
        /// </summary>
        List<CL_Servico> objListServico;

        IContainer components;
        Button btnPesquisar;
        Label label2;
        Label label1;
        MaskedTextBox txtDataF;
        MaskedTextBox txtDataI;
        Button btnAgrupar;
        GroupBox gbFat;
        Label label14;
        NumericBox.NumericBox txtDespesa;
        ComboBox cmbBanco;
        Label label13;
        ComboBox cmbCentro;
        Label label20;
        Label label5;
        NumericBox.NumericBox txtValorProdutos;
        Label label4;
        Label label3;
        NumericBox.NumericBox txtIpi;
        Button btnSair;
        NumericBox.NumericBox txtFrete;
        Button btnNfe;
        Button btnNfce;
        NumericBox.NumericBox txtNotaNfce;
        TextBox txtSerieNfce;
        Label label11;
        NumericBox.NumericBox txtTotal;
        Label label10;
        NumericBox.NumericBox txtNota;
        TextBox txtSerie;
        Label label9;
        TextBox txtObs2;
        TextBox txtObs1;
        Label label8;
        GroupBox gbDupl;
        /// <summary>
        /// Twelve installment rows of prazo, date and value boxes numbered 1 to 12;
        /// verificaDadosNota reads the date and value of each row, and a row counts as filled only
        /// when its date box holds more than the mask slashes.
        /// </summary>
        NumericBox.NumericBox txtValor12;
        MaskedTextBox txtDt12;
        NumericBox.NumericBox txtPrazo12;
        NumericBox.NumericBox txtValor11;
        MaskedTextBox txtDt11;
        NumericBox.NumericBox txtPrazo11;
        NumericBox.NumericBox txtValor10;
        MaskedTextBox txtDt10;
        NumericBox.NumericBox txtPrazo10;
        NumericBox.NumericBox txtValor9;
        MaskedTextBox txtDt9;
        NumericBox.NumericBox txtPrazo9;
        NumericBox.NumericBox txtValor8;
        MaskedTextBox txtDt8;
        NumericBox.NumericBox txtPrazo8;
        NumericBox.NumericBox txtValor7;
        MaskedTextBox txtDt7;
        NumericBox.NumericBox txtPrazo7;
        NumericBox.NumericBox txtValor6;
        MaskedTextBox txtDt6;
        NumericBox.NumericBox txtPrazo6;
        NumericBox.NumericBox txtValor5;
        MaskedTextBox txtDt5;
        NumericBox.NumericBox txtPrazo5;
        NumericBox.NumericBox txtValor4;
        MaskedTextBox txtDt4;
        NumericBox.NumericBox txtPrazo4;
        NumericBox.NumericBox txtValor3;
        MaskedTextBox txtDt3;
        NumericBox.NumericBox txtPrazo3;
        NumericBox.NumericBox txtValor2;
        MaskedTextBox txtDt2;
        NumericBox.NumericBox txtPrazo2;
        NumericBox.NumericBox txtValor1;
        MaskedTextBox txtDt1;
        NumericBox.NumericBox txtPrazo1;
        /// <summary>
        /// Bound to nothing again whenever the participant cannot be resolved, so no rows from a
        /// previous participant stay visible.
        /// </summary>
        DataGridView gvRequis;
        Label label6;
        TextBox txtCondic;
        Label label7;
        TextBox txtParticip;
        Button btnNFSe;
        DataGridViewTextBoxColumn Column1;
        DataGridViewTextBoxColumn Column2;
        DataGridViewTextBoxColumn Column4;
        DataGridViewTextBoxColumn Column3;
        DataGridViewTextBoxColumn Column5;
        DataGridViewCheckBoxColumn Column6;

        /// <summary>
        /// Builds the form, sets both date filters to today and loads the company, cost centers and
        /// banks; any exception is logged through gravaErro and shown, and the form stays open.
        /// </summary>
        public emiteNFeAgrupaRequisServico(string con, CL_Dalbetor objDalbetor)
        {
           try
            {
                InitializeComponent();

                this.con = con;
                this.objDalbetor = objDalbetor;
                // Keeps the grid to the columns declared in the designer when a data source is
                // bound.
                gvRequis.AutoGenerateColumns = false;
                txtDataI.Text = DateTime.Now.ToShortDateString();
                txtDataF.Text = DateTime.Now.ToShortDateString();

                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa","ERRO",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    // The form is not shown yet at this point, so closing is hooked to Load and
                    // the window closes as soon as it loads.
                    this.Load += (s, ev) => this.Close();
                }
                else
                {
                    objListCentroCusto = new NG_Centrocustos().listar(con, "");
                    if (objListCentroCusto != null)
                    {
                        // The blank item with id 0 lets the user leave the cost center empty;
                        // verificaDadosNota treats a SelectedValue of 0 as no cost center.
                        objListCentroCusto.Add(new CL_Centrocustos { c_id = 0, c_nome = "" });
                        cmbCentro.DataSource = objListCentroCusto;
                        cmbCentro.SelectedValue = 0;
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível buscar os dados dos centro de custo", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // listar returns null on failure and an empty list when no bank exists; each
                    // case gets its own message, and in both the combo is left without a data
                    // source.
                    objListBanco = new NG_Bancos().listar(con, "",0);
                    if(objListBanco != null && objListBanco.Count > 0)
                    {
                        objListBanco.Add(new CL_Bancos { bco_cod = 0, bco_codNome = "" });
                        cmbBanco.DataSource = objListBanco;
                        cmbBanco.SelectedValue = 0;
                    }
                    else if (objListBanco != null && objListBanco.Count == 0)
                    {
                        MessageBox.Show("Não há bancos cadastrados", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Não foi possível listar os bancos cadastrados", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Reached only when the company loaded; the method reads the company record
                    // again before choosing series.
                    verificaSerieNumNota();
                }
            }
           catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the company record and sets series, next number and column name for NFC-e, NF-e
        /// and NFS-e, then writes the NFC-e pair to txtNotaNfce/txtSerieNfce and the NF-e pair to
        /// txtNota/txtSerie.
        /// </summary>
        void verificaSerieNumNota()
        {
            try
            {
                string serieE = "";
                long dupl = 0;
                objEmpresa = new NG_Empresa().buscaEmpresa(con);
                if (objEmpresa == null)
                {
                    MessageBox.Show("Não foi possível buscar os dados da empresa", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
                else
                {
                    // With a user NFC-e series, company slots 2 to 6 are compared in order and the
                    // first match wins. Example: u_nfceser "3" equal to emp_nfce3s gives
                    // numNotaNFCe = emp_nfce3 and notaNFCe = "emp_nfce3".
                    if (objDalbetor.u_nfceser != "" && objDalbetor.u_nfceser != null)
                    {
                        dupl = objEmpresa.emp_dupl;
                        if (objEmpresa.emp_nfce2s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce2;
                            serieE = objEmpresa.emp_nfce2s;
                            notaNFCe = "emp_nfce2";
                        }
                        else if (objEmpresa.emp_nfce3s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce3;
                            serieE = objEmpresa.emp_nfce3s;
                            notaNFCe = "emp_nfce3";
                        }
                        else if (objEmpresa.emp_nfce4s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce4;
                            serieE = objEmpresa.emp_nfce4s;
                            notaNFCe = "emp_nfce4";
                        }
                        else if (objEmpresa.emp_nfce5s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce5;
                            serieE = objEmpresa.emp_nfce5s;
                            notaNFCe = "emp_nfce5";
                        }
                        else if (objEmpresa.emp_nfce6s == objDalbetor.u_nfceser)
                        {
                            numNotaNFCe = objEmpresa.emp_nfce6;
                            serieE = objEmpresa.emp_nfce6s;
                            notaNFCe = "emp_nfce6";
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível localizar a série a utilizar", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            Close();
                        }

                        // Written here because serieE is reused for the NF-e series below; moving
                        // these two lines after that block would put the NF-e series in the NFC-e
                        // box.
                        txtNotaNfce.Text = numNotaNFCe.ToString();
                        txtSerieNfce.Text = serieE.ToString();
                    }
                    else
                    {
                        // Without a user NFC-e series the default counter emp_notas and series
                        // emp_series are used.
                        numNotaNFCe = objEmpresa.emp_notas;
                        dupl = objEmpresa.emp_dupl;
                        serieE = objEmpresa.emp_series;
                        txtNotaNfce.Text = numNotaNFCe.ToString();
                        txtSerieNfce.Text = serieE.ToString();
                        notaNFCe = "emp_notas";
                    }


                    // The same rule for NF-e: the user's series is compared with slots 3, 4 and 5
                    // in order, and without a user series the default emp_nota and emp_serie are
                    // used.
                    if (objDalbetor.u_serieusa != null && objDalbetor.u_serieusa != "")
                    {
                        if (objDalbetor.u_serieusa == objEmpresa.emp_serie3)
                        {
                            numNotaNfe = objEmpresa.emp_nota3;
                            serieE = objEmpresa.emp_serie3;
                            notaNfe = "emp_nota3";
                        }
                        else if (objDalbetor.u_serieusa == objEmpresa.emp_serie4)
                        {
                            numNotaNfe = objEmpresa.emp_nota4;
                            serieE = objEmpresa.emp_serie4;
                            notaNfe = "emp_nota4";
                        }
                        else if (objDalbetor.u_serieusa == objEmpresa.emp_serie5)
                        {
                            numNotaNfe = objEmpresa.emp_nota5;
                            serieE = objEmpresa.emp_serie5;
                            notaNfe = "emp_nota5";
                        }
                        else
                        {
                            MessageBox.Show("Não foi possível localizar a série de nota fiscal", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            Close();
                        }
                    }
                    else
                    {
                        numNotaNfe = objEmpresa.emp_nota;
                        serieE = objEmpresa.emp_serie;
                        notaNfe = "emp_nota";
                        
                    }

                    // NFS-e always takes emp_ntaser, whatever series the user has set.
                    notaNFSe = "emp_ntaser";
                    numNotaNFSe = objEmpresa.emp_ntaser;
                    txtNota.Text = numNotaNfe.ToString();
                    txtSerie.Text = serieE.ToString();
                }

                // Runs on both branches, so even when the company lookup fails the NF-e boxes are
                // written, with the current numNotaNfe and an empty series.
                txtNota.Text = numNotaNfe.ToString();
                txtSerie.Text = serieE;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter behaves like Tab: focus moves to the next control in tab order, or back with
        /// Shift+Enter, and suppressing the key press keeps the Enter from reaching the focused
        /// control.
        /// </summary>
        private void emiteNFeAgrupaRequis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }
        }
        /// <summary>
        /// Resolves the typed text to one participant: buscaParticip first, then listar in mode
        /// "2", and mode "3" only when "2" returns an empty list. One match is taken as is, several
        /// open Frm_SelectPesqParticip, none clears box and grid with a warning, and a null list is
        /// reported as an error. carregarGrid is called only after objParticip has been assigned.
        /// </summary>
        private void txtParticip_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtParticip.Text != "")
                {
                    objParticip = new NG_Particip().buscaParticip(txtParticip.Text, con);
                    if (objParticip != null)
                    {
                        carregarGrid();
                    }
                    else
                    {
                        // listar returns null on error, so every branch tests null and the count
                        // separately before choosing a path.
                        List<CL_Particip> listaParticip = new NG_Particip().listar(txtParticip.Text, con, "2", 0, 0);
                        if (listaParticip != null && listaParticip.Count == 0)
                        {
                            listaParticip = new NG_Particip().listar(txtParticip.Text, con, "3", 0, 0);
                            if (listaParticip != null && listaParticip.Count == 0)
                            {
                                objParticip = null;
                                gvRequis.DataSource = null;
                                MessageBox.Show("Não houve retorno de nenhum participante", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtParticip.Text = "";
                                txtParticip.Focus();
                            }
                            else if (listaParticip != null && listaParticip.Count == 1)
                            {
                                objParticip = new CL_Particip();
                                objParticip = listaParticip.ElementAt(0);
                                carregarGrid();
                            }
                            else if (listaParticip != null && listaParticip.Count > 1)
                            {
                                Frm_SelectPesqParticip objSelPesqParticip = new Frm_SelectPesqParticip();
                                objParticip = new CL_Particip();
                                // The dialog is modal; its particip comes back null when the user
                                // picks nothing, which clears the box and the grid.
                                objSelPesqParticip.ShowDialog(listaParticip, con);
                                objParticip = objSelPesqParticip.particip;
                                if (objParticip != null)
                                {
                                    carregarGrid();
                                }
                                else
                                {
                                    txtParticip.Text = "";
                                    gvRequis.DataSource = null;
                                }
                            }
                            else
                            {
                                objParticip = null;
                                txtParticip.Text = "";
                                gvRequis.DataSource = null;
                                MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (listaParticip != null && listaParticip.Count == 1)
                        {
                            objParticip = new CL_Particip();
                            objParticip = listaParticip.ElementAt(0);
                            carregarGrid();
                        }
                        else if (listaParticip != null && listaParticip.Count > 1)
                        {
                            Frm_SelectPesqParticip objSelPesqParticip = new Frm_SelectPesqParticip();
                            objParticip = new CL_Particip();
                            objSelPesqParticip.ShowDialog(listaParticip, con);
                            objParticip = objSelPesqParticip.particip;
                            if (objParticip != null)
                            {
                                carregarGrid();
                            }
                            else
                            {
                                objParticip = null;
                                txtParticip.Text = "";
                                gvRequis.DataSource = null;
                            }
                        }
                        else
                        {
                            gvRequis.DataSource = null;
                            objParticip = null;
                            txtParticip.Text = "";
                            MessageBox.Show("Erro ao listar os participantes", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // An empty box drops the participant and the grid, so a previous participant
                    // cannot carry over into emission.
                    gvRequis.DataSource = null;
                    objParticip = null;
                    txtParticip.Text = "";
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Text is taken as a code only when not blank, not "0" and shorter than five characters,
        /// with dots removed before parsing; anything else opens Frm_PesqCondic. Example: "12"
        /// looks up condition 12 and shows "12 - name", while "1.234" is five characters long and
        /// opens the dialog.
        /// </summary>
        private void txtCondic_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtCondic.Text.Trim() != "" && txtCondic.Text != "0" && txtCondic.Text.Length < 5)
                {
                    objCondic = new NG_Condic().buscaCondic(Convert.ToInt32(txtCondic.Text.Replace(".", "")), con);
                    if (objCondic != null)
                    {
                        // Showing code and name is undone by txtCondic_Enter, which puts back the
                        // bare code so the next Leave passes the length check and parses.
                        txtCondic.Text = objCondic.c_cod.ToString() + " - " + objCondic.c_nome;
                    }
                    else
                    {
                        MessageBox.Show("Erro ao buscar a Condição", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtCondic.Focus();
                    }
                }
                else
                {
                    objCondic = new CL_Condic();
                    Frm_PesqCondic objPesqCondic = new Frm_PesqCondic();
                    objPesqCondic.ShowDialog(con, 0, 0);
                    objCondic = objPesqCondic.condic;
                    if (objCondic != null)
                    {
                        txtCondic.Text = objCondic.c_cod.ToString();
                        // Focus stays in the box holding only the code, so leaving again takes the
                        // lookup path and shows the name.
                        txtCondic.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Você deve selecionar uma condição", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCondic.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every entry into the condition box hides and disables the billing and installment
        /// groups, and turns "12 - name" back into "12" when a condition is already chosen.
        /// </summary>
        private void txtCondic_Enter(object sender, EventArgs e)
        {
            gbFat.Visible = false;
            gbFat.Enabled = false;
            gbDupl.Enabled = false;
            gbDupl.Visible = false;
            if (objCondic != null)
            {
                txtCondic.Text = objCondic.c_cod.ToString();
            }
        }

        /// <summary>
        /// Document model 65 is the NFC-e model of the Brazilian electronic invoice standard; the
        /// number, series and column name chosen by verificaSerieNumNota for NFC-e are passed on
        /// with it.
        /// </summary>
        private void btnNfce_Click(object sender, EventArgs e)
        {
            string modemissao = "N";
            string moddoc = "65";
            string consfinal = "S";
            tipooperacao = "R";
            verificaDadosNota(modemissao, moddoc, consfinal, notaNFCe, numNotaNFCe, txtSerieNfce.Text.Trim());
        }

        /// <summary>
        /// Checks the data, then calls faturaPedido. prosseguir gates the number check and the
        /// installments, and prosseguir2 gates faturaPedido. Checked case by case, prosseguir2 is
        /// "N" whenever prosseguir stays "N", so faturaPedido runs only after liberaEmissao
        /// accepted a number. The cost-center check can also set prosseguir2 to "N".
        /// </summary>
        void verificaDadosNota(string modemissao, string moddoc, string consfinal, string notaEmpresa, int nota, string serie)
        {
            try
            {
                string prosseguir = "N";
                string prosseguir2 = "S";
                double valorduplicatas = 0;
                List<CL_Duprec> listDuprec = null;
                // The balance check runs only when row 1 or row 2 has a date, and then all twelve
                // values are summed, empty rows included.
                if (txtDt1.Text.Replace("/", "").Trim() != "" || txtDt2.Text.Replace("/", "").Trim() != "")
                {
                    valorduplicatas = Convert.ToDouble(txtValor1.Text) + Convert.ToDouble(txtValor2.Text) + Convert.ToDouble(txtValor3.Text) + Convert.ToDouble(txtValor4.Text);
                    valorduplicatas += Convert.ToDouble(txtValor5.Text) + Convert.ToDouble(txtValor6.Text) + Convert.ToDouble(txtValor7.Text) + Convert.ToDouble(txtValor8.Text);
                    valorduplicatas += Convert.ToDouble(txtValor9.Text) + Convert.ToDouble(txtValor10.Text) + Convert.ToDouble(txtValor11.Text) + Convert.ToDouble(txtValor12.Text);
                    // Compared at two decimals. Example: three rows of 33.33 sum to 99.99 against
                    // a total of 100.00 and raise the prompt, while 33.33, 33.33 and 33.34 pass.
                    if (Math.Round(valorduplicatas, 2) != Math.Round(Convert.ToDouble(txtTotal.Text), 2))
                    {
                        DialogResult Result = MessageBox.Show("Valor total das duplicatas é diferente do total da nota. Total OS: " + Convert.ToDouble(txtTotal.Text) + " - Total das duplicatas: " + Math.Round(valorduplicatas, 2) + "\nDeseja corrigir os valores?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Result == DialogResult.Yes)
                        {
                            txtValor1.Focus();
                            prosseguir2 = "N";
                        }
                        else
                        {
                            // Declining the correction asks Frm_Senha for a release; only a
                            // granted password lets unbalanced installments through, otherwise
                            // emission stops.
                            Frm_Senha objSenha = new Frm_Senha(con, "S", "N", "N", "S", "N");
                            objSenha.ShowDialog();
                            Boolean senha = objSenha.senha;
                            if (senha == false)
                            {
                                MessageBox.Show("Não foi possível liberar as duplicatas", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                prosseguir2 = "N";
                            }
                            else
                            {
                                prosseguir = "S";
                            }
                        }

                    }
                    else
                    {
                        prosseguir = "S";
                    }
                }
                else
                {
                    prosseguir = "S";
                }

                if (prosseguir == "S")
                {
                    // Any answer other than "OK" is shown to the user as the reason, with the
                    // offer to try the next number.
                    string rspLiberaMovtopro = NG_Movnf.liberaEmissao(nota, serie, objParticip.p_clicod, 2, con);
                    if (rspLiberaMovtopro != "OK")
                    {
                        DialogResult Result = MessageBox.Show(rspLiberaMovtopro + ".\nDeseja avançar um número de nota?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Result == DialogResult.Yes)
                        {
                            // Only the local nota advances, by one step and with a single retry.
                            // Example: 150 refused and 151 accepted means 151 is used for
                            // installments and faturaPedido while numNotaNFCe stays 150. A second
                            // refusal or a declined offer closes the form without billing.
                            nota++;

                            rspLiberaMovtopro = NG_Movnf.liberaEmissao(nota, serie, objParticip.p_clicod, 2, con);
                            if (rspLiberaMovtopro == "OK")
                            {
                                prosseguir2 = "S";
                            }
                            else
                            {
                                MessageBox.Show(rspLiberaMovtopro + ".\nAcertar númeração de notas antes de emitir novamente", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                Close();
                                return;
                            }
                        }
                        else
                        {
                            Close();
                            return;
                        }
                    }

                    // CRIAR DUPLICATAS
                    if (objCondic.c_dupl == "S")
                    {
                        long dupl = 0;
                        // Installment document number: the company counter emp_dupl when
                        // emp_tpdupl is "T", otherwise the note number itself.
                        if (objEmpresa.emp_tpdupl == "T")
                        {
                            dupl = objEmpresa.emp_dupl;
                        }
                        else
                        {
                            dupl = nota;
                        }

                        // Stays 0 when no item in objListServico has os_faturar set.
                        int codservico = 0;
                        foreach (CL_Servico srv in objListServico)
                        {
                            if (srv.os_faturar == true)
                            {
                                codservico = srv.os_cod;
                                break;
                            }
                        }

                        // The note total goes with every installment, next to that row's own
                        // value.
                        double valor = Convert.ToDouble(txtTotal.Text);

                        string obs = txtObs1.Text.Trim() + " " + txtObs2.Text.Trim();
                        // PadRight pads a short observation to 245 characters and leaves a longer
                        // one as it is.
                        obs = obs.PadRight(245, ' ');

                        listDuprec = new List<CL_Duprec>();
                        // Each row with a date adds one entry carrying its row number as parcel
                        // number, so filling rows 1 and 3 gives parcels 1 and 3. Every entry
                        // shares dupl, nota, today's date, participant, cost center and the
                        // observation text.
                        if (txtDt1.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt1.Text, Convert.ToDouble(txtValor1.Text), dupl, nota, 1, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0,0,"", objParticip,0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt2.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt2.Text, Convert.ToDouble(txtValor2.Text), dupl, nota, 2, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt3.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt3.Text, Convert.ToDouble(txtValor3.Text), dupl, nota, 3, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt4.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt4.Text, Convert.ToDouble(txtValor4.Text), dupl, nota, 4, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt5.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt5.Text, Convert.ToDouble(txtValor5.Text), dupl, nota, 5, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt6.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt6.Text, Convert.ToDouble(txtValor6.Text), dupl, nota, 6, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt7.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt7.Text, Convert.ToDouble(txtValor7.Text), dupl, nota, 7, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt8.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt8.Text, Convert.ToDouble(txtValor8.Text), dupl, nota, 8, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt9.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt9.Text, Convert.ToDouble(txtValor9.Text), dupl, nota, 9, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt10.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt10.Text, Convert.ToDouble(txtValor10.Text), dupl, nota, 10, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt11.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt11.Text, Convert.ToDouble(txtValor11.Text), dupl, nota, 11, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }
                        if (txtDt12.Text.Replace("/", "").Trim() != "")
                        {
                            listDuprec = CL_Duprec.criaDuprec(listDuprec, txtDt12.Text, Convert.ToDouble(txtValor12.Text), dupl, nota, 12, DateTime.Now.ToShortDateString(), objParticip.p_clicod, 0, codservico, 0, valor, objDalbetor.u_email, 0, 0, "", objParticip, 0, objEmpresa.emp_emissor, Convert.ToInt32(cmbCentro.SelectedValue), 0, 0, obs);
                        }

                        // For the listed company registration numbers a note with installments
                        // needs a cost center; the check runs after the list is built and stops
                        // emission only through prosseguir2.
                        if (objEmpresa.emp_cgc == "20.928.092/0001-81" || objEmpresa.emp_cgc == "20.928.092/0002-62" || objEmpresa.emp_cgc == "41.849.477/0001-23"  || objEmpresa.emp_cgc == "48.223.991/0001-06" ) // NÃO DEIXA PRODUZIR NOTA SEM CENTRO DE CUSTO
                        {
                            if (Convert.ToInt32(cmbCentro.SelectedValue) == 0)
                            {
                                MessageBox.Show("Preencher centro de custo para notas com duplicatas", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                prosseguir2 = "N";
                            }
                        }
                    }
                }

                if (prosseguir2 == "S")
                {
                    // listDuprec reaches faturaPedido as null when the condition creates no
                    // installments.
                    faturaPedido(listDuprec, moddoc, nota, serie, modemissao, consfinal, notaEmpresa);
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
