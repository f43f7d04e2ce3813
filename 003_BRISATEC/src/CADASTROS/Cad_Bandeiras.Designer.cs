namespace BRISATEC.CADASTROS
{
    partial class Cad_Bandeiras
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_Bandeiras));
            this.btn_sair = new System.Windows.Forms.Button();
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.cmbCodSefaz = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTaxa = new NumericBox.NumericBox();
            this.btnPesqTaxa = new System.Windows.Forms.PictureBox();
            this.btnPesqDeb = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCred = new System.Windows.Forms.TextBox();
            this.txtDeb = new System.Windows.Forms.TextBox();
            this.txtCtaCred = new System.Windows.Forms.TextBox();
            this.txtCtaDeb = new System.Windows.Forms.TextBox();
            this.txtTipo = new System.Windows.Forms.TextBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.txtCod = new NumericBox.NumericBox();
            this.gvBandeira = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_abandona = new System.Windows.Forms.Button();
            this.btn_confirma = new System.Windows.Forms.Button();
            this.btn_manutencao = new System.Windows.Forms.Button();
            this.btn_exclusao = new System.Windows.Forms.Button();
            this.gbDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqTaxa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqDeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBandeira)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_sair
            // 
            this.btn_sair.Location = new System.Drawing.Point(494, 455);
            this.btn_sair.Name = "btn_sair";
            this.btn_sair.Size = new System.Drawing.Size(90, 23);
            this.btn_sair.TabIndex = 105;
            this.btn_sair.Text = "Sair";
            this.btn_sair.UseVisualStyleBackColor = true;
            this.btn_sair.Click += new System.EventHandler(this.btn_sair_Click);
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.cmbCodSefaz);
            this.gbDados.Controls.Add(this.label7);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.txtTaxa);
            this.gbDados.Controls.Add(this.btnPesqTaxa);
            this.gbDados.Controls.Add(this.btnPesqDeb);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.label6);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Controls.Add(this.txtCred);
            this.gbDados.Controls.Add(this.txtDeb);
            this.gbDados.Controls.Add(this.txtCtaCred);
            this.gbDados.Controls.Add(this.txtCtaDeb);
            this.gbDados.Controls.Add(this.txtTipo);
            this.gbDados.Controls.Add(this.txtDesc);
            this.gbDados.Controls.Add(this.txtCod);
            this.gbDados.Controls.Add(this.gvBandeira);
            this.gbDados.Enabled = false;
            this.gbDados.Location = new System.Drawing.Point(12, 12);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(601, 430);
            this.gbDados.TabIndex = 100;
            this.gbDados.TabStop = false;
            // 
            // cmbCodSefaz
            // 
            this.cmbCodSefaz.DisplayMember = "descricao";
            this.cmbCodSefaz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodSefaz.FormattingEnabled = true;
            this.cmbCodSefaz.Location = new System.Drawing.Point(97, 385);
            this.cmbCodSefaz.Name = "cmbCodSefaz";
            this.cmbCodSefaz.Size = new System.Drawing.Size(123, 21);
            this.cmbCodSefaz.TabIndex = 98;
            this.cmbCodSefaz.ValueMember = "codigo";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 389);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 97;
            this.label7.Text = "Código Sefaz:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(186, 329);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 96;
            this.label3.Text = "Taxa:";
            // 
            // txtTaxa
            // 
            this.txtTaxa.BackColor = System.Drawing.SystemColors.Window;
            this.txtTaxa.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTaxa.Location = new System.Drawing.Point(222, 325);
            this.txtTaxa.Name = "txtTaxa";
            this.txtTaxa.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTaxa.Size = new System.Drawing.Size(42, 20);
            this.txtTaxa.TabIndex = 95;
            this.txtTaxa.Text = "0,00";
            // 
            // btnPesqTaxa
            // 
            this.btnPesqTaxa.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqTaxa.Location = new System.Drawing.Point(199, 366);
            this.btnPesqTaxa.Name = "btnPesqTaxa";
            this.btnPesqTaxa.Size = new System.Drawing.Size(20, 20);
            this.btnPesqTaxa.TabIndex = 94;
            this.btnPesqTaxa.TabStop = false;
            this.btnPesqTaxa.Click += new System.EventHandler(this.btnPesqTaxa_Click);
            // 
            // btnPesqDeb
            // 
            this.btnPesqDeb.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqDeb.Location = new System.Drawing.Point(199, 345);
            this.btnPesqDeb.Name = "btnPesqDeb";
            this.btnPesqDeb.Size = new System.Drawing.Size(20, 20);
            this.btnPesqDeb.TabIndex = 93;
            this.btnPesqDeb.TabStop = false;
            this.btnPesqDeb.Click += new System.EventHandler(this.btnPesqDeb_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 368);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Conta Creditada:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 349);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Conta Debitada:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 328);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Tipo Movimento:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 308);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Descrição:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 289);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Código:";
            // 
            // txtCred
            // 
            this.txtCred.Location = new System.Drawing.Point(222, 365);
            this.txtCred.Name = "txtCred";
            this.txtCred.ReadOnly = true;
            this.txtCred.Size = new System.Drawing.Size(372, 20);
            this.txtCred.TabIndex = 9;
            // 
            // txtDeb
            // 
            this.txtDeb.Location = new System.Drawing.Point(222, 345);
            this.txtDeb.Name = "txtDeb";
            this.txtDeb.ReadOnly = true;
            this.txtDeb.Size = new System.Drawing.Size(372, 20);
            this.txtDeb.TabIndex = 8;
            // 
            // txtCtaCred
            // 
            this.txtCtaCred.Location = new System.Drawing.Point(97, 365);
            this.txtCtaCred.Name = "txtCtaCred";
            this.txtCtaCred.Size = new System.Drawing.Size(100, 20);
            this.txtCtaCred.TabIndex = 7;
            this.txtCtaCred.Leave += new System.EventHandler(this.txtCtaTaxa_Leave);
            // 
            // txtCtaDeb
            // 
            this.txtCtaDeb.Location = new System.Drawing.Point(97, 345);
            this.txtCtaDeb.Name = "txtCtaDeb";
            this.txtCtaDeb.Size = new System.Drawing.Size(100, 20);
            this.txtCtaDeb.TabIndex = 6;
            this.txtCtaDeb.Leave += new System.EventHandler(this.txtCtaDeb_Leave);
            // 
            // txtTipo
            // 
            this.txtTipo.Location = new System.Drawing.Point(97, 325);
            this.txtTipo.MaxLength = 1;
            this.txtTipo.Name = "txtTipo";
            this.txtTipo.Size = new System.Drawing.Size(23, 20);
            this.txtTipo.TabIndex = 3;
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(97, 305);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(497, 20);
            this.txtDesc.TabIndex = 2;
            // 
            // txtCod
            // 
            this.txtCod.BackColor = System.Drawing.SystemColors.Window;
            this.txtCod.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCod.Location = new System.Drawing.Point(97, 285);
            this.txtCod.Name = "txtCod";
            this.txtCod.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCod.NoDigitsAfterDecimalSymbol = 0;
            this.txtCod.Size = new System.Drawing.Size(42, 20);
            this.txtCod.TabIndex = 1;
            this.txtCod.Text = "0";
            this.txtCod.Leave += new System.EventHandler(this.txtCod_Leave);
            // 
            // gvBandeira
            // 
            this.gvBandeira.AllowUserToAddRows = false;
            this.gvBandeira.AllowUserToDeleteRows = false;
            this.gvBandeira.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvBandeira.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.gvBandeira.Location = new System.Drawing.Point(7, 20);
            this.gvBandeira.Name = "gvBandeira";
            this.gvBandeira.ReadOnly = true;
            this.gvBandeira.RowHeadersWidth = 15;
            this.gvBandeira.Size = new System.Drawing.Size(587, 258);
            this.gvBandeira.TabIndex = 0;
            this.gvBandeira.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvBandeira_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "b_id";
            this.Column1.HeaderText = "Código";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "b_nome";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 250;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "b_tipo";
            this.Column3.HeaderText = "Tipo";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 60;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "b_ctadeb";
            this.Column4.HeaderText = "Débito";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 90;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "b_taxa";
            dataGridViewCellStyle1.Format = "N2";
            this.Column5.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column5.HeaderText = "Taxa";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 90;
            // 
            // btn_abandona
            // 
            this.btn_abandona.Enabled = false;
            this.btn_abandona.Location = new System.Drawing.Point(381, 455);
            this.btn_abandona.Name = "btn_abandona";
            this.btn_abandona.Size = new System.Drawing.Size(90, 23);
            this.btn_abandona.TabIndex = 104;
            this.btn_abandona.Text = "Abandona";
            this.btn_abandona.UseVisualStyleBackColor = true;
            this.btn_abandona.Click += new System.EventHandler(this.btn_abandona_Click);
            // 
            // btn_confirma
            // 
            this.btn_confirma.Enabled = false;
            this.btn_confirma.Location = new System.Drawing.Point(268, 455);
            this.btn_confirma.Name = "btn_confirma";
            this.btn_confirma.Size = new System.Drawing.Size(90, 23);
            this.btn_confirma.TabIndex = 103;
            this.btn_confirma.Text = "Confirma";
            this.btn_confirma.UseVisualStyleBackColor = true;
            this.btn_confirma.Click += new System.EventHandler(this.btn_confirma_Click);
            // 
            // btn_manutencao
            // 
            this.btn_manutencao.Location = new System.Drawing.Point(42, 455);
            this.btn_manutencao.Name = "btn_manutencao";
            this.btn_manutencao.Size = new System.Drawing.Size(90, 23);
            this.btn_manutencao.TabIndex = 101;
            this.btn_manutencao.Text = "Manutenção";
            this.btn_manutencao.UseVisualStyleBackColor = true;
            this.btn_manutencao.Click += new System.EventHandler(this.btn_manutencao_Click);
            // 
            // btn_exclusao
            // 
            this.btn_exclusao.Location = new System.Drawing.Point(155, 455);
            this.btn_exclusao.Name = "btn_exclusao";
            this.btn_exclusao.Size = new System.Drawing.Size(90, 23);
            this.btn_exclusao.TabIndex = 102;
            this.btn_exclusao.Text = "Exclusão";
            this.btn_exclusao.UseVisualStyleBackColor = true;
            this.btn_exclusao.Click += new System.EventHandler(this.btn_exclusao_Click);
            // 
            // Cad_Bandeiras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 490);
            this.Controls.Add(this.btn_sair);
            this.Controls.Add(this.gbDados);
            this.Controls.Add(this.btn_abandona);
            this.Controls.Add(this.btn_confirma);
            this.Controls.Add(this.btn_manutencao);
            this.Controls.Add(this.btn_exclusao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_Bandeiras";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastro de Bandeiras - Cad_Bandeiras";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_Bandeiras_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqTaxa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqDeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBandeira)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_sair;
        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.PictureBox btnPesqTaxa;
        private System.Windows.Forms.PictureBox btnPesqDeb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCred;
        private System.Windows.Forms.TextBox txtDeb;
        private System.Windows.Forms.TextBox txtCtaCred;
        private System.Windows.Forms.TextBox txtCtaDeb;
        private System.Windows.Forms.TextBox txtTipo;
        private System.Windows.Forms.TextBox txtDesc;
        private NumericBox.NumericBox txtCod;
        private System.Windows.Forms.DataGridView gvBandeira;
        private System.Windows.Forms.Button btn_abandona;
        private System.Windows.Forms.Button btn_confirma;
        private System.Windows.Forms.Button btn_manutencao;
        private System.Windows.Forms.Button btn_exclusao;
        private System.Windows.Forms.Label label3;
        private NumericBox.NumericBox txtTaxa;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbCodSefaz;
    }
}
