namespace BRISATEC.CADASTROS
{
    partial class Cad_Arma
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_Arma));
            this.gvArma = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRegistro = new System.Windows.Forms.TextBox();
            this.txtSinarm = new System.Windows.Forms.TextBox();
            this.txtArma = new System.Windows.Forms.TextBox();
            this.txtEspecie = new System.Windows.Forms.TextBox();
            this.txtCompCano = new System.Windows.Forms.TextBox();
            this.txtPais = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtCalibre = new System.Windows.Forms.TextBox();
            this.txtModelo = new System.Windows.Forms.TextBox();
            this.txtMarca = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtValidade = new System.Windows.Forms.MaskedTextBox();
            this.ddlAcabamento = new System.Windows.Forms.ComboBox();
            this.ddlAlma = new System.Windows.Forms.ComboBox();
            this.ddlSntRaia = new System.Windows.Forms.ComboBox();
            this.ddlFuncionamento = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtDataNF = new System.Windows.Forms.MaskedTextBox();
            this.btn_sair = new System.Windows.Forms.Button();
            this.btn_abandona = new System.Windows.Forms.Button();
            this.btn_confirma = new System.Windows.Forms.Button();
            this.btn_exclusao = new System.Windows.Forms.Button();
            this.btn_manutencao = new System.Windows.Forms.Button();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtFiliacao = new System.Windows.Forms.MaskedTextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtMatricula = new System.Windows.Forms.TextBox();
            this.cmbGuia = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtVctoGuia = new System.Windows.Forms.MaskedTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtGuia = new System.Windows.Forms.TextBox();
            this.cmbEsclarecimentos = new System.Windows.Forms.ComboBox();
            this.lbEsclarecimento = new System.Windows.Forms.Label();
            this.btnAttReg = new System.Windows.Forms.PictureBox();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtBoletim = new System.Windows.Forms.TextBox();
            this.cmbAtividade = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtVctoCr = new System.Windows.Forms.MaskedTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtCR = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtFornec = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtOrgExp = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtExped = new System.Windows.Forms.MaskedTextBox();
            this.txtIt = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCabo = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtNotaFiscal = new NumericBox.NumericBox();
            this.txtQtdRaia = new NumericBox.NumericBox();
            this.txtQtdCano = new NumericBox.NumericBox();
            this.txtCapacTiro = new NumericBox.NumericBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtPesqReg = new System.Windows.Forms.TextBox();
            this.btnPesqReg = new System.Windows.Forms.PictureBox();
            this.txtNrArma = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.registro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.validade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.marca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.especie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calibre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvArma)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqReg)).BeginInit();
            this.SuspendLayout();
            // 
            // gvArma
            // 
            this.gvArma.AllowUserToAddRows = false;
            this.gvArma.AllowUserToDeleteRows = false;
            this.gvArma.AllowUserToResizeColumns = false;
            this.gvArma.AllowUserToResizeRows = false;
            this.gvArma.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvArma.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.registro,
            this.validade,
            this.marca,
            this.especie,
            this.calibre,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.gvArma.Location = new System.Drawing.Point(13, 16);
            this.gvArma.Name = "gvArma";
            this.gvArma.ReadOnly = true;
            this.gvArma.Size = new System.Drawing.Size(847, 243);
            this.gvArma.TabIndex = 0;
            this.gvArma.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvArma_CellDoubleClick);
            this.gvArma.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gvArma_CellFormatting);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 270);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Nr. Registro:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 291);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Nr. SINARM:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 331);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Espécie:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 351);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Nr. Arma:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 371);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Funcionamento:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 391);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Comprim. Canos:";
            // 
            // txtRegistro
            // 
            this.txtRegistro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRegistro.Location = new System.Drawing.Point(91, 267);
            this.txtRegistro.MaxLength = 15;
            this.txtRegistro.Name = "txtRegistro";
            this.txtRegistro.Size = new System.Drawing.Size(121, 20);
            this.txtRegistro.TabIndex = 1;
            // 
            // txtSinarm
            // 
            this.txtSinarm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSinarm.Location = new System.Drawing.Point(91, 287);
            this.txtSinarm.MaxLength = 22;
            this.txtSinarm.Name = "txtSinarm";
            this.txtSinarm.Size = new System.Drawing.Size(201, 20);
            this.txtSinarm.TabIndex = 2;
            // 
            // txtArma
            // 
            this.txtArma.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtArma.Location = new System.Drawing.Point(91, 347);
            this.txtArma.MaxLength = 25;
            this.txtArma.Name = "txtArma";
            this.txtArma.Size = new System.Drawing.Size(121, 20);
            this.txtArma.TabIndex = 4;
            // 
            // txtEspecie
            // 
            this.txtEspecie.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEspecie.Location = new System.Drawing.Point(91, 327);
            this.txtEspecie.MaxLength = 25;
            this.txtEspecie.Name = "txtEspecie";
            this.txtEspecie.Size = new System.Drawing.Size(201, 20);
            this.txtEspecie.TabIndex = 3;
            // 
            // txtCompCano
            // 
            this.txtCompCano.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCompCano.Location = new System.Drawing.Point(91, 388);
            this.txtCompCano.MaxLength = 10;
            this.txtCompCano.Name = "txtCompCano";
            this.txtCompCano.Size = new System.Drawing.Size(121, 20);
            this.txtCompCano.TabIndex = 6;
            // 
            // txtPais
            // 
            this.txtPais.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPais.Location = new System.Drawing.Point(91, 429);
            this.txtPais.MaxLength = 20;
            this.txtPais.Name = "txtPais";
            this.txtPais.Size = new System.Drawing.Size(121, 20);
            this.txtPais.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 412);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Sentido Raias:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 432);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Pais Fabricação:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(240, 431);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 13);
            this.label11.TabIndex = 33;
            this.label11.Text = "Nota Fiscal:";
            // 
            // txtCalibre
            // 
            this.txtCalibre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCalibre.Location = new System.Drawing.Point(306, 347);
            this.txtCalibre.MaxLength = 10;
            this.txtCalibre.Name = "txtCalibre";
            this.txtCalibre.Size = new System.Drawing.Size(59, 20);
            this.txtCalibre.TabIndex = 14;
            // 
            // txtModelo
            // 
            this.txtModelo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtModelo.Location = new System.Drawing.Point(368, 307);
            this.txtModelo.MaxLength = 25;
            this.txtModelo.Name = "txtModelo";
            this.txtModelo.Size = new System.Drawing.Size(154, 20);
            this.txtModelo.TabIndex = 13;
            // 
            // txtMarca
            // 
            this.txtMarca.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMarca.Location = new System.Drawing.Point(368, 287);
            this.txtMarca.MaxLength = 20;
            this.txtMarca.Name = "txtMarca";
            this.txtMarca.Size = new System.Drawing.Size(154, 20);
            this.txtMarca.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(246, 411);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Tipo Alma:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(233, 391);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 13);
            this.label13.TabIndex = 23;
            this.label13.Text = "Acabamento:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(261, 351);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(42, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "Calibre:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(320, 311);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(45, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Modelo:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(325, 291);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 13);
            this.label16.TabIndex = 20;
            this.label16.Text = "Marca:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(559, 270);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(51, 13);
            this.label17.TabIndex = 19;
            this.label17.Text = "Validade:";
            // 
            // txtValidade
            // 
            this.txtValidade.Location = new System.Drawing.Point(613, 267);
            this.txtValidade.Mask = "00/00/0000";
            this.txtValidade.Name = "txtValidade";
            this.txtValidade.Size = new System.Drawing.Size(77, 20);
            this.txtValidade.TabIndex = 11;
            this.txtValidade.ValidatingType = typeof(System.DateTime);
            // 
            // ddlAcabamento
            // 
            this.ddlAcabamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlAcabamento.FormattingEnabled = true;
            this.ddlAcabamento.Items.AddRange(new object[] {
            "",
            "OXIDADO",
            "NIQUELADO",
            "ACO INOX",
            "CAMUFLADO",
            "BLACK",
            "TENOX",
            "FERROLHO TENEFERIZADO",
            "OUTROS"});
            this.ddlAcabamento.Location = new System.Drawing.Point(306, 387);
            this.ddlAcabamento.Name = "ddlAcabamento";
            this.ddlAcabamento.Size = new System.Drawing.Size(121, 21);
            this.ddlAcabamento.TabIndex = 16;
            // 
            // ddlAlma
            // 
            this.ddlAlma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlAlma.FormattingEnabled = true;
            this.ddlAlma.Items.AddRange(new object[] {
            "",
            "LISA",
            "RAIADA",
            "ESPECIAL"});
            this.ddlAlma.Location = new System.Drawing.Point(306, 407);
            this.ddlAlma.Name = "ddlAlma";
            this.ddlAlma.Size = new System.Drawing.Size(121, 21);
            this.ddlAlma.TabIndex = 17;
            // 
            // ddlSntRaia
            // 
            this.ddlSntRaia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlSntRaia.FormattingEnabled = true;
            this.ddlSntRaia.Items.AddRange(new object[] {
            "",
            "ESQUERDA",
            "DIREITA"});
            this.ddlSntRaia.Location = new System.Drawing.Point(91, 408);
            this.ddlSntRaia.Name = "ddlSntRaia";
            this.ddlSntRaia.Size = new System.Drawing.Size(121, 21);
            this.ddlSntRaia.TabIndex = 7;
            // 
            // ddlFuncionamento
            // 
            this.ddlFuncionamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlFuncionamento.FormattingEnabled = true;
            this.ddlFuncionamento.Items.AddRange(new object[] {
            "",
            "REPETICAO",
            "SEMI-AUTOMATICO",
            "AUTOMATICO",
            "OUTROS"});
            this.ddlFuncionamento.Location = new System.Drawing.Point(91, 367);
            this.ddlFuncionamento.Name = "ddlFuncionamento";
            this.ddlFuncionamento.Size = new System.Drawing.Size(121, 21);
            this.ddlFuncionamento.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(443, 370);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 40;
            this.label10.Text = "Qtd Canos:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(435, 348);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 39;
            this.label18.Text = "Capac. Tiros:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(453, 411);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 13);
            this.label19.TabIndex = 44;
            this.label19.Text = "Data NF:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(446, 391);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 13);
            this.label20.TabIndex = 43;
            this.label20.Text = "Qtd Raias:";
            // 
            // txtDataNF
            // 
            this.txtDataNF.Location = new System.Drawing.Point(506, 407);
            this.txtDataNF.Mask = "00/00/0000";
            this.txtDataNF.Name = "txtDataNF";
            this.txtDataNF.Size = new System.Drawing.Size(77, 20);
            this.txtDataNF.TabIndex = 25;
            this.txtDataNF.ValidatingType = typeof(System.DateTime);
            // 
            // btn_sair
            // 
            this.btn_sair.Location = new System.Drawing.Point(579, 531);
            this.btn_sair.Name = "btn_sair";
            this.btn_sair.Size = new System.Drawing.Size(90, 23);
            this.btn_sair.TabIndex = 5;
            this.btn_sair.Text = "Sair";
            this.btn_sair.UseVisualStyleBackColor = true;
            this.btn_sair.Click += new System.EventHandler(this.btn_sair_Click);
            // 
            // btn_abandona
            // 
            this.btn_abandona.Location = new System.Drawing.Point(466, 531);
            this.btn_abandona.Name = "btn_abandona";
            this.btn_abandona.Size = new System.Drawing.Size(90, 23);
            this.btn_abandona.TabIndex = 4;
            this.btn_abandona.Text = "Abandona";
            this.btn_abandona.UseVisualStyleBackColor = true;
            this.btn_abandona.Click += new System.EventHandler(this.btn_abandona_Click);
            // 
            // btn_confirma
            // 
            this.btn_confirma.Location = new System.Drawing.Point(353, 531);
            this.btn_confirma.Name = "btn_confirma";
            this.btn_confirma.Size = new System.Drawing.Size(90, 23);
            this.btn_confirma.TabIndex = 3;
            this.btn_confirma.Text = "Confirma";
            this.btn_confirma.UseVisualStyleBackColor = true;
            this.btn_confirma.Click += new System.EventHandler(this.btn_confirma_Click);
            // 
            // btn_exclusao
            // 
            this.btn_exclusao.Location = new System.Drawing.Point(240, 531);
            this.btn_exclusao.Name = "btn_exclusao";
            this.btn_exclusao.Size = new System.Drawing.Size(90, 23);
            this.btn_exclusao.TabIndex = 1;
            this.btn_exclusao.Text = "Exclusão";
            this.btn_exclusao.UseVisualStyleBackColor = true;
            this.btn_exclusao.Click += new System.EventHandler(this.btn_exclusao_Click);
            // 
            // btn_manutencao
            // 
            this.btn_manutencao.Location = new System.Drawing.Point(127, 531);
            this.btn_manutencao.Name = "btn_manutencao";
            this.btn_manutencao.Size = new System.Drawing.Size(90, 23);
            this.btn_manutencao.TabIndex = 0;
            this.btn_manutencao.Text = "Manutenção";
            this.btn_manutencao.UseVisualStyleBackColor = true;
            this.btn_manutencao.Click += new System.EventHandler(this.btn_manutencao_Click);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.label36);
            this.groupBox.Controls.Add(this.txtFiliacao);
            this.groupBox.Controls.Add(this.label37);
            this.groupBox.Controls.Add(this.txtMatricula);
            this.groupBox.Controls.Add(this.cmbGuia);
            this.groupBox.Controls.Add(this.label35);
            this.groupBox.Controls.Add(this.txtVctoGuia);
            this.groupBox.Controls.Add(this.label34);
            this.groupBox.Controls.Add(this.label33);
            this.groupBox.Controls.Add(this.txtGuia);
            this.groupBox.Controls.Add(this.cmbEsclarecimentos);
            this.groupBox.Controls.Add(this.lbEsclarecimento);
            this.groupBox.Controls.Add(this.btnAttReg);
            this.groupBox.Controls.Add(this.cmbTipo);
            this.groupBox.Controls.Add(this.label30);
            this.groupBox.Controls.Add(this.label29);
            this.groupBox.Controls.Add(this.txtBoletim);
            this.groupBox.Controls.Add(this.cmbAtividade);
            this.groupBox.Controls.Add(this.label28);
            this.groupBox.Controls.Add(this.label27);
            this.groupBox.Controls.Add(this.txtVctoCr);
            this.groupBox.Controls.Add(this.label26);
            this.groupBox.Controls.Add(this.txtCR);
            this.groupBox.Controls.Add(this.label25);
            this.groupBox.Controls.Add(this.txtFornec);
            this.groupBox.Controls.Add(this.label24);
            this.groupBox.Controls.Add(this.txtOrgExp);
            this.groupBox.Controls.Add(this.label23);
            this.groupBox.Controls.Add(this.txtExped);
            this.groupBox.Controls.Add(this.txtIt);
            this.groupBox.Controls.Add(this.label22);
            this.groupBox.Controls.Add(this.txtCabo);
            this.groupBox.Controls.Add(this.label21);
            this.groupBox.Controls.Add(this.txtNotaFiscal);
            this.groupBox.Controls.Add(this.txtQtdRaia);
            this.groupBox.Controls.Add(this.txtQtdCano);
            this.groupBox.Controls.Add(this.txtCapacTiro);
            this.groupBox.Controls.Add(this.gvArma);
            this.groupBox.Controls.Add(this.label2);
            this.groupBox.Controls.Add(this.label3);
            this.groupBox.Controls.Add(this.label4);
            this.groupBox.Controls.Add(this.label5);
            this.groupBox.Controls.Add(this.txtDataNF);
            this.groupBox.Controls.Add(this.label6);
            this.groupBox.Controls.Add(this.label7);
            this.groupBox.Controls.Add(this.label19);
            this.groupBox.Controls.Add(this.txtRegistro);
            this.groupBox.Controls.Add(this.label20);
            this.groupBox.Controls.Add(this.txtSinarm);
            this.groupBox.Controls.Add(this.txtEspecie);
            this.groupBox.Controls.Add(this.txtArma);
            this.groupBox.Controls.Add(this.label10);
            this.groupBox.Controls.Add(this.txtCompCano);
            this.groupBox.Controls.Add(this.label18);
            this.groupBox.Controls.Add(this.txtPais);
            this.groupBox.Controls.Add(this.ddlFuncionamento);
            this.groupBox.Controls.Add(this.label8);
            this.groupBox.Controls.Add(this.ddlSntRaia);
            this.groupBox.Controls.Add(this.label9);
            this.groupBox.Controls.Add(this.ddlAlma);
            this.groupBox.Controls.Add(this.label17);
            this.groupBox.Controls.Add(this.ddlAcabamento);
            this.groupBox.Controls.Add(this.label16);
            this.groupBox.Controls.Add(this.txtValidade);
            this.groupBox.Controls.Add(this.label15);
            this.groupBox.Controls.Add(this.label11);
            this.groupBox.Controls.Add(this.label14);
            this.groupBox.Controls.Add(this.label13);
            this.groupBox.Controls.Add(this.txtCalibre);
            this.groupBox.Controls.Add(this.label12);
            this.groupBox.Controls.Add(this.txtModelo);
            this.groupBox.Controls.Add(this.txtMarca);
            this.groupBox.Enabled = false;
            this.groupBox.Location = new System.Drawing.Point(5, 45);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(877, 479);
            this.groupBox.TabIndex = 53;
            this.groupBox.TabStop = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(737, 332);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(46, 13);
            this.label36.TabIndex = 79;
            this.label36.Text = "Filiação:";
            // 
            // txtFiliacao
            // 
            this.txtFiliacao.Location = new System.Drawing.Point(786, 328);
            this.txtFiliacao.Mask = "00/00/0000";
            this.txtFiliacao.Name = "txtFiliacao";
            this.txtFiliacao.Size = new System.Drawing.Size(77, 20);
            this.txtFiliacao.TabIndex = 77;
            this.txtFiliacao.ValidatingType = typeof(System.DateTime);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(728, 312);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(55, 13);
            this.label37.TabIndex = 78;
            this.label37.Text = "Matrícula:";
            // 
            // txtMatricula
            // 
            this.txtMatricula.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMatricula.Location = new System.Drawing.Point(786, 308);
            this.txtMatricula.MaxLength = 10;
            this.txtMatricula.Name = "txtMatricula";
            this.txtMatricula.Size = new System.Drawing.Size(77, 20);
            this.txtMatricula.TabIndex = 76;
            // 
            // cmbGuia
            // 
            this.cmbGuia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGuia.FormattingEnabled = true;
            this.cmbGuia.Items.AddRange(new object[] {
            "CAÇA",
            "TIRO DESPORTIVO",
            " "});
            this.cmbGuia.Location = new System.Drawing.Point(650, 448);
            this.cmbGuia.Name = "cmbGuia";
            this.cmbGuia.Size = new System.Drawing.Size(214, 21);
            this.cmbGuia.TabIndex = 74;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(594, 452);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 13);
            this.label35.TabIndex = 75;
            this.label35.Text = "Tipo Guia";
            // 
            // txtVctoGuia
            // 
            this.txtVctoGuia.Location = new System.Drawing.Point(506, 446);
            this.txtVctoGuia.Mask = "00/00/0000";
            this.txtVctoGuia.Name = "txtVctoGuia";
            this.txtVctoGuia.Size = new System.Drawing.Size(77, 20);
            this.txtVctoGuia.TabIndex = 72;
            this.txtVctoGuia.ValidatingType = typeof(System.DateTime);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(446, 450);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(57, 13);
            this.label34.TabIndex = 73;
            this.label34.Text = "Vcto Guia:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(17, 453);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(72, 13);
            this.label33.TabIndex = 71;
            this.label33.Text = "Guia Tráfego:";
            // 
            // txtGuia
            // 
            this.txtGuia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGuia.Location = new System.Drawing.Point(91, 449);
            this.txtGuia.MaxLength = 100;
            this.txtGuia.Name = "txtGuia";
            this.txtGuia.Size = new System.Drawing.Size(336, 20);
            this.txtGuia.TabIndex = 70;
            // 
            // cmbEsclarecimentos
            // 
            this.cmbEsclarecimentos.DisplayMember = "descricao";
            this.cmbEsclarecimentos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEsclarecimentos.FormattingEnabled = true;
            this.cmbEsclarecimentos.Items.AddRange(new object[] {
            "",
            "A - Carabina de Pressao",
            "A - Civil (P.F.)",
            "A - Militar (SFPC)",
            "A - Policia Civil (PF)",
            "B - Atirador (SFPC)",
            "B - Cacador (SFPC)",
            "D - Turista (SFPC) Consul",
            "C - Colecionador - SFPC",
            "E - Empresa Vigil (PF)",
            "E - Vigilancia"});
            this.cmbEsclarecimentos.Location = new System.Drawing.Point(650, 427);
            this.cmbEsclarecimentos.Name = "cmbEsclarecimentos";
            this.cmbEsclarecimentos.Size = new System.Drawing.Size(210, 21);
            this.cmbEsclarecimentos.TabIndex = 69;
            this.cmbEsclarecimentos.ValueMember = "codigo";
            // 
            // lbEsclarecimento
            // 
            this.lbEsclarecimento.AutoSize = true;
            this.lbEsclarecimento.Location = new System.Drawing.Point(560, 431);
            this.lbEsclarecimento.Name = "lbEsclarecimento";
            this.lbEsclarecimento.Size = new System.Drawing.Size(87, 13);
            this.lbEsclarecimento.TabIndex = 68;
            this.lbEsclarecimento.Text = "Esclarecimentos:";
            // 
            // btnAttReg
            // 
            this.btnAttReg.Image = global::BRISATEC.Properties.Resources._32;
            this.btnAttReg.Location = new System.Drawing.Point(217, 267);
            this.btnAttReg.Name = "btnAttReg";
            this.btnAttReg.Size = new System.Drawing.Size(20, 20);
            this.btnAttReg.TabIndex = 67;
            this.btnAttReg.TabStop = false;
            this.btnAttReg.Click += new System.EventHandler(this.btnAttReg_Click);
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Items.AddRange(new object[] {
            "USO PERMITIDO",
            "USO RESTRITO"});
            this.cmbTipo.Location = new System.Drawing.Point(650, 370);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(214, 21);
            this.cmbTipo.TabIndex = 63;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(616, 374);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(31, 13);
            this.label30.TabIndex = 64;
            this.label30.Text = "Tipo:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(44, 311);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(44, 13);
            this.label29.TabIndex = 62;
            this.label29.Text = "Boletim:";
            // 
            // txtBoletim
            // 
            this.txtBoletim.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBoletim.Location = new System.Drawing.Point(91, 307);
            this.txtBoletim.MaxLength = 50;
            this.txtBoletim.Name = "txtBoletim";
            this.txtBoletim.Size = new System.Drawing.Size(201, 20);
            this.txtBoletim.TabIndex = 3;
            // 
            // cmbAtividade
            // 
            this.cmbAtividade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAtividade.FormattingEnabled = true;
            this.cmbAtividade.Items.AddRange(new object[] {
            "",
            "ATIRADOR",
            "CACADOR"});
            this.cmbAtividade.Location = new System.Drawing.Point(650, 349);
            this.cmbAtividade.Name = "cmbAtividade";
            this.cmbAtividade.Size = new System.Drawing.Size(214, 21);
            this.cmbAtividade.TabIndex = 26;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(593, 353);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(54, 13);
            this.label28.TabIndex = 60;
            this.label28.Text = "Atividade:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(526, 311);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(84, 13);
            this.label27.TabIndex = 58;
            this.label27.Text = "Vencimento CR:";
            // 
            // txtVctoCr
            // 
            this.txtVctoCr.Location = new System.Drawing.Point(613, 307);
            this.txtVctoCr.Mask = "00/00/0000";
            this.txtVctoCr.Name = "txtVctoCr";
            this.txtVctoCr.Size = new System.Drawing.Size(77, 20);
            this.txtVctoCr.TabIndex = 20;
            this.txtVctoCr.ValidatingType = typeof(System.DateTime);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(585, 291);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(25, 13);
            this.label26.TabIndex = 56;
            this.label26.Text = "CR:";
            // 
            // txtCR
            // 
            this.txtCR.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCR.Location = new System.Drawing.Point(613, 287);
            this.txtCR.MaxLength = 20;
            this.txtCR.Name = "txtCR";
            this.txtCR.Size = new System.Drawing.Size(128, 20);
            this.txtCR.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(584, 411);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(64, 13);
            this.label25.TabIndex = 54;
            this.label25.Text = "Fornecedor:";
            // 
            // txtFornec
            // 
            this.txtFornec.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFornec.Location = new System.Drawing.Point(650, 407);
            this.txtFornec.MaxLength = 20;
            this.txtFornec.Name = "txtFornec";
            this.txtFornec.Size = new System.Drawing.Size(91, 20);
            this.txtFornec.TabIndex = 27;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(249, 271);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 13);
            this.label24.TabIndex = 52;
            this.label24.Text = "Orgão Exp:";
            // 
            // txtOrgExp
            // 
            this.txtOrgExp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrgExp.Location = new System.Drawing.Point(310, 267);
            this.txtOrgExp.MaxLength = 20;
            this.txtOrgExp.Name = "txtOrgExp";
            this.txtOrgExp.Size = new System.Drawing.Size(91, 20);
            this.txtOrgExp.TabIndex = 9;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(404, 270);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 50;
            this.label23.Text = "Expedição:";
            // 
            // txtExped
            // 
            this.txtExped.Location = new System.Drawing.Point(467, 267);
            this.txtExped.Mask = "00/00/0000";
            this.txtExped.Name = "txtExped";
            this.txtExped.Size = new System.Drawing.Size(77, 20);
            this.txtExped.TabIndex = 10;
            this.txtExped.ValidatingType = typeof(System.DateTime);
            // 
            // txtIt
            // 
            this.txtIt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIt.Location = new System.Drawing.Point(306, 367);
            this.txtIt.MaxLength = 25;
            this.txtIt.Name = "txtIt";
            this.txtIt.Size = new System.Drawing.Size(121, 20);
            this.txtIt.TabIndex = 15;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(283, 370);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(20, 13);
            this.label22.TabIndex = 48;
            this.label22.Text = "IT:";
            // 
            // txtCabo
            // 
            this.txtCabo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCabo.Location = new System.Drawing.Point(506, 327);
            this.txtCabo.MaxLength = 20;
            this.txtCabo.Name = "txtCabo";
            this.txtCabo.Size = new System.Drawing.Size(154, 20);
            this.txtCabo.TabIndex = 21;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(468, 330);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 13);
            this.label21.TabIndex = 46;
            this.label21.Text = "Cabo:";
            // 
            // txtNotaFiscal
            // 
            this.txtNotaFiscal.BackColor = System.Drawing.SystemColors.Window;
            this.txtNotaFiscal.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtNotaFiscal.Location = new System.Drawing.Point(306, 428);
            this.txtNotaFiscal.Name = "txtNotaFiscal";
            this.txtNotaFiscal.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtNotaFiscal.NoDigitsAfterDecimalSymbol = 0;
            this.txtNotaFiscal.Size = new System.Drawing.Size(121, 20);
            this.txtNotaFiscal.TabIndex = 18;
            this.txtNotaFiscal.Text = "0";
            // 
            // txtQtdRaia
            // 
            this.txtQtdRaia.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtdRaia.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtQtdRaia.Location = new System.Drawing.Point(506, 387);
            this.txtQtdRaia.Name = "txtQtdRaia";
            this.txtQtdRaia.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtQtdRaia.NoDigitsAfterDecimalSymbol = 0;
            this.txtQtdRaia.Size = new System.Drawing.Size(77, 20);
            this.txtQtdRaia.TabIndex = 24;
            this.txtQtdRaia.Text = "0";
            // 
            // txtQtdCano
            // 
            this.txtQtdCano.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtdCano.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtQtdCano.Location = new System.Drawing.Point(506, 367);
            this.txtQtdCano.Name = "txtQtdCano";
            this.txtQtdCano.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtQtdCano.NoDigitsAfterDecimalSymbol = 0;
            this.txtQtdCano.Size = new System.Drawing.Size(77, 20);
            this.txtQtdCano.TabIndex = 23;
            this.txtQtdCano.Text = "0";
            // 
            // txtCapacTiro
            // 
            this.txtCapacTiro.BackColor = System.Drawing.SystemColors.Window;
            this.txtCapacTiro.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCapacTiro.Location = new System.Drawing.Point(506, 347);
            this.txtCapacTiro.Name = "txtCapacTiro";
            this.txtCapacTiro.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCapacTiro.NoDigitsAfterDecimalSymbol = 0;
            this.txtCapacTiro.Size = new System.Drawing.Size(77, 20);
            this.txtCapacTiro.TabIndex = 22;
            this.txtCapacTiro.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 54;
            this.label1.Text = "Cliente:";
            // 
            // txtCliente
            // 
            this.txtCliente.Enabled = false;
            this.txtCliente.Location = new System.Drawing.Point(63, 6);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(681, 20);
            this.txtCliente.TabIndex = 6;
            this.txtCliente.Enter += new System.EventHandler(this.txtCliente_Enter);
            this.txtCliente.Leave += new System.EventHandler(this.txtCliente_Leave);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(11, 30);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(49, 13);
            this.label31.TabIndex = 55;
            this.label31.Text = "Registro:";
            // 
            // txtPesqReg
            // 
            this.txtPesqReg.Location = new System.Drawing.Point(63, 26);
            this.txtPesqReg.Name = "txtPesqReg";
            this.txtPesqReg.Size = new System.Drawing.Size(125, 20);
            this.txtPesqReg.TabIndex = 56;
            // 
            // btnPesqReg
            // 
            this.btnPesqReg.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqReg.Location = new System.Drawing.Point(383, 26);
            this.btnPesqReg.Name = "btnPesqReg";
            this.btnPesqReg.Size = new System.Drawing.Size(20, 20);
            this.btnPesqReg.TabIndex = 89;
            this.btnPesqReg.TabStop = false;
            this.btnPesqReg.Click += new System.EventHandler(this.btnPesqReg_Click);
            // 
            // txtNrArma
            // 
            this.txtNrArma.Location = new System.Drawing.Point(254, 26);
            this.txtNrArma.Name = "txtNrArma";
            this.txtNrArma.Size = new System.Drawing.Size(125, 20);
            this.txtNrArma.TabIndex = 91;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(205, 29);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(48, 13);
            this.label32.TabIndex = 90;
            this.label32.Text = "Nr Arma:";
            // 
            // registro
            // 
            this.registro.DataPropertyName = "a_registro";
            this.registro.HeaderText = "Nr. Registro";
            this.registro.Name = "registro";
            this.registro.ReadOnly = true;
            this.registro.Width = 150;
            // 
            // validade
            // 
            this.validade.DataPropertyName = "a_validade";
            this.validade.HeaderText = "Validade";
            this.validade.Name = "validade";
            this.validade.ReadOnly = true;
            this.validade.Width = 80;
            // 
            // marca
            // 
            this.marca.DataPropertyName = "a_marca";
            this.marca.HeaderText = "Marca";
            this.marca.Name = "marca";
            this.marca.ReadOnly = true;
            this.marca.Width = 120;
            // 
            // especie
            // 
            this.especie.DataPropertyName = "a_especie";
            this.especie.HeaderText = "Especie";
            this.especie.Name = "especie";
            this.especie.ReadOnly = true;
            this.especie.Width = 120;
            // 
            // calibre
            // 
            this.calibre.DataPropertyName = "a_calibre";
            this.calibre.HeaderText = "Calibre";
            this.calibre.Name = "calibre";
            this.calibre.ReadOnly = true;
            this.calibre.Width = 80;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "a_nrarma";
            this.Column1.HeaderText = "Nr Arma";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 120;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "a_cr";
            this.Column2.HeaderText = "CR";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "a_tparmadesc";
            this.Column3.HeaderText = "Tipo";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "a_matricula";
            this.Column4.HeaderText = "Matrícula";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "a_filiacao";
            this.Column5.HeaderText = "Filiação";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Cad_Arma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 566);
            this.Controls.Add(this.txtNrArma);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.btnPesqReg);
            this.Controls.Add(this.txtPesqReg);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.btn_sair);
            this.Controls.Add(this.btn_abandona);
            this.Controls.Add(this.btn_confirma);
            this.Controls.Add(this.btn_exclusao);
            this.Controls.Add(this.btn_manutencao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_Arma";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastro de Armas de Fogo - Cad_Arma";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_Arma_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvArma)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAttReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqReg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView gvArma;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRegistro;
        private System.Windows.Forms.TextBox txtSinarm;
        private System.Windows.Forms.TextBox txtArma;
        private System.Windows.Forms.TextBox txtEspecie;
        private System.Windows.Forms.TextBox txtCompCano;
        private System.Windows.Forms.TextBox txtPais;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtCalibre;
        private System.Windows.Forms.TextBox txtModelo;
        private System.Windows.Forms.TextBox txtMarca;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.MaskedTextBox txtValidade;
        private System.Windows.Forms.ComboBox ddlAcabamento;
        private System.Windows.Forms.ComboBox ddlAlma;
        private System.Windows.Forms.ComboBox ddlSntRaia;
        private System.Windows.Forms.ComboBox ddlFuncionamento;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.MaskedTextBox txtDataNF;
        private System.Windows.Forms.Button btn_sair;
        private System.Windows.Forms.Button btn_abandona;
        private System.Windows.Forms.Button btn_confirma;
        private System.Windows.Forms.Button btn_exclusao;
        private System.Windows.Forms.Button btn_manutencao;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCliente;
        private NumericBox.NumericBox txtNotaFiscal;
        private NumericBox.NumericBox txtQtdRaia;
        private NumericBox.NumericBox txtQtdCano;
        private NumericBox.NumericBox txtCapacTiro;
        private System.Windows.Forms.TextBox txtIt;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtCabo;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtOrgExp;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.MaskedTextBox txtExped;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtFornec;
        private System.Windows.Forms.ComboBox cmbAtividade;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.MaskedTextBox txtVctoCr;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtCR;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtBoletim;
        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.PictureBox btnAttReg;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtPesqReg;
        private System.Windows.Forms.PictureBox btnPesqReg;
        private System.Windows.Forms.TextBox txtNrArma;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cmbEsclarecimentos;
        private System.Windows.Forms.Label lbEsclarecimento;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtGuia;
        private System.Windows.Forms.ComboBox cmbGuia;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.MaskedTextBox txtVctoGuia;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.MaskedTextBox txtFiliacao;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtMatricula;
        private System.Windows.Forms.DataGridViewTextBoxColumn registro;
        private System.Windows.Forms.DataGridViewTextBoxColumn validade;
        private System.Windows.Forms.DataGridViewTextBoxColumn marca;
        private System.Windows.Forms.DataGridViewTextBoxColumn especie;
        private System.Windows.Forms.DataGridViewTextBoxColumn calibre;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    }
}
