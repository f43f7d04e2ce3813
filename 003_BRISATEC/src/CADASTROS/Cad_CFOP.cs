/*
 * Windows Forms screen for listing, adding, changing and deleting CFOP records, held as CL_Grupo
 * objects and read and saved through NG_Grupo with the connection string given to the constructor.
 * The constructor fills the grid, and Manutenção or Exclusão then unlocks the data panel and sets
 * the operation mode. Leaving the code field or double-clicking a grid row loads an existing
 * record into the fields, which can switch the mode from insert to alter. Confirma copies the
 * fields into a new CL_Grupo and sends it to gravaGrupo together with the mode. On success,
 * preparaNovo locks the panel, clears the fields and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NegocioCl = NEGOCIO.NG_Grupo;
using CLASSE;
using NEGOCIO;
using System.Drawing;

namespace BRISATEC.CADASTROS
{
    public class Cad_CFOP : Form
    {
        /// <summary>
        /// Static, so every open instance of this form shares one mode. It is set by the two mode
        /// buttons, txtcod_Leave and setDados, then passed to gravaGrupo and used to pick the error
        /// message.
        /// </summary>
        static int altera = 0;//0 é incluir, 1 para alterar e 2 para excluir
        /// <summary>
        /// Static list most recently loaded by carregarGrid. It is also the grid's DataSource, so
        /// gvGrupo_CellDoubleClick maps a row index straight to a position in this list.
        /// </summary>
        static List<CL_Grupo> objListGrupo;
        /// <summary>
        /// Connection string passed to every NG_Grupo call and to NG_Funcoes.gravaErro.
        /// </summary>
        string con;

        private System.ComponentModel.IContainer components = null;
        private GroupBox gbDados;
        private DataGridView gvGrupo;
        private NumericBox.NumericBox txtcod;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label3;
        private Label label4;
        private Label label2;
        private Label label1;
        private TextBox txtCtbil;
        private MaskedTextBox txtcfxml;
        private MaskedTextBox txtcfisc;
        private TextBox txtnome;
        private TextBox txtTplct;
        private TextBox txtcdcof;
        private Label label13;
        private TextBox txtcdpis;
        private Label label12;
        private TextBox txttipo;
        private Label label8;
        private TextBox txtfatur;
        private Label label11;
        private Label label10;
        private Label label9;
        private Button btnSair;
        private Button btnAbandona;
        private Button btnConfirma;
        private Button btnExclusao;
        private Button btnManutencao;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private NumericBox.NumericBox txtLingia;
        private NumericBox.NumericBox txtLinipi;
        private NumericBox.NumericBox txtLinicm;
        private ToolTip toolTip1;

        /// <summary>
        /// The connection string is stored before carregarGrid runs because the load needs it.
        /// AutoGenerateColumns is turned off before the DataSource is set, so only the three
        /// designer columns bound by DataPropertyName appear.
        /// </summary>
        public Cad_CFOP(string con)
        {
            this.con = con;
            InitializeComponent();
            gvGrupo.AutoGenerateColumns = false;
            carregarGrid(); 
        }

        /*Método para carregar a lista de Grupos na Grid*/
        private void carregarGrid()
        {
            try
            {
                // A null result is reported as a listing error and the grid keeps its previous
                // data. An exception is logged through gravaErro and also shown to the user.
                objListGrupo = new NegocioCl().listar(con);

                if (objListGrupo != null)
                {
                    this.gvGrupo.DataSource = objListGrupo;
                }
                else
                {
                    MessageBox.Show("Erro ao listar as CFOPs", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*Tecla Enter para passar pro proximo campo*/
        private void Cad_CFOP_KeyDown(object sender, KeyEventArgs e)
        {
            // The form receives keys before its controls because KeyPreview is true in
            // InitializeComponent. Enter moves focus forward and Shift+Enter moves it back, since
            // forward is !e.Shift. Suppressing the key press stops the Enter from reaching the
            // focused control.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        //dispara a inclusão e habilita as caixas de texto e outros botoes
        private void btnManutencao_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts as insert. If the typed code already exists, setDados changes this to 1
                // (alter).
                altera = 0;
                habilitaBtn(true);
                txtcod.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //dispara a exclusao e habilita os outros botoes
        private void btnExclusao_Click(object sender, EventArgs e)
        {
            try
            {
                // setDados leaves mode 2 untouched, so a record loaded after this click is sent
                // for deletion. txtcod_Leave still resets the mode to 0 when the typed code is not
                // found.
                altera = 2;
                habilitaBtn(true);
                txtcod.Focus();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

       #region habilita botões

        /// <summary>
        /// true unlocks the data panel (grid included) together with Confirma and Abandona, and
        /// locks Exclusão, Manutenção and Sair. false does the reverse, so the user cannot close
        /// the form while an operation is open.
        /// </summary>
        private void habilitaBtn(Boolean ativa)
        {
            try
            {
                btnAbandona.Enabled     = ativa;
                btnConfirma.Enabled     = ativa;
                gbDados.Enabled         = ativa;
                btnExclusao.Enabled     = !ativa;
                btnManutencao.Enabled   = !ativa;
                btnSair.Enabled         = !ativa;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        //Confirma a operação
        private void btnConfirma_Click(object sender, EventArgs e)
        {
            try
            {
                CL_Grupo objGrupo = new CL_Grupo();

                // Dots are removed from the code, so "1.234" is sent as "1234", the same form
                // txtcod_Leave uses for its lookup.
                objGrupo.gru_cod    = txtcod.Text.Trim().Replace(".", "");
                objGrupo.gru_nome   = txtnome.Text.Trim();
                objGrupo.gru_cfisc  = txtcfisc.Text.Trim();
                objGrupo.gru_cfxml  = txtcfxml.Text.Trim();
                objGrupo.gru_ctbil  = txtCtbil.Text.Trim();
                objGrupo.gru_tipo   = txttipo.Text.Trim();

                // Convert.ToInt32 throws on empty or non-numeric text. That exception is caught
                // below, logged and shown, and nothing is saved. limparTxt sets these fields to
                // "0" so that a cleared form parses to 0.
                objGrupo.gru_linicm = Convert.ToInt32(txtLinicm.Text.Replace(".", ""));
                objGrupo.gru_linipi = Convert.ToInt32(txtLinipi.Text.Replace(".", ""));
                objGrupo.gru_lingia = Convert.ToInt32(txtLingia.Text.Replace(".", ""));

                objGrupo.gru_fatur  = txtfatur.Text.Trim();
                objGrupo.gru_tplct  = txtTplct.Text.Trim();
                objGrupo.gru_cdcof  = txtcdcof.Text.Trim();
                objGrupo.gru_cdpis = txtcdpis.Text.Trim();

                // Only the exact string "OK" counts as success. Any other returned string is shown
                // as the error text.
                string ret = NG_Grupo.gravaGrupo(objGrupo,altera,con);
                if (ret == "OK")
                {
                    preparaNovo();
                }
                else
                {
                    // The message wording follows the mode: 0 for insert, 1 for alter, and
                    // anything else is treated as delete.
                    if (altera == 0)
                    {
                        MessageBox.Show("Erro ao gravar a CFOP, Erro: "+ ret, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (altera == 1)
                    {
                        MessageBox.Show("Erro ao alterar a CFOP, Erro: " + ret, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Erro ao excluir a CFOP, Erro: " + ret, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                    
                }

              }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Prepara a tela para um novo cadastro
        private void btnAbandona_Click(object sender, EventArgs e)
        {
            try
            {
                preparaNovo();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //funcão para preparar a tela para cadastro
        private void preparaNovo()
        {
            try
            {
                // The panel is locked first, then the fields are cleared. The grid is reloaded
                // last so it shows the result of the save that just finished.
                habilitaBtn(false);
                limparTxt();
                carregarGrid();
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //botão sair fecha a janela
        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        /*se o código já estiver cadastrado, carrega as informações na tela*/
        private void txtcod_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty code or "0" is treated as no code and the fields are cleared. For
                // example, leaving the field with "15" looks up "15" and either fills the form or,
                // if no record is found, switches to insert and moves focus to the description.
                if (txtcod.Text != "" && txtcod.Text != "0")
                {
                    CL_Grupo objGrupo = new NG_Grupo().buscaGrupo(txtcod.Text.Replace(".", ""), con);

                    if (objGrupo != null)//Existe no banco
                    {
                        setDados(objGrupo);
                    }
                    else
                    {
                        //é uma inclusão
                        altera = 0;
                        txtnome.Focus();
                    }
                }
                else
                {
                    limparTxt();
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //método para preencher as informações da caixas de texto.
        private void setDados(CL_Grupo objGrupo)
        {
            try
            {
                // Any mode other than delete becomes alter. For example, after Manutenção (0),
                // loading an existing record sets the mode to 1, while after Exclusão it stays 2.
                altera = altera != 2 ? 1 : 2;

                // Writing txtcod.Text from code does not raise Leave, so loading a record here
                // does not trigger a second lookup.
                txtcod.Text = objGrupo.gru_cod.ToString();
                txtnome.Text = objGrupo.gru_nome;
                txtcfisc.Text = objGrupo.gru_cfisc;
                txtcfxml.Text = objGrupo.gru_cfxml;
                txtCtbil.Text = objGrupo.gru_ctbil;
                txttipo.Text = objGrupo.gru_tipo;

                txtLinicm.Text = objGrupo.gru_linicm.ToString();
                txtLinipi.Text = objGrupo.gru_linipi.ToString();
                txtLingia.Text = objGrupo.gru_lingia.ToString();

                txtfatur.Text = objGrupo.gru_fatur;
                txtTplct.Text = objGrupo.gru_tplct;
                txtcdcof.Text = objGrupo.gru_cdcof;
                txtcdpis.Text = objGrupo.gru_cdpis;
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con); 
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Método para limpar as caixas de texto.
        private void limparTxt()
        {
            try
            {
                // The numeric fields are reset to "0" instead of "". txtcod_Leave treats "0" as no
                // code, and btnConfirma can parse the three line fields to 0.
                txtcod.Text = "0";
                txtnome.Text = "";
                txtcfisc.Text = "";
                txtcfxml.Text = "";
                txtCtbil.Text = "";
                txttipo.Text = "";

                txtLinicm.Text = "0";
                txtLinipi.Text = "0";
                txtLingia.Text = "0";

                txtfatur.Text = "";
                txtTplct.Text = "";
                txtcdcof.Text = "";
                txtcdpis.Text = "";
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /*ao clicar na grid, carrega o indez da grid*/
        private void gvGrupo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 when the column header is double-clicked, so those clicks are
                // ignored.
                if (e.RowIndex >= 0)
                {
                    CL_Grupo objGrupo = new CL_Grupo();
                    // The row index is used as a position in objListGrupo, which is the list bound
                    // to the grid.
                    objGrupo = objListGrupo.ElementAt(e.RowIndex);
                    setDados(objGrupo);
                }
                
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(),con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases the designer's component container, which owns toolTip1, and then lets Form
        /// release everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The data panel, Confirma and Abandona start disabled, which matches
        /// habilitaBtn(false). It wires txtcod's Leave event, the grid's double-click event and the
        /// form-level KeyDown handler. The two CFOP fields use the input mask "0,000", and Tipo and
        /// Faturamento accept one character each.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_CFOP));
            this.gbDados = new GroupBox();
            this.txtLingia = new NumericBox.NumericBox();
            this.txtLinipi = new NumericBox.NumericBox();
            this.txtLinicm = new NumericBox.NumericBox();
            this.txtcdcof = new TextBox();
            this.label13 = new Label();
            this.txtcdpis = new TextBox();
            this.label12 = new Label();
            this.txttipo = new TextBox();
            this.label8 = new Label();
            this.txtfatur = new TextBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.txtTplct = new TextBox();
            this.txtCtbil = new TextBox();
            this.txtcfxml = new MaskedTextBox();
            this.txtcfisc = new MaskedTextBox();
            this.txtnome = new TextBox();
            this.txtcod = new NumericBox.NumericBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.gvGrupo = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.btnSair = new Button();
            this.btnAbandona = new Button();
            this.btnConfirma = new Button();
            this.btnExclusao = new Button();
            this.btnManutencao = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.gbDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrupo)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtLingia);
            this.gbDados.Controls.Add(this.txtLinipi);
            this.gbDados.Controls.Add(this.txtLinicm);
            this.gbDados.Controls.Add(this.txtcdcof);
            this.gbDados.Controls.Add(this.label13);
            this.gbDados.Controls.Add(this.txtcdpis);
            this.gbDados.Controls.Add(this.label12);
            this.gbDados.Controls.Add(this.txttipo);
            this.gbDados.Controls.Add(this.label8);
            this.gbDados.Controls.Add(this.txtfatur);
            this.gbDados.Controls.Add(this.label11);
            this.gbDados.Controls.Add(this.label10);
            this.gbDados.Controls.Add(this.label9);
            this.gbDados.Controls.Add(this.txtTplct);
            this.gbDados.Controls.Add(this.txtCtbil);
            this.gbDados.Controls.Add(this.txtcfxml);
            this.gbDados.Controls.Add(this.txtcfisc);
            this.gbDados.Controls.Add(this.txtnome);
            this.gbDados.Controls.Add(this.txtcod);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.label6);
            this.gbDados.Controls.Add(this.label7);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Controls.Add(this.gvGrupo);
            this.gbDados.Enabled = false;
            this.gbDados.Location = new Point(13, 13);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new Size(661, 522);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            // 
            // txtLingia
            // 
            this.txtLingia.BackColor = SystemColors.Window;
            this.txtLingia.Cursor = Cursors.Default;
            this.txtLingia.Location = new Point(151, 457);
            this.txtLingia.Name = "txtLingia";
            this.txtLingia.NegativeNumberColor = Color.Red;
            this.txtLingia.NoDigitsAfterDecimalSymbol = 0;
            this.txtLingia.Size = new Size(42, 20);
            this.txtLingia.TabIndex = 19;
            this.txtLingia.Text = "0";
            // 
            // txtLinipi
            // 
            this.txtLinipi.BackColor = SystemColors.Window;
            this.txtLinipi.Cursor = Cursors.Default;
            this.txtLinipi.Location = new Point(151, 437);
            this.txtLinipi.Name = "txtLinipi";
            this.txtLinipi.NegativeNumberColor = Color.Red;
            this.txtLinipi.NoDigitsAfterDecimalSymbol = 0;
            this.txtLinipi.Size = new Size(42, 20);
            this.txtLinipi.TabIndex = 17;
            this.txtLinipi.Text = "0";
            // 
            // txtLinicm
            // 
            this.txtLinicm.BackColor = SystemColors.Window;
            this.txtLinicm.Cursor = Cursors.Default;
            this.txtLinicm.Location = new Point(151, 417);
            this.txtLinicm.Name = "txtLinicm";
            this.txtLinicm.NegativeNumberColor = Color.Red;
            this.txtLinicm.NoDigitsAfterDecimalSymbol = 0;
            this.txtLinicm.Size = new Size(42, 20);
            this.txtLinicm.TabIndex = 15;
            this.txtLinicm.Text = "0";
            // 
            // txtcdcof
            // 
            this.txtcdcof.Location = new Point(427, 357);
            this.txtcdcof.Name = "txtcdcof";
            this.txtcdcof.Size = new Size(28, 20);
            this.txtcdcof.TabIndex = 27;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(313, 361);
            this.label13.Name = "label13";
            this.label13.Size = new Size(111, 13);
            this.label13.TabIndex = 26;
            this.label13.Text = "Gera Crédito COFINS:";
            // 
            // txtcdpis
            // 
            this.txtcdpis.Location = new Point(427, 337);
            this.txtcdpis.Name = "txtcdpis";
            this.txtcdpis.Size = new Size(28, 20);
            this.txtcdpis.TabIndex = 25;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(335, 341);
            this.label12.Name = "label12";
            this.label12.Size = new Size(89, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Gera Crédito PIS:";
            // 
            // txttipo
            // 
            this.txttipo.Location = new Point(151, 497);
            this.txttipo.MaxLength = 1;
            this.txttipo.Name = "txttipo";
            this.txttipo.Size = new Size(28, 20);
            this.txttipo.TabIndex = 23;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(6, 500);
            this.label8.Name = "label8";
            this.label8.Size = new Size(142, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "CFOP Analítica ou Sintética:";
            // 
            // txtfatur
            // 
            this.txtfatur.Location = new Point(151, 477);
            this.txtfatur.MaxLength = 1;
            this.txtfatur.Name = "txtfatur";
            this.txtfatur.Size = new Size(28, 20);
            this.txtfatur.TabIndex = 21;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(31, 480);
            this.label11.Name = "label11";
            this.label11.Size = new Size(117, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "Somar no Faturamento:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(42, 461);
            this.label10.Name = "label10";
            this.label10.Size = new Size(106, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Linha Apuração GIA:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(47, 441);
            this.label9.Name = "label9";
            this.label9.Size = new Size(101, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Linha Apuração IPI:";
            // 
            // txtTplct
            // 
            this.txtTplct.Location = new Point(151, 397);
            this.txtTplct.MaxLength = 2;
            this.txtTplct.Name = "txtTplct";
            this.txtTplct.Size = new Size(28, 20);
            this.txtTplct.TabIndex = 14;
            this.toolTip1.SetToolTip(this.txtTplct, "S = Compra ou Venda / D = Devolução / T = Subst. Tributária / F = Transferência / O = Outros / R = Retorno Mercadoria / P = Frete / B = Bonificação");
            // 
            // txtCtbil
            // 
            this.txtCtbil.Location = new Point(151, 377);
            this.txtCtbil.MaxLength = 2;
            this.txtCtbil.Name = "txtCtbil";
            this.txtCtbil.Size = new Size(42, 20);
            this.txtCtbil.TabIndex = 13;
            // 
            // txtcfxml
            // 
            this.txtcfxml.Location = new Point(151, 357);
            this.txtcfxml.Mask = "0,000";
            this.txtcfxml.Name = "txtcfxml";
            this.txtcfxml.Size = new Size(42, 20);
            this.txtcfxml.TabIndex = 12;
            // 
            // txtcfisc
            // 
            this.txtcfisc.Location = new Point(151, 337);
            this.txtcfisc.Mask = "0,000";
            this.txtcfisc.Name = "txtcfisc";
            this.txtcfisc.Size = new Size(42, 20);
            this.txtcfisc.TabIndex = 11;
            // 
            // txtnome
            // 
            this.txtnome.Location = new Point(151, 317);
            this.txtnome.MaxLength = 100;
            this.txtnome.Name = "txtnome";
            this.txtnome.Size = new Size(477, 20);
            this.txtnome.TabIndex = 10;
            // 
            // txtcod
            // 
            this.txtcod.BackColor = SystemColors.Window;
            this.txtcod.Cursor = Cursors.Default;
            this.txtcod.Location = new Point(151, 297);
            this.txtcod.Name = "txtcod";
            this.txtcod.NegativeNumberColor = Color.Red;
            this.txtcod.NoDigitsAfterDecimalSymbol = 0;
            this.txtcod.Size = new Size(86, 20);
            this.txtcod.TabIndex = 9;
            this.txtcod.Text = "0";
            this.txtcod.Leave += new EventHandler(this.txtcod_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(36, 421);
            this.label5.Name = "label5";
            this.label5.Size = new Size(112, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Linha Apuração ICMs:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(86, 401);
            this.label6.Name = "label6";
            this.label6.Size = new Size(62, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Tipo CFOP:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(57, 381);
            this.label7.Name = "label7";
            this.label7.Size = new Size(91, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Registro Sintegra:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(29, 361);
            this.label3.Name = "label3";
            this.label3.Size = new Size(119, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "CFOP Importação XML:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(110, 340);
            this.label4.Name = "label4";
            this.label4.Size = new Size(38, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "CFOP:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(90, 320);
            this.label2.Name = "label2";
            this.label2.Size = new Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Descrição:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(105, 300);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            // 
            // gvGrupo
            // 
            this.gvGrupo.AllowUserToAddRows = false;
            this.gvGrupo.AllowUserToDeleteRows = false;
            this.gvGrupo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvGrupo.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.gvGrupo.Location = new Point(7, 20);
            this.gvGrupo.Name = "gvGrupo";
            this.gvGrupo.ReadOnly = true;
            this.gvGrupo.Size = new Size(646, 267);
            this.gvGrupo.TabIndex = 0;
            this.gvGrupo.CellDoubleClick += new DataGridViewCellEventHandler(this.gvGrupo_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "gru_cod";
            this.Column1.HeaderText = "Código";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "gru_nome";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 400;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "gru_tipo";
            this.Column3.HeaderText = "Tipo";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // btnSair
            // 
            this.btnSair.Location = new Point(525, 540);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new Size(107, 23);
            this.btnSair.TabIndex = 16;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new EventHandler(this.btnSair_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Enabled = false;
            this.btnAbandona.Location = new Point(407, 540);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new Size(107, 23);
            this.btnAbandona.TabIndex = 14;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new EventHandler(this.btnAbandona_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Enabled = false;
            this.btnConfirma.Location = new Point(290, 540);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new Size(107, 23);
            this.btnConfirma.TabIndex = 13;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new EventHandler(this.btnConfirma_Click);
            // 
            // btnExclusao
            // 
            this.btnExclusao.Location = new Point(173, 540);
            this.btnExclusao.Name = "btnExclusao";
            this.btnExclusao.Size = new Size(107, 23);
            this.btnExclusao.TabIndex = 15;
            this.btnExclusao.Text = "Exclusão";
            this.btnExclusao.UseVisualStyleBackColor = true;
            this.btnExclusao.Click += new EventHandler(this.btnExclusao_Click);
            // 
            // btnManutencao
            // 
            this.btnManutencao.Location = new Point(58, 540);
            this.btnManutencao.Name = "btnManutencao";
            this.btnManutencao.Size = new Size(107, 23);
            this.btnManutencao.TabIndex = 12;
            this.btnManutencao.Text = "Manutenção";
            this.btnManutencao.UseVisualStyleBackColor = true;
            this.btnManutencao.Click += new EventHandler(this.btnManutencao_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            // 
            // Cad_CFOP
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(681, 575);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnExclusao);
            this.Controls.Add(this.btnManutencao);
            this.Controls.Add(this.gbDados);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_CFOP";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastro de CFOP - Cad_CFOP";
            this.KeyDown += new KeyEventHandler(this.Cad_CFOP_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrupo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
