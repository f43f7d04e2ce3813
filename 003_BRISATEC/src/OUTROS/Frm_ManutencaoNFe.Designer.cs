namespace BRISATEC.OUTROS
{
    partial class Frm_ManutencaoNFe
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ManutencaoNFe));
            this.dgDados = new System.Windows.Forms.GroupBox();
            this.tcTabelas = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.gbTotaisNota = new System.Windows.Forms.GroupBox();
            this.txtVlrISSQN = new NumericBox.NumericBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtBaseISSQN = new NumericBox.NumericBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtCofinsST = new NumericBox.NumericBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtPisST = new NumericBox.NumericBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtBasePisCofST = new NumericBox.NumericBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtCofins = new NumericBox.NumericBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtPis = new NumericBox.NumericBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtBasePisCof = new NumericBox.NumericBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtTotDesp = new NumericBox.NumericBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtVlrST = new NumericBox.NumericBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtBaseST = new NumericBox.NumericBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtDesconto = new NumericBox.NumericBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtVlrICMs = new NumericBox.NumericBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtBaseICMs = new NumericBox.NumericBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtTotIPI = new NumericBox.NumericBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtSeguro = new NumericBox.NumericBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtFrete = new NumericBox.NumericBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtTotServicos = new NumericBox.NumericBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTotProdutos = new NumericBox.NumericBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtTotNota = new NumericBox.NumericBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtVend = new NumericBox.NumericBox();
            this.txtNomeVend = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCondic = new NumericBox.NumericBox();
            this.txtDescCondic = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtDescCFOP = new System.Windows.Forms.TextBox();
            this.txtCFOP = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTipoFrete = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtProtNota = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtChaveNF = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtTipoPgto = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPedido = new NumericBox.NumericBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDupl = new NumericBox.NumericBox();
            this.txtPartNota = new NumericBox.NumericBox();
            this.txtPartNomeNota = new System.Windows.Forms.TextBox();
            this.txtEmitente = new System.Windows.Forms.TextBox();
            this.txtDataSaida = new System.Windows.Forms.MaskedTextBox();
            this.txtDataEmis = new System.Windows.Forms.MaskedTextBox();
            this.txtSitNota = new System.Windows.Forms.TextBox();
            this.txtSerNota = new System.Windows.Forms.TextBox();
            this.txtNrNota = new NumericBox.NumericBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbMovEstoque = new System.Windows.Forms.GroupBox();
            this.txtDescProd = new NumericBox.NumericBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtIcmProd = new NumericBox.NumericBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtAliqIcmProd = new NumericBox.NumericBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtCSTIcmProd = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtBaseIcmProd = new NumericBox.NumericBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtCustoMedio = new NumericBox.NumericBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtDescCfopProd = new System.Windows.Forms.TextBox();
            this.txtCfopProd = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtEstnome = new System.Windows.Forms.TextBox();
            this.btnPesqProduto = new System.Windows.Forms.PictureBox();
            this.txtEstcod = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtVlrTotal = new NumericBox.NumericBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtVlrUnit = new NumericBox.NumericBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtQtdade = new NumericBox.NumericBox();
            this.label43 = new System.Windows.Forms.Label();
            this.gvMovEstoque = new System.Windows.Forms.DataGridView();
            this.gvNotas = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rbSaida = new System.Windows.Forms.RadioButton();
            this.rbEntrada = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPesqNfe = new System.Windows.Forms.PictureBox();
            this.txtNota = new NumericBox.NumericBox();
            this.txtClicod = new NumericBox.NumericBox();
            this.txtClinome = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVlrIcmSTProd = new NumericBox.NumericBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtAliqIcmSTProd = new NumericBox.NumericBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtIcmStProd = new NumericBox.NumericBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtVlrIPIProd = new NumericBox.NumericBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtAliqIPIProd = new NumericBox.NumericBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtBaseIPIProd = new NumericBox.NumericBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtCSTIpiProd = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtCSTPisProd = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtVlrPisProd = new NumericBox.NumericBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtAliqPisProd = new NumericBox.NumericBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtBasePisProd = new NumericBox.NumericBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtCSTCofinsProd = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtVlrCofinsProd = new NumericBox.NumericBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtAliqCofinsProd = new NumericBox.NumericBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtBaseCofinsProd = new NumericBox.NumericBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtVlrISSQNProd = new NumericBox.NumericBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtAliqISSQNProd = new NumericBox.NumericBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtBaseISSQNProd = new NumericBox.NumericBox();
            this.label69 = new System.Windows.Forms.Label();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgDados.SuspendLayout();
            this.tcTabelas.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbTotaisNota.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbMovEstoque.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqProduto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMovEstoque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNotas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqNfe)).BeginInit();
            this.SuspendLayout();
            // 
            // dgDados
            // 
            this.dgDados.Controls.Add(this.tcTabelas);
            this.dgDados.Controls.Add(this.gvNotas);
            this.dgDados.Controls.Add(this.rbSaida);
            this.dgDados.Controls.Add(this.rbEntrada);
            this.dgDados.Controls.Add(this.label3);
            this.dgDados.Controls.Add(this.btnPesqNfe);
            this.dgDados.Controls.Add(this.txtNota);
            this.dgDados.Controls.Add(this.txtClicod);
            this.dgDados.Controls.Add(this.txtClinome);
            this.dgDados.Controls.Add(this.label9);
            this.dgDados.Controls.Add(this.txtSerie);
            this.dgDados.Controls.Add(this.label2);
            this.dgDados.Controls.Add(this.label1);
            this.dgDados.Location = new System.Drawing.Point(10, 9);
            this.dgDados.Name = "dgDados";
            this.dgDados.Size = new System.Drawing.Size(942, 570);
            this.dgDados.TabIndex = 0;
            this.dgDados.TabStop = false;
            // 
            // tcTabelas
            // 
            this.tcTabelas.Controls.Add(this.tabPage1);
            this.tcTabelas.Controls.Add(this.tabPage2);
            this.tcTabelas.Location = new System.Drawing.Point(9, 165);
            this.tcTabelas.Name = "tcTabelas";
            this.tcTabelas.SelectedIndex = 0;
            this.tcTabelas.Size = new System.Drawing.Size(927, 402);
            this.tcTabelas.TabIndex = 217;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnSair);
            this.tabPage1.Controls.Add(this.btnAbandona);
            this.tabPage1.Controls.Add(this.btnConfirma);
            this.tabPage1.Controls.Add(this.gbTotaisNota);
            this.tabPage1.Controls.Add(this.txtVend);
            this.tabPage1.Controls.Add(this.txtNomeVend);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.txtCondic);
            this.tabPage1.Controls.Add(this.txtDescCondic);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.txtDescCFOP);
            this.tabPage1.Controls.Add(this.txtCFOP);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.txtTipoFrete);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.txtProtNota);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.txtChaveNF);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.txtTipoPgto);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.txtPedido);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.txtDupl);
            this.tabPage1.Controls.Add(this.txtPartNota);
            this.tabPage1.Controls.Add(this.txtPartNomeNota);
            this.tabPage1.Controls.Add(this.txtEmitente);
            this.tabPage1.Controls.Add(this.txtDataSaida);
            this.tabPage1.Controls.Add(this.txtDataEmis);
            this.tabPage1.Controls.Add(this.txtSitNota);
            this.tabPage1.Controls.Add(this.txtSerNota);
            this.tabPage1.Controls.Add(this.txtNrNota);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(919, 376);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Nota Fiscal";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(763, 226);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(142, 23);
            this.btnSair.TabIndex = 248;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Location = new System.Drawing.Point(763, 186);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(142, 23);
            this.btnAbandona.TabIndex = 247;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(763, 146);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(142, 23);
            this.btnConfirma.TabIndex = 246;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            // 
            // gbTotaisNota
            // 
            this.gbTotaisNota.Controls.Add(this.txtVlrISSQN);
            this.gbTotaisNota.Controls.Add(this.label39);
            this.gbTotaisNota.Controls.Add(this.txtBaseISSQN);
            this.gbTotaisNota.Controls.Add(this.label40);
            this.gbTotaisNota.Controls.Add(this.txtCofinsST);
            this.gbTotaisNota.Controls.Add(this.label36);
            this.gbTotaisNota.Controls.Add(this.txtPisST);
            this.gbTotaisNota.Controls.Add(this.label37);
            this.gbTotaisNota.Controls.Add(this.txtBasePisCofST);
            this.gbTotaisNota.Controls.Add(this.label38);
            this.gbTotaisNota.Controls.Add(this.txtCofins);
            this.gbTotaisNota.Controls.Add(this.label33);
            this.gbTotaisNota.Controls.Add(this.txtPis);
            this.gbTotaisNota.Controls.Add(this.label34);
            this.gbTotaisNota.Controls.Add(this.txtBasePisCof);
            this.gbTotaisNota.Controls.Add(this.label35);
            this.gbTotaisNota.Controls.Add(this.txtTotDesp);
            this.gbTotaisNota.Controls.Add(this.label27);
            this.gbTotaisNota.Controls.Add(this.txtVlrST);
            this.gbTotaisNota.Controls.Add(this.label28);
            this.gbTotaisNota.Controls.Add(this.txtBaseST);
            this.gbTotaisNota.Controls.Add(this.label29);
            this.gbTotaisNota.Controls.Add(this.txtDesconto);
            this.gbTotaisNota.Controls.Add(this.label30);
            this.gbTotaisNota.Controls.Add(this.txtVlrICMs);
            this.gbTotaisNota.Controls.Add(this.label31);
            this.gbTotaisNota.Controls.Add(this.txtBaseICMs);
            this.gbTotaisNota.Controls.Add(this.label32);
            this.gbTotaisNota.Controls.Add(this.txtTotIPI);
            this.gbTotaisNota.Controls.Add(this.label24);
            this.gbTotaisNota.Controls.Add(this.txtSeguro);
            this.gbTotaisNota.Controls.Add(this.label25);
            this.gbTotaisNota.Controls.Add(this.txtFrete);
            this.gbTotaisNota.Controls.Add(this.label26);
            this.gbTotaisNota.Controls.Add(this.txtTotServicos);
            this.gbTotaisNota.Controls.Add(this.label23);
            this.gbTotaisNota.Controls.Add(this.txtTotProdutos);
            this.gbTotaisNota.Controls.Add(this.label22);
            this.gbTotaisNota.Controls.Add(this.txtTotNota);
            this.gbTotaisNota.Controls.Add(this.label21);
            this.gbTotaisNota.Location = new System.Drawing.Point(8, 120);
            this.gbTotaisNota.Name = "gbTotaisNota";
            this.gbTotaisNota.Size = new System.Drawing.Size(739, 249);
            this.gbTotaisNota.TabIndex = 245;
            this.gbTotaisNota.TabStop = false;
            // 
            // txtVlrISSQN
            // 
            this.txtVlrISSQN.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrISSQN.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrISSQN.Enabled = false;
            this.txtVlrISSQN.Location = new System.Drawing.Point(364, 141);
            this.txtVlrISSQN.Name = "txtVlrISSQN";
            this.txtVlrISSQN.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrISSQN.Size = new System.Drawing.Size(105, 20);
            this.txtVlrISSQN.TabIndex = 251;
            this.txtVlrISSQN.Text = "0,00";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(275, 145);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(85, 13);
            this.label39.TabIndex = 250;
            this.label39.Text = "Valor do ISSQN:";
            // 
            // txtBaseISSQN
            // 
            this.txtBaseISSQN.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseISSQN.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseISSQN.Enabled = false;
            this.txtBaseISSQN.Location = new System.Drawing.Point(148, 141);
            this.txtBaseISSQN.Name = "txtBaseISSQN";
            this.txtBaseISSQN.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseISSQN.Size = new System.Drawing.Size(83, 20);
            this.txtBaseISSQN.TabIndex = 249;
            this.txtBaseISSQN.Text = "0,00";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(22, 145);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(122, 13);
            this.label40.TabIndex = 248;
            this.label40.Text = "Base de calculo ISSQN:";
            // 
            // txtCofinsST
            // 
            this.txtCofinsST.BackColor = System.Drawing.SystemColors.Window;
            this.txtCofinsST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCofinsST.Enabled = false;
            this.txtCofinsST.Location = new System.Drawing.Point(618, 121);
            this.txtCofinsST.Name = "txtCofinsST";
            this.txtCofinsST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCofinsST.Size = new System.Drawing.Size(105, 20);
            this.txtCofinsST.TabIndex = 247;
            this.txtCofinsST.Text = "0,00";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(515, 125);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(98, 13);
            this.label36.TabIndex = 246;
            this.label36.Text = "Valor do Cofins ST:";
            // 
            // txtPisST
            // 
            this.txtPisST.BackColor = System.Drawing.SystemColors.Window;
            this.txtPisST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPisST.Enabled = false;
            this.txtPisST.Location = new System.Drawing.Point(364, 121);
            this.txtPisST.Name = "txtPisST";
            this.txtPisST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPisST.Size = new System.Drawing.Size(105, 20);
            this.txtPisST.TabIndex = 245;
            this.txtPisST.Text = "0,00";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(277, 125);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(83, 13);
            this.label37.TabIndex = 244;
            this.label37.Text = "Valor do Pis ST:";
            // 
            // txtBasePisCofST
            // 
            this.txtBasePisCofST.BackColor = System.Drawing.SystemColors.Window;
            this.txtBasePisCofST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBasePisCofST.Enabled = false;
            this.txtBasePisCofST.Location = new System.Drawing.Point(148, 121);
            this.txtBasePisCofST.Name = "txtBasePisCofST";
            this.txtBasePisCofST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBasePisCofST.Size = new System.Drawing.Size(83, 20);
            this.txtBasePisCofST.TabIndex = 243;
            this.txtBasePisCofST.Text = "0,00";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(12, 125);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(132, 13);
            this.label38.TabIndex = 242;
            this.label38.Text = "Base Calc.Pis / Cofins ST:";
            // 
            // txtCofins
            // 
            this.txtCofins.BackColor = System.Drawing.SystemColors.Window;
            this.txtCofins.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCofins.Enabled = false;
            this.txtCofins.Location = new System.Drawing.Point(618, 101);
            this.txtCofins.Name = "txtCofins";
            this.txtCofins.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCofins.Size = new System.Drawing.Size(105, 20);
            this.txtCofins.TabIndex = 241;
            this.txtCofins.Text = "0,00";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(532, 105);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(81, 13);
            this.label33.TabIndex = 240;
            this.label33.Text = "Valor do Cofins:";
            // 
            // txtPis
            // 
            this.txtPis.BackColor = System.Drawing.SystemColors.Window;
            this.txtPis.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPis.Enabled = false;
            this.txtPis.Location = new System.Drawing.Point(364, 101);
            this.txtPis.Name = "txtPis";
            this.txtPis.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPis.Size = new System.Drawing.Size(105, 20);
            this.txtPis.TabIndex = 239;
            this.txtPis.Text = "0,00";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(294, 105);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(66, 13);
            this.label34.TabIndex = 238;
            this.label34.Text = "Valor do Pis:";
            // 
            // txtBasePisCof
            // 
            this.txtBasePisCof.BackColor = System.Drawing.SystemColors.Window;
            this.txtBasePisCof.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBasePisCof.Enabled = false;
            this.txtBasePisCof.Location = new System.Drawing.Point(148, 101);
            this.txtBasePisCof.Name = "txtBasePisCof";
            this.txtBasePisCof.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBasePisCof.Size = new System.Drawing.Size(83, 20);
            this.txtBasePisCof.TabIndex = 237;
            this.txtBasePisCof.Text = "0,00";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(29, 105);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(115, 13);
            this.label35.TabIndex = 236;
            this.label35.Text = "Base Calc.Pis / Cofins:";
            // 
            // txtTotDesp
            // 
            this.txtTotDesp.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotDesp.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotDesp.Enabled = false;
            this.txtTotDesp.Location = new System.Drawing.Point(618, 81);
            this.txtTotDesp.Name = "txtTotDesp";
            this.txtTotDesp.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotDesp.Size = new System.Drawing.Size(105, 20);
            this.txtTotDesp.TabIndex = 235;
            this.txtTotDesp.Text = "0,00";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(511, 85);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(102, 13);
            this.label27.TabIndex = 234;
            this.label27.Text = "Total das despesas:";
            // 
            // txtVlrST
            // 
            this.txtVlrST.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrST.Enabled = false;
            this.txtVlrST.Location = new System.Drawing.Point(364, 81);
            this.txtVlrST.Name = "txtVlrST";
            this.txtVlrST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrST.Size = new System.Drawing.Size(105, 20);
            this.txtVlrST.TabIndex = 233;
            this.txtVlrST.Text = "0,00";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(294, 85);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(66, 13);
            this.label28.TabIndex = 232;
            this.label28.Text = "Valor da ST:";
            // 
            // txtBaseST
            // 
            this.txtBaseST.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseST.Enabled = false;
            this.txtBaseST.Location = new System.Drawing.Point(148, 81);
            this.txtBaseST.Name = "txtBaseST";
            this.txtBaseST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseST.Size = new System.Drawing.Size(83, 20);
            this.txtBaseST.TabIndex = 231;
            this.txtBaseST.Text = "0,00";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(55, 85);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(89, 13);
            this.label29.TabIndex = 230;
            this.label29.Text = "Base Calculo ST:";
            // 
            // txtDesconto
            // 
            this.txtDesconto.BackColor = System.Drawing.SystemColors.Window;
            this.txtDesconto.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDesconto.Enabled = false;
            this.txtDesconto.Location = new System.Drawing.Point(618, 61);
            this.txtDesconto.Name = "txtDesconto";
            this.txtDesconto.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDesconto.Size = new System.Drawing.Size(105, 20);
            this.txtDesconto.TabIndex = 229;
            this.txtDesconto.Text = "0,00";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(507, 65);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(106, 13);
            this.label30.TabIndex = 228;
            this.label30.Text = "Total dos descontos:";
            // 
            // txtVlrICMs
            // 
            this.txtVlrICMs.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrICMs.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrICMs.Enabled = false;
            this.txtVlrICMs.Location = new System.Drawing.Point(364, 61);
            this.txtVlrICMs.Name = "txtVlrICMs";
            this.txtVlrICMs.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrICMs.Size = new System.Drawing.Size(105, 20);
            this.txtVlrICMs.TabIndex = 227;
            this.txtVlrICMs.Text = "0,00";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(284, 65);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(76, 13);
            this.label31.TabIndex = 226;
            this.label31.Text = "Valor do ICMs:";
            // 
            // txtBaseICMs
            // 
            this.txtBaseICMs.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseICMs.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseICMs.Enabled = false;
            this.txtBaseICMs.Location = new System.Drawing.Point(148, 61);
            this.txtBaseICMs.Name = "txtBaseICMs";
            this.txtBaseICMs.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseICMs.Size = new System.Drawing.Size(83, 20);
            this.txtBaseICMs.TabIndex = 225;
            this.txtBaseICMs.Text = "0,00";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(31, 65);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(113, 13);
            this.label32.TabIndex = 224;
            this.label32.Text = "Base calculo do ICMs:";
            // 
            // txtTotIPI
            // 
            this.txtTotIPI.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotIPI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotIPI.Enabled = false;
            this.txtTotIPI.Location = new System.Drawing.Point(618, 41);
            this.txtTotIPI.Name = "txtTotIPI";
            this.txtTotIPI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotIPI.Size = new System.Drawing.Size(105, 20);
            this.txtTotIPI.TabIndex = 223;
            this.txtTotIPI.Text = "0,00";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(548, 45);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 13);
            this.label24.TabIndex = 222;
            this.label24.Text = "Total do IPI:";
            // 
            // txtSeguro
            // 
            this.txtSeguro.BackColor = System.Drawing.SystemColors.Window;
            this.txtSeguro.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSeguro.Enabled = false;
            this.txtSeguro.Location = new System.Drawing.Point(364, 41);
            this.txtSeguro.Name = "txtSeguro";
            this.txtSeguro.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSeguro.Size = new System.Drawing.Size(105, 20);
            this.txtSeguro.TabIndex = 221;
            this.txtSeguro.Text = "0,00";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(276, 45);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(84, 13);
            this.label25.TabIndex = 220;
            this.label25.Text = "Total do seguro:";
            // 
            // txtFrete
            // 
            this.txtFrete.BackColor = System.Drawing.SystemColors.Window;
            this.txtFrete.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtFrete.Enabled = false;
            this.txtFrete.Location = new System.Drawing.Point(148, 41);
            this.txtFrete.Name = "txtFrete";
            this.txtFrete.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtFrete.Size = new System.Drawing.Size(83, 20);
            this.txtFrete.TabIndex = 219;
            this.txtFrete.Text = "0,00";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(71, 45);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(73, 13);
            this.label26.TabIndex = 218;
            this.label26.Text = "Total do frete:";
            // 
            // txtTotServicos
            // 
            this.txtTotServicos.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotServicos.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotServicos.Enabled = false;
            this.txtTotServicos.Location = new System.Drawing.Point(618, 21);
            this.txtTotServicos.Name = "txtTotServicos";
            this.txtTotServicos.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotServicos.Size = new System.Drawing.Size(105, 20);
            this.txtTotServicos.TabIndex = 217;
            this.txtTotServicos.Text = "0,00";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(517, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(96, 13);
            this.label23.TabIndex = 216;
            this.label23.Text = "Total dos serviços:";
            // 
            // txtTotProdutos
            // 
            this.txtTotProdutos.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotProdutos.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotProdutos.Enabled = false;
            this.txtTotProdutos.Location = new System.Drawing.Point(364, 21);
            this.txtTotProdutos.Name = "txtTotProdutos";
            this.txtTotProdutos.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotProdutos.Size = new System.Drawing.Size(105, 20);
            this.txtTotProdutos.TabIndex = 215;
            this.txtTotProdutos.Text = "0,00";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(262, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(98, 13);
            this.label22.TabIndex = 214;
            this.label22.Text = "Total dos produtos:";
            // 
            // txtTotNota
            // 
            this.txtTotNota.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotNota.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotNota.Enabled = false;
            this.txtTotNota.Location = new System.Drawing.Point(148, 21);
            this.txtTotNota.Name = "txtTotNota";
            this.txtTotNota.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotNota.Size = new System.Drawing.Size(83, 20);
            this.txtTotNota.TabIndex = 213;
            this.txtTotNota.Text = "0,00";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(71, 25);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(73, 13);
            this.label21.TabIndex = 212;
            this.label21.Text = "Total da nota:";
            // 
            // txtVend
            // 
            this.txtVend.BackColor = System.Drawing.SystemColors.Window;
            this.txtVend.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVend.Enabled = false;
            this.txtVend.Location = new System.Drawing.Point(79, 91);
            this.txtVend.Name = "txtVend";
            this.txtVend.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVend.NoDigitsAfterDecimalSymbol = 0;
            this.txtVend.Size = new System.Drawing.Size(49, 20);
            this.txtVend.TabIndex = 243;
            this.txtVend.Text = "0";
            // 
            // txtNomeVend
            // 
            this.txtNomeVend.Location = new System.Drawing.Point(134, 91);
            this.txtNomeVend.Name = "txtNomeVend";
            this.txtNomeVend.ReadOnly = true;
            this.txtNomeVend.Size = new System.Drawing.Size(306, 20);
            this.txtNomeVend.TabIndex = 244;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(18, 95);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 13);
            this.label20.TabIndex = 242;
            this.label20.Text = "Vendedor:";
            // 
            // txtCondic
            // 
            this.txtCondic.BackColor = System.Drawing.SystemColors.Window;
            this.txtCondic.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCondic.Enabled = false;
            this.txtCondic.Location = new System.Drawing.Point(504, 71);
            this.txtCondic.Name = "txtCondic";
            this.txtCondic.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCondic.NoDigitsAfterDecimalSymbol = 0;
            this.txtCondic.Size = new System.Drawing.Size(48, 20);
            this.txtCondic.TabIndex = 240;
            this.txtCondic.Text = "0";
            // 
            // txtDescCondic
            // 
            this.txtDescCondic.Location = new System.Drawing.Point(558, 71);
            this.txtDescCondic.Name = "txtDescCondic";
            this.txtDescCondic.ReadOnly = true;
            this.txtDescCondic.Size = new System.Drawing.Size(350, 20);
            this.txtDescCondic.TabIndex = 241;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(445, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 13);
            this.label19.TabIndex = 239;
            this.label19.Text = "Condição:";
            // 
            // txtDescCFOP
            // 
            this.txtDescCFOP.Enabled = false;
            this.txtDescCFOP.Location = new System.Drawing.Point(134, 71);
            this.txtDescCFOP.Name = "txtDescCFOP";
            this.txtDescCFOP.Size = new System.Drawing.Size(306, 20);
            this.txtDescCFOP.TabIndex = 238;
            // 
            // txtCFOP
            // 
            this.txtCFOP.Enabled = false;
            this.txtCFOP.Location = new System.Drawing.Point(79, 71);
            this.txtCFOP.Name = "txtCFOP";
            this.txtCFOP.Size = new System.Drawing.Size(49, 20);
            this.txtCFOP.TabIndex = 237;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(36, 75);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 13);
            this.label18.TabIndex = 236;
            this.label18.Text = "CFOP:";
            // 
            // txtTipoFrete
            // 
            this.txtTipoFrete.Enabled = false;
            this.txtTipoFrete.Location = new System.Drawing.Point(758, 51);
            this.txtTipoFrete.Name = "txtTipoFrete";
            this.txtTipoFrete.Size = new System.Drawing.Size(150, 20);
            this.txtTipoFrete.TabIndex = 235;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(686, 55);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 13);
            this.label17.TabIndex = 234;
            this.label17.Text = "Tipo do frete:";
            // 
            // txtProtNota
            // 
            this.txtProtNota.Enabled = false;
            this.txtProtNota.Location = new System.Drawing.Point(504, 51);
            this.txtProtNota.Name = "txtProtNota";
            this.txtProtNota.Size = new System.Drawing.Size(175, 20);
            this.txtProtNota.TabIndex = 233;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(445, 55);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 13);
            this.label16.TabIndex = 232;
            this.label16.Text = "Protocolo:";
            // 
            // txtChaveNF
            // 
            this.txtChaveNF.Enabled = false;
            this.txtChaveNF.Location = new System.Drawing.Point(79, 51);
            this.txtChaveNF.Name = "txtChaveNF";
            this.txtChaveNF.Size = new System.Drawing.Size(361, 20);
            this.txtChaveNF.TabIndex = 231;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 55);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 13);
            this.label15.TabIndex = 230;
            this.label15.Text = "Chave nota:";
            // 
            // txtTipoPgto
            // 
            this.txtTipoPgto.Enabled = false;
            this.txtTipoPgto.Location = new System.Drawing.Point(758, 31);
            this.txtTipoPgto.Name = "txtTipoPgto";
            this.txtTipoPgto.Size = new System.Drawing.Size(150, 20);
            this.txtTipoPgto.TabIndex = 229;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(700, 35);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 13);
            this.label14.TabIndex = 228;
            this.label14.Text = "Tipo Pgto:";
            // 
            // txtPedido
            // 
            this.txtPedido.BackColor = System.Drawing.SystemColors.Window;
            this.txtPedido.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPedido.Enabled = false;
            this.txtPedido.Location = new System.Drawing.Point(627, 31);
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPedido.NoDigitsAfterDecimalSymbol = 0;
            this.txtPedido.Size = new System.Drawing.Size(69, 20);
            this.txtPedido.TabIndex = 227;
            this.txtPedido.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(581, 35);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 13);
            this.label13.TabIndex = 226;
            this.label13.Text = "Pedido:";
            // 
            // txtDupl
            // 
            this.txtDupl.BackColor = System.Drawing.SystemColors.Window;
            this.txtDupl.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDupl.Enabled = false;
            this.txtDupl.Location = new System.Drawing.Point(504, 31);
            this.txtDupl.Name = "txtDupl";
            this.txtDupl.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDupl.NoDigitsAfterDecimalSymbol = 0;
            this.txtDupl.Size = new System.Drawing.Size(69, 20);
            this.txtDupl.TabIndex = 225;
            this.txtDupl.Text = "0";
            // 
            // txtPartNota
            // 
            this.txtPartNota.BackColor = System.Drawing.SystemColors.Window;
            this.txtPartNota.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPartNota.Enabled = false;
            this.txtPartNota.Location = new System.Drawing.Point(79, 31);
            this.txtPartNota.Name = "txtPartNota";
            this.txtPartNota.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPartNota.NoDigitsAfterDecimalSymbol = 0;
            this.txtPartNota.Size = new System.Drawing.Size(69, 20);
            this.txtPartNota.TabIndex = 223;
            this.txtPartNota.Text = "0";
            // 
            // txtPartNomeNota
            // 
            this.txtPartNomeNota.Location = new System.Drawing.Point(156, 31);
            this.txtPartNomeNota.Name = "txtPartNomeNota";
            this.txtPartNomeNota.ReadOnly = true;
            this.txtPartNomeNota.Size = new System.Drawing.Size(284, 20);
            this.txtPartNomeNota.TabIndex = 224;
            // 
            // txtEmitente
            // 
            this.txtEmitente.Enabled = false;
            this.txtEmitente.Location = new System.Drawing.Point(504, 11);
            this.txtEmitente.Name = "txtEmitente";
            this.txtEmitente.Size = new System.Drawing.Size(99, 20);
            this.txtEmitente.TabIndex = 222;
            // 
            // txtDataSaida
            // 
            this.txtDataSaida.Location = new System.Drawing.Point(838, 11);
            this.txtDataSaida.Mask = "00/00/0000";
            this.txtDataSaida.Name = "txtDataSaida";
            this.txtDataSaida.Size = new System.Drawing.Size(70, 20);
            this.txtDataSaida.TabIndex = 221;
            this.txtDataSaida.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataEmis
            // 
            this.txtDataEmis.Location = new System.Drawing.Point(695, 11);
            this.txtDataEmis.Mask = "00/00/0000";
            this.txtDataEmis.Name = "txtDataEmis";
            this.txtDataEmis.Size = new System.Drawing.Size(70, 20);
            this.txtDataEmis.TabIndex = 220;
            this.txtDataEmis.ValidatingType = typeof(System.DateTime);
            // 
            // txtSitNota
            // 
            this.txtSitNota.Enabled = false;
            this.txtSitNota.Location = new System.Drawing.Point(306, 11);
            this.txtSitNota.Name = "txtSitNota";
            this.txtSitNota.Size = new System.Drawing.Size(134, 20);
            this.txtSitNota.TabIndex = 219;
            // 
            // txtSerNota
            // 
            this.txtSerNota.Enabled = false;
            this.txtSerNota.Location = new System.Drawing.Point(191, 11);
            this.txtSerNota.Name = "txtSerNota";
            this.txtSerNota.Size = new System.Drawing.Size(51, 20);
            this.txtSerNota.TabIndex = 218;
            // 
            // txtNrNota
            // 
            this.txtNrNota.BackColor = System.Drawing.SystemColors.Window;
            this.txtNrNota.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtNrNota.Enabled = false;
            this.txtNrNota.Location = new System.Drawing.Point(79, 11);
            this.txtNrNota.Name = "txtNrNota";
            this.txtNrNota.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtNrNota.NoDigitsAfterDecimalSymbol = 0;
            this.txtNrNota.Size = new System.Drawing.Size(69, 20);
            this.txtNrNota.TabIndex = 211;
            this.txtNrNota.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(445, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Duplicata:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 35);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Participante:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(772, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Data saida:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(617, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Data emissão:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(449, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Emitente:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(251, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Situação:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(156, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Serie:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Nota fiscal:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gbMovEstoque);
            this.tabPage2.Controls.Add(this.gvMovEstoque);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(919, 376);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Movimento Estoque";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbMovEstoque
            // 
            this.gbMovEstoque.Controls.Add(this.txtVlrISSQNProd);
            this.gbMovEstoque.Controls.Add(this.label67);
            this.gbMovEstoque.Controls.Add(this.txtAliqISSQNProd);
            this.gbMovEstoque.Controls.Add(this.label68);
            this.gbMovEstoque.Controls.Add(this.txtBaseISSQNProd);
            this.gbMovEstoque.Controls.Add(this.label69);
            this.gbMovEstoque.Controls.Add(this.txtCSTCofinsProd);
            this.gbMovEstoque.Controls.Add(this.label63);
            this.gbMovEstoque.Controls.Add(this.txtVlrCofinsProd);
            this.gbMovEstoque.Controls.Add(this.label64);
            this.gbMovEstoque.Controls.Add(this.txtAliqCofinsProd);
            this.gbMovEstoque.Controls.Add(this.label65);
            this.gbMovEstoque.Controls.Add(this.txtBaseCofinsProd);
            this.gbMovEstoque.Controls.Add(this.label66);
            this.gbMovEstoque.Controls.Add(this.txtCSTPisProd);
            this.gbMovEstoque.Controls.Add(this.label59);
            this.gbMovEstoque.Controls.Add(this.txtVlrPisProd);
            this.gbMovEstoque.Controls.Add(this.label60);
            this.gbMovEstoque.Controls.Add(this.txtAliqPisProd);
            this.gbMovEstoque.Controls.Add(this.label61);
            this.gbMovEstoque.Controls.Add(this.txtBasePisProd);
            this.gbMovEstoque.Controls.Add(this.label62);
            this.gbMovEstoque.Controls.Add(this.txtCSTIpiProd);
            this.gbMovEstoque.Controls.Add(this.label58);
            this.gbMovEstoque.Controls.Add(this.txtVlrIPIProd);
            this.gbMovEstoque.Controls.Add(this.label55);
            this.gbMovEstoque.Controls.Add(this.txtAliqIPIProd);
            this.gbMovEstoque.Controls.Add(this.label56);
            this.gbMovEstoque.Controls.Add(this.txtBaseIPIProd);
            this.gbMovEstoque.Controls.Add(this.label57);
            this.gbMovEstoque.Controls.Add(this.txtVlrIcmSTProd);
            this.gbMovEstoque.Controls.Add(this.label52);
            this.gbMovEstoque.Controls.Add(this.txtAliqIcmSTProd);
            this.gbMovEstoque.Controls.Add(this.label53);
            this.gbMovEstoque.Controls.Add(this.txtIcmStProd);
            this.gbMovEstoque.Controls.Add(this.label54);
            this.gbMovEstoque.Controls.Add(this.txtDescProd);
            this.gbMovEstoque.Controls.Add(this.label51);
            this.gbMovEstoque.Controls.Add(this.txtIcmProd);
            this.gbMovEstoque.Controls.Add(this.label49);
            this.gbMovEstoque.Controls.Add(this.txtAliqIcmProd);
            this.gbMovEstoque.Controls.Add(this.label50);
            this.gbMovEstoque.Controls.Add(this.txtCSTIcmProd);
            this.gbMovEstoque.Controls.Add(this.label48);
            this.gbMovEstoque.Controls.Add(this.txtBaseIcmProd);
            this.gbMovEstoque.Controls.Add(this.label47);
            this.gbMovEstoque.Controls.Add(this.txtCustoMedio);
            this.gbMovEstoque.Controls.Add(this.label46);
            this.gbMovEstoque.Controls.Add(this.txtDescCfopProd);
            this.gbMovEstoque.Controls.Add(this.txtCfopProd);
            this.gbMovEstoque.Controls.Add(this.label45);
            this.gbMovEstoque.Controls.Add(this.txtEstnome);
            this.gbMovEstoque.Controls.Add(this.btnPesqProduto);
            this.gbMovEstoque.Controls.Add(this.txtEstcod);
            this.gbMovEstoque.Controls.Add(this.label44);
            this.gbMovEstoque.Controls.Add(this.txtVlrTotal);
            this.gbMovEstoque.Controls.Add(this.label41);
            this.gbMovEstoque.Controls.Add(this.txtVlrUnit);
            this.gbMovEstoque.Controls.Add(this.label42);
            this.gbMovEstoque.Controls.Add(this.txtQtdade);
            this.gbMovEstoque.Controls.Add(this.label43);
            this.gbMovEstoque.Location = new System.Drawing.Point(8, 170);
            this.gbMovEstoque.Name = "gbMovEstoque";
            this.gbMovEstoque.Size = new System.Drawing.Size(907, 200);
            this.gbMovEstoque.TabIndex = 1;
            this.gbMovEstoque.TabStop = false;
            // 
            // txtDescProd
            // 
            this.txtDescProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDescProd.Enabled = false;
            this.txtDescProd.Location = new System.Drawing.Point(798, 56);
            this.txtDescProd.Name = "txtDescProd";
            this.txtDescProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDescProd.Size = new System.Drawing.Size(105, 20);
            this.txtDescProd.TabIndex = 252;
            this.txtDescProd.Text = "0,00";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(739, 60);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(56, 13);
            this.label51.TabIndex = 251;
            this.label51.Text = "Desconto:";
            // 
            // txtIcmProd
            // 
            this.txtIcmProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtIcmProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtIcmProd.Enabled = false;
            this.txtIcmProd.Location = new System.Drawing.Point(582, 56);
            this.txtIcmProd.Name = "txtIcmProd";
            this.txtIcmProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtIcmProd.Size = new System.Drawing.Size(105, 20);
            this.txtIcmProd.TabIndex = 250;
            this.txtIcmProd.Text = "0,00";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(518, 60);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(61, 13);
            this.label49.TabIndex = 249;
            this.label49.Text = "Valor ICMs:";
            // 
            // txtAliqIcmProd
            // 
            this.txtAliqIcmProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtAliqIcmProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAliqIcmProd.Enabled = false;
            this.txtAliqIcmProd.Location = new System.Drawing.Point(372, 56);
            this.txtAliqIcmProd.Name = "txtAliqIcmProd";
            this.txtAliqIcmProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAliqIcmProd.NoDigitsAfterDecimalSymbol = 0;
            this.txtAliqIcmProd.Size = new System.Drawing.Size(53, 20);
            this.txtAliqIcmProd.TabIndex = 248;
            this.txtAliqIcmProd.Text = "0";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(315, 60);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(54, 13);
            this.label50.TabIndex = 247;
            this.label50.Text = "Aliq.ICMs:";
            // 
            // txtCSTIcmProd
            // 
            this.txtCSTIcmProd.Enabled = false;
            this.txtCSTIcmProd.Location = new System.Drawing.Point(245, 56);
            this.txtCSTIcmProd.Name = "txtCSTIcmProd";
            this.txtCSTIcmProd.Size = new System.Drawing.Size(30, 20);
            this.txtCSTIcmProd.TabIndex = 246;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(186, 60);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(58, 13);
            this.label48.TabIndex = 245;
            this.label48.Text = "CST ICMs:";
            // 
            // txtBaseIcmProd
            // 
            this.txtBaseIcmProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseIcmProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseIcmProd.Enabled = false;
            this.txtBaseIcmProd.Location = new System.Drawing.Point(91, 56);
            this.txtBaseIcmProd.Name = "txtBaseIcmProd";
            this.txtBaseIcmProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseIcmProd.Size = new System.Drawing.Size(83, 20);
            this.txtBaseIcmProd.TabIndex = 244;
            this.txtBaseIcmProd.Text = "0,00";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(26, 60);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(61, 13);
            this.label47.TabIndex = 243;
            this.label47.Text = "Base ICMs:";
            // 
            // txtCustoMedio
            // 
            this.txtCustoMedio.BackColor = System.Drawing.SystemColors.Window;
            this.txtCustoMedio.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCustoMedio.Enabled = false;
            this.txtCustoMedio.Location = new System.Drawing.Point(798, 36);
            this.txtCustoMedio.Name = "txtCustoMedio";
            this.txtCustoMedio.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCustoMedio.Size = new System.Drawing.Size(105, 20);
            this.txtCustoMedio.TabIndex = 242;
            this.txtCustoMedio.Text = "0,00";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(727, 40);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(68, 13);
            this.label46.TabIndex = 241;
            this.label46.Text = "Custo medio:";
            // 
            // txtDescCfopProd
            // 
            this.txtDescCfopProd.Enabled = false;
            this.txtDescCfopProd.Location = new System.Drawing.Point(763, 16);
            this.txtDescCfopProd.Name = "txtDescCfopProd";
            this.txtDescCfopProd.Size = new System.Drawing.Size(140, 20);
            this.txtDescCfopProd.TabIndex = 240;
            // 
            // txtCfopProd
            // 
            this.txtCfopProd.Enabled = false;
            this.txtCfopProd.Location = new System.Drawing.Point(712, 16);
            this.txtCfopProd.Name = "txtCfopProd";
            this.txtCfopProd.Size = new System.Drawing.Size(49, 20);
            this.txtCfopProd.TabIndex = 239;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(671, 20);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(38, 13);
            this.label45.TabIndex = 228;
            this.label45.Text = "CFOP:";
            // 
            // txtEstnome
            // 
            this.txtEstnome.Location = new System.Drawing.Point(250, 16);
            this.txtEstnome.Name = "txtEstnome";
            this.txtEstnome.Size = new System.Drawing.Size(415, 20);
            this.txtEstnome.TabIndex = 227;
            // 
            // btnPesqProduto
            // 
            this.btnPesqProduto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPesqProduto.Enabled = false;
            this.btnPesqProduto.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqProduto.Location = new System.Drawing.Point(225, 16);
            this.btnPesqProduto.Name = "btnPesqProduto";
            this.btnPesqProduto.Size = new System.Drawing.Size(20, 20);
            this.btnPesqProduto.TabIndex = 226;
            this.btnPesqProduto.TabStop = false;
            // 
            // txtEstcod
            // 
            this.txtEstcod.Location = new System.Drawing.Point(91, 16);
            this.txtEstcod.Name = "txtEstcod";
            this.txtEstcod.Size = new System.Drawing.Size(129, 20);
            this.txtEstcod.TabIndex = 225;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(40, 20);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(47, 13);
            this.label44.TabIndex = 224;
            this.label44.Text = "Produto:";
            // 
            // txtVlrTotal
            // 
            this.txtVlrTotal.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrTotal.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrTotal.Enabled = false;
            this.txtVlrTotal.Location = new System.Drawing.Point(582, 36);
            this.txtVlrTotal.Name = "txtVlrTotal";
            this.txtVlrTotal.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrTotal.Size = new System.Drawing.Size(105, 20);
            this.txtVlrTotal.TabIndex = 223;
            this.txtVlrTotal.Text = "0,00";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(518, 40);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(61, 13);
            this.label41.TabIndex = 222;
            this.label41.Text = "Valor Total:";
            // 
            // txtVlrUnit
            // 
            this.txtVlrUnit.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrUnit.Enabled = false;
            this.txtVlrUnit.Location = new System.Drawing.Point(372, 36);
            this.txtVlrUnit.Name = "txtVlrUnit";
            this.txtVlrUnit.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrUnit.Size = new System.Drawing.Size(105, 20);
            this.txtVlrUnit.TabIndex = 221;
            this.txtVlrUnit.Text = "0,00";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(323, 40);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(46, 13);
            this.label42.TabIndex = 220;
            this.label42.Text = "Unitario:";
            // 
            // txtQtdade
            // 
            this.txtQtdade.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtdade.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtQtdade.Enabled = false;
            this.txtQtdade.Location = new System.Drawing.Point(91, 36);
            this.txtQtdade.Name = "txtQtdade";
            this.txtQtdade.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtQtdade.Size = new System.Drawing.Size(83, 20);
            this.txtQtdade.TabIndex = 219;
            this.txtQtdade.Text = "0,00";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(22, 40);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(65, 13);
            this.label43.TabIndex = 218;
            this.label43.Text = "Quantidade:";
            // 
            // gvMovEstoque
            // 
            this.gvMovEstoque.AllowUserToAddRows = false;
            this.gvMovEstoque.AllowUserToDeleteRows = false;
            this.gvMovEstoque.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvMovEstoque.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column9,
            this.Column13,
            this.Column10,
            this.Column11,
            this.Column12});
            this.gvMovEstoque.Location = new System.Drawing.Point(6, 6);
            this.gvMovEstoque.Name = "gvMovEstoque";
            this.gvMovEstoque.ReadOnly = true;
            this.gvMovEstoque.Size = new System.Drawing.Size(907, 158);
            this.gvMovEstoque.TabIndex = 0;
            this.gvMovEstoque.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvMovEstoque_CellMouseDoubleClick);
            // 
            // gvNotas
            // 
            this.gvNotas.AllowUserToAddRows = false;
            this.gvNotas.AllowUserToDeleteRows = false;
            this.gvNotas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvNotas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column7,
            this.Column6});
            this.gvNotas.Location = new System.Drawing.Point(9, 60);
            this.gvNotas.Name = "gvNotas";
            this.gvNotas.ReadOnly = true;
            this.gvNotas.Size = new System.Drawing.Size(927, 97);
            this.gvNotas.TabIndex = 216;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "nf_data";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "Data";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "nf_nota";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle2.Format = "N0";
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "Nota fiscal";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 85;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "nf_serie";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column3.HeaderText = "Serie";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 50;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "nf_clicod";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle4.Format = "N0";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column4.HeaderText = "Participante";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 85;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "nf_clnome";
            this.Column5.HeaderText = "Nome Participante";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 350;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "nf_cgc";
            this.Column7.HeaderText = "CNPJ / CPJ";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 120;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "nf_totnota";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle5.Format = "N2";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column6.HeaderText = "Valor da Nota";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 120;
            // 
            // rbSaida
            // 
            this.rbSaida.AutoSize = true;
            this.rbSaida.Location = new System.Drawing.Point(83, 35);
            this.rbSaida.Name = "rbSaida";
            this.rbSaida.Size = new System.Drawing.Size(52, 17);
            this.rbSaida.TabIndex = 215;
            this.rbSaida.TabStop = true;
            this.rbSaida.Text = "Saida";
            this.rbSaida.UseVisualStyleBackColor = true;
            this.rbSaida.Click += new System.EventHandler(this.rbSaida_Click);
            // 
            // rbEntrada
            // 
            this.rbEntrada.AutoSize = true;
            this.rbEntrada.Location = new System.Drawing.Point(9, 35);
            this.rbEntrada.Name = "rbEntrada";
            this.rbEntrada.Size = new System.Drawing.Size(62, 17);
            this.rbEntrada.TabIndex = 214;
            this.rbEntrada.TabStop = true;
            this.rbEntrada.Text = "Entrada";
            this.rbEntrada.UseVisualStyleBackColor = true;
            this.rbEntrada.Click += new System.EventHandler(this.rbEntrada_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 213;
            this.label3.Text = "Tipo da Nota";
            // 
            // btnPesqNfe
            // 
            this.btnPesqNfe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPesqNfe.Enabled = false;
            this.btnPesqNfe.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqNfe.Location = new System.Drawing.Point(231, 32);
            this.btnPesqNfe.Name = "btnPesqNfe";
            this.btnPesqNfe.Size = new System.Drawing.Size(20, 20);
            this.btnPesqNfe.TabIndex = 212;
            this.btnPesqNfe.TabStop = false;
            // 
            // txtNota
            // 
            this.txtNota.BackColor = System.Drawing.SystemColors.Window;
            this.txtNota.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtNota.Enabled = false;
            this.txtNota.Location = new System.Drawing.Point(143, 32);
            this.txtNota.Name = "txtNota";
            this.txtNota.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtNota.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota.Size = new System.Drawing.Size(83, 20);
            this.txtNota.TabIndex = 206;
            this.txtNota.Text = "0";
            this.txtNota.Leave += new System.EventHandler(this.txtNota_Leave);
            // 
            // txtClicod
            // 
            this.txtClicod.BackColor = System.Drawing.SystemColors.Window;
            this.txtClicod.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtClicod.Enabled = false;
            this.txtClicod.Location = new System.Drawing.Point(313, 32);
            this.txtClicod.Name = "txtClicod";
            this.txtClicod.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtClicod.NoDigitsAfterDecimalSymbol = 0;
            this.txtClicod.Size = new System.Drawing.Size(69, 20);
            this.txtClicod.TabIndex = 210;
            this.txtClicod.Text = "0";
            // 
            // txtClinome
            // 
            this.txtClinome.Location = new System.Drawing.Point(390, 32);
            this.txtClinome.Name = "txtClinome";
            this.txtClinome.ReadOnly = true;
            this.txtClinome.Size = new System.Drawing.Size(371, 20);
            this.txtClinome.TabIndex = 211;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(316, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 209;
            this.label9.Text = "Participante";
            // 
            // txtSerie
            // 
            this.txtSerie.Enabled = false;
            this.txtSerie.Location = new System.Drawing.Point(256, 32);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(51, 20);
            this.txtSerie.TabIndex = 208;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(266, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 207;
            this.label2.Text = "Série";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(151, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 205;
            this.label1.Text = "Número Nota";
            // 
            // txtVlrIcmSTProd
            // 
            this.txtVlrIcmSTProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrIcmSTProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrIcmSTProd.Enabled = false;
            this.txtVlrIcmSTProd.Location = new System.Drawing.Point(582, 76);
            this.txtVlrIcmSTProd.Name = "txtVlrIcmSTProd";
            this.txtVlrIcmSTProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrIcmSTProd.Size = new System.Drawing.Size(105, 20);
            this.txtVlrIcmSTProd.TabIndex = 258;
            this.txtVlrIcmSTProd.Text = "0,00";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(501, 80);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(78, 13);
            this.label52.TabIndex = 257;
            this.label52.Text = "Valor ICMs ST:";
            // 
            // txtAliqIcmSTProd
            // 
            this.txtAliqIcmSTProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtAliqIcmSTProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAliqIcmSTProd.Enabled = false;
            this.txtAliqIcmSTProd.Location = new System.Drawing.Point(372, 76);
            this.txtAliqIcmSTProd.Name = "txtAliqIcmSTProd";
            this.txtAliqIcmSTProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAliqIcmSTProd.NoDigitsAfterDecimalSymbol = 0;
            this.txtAliqIcmSTProd.Size = new System.Drawing.Size(53, 20);
            this.txtAliqIcmSTProd.TabIndex = 256;
            this.txtAliqIcmSTProd.Text = "0";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(298, 80);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(71, 13);
            this.label53.TabIndex = 255;
            this.label53.Text = "Aliq.ICMs ST:";
            // 
            // txtIcmStProd
            // 
            this.txtIcmStProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtIcmStProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtIcmStProd.Enabled = false;
            this.txtIcmStProd.Location = new System.Drawing.Point(91, 76);
            this.txtIcmStProd.Name = "txtIcmStProd";
            this.txtIcmStProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtIcmStProd.Size = new System.Drawing.Size(83, 20);
            this.txtIcmStProd.TabIndex = 254;
            this.txtIcmStProd.Text = "0,00";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(9, 80);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(78, 13);
            this.label54.TabIndex = 253;
            this.label54.Text = "Base ICMs ST:";
            // 
            // txtVlrIPIProd
            // 
            this.txtVlrIPIProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrIPIProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrIPIProd.Enabled = false;
            this.txtVlrIPIProd.Location = new System.Drawing.Point(582, 96);
            this.txtVlrIPIProd.Name = "txtVlrIPIProd";
            this.txtVlrIPIProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrIPIProd.Size = new System.Drawing.Size(105, 20);
            this.txtVlrIPIProd.TabIndex = 264;
            this.txtVlrIPIProd.Text = "0,00";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(529, 100);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(50, 13);
            this.label55.TabIndex = 263;
            this.label55.Text = "Valor IPI:";
            // 
            // txtAliqIPIProd
            // 
            this.txtAliqIPIProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtAliqIPIProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAliqIPIProd.Enabled = false;
            this.txtAliqIPIProd.Location = new System.Drawing.Point(372, 96);
            this.txtAliqIPIProd.Name = "txtAliqIPIProd";
            this.txtAliqIPIProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAliqIPIProd.NoDigitsAfterDecimalSymbol = 0;
            this.txtAliqIPIProd.Size = new System.Drawing.Size(53, 20);
            this.txtAliqIPIProd.TabIndex = 262;
            this.txtAliqIPIProd.Text = "0";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(326, 100);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(43, 13);
            this.label56.TabIndex = 261;
            this.label56.Text = "Aliq.IPI:";
            // 
            // txtBaseIPIProd
            // 
            this.txtBaseIPIProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseIPIProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseIPIProd.Enabled = false;
            this.txtBaseIPIProd.Location = new System.Drawing.Point(91, 96);
            this.txtBaseIPIProd.Name = "txtBaseIPIProd";
            this.txtBaseIPIProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseIPIProd.Size = new System.Drawing.Size(83, 20);
            this.txtBaseIPIProd.TabIndex = 260;
            this.txtBaseIPIProd.Text = "0,00";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(37, 100);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(50, 13);
            this.label57.TabIndex = 259;
            this.label57.Text = "Base IPI:";
            // 
            // txtCSTIpiProd
            // 
            this.txtCSTIpiProd.Enabled = false;
            this.txtCSTIpiProd.Location = new System.Drawing.Point(245, 97);
            this.txtCSTIpiProd.Name = "txtCSTIpiProd";
            this.txtCSTIpiProd.Size = new System.Drawing.Size(30, 20);
            this.txtCSTIpiProd.TabIndex = 266;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(197, 101);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(47, 13);
            this.label58.TabIndex = 265;
            this.label58.Text = "CST IPI:";
            // 
            // txtCSTPisProd
            // 
            this.txtCSTPisProd.Enabled = false;
            this.txtCSTPisProd.Location = new System.Drawing.Point(245, 117);
            this.txtCSTPisProd.Name = "txtCSTPisProd";
            this.txtCSTPisProd.Size = new System.Drawing.Size(30, 20);
            this.txtCSTPisProd.TabIndex = 274;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(193, 121);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(51, 13);
            this.label59.TabIndex = 273;
            this.label59.Text = "CST PIS:";
            // 
            // txtVlrPisProd
            // 
            this.txtVlrPisProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrPisProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrPisProd.Enabled = false;
            this.txtVlrPisProd.Location = new System.Drawing.Point(582, 116);
            this.txtVlrPisProd.Name = "txtVlrPisProd";
            this.txtVlrPisProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrPisProd.Size = new System.Drawing.Size(105, 20);
            this.txtVlrPisProd.TabIndex = 272;
            this.txtVlrPisProd.Text = "0,00";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(525, 120);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(54, 13);
            this.label60.TabIndex = 271;
            this.label60.Text = "Valor PIS:";
            // 
            // txtAliqPisProd
            // 
            this.txtAliqPisProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtAliqPisProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAliqPisProd.Enabled = false;
            this.txtAliqPisProd.Location = new System.Drawing.Point(372, 116);
            this.txtAliqPisProd.Name = "txtAliqPisProd";
            this.txtAliqPisProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAliqPisProd.NoDigitsAfterDecimalSymbol = 0;
            this.txtAliqPisProd.Size = new System.Drawing.Size(53, 20);
            this.txtAliqPisProd.TabIndex = 270;
            this.txtAliqPisProd.Text = "0";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(322, 120);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(47, 13);
            this.label61.TabIndex = 269;
            this.label61.Text = "Aliq.PIS:";
            // 
            // txtBasePisProd
            // 
            this.txtBasePisProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtBasePisProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBasePisProd.Enabled = false;
            this.txtBasePisProd.Location = new System.Drawing.Point(91, 116);
            this.txtBasePisProd.Name = "txtBasePisProd";
            this.txtBasePisProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBasePisProd.Size = new System.Drawing.Size(83, 20);
            this.txtBasePisProd.TabIndex = 268;
            this.txtBasePisProd.Text = "0,00";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(33, 120);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(54, 13);
            this.label62.TabIndex = 267;
            this.label62.Text = "Base PIS:";
            // 
            // txtCSTCofinsProd
            // 
            this.txtCSTCofinsProd.Enabled = false;
            this.txtCSTCofinsProd.Location = new System.Drawing.Point(245, 137);
            this.txtCSTCofinsProd.Name = "txtCSTCofinsProd";
            this.txtCSTCofinsProd.Size = new System.Drawing.Size(30, 20);
            this.txtCSTCofinsProd.TabIndex = 282;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(181, 141);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(63, 13);
            this.label63.TabIndex = 281;
            this.label63.Text = "CST Cofins:";
            // 
            // txtVlrCofinsProd
            // 
            this.txtVlrCofinsProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrCofinsProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrCofinsProd.Enabled = false;
            this.txtVlrCofinsProd.Location = new System.Drawing.Point(582, 136);
            this.txtVlrCofinsProd.Name = "txtVlrCofinsProd";
            this.txtVlrCofinsProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrCofinsProd.Size = new System.Drawing.Size(105, 20);
            this.txtVlrCofinsProd.TabIndex = 280;
            this.txtVlrCofinsProd.Text = "0,00";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(513, 140);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(66, 13);
            this.label64.TabIndex = 279;
            this.label64.Text = "Valor Cofins:";
            // 
            // txtAliqCofinsProd
            // 
            this.txtAliqCofinsProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtAliqCofinsProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAliqCofinsProd.Enabled = false;
            this.txtAliqCofinsProd.Location = new System.Drawing.Point(372, 136);
            this.txtAliqCofinsProd.Name = "txtAliqCofinsProd";
            this.txtAliqCofinsProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAliqCofinsProd.NoDigitsAfterDecimalSymbol = 0;
            this.txtAliqCofinsProd.Size = new System.Drawing.Size(53, 20);
            this.txtAliqCofinsProd.TabIndex = 278;
            this.txtAliqCofinsProd.Text = "0";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(310, 140);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(59, 13);
            this.label65.TabIndex = 277;
            this.label65.Text = "Aliq.Cofins:";
            // 
            // txtBaseCofinsProd
            // 
            this.txtBaseCofinsProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseCofinsProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseCofinsProd.Enabled = false;
            this.txtBaseCofinsProd.Location = new System.Drawing.Point(91, 136);
            this.txtBaseCofinsProd.Name = "txtBaseCofinsProd";
            this.txtBaseCofinsProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseCofinsProd.Size = new System.Drawing.Size(83, 20);
            this.txtBaseCofinsProd.TabIndex = 276;
            this.txtBaseCofinsProd.Text = "0,00";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(21, 140);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(66, 13);
            this.label66.TabIndex = 275;
            this.label66.Text = "Base Cofins:";
            // 
            // txtVlrISSQNProd
            // 
            this.txtVlrISSQNProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrISSQNProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrISSQNProd.Enabled = false;
            this.txtVlrISSQNProd.Location = new System.Drawing.Point(582, 156);
            this.txtVlrISSQNProd.Name = "txtVlrISSQNProd";
            this.txtVlrISSQNProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrISSQNProd.Size = new System.Drawing.Size(105, 20);
            this.txtVlrISSQNProd.TabIndex = 288;
            this.txtVlrISSQNProd.Text = "0,00";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(509, 160);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(70, 13);
            this.label67.TabIndex = 287;
            this.label67.Text = "Valor ISSQN:";
            // 
            // txtAliqISSQNProd
            // 
            this.txtAliqISSQNProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtAliqISSQNProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAliqISSQNProd.Enabled = false;
            this.txtAliqISSQNProd.Location = new System.Drawing.Point(372, 156);
            this.txtAliqISSQNProd.Name = "txtAliqISSQNProd";
            this.txtAliqISSQNProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAliqISSQNProd.NoDigitsAfterDecimalSymbol = 0;
            this.txtAliqISSQNProd.Size = new System.Drawing.Size(53, 20);
            this.txtAliqISSQNProd.TabIndex = 286;
            this.txtAliqISSQNProd.Text = "0";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(306, 160);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(63, 13);
            this.label68.TabIndex = 285;
            this.label68.Text = "Aliq.ISSQN:";
            // 
            // txtBaseISSQNProd
            // 
            this.txtBaseISSQNProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseISSQNProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseISSQNProd.Enabled = false;
            this.txtBaseISSQNProd.Location = new System.Drawing.Point(91, 156);
            this.txtBaseISSQNProd.Name = "txtBaseISSQNProd";
            this.txtBaseISSQNProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseISSQNProd.Size = new System.Drawing.Size(83, 20);
            this.txtBaseISSQNProd.TabIndex = 284;
            this.txtBaseISSQNProd.Text = "0,00";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(17, 160);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(70, 13);
            this.label69.TabIndex = 283;
            this.label69.Text = "Base ISSQN:";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "est_cod";
            this.Column8.HeaderText = "Produto";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 160;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "est_nome";
            this.Column9.HeaderText = "Descrição";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 360;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "est_unid";
            this.Column13.HeaderText = "Unid.";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 45;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "mov_qtdade";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle6.Format = "N2";
            this.Column10.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column10.HeaderText = "Quantidade";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 90;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "mov_valor";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle7.Format = "N2";
            this.Column11.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column11.HeaderText = "Unitario";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "mov_valor1";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle8.Format = "N2";
            this.Column12.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column12.HeaderText = "Total";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Frm_ManutencaoNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 587);
            this.Controls.Add(this.dgDados);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Frm_ManutencaoNFe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Manutencao das notas fiscais  -  Frm_ManutencaoNFe";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_ManutencaoNFe_KeyDown);
            this.dgDados.ResumeLayout(false);
            this.dgDados.PerformLayout();
            this.tcTabelas.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbTotaisNota.ResumeLayout(false);
            this.gbTotaisNota.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.gbMovEstoque.ResumeLayout(false);
            this.gbMovEstoque.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqProduto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMovEstoque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNotas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqNfe)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox dgDados;
        private System.Windows.Forms.PictureBox btnPesqNfe;
        private NumericBox.NumericBox txtNota;
        private NumericBox.NumericBox txtClicod;
        private System.Windows.Forms.TextBox txtClinome;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbSaida;
        private System.Windows.Forms.RadioButton rbEntrada;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView gvNotas;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.TabControl tcTabelas;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSitNota;
        private System.Windows.Forms.TextBox txtSerNota;
        private NumericBox.NumericBox txtNrNota;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtEmitente;
        private System.Windows.Forms.MaskedTextBox txtDataSaida;
        private System.Windows.Forms.MaskedTextBox txtDataEmis;
        private NumericBox.NumericBox txtPartNota;
        private System.Windows.Forms.TextBox txtPartNomeNota;
        private System.Windows.Forms.Label label14;
        private NumericBox.NumericBox txtPedido;
        private System.Windows.Forms.Label label13;
        private NumericBox.NumericBox txtDupl;
        private System.Windows.Forms.TextBox txtTipoFrete;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtProtNota;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtChaveNF;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtTipoPgto;
        private System.Windows.Forms.TextBox txtDescCFOP;
        private System.Windows.Forms.TextBox txtCFOP;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private NumericBox.NumericBox txtVend;
        private System.Windows.Forms.TextBox txtNomeVend;
        private System.Windows.Forms.Label label20;
        private NumericBox.NumericBox txtCondic;
        private System.Windows.Forms.TextBox txtDescCondic;
        private System.Windows.Forms.GroupBox gbTotaisNota;
        private NumericBox.NumericBox txtTotProdutos;
        private System.Windows.Forms.Label label22;
        private NumericBox.NumericBox txtTotNota;
        private System.Windows.Forms.Label label21;
        private NumericBox.NumericBox txtTotDesp;
        private System.Windows.Forms.Label label27;
        private NumericBox.NumericBox txtVlrST;
        private System.Windows.Forms.Label label28;
        private NumericBox.NumericBox txtBaseST;
        private System.Windows.Forms.Label label29;
        private NumericBox.NumericBox txtDesconto;
        private System.Windows.Forms.Label label30;
        private NumericBox.NumericBox txtVlrICMs;
        private System.Windows.Forms.Label label31;
        private NumericBox.NumericBox txtBaseICMs;
        private System.Windows.Forms.Label label32;
        private NumericBox.NumericBox txtTotIPI;
        private System.Windows.Forms.Label label24;
        private NumericBox.NumericBox txtSeguro;
        private System.Windows.Forms.Label label25;
        private NumericBox.NumericBox txtFrete;
        private System.Windows.Forms.Label label26;
        private NumericBox.NumericBox txtTotServicos;
        private System.Windows.Forms.Label label23;
        private NumericBox.NumericBox txtCofinsST;
        private System.Windows.Forms.Label label36;
        private NumericBox.NumericBox txtPisST;
        private System.Windows.Forms.Label label37;
        private NumericBox.NumericBox txtBasePisCofST;
        private System.Windows.Forms.Label label38;
        private NumericBox.NumericBox txtCofins;
        private System.Windows.Forms.Label label33;
        private NumericBox.NumericBox txtPis;
        private System.Windows.Forms.Label label34;
        private NumericBox.NumericBox txtBasePisCof;
        private System.Windows.Forms.Label label35;
        private NumericBox.NumericBox txtVlrISSQN;
        private System.Windows.Forms.Label label39;
        private NumericBox.NumericBox txtBaseISSQN;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.DataGridView gvMovEstoque;
        private System.Windows.Forms.GroupBox gbMovEstoque;
        private System.Windows.Forms.TextBox txtEstcod;
        private System.Windows.Forms.Label label44;
        private NumericBox.NumericBox txtVlrTotal;
        private System.Windows.Forms.Label label41;
        private NumericBox.NumericBox txtVlrUnit;
        private System.Windows.Forms.Label label42;
        private NumericBox.NumericBox txtQtdade;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtDescCfopProd;
        private System.Windows.Forms.TextBox txtCfopProd;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtEstnome;
        private System.Windows.Forms.PictureBox btnPesqProduto;
        private NumericBox.NumericBox txtCustoMedio;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtCSTIcmProd;
        private System.Windows.Forms.Label label48;
        private NumericBox.NumericBox txtBaseIcmProd;
        private System.Windows.Forms.Label label47;
        private NumericBox.NumericBox txtIcmProd;
        private System.Windows.Forms.Label label49;
        private NumericBox.NumericBox txtAliqIcmProd;
        private System.Windows.Forms.Label label50;
        private NumericBox.NumericBox txtDescProd;
        private System.Windows.Forms.Label label51;
        private NumericBox.NumericBox txtVlrIcmSTProd;
        private System.Windows.Forms.Label label52;
        private NumericBox.NumericBox txtAliqIcmSTProd;
        private System.Windows.Forms.Label label53;
        private NumericBox.NumericBox txtIcmStProd;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtCSTIpiProd;
        private System.Windows.Forms.Label label58;
        private NumericBox.NumericBox txtVlrIPIProd;
        private System.Windows.Forms.Label label55;
        private NumericBox.NumericBox txtAliqIPIProd;
        private System.Windows.Forms.Label label56;
        private NumericBox.NumericBox txtBaseIPIProd;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txtCSTPisProd;
        private System.Windows.Forms.Label label59;
        private NumericBox.NumericBox txtVlrPisProd;
        private System.Windows.Forms.Label label60;
        private NumericBox.NumericBox txtAliqPisProd;
        private System.Windows.Forms.Label label61;
        private NumericBox.NumericBox txtBasePisProd;
        private System.Windows.Forms.Label label62;
        private NumericBox.NumericBox txtVlrISSQNProd;
        private System.Windows.Forms.Label label67;
        private NumericBox.NumericBox txtAliqISSQNProd;
        private System.Windows.Forms.Label label68;
        private NumericBox.NumericBox txtBaseISSQNProd;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox txtCSTCofinsProd;
        private System.Windows.Forms.Label label63;
        private NumericBox.NumericBox txtVlrCofinsProd;
        private System.Windows.Forms.Label label64;
        private NumericBox.NumericBox txtAliqCofinsProd;
        private System.Windows.Forms.Label label65;
        private NumericBox.NumericBox txtBaseCofinsProd;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
    }
}
