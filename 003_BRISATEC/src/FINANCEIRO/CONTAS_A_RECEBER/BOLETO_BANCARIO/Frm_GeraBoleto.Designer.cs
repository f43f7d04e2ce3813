namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO {
    partial class Frm_GeraBoleto {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_GeraBoleto));
            this.gvDuprec = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmbBanco = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDiasProt = new NumericBox.NumericBox();
            this.txtMulta = new NumericBox.NumericBox();
            this.txtMora = new NumericBox.NumericBox();
            this.txtCodPart = new NumericBox.NumericBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPesqParticip = new System.Windows.Forms.PictureBox();
            this.txtNomeParticip = new System.Windows.Forms.TextBox();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTpEmis = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtParticipDupl = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCarne = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gvDuprec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqParticip)).BeginInit();
            this.SuspendLayout();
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
            this.Column5,
            this.Column6,
            this.Column7});
            this.gvDuprec.Location = new System.Drawing.Point(12, 12);
            this.gvDuprec.Name = "gvDuprec";
            this.gvDuprec.RowHeadersWidth = 15;
            this.gvDuprec.Size = new System.Drawing.Size(616, 179);
            this.gvDuprec.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "dup_cod";
            this.Column1.HeaderText = "Título";
            this.Column1.Name = "Column1";
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "dup_parc";
            this.Column2.HeaderText = "Parc";
            this.Column2.Name = "Column2";
            this.Column2.Width = 60;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "dup_valor";
            dataGridViewCellStyle1.Format = "N2";
            this.Column3.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column3.HeaderText = "Valor";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "dup_emis";
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column4.HeaderText = "Emissão";
            this.Column4.Name = "Column4";
            this.Column4.Width = 95;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "dup_vcto";
            dataGridViewCellStyle3.Format = "d";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column5.HeaderText = "Vencimento";
            this.Column5.Name = "Column5";
            this.Column5.Width = 95;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "dup_nrbco";
            this.Column6.HeaderText = "Nosso Número";
            this.Column6.Name = "Column6";
            this.Column6.Width = 115;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "dup_receber";
            this.Column7.FalseValue = "false";
            this.Column7.HeaderText = "Emitir";
            this.Column7.Name = "Column7";
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column7.TrueValue = "true";
            this.Column7.Width = 50;
            // 
            // cmbBanco
            // 
            this.cmbBanco.DisplayMember = "bco_codNome";
            this.cmbBanco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBanco.FormattingEnabled = true;
            this.cmbBanco.Location = new System.Drawing.Point(142, 217);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.Size = new System.Drawing.Size(332, 21);
            this.cmbBanco.TabIndex = 3;
            this.cmbBanco.ValueMember = "bco_cod";
            this.cmbBanco.SelectedIndexChanged += new System.EventHandler(this.cmbBanco_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(98, 221);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Banco:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 240);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Dias Protesto:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 261);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "% Multa por Atraso:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(75, 281);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Mora Diária:";
            // 
            // txtDiasProt
            // 
            this.txtDiasProt.BackColor = System.Drawing.SystemColors.Window;
            this.txtDiasProt.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDiasProt.Location = new System.Drawing.Point(142, 238);
            this.txtDiasProt.Name = "txtDiasProt";
            this.txtDiasProt.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDiasProt.NoDigitsAfterDecimalSymbol = 0;
            this.txtDiasProt.Size = new System.Drawing.Size(51, 20);
            this.txtDiasProt.TabIndex = 7;
            this.txtDiasProt.Text = "0";
            // 
            // txtMulta
            // 
            this.txtMulta.BackColor = System.Drawing.SystemColors.Window;
            this.txtMulta.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtMulta.Location = new System.Drawing.Point(142, 258);
            this.txtMulta.Name = "txtMulta";
            this.txtMulta.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtMulta.Size = new System.Drawing.Size(51, 20);
            this.txtMulta.TabIndex = 8;
            this.txtMulta.Text = "0,00";
            // 
            // txtMora
            // 
            this.txtMora.BackColor = System.Drawing.SystemColors.Window;
            this.txtMora.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtMora.Location = new System.Drawing.Point(142, 278);
            this.txtMora.Name = "txtMora";
            this.txtMora.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtMora.Size = new System.Drawing.Size(51, 20);
            this.txtMora.TabIndex = 9;
            this.txtMora.Text = "0,00";
            // 
            // txtCodPart
            // 
            this.txtCodPart.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodPart.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCodPart.Location = new System.Drawing.Point(142, 298);
            this.txtCodPart.Name = "txtCodPart";
            this.txtCodPart.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCodPart.NoDigitsAfterDecimalSymbol = 0;
            this.txtCodPart.Size = new System.Drawing.Size(51, 20);
            this.txtCodPart.TabIndex = 11;
            this.txtCodPart.Text = "0";
            this.txtCodPart.Leave += new System.EventHandler(this.txtCodPart_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(73, 301);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Participante:";
            // 
            // btnPesqParticip
            // 
            this.btnPesqParticip.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqParticip.Location = new System.Drawing.Point(197, 298);
            this.btnPesqParticip.Name = "btnPesqParticip";
            this.btnPesqParticip.Size = new System.Drawing.Size(20, 20);
            this.btnPesqParticip.TabIndex = 36;
            this.btnPesqParticip.TabStop = false;
            this.btnPesqParticip.Click += new System.EventHandler(this.btnPesqParticip_Click);
            // 
            // txtNomeParticip
            // 
            this.txtNomeParticip.Location = new System.Drawing.Point(221, 298);
            this.txtNomeParticip.Name = "txtNomeParticip";
            this.txtNomeParticip.ReadOnly = true;
            this.txtNomeParticip.Size = new System.Drawing.Size(280, 20);
            this.txtNomeParticip.TabIndex = 35;
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnImprimir.Location = new System.Drawing.Point(521, 213);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(107, 45);
            this.btnImprimir.TabIndex = 37;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(521, 269);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(107, 45);
            this.btnSair.TabIndex = 38;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 321);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(136, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Tipo de Emissão do Boleto:";
            // 
            // txtTpEmis
            // 
            this.txtTpEmis.Location = new System.Drawing.Point(142, 318);
            this.txtTpEmis.MaxLength = 1;
            this.txtTpEmis.Name = "txtTpEmis";
            this.txtTpEmis.Size = new System.Drawing.Size(24, 20);
            this.txtTpEmis.TabIndex = 39;
            this.txtTpEmis.Text = "2";
            this.toolTip1.SetToolTip(this.txtTpEmis, "Informe 1 - para banco emitir boleto ou 2 - para cliente emitir boleto");
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 250;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // txtParticipDupl
            // 
            this.txtParticipDupl.Location = new System.Drawing.Point(142, 197);
            this.txtParticipDupl.Name = "txtParticipDupl";
            this.txtParticipDupl.ReadOnly = true;
            this.txtParticipDupl.Size = new System.Drawing.Size(332, 20);
            this.txtParticipDupl.TabIndex = 41;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 200);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "Participante Duplicata:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(211, 321);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 44;
            this.label8.Text = "Carnê:";
            // 
            // txtCarne
            // 
            this.txtCarne.Location = new System.Drawing.Point(252, 318);
            this.txtCarne.MaxLength = 1;
            this.txtCarne.Name = "txtCarne";
            this.txtCarne.Size = new System.Drawing.Size(24, 20);
            this.txtCarne.TabIndex = 43;
            this.txtCarne.Text = "N";
            // 
            // Frm_GeraBoleto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 347);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtCarne);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtParticipDupl);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTpEmis);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnPesqParticip);
            this.Controls.Add(this.txtNomeParticip);
            this.Controls.Add(this.txtCodPart);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMora);
            this.Controls.Add(this.txtMulta);
            this.Controls.Add(this.txtDiasProt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbBanco);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gvDuprec);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_GeraBoleto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Gera Boleto Cobrança Direta - Frm_GeraBoleto";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_GeraBoleto_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvDuprec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqParticip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView gvDuprec;
        private System.Windows.Forms.ComboBox cmbBanco;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private NumericBox.NumericBox txtDiasProt;
        private NumericBox.NumericBox txtMulta;
        private NumericBox.NumericBox txtMora;
        private NumericBox.NumericBox txtCodPart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox btnPesqParticip;
        private System.Windows.Forms.TextBox txtNomeParticip;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtTpEmis;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column7;
        private System.Windows.Forms.TextBox txtParticipDupl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCarne;
    }
}
