namespace BRISATEC.PESQUISAS.PEDIDO
{
    partial class Frm_PesqPedidoData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_PesqPedidoData));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtImpPedido = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtMesa = new NumericBox.NumericBox();
            this.lbMesa = new System.Windows.Forms.Label();
            this.txtComanda = new NumericBox.NumericBox();
            this.lbComanda = new System.Windows.Forms.Label();
            this.cmbStatus2 = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtNomeCondic = new System.Windows.Forms.TextBox();
            this.btnPesqCondic = new System.Windows.Forms.PictureBox();
            this.txtCCod = new NumericBox.NumericBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnCidade = new System.Windows.Forms.Button();
            this.txtRota = new NumericBox.NumericBox();
            this.label27 = new System.Windows.Forms.Label();
            this.rdbNormal = new System.Windows.Forms.RadioButton();
            this.rdbCusto = new System.Windows.Forms.RadioButton();
            this.cmbVend = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbFiltro = new System.Windows.Forms.ComboBox();
            this.lbFiltro = new System.Windows.Forms.Label();
            this.txtDataFim = new System.Windows.Forms.MaskedTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.btnImprimirRel = new System.Windows.Forms.Button();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.gvPedidos = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPedido = new NumericBox.NumericBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPesquisa = new System.Windows.Forms.Button();
            this.txtInicio = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnAlteraStatus = new System.Windows.Forms.PictureBox();
            this.cmbStatus3 = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label171 = new System.Windows.Forms.Label();
            this.cmbFilial = new System.Windows.Forms.ComboBox();
            this.btnAttFilial = new System.Windows.Forms.PictureBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btnExcluir = new System.Windows.Forms.Button();
            this.lbDtInst = new System.Windows.Forms.Label();
            this.txtDtInst = new System.Windows.Forms.MaskedTextBox();
            this.btnAttPed = new System.Windows.Forms.PictureBox();
            this.cmbStatusPed = new System.Windows.Forms.ComboBox();
            this.lbStatusPed = new System.Windows.Forms.Label();
            this.gvProdutos = new System.Windows.Forms.DataGridView();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCondic = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtEst2 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtBairro2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtFone3 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCep = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtEst = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtBairro = new System.Windows.Forms.TextBox();
            this.txtFone2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtFone = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtTotPed = new NumericBox.NumericBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtVend = new System.Windows.Forms.TextBox();
            this.txtResp = new System.Windows.Forms.TextBox();
            this.txtCida2 = new System.Windows.Forms.TextBox();
            this.txtEnde2 = new System.Windows.Forms.TextBox();
            this.txtLocal = new System.Windows.Forms.TextBox();
            this.txtContato = new System.Windows.Forms.TextBox();
            this.txtCida = new System.Windows.Forms.TextBox();
            this.txtEnde = new System.Windows.Forms.TextBox();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.txtPedData = new System.Windows.Forms.MaskedTextBox();
            this.txtPedCod = new NumericBox.NumericBox();
            this.CL_PedidoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqCondic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPedidos)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAlteraStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttFilial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttPed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProdutos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CL_PedidoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // txtImpPedido
            // 
            this.txtImpPedido.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtImpPedido.Location = new System.Drawing.Point(1055, 44);
            this.txtImpPedido.Name = "txtImpPedido";
            this.txtImpPedido.Size = new System.Drawing.Size(25, 20);
            this.txtImpPedido.TabIndex = 101;
            this.txtImpPedido.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtImpPedido, "Informe: N - Não Fiscal ou S - A4");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(13, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1094, 591);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtMesa);
            this.tabPage1.Controls.Add(this.lbMesa);
            this.tabPage1.Controls.Add(this.txtComanda);
            this.tabPage1.Controls.Add(this.lbComanda);
            this.tabPage1.Controls.Add(this.cmbStatus2);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.txtNomeCondic);
            this.tabPage1.Controls.Add(this.btnPesqCondic);
            this.tabPage1.Controls.Add(this.txtCCod);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.btnCidade);
            this.tabPage1.Controls.Add(this.txtRota);
            this.tabPage1.Controls.Add(this.label27);
            this.tabPage1.Controls.Add(this.rdbNormal);
            this.tabPage1.Controls.Add(this.rdbCusto);
            this.tabPage1.Controls.Add(this.cmbVend);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.cmbFiltro);
            this.tabPage1.Controls.Add(this.lbFiltro);
            this.tabPage1.Controls.Add(this.txtDataFim);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.btnImprimirRel);
            this.tabPage1.Controls.Add(this.cmbStatus);
            this.tabPage1.Controls.Add(this.lbStatus);
            this.tabPage1.Controls.Add(this.gvPedidos);
            this.tabPage1.Controls.Add(this.txtPedido);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtParticip);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.btnPesquisa);
            this.tabPage1.Controls.Add(this.txtInicio);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1086, 565);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Listagem";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtMesa
            // 
            this.txtMesa.BackColor = System.Drawing.SystemColors.Window;
            this.txtMesa.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtMesa.Location = new System.Drawing.Point(716, 68);
            this.txtMesa.Name = "txtMesa";
            this.txtMesa.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtMesa.NoDigitsAfterDecimalSymbol = 0;
            this.txtMesa.Size = new System.Drawing.Size(41, 20);
            this.txtMesa.TabIndex = 132;
            this.txtMesa.Text = "0";
            this.txtMesa.Visible = false;
            // 
            // lbMesa
            // 
            this.lbMesa.AutoSize = true;
            this.lbMesa.Location = new System.Drawing.Point(677, 71);
            this.lbMesa.Name = "lbMesa";
            this.lbMesa.Size = new System.Drawing.Size(36, 13);
            this.lbMesa.TabIndex = 133;
            this.lbMesa.Text = "Mesa:";
            this.lbMesa.Visible = false;
            // 
            // txtComanda
            // 
            this.txtComanda.BackColor = System.Drawing.SystemColors.Window;
            this.txtComanda.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtComanda.Location = new System.Drawing.Point(633, 67);
            this.txtComanda.Name = "txtComanda";
            this.txtComanda.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtComanda.NoDigitsAfterDecimalSymbol = 0;
            this.txtComanda.Size = new System.Drawing.Size(41, 20);
            this.txtComanda.TabIndex = 130;
            this.txtComanda.Text = "0";
            this.txtComanda.Visible = false;
            // 
            // lbComanda
            // 
            this.lbComanda.AutoSize = true;
            this.lbComanda.Location = new System.Drawing.Point(575, 70);
            this.lbComanda.Name = "lbComanda";
            this.lbComanda.Size = new System.Drawing.Size(55, 13);
            this.lbComanda.TabIndex = 131;
            this.lbComanda.Text = "Comanda:";
            this.lbComanda.Visible = false;
            // 
            // cmbStatus2
            // 
            this.cmbStatus2.DisplayMember = "s_codnome";
            this.cmbStatus2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus2.FormattingEnabled = true;
            this.cmbStatus2.Location = new System.Drawing.Point(206, 47);
            this.cmbStatus2.Name = "cmbStatus2";
            this.cmbStatus2.Size = new System.Drawing.Size(368, 21);
            this.cmbStatus2.TabIndex = 129;
            this.cmbStatus2.ValueMember = "s_id";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(163, 51);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(40, 13);
            this.label30.TabIndex = 41;
            this.label30.Text = "Status:";
            // 
            // txtNomeCondic
            // 
            this.txtNomeCondic.Location = new System.Drawing.Point(706, 48);
            this.txtNomeCondic.Name = "txtNomeCondic";
            this.txtNomeCondic.ReadOnly = true;
            this.txtNomeCondic.Size = new System.Drawing.Size(184, 20);
            this.txtNomeCondic.TabIndex = 40;
            // 
            // btnPesqCondic
            // 
            this.btnPesqCondic.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqCondic.Location = new System.Drawing.Point(680, 47);
            this.btnPesqCondic.Name = "btnPesqCondic";
            this.btnPesqCondic.Size = new System.Drawing.Size(20, 20);
            this.btnPesqCondic.TabIndex = 39;
            this.btnPesqCondic.TabStop = false;
            this.btnPesqCondic.Click += new System.EventHandler(this.btnPesqCondic_Click);
            // 
            // txtCCod
            // 
            this.txtCCod.BackColor = System.Drawing.SystemColors.Window;
            this.txtCCod.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCCod.Location = new System.Drawing.Point(633, 47);
            this.txtCCod.Name = "txtCCod";
            this.txtCCod.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCCod.NoDigitsAfterDecimalSymbol = 0;
            this.txtCCod.Size = new System.Drawing.Size(41, 20);
            this.txtCCod.TabIndex = 37;
            this.txtCCod.Text = "0";
            this.txtCCod.Leave += new System.EventHandler(this.txtCCod_Leave);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(575, 50);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(55, 13);
            this.label28.TabIndex = 38;
            this.label28.Text = "Condição:";
            // 
            // btnCidade
            // 
            this.btnCidade.Location = new System.Drawing.Point(891, 30);
            this.btnCidade.Name = "btnCidade";
            this.btnCidade.Size = new System.Drawing.Size(93, 24);
            this.btnCidade.TabIndex = 36;
            this.btnCidade.Text = "Por Cidade";
            this.btnCidade.UseVisualStyleBackColor = true;
            this.btnCidade.Click += new System.EventHandler(this.btnCidade_Click);
            // 
            // txtRota
            // 
            this.txtRota.BackColor = System.Drawing.SystemColors.Window;
            this.txtRota.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtRota.Location = new System.Drawing.Point(633, 27);
            this.txtRota.Name = "txtRota";
            this.txtRota.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtRota.NoDigitsAfterDecimalSymbol = 0;
            this.txtRota.Size = new System.Drawing.Size(41, 20);
            this.txtRota.TabIndex = 34;
            this.txtRota.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(597, 30);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(33, 13);
            this.label27.TabIndex = 35;
            this.label27.Text = "Rota:";
            // 
            // rdbNormal
            // 
            this.rdbNormal.AutoSize = true;
            this.rdbNormal.Checked = true;
            this.rdbNormal.Location = new System.Drawing.Point(1012, 55);
            this.rdbNormal.Name = "rdbNormal";
            this.rdbNormal.Size = new System.Drawing.Size(58, 17);
            this.rdbNormal.TabIndex = 33;
            this.rdbNormal.TabStop = true;
            this.rdbNormal.Text = "Normal";
            this.rdbNormal.UseVisualStyleBackColor = true;
            // 
            // rdbCusto
            // 
            this.rdbCusto.AutoSize = true;
            this.rdbCusto.Location = new System.Drawing.Point(954, 55);
            this.rdbCusto.Name = "rdbCusto";
            this.rdbCusto.Size = new System.Drawing.Size(52, 17);
            this.rdbCusto.TabIndex = 32;
            this.rdbCusto.Text = "Custo";
            this.rdbCusto.UseVisualStyleBackColor = true;
            // 
            // cmbVend
            // 
            this.cmbVend.DisplayMember = "con_codNome";
            this.cmbVend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVend.FormattingEnabled = true;
            this.cmbVend.Location = new System.Drawing.Point(734, 27);
            this.cmbVend.Name = "cmbVend";
            this.cmbVend.Size = new System.Drawing.Size(156, 21);
            this.cmbVend.TabIndex = 31;
            this.cmbVend.ValueMember = "con_cod";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(675, 31);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 13);
            this.label26.TabIndex = 30;
            this.label26.Text = "Vendedor:";
            // 
            // cmbFiltro
            // 
            this.cmbFiltro.FormattingEnabled = true;
            this.cmbFiltro.Items.AddRange(new object[] {
            "TODOS",
            "SOMENTE COM DATA INSTALAÇÃO / FABRICAÇÃO",
            "POR DATA DE ENCERRAMENTO",
            "POR DATA DE ENTREGA",
            "POR VENCIMENTO",
            "NÃO ENCERRADOS",
            "SOMENTE COMANDAS",
            "EXCETO COMANDAS"});
            this.cmbFiltro.Location = new System.Drawing.Point(206, 26);
            this.cmbFiltro.Name = "cmbFiltro";
            this.cmbFiltro.Size = new System.Drawing.Size(368, 21);
            this.cmbFiltro.TabIndex = 28;
            this.cmbFiltro.Visible = false;
            // 
            // lbFiltro
            // 
            this.lbFiltro.AutoSize = true;
            this.lbFiltro.Location = new System.Drawing.Point(171, 30);
            this.lbFiltro.Name = "lbFiltro";
            this.lbFiltro.Size = new System.Drawing.Size(32, 13);
            this.lbFiltro.TabIndex = 29;
            this.lbFiltro.Text = "Filtro:";
            this.lbFiltro.Visible = false;
            // 
            // txtDataFim
            // 
            this.txtDataFim.Location = new System.Drawing.Point(69, 26);
            this.txtDataFim.Mask = "00/00/0000";
            this.txtDataFim.Name = "txtDataFim";
            this.txtDataFim.Size = new System.Drawing.Size(66, 20);
            this.txtDataFim.TabIndex = 1;
            this.txtDataFim.ValidatingType = typeof(System.DateTime);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 30);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(58, 13);
            this.label25.TabIndex = 27;
            this.label25.Text = "Data Final:";
            // 
            // btnImprimirRel
            // 
            this.btnImprimirRel.Location = new System.Drawing.Point(987, 5);
            this.btnImprimirRel.Name = "btnImprimirRel";
            this.btnImprimirRel.Size = new System.Drawing.Size(93, 24);
            this.btnImprimirRel.TabIndex = 6;
            this.btnImprimirRel.Text = "Listagem";
            this.btnImprimirRel.UseVisualStyleBackColor = true;
            this.btnImprimirRel.Click += new System.EventHandler(this.btnImprimirRel_Click);
            // 
            // cmbStatus
            // 
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "TODOS",
            "NOVO",
            "LIBERADO",
            "BLOQUEADO",
            "FABRICAÇÃO",
            "PRONTO",
            "INSTALAÇÃO",
            "TREINAMENTO",
            "FINALIZADO",
            "DEPÓSITO"});
            this.cmbStatus.Location = new System.Drawing.Point(734, 7);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(156, 21);
            this.cmbStatus.TabIndex = 4;
            this.cmbStatus.Visible = false;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(691, 11);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(40, 13);
            this.lbStatus.TabIndex = 24;
            this.lbStatus.Text = "Status:";
            this.lbStatus.Visible = false;
            // 
            // gvPedidos
            // 
            this.gvPedidos.AllowUserToAddRows = false;
            this.gvPedidos.AllowUserToDeleteRows = false;
            this.gvPedidos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPedidos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column20,
            this.Column21,
            this.Column2,
            this.Column22,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column14,
            this.Column23,
            this.Column24,
            this.Column25});
            this.gvPedidos.Location = new System.Drawing.Point(9, 93);
            this.gvPedidos.Name = "gvPedidos";
            this.gvPedidos.ReadOnly = true;
            this.gvPedidos.RowHeadersWidth = 15;
            this.gvPedidos.Size = new System.Drawing.Size(1071, 466);
            this.gvPedidos.TabIndex = 23;
            this.gvPedidos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPedidos_CellDoubleClick);
            this.gvPedidos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvPedidos_CellFormatting);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "p_cod";
            this.Column1.HeaderText = "Pedido";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 65;
            // 
            // Column20
            // 
            this.Column20.DataPropertyName = "p_comanda";
            this.Column20.HeaderText = "Comanda";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.Visible = false;
            this.Column20.Width = 80;
            // 
            // Column21
            // 
            this.Column21.DataPropertyName = "p_mesa";
            this.Column21.HeaderText = "Mesa";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column21.Visible = false;
            this.Column21.Width = 80;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "p_data";
            this.Column2.HeaderText = "Data";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 73;
            // 
            // Column22
            // 
            this.Column22.DataPropertyName = "p_nota";
            this.Column22.HeaderText = "Nota";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            this.Column22.Width = 70;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "p_dtinst";
            this.Column15.HeaderText = "Dt. Instalação";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Visible = false;
            this.Column15.Width = 97;
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "p_encer";
            this.Column16.HeaderText = "Dt. Encer";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Width = 80;
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "p_dtentr";
            this.Column17.HeaderText = "Dt. Entreg";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.Width = 80;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "p_codcli";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column3.HeaderText = "Código";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 57;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "p_clinom";
            this.Column4.HeaderText = "Cliente";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 300;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "p_total";
            this.Column5.HeaderText = "Total Pedido";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 90;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "p_nomeVend";
            this.Column6.HeaderText = "Vendedor";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 130;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "p_nomestatus";
            this.Column14.HeaderText = "Status";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Visible = false;
            // 
            // Column23
            // 
            this.Column23.DataPropertyName = "p_pedfil";
            this.Column23.HeaderText = "Ped. Fáb.";
            this.Column23.Name = "Column23";
            this.Column23.ReadOnly = true;
            this.Column23.Width = 80;
            // 
            // Column24
            // 
            this.Column24.DataPropertyName = "p_notafil";
            this.Column24.HeaderText = "Nota Fáb.";
            this.Column24.Name = "Column24";
            this.Column24.ReadOnly = true;
            this.Column24.Width = 80;
            // 
            // Column25
            // 
            this.Column25.DataPropertyName = "p_deposito";
            dataGridViewCellStyle2.Format = "N2";
            this.Column25.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column25.HeaderText = "Depósito";
            this.Column25.Name = "Column25";
            this.Column25.ReadOnly = true;
            this.Column25.Width = 80;
            // 
            // txtPedido
            // 
            this.txtPedido.BackColor = System.Drawing.SystemColors.Window;
            this.txtPedido.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPedido.Location = new System.Drawing.Point(633, 7);
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPedido.NoDigitsAfterDecimalSymbol = 0;
            this.txtPedido.Size = new System.Drawing.Size(41, 20);
            this.txtPedido.TabIndex = 3;
            this.txtPedido.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(587, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Pedido:";
            // 
            // txtParticip
            // 
            this.txtParticip.Location = new System.Drawing.Point(206, 6);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(368, 20);
            this.txtParticip.TabIndex = 2;
            this.txtParticip.Enter += new System.EventHandler(this.txtParticip_Enter);
            this.txtParticip.Leave += new System.EventHandler(this.txtParticip_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(137, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Participante:";
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(891, 5);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(93, 24);
            this.btnPesquisa.TabIndex = 5;
            this.btnPesquisa.Text = "Pesquisar";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // txtInicio
            // 
            this.txtInicio.Location = new System.Drawing.Point(69, 6);
            this.txtInicio.Mask = "00/00/0000";
            this.txtInicio.Name = "txtInicio";
            this.txtInicio.Size = new System.Drawing.Size(66, 20);
            this.txtInicio.TabIndex = 0;
            this.txtInicio.ValidatingType = typeof(System.DateTime);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Data Inicial:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnAlteraStatus);
            this.tabPage2.Controls.Add(this.cmbStatus3);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.label171);
            this.tabPage2.Controls.Add(this.txtImpPedido);
            this.tabPage2.Controls.Add(this.cmbFilial);
            this.tabPage2.Controls.Add(this.btnAttFilial);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.btnExcluir);
            this.tabPage2.Controls.Add(this.lbDtInst);
            this.tabPage2.Controls.Add(this.txtDtInst);
            this.tabPage2.Controls.Add(this.btnAttPed);
            this.tabPage2.Controls.Add(this.cmbStatusPed);
            this.tabPage2.Controls.Add(this.lbStatusPed);
            this.tabPage2.Controls.Add(this.gvProdutos);
            this.tabPage2.Controls.Add(this.btnImprimir);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.txtCondic);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.txtEmail);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.txtEst2);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.txtBairro2);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.txtFone3);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.txtCep);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.txtEst);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.txtBairro);
            this.tabPage2.Controls.Add(this.txtFone2);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.txtFone);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.txtTotPed);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.txtVend);
            this.tabPage2.Controls.Add(this.txtResp);
            this.tabPage2.Controls.Add(this.txtCida2);
            this.tabPage2.Controls.Add(this.txtEnde2);
            this.tabPage2.Controls.Add(this.txtLocal);
            this.tabPage2.Controls.Add(this.txtContato);
            this.tabPage2.Controls.Add(this.txtCida);
            this.tabPage2.Controls.Add(this.txtEnde);
            this.tabPage2.Controls.Add(this.txtCliente);
            this.tabPage2.Controls.Add(this.txtPedData);
            this.tabPage2.Controls.Add(this.txtPedCod);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1086, 565);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Dados Pedidos";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnAlteraStatus
            // 
            this.btnAlteraStatus.Image = global::BRISATEC.Properties.Resources._32;
            this.btnAlteraStatus.Location = new System.Drawing.Point(762, 169);
            this.btnAlteraStatus.Name = "btnAlteraStatus";
            this.btnAlteraStatus.Size = new System.Drawing.Size(20, 20);
            this.btnAlteraStatus.TabIndex = 132;
            this.btnAlteraStatus.TabStop = false;
            this.btnAlteraStatus.Click += new System.EventHandler(this.btnAlteraStatus_Click);
            // 
            // cmbStatus3
            // 
            this.cmbStatus3.DisplayMember = "s_codnome";
            this.cmbStatus3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus3.FormattingEnabled = true;
            this.cmbStatus3.Location = new System.Drawing.Point(600, 169);
            this.cmbStatus3.Name = "cmbStatus3";
            this.cmbStatus3.Size = new System.Drawing.Size(156, 21);
            this.cmbStatus3.TabIndex = 131;
            this.cmbStatus3.ValueMember = "s_id";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(557, 173);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(40, 13);
            this.label31.TabIndex = 130;
            this.label31.Text = "Status:";
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(958, 47);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(94, 13);
            this.label171.TabIndex = 102;
            this.label171.Text = "Impressão Pedido:";
            this.label171.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbFilial
            // 
            this.cmbFilial.DisplayMember = "f_nome";
            this.cmbFilial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilial.FormattingEnabled = true;
            this.cmbFilial.Location = new System.Drawing.Point(600, 190);
            this.cmbFilial.Name = "cmbFilial";
            this.cmbFilial.Size = new System.Drawing.Size(324, 21);
            this.cmbFilial.TabIndex = 78;
            this.cmbFilial.ValueMember = "f_codigo";
            // 
            // btnAttFilial
            // 
            this.btnAttFilial.Image = global::BRISATEC.Properties.Resources._32;
            this.btnAttFilial.Location = new System.Drawing.Point(930, 190);
            this.btnAttFilial.Name = "btnAttFilial";
            this.btnAttFilial.Size = new System.Drawing.Size(20, 20);
            this.btnAttFilial.TabIndex = 72;
            this.btnAttFilial.TabStop = false;
            this.btnAttFilial.Click += new System.EventHandler(this.btnAttFilial_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(567, 194);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(30, 13);
            this.label29.TabIndex = 70;
            this.label29.Text = "Filial:";
            // 
            // btnExcluir
            // 
            this.btnExcluir.Location = new System.Drawing.Point(997, 96);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(83, 29);
            this.btnExcluir.TabIndex = 69;
            this.btnExcluir.Text = "Excluir";
            this.btnExcluir.UseVisualStyleBackColor = true;
            this.btnExcluir.Visible = false;
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // lbDtInst
            // 
            this.lbDtInst.AutoSize = true;
            this.lbDtInst.Location = new System.Drawing.Point(763, 151);
            this.lbDtInst.Name = "lbDtInst";
            this.lbDtInst.Size = new System.Drawing.Size(85, 13);
            this.lbDtInst.TabIndex = 68;
            this.lbDtInst.Text = "Data Instalação:";
            this.lbDtInst.Visible = false;
            // 
            // txtDtInst
            // 
            this.txtDtInst.Location = new System.Drawing.Point(851, 148);
            this.txtDtInst.Mask = "00/00/0000";
            this.txtDtInst.Name = "txtDtInst";
            this.txtDtInst.Size = new System.Drawing.Size(73, 20);
            this.txtDtInst.TabIndex = 67;
            this.txtDtInst.ValidatingType = typeof(System.DateTime);
            this.txtDtInst.Visible = false;
            // 
            // btnAttPed
            // 
            this.btnAttPed.Image = global::BRISATEC.Properties.Resources._32;
            this.btnAttPed.Location = new System.Drawing.Point(930, 149);
            this.btnAttPed.Name = "btnAttPed";
            this.btnAttPed.Size = new System.Drawing.Size(20, 20);
            this.btnAttPed.TabIndex = 66;
            this.btnAttPed.TabStop = false;
            this.btnAttPed.Visible = false;
            this.btnAttPed.Click += new System.EventHandler(this.btnAttPed_Click);
            // 
            // cmbStatusPed
            // 
            this.cmbStatusPed.FormattingEnabled = true;
            this.cmbStatusPed.Items.AddRange(new object[] {
            "NOVO",
            "LIBERADO",
            "BLOQUEADO",
            "FABRICAÇÃO",
            "PRONTO",
            "INSTALAÇÃO",
            "TREINAMENTO",
            "ORDEM SERVIÇO",
            "FINALIZADO",
            "DEPÓSITO"});
            this.cmbStatusPed.Location = new System.Drawing.Point(600, 148);
            this.cmbStatusPed.Name = "cmbStatusPed";
            this.cmbStatusPed.Size = new System.Drawing.Size(156, 21);
            this.cmbStatusPed.TabIndex = 65;
            this.cmbStatusPed.Visible = false;
            this.cmbStatusPed.SelectedIndexChanged += new System.EventHandler(this.cmbStatusPed_SelectedIndexChanged);
            // 
            // lbStatusPed
            // 
            this.lbStatusPed.AutoSize = true;
            this.lbStatusPed.Location = new System.Drawing.Point(557, 152);
            this.lbStatusPed.Name = "lbStatusPed";
            this.lbStatusPed.Size = new System.Drawing.Size(40, 13);
            this.lbStatusPed.TabIndex = 64;
            this.lbStatusPed.Text = "Status:";
            this.lbStatusPed.Visible = false;
            // 
            // gvProdutos
            // 
            this.gvProdutos.AllowUserToAddRows = false;
            this.gvProdutos.AllowUserToDeleteRows = false;
            this.gvProdutos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvProdutos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column26,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column18,
            this.Column19});
            this.gvProdutos.Location = new System.Drawing.Point(9, 213);
            this.gvProdutos.Name = "gvProdutos";
            this.gvProdutos.ReadOnly = true;
            this.gvProdutos.RowHeadersWidth = 15;
            this.gvProdutos.Size = new System.Drawing.Size(1071, 194);
            this.gvProdutos.TabIndex = 63;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(997, 67);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(83, 29);
            this.btnImprimir.TabIndex = 62;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(542, 132);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(55, 13);
            this.label24.TabIndex = 61;
            this.label24.Text = "Condição:";
            // 
            // txtCondic
            // 
            this.txtCondic.Location = new System.Drawing.Point(600, 128);
            this.txtCondic.Name = "txtCondic";
            this.txtCondic.ReadOnly = true;
            this.txtCondic.Size = new System.Drawing.Size(385, 20);
            this.txtCondic.TabIndex = 60;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(634, 112);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(35, 13);
            this.label23.TabIndex = 59;
            this.label23.Text = "Email:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(672, 108);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(313, 20);
            this.txtEmail.TabIndex = 58;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(573, 112);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(24, 13);
            this.label22.TabIndex = 57;
            this.label22.Text = "UF:";
            // 
            // txtEst2
            // 
            this.txtEst2.Location = new System.Drawing.Point(600, 108);
            this.txtEst2.Name = "txtEst2";
            this.txtEst2.ReadOnly = true;
            this.txtEst2.Size = new System.Drawing.Size(31, 20);
            this.txtEst2.TabIndex = 56;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(560, 92);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 13);
            this.label21.TabIndex = 55;
            this.label21.Text = "Bairro:";
            // 
            // txtBairro2
            // 
            this.txtBairro2.Location = new System.Drawing.Point(600, 88);
            this.txtBairro2.Name = "txtBairro2";
            this.txtBairro2.ReadOnly = true;
            this.txtBairro2.Size = new System.Drawing.Size(385, 20);
            this.txtBairro2.TabIndex = 54;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(753, 72);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(52, 13);
            this.label20.TabIndex = 53;
            this.label20.Text = "Telefone:";
            // 
            // txtFone3
            // 
            this.txtFone3.Location = new System.Drawing.Point(808, 68);
            this.txtFone3.Name = "txtFone3";
            this.txtFone3.ReadOnly = true;
            this.txtFone3.Size = new System.Drawing.Size(113, 20);
            this.txtFone3.TabIndex = 52;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(638, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 13);
            this.label19.TabIndex = 51;
            this.label19.Text = "CEP:";
            // 
            // txtCep
            // 
            this.txtCep.Location = new System.Drawing.Point(672, 68);
            this.txtCep.Name = "txtCep";
            this.txtCep.ReadOnly = true;
            this.txtCep.Size = new System.Drawing.Size(72, 20);
            this.txtCep.TabIndex = 50;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(573, 72);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 13);
            this.label18.TabIndex = 49;
            this.label18.Text = "UF:";
            // 
            // txtEst
            // 
            this.txtEst.Location = new System.Drawing.Point(600, 68);
            this.txtEst.Name = "txtEst";
            this.txtEst.ReadOnly = true;
            this.txtEst.Size = new System.Drawing.Size(31, 20);
            this.txtEst.TabIndex = 48;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(560, 52);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 13);
            this.label17.TabIndex = 47;
            this.label17.Text = "Bairro:";
            // 
            // txtBairro
            // 
            this.txtBairro.Location = new System.Drawing.Point(600, 48);
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.ReadOnly = true;
            this.txtBairro.Size = new System.Drawing.Size(321, 20);
            this.txtBairro.TabIndex = 46;
            // 
            // txtFone2
            // 
            this.txtFone2.Location = new System.Drawing.Point(719, 28);
            this.txtFone2.Name = "txtFone2";
            this.txtFone2.ReadOnly = true;
            this.txtFone2.Size = new System.Drawing.Size(113, 20);
            this.txtFone2.TabIndex = 45;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(545, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 44;
            this.label16.Text = "Telefone:";
            // 
            // txtFone
            // 
            this.txtFone.Location = new System.Drawing.Point(600, 28);
            this.txtFone.Name = "txtFone";
            this.txtFone.ReadOnly = true;
            this.txtFone.Size = new System.Drawing.Size(113, 20);
            this.txtFone.TabIndex = 43;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(313, 10);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 13);
            this.label15.TabIndex = 42;
            this.label15.Text = "Total Pedido:";
            // 
            // txtTotPed
            // 
            this.txtTotPed.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotPed.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotPed.Enabled = false;
            this.txtTotPed.Location = new System.Drawing.Point(386, 7);
            this.txtTotPed.Name = "txtTotPed";
            this.txtTotPed.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotPed.Size = new System.Drawing.Size(72, 20);
            this.txtTotPed.TabIndex = 41;
            this.txtTotPed.Text = "0,00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 190);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 40;
            this.label10.Text = "Vendedor:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 171);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 13);
            this.label11.TabIndex = 39;
            this.label11.Text = "Responsável:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(35, 151);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 13);
            this.label12.TabIndex = 38;
            this.label12.Text = "Cidade:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(22, 131);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 13);
            this.label13.TabIndex = 37;
            this.label13.Text = "Endereço:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(42, 110);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(36, 13);
            this.label14.TabIndex = 36;
            this.label14.Text = "Local:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(31, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "Contato:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 13);
            this.label9.TabIndex = 34;
            this.label9.Text = "Cidade:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 33;
            this.label7.Text = "Endereço:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(36, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 32;
            this.label6.Text = "Cliente:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(190, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Data:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(35, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Pedido:";
            // 
            // txtVend
            // 
            this.txtVend.Location = new System.Drawing.Point(81, 187);
            this.txtVend.Name = "txtVend";
            this.txtVend.ReadOnly = true;
            this.txtVend.Size = new System.Drawing.Size(432, 20);
            this.txtVend.TabIndex = 29;
            // 
            // txtResp
            // 
            this.txtResp.Location = new System.Drawing.Point(81, 167);
            this.txtResp.Name = "txtResp";
            this.txtResp.ReadOnly = true;
            this.txtResp.Size = new System.Drawing.Size(432, 20);
            this.txtResp.TabIndex = 28;
            // 
            // txtCida2
            // 
            this.txtCida2.Location = new System.Drawing.Point(81, 147);
            this.txtCida2.Name = "txtCida2";
            this.txtCida2.ReadOnly = true;
            this.txtCida2.Size = new System.Drawing.Size(432, 20);
            this.txtCida2.TabIndex = 27;
            // 
            // txtEnde2
            // 
            this.txtEnde2.Location = new System.Drawing.Point(81, 127);
            this.txtEnde2.Name = "txtEnde2";
            this.txtEnde2.ReadOnly = true;
            this.txtEnde2.Size = new System.Drawing.Size(432, 20);
            this.txtEnde2.TabIndex = 26;
            // 
            // txtLocal
            // 
            this.txtLocal.Location = new System.Drawing.Point(81, 107);
            this.txtLocal.Name = "txtLocal";
            this.txtLocal.ReadOnly = true;
            this.txtLocal.Size = new System.Drawing.Size(432, 20);
            this.txtLocal.TabIndex = 25;
            // 
            // txtContato
            // 
            this.txtContato.Location = new System.Drawing.Point(81, 87);
            this.txtContato.Name = "txtContato";
            this.txtContato.ReadOnly = true;
            this.txtContato.Size = new System.Drawing.Size(432, 20);
            this.txtContato.TabIndex = 24;
            // 
            // txtCida
            // 
            this.txtCida.Location = new System.Drawing.Point(81, 67);
            this.txtCida.Name = "txtCida";
            this.txtCida.ReadOnly = true;
            this.txtCida.Size = new System.Drawing.Size(432, 20);
            this.txtCida.TabIndex = 23;
            // 
            // txtEnde
            // 
            this.txtEnde.Location = new System.Drawing.Point(81, 47);
            this.txtEnde.Name = "txtEnde";
            this.txtEnde.ReadOnly = true;
            this.txtEnde.Size = new System.Drawing.Size(432, 20);
            this.txtEnde.TabIndex = 22;
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(81, 27);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new System.Drawing.Size(432, 20);
            this.txtCliente.TabIndex = 21;
            // 
            // txtPedData
            // 
            this.txtPedData.Location = new System.Drawing.Point(226, 7);
            this.txtPedData.Mask = "00/00/0000";
            this.txtPedData.Name = "txtPedData";
            this.txtPedData.ReadOnly = true;
            this.txtPedData.Size = new System.Drawing.Size(73, 20);
            this.txtPedData.TabIndex = 17;
            this.txtPedData.ValidatingType = typeof(System.DateTime);
            // 
            // txtPedCod
            // 
            this.txtPedCod.BackColor = System.Drawing.SystemColors.Window;
            this.txtPedCod.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPedCod.Enabled = false;
            this.txtPedCod.Location = new System.Drawing.Point(81, 7);
            this.txtPedCod.Name = "txtPedCod";
            this.txtPedCod.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPedCod.NoDigitsAfterDecimalSymbol = 0;
            this.txtPedCod.Size = new System.Drawing.Size(72, 20);
            this.txtPedCod.TabIndex = 0;
            this.txtPedCod.Text = "0";
            // 
            // CL_PedidoBindingSource
            // 
            this.CL_PedidoBindingSource.DataSource = typeof(CLASSE.CL_Pedido);
            // 
            // Column26
            // 
            this.Column26.DataPropertyName = "ped_data";
            this.Column26.HeaderText = "Data";
            this.Column26.Name = "Column26";
            this.Column26.ReadOnly = true;
            this.Column26.Width = 80;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "est_cod";
            this.Column7.HeaderText = "Código";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 120;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "est_nome";
            this.Column8.HeaderText = "Descrição";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 300;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "ped_qtdade";
            this.Column9.HeaderText = "Quantidade";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 85;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "ped_preco";
            this.Column10.HeaderText = "R$ Unitário";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 85;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "ped_qtrec";
            this.Column11.HeaderText = "Qtd. Entregue";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Width = 97;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "ped_qtpend";
            this.Column12.HeaderText = "Qtd. Entregar";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 95;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "ped_nota";
            this.Column13.HeaderText = "Nota Fiscal";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 90;
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "ped_obs1";
            this.Column18.HeaderText = "Obs";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Width = 200;
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "ped_obs2";
            this.Column19.HeaderText = "";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column19.Width = 200;
            // 
            // Frm_PesqPedidoData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1119, 607);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_PesqPedidoData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Pesquisa Pedido por Data - Frm_PesqPedidoData";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_PesqPedidoData_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqCondic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPedidos)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAlteraStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttFilial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttPed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProdutos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CL_PedidoBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.BindingSource CL_PedidoBindingSource;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnPesquisa;
        private System.Windows.Forms.MaskedTextBox txtInicio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private NumericBox.NumericBox txtPedido;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtParticip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView gvPedidos;
        private System.Windows.Forms.TextBox txtVend;
        private System.Windows.Forms.TextBox txtResp;
        private System.Windows.Forms.TextBox txtCida2;
        private System.Windows.Forms.TextBox txtEnde2;
        private System.Windows.Forms.TextBox txtLocal;
        private System.Windows.Forms.TextBox txtContato;
        private System.Windows.Forms.TextBox txtCida;
        private System.Windows.Forms.TextBox txtEnde;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.MaskedTextBox txtPedData;
        private NumericBox.NumericBox txtPedCod;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private NumericBox.NumericBox txtTotPed;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtCondic;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtEst2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtBairro2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtFone3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtCep;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtEst;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtBairro;
        private System.Windows.Forms.TextBox txtFone2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtFone;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.DataGridView gvProdutos;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.ComboBox cmbStatusPed;
        private System.Windows.Forms.Label lbStatusPed;
        private System.Windows.Forms.PictureBox btnAttPed;
        private System.Windows.Forms.Label lbDtInst;
        private System.Windows.Forms.MaskedTextBox txtDtInst;
        private System.Windows.Forms.Button btnImprimirRel;
        private System.Windows.Forms.MaskedTextBox txtDataFim;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cmbFiltro;
        private System.Windows.Forms.Label lbFiltro;
        private System.Windows.Forms.ComboBox cmbVend;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnExcluir;
        private System.Windows.Forms.RadioButton rdbNormal;
        private System.Windows.Forms.RadioButton rdbCusto;
        private NumericBox.NumericBox txtRota;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnCidade;
        private NumericBox.NumericBox txtCCod;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtNomeCondic;
        private System.Windows.Forms.PictureBox btnPesqCondic;
        private System.Windows.Forms.PictureBox btnAttFilial;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cmbFilial;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.TextBox txtImpPedido;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cmbStatus2;
        private System.Windows.Forms.PictureBox btnAlteraStatus;
        private System.Windows.Forms.ComboBox cmbStatus3;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private NumericBox.NumericBox txtMesa;
        private System.Windows.Forms.Label lbMesa;
        private NumericBox.NumericBox txtComanda;
        private System.Windows.Forms.Label lbComanda;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
    }
}
