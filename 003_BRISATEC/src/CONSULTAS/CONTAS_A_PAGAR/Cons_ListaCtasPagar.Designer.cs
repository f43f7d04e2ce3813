namespace BRISATEC.CONSULTAS.CONTAS_A_PAGAR
{
    partial class Cons_ListaCtasPagar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cons_ListaCtasPagar));
            this.label11 = new System.Windows.Forms.Label();
            this.cmbCentro = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOper2 = new System.Windows.Forms.TextBox();
            this.txtOper1 = new System.Windows.Forms.TextBox();
            this.txtBcoF = new NumericBox.NumericBox();
            this.txtBcoI = new NumericBox.NumericBox();
            this.txtFornecF = new NumericBox.NumericBox();
            this.txtFornecI = new NumericBox.NumericBox();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnConsulta = new System.Windows.Forms.Button();
            this.gvDuppag = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lb4 = new System.Windows.Forms.Label();
            this.txtTot4 = new NumericBox.NumericBox();
            this.lb2 = new System.Windows.Forms.Label();
            this.txtTot2 = new NumericBox.NumericBox();
            this.lb1 = new System.Windows.Forms.Label();
            this.txtTot1 = new NumericBox.NumericBox();
            this.btnReceber = new System.Windows.Forms.Button();
            this.lbPgto = new System.Windows.Forms.Label();
            this.txtDtaPgto = new System.Windows.Forms.MaskedTextBox();
            this.btnFornecI = new System.Windows.Forms.PictureBox();
            this.btnFornecF = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSoma = new NumericBox.NumericBox();
            this.btnExtrato = new System.Windows.Forms.Button();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbPeN = new System.Windows.Forms.RadioButton();
            this.rdbN = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdPgto = new System.Windows.Forms.RadioButton();
            this.rdbEmis = new System.Windows.Forms.RadioButton();
            this.rdbVcto = new System.Windows.Forms.RadioButton();
            this.btnRelCCusto = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTipoCentro = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gvDuppag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFornecI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFornecF)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(323, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 58;
            this.label11.Text = "Centro:";
            // 
            // cmbCentro
            // 
            this.cmbCentro.DisplayMember = "c_nome";
            this.cmbCentro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentro.FormattingEnabled = true;
            this.cmbCentro.Location = new System.Drawing.Point(367, 12);
            this.cmbCentro.Name = "cmbCentro";
            this.cmbCentro.Size = new System.Drawing.Size(266, 21);
            this.cmbCentro.TabIndex = 57;
            this.cmbCentro.ValueMember = "c_id";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "Operação:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "Banco:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Fornecedor:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Período:";
            // 
            // txtOper2
            // 
            this.txtOper2.Location = new System.Drawing.Point(174, 72);
            this.txtOper2.Name = "txtOper2";
            this.txtOper2.Size = new System.Drawing.Size(71, 20);
            this.txtOper2.TabIndex = 37;
            // 
            // txtOper1
            // 
            this.txtOper1.Location = new System.Drawing.Point(75, 72);
            this.txtOper1.Name = "txtOper1";
            this.txtOper1.Size = new System.Drawing.Size(71, 20);
            this.txtOper1.TabIndex = 36;
            // 
            // txtBcoF
            // 
            this.txtBcoF.BackColor = System.Drawing.SystemColors.Window;
            this.txtBcoF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBcoF.Location = new System.Drawing.Point(174, 52);
            this.txtBcoF.Name = "txtBcoF";
            this.txtBcoF.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBcoF.NoDigitsAfterDecimalSymbol = 0;
            this.txtBcoF.Size = new System.Drawing.Size(71, 20);
            this.txtBcoF.TabIndex = 35;
            this.txtBcoF.Text = "0";
            // 
            // txtBcoI
            // 
            this.txtBcoI.BackColor = System.Drawing.SystemColors.Window;
            this.txtBcoI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBcoI.Location = new System.Drawing.Point(75, 52);
            this.txtBcoI.Name = "txtBcoI";
            this.txtBcoI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBcoI.NoDigitsAfterDecimalSymbol = 0;
            this.txtBcoI.Size = new System.Drawing.Size(71, 20);
            this.txtBcoI.TabIndex = 34;
            this.txtBcoI.Text = "0";
            // 
            // txtFornecF
            // 
            this.txtFornecF.BackColor = System.Drawing.SystemColors.Window;
            this.txtFornecF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtFornecF.Location = new System.Drawing.Point(174, 32);
            this.txtFornecF.Name = "txtFornecF";
            this.txtFornecF.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtFornecF.NoDigitsAfterDecimalSymbol = 0;
            this.txtFornecF.Size = new System.Drawing.Size(71, 20);
            this.txtFornecF.TabIndex = 33;
            this.txtFornecF.Text = "0";
            // 
            // txtFornecI
            // 
            this.txtFornecI.BackColor = System.Drawing.SystemColors.Window;
            this.txtFornecI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtFornecI.Location = new System.Drawing.Point(75, 32);
            this.txtFornecI.Name = "txtFornecI";
            this.txtFornecI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtFornecI.NoDigitsAfterDecimalSymbol = 0;
            this.txtFornecI.Size = new System.Drawing.Size(71, 20);
            this.txtFornecI.TabIndex = 32;
            this.txtFornecI.Text = "0";
            this.txtFornecI.Leave += new System.EventHandler(this.txtFornecI_Leave);
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(174, 12);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(71, 20);
            this.txtDataF.TabIndex = 31;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(75, 12);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(71, 20);
            this.txtDataI.TabIndex = 30;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            this.txtDataI.Leave += new System.EventHandler(this.txtDataI_Leave);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(1082, 72);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(87, 23);
            this.btnSair.TabIndex = 61;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Location = new System.Drawing.Point(1082, 42);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(87, 23);
            this.btnImprimir.TabIndex = 60;
            this.btnImprimir.Text = "Listagem";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnConsulta
            // 
            this.btnConsulta.Location = new System.Drawing.Point(1082, 12);
            this.btnConsulta.Name = "btnConsulta";
            this.btnConsulta.Size = new System.Drawing.Size(87, 23);
            this.btnConsulta.TabIndex = 59;
            this.btnConsulta.Text = "Consulta";
            this.btnConsulta.UseVisualStyleBackColor = true;
            this.btnConsulta.Click += new System.EventHandler(this.btnConsulta_Click);
            // 
            // gvDuppag
            // 
            this.gvDuppag.AllowUserToAddRows = false;
            this.gvDuppag.AllowUserToDeleteRows = false;
            this.gvDuppag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDuppag.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column11,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column13,
            this.Column12,
            this.Column14});
            this.gvDuppag.Location = new System.Drawing.Point(12, 98);
            this.gvDuppag.Name = "gvDuppag";
            this.gvDuppag.RowHeadersWidth = 15;
            this.gvDuppag.Size = new System.Drawing.Size(1157, 384);
            this.gvDuppag.TabIndex = 62;
            this.gvDuppag.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDuppag_CellDoubleClick);
            this.gvDuppag.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDuppag_CellEndEdit);
            this.gvDuppag.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvDuppag_CellFormatting);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "dup_cod";
            this.Column1.HeaderText = "Título";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "dup_totparc";
            this.Column2.HeaderText = "Parcela";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 60;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "dup_nome";
            this.Column3.HeaderText = "Cliente";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 250;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "dup_emis";
            this.Column11.HeaderText = "Emissão";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 80;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "dup_vcto";
            this.Column4.HeaderText = "Vencimento";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "dup_pgto";
            this.Column5.HeaderText = "Pagamento";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "dup_valor";
            this.Column6.HeaderText = "Valor Título";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 90;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "dup_saldo";
            this.Column7.HeaderText = "Saldo Pagar";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 95;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "dup_bco";
            this.Column8.HeaderText = "Banco";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 60;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "dup_operc";
            this.Column9.HeaderText = "Operação";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 70;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "dup_nota";
            this.Column10.HeaderText = "Nota";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 70;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "dup_nomeccusto";
            this.Column13.HeaderText = "Centro Custo";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "dup_pagar";
            this.Column12.FalseValue = "false";
            this.Column12.HeaderText = "";
            this.Column12.Name = "Column12";
            this.Column12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column12.TrueValue = "true";
            this.Column12.Width = 30;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "dup_obs";
            this.Column14.HeaderText = "Obs";
            this.Column14.Name = "Column14";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 250;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // lb4
            // 
            this.lb4.AutoSize = true;
            this.lb4.Location = new System.Drawing.Point(390, 493);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(74, 13);
            this.lb4.TabIndex = 70;
            this.lb4.Text = "Total a Pagar:";
            // 
            // txtTot4
            // 
            this.txtTot4.BackColor = System.Drawing.SystemColors.Window;
            this.txtTot4.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTot4.Location = new System.Drawing.Point(467, 489);
            this.txtTot4.Name = "txtTot4";
            this.txtTot4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTot4.Size = new System.Drawing.Size(83, 20);
            this.txtTot4.TabIndex = 69;
            this.txtTot4.Text = "0,00";
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(199, 493);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(80, 13);
            this.lb2.TabIndex = 66;
            this.lb2.Text = "Total a Vencer:";
            // 
            // txtTot2
            // 
            this.txtTot2.BackColor = System.Drawing.SystemColors.Window;
            this.txtTot2.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTot2.Location = new System.Drawing.Point(282, 489);
            this.txtTot2.Name = "txtTot2";
            this.txtTot2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTot2.Size = new System.Drawing.Size(83, 20);
            this.txtTot2.TabIndex = 65;
            this.txtTot2.Text = "0,00";
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(14, 493);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(76, 13);
            this.lb1.TabIndex = 64;
            this.lb1.Text = "Total Vencido:";
            // 
            // txtTot1
            // 
            this.txtTot1.BackColor = System.Drawing.SystemColors.Window;
            this.txtTot1.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTot1.Location = new System.Drawing.Point(93, 489);
            this.txtTot1.Name = "txtTot1";
            this.txtTot1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTot1.Size = new System.Drawing.Size(83, 20);
            this.txtTot1.TabIndex = 63;
            this.txtTot1.Text = "0,00";
            // 
            // btnReceber
            // 
            this.btnReceber.Location = new System.Drawing.Point(1082, 488);
            this.btnReceber.Name = "btnReceber";
            this.btnReceber.Size = new System.Drawing.Size(87, 23);
            this.btnReceber.TabIndex = 71;
            this.btnReceber.Text = "Pagar";
            this.btnReceber.UseVisualStyleBackColor = true;
            this.btnReceber.Visible = false;
            this.btnReceber.Click += new System.EventHandler(this.btnReceber_Click);
            // 
            // lbPgto
            // 
            this.lbPgto.AutoSize = true;
            this.lbPgto.Location = new System.Drawing.Point(274, 58);
            this.lbPgto.Name = "lbPgto";
            this.lbPgto.Size = new System.Drawing.Size(90, 13);
            this.lbPgto.TabIndex = 73;
            this.lbPgto.Text = "Data Pagamento:";
            this.lbPgto.Visible = false;
            // 
            // txtDtaPgto
            // 
            this.txtDtaPgto.Location = new System.Drawing.Point(367, 54);
            this.txtDtaPgto.Mask = "00/00/0000";
            this.txtDtaPgto.Name = "txtDtaPgto";
            this.txtDtaPgto.Size = new System.Drawing.Size(71, 20);
            this.txtDtaPgto.TabIndex = 72;
            this.txtDtaPgto.ValidatingType = typeof(System.DateTime);
            this.txtDtaPgto.Visible = false;
            // 
            // btnFornecI
            // 
            this.btnFornecI.Image = global::BRISATEC.Properties.Resources._30;
            this.btnFornecI.Location = new System.Drawing.Point(149, 33);
            this.btnFornecI.Name = "btnFornecI";
            this.btnFornecI.Size = new System.Drawing.Size(20, 20);
            this.btnFornecI.TabIndex = 74;
            this.btnFornecI.TabStop = false;
            this.btnFornecI.Click += new System.EventHandler(this.btnFornecI_Click);
            // 
            // btnFornecF
            // 
            this.btnFornecF.Image = global::BRISATEC.Properties.Resources._30;
            this.btnFornecF.Location = new System.Drawing.Point(249, 33);
            this.btnFornecF.Name = "btnFornecF";
            this.btnFornecF.Size = new System.Drawing.Size(20, 20);
            this.btnFornecF.TabIndex = 75;
            this.btnFornecF.TabStop = false;
            this.btnFornecF.Click += new System.EventHandler(this.btnFornecF_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(886, 492);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 13);
            this.label5.TabIndex = 77;
            this.label5.Text = "Soma Total a Pagar:";
            // 
            // txtSoma
            // 
            this.txtSoma.BackColor = System.Drawing.SystemColors.Window;
            this.txtSoma.Cursor = System.Windows.Forms.Cursors.No;
            this.txtSoma.Location = new System.Drawing.Point(993, 488);
            this.txtSoma.Name = "txtSoma";
            this.txtSoma.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSoma.Size = new System.Drawing.Size(83, 20);
            this.txtSoma.TabIndex = 76;
            this.txtSoma.Text = "0,00";
            // 
            // btnExtrato
            // 
            this.btnExtrato.Enabled = false;
            this.btnExtrato.Location = new System.Drawing.Point(989, 12);
            this.btnExtrato.Name = "btnExtrato";
            this.btnExtrato.Size = new System.Drawing.Size(87, 23);
            this.btnExtrato.TabIndex = 78;
            this.btnExtrato.Text = "Extrato";
            this.btnExtrato.UseVisualStyleBackColor = true;
            this.btnExtrato.Click += new System.EventHandler(this.btnExtrato_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(1082, 517);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(87, 23);
            this.btnExcluir.TabIndex = 79;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Visible = false;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbPeN);
            this.groupBox1.Controls.Add(this.rdbN);
            this.groupBox1.Location = new System.Drawing.Point(639, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(204, 40);
            this.groupBox1.TabIndex = 80;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Modelo";
            // 
            // rdbPeN
            // 
            this.rdbPeN.AutoSize = true;
            this.rdbPeN.Location = new System.Drawing.Point(88, 16);
            this.rdbPeN.Name = "rdbPeN";
            this.rdbPeN.Size = new System.Drawing.Size(110, 17);
            this.rdbPeN.TabIndex = 1;
            this.rdbPeN.Text = "Pago e Não Pago";
            this.rdbPeN.UseVisualStyleBackColor = true;
            // 
            // rdbN
            // 
            this.rdbN.AutoSize = true;
            this.rdbN.Checked = true;
            this.rdbN.Location = new System.Drawing.Point(9, 16);
            this.rdbN.Name = "rdbN";
            this.rdbN.Size = new System.Drawing.Size(73, 17);
            this.rdbN.TabIndex = 0;
            this.rdbN.TabStop = true;
            this.rdbN.Text = "Não Pago";
            this.rdbN.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdPgto);
            this.groupBox2.Controls.Add(this.rdbEmis);
            this.groupBox2.Controls.Add(this.rdbVcto);
            this.groupBox2.Location = new System.Drawing.Point(640, 55);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(253, 40);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tipo";
            // 
            // rdPgto
            // 
            this.rdPgto.AutoSize = true;
            this.rdPgto.Location = new System.Drawing.Point(167, 16);
            this.rdPgto.Name = "rdPgto";
            this.rdPgto.Size = new System.Drawing.Size(79, 17);
            this.rdPgto.TabIndex = 2;
            this.rdPgto.Text = "Pagamento";
            this.rdPgto.UseVisualStyleBackColor = true;
            this.rdPgto.CheckedChanged += new System.EventHandler(this.confereRdbVctoSelecionado);
            // 
            // rdbEmis
            // 
            this.rdbEmis.AutoSize = true;
            this.rdbEmis.Location = new System.Drawing.Point(97, 16);
            this.rdbEmis.Name = "rdbEmis";
            this.rdbEmis.Size = new System.Drawing.Size(64, 17);
            this.rdbEmis.TabIndex = 1;
            this.rdbEmis.Text = "Emissão";
            this.rdbEmis.UseVisualStyleBackColor = true;
            this.rdbEmis.CheckedChanged += new System.EventHandler(this.confereRdbVctoSelecionado);
            // 
            // rdbVcto
            // 
            this.rdbVcto.AutoSize = true;
            this.rdbVcto.Checked = true;
            this.rdbVcto.Location = new System.Drawing.Point(9, 16);
            this.rdbVcto.Name = "rdbVcto";
            this.rdbVcto.Size = new System.Drawing.Size(81, 17);
            this.rdbVcto.TabIndex = 0;
            this.rdbVcto.TabStop = true;
            this.rdbVcto.Text = "Vencimento";
            this.rdbVcto.UseVisualStyleBackColor = true;
            this.rdbVcto.CheckedChanged += new System.EventHandler(this.confereRdbVctoSelecionado);
            // 
            // btnRelCCusto
            // 
            this.btnRelCCusto.Enabled = false;
            this.btnRelCCusto.Location = new System.Drawing.Point(989, 42);
            this.btnRelCCusto.Name = "btnRelCCusto";
            this.btnRelCCusto.Size = new System.Drawing.Size(87, 23);
            this.btnRelCCusto.TabIndex = 82;
            this.btnRelCCusto.Text = "List,C.Custo";
            this.btnRelCCusto.UseVisualStyleBackColor = true;
            this.btnRelCCusto.Click += new System.EventHandler(this.btnRelCCusto_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(301, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 84;
            this.label6.Text = "Tipo Centro:";
            // 
            // cmbTipoCentro
            // 
            this.cmbTipoCentro.DisplayMember = "d_nome";
            this.cmbTipoCentro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoCentro.FormattingEnabled = true;
            this.cmbTipoCentro.Location = new System.Drawing.Point(367, 33);
            this.cmbTipoCentro.Name = "cmbTipoCentro";
            this.cmbTipoCentro.Size = new System.Drawing.Size(266, 21);
            this.cmbTipoCentro.TabIndex = 83;
            this.cmbTipoCentro.ValueMember = "d_id";
            // 
            // Cons_ListaCtasPagar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1173, 544);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbTipoCentro);
            this.Controls.Add(this.btnRelCCusto);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.btnExtrato);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSoma);
            this.Controls.Add(this.btnFornecF);
            this.Controls.Add(this.btnFornecI);
            this.Controls.Add(this.lbPgto);
            this.Controls.Add(this.txtDtaPgto);
            this.Controls.Add(this.btnReceber);
            this.Controls.Add(this.lb4);
            this.Controls.Add(this.txtTot4);
            this.Controls.Add(this.lb2);
            this.Controls.Add(this.txtTot2);
            this.Controls.Add(this.lb1);
            this.Controls.Add(this.txtTot1);
            this.Controls.Add(this.gvDuppag);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnConsulta);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbCentro);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOper2);
            this.Controls.Add(this.txtOper1);
            this.Controls.Add(this.txtBcoF);
            this.Controls.Add(this.txtBcoI);
            this.Controls.Add(this.txtFornecF);
            this.Controls.Add(this.txtFornecI);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.txtDataI);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cons_ListaCtasPagar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Consulta Contas a Pagar - Cons_ListaCtasPagar";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cons_ListaCtasPagar_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvDuppag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFornecI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFornecF)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbCentro;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOper2;
        private System.Windows.Forms.TextBox txtOper1;
        private NumericBox.NumericBox txtBcoF;
        private NumericBox.NumericBox txtBcoI;
        private NumericBox.NumericBox txtFornecF;
        private NumericBox.NumericBox txtFornecI;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnConsulta;
        private System.Windows.Forms.DataGridView gvDuppag;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lb4;
        private NumericBox.NumericBox txtTot4;
        private System.Windows.Forms.Label lb2;
        private NumericBox.NumericBox txtTot2;
        private System.Windows.Forms.Label lb1;
        private NumericBox.NumericBox txtTot1;
        private System.Windows.Forms.Button btnReceber;
        private System.Windows.Forms.Label lbPgto;
        private System.Windows.Forms.MaskedTextBox txtDtaPgto;
        private System.Windows.Forms.PictureBox btnFornecI;
        private System.Windows.Forms.PictureBox btnFornecF;
        private System.Windows.Forms.Label label5;
        private NumericBox.NumericBox txtSoma;
        private System.Windows.Forms.Button btnExtrato;
        private System.Windows.Forms.Button btnExcluir;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbPeN;
        private System.Windows.Forms.RadioButton rdbN;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdPgto;
        private System.Windows.Forms.RadioButton rdbEmis;
        private System.Windows.Forms.RadioButton rdbVcto;
        private System.Windows.Forms.Button btnRelCCusto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbTipoCentro;
    }
}
