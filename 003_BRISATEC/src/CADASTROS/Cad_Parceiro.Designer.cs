namespace BRISATEC.CADASTROS
{
    partial class Cad_Parceiro
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRISATEC.CADASTROS.Cad_Parceiro));
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnExclusao = new System.Windows.Forms.Button();
            this.btnManutencao = new System.Windows.Forms.Button();
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.txtOrdem = new NumericBox.NumericBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtObs = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCida = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ptbFoto1 = new System.Windows.Forms.PictureBox();
            this.ptbFtp = new System.Windows.Forms.PictureBox();
            this.ptbExclui1 = new System.Windows.Forms.PictureBox();
            this.txtLink = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPesq = new System.Windows.Forms.PictureBox();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdbInativo = new System.Windows.Forms.RadioButton();
            this.rdbAtivo = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.txtid = new NumericBox.NumericBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gvParceiro = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFoto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParceiro)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(497, 555);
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
            this.btnAbandona.Location = new System.Drawing.Point(378, 555);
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
            this.btnConfirma.Location = new System.Drawing.Point(259, 555);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(84, 23);
            this.btnConfirma.TabIndex = 21;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnExclusao
            // 
            this.btnExclusao.Location = new System.Drawing.Point(140, 555);
            this.btnExclusao.Name = "btnExclusao";
            this.btnExclusao.Size = new System.Drawing.Size(84, 23);
            this.btnExclusao.TabIndex = 20;
            this.btnExclusao.Text = "Exclusão";
            this.btnExclusao.UseVisualStyleBackColor = true;
            this.btnExclusao.Click += new System.EventHandler(this.btnExclusao_Click);
            // 
            // btnManutencao
            // 
            this.btnManutencao.Location = new System.Drawing.Point(21, 555);
            this.btnManutencao.Name = "btnManutencao";
            this.btnManutencao.Size = new System.Drawing.Size(84, 23);
            this.btnManutencao.TabIndex = 19;
            this.btnManutencao.Text = "Manutenção";
            this.btnManutencao.UseVisualStyleBackColor = true;
            this.btnManutencao.Click += new System.EventHandler(this.btnManutencao_Click);
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtOrdem);
            this.gbDados.Controls.Add(this.label8);
            this.gbDados.Controls.Add(this.txtObs);
            this.gbDados.Controls.Add(this.label7);
            this.gbDados.Controls.Add(this.txtCida);
            this.gbDados.Controls.Add(this.label6);
            this.gbDados.Controls.Add(this.ptbFoto1);
            this.gbDados.Controls.Add(this.ptbFtp);
            this.gbDados.Controls.Add(this.ptbExclui1);
            this.gbDados.Controls.Add(this.txtLink);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.btnPesq);
            this.gbDados.Controls.Add(this.txtUrl);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.rdbInativo);
            this.gbDados.Controls.Add(this.rdbAtivo);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.txtNome);
            this.gbDados.Controls.Add(this.txtid);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Controls.Add(this.gvParceiro);
            this.gbDados.Enabled = false;
            this.gbDados.Location = new System.Drawing.Point(12, 12);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(598, 539);
            this.gbDados.TabIndex = 18;
            this.gbDados.TabStop = false;
            this.gbDados.Text = "Banner";
            // 
            // txtOrdem
            // 
            this.txtOrdem.BackColor = System.Drawing.SystemColors.Window;
            this.txtOrdem.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtOrdem.Location = new System.Drawing.Point(83, 372);
            this.txtOrdem.Name = "txtOrdem";
            this.txtOrdem.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtOrdem.NoDigitsAfterDecimalSymbol = 0;
            this.txtOrdem.Size = new System.Drawing.Size(60, 20);
            this.txtOrdem.TabIndex = 152;
            this.txtOrdem.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(39, 375);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 151;
            this.label8.Text = "Ordem:";
            // 
            // txtObs
            // 
            this.txtObs.Location = new System.Drawing.Point(82, 453);
            this.txtObs.MaxLength = 1000;
            this.txtObs.Multiline = true;
            this.txtObs.Name = "txtObs";
            this.txtObs.Size = new System.Drawing.Size(380, 79);
            this.txtObs.TabIndex = 150;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(49, 456);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 149;
            this.label7.Text = "Obs:";
            // 
            // txtCida
            // 
            this.txtCida.Location = new System.Drawing.Point(83, 352);
            this.txtCida.MaxLength = 60;
            this.txtCida.Name = "txtCida";
            this.txtCida.Size = new System.Drawing.Size(380, 20);
            this.txtCida.TabIndex = 148;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 355);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 147;
            this.label6.Text = "Cidade:";
            // 
            // ptbFoto1
            // 
            this.ptbFoto1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFoto1.Image = global::BRISATEC.Properties.Resources.dorlanex;
            this.ptbFoto1.Location = new System.Drawing.Point(465, 312);
            this.ptbFoto1.Name = "ptbFoto1";
            this.ptbFoto1.Size = new System.Drawing.Size(90, 77);
            this.ptbFoto1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbFoto1.TabIndex = 146;
            this.ptbFoto1.TabStop = false;
            // 
            // ptbFtp
            // 
            this.ptbFtp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbFtp.Image = global::BRISATEC.Properties.Resources._34;
            this.ptbFtp.Location = new System.Drawing.Point(465, 413);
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
            this.ptbExclui1.Location = new System.Drawing.Point(491, 413);
            this.ptbExclui1.Name = "ptbExclui1";
            this.ptbExclui1.Size = new System.Drawing.Size(20, 20);
            this.ptbExclui1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbExclui1.TabIndex = 144;
            this.ptbExclui1.TabStop = false;
            this.ptbExclui1.Click += new System.EventHandler(this.ptbExclui1_Click);
            // 
            // txtLink
            // 
            this.txtLink.Location = new System.Drawing.Point(82, 433);
            this.txtLink.MaxLength = 100;
            this.txtLink.Name = "txtLink";
            this.txtLink.Size = new System.Drawing.Size(380, 20);
            this.txtLink.TabIndex = 123;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(49, 436);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 122;
            this.label5.Text = "Link:";
            // 
            // btnPesq
            // 
            this.btnPesq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPesq.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesq.Location = new System.Drawing.Point(442, 413);
            this.btnPesq.Name = "btnPesq";
            this.btnPesq.Size = new System.Drawing.Size(20, 20);
            this.btnPesq.TabIndex = 90;
            this.btnPesq.TabStop = false;
            this.btnPesq.Click += new System.EventHandler(this.btnPesq_Click);
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(82, 413);
            this.txtUrl.MaxLength = 100;
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.ReadOnly = true;
            this.txtUrl.Size = new System.Drawing.Size(358, 20);
            this.txtUrl.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 416);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Imagem:";
            // 
            // rdbInativo
            // 
            this.rdbInativo.AutoSize = true;
            this.rdbInativo.Location = new System.Drawing.Point(157, 394);
            this.rdbInativo.Name = "rdbInativo";
            this.rdbInativo.Size = new System.Drawing.Size(57, 17);
            this.rdbInativo.TabIndex = 9;
            this.rdbInativo.TabStop = true;
            this.rdbInativo.Text = "Inativo";
            this.rdbInativo.UseVisualStyleBackColor = true;
            // 
            // rdbAtivo
            // 
            this.rdbAtivo.AutoSize = true;
            this.rdbAtivo.Location = new System.Drawing.Point(83, 394);
            this.rdbAtivo.Name = "rdbAtivo";
            this.rdbAtivo.Size = new System.Drawing.Size(49, 17);
            this.rdbAtivo.TabIndex = 8;
            this.rdbAtivo.TabStop = true;
            this.rdbAtivo.Text = "Ativo";
            this.rdbAtivo.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(69, 371);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 7;
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(83, 332);
            this.txtNome.MaxLength = 60;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(380, 20);
            this.txtNome.TabIndex = 4;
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
            this.label2.Location = new System.Drawing.Point(42, 335);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nome:";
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
            // gvParceiro
            // 
            this.gvParceiro.AllowUserToAddRows = false;
            this.gvParceiro.AllowUserToDeleteRows = false;
            this.gvParceiro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvParceiro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.gvParceiro.Location = new System.Drawing.Point(13, 23);
            this.gvParceiro.Name = "gvParceiro";
            this.gvParceiro.ReadOnly = true;
            this.gvParceiro.Size = new System.Drawing.Size(579, 278);
            this.gvParceiro.TabIndex = 0;
            this.gvParceiro.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvBanner_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "p_id";
            this.Column1.HeaderText = "Codigo";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "p_nome";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 180;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "p_logo";
            this.Column3.HeaderText = "URL";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 200;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "p_ordem";
            this.Column4.HeaderText = "Ordem";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 70;
            // 
            // Cad_Parceiro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 585);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnExclusao);
            this.Controls.Add(this.btnManutencao);
            this.Controls.Add(this.gbDados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Cad_Parceiro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastro de Parceiro - Cad_Parceiro";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_Parceiro_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFoto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbFtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbExclui1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParceiro)).EndInit();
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
        private System.Windows.Forms.TextBox txtLink;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox btnPesq;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdbInativo;
        private System.Windows.Forms.RadioButton rdbAtivo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNome;
        private NumericBox.NumericBox txtid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gvParceiro;
        private System.Windows.Forms.TextBox txtCida;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtObs;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private NumericBox.NumericBox txtOrdem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    }
}
