namespace BRISATEC.OUTROS
{
    partial class Frm_FinalizaFormaPgto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_FinalizaFormaPgto));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbIndicador = new System.Windows.Forms.ComboBox();
            this.cmbAutCpa = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbEntrada = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtEntrada = new NumericBox.NumericBox();
            this.cmbCentro = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lbNotaAnt = new System.Windows.Forms.Label();
            this.txtNotaAnt = new NumericBox.NumericBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbKm = new System.Windows.Forms.Label();
            this.lbPlaca = new System.Windows.Forms.Label();
            this.txtCondicao = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtKm = new NumericBox.NumericBox();
            this.txtPlaca = new System.Windows.Forms.MaskedTextBox();
            this.txtObs2 = new System.Windows.Forms.TextBox();
            this.txtObs1 = new System.Windows.Forms.TextBox();
            this.txtVlrAcres = new NumericBox.NumericBox();
            this.txtPAcres = new NumericBox.NumericBox();
            this.txtVlrDesc = new NumericBox.NumericBox();
            this.txtPDesc = new NumericBox.NumericBox();
            this.txtCgc = new System.Windows.Forms.TextBox();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.gbFormas = new System.Windows.Forms.GroupBox();
            this.txtDescricaoOutras = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSaldo = new NumericBox.NumericBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTroco = new NumericBox.NumericBox();
            this.txtForma = new NumericBox.NumericBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gvFormas = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTotPgto = new NumericBox.NumericBox();
            this.txtTotVenda = new NumericBox.NumericBox();
            this.btn_abandona = new System.Windows.Forms.Button();
            this.btn_confirma = new System.Windows.Forms.Button();
            this.btn_fichaCliente = new System.Windows.Forms.Button();
            this.btn_emite = new System.Windows.Forms.Button();
            this.gbPgto = new System.Windows.Forms.GroupBox();
            this.gvPgto = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label19 = new System.Windows.Forms.Label();
            this.txtValidando = new System.Windows.Forms.Label();
            this.pgbValidando = new System.Windows.Forms.ProgressBar();
            this.txtValidar = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.gbDuplicatas = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDuplicata = new NumericBox.NumericBox();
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
            this.button2 = new System.Windows.Forms.Button();
            this.lbParcela = new System.Windows.Forms.Label();
            this.txtParcela = new NumericBox.NumericBox();
            this.txtQtdeParcela = new NumericBox.NumericBox();
            this.txtVctoDeb = new System.Windows.Forms.MaskedTextBox();
            this.gbDados.SuspendLayout();
            this.gbFormas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvFormas)).BeginInit();
            this.gbPgto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPgto)).BeginInit();
            this.gbDuplicatas.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.label23);
            this.gbDados.Controls.Add(this.cmbIndicador);
            this.gbDados.Controls.Add(this.cmbAutCpa);
            this.gbDados.Controls.Add(this.label22);
            this.gbDados.Controls.Add(this.cmbEntrada);
            this.gbDados.Controls.Add(this.label21);
            this.gbDados.Controls.Add(this.txtEntrada);
            this.gbDados.Controls.Add(this.cmbCentro);
            this.gbDados.Controls.Add(this.label20);
            this.gbDados.Controls.Add(this.lbNotaAnt);
            this.gbDados.Controls.Add(this.txtNotaAnt);
            this.gbDados.Controls.Add(this.label8);
            this.gbDados.Controls.Add(this.lbKm);
            this.gbDados.Controls.Add(this.lbPlaca);
            this.gbDados.Controls.Add(this.txtCondicao);
            this.gbDados.Controls.Add(this.label7);
            this.gbDados.Controls.Add(this.label6);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Controls.Add(this.txtKm);
            this.gbDados.Controls.Add(this.txtPlaca);
            this.gbDados.Controls.Add(this.txtObs2);
            this.gbDados.Controls.Add(this.txtObs1);
            this.gbDados.Controls.Add(this.txtVlrAcres);
            this.gbDados.Controls.Add(this.txtPAcres);
            this.gbDados.Controls.Add(this.txtVlrDesc);
            this.gbDados.Controls.Add(this.txtPDesc);
            this.gbDados.Controls.Add(this.txtCgc);
            this.gbDados.Controls.Add(this.txtCliente);
            this.gbDados.Location = new System.Drawing.Point(13, 3);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(462, 214);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(196, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(54, 13);
            this.label23.TabIndex = 82;
            this.label23.Text = "Indicador:";
            // 
            // cmbIndicador
            // 
            this.cmbIndicador.DisplayMember = "descricao";
            this.cmbIndicador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIndicador.FormattingEnabled = true;
            this.cmbIndicador.Items.AddRange(new object[] {
            "Operacao Presencial",
            "NFC-e em Operacao com Entrega a Domicilio"});
            this.cmbIndicador.Location = new System.Drawing.Point(253, 29);
            this.cmbIndicador.Name = "cmbIndicador";
            this.cmbIndicador.Size = new System.Drawing.Size(203, 21);
            this.cmbIndicador.TabIndex = 81;
            this.cmbIndicador.ValueMember = "codigo";
            this.cmbIndicador.SelectedValueChanged += new System.EventHandler(this.cmbIndicador_SelectedValueChanged);
            // 
            // cmbAutCpa
            // 
            this.cmbAutCpa.DisplayMember = "a_codnome";
            this.cmbAutCpa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutCpa.FormattingEnabled = true;
            this.cmbAutCpa.Location = new System.Drawing.Point(72, 50);
            this.cmbAutCpa.Name = "cmbAutCpa";
            this.cmbAutCpa.Size = new System.Drawing.Size(384, 21);
            this.cmbAutCpa.TabIndex = 80;
            this.cmbAutCpa.ValueMember = "a_id";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(1, 53);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(68, 13);
            this.label22.TabIndex = 79;
            this.label22.Text = "Aut.Comprar:";
            // 
            // cmbEntrada
            // 
            this.cmbEntrada.DisplayMember = "f_descri";
            this.cmbEntrada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntrada.FormattingEnabled = true;
            this.cmbEntrada.Location = new System.Drawing.Point(162, 91);
            this.cmbEntrada.Name = "cmbEntrada";
            this.cmbEntrada.Size = new System.Drawing.Size(294, 21);
            this.cmbEntrada.TabIndex = 3;
            this.cmbEntrada.ValueMember = "f_codigo";
            this.cmbEntrada.Visible = false;
            this.cmbEntrada.SelectedIndexChanged += new System.EventHandler(this.cmbEntrada_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(22, 94);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 13);
            this.label21.TabIndex = 78;
            this.label21.Text = "Entrada:";
            // 
            // txtEntrada
            // 
            this.txtEntrada.BackColor = System.Drawing.SystemColors.Window;
            this.txtEntrada.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtEntrada.Location = new System.Drawing.Point(72, 91);
            this.txtEntrada.Name = "txtEntrada";
            this.txtEntrada.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtEntrada.Size = new System.Drawing.Size(82, 20);
            this.txtEntrada.TabIndex = 3;
            this.txtEntrada.Text = "0,00";
            this.txtEntrada.Leave += new System.EventHandler(this.txtEntrada_Leave);
            // 
            // cmbCentro
            // 
            this.cmbCentro.DisplayMember = "c_nome";
            this.cmbCentro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentro.FormattingEnabled = true;
            this.cmbCentro.Location = new System.Drawing.Point(72, 191);
            this.cmbCentro.Name = "cmbCentro";
            this.cmbCentro.Size = new System.Drawing.Size(384, 21);
            this.cmbCentro.TabIndex = 76;
            this.cmbCentro.ValueMember = "c_id";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(4, 194);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 13);
            this.label20.TabIndex = 24;
            this.label20.Text = "C. de Custo:";
            // 
            // lbNotaAnt
            // 
            this.lbNotaAnt.AutoSize = true;
            this.lbNotaAnt.Location = new System.Drawing.Point(299, 135);
            this.lbNotaAnt.Name = "lbNotaAnt";
            this.lbNotaAnt.Size = new System.Drawing.Size(72, 13);
            this.lbNotaAnt.TabIndex = 22;
            this.lbNotaAnt.Text = "Nota Anterior:";
            this.lbNotaAnt.Visible = false;
            // 
            // txtNotaAnt
            // 
            this.txtNotaAnt.BackColor = System.Drawing.SystemColors.Window;
            this.txtNotaAnt.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtNotaAnt.Location = new System.Drawing.Point(374, 132);
            this.txtNotaAnt.Name = "txtNotaAnt";
            this.txtNotaAnt.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtNotaAnt.NoDigitsAfterDecimalSymbol = 0;
            this.txtNotaAnt.Size = new System.Drawing.Size(80, 20);
            this.txtNotaAnt.TabIndex = 2;
            this.txtNotaAnt.Text = "0";
            this.txtNotaAnt.Visible = false;
            this.txtNotaAnt.Leave += new System.EventHandler(this.txtNotaAnt_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Condição:";
            // 
            // lbKm
            // 
            this.lbKm.AutoSize = true;
            this.lbKm.Location = new System.Drawing.Point(376, 115);
            this.lbKm.Name = "lbKm";
            this.lbKm.Size = new System.Drawing.Size(25, 13);
            this.lbKm.TabIndex = 18;
            this.lbKm.Text = "Km:";
            this.lbKm.Visible = false;
            // 
            // lbPlaca
            // 
            this.lbPlaca.AutoSize = true;
            this.lbPlaca.Location = new System.Drawing.Point(254, 115);
            this.lbPlaca.Name = "lbPlaca";
            this.lbPlaca.Size = new System.Drawing.Size(37, 13);
            this.lbPlaca.TabIndex = 17;
            this.lbPlaca.Text = "Placa:";
            this.lbPlaca.Visible = false;
            // 
            // txtCondicao
            // 
            this.txtCondicao.Location = new System.Drawing.Point(72, 71);
            this.txtCondicao.Name = "txtCondicao";
            this.txtCondicao.Size = new System.Drawing.Size(384, 20);
            this.txtCondicao.TabIndex = 2;
            this.txtCondicao.Enter += new System.EventHandler(this.txtCondicao_Enter);
            this.txtCondicao.Leave += new System.EventHandler(this.txtCondicao_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(40, 154);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Obs:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(160, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "R$:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(160, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "R$:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Acréscimo:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Desconto:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "CPF / CNPJ:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Cliente:";
            // 
            // txtKm
            // 
            this.txtKm.BackColor = System.Drawing.SystemColors.Window;
            this.txtKm.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtKm.Location = new System.Drawing.Point(403, 112);
            this.txtKm.Name = "txtKm";
            this.txtKm.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtKm.NoDigitsAfterDecimalSymbol = 1;
            this.txtKm.Size = new System.Drawing.Size(51, 20);
            this.txtKm.TabIndex = 10;
            this.txtKm.Text = "0,0";
            this.txtKm.Visible = false;
            // 
            // txtPlaca
            // 
            this.txtPlaca.Location = new System.Drawing.Point(294, 112);
            this.txtPlaca.Mask = "LLL-9a99";
            this.txtPlaca.Name = "txtPlaca";
            this.txtPlaca.Size = new System.Drawing.Size(58, 20);
            this.txtPlaca.TabIndex = 9;
            this.txtPlaca.Visible = false;
            // 
            // txtObs2
            // 
            this.txtObs2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObs2.Location = new System.Drawing.Point(72, 171);
            this.txtObs2.Name = "txtObs2";
            this.txtObs2.Size = new System.Drawing.Size(384, 20);
            this.txtObs2.TabIndex = 8;
            // 
            // txtObs1
            // 
            this.txtObs1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObs1.Location = new System.Drawing.Point(72, 151);
            this.txtObs1.Name = "txtObs1";
            this.txtObs1.Size = new System.Drawing.Size(384, 20);
            this.txtObs1.TabIndex = 7;
            // 
            // txtVlrAcres
            // 
            this.txtVlrAcres.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrAcres.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrAcres.Location = new System.Drawing.Point(187, 131);
            this.txtVlrAcres.Name = "txtVlrAcres";
            this.txtVlrAcres.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrAcres.Size = new System.Drawing.Size(61, 20);
            this.txtVlrAcres.TabIndex = 6;
            this.txtVlrAcres.Text = "0,00";
            this.txtVlrAcres.Leave += new System.EventHandler(this.txtVlrAcres_Leave);
            // 
            // txtPAcres
            // 
            this.txtPAcres.BackColor = System.Drawing.SystemColors.Window;
            this.txtPAcres.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPAcres.Location = new System.Drawing.Point(72, 131);
            this.txtPAcres.Name = "txtPAcres";
            this.txtPAcres.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPAcres.NoDigitsAfterDecimalSymbol = 8;
            this.txtPAcres.Size = new System.Drawing.Size(82, 20);
            this.txtPAcres.TabIndex = 5;
            this.txtPAcres.Text = "0,00000000";
            this.txtPAcres.Leave += new System.EventHandler(this.txtPAcres_Leave);
            // 
            // txtVlrDesc
            // 
            this.txtVlrDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrDesc.Location = new System.Drawing.Point(187, 111);
            this.txtVlrDesc.Name = "txtVlrDesc";
            this.txtVlrDesc.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrDesc.Size = new System.Drawing.Size(61, 20);
            this.txtVlrDesc.TabIndex = 4;
            this.txtVlrDesc.Text = "0,00";
            this.txtVlrDesc.Leave += new System.EventHandler(this.txtVlrDesc_Leave);
            // 
            // txtPDesc
            // 
            this.txtPDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtPDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPDesc.Location = new System.Drawing.Point(72, 111);
            this.txtPDesc.Name = "txtPDesc";
            this.txtPDesc.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPDesc.NoDigitsAfterDecimalSymbol = 8;
            this.txtPDesc.Size = new System.Drawing.Size(82, 20);
            this.txtPDesc.TabIndex = 3;
            this.txtPDesc.Text = "0,00000000";
            this.txtPDesc.Leave += new System.EventHandler(this.txtPDesc_Leave);
            // 
            // txtCgc
            // 
            this.txtCgc.Location = new System.Drawing.Point(72, 29);
            this.txtCgc.Name = "txtCgc";
            this.txtCgc.Size = new System.Drawing.Size(121, 20);
            this.txtCgc.TabIndex = 1;
            this.txtCgc.Leave += new System.EventHandler(this.txtCgc_Leave);
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(72, 9);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(384, 20);
            this.txtCliente.TabIndex = 0;
            this.txtCliente.Enter += new System.EventHandler(this.txtCliente_Enter);
            this.txtCliente.Leave += new System.EventHandler(this.txtCliente_Leave);
            // 
            // gbFormas
            // 
            this.gbFormas.Controls.Add(this.txtDescricaoOutras);
            this.gbFormas.Controls.Add(this.label15);
            this.gbFormas.Controls.Add(this.txtSaldo);
            this.gbFormas.Controls.Add(this.label13);
            this.gbFormas.Controls.Add(this.label14);
            this.gbFormas.Controls.Add(this.txtTroco);
            this.gbFormas.Controls.Add(this.txtForma);
            this.gbFormas.Controls.Add(this.label11);
            this.gbFormas.Controls.Add(this.gvFormas);
            this.gbFormas.Controls.Add(this.label12);
            this.gbFormas.Controls.Add(this.label10);
            this.gbFormas.Controls.Add(this.txtTotPgto);
            this.gbFormas.Controls.Add(this.txtTotVenda);
            this.gbFormas.Enabled = false;
            this.gbFormas.Location = new System.Drawing.Point(12, 216);
            this.gbFormas.Name = "gbFormas";
            this.gbFormas.Size = new System.Drawing.Size(464, 398);
            this.gbFormas.TabIndex = 1;
            this.gbFormas.TabStop = false;
            // 
            // txtDescricaoOutras
            // 
            this.txtDescricaoOutras.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoOutras.Location = new System.Drawing.Point(297, 371);
            this.txtDescricaoOutras.Name = "txtDescricaoOutras";
            this.txtDescricaoOutras.Size = new System.Drawing.Size(153, 20);
            this.txtDescricaoOutras.TabIndex = 80;
            this.txtDescricaoOutras.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(26, 367);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(127, 20);
            this.label15.TabIndex = 28;
            this.label15.Text = "Saldo à Pagar:";
            // 
            // txtSaldo
            // 
            this.txtSaldo.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldo.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldo.Enabled = false;
            this.txtSaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSaldo.Location = new System.Drawing.Point(154, 365);
            this.txtSaldo.Name = "txtSaldo";
            this.txtSaldo.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSaldo.Size = new System.Drawing.Size(101, 26);
            this.txtSaldo.TabIndex = 27;
            this.txtSaldo.Text = "0,00";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(291, 344);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 20);
            this.label13.TabIndex = 26;
            this.label13.Text = "Troco:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(284, 316);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 20);
            this.label14.TabIndex = 25;
            this.label14.Text = "Forma:";
            // 
            // txtTroco
            // 
            this.txtTroco.BackColor = System.Drawing.SystemColors.Window;
            this.txtTroco.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTroco.Enabled = false;
            this.txtTroco.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTroco.ForeColor = System.Drawing.Color.Red;
            this.txtTroco.Location = new System.Drawing.Point(352, 341);
            this.txtTroco.Name = "txtTroco";
            this.txtTroco.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTroco.Size = new System.Drawing.Size(101, 26);
            this.txtTroco.TabIndex = 24;
            this.txtTroco.Text = "0,00";
            // 
            // txtForma
            // 
            this.txtForma.BackColor = System.Drawing.SystemColors.Window;
            this.txtForma.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtForma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtForma.Location = new System.Drawing.Point(352, 315);
            this.txtForma.Name = "txtForma";
            this.txtForma.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtForma.Size = new System.Drawing.Size(101, 26);
            this.txtForma.TabIndex = 23;
            this.txtForma.Text = "0,00";
            this.txtForma.Leave += new System.EventHandler(this.txtForma_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(3, 341);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 20);
            this.label11.TabIndex = 22;
            this.label11.Text = "Total Pagamento:";
            // 
            // gvFormas
            // 
            this.gvFormas.AllowUserToAddRows = false;
            this.gvFormas.AllowUserToDeleteRows = false;
            this.gvFormas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvFormas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.gvFormas.Location = new System.Drawing.Point(6, 43);
            this.gvFormas.MultiSelect = false;
            this.gvFormas.Name = "gvFormas";
            this.gvFormas.ReadOnly = true;
            this.gvFormas.RowHeadersWidth = 15;
            this.gvFormas.Size = new System.Drawing.Size(449, 265);
            this.gvFormas.StandardTab = true;
            this.gvFormas.TabIndex = 20;
            this.gvFormas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvFormas_CellDoubleClick);
            this.gvFormas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_FinalizaFormaPgto_KeyDown);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "f_codigo";
            this.Column1.HeaderText = "Forma";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 65;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "f_descri";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 285;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "f_tipo";
            this.Column3.HeaderText = "Tipo";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(17, 316);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(136, 20);
            this.label12.TabIndex = 21;
            this.label12.Text = "Total da Venda:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(22, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(385, 29);
            this.label10.TabIndex = 19;
            this.label10.Text = "Escolha a Forma de Pagamento";
            // 
            // txtTotPgto
            // 
            this.txtTotPgto.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotPgto.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotPgto.Enabled = false;
            this.txtTotPgto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotPgto.Location = new System.Drawing.Point(154, 339);
            this.txtTotPgto.Name = "txtTotPgto";
            this.txtTotPgto.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotPgto.Size = new System.Drawing.Size(101, 26);
            this.txtTotPgto.TabIndex = 20;
            this.txtTotPgto.Text = "0,00";
            // 
            // txtTotVenda
            // 
            this.txtTotVenda.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotVenda.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotVenda.Enabled = false;
            this.txtTotVenda.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotVenda.ForeColor = System.Drawing.Color.Blue;
            this.txtTotVenda.Location = new System.Drawing.Point(154, 313);
            this.txtTotVenda.Name = "txtTotVenda";
            this.txtTotVenda.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotVenda.Size = new System.Drawing.Size(101, 26);
            this.txtTotVenda.TabIndex = 19;
            this.txtTotVenda.Text = "0,00";
            // 
            // btn_abandona
            // 
            this.btn_abandona.Location = new System.Drawing.Point(524, 614);
            this.btn_abandona.Name = "btn_abandona";
            this.btn_abandona.Size = new System.Drawing.Size(124, 31);
            this.btn_abandona.TabIndex = 103;
            this.btn_abandona.Text = "Abandona";
            this.btn_abandona.UseVisualStyleBackColor = true;
            this.btn_abandona.Click += new System.EventHandler(this.btn_abandona_Click);
            // 
            // btn_confirma
            // 
            this.btn_confirma.Enabled = false;
            this.btn_confirma.Location = new System.Drawing.Point(20, 614);
            this.btn_confirma.Name = "btn_confirma";
            this.btn_confirma.Size = new System.Drawing.Size(124, 31);
            this.btn_confirma.TabIndex = 102;
            this.btn_confirma.Text = "Confirma";
            this.btn_confirma.UseVisualStyleBackColor = true;
            this.btn_confirma.Click += new System.EventHandler(this.btn_confirma_Click);
            // 
            // btn_fichaCliente
            // 
            this.btn_fichaCliente.Location = new System.Drawing.Point(188, 614);
            this.btn_fichaCliente.Name = "btn_fichaCliente";
            this.btn_fichaCliente.Size = new System.Drawing.Size(124, 31);
            this.btn_fichaCliente.TabIndex = 100;
            this.btn_fichaCliente.Text = "Ficha do Cliente";
            this.btn_fichaCliente.UseVisualStyleBackColor = true;
            this.btn_fichaCliente.Click += new System.EventHandler(this.btn_fichaCliente_Click);
            // 
            // btn_emite
            // 
            this.btn_emite.Enabled = false;
            this.btn_emite.Location = new System.Drawing.Point(356, 614);
            this.btn_emite.Name = "btn_emite";
            this.btn_emite.Size = new System.Drawing.Size(124, 31);
            this.btn_emite.TabIndex = 101;
            this.btn_emite.Text = "Emite NFC-e";
            this.btn_emite.UseVisualStyleBackColor = true;
            this.btn_emite.Click += new System.EventHandler(this.btn_emite_Click);
            // 
            // gbPgto
            // 
            this.gbPgto.Controls.Add(this.gvPgto);
            this.gbPgto.Controls.Add(this.label19);
            this.gbPgto.Controls.Add(this.txtValidando);
            this.gbPgto.Controls.Add(this.pgbValidando);
            this.gbPgto.Controls.Add(this.txtValidar);
            this.gbPgto.Enabled = false;
            this.gbPgto.Location = new System.Drawing.Point(481, 3);
            this.gbPgto.Name = "gbPgto";
            this.gbPgto.Size = new System.Drawing.Size(345, 266);
            this.gbPgto.TabIndex = 27;
            this.gbPgto.TabStop = false;
            // 
            // gvPgto
            // 
            this.gvPgto.AllowUserToAddRows = false;
            this.gvPgto.AllowUserToDeleteRows = false;
            this.gvPgto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPgto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.gvPgto.Location = new System.Drawing.Point(7, 42);
            this.gvPgto.Name = "gvPgto";
            this.gvPgto.ReadOnly = true;
            this.gvPgto.RowHeadersWidth = 15;
            this.gvPgto.Size = new System.Drawing.Size(332, 180);
            this.gvPgto.TabIndex = 20;
            this.gvPgto.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPgto_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "f_descri";
            this.dataGridViewTextBoxColumn2.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 230;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "f_vlrtot";
            this.dataGridViewTextBoxColumn3.HeaderText = "R$";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(38, 10);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(277, 29);
            this.label19.TabIndex = 19;
            this.label19.Text = "Formas de Pagamento";
            // 
            // txtValidando
            // 
            this.txtValidando.AutoSize = true;
            this.txtValidando.Location = new System.Drawing.Point(10, 230);
            this.txtValidando.Name = "txtValidando";
            this.txtValidando.Size = new System.Drawing.Size(90, 13);
            this.txtValidando.TabIndex = 19;
            this.txtValidando.Text = "Validando NFC-e:";
            this.txtValidando.Visible = false;
            // 
            // pgbValidando
            // 
            this.pgbValidando.Location = new System.Drawing.Point(103, 225);
            this.pgbValidando.Name = "pgbValidando";
            this.pgbValidando.Size = new System.Drawing.Size(240, 23);
            this.pgbValidando.TabIndex = 104;
            this.pgbValidando.Visible = false;
            // 
            // txtValidar
            // 
            this.txtValidar.AutoSize = true;
            this.txtValidar.ForeColor = System.Drawing.Color.Blue;
            this.txtValidar.Location = new System.Drawing.Point(105, 250);
            this.txtValidar.Name = "txtValidar";
            this.txtValidar.Size = new System.Drawing.Size(38, 13);
            this.txtValidar.TabIndex = 105;
            this.txtValidar.Text = "validar";
            this.txtValidar.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(690, 614);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(124, 31);
            this.button1.TabIndex = 106;
            this.button1.Text = "Voltar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // gbDuplicatas
            // 
            this.gbDuplicatas.Controls.Add(this.label18);
            this.gbDuplicatas.Controls.Add(this.label17);
            this.gbDuplicatas.Controls.Add(this.label16);
            this.gbDuplicatas.Controls.Add(this.label9);
            this.gbDuplicatas.Controls.Add(this.txtDuplicata);
            this.gbDuplicatas.Controls.Add(this.txtValor12);
            this.gbDuplicatas.Controls.Add(this.txtDt12);
            this.gbDuplicatas.Controls.Add(this.txtPrazo12);
            this.gbDuplicatas.Controls.Add(this.txtValor11);
            this.gbDuplicatas.Controls.Add(this.txtDt11);
            this.gbDuplicatas.Controls.Add(this.txtPrazo11);
            this.gbDuplicatas.Controls.Add(this.txtValor10);
            this.gbDuplicatas.Controls.Add(this.txtDt10);
            this.gbDuplicatas.Controls.Add(this.txtPrazo10);
            this.gbDuplicatas.Controls.Add(this.txtValor9);
            this.gbDuplicatas.Controls.Add(this.txtDt9);
            this.gbDuplicatas.Controls.Add(this.txtPrazo9);
            this.gbDuplicatas.Controls.Add(this.txtValor8);
            this.gbDuplicatas.Controls.Add(this.txtDt8);
            this.gbDuplicatas.Controls.Add(this.txtPrazo8);
            this.gbDuplicatas.Controls.Add(this.txtValor7);
            this.gbDuplicatas.Controls.Add(this.txtDt7);
            this.gbDuplicatas.Controls.Add(this.txtPrazo7);
            this.gbDuplicatas.Controls.Add(this.txtValor6);
            this.gbDuplicatas.Controls.Add(this.txtDt6);
            this.gbDuplicatas.Controls.Add(this.txtPrazo6);
            this.gbDuplicatas.Controls.Add(this.txtValor5);
            this.gbDuplicatas.Controls.Add(this.txtDt5);
            this.gbDuplicatas.Controls.Add(this.txtPrazo5);
            this.gbDuplicatas.Controls.Add(this.txtValor4);
            this.gbDuplicatas.Controls.Add(this.txtDt4);
            this.gbDuplicatas.Controls.Add(this.txtPrazo4);
            this.gbDuplicatas.Controls.Add(this.txtValor3);
            this.gbDuplicatas.Controls.Add(this.txtDt3);
            this.gbDuplicatas.Controls.Add(this.txtPrazo3);
            this.gbDuplicatas.Controls.Add(this.txtValor2);
            this.gbDuplicatas.Controls.Add(this.txtDt2);
            this.gbDuplicatas.Controls.Add(this.txtPrazo2);
            this.gbDuplicatas.Controls.Add(this.txtValor1);
            this.gbDuplicatas.Controls.Add(this.txtDt1);
            this.gbDuplicatas.Controls.Add(this.txtPrazo1);
            this.gbDuplicatas.Enabled = false;
            this.gbDuplicatas.Location = new System.Drawing.Point(482, 270);
            this.gbDuplicatas.Name = "gbDuplicatas";
            this.gbDuplicatas.Size = new System.Drawing.Size(344, 270);
            this.gbDuplicatas.TabIndex = 107;
            this.gbDuplicatas.TabStop = false;
            this.gbDuplicatas.Text = "Duplicatas";
            this.gbDuplicatas.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 29);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 13);
            this.label18.TabIndex = 96;
            this.label18.Text = "Duplicata:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(276, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 13);
            this.label17.TabIndex = 95;
            this.label17.Text = "Valor";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(176, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 13);
            this.label16.TabIndex = 94;
            this.label16.Text = "Vencimento";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(131, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Prazo";
            // 
            // txtDuplicata
            // 
            this.txtDuplicata.BackColor = System.Drawing.SystemColors.Window;
            this.txtDuplicata.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDuplicata.Location = new System.Drawing.Point(64, 26);
            this.txtDuplicata.Name = "txtDuplicata";
            this.txtDuplicata.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDuplicata.NoDigitsAfterDecimalSymbol = 0;
            this.txtDuplicata.Size = new System.Drawing.Size(59, 20);
            this.txtDuplicata.TabIndex = 93;
            this.txtDuplicata.Text = "0";
            this.txtDuplicata.Leave += new System.EventHandler(this.txtDuplicata_Leave);
            // 
            // txtValor12
            // 
            this.txtValor12.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor12.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor12.Location = new System.Drawing.Point(252, 246);
            this.txtValor12.Name = "txtValor12";
            this.txtValor12.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor12.Size = new System.Drawing.Size(79, 20);
            this.txtValor12.TabIndex = 92;
            this.txtValor12.Text = "0,00";
            // 
            // txtDt12
            // 
            this.txtDt12.Location = new System.Drawing.Point(170, 246);
            this.txtDt12.Mask = "00/00/0000";
            this.txtDt12.Name = "txtDt12";
            this.txtDt12.Size = new System.Drawing.Size(79, 20);
            this.txtDt12.TabIndex = 88;
            this.txtDt12.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo12
            // 
            this.txtPrazo12.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo12.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo12.Location = new System.Drawing.Point(129, 246);
            this.txtPrazo12.Name = "txtPrazo12";
            this.txtPrazo12.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo12.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo12.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo12.TabIndex = 87;
            this.txtPrazo12.Text = "0";
            this.txtPrazo12.Leave += new System.EventHandler(this.txtPrazo12_Leave);
            // 
            // txtValor11
            // 
            this.txtValor11.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor11.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor11.Location = new System.Drawing.Point(252, 226);
            this.txtValor11.Name = "txtValor11";
            this.txtValor11.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor11.Size = new System.Drawing.Size(79, 20);
            this.txtValor11.TabIndex = 91;
            this.txtValor11.Text = "0,00";
            this.txtValor11.Leave += new System.EventHandler(this.txtValor11_Leave);
            // 
            // txtDt11
            // 
            this.txtDt11.Location = new System.Drawing.Point(170, 226);
            this.txtDt11.Mask = "00/00/0000";
            this.txtDt11.Name = "txtDt11";
            this.txtDt11.Size = new System.Drawing.Size(79, 20);
            this.txtDt11.TabIndex = 86;
            this.txtDt11.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo11
            // 
            this.txtPrazo11.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo11.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo11.Location = new System.Drawing.Point(129, 226);
            this.txtPrazo11.Name = "txtPrazo11";
            this.txtPrazo11.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo11.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo11.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo11.TabIndex = 85;
            this.txtPrazo11.Text = "0";
            this.txtPrazo11.Leave += new System.EventHandler(this.txtPrazo11_Leave);
            // 
            // txtValor10
            // 
            this.txtValor10.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor10.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor10.Location = new System.Drawing.Point(252, 206);
            this.txtValor10.Name = "txtValor10";
            this.txtValor10.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor10.Size = new System.Drawing.Size(79, 20);
            this.txtValor10.TabIndex = 90;
            this.txtValor10.Text = "0,00";
            this.txtValor10.Leave += new System.EventHandler(this.txtValor10_Leave);
            // 
            // txtDt10
            // 
            this.txtDt10.Location = new System.Drawing.Point(170, 206);
            this.txtDt10.Mask = "00/00/0000";
            this.txtDt10.Name = "txtDt10";
            this.txtDt10.Size = new System.Drawing.Size(79, 20);
            this.txtDt10.TabIndex = 84;
            this.txtDt10.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo10
            // 
            this.txtPrazo10.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo10.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo10.Location = new System.Drawing.Point(129, 206);
            this.txtPrazo10.Name = "txtPrazo10";
            this.txtPrazo10.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo10.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo10.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo10.TabIndex = 83;
            this.txtPrazo10.Text = "0";
            this.txtPrazo10.Leave += new System.EventHandler(this.txtPrazo10_Leave);
            // 
            // txtValor9
            // 
            this.txtValor9.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor9.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor9.Location = new System.Drawing.Point(252, 186);
            this.txtValor9.Name = "txtValor9";
            this.txtValor9.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor9.Size = new System.Drawing.Size(79, 20);
            this.txtValor9.TabIndex = 89;
            this.txtValor9.Text = "0,00";
            this.txtValor9.Leave += new System.EventHandler(this.txtValor9_Leave);
            // 
            // txtDt9
            // 
            this.txtDt9.Location = new System.Drawing.Point(170, 186);
            this.txtDt9.Mask = "00/00/0000";
            this.txtDt9.Name = "txtDt9";
            this.txtDt9.Size = new System.Drawing.Size(79, 20);
            this.txtDt9.TabIndex = 82;
            this.txtDt9.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo9
            // 
            this.txtPrazo9.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo9.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo9.Location = new System.Drawing.Point(129, 186);
            this.txtPrazo9.Name = "txtPrazo9";
            this.txtPrazo9.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo9.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo9.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo9.TabIndex = 81;
            this.txtPrazo9.Text = "0";
            this.txtPrazo9.Leave += new System.EventHandler(this.txtPrazo9_Leave);
            // 
            // txtValor8
            // 
            this.txtValor8.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor8.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor8.Location = new System.Drawing.Point(252, 166);
            this.txtValor8.Name = "txtValor8";
            this.txtValor8.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor8.Size = new System.Drawing.Size(79, 20);
            this.txtValor8.TabIndex = 80;
            this.txtValor8.Text = "0,00";
            this.txtValor8.Leave += new System.EventHandler(this.txtValor8_Leave);
            // 
            // txtDt8
            // 
            this.txtDt8.Location = new System.Drawing.Point(170, 166);
            this.txtDt8.Mask = "00/00/0000";
            this.txtDt8.Name = "txtDt8";
            this.txtDt8.Size = new System.Drawing.Size(79, 20);
            this.txtDt8.TabIndex = 72;
            this.txtDt8.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo8
            // 
            this.txtPrazo8.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo8.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo8.Location = new System.Drawing.Point(129, 166);
            this.txtPrazo8.Name = "txtPrazo8";
            this.txtPrazo8.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo8.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo8.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo8.TabIndex = 71;
            this.txtPrazo8.Text = "0";
            this.txtPrazo8.Leave += new System.EventHandler(this.txtPrazo8_Leave);
            // 
            // txtValor7
            // 
            this.txtValor7.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor7.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor7.Location = new System.Drawing.Point(252, 146);
            this.txtValor7.Name = "txtValor7";
            this.txtValor7.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor7.Size = new System.Drawing.Size(79, 20);
            this.txtValor7.TabIndex = 79;
            this.txtValor7.Text = "0,00";
            this.txtValor7.Leave += new System.EventHandler(this.txtValor7_Leave);
            // 
            // txtDt7
            // 
            this.txtDt7.Location = new System.Drawing.Point(170, 146);
            this.txtDt7.Mask = "00/00/0000";
            this.txtDt7.Name = "txtDt7";
            this.txtDt7.Size = new System.Drawing.Size(79, 20);
            this.txtDt7.TabIndex = 70;
            this.txtDt7.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo7
            // 
            this.txtPrazo7.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo7.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo7.Location = new System.Drawing.Point(129, 146);
            this.txtPrazo7.Name = "txtPrazo7";
            this.txtPrazo7.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo7.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo7.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo7.TabIndex = 69;
            this.txtPrazo7.Text = "0";
            this.txtPrazo7.Leave += new System.EventHandler(this.txtPrazo7_Leave);
            // 
            // txtValor6
            // 
            this.txtValor6.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor6.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor6.Location = new System.Drawing.Point(252, 126);
            this.txtValor6.Name = "txtValor6";
            this.txtValor6.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor6.Size = new System.Drawing.Size(79, 20);
            this.txtValor6.TabIndex = 78;
            this.txtValor6.Text = "0,00";
            this.txtValor6.Leave += new System.EventHandler(this.txtValor6_Leave);
            // 
            // txtDt6
            // 
            this.txtDt6.Location = new System.Drawing.Point(170, 126);
            this.txtDt6.Mask = "00/00/0000";
            this.txtDt6.Name = "txtDt6";
            this.txtDt6.Size = new System.Drawing.Size(79, 20);
            this.txtDt6.TabIndex = 68;
            this.txtDt6.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo6
            // 
            this.txtPrazo6.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo6.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo6.Location = new System.Drawing.Point(129, 126);
            this.txtPrazo6.Name = "txtPrazo6";
            this.txtPrazo6.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo6.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo6.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo6.TabIndex = 67;
            this.txtPrazo6.Text = "0";
            this.txtPrazo6.Leave += new System.EventHandler(this.txtPrazo6_Leave);
            // 
            // txtValor5
            // 
            this.txtValor5.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor5.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor5.Location = new System.Drawing.Point(252, 106);
            this.txtValor5.Name = "txtValor5";
            this.txtValor5.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor5.Size = new System.Drawing.Size(79, 20);
            this.txtValor5.TabIndex = 77;
            this.txtValor5.Text = "0,00";
            this.txtValor5.Leave += new System.EventHandler(this.txtValor5_Leave);
            // 
            // txtDt5
            // 
            this.txtDt5.Location = new System.Drawing.Point(170, 106);
            this.txtDt5.Mask = "00/00/0000";
            this.txtDt5.Name = "txtDt5";
            this.txtDt5.Size = new System.Drawing.Size(79, 20);
            this.txtDt5.TabIndex = 66;
            this.txtDt5.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo5
            // 
            this.txtPrazo5.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo5.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo5.Location = new System.Drawing.Point(129, 106);
            this.txtPrazo5.Name = "txtPrazo5";
            this.txtPrazo5.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo5.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo5.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo5.TabIndex = 65;
            this.txtPrazo5.Text = "0";
            this.txtPrazo5.Leave += new System.EventHandler(this.txtPrazo5_Leave);
            // 
            // txtValor4
            // 
            this.txtValor4.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor4.Location = new System.Drawing.Point(252, 86);
            this.txtValor4.Name = "txtValor4";
            this.txtValor4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor4.Size = new System.Drawing.Size(79, 20);
            this.txtValor4.TabIndex = 76;
            this.txtValor4.Text = "0,00";
            this.txtValor4.Leave += new System.EventHandler(this.txtValor4_Leave);
            // 
            // txtDt4
            // 
            this.txtDt4.Location = new System.Drawing.Point(170, 86);
            this.txtDt4.Mask = "00/00/0000";
            this.txtDt4.Name = "txtDt4";
            this.txtDt4.Size = new System.Drawing.Size(79, 20);
            this.txtDt4.TabIndex = 64;
            this.txtDt4.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo4
            // 
            this.txtPrazo4.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo4.Location = new System.Drawing.Point(129, 86);
            this.txtPrazo4.Name = "txtPrazo4";
            this.txtPrazo4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo4.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo4.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo4.TabIndex = 63;
            this.txtPrazo4.Text = "0";
            this.txtPrazo4.Leave += new System.EventHandler(this.txtPrazo4_Leave);
            // 
            // txtValor3
            // 
            this.txtValor3.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor3.Location = new System.Drawing.Point(252, 66);
            this.txtValor3.Name = "txtValor3";
            this.txtValor3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor3.Size = new System.Drawing.Size(79, 20);
            this.txtValor3.TabIndex = 75;
            this.txtValor3.Text = "0,00";
            this.txtValor3.Leave += new System.EventHandler(this.txtValor3_Leave);
            // 
            // txtDt3
            // 
            this.txtDt3.Location = new System.Drawing.Point(170, 66);
            this.txtDt3.Mask = "00/00/0000";
            this.txtDt3.Name = "txtDt3";
            this.txtDt3.Size = new System.Drawing.Size(79, 20);
            this.txtDt3.TabIndex = 62;
            this.txtDt3.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo3
            // 
            this.txtPrazo3.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo3.Location = new System.Drawing.Point(129, 66);
            this.txtPrazo3.Name = "txtPrazo3";
            this.txtPrazo3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo3.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo3.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo3.TabIndex = 61;
            this.txtPrazo3.Text = "0";
            this.txtPrazo3.Leave += new System.EventHandler(this.txtPrazo3_Leave);
            // 
            // txtValor2
            // 
            this.txtValor2.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor2.Location = new System.Drawing.Point(252, 46);
            this.txtValor2.Name = "txtValor2";
            this.txtValor2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor2.Size = new System.Drawing.Size(79, 20);
            this.txtValor2.TabIndex = 74;
            this.txtValor2.Text = "0,00";
            this.txtValor2.Leave += new System.EventHandler(this.txtValor2_Leave);
            // 
            // txtDt2
            // 
            this.txtDt2.Location = new System.Drawing.Point(170, 46);
            this.txtDt2.Mask = "00/00/0000";
            this.txtDt2.Name = "txtDt2";
            this.txtDt2.Size = new System.Drawing.Size(79, 20);
            this.txtDt2.TabIndex = 60;
            this.txtDt2.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo2
            // 
            this.txtPrazo2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo2.Location = new System.Drawing.Point(129, 46);
            this.txtPrazo2.Name = "txtPrazo2";
            this.txtPrazo2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo2.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo2.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo2.TabIndex = 59;
            this.txtPrazo2.Text = "0";
            this.txtPrazo2.Leave += new System.EventHandler(this.txtPrazo2_Leave);
            // 
            // txtValor1
            // 
            this.txtValor1.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor1.Location = new System.Drawing.Point(252, 26);
            this.txtValor1.Name = "txtValor1";
            this.txtValor1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor1.Size = new System.Drawing.Size(79, 20);
            this.txtValor1.TabIndex = 73;
            this.txtValor1.Text = "0,00";
            this.txtValor1.Leave += new System.EventHandler(this.txtValor1_Leave);
            // 
            // txtDt1
            // 
            this.txtDt1.Location = new System.Drawing.Point(170, 26);
            this.txtDt1.Mask = "00/00/0000";
            this.txtDt1.Name = "txtDt1";
            this.txtDt1.Size = new System.Drawing.Size(79, 20);
            this.txtDt1.TabIndex = 58;
            this.txtDt1.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo1
            // 
            this.txtPrazo1.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo1.Location = new System.Drawing.Point(129, 26);
            this.txtPrazo1.Name = "txtPrazo1";
            this.txtPrazo1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo1.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo1.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo1.TabIndex = 57;
            this.txtPrazo1.Text = "0";
            this.txtPrazo1.Leave += new System.EventHandler(this.txtPrazo1_Leave);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(740, 576);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(74, 25);
            this.button2.TabIndex = 108;
            this.button2.Text = "Verificar Certificado";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lbParcela
            // 
            this.lbParcela.AutoSize = true;
            this.lbParcela.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbParcela.Location = new System.Drawing.Point(652, 547);
            this.lbParcela.Name = "lbParcela";
            this.lbParcela.Size = new System.Drawing.Size(74, 20);
            this.lbParcela.TabIndex = 98;
            this.lbParcela.Text = "Parcela:";
            this.lbParcela.Visible = false;
            // 
            // txtParcela
            // 
            this.txtParcela.BackColor = System.Drawing.SystemColors.Window;
            this.txtParcela.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtParcela.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtParcela.ForeColor = System.Drawing.Color.Blue;
            this.txtParcela.Location = new System.Drawing.Point(729, 544);
            this.txtParcela.Name = "txtParcela";
            this.txtParcela.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtParcela.Size = new System.Drawing.Size(85, 26);
            this.txtParcela.TabIndex = 97;
            this.txtParcela.Text = "0,00";
            this.txtParcela.Visible = false;
            // 
            // txtQtdeParcela
            // 
            this.txtQtdeParcela.BackColor = System.Drawing.SystemColors.Window;
            this.txtQtdeParcela.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtQtdeParcela.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtQtdeParcela.ForeColor = System.Drawing.Color.Blue;
            this.txtQtdeParcela.Location = new System.Drawing.Point(482, 542);
            this.txtQtdeParcela.Name = "txtQtdeParcela";
            this.txtQtdeParcela.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtQtdeParcela.NoDigitsAfterDecimalSymbol = 0;
            this.txtQtdeParcela.Size = new System.Drawing.Size(34, 26);
            this.txtQtdeParcela.TabIndex = 109;
            this.txtQtdeParcela.Text = "0";
            this.txtQtdeParcela.Visible = false;
            this.txtQtdeParcela.Leave += new System.EventHandler(this.txtQtdeParcela_Leave);
            // 
            // txtVctoDeb
            // 
            this.txtVctoDeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVctoDeb.ForeColor = System.Drawing.Color.Blue;
            this.txtVctoDeb.Location = new System.Drawing.Point(482, 571);
            this.txtVctoDeb.Mask = "00/00/0000";
            this.txtVctoDeb.Name = "txtVctoDeb";
            this.txtVctoDeb.Size = new System.Drawing.Size(100, 26);
            this.txtVctoDeb.TabIndex = 110;
            this.txtVctoDeb.ValidatingType = typeof(System.DateTime);
            this.txtVctoDeb.Visible = false;
            this.txtVctoDeb.Leave += new System.EventHandler(this.txtVctoDeb_Leave);
            // 
            // Frm_FinalizaFormaPgto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 650);
            this.Controls.Add(this.txtVctoDeb);
            this.Controls.Add(this.txtQtdeParcela);
            this.Controls.Add(this.lbParcela);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.txtParcela);
            this.Controls.Add(this.gbDuplicatas);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.gbPgto);
            this.Controls.Add(this.btn_abandona);
            this.Controls.Add(this.btn_confirma);
            this.Controls.Add(this.btn_fichaCliente);
            this.Controls.Add(this.btn_emite);
            this.Controls.Add(this.gbFormas);
            this.Controls.Add(this.gbDados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_FinalizaFormaPgto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Forma de Pagamento - Frm_FinalizaFormaPgto";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_FinalizaFormaPgto_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            this.gbFormas.ResumeLayout(false);
            this.gbFormas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvFormas)).EndInit();
            this.gbPgto.ResumeLayout(false);
            this.gbPgto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPgto)).EndInit();
            this.gbDuplicatas.ResumeLayout(false);
            this.gbDuplicatas.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        #endregion

        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.TextBox txtCgc;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private NumericBox.NumericBox txtTotVenda;
        private NumericBox.NumericBox txtTotPgto;
        private NumericBox.NumericBox txtSaldo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private NumericBox.NumericBox txtTroco;
        private NumericBox.NumericBox txtForma;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView gvFormas;
        private System.Windows.Forms.GroupBox gbFormas;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbKm;
        private System.Windows.Forms.Label lbPlaca;
        private System.Windows.Forms.TextBox txtCondicao;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private NumericBox.NumericBox txtKm;
        private System.Windows.Forms.MaskedTextBox txtPlaca;
        private System.Windows.Forms.TextBox txtObs2;
        private System.Windows.Forms.TextBox txtObs1;
        private NumericBox.NumericBox txtVlrAcres;
        private NumericBox.NumericBox txtPAcres;
        private NumericBox.NumericBox txtVlrDesc;
        private NumericBox.NumericBox txtPDesc;
        private System.Windows.Forms.Button btn_abandona;
        private System.Windows.Forms.Button btn_confirma;
        private System.Windows.Forms.Button btn_fichaCliente;
        private System.Windows.Forms.Button btn_emite;
        private System.Windows.Forms.GroupBox gbPgto;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DataGridView gvPgto;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.ComboBox cmbCentro;
        private System.Windows.Forms.Label label20;
        private NumericBox.NumericBox txtNotaAnt;
        private System.Windows.Forms.Label lbNotaAnt;
        private System.Windows.Forms.Label txtValidando;
        private System.Windows.Forms.ProgressBar pgbValidando;
        private System.Windows.Forms.Label txtValidar;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox gbDuplicatas;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private NumericBox.NumericBox txtDuplicata;
        private NumericBox.NumericBox txtValor12;
        private System.Windows.Forms.MaskedTextBox txtDt12;
        private NumericBox.NumericBox txtPrazo12;
        private NumericBox.NumericBox txtValor11;
        private System.Windows.Forms.MaskedTextBox txtDt11;
        private NumericBox.NumericBox txtPrazo11;
        private NumericBox.NumericBox txtValor10;
        private System.Windows.Forms.MaskedTextBox txtDt10;
        private NumericBox.NumericBox txtPrazo10;
        private NumericBox.NumericBox txtValor9;
        private System.Windows.Forms.MaskedTextBox txtDt9;
        private NumericBox.NumericBox txtPrazo9;
        private NumericBox.NumericBox txtValor8;
        private System.Windows.Forms.MaskedTextBox txtDt8;
        private NumericBox.NumericBox txtPrazo8;
        private NumericBox.NumericBox txtValor7;
        private System.Windows.Forms.MaskedTextBox txtDt7;
        private NumericBox.NumericBox txtPrazo7;
        private NumericBox.NumericBox txtValor6;
        private System.Windows.Forms.MaskedTextBox txtDt6;
        private NumericBox.NumericBox txtPrazo6;
        private NumericBox.NumericBox txtValor5;
        private System.Windows.Forms.MaskedTextBox txtDt5;
        private NumericBox.NumericBox txtPrazo5;
        private NumericBox.NumericBox txtValor4;
        private System.Windows.Forms.MaskedTextBox txtDt4;
        private NumericBox.NumericBox txtPrazo4;
        private NumericBox.NumericBox txtValor3;
        private System.Windows.Forms.MaskedTextBox txtDt3;
        private NumericBox.NumericBox txtPrazo3;
        private NumericBox.NumericBox txtValor2;
        private System.Windows.Forms.MaskedTextBox txtDt2;
        private NumericBox.NumericBox txtPrazo2;
        private NumericBox.NumericBox txtValor1;
        private System.Windows.Forms.MaskedTextBox txtDt1;
        private NumericBox.NumericBox txtPrazo1;
        private System.Windows.Forms.Button button2;
        private NumericBox.NumericBox txtParcela;
        private System.Windows.Forms.Label lbParcela;
        private NumericBox.NumericBox txtQtdeParcela;
        private System.Windows.Forms.MaskedTextBox txtVctoDeb;
        private System.Windows.Forms.ComboBox cmbEntrada;
        private System.Windows.Forms.Label label21;
        private NumericBox.NumericBox txtEntrada;
        private System.Windows.Forms.TextBox txtDescricaoOutras;
        private System.Windows.Forms.ComboBox cmbAutCpa;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.ComboBox cmbIndicador;
    }
}
