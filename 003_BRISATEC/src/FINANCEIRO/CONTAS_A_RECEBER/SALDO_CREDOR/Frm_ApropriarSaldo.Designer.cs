namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR
{
    partial class Frm_ApropriarSaldo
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ApropriarSaldo));
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.gvDuprec = new System.Windows.Forms.DataGridView();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.txtTotDevedor = new NumericBox.NumericBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSaldoCredor = new NumericBox.NumericBox();
            this.txtTotalVencer = new NumericBox.NumericBox();
            this.txtTotVencido = new NumericBox.NumericBox();
            this.txtTotal = new NumericBox.NumericBox();
            this.txtJuros = new NumericBox.NumericBox();
            this.btnApropriar = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPgto = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTotalApropriar = new NumericBox.NumericBox();
            this.txtPerJur = new NumericBox.NumericBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPedidoFaturar = new NumericBox.NumericBox();
            this.btnSaldoCredor = new System.Windows.Forms.PictureBox();
            this.rdbNormal = new System.Windows.Forms.RadioButton();
            this.rdbSuperior = new System.Windows.Forms.RadioButton();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvDuprec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaldoCredor)).BeginInit();
            this.SuspendLayout();
            // 
            // txtParticip
            // 
            this.txtParticip.Location = new System.Drawing.Point(57, 5);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(469, 20);
            this.txtParticip.TabIndex = 120;
            this.txtParticip.Enter += new System.EventHandler(this.txtParticip_Enter);
            this.txtParticip.Leave += new System.EventHandler(this.txtParticip_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 121;
            this.label1.Text = "Cliente:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 124;
            this.label2.Text = "Período:";
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(134, 25);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(71, 20);
            this.txtDataF.TabIndex = 123;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(57, 25);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(71, 20);
            this.txtDataI.TabIndex = 122;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // gvDuprec
            // 
            this.gvDuprec.AllowUserToAddRows = false;
            this.gvDuprec.AllowUserToDeleteRows = false;
            this.gvDuprec.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDuprec.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column9,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column11,
            this.Column10});
            this.gvDuprec.Location = new System.Drawing.Point(9, 51);
            this.gvDuprec.Name = "gvDuprec";
            this.gvDuprec.RowHeadersWidth = 15;
            this.gvDuprec.Size = new System.Drawing.Size(984, 358);
            this.gvDuprec.TabIndex = 127;
            this.gvDuprec.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDuprec_CellContentClick);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(906, 9);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(87, 23);
            this.btnSair.TabIndex = 129;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(813, 9);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(87, 23);
            this.btnImprimir.TabIndex = 128;
            this.btnImprimir.Text = "Listagem";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // txtTotDevedor
            // 
            this.txtTotDevedor.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotDevedor.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotDevedor.ForeColor = System.Drawing.Color.Black;
            this.txtTotDevedor.Location = new System.Drawing.Point(124, 431);
            this.txtTotDevedor.Name = "txtTotDevedor";
            this.txtTotDevedor.NegativeNumber = true;
            this.txtTotDevedor.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotDevedor.Size = new System.Drawing.Size(94, 20);
            this.txtTotDevedor.TabIndex = 131;
            this.txtTotDevedor.Text = "0,00";
            this.txtTotDevedor.Enter += new System.EventHandler(this.txtJuros_Enter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(135, 415);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 13);
            this.label10.TabIndex = 130;
            this.label10.Text = "Total Devedor";
            // 
            // txtSaldoCredor
            // 
            this.txtSaldoCredor.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoCredor.Cursor = System.Windows.Forms.Cursors.No;
            this.txtSaldoCredor.ForeColor = System.Drawing.Color.Blue;
            this.txtSaldoCredor.Location = new System.Drawing.Point(233, 471);
            this.txtSaldoCredor.Name = "txtSaldoCredor";
            this.txtSaldoCredor.NegativeNumber = true;
            this.txtSaldoCredor.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSaldoCredor.Size = new System.Drawing.Size(94, 20);
            this.txtSaldoCredor.TabIndex = 132;
            this.txtSaldoCredor.Text = "0,00";
            this.txtSaldoCredor.Enter += new System.EventHandler(this.txtJuros_Enter);
            // 
            // txtTotalVencer
            // 
            this.txtTotalVencer.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotalVencer.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotalVencer.Location = new System.Drawing.Point(15, 471);
            this.txtTotalVencer.Name = "txtTotalVencer";
            this.txtTotalVencer.NegativeNumber = true;
            this.txtTotalVencer.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotalVencer.Size = new System.Drawing.Size(94, 20);
            this.txtTotalVencer.TabIndex = 134;
            this.txtTotalVencer.Text = "0,00";
            this.txtTotalVencer.Enter += new System.EventHandler(this.txtJuros_Enter);
            // 
            // txtTotVencido
            // 
            this.txtTotVencido.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotVencido.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotVencido.ForeColor = System.Drawing.Color.Red;
            this.txtTotVencido.Location = new System.Drawing.Point(124, 471);
            this.txtTotVencido.Name = "txtTotVencido";
            this.txtTotVencido.NegativeNumber = true;
            this.txtTotVencido.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotVencido.Size = new System.Drawing.Size(94, 20);
            this.txtTotVencido.TabIndex = 133;
            this.txtTotVencido.Text = "0,00";
            this.txtTotVencido.Enter += new System.EventHandler(this.txtJuros_Enter);
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotal.Cursor = System.Windows.Forms.Cursors.No;
            this.txtTotal.Location = new System.Drawing.Point(233, 432);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.NegativeNumber = true;
            this.txtTotal.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotal.Size = new System.Drawing.Size(94, 20);
            this.txtTotal.TabIndex = 136;
            this.txtTotal.Text = "0,00";
            this.txtTotal.Enter += new System.EventHandler(this.txtJuros_Enter);
            // 
            // txtJuros
            // 
            this.txtJuros.BackColor = System.Drawing.SystemColors.Window;
            this.txtJuros.Cursor = System.Windows.Forms.Cursors.No;
            this.txtJuros.Location = new System.Drawing.Point(15, 431);
            this.txtJuros.Name = "txtJuros";
            this.txtJuros.NegativeNumber = true;
            this.txtJuros.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtJuros.Size = new System.Drawing.Size(94, 20);
            this.txtJuros.TabIndex = 135;
            this.txtJuros.Text = "0,00";
            this.txtJuros.Enter += new System.EventHandler(this.txtJuros_Enter);
            // 
            // btnApropriar
            // 
            this.btnApropriar.Location = new System.Drawing.Point(899, 455);
            this.btnApropriar.Name = "btnApropriar";
            this.btnApropriar.Size = new System.Drawing.Size(94, 38);
            this.btnApropriar.TabIndex = 137;
            this.btnApropriar.Text = "Apropriar";
            this.btnApropriar.UseVisualStyleBackColor = true;
            this.btnApropriar.Click += new System.EventHandler(this.btnApropriar_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(246, 455);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 138;
            this.label3.Text = "Saldo Credor";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(135, 455);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 139;
            this.label4.Text = "Total Vencido";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 455);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 140;
            this.label5.Text = "Total à Vencer";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(242, 416);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 141;
            this.label6.Text = "Total Marcado";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(45, 415);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 142;
            this.label7.Text = "Juros";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(388, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 144;
            this.label8.Text = "Pagamento:";
            // 
            // txtPgto
            // 
            this.txtPgto.Location = new System.Drawing.Point(455, 29);
            this.txtPgto.Mask = "00/00/0000";
            this.txtPgto.Name = "txtPgto";
            this.txtPgto.Size = new System.Drawing.Size(71, 20);
            this.txtPgto.TabIndex = 143;
            this.txtPgto.ValidatingType = typeof(System.DateTime);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(903, 413);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 13);
            this.label9.TabIndex = 146;
            this.label9.Text = "Total à Apropriar";
            // 
            // txtTotalApropriar
            // 
            this.txtTotalApropriar.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotalApropriar.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotalApropriar.Location = new System.Drawing.Point(899, 429);
            this.txtTotalApropriar.Name = "txtTotalApropriar";
            this.txtTotalApropriar.NegativeNumber = true;
            this.txtTotalApropriar.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotalApropriar.Size = new System.Drawing.Size(94, 20);
            this.txtTotalApropriar.TabIndex = 145;
            this.txtTotalApropriar.Text = "0,00";
            // 
            // txtPerJur
            // 
            this.txtPerJur.BackColor = System.Drawing.SystemColors.Window;
            this.txtPerJur.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPerJur.Location = new System.Drawing.Point(262, 25);
            this.txtPerJur.Name = "txtPerJur";
            this.txtPerJur.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPerJur.Size = new System.Drawing.Size(52, 20);
            this.txtPerJur.TabIndex = 147;
            this.txtPerJur.Text = "0,00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(218, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 148;
            this.label11.Text = "% Juro:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(361, 455);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 150;
            this.label12.Text = "Pedidos à Faturar";
            // 
            // txtPedidoFaturar
            // 
            this.txtPedidoFaturar.BackColor = System.Drawing.SystemColors.Window;
            this.txtPedidoFaturar.Cursor = System.Windows.Forms.Cursors.No;
            this.txtPedidoFaturar.Location = new System.Drawing.Point(358, 471);
            this.txtPedidoFaturar.Name = "txtPedidoFaturar";
            this.txtPedidoFaturar.NegativeNumber = true;
            this.txtPedidoFaturar.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPedidoFaturar.Size = new System.Drawing.Size(94, 20);
            this.txtPedidoFaturar.TabIndex = 149;
            this.txtPedidoFaturar.Text = "0,00";
            // 
            // btnSaldoCredor
            // 
            this.btnSaldoCredor.Image = global::BRISATEC.Properties.Resources._30;
            this.btnSaldoCredor.Location = new System.Drawing.Point(332, 471);
            this.btnSaldoCredor.Name = "btnSaldoCredor";
            this.btnSaldoCredor.Size = new System.Drawing.Size(20, 20);
            this.btnSaldoCredor.TabIndex = 158;
            this.btnSaldoCredor.TabStop = false;
            this.btnSaldoCredor.Click += new System.EventHandler(this.btnSaldoCredor_Click);
            // 
            // rdbNormal
            // 
            this.rdbNormal.AutoSize = true;
            this.rdbNormal.Checked = true;
            this.rdbNormal.Location = new System.Drawing.Point(776, 432);
            this.rdbNormal.Name = "rdbNormal";
            this.rdbNormal.Size = new System.Drawing.Size(118, 17);
            this.rdbNormal.TabIndex = 159;
            this.rdbNormal.TabStop = true;
            this.rdbNormal.Text = "Apropriação Normal";
            this.rdbNormal.UseVisualStyleBackColor = true;
            // 
            // rdbSuperior
            // 
            this.rdbSuperior.AutoSize = true;
            this.rdbSuperior.Location = new System.Drawing.Point(776, 464);
            this.rdbSuperior.Name = "rdbSuperior";
            this.rdbSuperior.Size = new System.Drawing.Size(117, 17);
            this.rdbSuperior.TabIndex = 160;
            this.rdbSuperior.Text = "Apropriação Dívida";
            this.rdbSuperior.UseVisualStyleBackColor = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "dup_cod";
            this.Column1.HeaderText = "Título";
            this.Column1.Name = "Column1";
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "dup_parc";
            this.Column2.HeaderText = "Parcela";
            this.Column2.Name = "Column2";
            this.Column2.Width = 60;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "dup_bco";
            this.Column3.HeaderText = "Banco";
            this.Column3.Name = "Column3";
            this.Column3.Width = 60;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "dup_valor";
            dataGridViewCellStyle21.Format = "N2";
            this.Column4.DefaultCellStyle = dataGridViewCellStyle21;
            this.Column4.HeaderText = "Valor";
            this.Column4.Name = "Column4";
            this.Column4.Width = 75;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "dup_juros";
            dataGridViewCellStyle22.Format = "N2";
            this.Column9.DefaultCellStyle = dataGridViewCellStyle22;
            this.Column9.HeaderText = "Juros";
            this.Column9.Name = "Column9";
            this.Column9.Width = 70;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "dup_emis";
            dataGridViewCellStyle23.Format = "d";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle23;
            this.Column5.HeaderText = "Emissão";
            this.Column5.Name = "Column5";
            this.Column5.Width = 85;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "dup_vcto";
            dataGridViewCellStyle24.Format = "d";
            this.Column6.DefaultCellStyle = dataGridViewCellStyle24;
            this.Column6.HeaderText = "Vencimento";
            this.Column6.Name = "Column6";
            this.Column6.Width = 85;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "dup_pgto";
            dataGridViewCellStyle25.Format = "d";
            this.Column7.DefaultCellStyle = dataGridViewCellStyle25;
            this.Column7.HeaderText = "Pagamento";
            this.Column7.Name = "Column7";
            this.Column7.Width = 85;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "dup_saldo";
            dataGridViewCellStyle26.Format = "N2";
            this.Column8.DefaultCellStyle = dataGridViewCellStyle26;
            this.Column8.HeaderText = "Saldo";
            this.Column8.Name = "Column8";
            this.Column8.Width = 85;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "dup_obs1";
            this.Column11.HeaderText = "Obs";
            this.Column11.Name = "Column11";
            this.Column11.Width = 250;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "dup_receber";
            this.Column10.FalseValue = "false";
            this.Column10.HeaderText = "";
            this.Column10.Name = "Column10";
            this.Column10.TrueValue = "true";
            this.Column10.Width = 30;
            // 
            // Frm_ApropriarSaldo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1005, 503);
            this.Controls.Add(this.rdbSuperior);
            this.Controls.Add(this.rdbNormal);
            this.Controls.Add(this.btnSaldoCredor);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtPedidoFaturar);
            this.Controls.Add(this.txtPerJur);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtTotalApropriar);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtPgto);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnApropriar);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.txtJuros);
            this.Controls.Add(this.txtTotalVencer);
            this.Controls.Add(this.txtTotVencido);
            this.Controls.Add(this.txtSaldoCredor);
            this.Controls.Add(this.txtTotDevedor);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.gvDuprec);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.txtParticip);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_ApropriarSaldo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Apropriação de Saldo Credor - Frm_ApropriarSaldo";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_ApropriarSaldo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvDuprec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaldoCredor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox txtParticip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.DataGridView gvDuprec;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnImprimir;
        private NumericBox.NumericBox txtTotDevedor;
        private System.Windows.Forms.Label label10;
        private NumericBox.NumericBox txtSaldoCredor;
        private NumericBox.NumericBox txtTotalVencer;
        private NumericBox.NumericBox txtTotVencido;
        private NumericBox.NumericBox txtTotal;
        private NumericBox.NumericBox txtJuros;
        private System.Windows.Forms.Button btnApropriar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MaskedTextBox txtPgto;
        private System.Windows.Forms.Label label9;
        private NumericBox.NumericBox txtTotalApropriar;
        private NumericBox.NumericBox txtPerJur;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private NumericBox.NumericBox txtPedidoFaturar;
        private System.Windows.Forms.PictureBox btnSaldoCredor;
        private System.Windows.Forms.RadioButton rdbNormal;
        private System.Windows.Forms.RadioButton rdbSuperior;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column10;
    }
}
