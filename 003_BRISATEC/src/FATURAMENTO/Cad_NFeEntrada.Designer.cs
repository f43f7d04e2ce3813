namespace BRISATEC.FATURAMENTO
{
    partial class Cad_NFeEntrada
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_NFeEntrada));
            this.label1 = new System.Windows.Forms.Label();
            this.txtNf = new NumericBox.NumericBox();
            this.txtEmis = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDtEntrada = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbModdoc = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtEstCod = new System.Windows.Forms.TextBox();
            this.btnPesqProd = new System.Windows.Forms.PictureBox();
            this.txtEstNome = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtQtde = new NumericBox.NumericBox();
            this.txtIpi = new NumericBox.NumericBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtIcms = new NumericBox.NumericBox();
            this.txtVlrUnit = new NumericBox.NumericBox();
            this.txtSt = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCusto = new NumericBox.NumericBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFrete = new NumericBox.NumericBox();
            this.txtCfop = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBaseIcm = new NumericBox.NumericBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtVlrIcms = new NumericBox.NumericBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtValorST = new NumericBox.NumericBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtBaseST = new NumericBox.NumericBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtBaseIpi = new NumericBox.NumericBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtValorIpi = new NumericBox.NumericBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCfopNf = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtOutrasDesp = new NumericBox.NumericBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.gvMovest = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label28 = new System.Windows.Forms.Label();
            this.txtTotNota = new NumericBox.NumericBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtTotIcmsst = new NumericBox.NumericBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtTotIpi = new NumericBox.NumericBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtTotIcms = new NumericBox.NumericBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtTotProd = new NumericBox.NumericBox();
            this.btnFinalizar = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.txtTotBaseIcm = new NumericBox.NumericBox();
            this.lbTributCompra = new System.Windows.Forms.Label();
            this.txtTributCompra = new NumericBox.NumericBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtVlDesc = new NumericBox.NumericBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtTotDesc = new NumericBox.NumericBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtTotalNfe = new NumericBox.NumericBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtFreteItem = new NumericBox.NumericBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtTotItem = new NumericBox.NumericBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtDesp = new NumericBox.NumericBox();
            this.lbTotCusto = new System.Windows.Forms.Label();
            this.txtTotCusto = new NumericBox.NumericBox();
            this.txtChave = new System.Windows.Forms.MaskedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqProd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMovest)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Nota Fiscal";
            // 
            // txtNf
            // 
            this.txtNf.BackColor = System.Drawing.SystemColors.Window;
            this.txtNf.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtNf.Location = new System.Drawing.Point(12, 25);
            this.txtNf.Name = "txtNf";
            this.txtNf.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtNf.NoDigitsAfterDecimalSymbol = 0;
            this.txtNf.Size = new System.Drawing.Size(70, 20);
            this.txtNf.TabIndex = 0;
            this.txtNf.Text = "0";
            // 
            // txtEmis
            // 
            this.txtEmis.Location = new System.Drawing.Point(126, 25);
            this.txtEmis.Mask = "00/00/0000";
            this.txtEmis.Name = "txtEmis";
            this.txtEmis.Size = new System.Drawing.Size(70, 20);
            this.txtEmis.TabIndex = 2;
            this.txtEmis.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(136, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Emissão";
            // 
            // txtDtEntrada
            // 
            this.txtDtEntrada.Location = new System.Drawing.Point(198, 25);
            this.txtDtEntrada.Mask = "00/00/0000";
            this.txtDtEntrada.Name = "txtDtEntrada";
            this.txtDtEntrada.Size = new System.Drawing.Size(70, 20);
            this.txtDtEntrada.TabIndex = 3;
            this.txtDtEntrada.ValidatingType = typeof(System.DateTime);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(208, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Entrada";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(87, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Série";
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new System.Drawing.Point(83, 25);
            this.txtSerie.MaxLength = 3;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(42, 20);
            this.txtSerie.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(592, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Modelo NFe";
            // 
            // cmbModdoc
            // 
            this.cmbModdoc.DisplayMember = "descricao";
            this.cmbModdoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModdoc.FormattingEnabled = true;
            this.cmbModdoc.Location = new System.Drawing.Point(594, 67);
            this.cmbModdoc.Name = "cmbModdoc";
            this.cmbModdoc.Size = new System.Drawing.Size(117, 21);
            this.cmbModdoc.TabIndex = 11;
            this.cmbModdoc.ValueMember = "codigo";
            this.cmbModdoc.SelectedValueChanged += new System.EventHandler(this.cmbModdoc_SelectedValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(272, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "Chave NFe";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "Fornecedor";
            // 
            // txtParticip
            // 
            this.txtParticip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtParticip.Location = new System.Drawing.Point(12, 67);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(324, 20);
            this.txtParticip.TabIndex = 7;
            this.txtParticip.Enter += new System.EventHandler(this.txtParticip_Enter);
            this.txtParticip.Leave += new System.EventHandler(this.txtParticip_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 91);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 13);
            this.label10.TabIndex = 33;
            this.label10.Text = "Código Produto";
            // 
            // txtEstCod
            // 
            this.txtEstCod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEstCod.Location = new System.Drawing.Point(13, 107);
            this.txtEstCod.Name = "txtEstCod";
            this.txtEstCod.Size = new System.Drawing.Size(125, 20);
            this.txtEstCod.TabIndex = 12;
            this.txtEstCod.Leave += new System.EventHandler(this.txtEstCod_Leave);
            // 
            // btnPesqProd
            // 
            this.btnPesqProd.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqProd.Location = new System.Drawing.Point(141, 107);
            this.btnPesqProd.Name = "btnPesqProd";
            this.btnPesqProd.Size = new System.Drawing.Size(20, 20);
            this.btnPesqProd.TabIndex = 34;
            this.btnPesqProd.TabStop = false;
            this.btnPesqProd.Click += new System.EventHandler(this.btnPesqProd_Click);
            // 
            // txtEstNome
            // 
            this.txtEstNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEstNome.Enabled = false;
            this.txtEstNome.Location = new System.Drawing.Point(165, 107);
            this.txtEstNome.Name = "txtEstNome";
            this.txtEstNome.ReadOnly = true;
            this.txtEstNome.Size = new System.Drawing.Size(494, 20);
            this.txtEstNome.TabIndex = 13;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(406, 176);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 13);
            this.label19.TabIndex = 62;
            this.label19.Text = "% IPI";
            // 
            // txtQtde
            // 
            this.txtQtde.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtde.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtQtde.Location = new System.Drawing.Point(13, 149);
            this.txtQtde.Name = "txtQtde";
            this.txtQtde.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtQtde.NoDigitsAfterDecimalSymbol = 4;
            this.txtQtde.Size = new System.Drawing.Size(77, 20);
            this.txtQtde.TabIndex = 14;
            this.txtQtde.Text = "0,0000";
            this.txtQtde.Leave += new System.EventHandler(this.txtQtde_Leave);
            // 
            // txtIpi
            // 
            this.txtIpi.BackColor = System.Drawing.SystemColors.Window;
            this.txtIpi.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtIpi.Location = new System.Drawing.Point(398, 192);
            this.txtIpi.Name = "txtIpi";
            this.txtIpi.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtIpi.Size = new System.Drawing.Size(47, 20);
            this.txtIpi.TabIndex = 28;
            this.txtIpi.Text = "0,00";
            this.txtIpi.Leave += new System.EventHandler(this.txtIpi_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 133);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "Quantidade";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(582, 133);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 13);
            this.label17.TabIndex = 61;
            this.label17.Text = "% ICMS";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(98, 133);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 13);
            this.label12.TabIndex = 56;
            this.label12.Text = "Valor Unitário";
            // 
            // txtIcms
            // 
            this.txtIcms.BackColor = System.Drawing.SystemColors.Window;
            this.txtIcms.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtIcms.Location = new System.Drawing.Point(581, 149);
            this.txtIcms.Name = "txtIcms";
            this.txtIcms.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtIcms.Size = new System.Drawing.Size(47, 20);
            this.txtIcms.TabIndex = 23;
            this.txtIcms.Text = "0,00";
            this.txtIcms.Leave += new System.EventHandler(this.txtIcms_Leave);
            // 
            // txtVlrUnit
            // 
            this.txtVlrUnit.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrUnit.Location = new System.Drawing.Point(96, 149);
            this.txtVlrUnit.Name = "txtVlrUnit";
            this.txtVlrUnit.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrUnit.NoDigitsAfterDecimalSymbol = 4;
            this.txtVlrUnit.Size = new System.Drawing.Size(72, 20);
            this.txtVlrUnit.TabIndex = 15;
            this.txtVlrUnit.Text = "0,0000";
            this.txtVlrUnit.Leave += new System.EventHandler(this.txtVlrUnit_Leave);
            // 
            // txtSt
            // 
            this.txtSt.Location = new System.Drawing.Point(174, 149);
            this.txtSt.MaxLength = 3;
            this.txtSt.Name = "txtSt";
            this.txtSt.Size = new System.Drawing.Size(35, 20);
            this.txtSt.TabIndex = 16;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(180, 133);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 13);
            this.label14.TabIndex = 59;
            this.label14.Text = "ST";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(543, 176);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 13);
            this.label8.TabIndex = 64;
            this.label8.Text = "Custo Unitário";
            // 
            // txtCusto
            // 
            this.txtCusto.BackColor = System.Drawing.SystemColors.Window;
            this.txtCusto.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCusto.Location = new System.Drawing.Point(541, 192);
            this.txtCusto.Name = "txtCusto";
            this.txtCusto.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCusto.NoDigitsAfterDecimalSymbol = 4;
            this.txtCusto.Size = new System.Drawing.Size(72, 20);
            this.txtCusto.TabIndex = 30;
            this.txtCusto.Text = "0,0000";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(347, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 66;
            this.label9.Text = "Frete";
            // 
            // txtFrete
            // 
            this.txtFrete.BackColor = System.Drawing.SystemColors.Window;
            this.txtFrete.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtFrete.Location = new System.Drawing.Point(345, 67);
            this.txtFrete.Name = "txtFrete";
            this.txtFrete.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtFrete.Size = new System.Drawing.Size(72, 20);
            this.txtFrete.TabIndex = 8;
            this.txtFrete.Text = "0,00";
            // 
            // txtCfop
            // 
            this.txtCfop.Location = new System.Drawing.Point(215, 149);
            this.txtCfop.MaxLength = 4;
            this.txtCfop.Name = "txtCfop";
            this.txtCfop.Size = new System.Drawing.Size(35, 20);
            this.txtCfop.TabIndex = 17;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(214, 133);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 13);
            this.label15.TabIndex = 68;
            this.label15.Text = "CFOP";
            // 
            // txtBaseIcm
            // 
            this.txtBaseIcm.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseIcm.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseIcm.Location = new System.Drawing.Point(499, 149);
            this.txtBaseIcm.Name = "txtBaseIcm";
            this.txtBaseIcm.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseIcm.NoDigitsAfterDecimalSymbol = 4;
            this.txtBaseIcm.Size = new System.Drawing.Size(77, 20);
            this.txtBaseIcm.TabIndex = 22;
            this.txtBaseIcm.Text = "0,0000";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(506, 133);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(58, 13);
            this.label18.TabIndex = 70;
            this.label18.Text = "Base ICMs";
            // 
            // txtVlrIcms
            // 
            this.txtVlrIcms.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrIcms.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrIcms.Location = new System.Drawing.Point(634, 149);
            this.txtVlrIcms.Name = "txtVlrIcms";
            this.txtVlrIcms.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrIcms.NoDigitsAfterDecimalSymbol = 4;
            this.txtVlrIcms.Size = new System.Drawing.Size(77, 20);
            this.txtVlrIcms.TabIndex = 24;
            this.txtVlrIcms.Text = "0,0000";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(641, 133);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(58, 13);
            this.label20.TabIndex = 72;
            this.label20.Text = "Valor ICMs";
            // 
            // txtValorST
            // 
            this.txtValorST.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValorST.Location = new System.Drawing.Point(232, 192);
            this.txtValorST.Name = "txtValorST";
            this.txtValorST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorST.NoDigitsAfterDecimalSymbol = 4;
            this.txtValorST.Size = new System.Drawing.Size(77, 20);
            this.txtValorST.TabIndex = 26;
            this.txtValorST.Text = "0,0000";
            this.txtValorST.Leave += new System.EventHandler(this.txtValorST_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(233, 176);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(75, 13);
            this.label21.TabIndex = 78;
            this.label21.Text = "Valor ICMs ST";
            // 
            // txtBaseST
            // 
            this.txtBaseST.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseST.Location = new System.Drawing.Point(141, 192);
            this.txtBaseST.Name = "txtBaseST";
            this.txtBaseST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseST.NoDigitsAfterDecimalSymbol = 4;
            this.txtBaseST.Size = new System.Drawing.Size(77, 20);
            this.txtBaseST.TabIndex = 25;
            this.txtBaseST.Text = "0,0000";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(143, 176);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 13);
            this.label22.TabIndex = 76;
            this.label22.Text = "Base ICMs ST";
            // 
            // txtBaseIpi
            // 
            this.txtBaseIpi.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseIpi.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseIpi.Location = new System.Drawing.Point(315, 192);
            this.txtBaseIpi.Name = "txtBaseIpi";
            this.txtBaseIpi.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseIpi.NoDigitsAfterDecimalSymbol = 4;
            this.txtBaseIpi.Size = new System.Drawing.Size(77, 20);
            this.txtBaseIpi.TabIndex = 27;
            this.txtBaseIpi.Text = "0,0000";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(331, 176);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(47, 13);
            this.label23.TabIndex = 80;
            this.label23.Text = "Base IPI";
            // 
            // txtValorIpi
            // 
            this.txtValorIpi.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorIpi.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValorIpi.Location = new System.Drawing.Point(451, 192);
            this.txtValorIpi.Name = "txtValorIpi";
            this.txtValorIpi.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorIpi.NoDigitsAfterDecimalSymbol = 4;
            this.txtValorIpi.Size = new System.Drawing.Size(77, 20);
            this.txtValorIpi.TabIndex = 29;
            this.txtValorIpi.Text = "0,0000";
            this.txtValorIpi.Leave += new System.EventHandler(this.txtValorIpi_Leave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(465, 176);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 13);
            this.label24.TabIndex = 82;
            this.label24.Text = "Valor IPI";
            // 
            // txtCfopNf
            // 
            this.txtCfopNf.Location = new System.Drawing.Point(684, 25);
            this.txtCfopNf.Name = "txtCfopNf";
            this.txtCfopNf.Size = new System.Drawing.Size(35, 20);
            this.txtCfopNf.TabIndex = 6;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(683, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 84;
            this.label16.Text = "CFOP";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(609, 9);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(69, 13);
            this.label25.TabIndex = 86;
            this.label25.Text = "Outras Desp.";
            // 
            // txtOutrasDesp
            // 
            this.txtOutrasDesp.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutrasDesp.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtOutrasDesp.Location = new System.Drawing.Point(610, 25);
            this.txtOutrasDesp.Name = "txtOutrasDesp";
            this.txtOutrasDesp.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtOutrasDesp.Size = new System.Drawing.Size(67, 20);
            this.txtOutrasDesp.TabIndex = 5;
            this.txtOutrasDesp.Text = "0,00";
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(619, 182);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(92, 30);
            this.btnConfirma.TabIndex = 31;
            this.btnConfirma.Text = "Confirmar";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // gvMovest
            // 
            this.gvMovest.AllowUserToAddRows = false;
            this.gvMovest.AllowUserToDeleteRows = false;
            this.gvMovest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvMovest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.gvMovest.Location = new System.Drawing.Point(13, 218);
            this.gvMovest.Name = "gvMovest";
            this.gvMovest.ReadOnly = true;
            this.gvMovest.RowHeadersWidth = 15;
            this.gvMovest.Size = new System.Drawing.Size(698, 157);
            this.gvMovest.TabIndex = 88;
            this.gvMovest.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvMovest_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "est_cod";
            this.Column1.HeaderText = "Código";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "est_nome";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 250;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "mov_qtdade";
            dataGridViewCellStyle1.Format = "N4";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column3.HeaderText = "Quantidade";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 90;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "mov_valor";
            dataGridViewCellStyle2.Format = "N4";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column4.HeaderText = "Valor Unit.";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 90;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "mov_valor1";
            dataGridViewCellStyle3.Format = "N4";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column5.HeaderText = "Valor Total";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 90;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(555, 384);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(72, 13);
            this.label28.TabIndex = 98;
            this.label28.Text = "Total da Nota";
            // 
            // txtTotNota
            // 
            this.txtTotNota.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotNota.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotNota.ForeColor = System.Drawing.Color.Red;
            this.txtTotNota.Location = new System.Drawing.Point(552, 400);
            this.txtTotNota.Name = "txtTotNota";
            this.txtTotNota.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotNota.NoDigitsAfterDecimalSymbol = 4;
            this.txtTotNota.Size = new System.Drawing.Size(77, 20);
            this.txtTotNota.TabIndex = 97;
            this.txtTotNota.Text = "0,0000";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(375, 384);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(75, 13);
            this.label26.TabIndex = 96;
            this.label26.Text = "Total ICMs ST";
            // 
            // txtTotIcmsst
            // 
            this.txtTotIcmsst.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotIcmsst.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotIcmsst.ForeColor = System.Drawing.Color.Blue;
            this.txtTotIcmsst.Location = new System.Drawing.Point(374, 400);
            this.txtTotIcmsst.Name = "txtTotIcmsst";
            this.txtTotIcmsst.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotIcmsst.NoDigitsAfterDecimalSymbol = 4;
            this.txtTotIcmsst.Size = new System.Drawing.Size(77, 20);
            this.txtTotIcmsst.TabIndex = 95;
            this.txtTotIcmsst.Text = "0,0000";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(301, 384);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(47, 13);
            this.label27.TabIndex = 94;
            this.label27.Text = "Total IPI";
            // 
            // txtTotIpi
            // 
            this.txtTotIpi.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotIpi.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotIpi.ForeColor = System.Drawing.Color.Blue;
            this.txtTotIpi.Location = new System.Drawing.Point(285, 400);
            this.txtTotIpi.Name = "txtTotIpi";
            this.txtTotIpi.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotIpi.NoDigitsAfterDecimalSymbol = 4;
            this.txtTotIpi.Size = new System.Drawing.Size(77, 20);
            this.txtTotIpi.TabIndex = 93;
            this.txtTotIpi.Text = "0,0000";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(206, 384);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(58, 13);
            this.label29.TabIndex = 92;
            this.label29.Text = "Total ICMs";
            // 
            // txtTotIcms
            // 
            this.txtTotIcms.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotIcms.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotIcms.ForeColor = System.Drawing.Color.Blue;
            this.txtTotIcms.Location = new System.Drawing.Point(196, 400);
            this.txtTotIcms.Name = "txtTotIcms";
            this.txtTotIcms.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotIcms.NoDigitsAfterDecimalSymbol = 4;
            this.txtTotIcms.Size = new System.Drawing.Size(77, 20);
            this.txtTotIcms.TabIndex = 91;
            this.txtTotIcms.Text = "0,0000";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(19, 384);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(76, 13);
            this.label30.TabIndex = 90;
            this.label30.Text = "Total Produtos";
            // 
            // txtTotProd
            // 
            this.txtTotProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotProd.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotProd.ForeColor = System.Drawing.Color.Blue;
            this.txtTotProd.Location = new System.Drawing.Point(18, 400);
            this.txtTotProd.Name = "txtTotProd";
            this.txtTotProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotProd.NoDigitsAfterDecimalSymbol = 4;
            this.txtTotProd.Size = new System.Drawing.Size(77, 20);
            this.txtTotProd.TabIndex = 89;
            this.txtTotProd.Text = "0,0000";
            // 
            // btnFinalizar
            // 
            this.btnFinalizar.Location = new System.Drawing.Point(619, 427);
            this.btnFinalizar.Name = "btnFinalizar";
            this.btnFinalizar.Size = new System.Drawing.Size(92, 30);
            this.btnFinalizar.TabIndex = 99;
            this.btnFinalizar.Text = "Finalizar";
            this.btnFinalizar.UseVisualStyleBackColor = true;
            this.btnFinalizar.Click += new System.EventHandler(this.btnFinalizar_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(104, 384);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(85, 13);
            this.label31.TabIndex = 101;
            this.label31.Text = "Total Base ICMs";
            // 
            // txtTotBaseIcm
            // 
            this.txtTotBaseIcm.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotBaseIcm.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotBaseIcm.ForeColor = System.Drawing.Color.Blue;
            this.txtTotBaseIcm.Location = new System.Drawing.Point(107, 400);
            this.txtTotBaseIcm.Name = "txtTotBaseIcm";
            this.txtTotBaseIcm.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotBaseIcm.NoDigitsAfterDecimalSymbol = 4;
            this.txtTotBaseIcm.Size = new System.Drawing.Size(77, 20);
            this.txtTotBaseIcm.TabIndex = 100;
            this.txtTotBaseIcm.Text = "0,0000";
            // 
            // lbTributCompra
            // 
            this.lbTributCompra.AutoSize = true;
            this.lbTributCompra.Location = new System.Drawing.Point(254, 133);
            this.lbTributCompra.Name = "lbTributCompra";
            this.lbTributCompra.Size = new System.Drawing.Size(73, 13);
            this.lbTributCompra.TabIndex = 103;
            this.lbTributCompra.Text = "Tribut Compra";
            this.lbTributCompra.Visible = false;
            // 
            // txtTributCompra
            // 
            this.txtTributCompra.BackColor = System.Drawing.SystemColors.Window;
            this.txtTributCompra.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTributCompra.Location = new System.Drawing.Point(255, 149);
            this.txtTributCompra.Name = "txtTributCompra";
            this.txtTributCompra.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTributCompra.NoDigitsAfterDecimalSymbol = 0;
            this.txtTributCompra.Size = new System.Drawing.Size(70, 20);
            this.txtTributCompra.TabIndex = 18;
            this.txtTributCompra.Text = "0";
            this.txtTributCompra.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(331, 133);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 13);
            this.label13.TabIndex = 105;
            this.label13.Text = "Desc. R$";
            // 
            // txtVlDesc
            // 
            this.txtVlDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlDesc.Location = new System.Drawing.Point(334, 149);
            this.txtVlDesc.Name = "txtVlDesc";
            this.txtVlDesc.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlDesc.Size = new System.Drawing.Size(47, 20);
            this.txtVlDesc.TabIndex = 19;
            this.txtVlDesc.Text = "0,00";
            this.txtVlDesc.Leave += new System.EventHandler(this.txtVlDesc_Leave);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(462, 384);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(80, 13);
            this.label32.TabIndex = 107;
            this.label32.Text = "Total Desconto";
            // 
            // txtTotDesc
            // 
            this.txtTotDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotDesc.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotDesc.ForeColor = System.Drawing.Color.Blue;
            this.txtTotDesc.Location = new System.Drawing.Point(463, 400);
            this.txtTotDesc.Name = "txtTotDesc";
            this.txtTotDesc.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotDesc.NoDigitsAfterDecimalSymbol = 4;
            this.txtTotDesc.Size = new System.Drawing.Size(77, 20);
            this.txtTotDesc.TabIndex = 106;
            this.txtTotDesc.Text = "0,0000";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(425, 51);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(72, 13);
            this.label33.TabIndex = 109;
            this.label33.Text = "Total da Nota";
            // 
            // txtTotalNfe
            // 
            this.txtTotalNfe.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotalNfe.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotalNfe.Location = new System.Drawing.Point(423, 67);
            this.txtTotalNfe.Name = "txtTotalNfe";
            this.txtTotalNfe.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotalNfe.Size = new System.Drawing.Size(72, 20);
            this.txtTotalNfe.TabIndex = 9;
            this.txtTotalNfe.Text = "0,00";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(396, 133);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(31, 13);
            this.label34.TabIndex = 111;
            this.label34.Text = "Frete";
            // 
            // txtFreteItem
            // 
            this.txtFreteItem.BackColor = System.Drawing.SystemColors.Window;
            this.txtFreteItem.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtFreteItem.Location = new System.Drawing.Point(387, 149);
            this.txtFreteItem.Name = "txtFreteItem";
            this.txtFreteItem.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtFreteItem.Size = new System.Drawing.Size(54, 20);
            this.txtFreteItem.TabIndex = 20;
            this.txtFreteItem.Text = "0,00";
            this.txtFreteItem.Leave += new System.EventHandler(this.txtFreteItem_Leave);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(499, 51);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(76, 13);
            this.label35.TabIndex = 113;
            this.label35.Text = "Total Produtos";
            // 
            // txtTotItem
            // 
            this.txtTotItem.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotItem.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotItem.Location = new System.Drawing.Point(501, 67);
            this.txtTotItem.Name = "txtTotItem";
            this.txtTotItem.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotItem.Size = new System.Drawing.Size(72, 20);
            this.txtTotItem.TabIndex = 10;
            this.txtTotItem.Text = "0,00";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(445, 133);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(49, 13);
            this.label36.TabIndex = 115;
            this.label36.Text = "Despesa";
            // 
            // txtDesp
            // 
            this.txtDesp.BackColor = System.Drawing.SystemColors.Window;
            this.txtDesp.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDesp.Location = new System.Drawing.Point(443, 149);
            this.txtDesp.Name = "txtDesp";
            this.txtDesp.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDesp.Size = new System.Drawing.Size(54, 20);
            this.txtDesp.TabIndex = 21;
            this.txtDesp.Text = "0,00";
            this.txtDesp.Leave += new System.EventHandler(this.txtDesp_Leave);
            // 
            // lbTotCusto
            // 
            this.lbTotCusto.AutoSize = true;
            this.lbTotCusto.Location = new System.Drawing.Point(648, 384);
            this.lbTotCusto.Name = "lbTotCusto";
            this.lbTotCusto.Size = new System.Drawing.Size(61, 13);
            this.lbTotCusto.TabIndex = 117;
            this.lbTotCusto.Text = "Total Custo";
            this.lbTotCusto.Visible = false;
            // 
            // txtTotCusto
            // 
            this.txtTotCusto.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotCusto.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotCusto.ForeColor = System.Drawing.Color.Red;
            this.txtTotCusto.Location = new System.Drawing.Point(641, 400);
            this.txtTotCusto.Name = "txtTotCusto";
            this.txtTotCusto.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotCusto.NoDigitsAfterDecimalSymbol = 4;
            this.txtTotCusto.Size = new System.Drawing.Size(77, 20);
            this.txtTotCusto.TabIndex = 116;
            this.txtTotCusto.Text = "0,0000";
            this.txtTotCusto.Visible = false;
            // 
            // txtChave
            // 
            this.txtChave.Location = new System.Drawing.Point(269, 25);
            this.txtChave.Mask = "00-0000-00,000,000/0000-00-00-000-000,000,000-000,000,000-0";
            this.txtChave.Name = "txtChave";
            this.txtChave.Size = new System.Drawing.Size(335, 20);
            this.txtChave.TabIndex = 118;
            // 
            // Cad_NFeEntrada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 469);
            this.Controls.Add(this.txtChave);
            this.Controls.Add(this.lbTotCusto);
            this.Controls.Add(this.txtTotCusto);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.txtDesp);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.txtTotItem);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.txtFreteItem);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.txtTotalNfe);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.txtTotDesc);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtVlDesc);
            this.Controls.Add(this.lbTributCompra);
            this.Controls.Add(this.txtTributCompra);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.txtTotBaseIcm);
            this.Controls.Add(this.btnFinalizar);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtTotNota);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtTotIcmsst);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.txtTotIpi);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txtTotIcms);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtTotProd);
            this.Controls.Add(this.gvMovest);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txtOutrasDesp);
            this.Controls.Add(this.txtCfopNf);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtValorIpi);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtBaseIpi);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtValorST);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtBaseST);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtVlrIcms);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtBaseIcm);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtCfop);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtFrete);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtCusto);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtQtde);
            this.Controls.Add(this.txtIpi);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtIcms);
            this.Controls.Add(this.txtVlrUnit);
            this.Controls.Add(this.txtSt);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtEstCod);
            this.Controls.Add(this.btnPesqProd);
            this.Controls.Add(this.txtEstNome);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtParticip);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbModdoc);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.txtDtEntrada);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNf);
            this.Controls.Add(this.txtEmis);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_NFeEntrada";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Digitação de Nota de Entrada - Cad_NFeEntrada";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_NFeEntrada_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqProd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMovest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private NumericBox.NumericBox txtNf;
        private System.Windows.Forms.MaskedTextBox txtEmis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtDtEntrada;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbModdoc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtParticip;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtEstCod;
        private System.Windows.Forms.PictureBox btnPesqProd;
        private System.Windows.Forms.TextBox txtEstNome;
        private System.Windows.Forms.Label label19;
        private NumericBox.NumericBox txtQtde;
        private NumericBox.NumericBox txtIpi;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label12;
        private NumericBox.NumericBox txtIcms;
        private NumericBox.NumericBox txtVlrUnit;
        private System.Windows.Forms.TextBox txtSt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label8;
        private NumericBox.NumericBox txtCusto;
        private System.Windows.Forms.Label label9;
        private NumericBox.NumericBox txtFrete;
        private System.Windows.Forms.TextBox txtCfop;
        private System.Windows.Forms.Label label15;
        private NumericBox.NumericBox txtBaseIcm;
        private System.Windows.Forms.Label label18;
        private NumericBox.NumericBox txtVlrIcms;
        private System.Windows.Forms.Label label20;
        private NumericBox.NumericBox txtValorST;
        private System.Windows.Forms.Label label21;
        private NumericBox.NumericBox txtBaseST;
        private System.Windows.Forms.Label label22;
        private NumericBox.NumericBox txtBaseIpi;
        private System.Windows.Forms.Label label23;
        private NumericBox.NumericBox txtValorIpi;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtCfopNf;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label25;
        private NumericBox.NumericBox txtOutrasDesp;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.DataGridView gvMovest;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Label label28;
        private NumericBox.NumericBox txtTotNota;
        private System.Windows.Forms.Label label26;
        private NumericBox.NumericBox txtTotIcmsst;
        private System.Windows.Forms.Label label27;
        private NumericBox.NumericBox txtTotIpi;
        private System.Windows.Forms.Label label29;
        private NumericBox.NumericBox txtTotIcms;
        private System.Windows.Forms.Label label30;
        private NumericBox.NumericBox txtTotProd;
        private System.Windows.Forms.Button btnFinalizar;
        private System.Windows.Forms.Label label31;
        private NumericBox.NumericBox txtTotBaseIcm;
        private System.Windows.Forms.Label lbTributCompra;
        private NumericBox.NumericBox txtTributCompra;
        private System.Windows.Forms.Label label13;
        private NumericBox.NumericBox txtVlDesc;
        private System.Windows.Forms.Label label32;
        private NumericBox.NumericBox txtTotDesc;
        private System.Windows.Forms.Label label33;
        private NumericBox.NumericBox txtTotalNfe;
        private System.Windows.Forms.Label label34;
        private NumericBox.NumericBox txtFreteItem;
        private System.Windows.Forms.Label label35;
        private NumericBox.NumericBox txtTotItem;
        private System.Windows.Forms.Label label36;
        private NumericBox.NumericBox txtDesp;
        private System.Windows.Forms.Label lbTotCusto;
        private NumericBox.NumericBox txtTotCusto;
        private System.Windows.Forms.MaskedTextBox txtChave;
    }
}
