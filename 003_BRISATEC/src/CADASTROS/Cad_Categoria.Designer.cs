namespace BRISATEC.CADASTROS
{
    partial class Cad_Categoria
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_Categoria));
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnExclusao = new System.Windows.Forms.Button();
            this.btnManutencao = new System.Windows.Forms.Button();
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.ptbFoto1 = new System.Windows.Forms.PictureBox();
            this.ptbFtp = new System.Windows.Forms.PictureBox();
            this.ptbExclui1 = new System.Windows.Forms.PictureBox();
            this.btnPesq = new System.Windows.Forms.PictureBox();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.txtid = new NumericBox.NumericBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gvCategoria = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtMarketplace = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gbDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFoto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCategoria)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(495, 473);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(84, 23);
            this.btnSair.TabIndex = 23;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Enabled = false;
            this.btnAbandona.Location = new System.Drawing.Point(376, 473);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(84, 23);
            this.btnAbandona.TabIndex = 22;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Enabled = false;
            this.btnConfirma.Location = new System.Drawing.Point(257, 473);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(84, 23);
            this.btnConfirma.TabIndex = 21;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnExclusao
            // 
            this.btnExclusao.Location = new System.Drawing.Point(138, 473);
            this.btnExclusao.Name = "btnExclusao";
            this.btnExclusao.Size = new System.Drawing.Size(84, 23);
            this.btnExclusao.TabIndex = 20;
            this.btnExclusao.Text = "Exclus\u00E3o";
            this.btnExclusao.UseVisualStyleBackColor = true;
            this.btnExclusao.Click += new System.EventHandler(this.btnExclusao_Click);
            // 
            // btnManutencao
            // 
            this.btnManutencao.Location = new System.Drawing.Point(19, 473);
            this.btnManutencao.Name = "btnManutencao";
            this.btnManutencao.Size = new System.Drawing.Size(84, 23);
            this.btnManutencao.TabIndex = 19;
            this.btnManutencao.Text = "Manuten\u00E7\u00E3o";
            this.btnManutencao.UseVisualStyleBackColor = true;
            this.btnManutencao.Click += new System.EventHandler(this.btnManutencao_Click);
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtMarketplace);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.ptbFoto1);
            this.gbDados.Controls.Add(this.ptbFtp);
            this.gbDados.Controls.Add(this.ptbExclui1);
            this.gbDados.Controls.Add(this.btnPesq);
            this.gbDados.Controls.Add(this.txtUrl);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.txtDescricao);
            this.gbDados.Controls.Add(this.txtid);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Controls.Add(this.gvCategoria);
            this.gbDados.Enabled = false;
            this.gbDados.Location = new System.Drawing.Point(12, 12);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(569, 455);
            this.gbDados.TabIndex = 18;
            this.gbDados.TabStop = false;
            this.gbDados.Text = "Categoria";
            // 
            // ptbFoto1
            // 
            this.ptbFoto1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFoto1.Image = global::BRISATEC.Properties.Resources.dorlanex;
            this.ptbFoto1.Location = new System.Drawing.Point(475, 376);
            this.ptbFoto1.Name = "ptbFoto1";
            this.ptbFoto1.Size = new System.Drawing.Size(80, 73);
            this.ptbFoto1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbFoto1.TabIndex = 146;
            this.ptbFoto1.TabStop = false;
            // 
            // ptbFtp
            // 
            this.ptbFtp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp.Location = new System.Drawing.Point(466, 352);
            this.ptbFtp.Name = "ptbFtp";
            this.ptbFtp.Size = new System.Drawing.Size(20, 20);
            this.ptbFtp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbFtp.TabIndex = 145;
            this.ptbFtp.TabStop = false;
            this.ptbFtp.Click += new System.EventHandler(this.ptbFtp_Click);
            // 
            // ptbExclui1
            // 
            this.ptbExclui1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbExclui1.Image = ((System.Drawing.Image)(resources.GetObject("ptbExclui1.Image")));
            this.ptbExclui1.Location = new System.Drawing.Point(492, 352);
            this.ptbExclui1.Name = "ptbExclui1";
            this.ptbExclui1.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui1.TabIndex = 144;
            this.ptbExclui1.TabStop = false;
            this.ptbExclui1.Click += new System.EventHandler(this.ptbExclui1_Click);
            // 
            // btnPesq
            // 
            this.btnPesq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPesq.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesq.Location = new System.Drawing.Point(443, 352);
            this.btnPesq.Name = "btnPesq";
            this.btnPesq.Size = new System.Drawing.Size(20, 20);
            this.btnPesq.TabIndex = 90;
            this.btnPesq.TabStop = false;
            this.btnPesq.Click += new System.EventHandler(this.btnPesq_Click);
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(83, 352);
            this.txtUrl.MaxLength = 100;
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.ReadOnly = true;
            this.txtUrl.Size = new System.Drawing.Size(358, 20);
            this.txtUrl.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 355);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Imagem:";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(83, 332);
            this.txtDescricao.MaxLength = 100;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(380, 20);
            this.txtDescricao.TabIndex = 4;
            // 
            // txtid
            // 
            this.txtid.BackColor = System.Drawing.SystemColors.Window;
            this.txtid.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtid.Location = new System.Drawing.Point(83, 312);
            this.txtid.Name = "txtid";
            this.txtid.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtid.NoDigitsAfterDecimalSymbol = 0;
            this.txtid.Size = new System.Drawing.Size(60, 20);
            this.txtid.TabIndex = 3;
            this.txtid.Text = "0";
            this.txtid.Leave += new System.EventHandler(this.txtid_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 335);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Descrição:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 315);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            // 
            // gvCategoria
            // 
            this.gvCategoria.AllowUserToAddRows = false;
            this.gvCategoria.AllowUserToDeleteRows = false;
            this.gvCategoria.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCategoria.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.gvCategoria.Location = new System.Drawing.Point(13, 23);
            this.gvCategoria.Name = "gvCategoria";
            this.gvCategoria.ReadOnly = true;
            this.gvCategoria.Size = new System.Drawing.Size(542, 278);
            this.gvCategoria.TabIndex = 0;
            this.gvCategoria.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvCategoria_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "c_id";
            this.Column1.HeaderText = "Codigo";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "c_nome";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 370;
            // 
            // txtMarketplace
            // 
            this.txtMarketplace.Location = new System.Drawing.Point(83, 374);
            this.txtMarketplace.MaxLength = 50;
            this.txtMarketplace.Name = "txtMarketplace";
            this.txtMarketplace.Size = new System.Drawing.Size(364, 20);
            this.txtMarketplace.TabIndex = 148;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 377);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 147;
            this.label4.Text = "Marketplace:";
            // 
            // Cad_Categoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 503);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnExclusao);
            this.Controls.Add(this.btnManutencao);
            this.Controls.Add(this.gbDados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_Categoria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastro de Categoria - Cad_Categoria";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_Categoria_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFoto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCategoria)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnExclusao;
        private System.Windows.Forms.Button btnManutencao;
        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.PictureBox ptbFoto1;
        private System.Windows.Forms.PictureBox ptbFtp;
        private System.Windows.Forms.PictureBox ptbExclui1;
        private System.Windows.Forms.PictureBox btnPesq;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDescricao;
        private NumericBox.NumericBox txtid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gvCategoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.TextBox txtMarketplace;
        private System.Windows.Forms.Label label4;
    }
}
