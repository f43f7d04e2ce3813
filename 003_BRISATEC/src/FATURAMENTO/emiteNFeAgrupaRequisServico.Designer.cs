namespace BRISATEC.FATURAMENTO
{
    partial class emiteNFeAgrupaRequisServico
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(emiteNFeAgrupaRequisServico));
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.btnAgrupar = new System.Windows.Forms.Button();
            this.gbFat = new System.Windows.Forms.GroupBox();
            this.btnNFSe = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDespesa = new NumericBox.NumericBox();
            this.cmbBanco = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCentro = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtValorProdutos = new NumericBox.NumericBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIpi = new NumericBox.NumericBox();
            this.btnSair = new System.Windows.Forms.Button();
            this.txtFrete = new NumericBox.NumericBox();
            this.btnNfe = new System.Windows.Forms.Button();
            this.btnNfce = new System.Windows.Forms.Button();
            this.txtNotaNfce = new NumericBox.NumericBox();
            this.txtSerieNfce = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTotal = new NumericBox.NumericBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtNota = new NumericBox.NumericBox();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtObs2 = new System.Windows.Forms.TextBox();
            this.txtObs1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gbDupl = new System.Windows.Forms.GroupBox();
            this.txtValor12 = new NumericBox.NumericBox();
            this.txtDt12 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo12 = new NumericBox.NumericBox();
            this.txtValor11 = new NumericBox.NumericBox();
            this.txtDt11 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo11 = new NumericBox.NumericBox();
            this.txtValor10 = new NumericBox.NumericBox();
            this.txtDt10 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo10 = new NumericBox.NumericBox();
            this.txtValor9 = new NumericBox.NumericBox();
            this.txtDt9 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo9 = new NumericBox.NumericBox();
            this.txtValor8 = new NumericBox.NumericBox();
            this.txtDt8 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo8 = new NumericBox.NumericBox();
            this.txtValor7 = new NumericBox.NumericBox();
            this.txtDt7 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo7 = new NumericBox.NumericBox();
            this.txtValor6 = new NumericBox.NumericBox();
            this.txtDt6 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo6 = new NumericBox.NumericBox();
            this.txtValor5 = new NumericBox.NumericBox();
            this.txtDt5 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo5 = new NumericBox.NumericBox();
            this.txtValor4 = new NumericBox.NumericBox();
            this.txtDt4 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo4 = new NumericBox.NumericBox();
            this.txtValor3 = new NumericBox.NumericBox();
            this.txtDt3 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo3 = new NumericBox.NumericBox();
            this.txtValor2 = new NumericBox.NumericBox();
            this.txtDt2 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo2 = new NumericBox.NumericBox();
            this.txtValor1 = new NumericBox.NumericBox();
            this.txtDt1 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo1 = new NumericBox.NumericBox();
            this.gvRequis = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCondic = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.gbFat.SuspendLayout();
            this.gbDupl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvRequis)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(858, 15);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(82, 30);
            this.btnPesquisar.TabIndex = 81;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(771, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 80;
            this.label2.Text = "Data Final";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(681, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 79;
            this.label1.Text = "Data Inicial";
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(766, 25);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(73, 20);
            this.txtDataF.TabIndex = 78;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(676, 25);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(73, 20);
            this.txtDataI.TabIndex = 77;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // btnAgrupar
            // 
            this.btnAgrupar.Location = new System.Drawing.Point(946, 15);
            this.btnAgrupar.Name = "btnAgrupar";
            this.btnAgrupar.Size = new System.Drawing.Size(82, 30);
            this.btnAgrupar.TabIndex = 76;
            this.btnAgrupar.Text = "Agrupar";
            this.btnAgrupar.UseVisualStyleBackColor = true;
            this.btnAgrupar.Click += new System.EventHandler(this.btnAgrupar_Click);
            // 
            // gbFat
            // 
            this.gbFat.Controls.Add(this.btnNFSe);
            this.gbFat.Controls.Add(this.label14);
            this.gbFat.Controls.Add(this.txtDespesa);
            this.gbFat.Controls.Add(this.cmbBanco);
            this.gbFat.Controls.Add(this.label13);
            this.gbFat.Controls.Add(this.cmbCentro);
            this.gbFat.Controls.Add(this.label20);
            this.gbFat.Controls.Add(this.label5);
            this.gbFat.Controls.Add(this.txtValorProdutos);
            this.gbFat.Controls.Add(this.label4);
            this.gbFat.Controls.Add(this.label3);
            this.gbFat.Controls.Add(this.txtIpi);
            this.gbFat.Controls.Add(this.btnSair);
            this.gbFat.Controls.Add(this.txtFrete);
            this.gbFat.Controls.Add(this.btnNfe);
            this.gbFat.Controls.Add(this.btnNfce);
            this.gbFat.Controls.Add(this.txtNotaNfce);
            this.gbFat.Controls.Add(this.txtSerieNfce);
            this.gbFat.Controls.Add(this.label11);
            this.gbFat.Controls.Add(this.txtTotal);
            this.gbFat.Controls.Add(this.label10);
            this.gbFat.Controls.Add(this.txtNota);
            this.gbFat.Controls.Add(this.txtSerie);
            this.gbFat.Controls.Add(this.label9);
            this.gbFat.Controls.Add(this.txtObs2);
            this.gbFat.Controls.Add(this.txtObs1);
            this.gbFat.Controls.Add(this.label8);
            this.gbFat.Enabled = false;
            this.gbFat.Location = new System.Drawing.Point(576, 250);
            this.gbFat.Name = "gbFat";
            this.gbFat.Size = new System.Drawing.Size(452, 259);
            this.gbFat.TabIndex = 75;
            this.gbFat.TabStop = false;
            this.gbFat.Text = "Condições para Faturamento";
            this.gbFat.Visible = false;
            // 
            // btnNFSe
            // 
            this.btnNFSe.Location = new System.Drawing.Point(187, 223);
            this.btnNFSe.Name = "btnNFSe";
            this.btnNFSe.Size = new System.Drawing.Size(141, 30);
            this.btnNFSe.TabIndex = 150;
            this.btnNFSe.Text = "NFSe";
            this.btnNFSe.UseVisualStyleBackColor = true;
            this.btnNFSe.Visible = false;
            this.btnNFSe.Click += new System.EventHandler(this.btnNFSe_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 78);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(79, 13);
            this.label14.TabIndex = 149;
            this.label14.Text = "Despesa Aces:";
            // 
            // txtDespesa
            // 
            this.txtDespesa.BackColor = System.Drawing.SystemColors.Window;
            this.txtDespesa.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDespesa.Location = new System.Drawing.Point(87, 74);
            this.txtDespesa.Name = "txtDespesa";
            this.txtDespesa.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDespesa.Size = new System.Drawing.Size(79, 20);
            this.txtDespesa.TabIndex = 148;
            this.txtDespesa.Text = "0,00";
            // 
            // cmbBanco
            // 
            this.cmbBanco.DisplayMember = "bco_codNome";
            this.cmbBanco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBanco.FormattingEnabled = true;
            this.cmbBanco.Location = new System.Drawing.Point(225, 9);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.Size = new System.Drawing.Size(217, 21);
            this.cmbBanco.TabIndex = 147;
            this.cmbBanco.ValueMember = "bco_cod";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(181, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 13);
            this.label13.TabIndex = 131;
            this.label13.Text = "Banco:";
            // 
            // cmbCentro
            // 
            this.cmbCentro.DisplayMember = "c_nome";
            this.cmbCentro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentro.FormattingEnabled = true;
            this.cmbCentro.Location = new System.Drawing.Point(225, 30);
            this.cmbCentro.Name = "cmbCentro";
            this.cmbCentro.Size = new System.Drawing.Size(217, 21);
            this.cmbCentro.TabIndex = 130;
            this.cmbCentro.ValueMember = "c_id";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(172, 33);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 13);
            this.label20.TabIndex = 129;
            this.label20.Text = "C. Custo:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 13);
            this.label5.TabIndex = 66;
            this.label5.Text = "Valor Produtos:";
            // 
            // txtValorProdutos
            // 
            this.txtValorProdutos.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorProdutos.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValorProdutos.Enabled = false;
            this.txtValorProdutos.Location = new System.Drawing.Point(87, 14);
            this.txtValorProdutos.Name = "txtValorProdutos";
            this.txtValorProdutos.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorProdutos.Size = new System.Drawing.Size(79, 20);
            this.txtValorProdutos.TabIndex = 65;
            this.txtValorProdutos.Text = "0,00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 64;
            this.label4.Text = "Valor IPI:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 63;
            this.label3.Text = "Valor Frete:";
            // 
            // txtIpi
            // 
            this.txtIpi.BackColor = System.Drawing.SystemColors.Window;
            this.txtIpi.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtIpi.Location = new System.Drawing.Point(87, 54);
            this.txtIpi.Name = "txtIpi";
            this.txtIpi.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtIpi.Size = new System.Drawing.Size(79, 20);
            this.txtIpi.TabIndex = 61;
            this.txtIpi.Text = "0,00";
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(187, 190);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(141, 30);
            this.btnSair.TabIndex = 62;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // txtFrete
            // 
            this.txtFrete.BackColor = System.Drawing.SystemColors.Window;
            this.txtFrete.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtFrete.Location = new System.Drawing.Point(87, 34);
            this.txtFrete.Name = "txtFrete";
            this.txtFrete.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtFrete.Size = new System.Drawing.Size(79, 20);
            this.txtFrete.TabIndex = 60;
            this.txtFrete.Text = "0,00";
            this.txtFrete.Leave += new System.EventHandler(this.txtFrete_Leave);
            // 
            // btnNfe
            // 
            this.btnNfe.Location = new System.Drawing.Point(22, 223);
            this.btnNfe.Name = "btnNfe";
            this.btnNfe.Size = new System.Drawing.Size(141, 30);
            this.btnNfe.TabIndex = 60;
            this.btnNfe.Text = "NFe";
            this.btnNfe.UseVisualStyleBackColor = true;
            this.btnNfe.Visible = false;
            this.btnNfe.Click += new System.EventHandler(this.btnNfe_Click);
            // 
            // btnNfce
            // 
            this.btnNfce.Location = new System.Drawing.Point(22, 190);
            this.btnNfce.Name = "btnNfce";
            this.btnNfce.Size = new System.Drawing.Size(141, 30);
            this.btnNfce.TabIndex = 59;
            this.btnNfce.Text = "NFC-e";
            this.btnNfce.UseVisualStyleBackColor = true;
            this.btnNfce.Visible = false;
            this.btnNfce.Click += new System.EventHandler(this.btnNfce_Click);
            // 
            // txtNotaNfce
            // 
            this.txtNotaNfce.BackColor = System.Drawing.SystemColors.Window;
            this.txtNotaNfce.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtNotaNfce.Enabled = false;
            this.txtNotaNfce.Location = new System.Drawing.Point(140, 154);
            this.txtNotaNfce.Name = "txtNotaNfce";
            this.txtNotaNfce.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtNotaNfce.NoDigitsAfterDecimalSymbol = 0;
            this.txtNotaNfce.Size = new System.Drawing.Size(76, 20);
            this.txtNotaNfce.TabIndex = 56;
            this.txtNotaNfce.Text = "0";
            // 
            // txtSerieNfce
            // 
            this.txtSerieNfce.Enabled = false;
            this.txtSerieNfce.Location = new System.Drawing.Point(87, 154);
            this.txtSerieNfce.Name = "txtSerieNfce";
            this.txtSerieNfce.Size = new System.Drawing.Size(53, 20);
            this.txtSerieNfce.TabIndex = 58;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(44, 157);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 13);
            this.label11.TabIndex = 57;
            this.label11.Text = "NFC-e:";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotal.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotal.Enabled = false;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.ForeColor = System.Drawing.Color.Red;
            this.txtTotal.Location = new System.Drawing.Point(317, 154);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotal.Size = new System.Drawing.Size(129, 30);
            this.txtTotal.TabIndex = 55;
            this.txtTotal.Text = "0,00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(252, 156);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 25);
            this.label10.TabIndex = 54;
            this.label10.Text = "Total:";
            // 
            // txtNota
            // 
            this.txtNota.BackColor = System.Drawing.SystemColors.Window;
            this.txtNota.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtNota.Enabled = false;
            this.txtNota.Location = new System.Drawing.Point(140, 134);
            this.txtNota.Name = "txtNota";
            this.txtNota.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtNota.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota.Size = new System.Drawing.Size(76, 20);
            this.txtNota.TabIndex = 47;
            this.txtNota.Text = "0";
            // 
            // txtSerie
            // 
            this.txtSerie.Enabled = false;
            this.txtSerie.Location = new System.Drawing.Point(87, 134);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(53, 20);
            this.txtSerie.TabIndex = 53;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(51, 137);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "NF-e:";
            // 
            // txtObs2
            // 
            this.txtObs2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObs2.Location = new System.Drawing.Point(87, 114);
            this.txtObs2.Name = "txtObs2";
            this.txtObs2.Size = new System.Drawing.Size(246, 20);
            this.txtObs2.TabIndex = 51;
            // 
            // txtObs1
            // 
            this.txtObs1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObs1.Location = new System.Drawing.Point(87, 94);
            this.txtObs1.Name = "txtObs1";
            this.txtObs1.Size = new System.Drawing.Size(246, 20);
            this.txtObs1.TabIndex = 50;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 97);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 49;
            this.label8.Text = "Observação:";
            // 
            // gbDupl
            // 
            this.gbDupl.Controls.Add(this.txtValor12);
            this.gbDupl.Controls.Add(this.txtDt12);
            this.gbDupl.Controls.Add(this.txtPrazo12);
            this.gbDupl.Controls.Add(this.txtValor11);
            this.gbDupl.Controls.Add(this.txtDt11);
            this.gbDupl.Controls.Add(this.txtPrazo11);
            this.gbDupl.Controls.Add(this.txtValor10);
            this.gbDupl.Controls.Add(this.txtDt10);
            this.gbDupl.Controls.Add(this.txtPrazo10);
            this.gbDupl.Controls.Add(this.txtValor9);
            this.gbDupl.Controls.Add(this.txtDt9);
            this.gbDupl.Controls.Add(this.txtPrazo9);
            this.gbDupl.Controls.Add(this.txtValor8);
            this.gbDupl.Controls.Add(this.txtDt8);
            this.gbDupl.Controls.Add(this.txtPrazo8);
            this.gbDupl.Controls.Add(this.txtValor7);
            this.gbDupl.Controls.Add(this.txtDt7);
            this.gbDupl.Controls.Add(this.txtPrazo7);
            this.gbDupl.Controls.Add(this.txtValor6);
            this.gbDupl.Controls.Add(this.txtDt6);
            this.gbDupl.Controls.Add(this.txtPrazo6);
            this.gbDupl.Controls.Add(this.txtValor5);
            this.gbDupl.Controls.Add(this.txtDt5);
            this.gbDupl.Controls.Add(this.txtPrazo5);
            this.gbDupl.Controls.Add(this.txtValor4);
            this.gbDupl.Controls.Add(this.txtDt4);
            this.gbDupl.Controls.Add(this.txtPrazo4);
            this.gbDupl.Controls.Add(this.txtValor3);
            this.gbDupl.Controls.Add(this.txtDt3);
            this.gbDupl.Controls.Add(this.txtPrazo3);
            this.gbDupl.Controls.Add(this.txtValor2);
            this.gbDupl.Controls.Add(this.txtDt2);
            this.gbDupl.Controls.Add(this.txtPrazo2);
            this.gbDupl.Controls.Add(this.txtValor1);
            this.gbDupl.Controls.Add(this.txtDt1);
            this.gbDupl.Controls.Add(this.txtPrazo1);
            this.gbDupl.Enabled = false;
            this.gbDupl.Location = new System.Drawing.Point(576, 91);
            this.gbDupl.Name = "gbDupl";
            this.gbDupl.Size = new System.Drawing.Size(452, 153);
            this.gbDupl.TabIndex = 74;
            this.gbDupl.TabStop = false;
            this.gbDupl.Text = "Duplicatas";
            this.gbDupl.Visible = false;
            // 
            // txtValor12
            // 
            this.txtValor12.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor12.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor12.Location = new System.Drawing.Point(363, 119);
            this.txtValor12.Name = "txtValor12";
            this.txtValor12.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor12.Size = new System.Drawing.Size(79, 20);
            this.txtValor12.TabIndex = 59;
            this.txtValor12.Text = "0,00";
            // 
            // txtDt12
            // 
            this.txtDt12.Location = new System.Drawing.Point(281, 119);
            this.txtDt12.Mask = "00/00/0000";
            this.txtDt12.Name = "txtDt12";
            this.txtDt12.Size = new System.Drawing.Size(79, 20);
            this.txtDt12.TabIndex = 58;
            this.txtDt12.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo12
            // 
            this.txtPrazo12.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo12.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo12.Location = new System.Drawing.Point(240, 119);
            this.txtPrazo12.Name = "txtPrazo12";
            this.txtPrazo12.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo12.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo12.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo12.TabIndex = 57;
            this.txtPrazo12.Text = "0";
            this.txtPrazo12.Leave += new System.EventHandler(this.txtPrazo12_Leave);
            // 
            // txtValor11
            // 
            this.txtValor11.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor11.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor11.Location = new System.Drawing.Point(363, 99);
            this.txtValor11.Name = "txtValor11";
            this.txtValor11.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor11.Size = new System.Drawing.Size(79, 20);
            this.txtValor11.TabIndex = 56;
            this.txtValor11.Text = "0,00";
            this.txtValor11.Leave += new System.EventHandler(this.txtValor11_Leave);
            // 
            // txtDt11
            // 
            this.txtDt11.Location = new System.Drawing.Point(281, 99);
            this.txtDt11.Mask = "00/00/0000";
            this.txtDt11.Name = "txtDt11";
            this.txtDt11.Size = new System.Drawing.Size(79, 20);
            this.txtDt11.TabIndex = 55;
            this.txtDt11.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo11
            // 
            this.txtPrazo11.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo11.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo11.Location = new System.Drawing.Point(240, 99);
            this.txtPrazo11.Name = "txtPrazo11";
            this.txtPrazo11.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo11.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo11.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo11.TabIndex = 54;
            this.txtPrazo11.Text = "0";
            this.txtPrazo11.Leave += new System.EventHandler(this.txtPrazo11_Leave);
            // 
            // txtValor10
            // 
            this.txtValor10.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor10.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor10.Location = new System.Drawing.Point(363, 79);
            this.txtValor10.Name = "txtValor10";
            this.txtValor10.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor10.Size = new System.Drawing.Size(79, 20);
            this.txtValor10.TabIndex = 53;
            this.txtValor10.Text = "0,00";
            this.txtValor10.Leave += new System.EventHandler(this.txtValor10_Leave);
            // 
            // txtDt10
            // 
            this.txtDt10.Location = new System.Drawing.Point(281, 79);
            this.txtDt10.Mask = "00/00/0000";
            this.txtDt10.Name = "txtDt10";
            this.txtDt10.Size = new System.Drawing.Size(79, 20);
            this.txtDt10.TabIndex = 52;
            this.txtDt10.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo10
            // 
            this.txtPrazo10.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo10.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo10.Location = new System.Drawing.Point(240, 79);
            this.txtPrazo10.Name = "txtPrazo10";
            this.txtPrazo10.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo10.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo10.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo10.TabIndex = 51;
            this.txtPrazo10.Text = "0";
            this.txtPrazo10.Leave += new System.EventHandler(this.txtPrazo10_Leave);
            // 
            // txtValor9
            // 
            this.txtValor9.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor9.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor9.Location = new System.Drawing.Point(363, 59);
            this.txtValor9.Name = "txtValor9";
            this.txtValor9.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor9.Size = new System.Drawing.Size(79, 20);
            this.txtValor9.TabIndex = 50;
            this.txtValor9.Text = "0,00";
            this.txtValor9.Leave += new System.EventHandler(this.txtValor9_Leave);
            // 
            // txtDt9
            // 
            this.txtDt9.Location = new System.Drawing.Point(281, 59);
            this.txtDt9.Mask = "00/00/0000";
            this.txtDt9.Name = "txtDt9";
            this.txtDt9.Size = new System.Drawing.Size(79, 20);
            this.txtDt9.TabIndex = 49;
            this.txtDt9.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo9
            // 
            this.txtPrazo9.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo9.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo9.Location = new System.Drawing.Point(240, 59);
            this.txtPrazo9.Name = "txtPrazo9";
            this.txtPrazo9.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo9.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo9.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo9.TabIndex = 48;
            this.txtPrazo9.Text = "0";
            this.txtPrazo9.Leave += new System.EventHandler(this.txtPrazo9_Leave);
            // 
            // txtValor8
            // 
            this.txtValor8.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor8.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor8.Location = new System.Drawing.Point(363, 39);
            this.txtValor8.Name = "txtValor8";
            this.txtValor8.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor8.Size = new System.Drawing.Size(79, 20);
            this.txtValor8.TabIndex = 47;
            this.txtValor8.Text = "0,00";
            this.txtValor8.Leave += new System.EventHandler(this.txtValor8_Leave);
            // 
            // txtDt8
            // 
            this.txtDt8.Location = new System.Drawing.Point(281, 39);
            this.txtDt8.Mask = "00/00/0000";
            this.txtDt8.Name = "txtDt8";
            this.txtDt8.Size = new System.Drawing.Size(79, 20);
            this.txtDt8.TabIndex = 46;
            this.txtDt8.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo8
            // 
            this.txtPrazo8.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo8.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo8.Location = new System.Drawing.Point(240, 39);
            this.txtPrazo8.Name = "txtPrazo8";
            this.txtPrazo8.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo8.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo8.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo8.TabIndex = 45;
            this.txtPrazo8.Text = "0";
            this.txtPrazo8.Leave += new System.EventHandler(this.txtPrazo8_Leave);
            // 
            // txtValor7
            // 
            this.txtValor7.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor7.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor7.Location = new System.Drawing.Point(363, 19);
            this.txtValor7.Name = "txtValor7";
            this.txtValor7.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor7.Size = new System.Drawing.Size(79, 20);
            this.txtValor7.TabIndex = 44;
            this.txtValor7.Text = "0,00";
            this.txtValor7.Leave += new System.EventHandler(this.txtValor7_Leave);
            // 
            // txtDt7
            // 
            this.txtDt7.Location = new System.Drawing.Point(281, 19);
            this.txtDt7.Mask = "00/00/0000";
            this.txtDt7.Name = "txtDt7";
            this.txtDt7.Size = new System.Drawing.Size(79, 20);
            this.txtDt7.TabIndex = 43;
            this.txtDt7.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo7
            // 
            this.txtPrazo7.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo7.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo7.Location = new System.Drawing.Point(240, 19);
            this.txtPrazo7.Name = "txtPrazo7";
            this.txtPrazo7.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo7.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo7.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo7.TabIndex = 42;
            this.txtPrazo7.Text = "0";
            this.txtPrazo7.Leave += new System.EventHandler(this.txtPrazo7_Leave);
            // 
            // txtValor6
            // 
            this.txtValor6.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor6.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor6.Location = new System.Drawing.Point(133, 119);
            this.txtValor6.Name = "txtValor6";
            this.txtValor6.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor6.Size = new System.Drawing.Size(79, 20);
            this.txtValor6.TabIndex = 41;
            this.txtValor6.Text = "0,00";
            this.txtValor6.Leave += new System.EventHandler(this.txtValor6_Leave);
            // 
            // txtDt6
            // 
            this.txtDt6.Location = new System.Drawing.Point(51, 119);
            this.txtDt6.Mask = "00/00/0000";
            this.txtDt6.Name = "txtDt6";
            this.txtDt6.Size = new System.Drawing.Size(79, 20);
            this.txtDt6.TabIndex = 40;
            this.txtDt6.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo6
            // 
            this.txtPrazo6.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo6.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo6.Location = new System.Drawing.Point(10, 119);
            this.txtPrazo6.Name = "txtPrazo6";
            this.txtPrazo6.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo6.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo6.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo6.TabIndex = 39;
            this.txtPrazo6.Text = "0";
            this.txtPrazo6.Leave += new System.EventHandler(this.txtPrazo6_Leave);
            // 
            // txtValor5
            // 
            this.txtValor5.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor5.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor5.Location = new System.Drawing.Point(133, 99);
            this.txtValor5.Name = "txtValor5";
            this.txtValor5.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor5.Size = new System.Drawing.Size(79, 20);
            this.txtValor5.TabIndex = 38;
            this.txtValor5.Text = "0,00";
            this.txtValor5.Leave += new System.EventHandler(this.txtValor5_Leave);
            // 
            // txtDt5
            // 
            this.txtDt5.Location = new System.Drawing.Point(51, 99);
            this.txtDt5.Mask = "00/00/0000";
            this.txtDt5.Name = "txtDt5";
            this.txtDt5.Size = new System.Drawing.Size(79, 20);
            this.txtDt5.TabIndex = 37;
            this.txtDt5.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo5
            // 
            this.txtPrazo5.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo5.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo5.Location = new System.Drawing.Point(10, 99);
            this.txtPrazo5.Name = "txtPrazo5";
            this.txtPrazo5.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo5.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo5.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo5.TabIndex = 36;
            this.txtPrazo5.Text = "0";
            this.txtPrazo5.Leave += new System.EventHandler(this.txtPrazo5_Leave);
            // 
            // txtValor4
            // 
            this.txtValor4.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor4.Location = new System.Drawing.Point(133, 79);
            this.txtValor4.Name = "txtValor4";
            this.txtValor4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor4.Size = new System.Drawing.Size(79, 20);
            this.txtValor4.TabIndex = 35;
            this.txtValor4.Text = "0,00";
            this.txtValor4.Leave += new System.EventHandler(this.txtValor4_Leave);
            // 
            // txtDt4
            // 
            this.txtDt4.Location = new System.Drawing.Point(51, 79);
            this.txtDt4.Mask = "00/00/0000";
            this.txtDt4.Name = "txtDt4";
            this.txtDt4.Size = new System.Drawing.Size(79, 20);
            this.txtDt4.TabIndex = 34;
            this.txtDt4.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo4
            // 
            this.txtPrazo4.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo4.Location = new System.Drawing.Point(10, 79);
            this.txtPrazo4.Name = "txtPrazo4";
            this.txtPrazo4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo4.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo4.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo4.TabIndex = 33;
            this.txtPrazo4.Text = "0";
            this.txtPrazo4.Leave += new System.EventHandler(this.txtPrazo4_Leave);
            // 
            // txtValor3
            // 
            this.txtValor3.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor3.Location = new System.Drawing.Point(133, 59);
            this.txtValor3.Name = "txtValor3";
            this.txtValor3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor3.Size = new System.Drawing.Size(79, 20);
            this.txtValor3.TabIndex = 32;
            this.txtValor3.Text = "0,00";
            this.txtValor3.Leave += new System.EventHandler(this.txtValor3_Leave);
            // 
            // txtDt3
            // 
            this.txtDt3.Location = new System.Drawing.Point(51, 59);
            this.txtDt3.Mask = "00/00/0000";
            this.txtDt3.Name = "txtDt3";
            this.txtDt3.Size = new System.Drawing.Size(79, 20);
            this.txtDt3.TabIndex = 31;
            this.txtDt3.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo3
            // 
            this.txtPrazo3.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo3.Location = new System.Drawing.Point(10, 59);
            this.txtPrazo3.Name = "txtPrazo3";
            this.txtPrazo3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo3.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo3.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo3.TabIndex = 30;
            this.txtPrazo3.Text = "0";
            this.txtPrazo3.Leave += new System.EventHandler(this.txtPrazo3_Leave);
            // 
            // txtValor2
            // 
            this.txtValor2.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor2.Location = new System.Drawing.Point(133, 39);
            this.txtValor2.Name = "txtValor2";
            this.txtValor2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor2.Size = new System.Drawing.Size(79, 20);
            this.txtValor2.TabIndex = 29;
            this.txtValor2.Text = "0,00";
            this.txtValor2.Leave += new System.EventHandler(this.txtValor2_Leave);
            // 
            // txtDt2
            // 
            this.txtDt2.Location = new System.Drawing.Point(51, 39);
            this.txtDt2.Mask = "00/00/0000";
            this.txtDt2.Name = "txtDt2";
            this.txtDt2.Size = new System.Drawing.Size(79, 20);
            this.txtDt2.TabIndex = 28;
            this.txtDt2.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo2
            // 
            this.txtPrazo2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo2.Location = new System.Drawing.Point(10, 39);
            this.txtPrazo2.Name = "txtPrazo2";
            this.txtPrazo2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo2.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo2.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo2.TabIndex = 27;
            this.txtPrazo2.Text = "0";
            this.txtPrazo2.Leave += new System.EventHandler(this.txtPrazo2_Leave);
            // 
            // txtValor1
            // 
            this.txtValor1.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor1.Location = new System.Drawing.Point(133, 19);
            this.txtValor1.Name = "txtValor1";
            this.txtValor1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor1.Size = new System.Drawing.Size(79, 20);
            this.txtValor1.TabIndex = 26;
            this.txtValor1.Text = "0,00";
            this.txtValor1.Leave += new System.EventHandler(this.txtValor1_Leave);
            // 
            // txtDt1
            // 
            this.txtDt1.Location = new System.Drawing.Point(51, 19);
            this.txtDt1.Mask = "00/00/0000";
            this.txtDt1.Name = "txtDt1";
            this.txtDt1.Size = new System.Drawing.Size(79, 20);
            this.txtDt1.TabIndex = 25;
            this.txtDt1.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo1
            // 
            this.txtPrazo1.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo1.Location = new System.Drawing.Point(10, 19);
            this.txtPrazo1.Name = "txtPrazo1";
            this.txtPrazo1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo1.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo1.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo1.TabIndex = 24;
            this.txtPrazo1.Text = "0";
            this.txtPrazo1.Leave += new System.EventHandler(this.txtPrazo1_Leave);
            // 
            // gvRequis
            // 
            this.gvRequis.AllowUserToAddRows = false;
            this.gvRequis.AllowUserToDeleteRows = false;
            this.gvRequis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvRequis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column3,
            this.Column5,
            this.Column6});
            this.gvRequis.Location = new System.Drawing.Point(15, 51);
            this.gvRequis.Name = "gvRequis";
            this.gvRequis.RowHeadersWidth = 20;
            this.gvRequis.Size = new System.Drawing.Size(552, 458);
            this.gvRequis.TabIndex = 73;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "os_cod";
            this.Column1.HeaderText = "OS";
            this.Column1.Name = "Column1";
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "os_emis";
            dataGridViewCellStyle2.Format = "d";
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "Data";
            this.Column2.Name = "Column2";
            this.Column2.Width = 85;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "os_placa";
            dataGridViewCellStyle3.Format = "N2";
            this.Column4.HeaderText = "Placa";
            this.Column4.Name = "Column4";
            this.Column4.Width = 80;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "os_descser";
            this.Column3.HeaderText = "Serviço";
            this.Column3.Name = "Column3";
            this.Column3.Width = 180;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "os_nota";
            this.Column5.HeaderText = "Nota";
            this.Column5.Name = "Column5";
            this.Column5.Width = 70;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "os_faturar";
            this.Column6.FalseValue = "false";
            this.Column6.HeaderText = "Faturar";
            this.Column6.Name = "Column6";
            this.Column6.TrueValue = "true";
            this.Column6.Width = 50;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(573, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 72;
            this.label6.Text = "Condição";
            // 
            // txtCondic
            // 
            this.txtCondic.Location = new System.Drawing.Point(576, 65);
            this.txtCondic.Name = "txtCondic";
            this.txtCondic.Size = new System.Drawing.Size(452, 20);
            this.txtCondic.TabIndex = 71;
            this.txtCondic.Enter += new System.EventHandler(this.txtCondic_Enter);
            this.txtCondic.Leave += new System.EventHandler(this.txtCondic_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 70;
            this.label7.Text = "Participante";
            // 
            // txtParticip
            // 
            this.txtParticip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtParticip.Location = new System.Drawing.Point(14, 25);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(553, 20);
            this.txtParticip.TabIndex = 69;
            this.txtParticip.Enter += new System.EventHandler(this.txtParticip_Enter);
            this.txtParticip.Leave += new System.EventHandler(this.txtParticip_Leave);
            // 
            // emiteNFeAgrupaRequisServico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1035, 518);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.btnAgrupar);
            this.Controls.Add(this.gbFat);
            this.Controls.Add(this.gbDupl);
            this.Controls.Add(this.gvRequis);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtCondic);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtParticip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "emiteNFeAgrupaRequisServico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Agrupa OS de Serviço para Faturamento - emiteNFeAgrupaRequisServico";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.emiteNFeAgrupaRequis_KeyDown);
            this.gbFat.ResumeLayout(false);
            this.gbFat.PerformLayout();
            this.gbDupl.ResumeLayout(false);
            this.gbDupl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvRequis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
