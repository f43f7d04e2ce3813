namespace BRISATEC.MARKETPLACE
{
    partial class Frm_TipoMarketplace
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
            System.Windows.Forms.DataGridViewCellStyle estiloId = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_TipoMarketplace));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnExclusao = new System.Windows.Forms.Button();
            this.btnAlteracao = new System.Windows.Forms.Button();
            this.btnInclusao = new System.Windows.Forms.Button();
            this.gbCadastro = new System.Windows.Forms.GroupBox();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.txtId = new NumericBox.NumericBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gvParametros = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbDados.SuspendLayout();
            this.gbCadastro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvParametros)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.btnSair);
            this.gbDados.Controls.Add(this.btnAbandona);
            this.gbDados.Controls.Add(this.btnConfirma);
            this.gbDados.Controls.Add(this.btnExclusao);
            this.gbDados.Controls.Add(this.btnAlteracao);
            this.gbDados.Controls.Add(this.btnInclusao);
            this.gbDados.Controls.Add(this.gbCadastro);
            this.gbDados.Controls.Add(this.cbTipo);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Location = new System.Drawing.Point(12, 12);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(776, 478);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            this.gbDados.Text = " ";
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(606, 445);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(100, 23);
            this.btnSair.TabIndex = 8;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Enabled = false;
            this.btnAbandona.Location = new System.Drawing.Point(500, 445);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 23);
            this.btnAbandona.TabIndex = 7;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Enabled = false;
            this.btnConfirma.Location = new System.Drawing.Point(394, 445);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(100, 23);
            this.btnConfirma.TabIndex = 6;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnExclusao
            // 
            this.btnExclusao.Enabled = false;
            this.btnExclusao.Location = new System.Drawing.Point(288, 445);
            this.btnExclusao.Name = "btnExclusao";
            this.btnExclusao.Size = new System.Drawing.Size(100, 23);
            this.btnExclusao.TabIndex = 5;
            this.btnExclusao.Text = "Exclusão";
            this.btnExclusao.UseVisualStyleBackColor = true;
            this.btnExclusao.Click += new System.EventHandler(this.btnExclusao_Click);
            // 
            // btnAlteracao
            // 
            this.btnAlteracao.Enabled = false;
            this.btnAlteracao.Location = new System.Drawing.Point(182, 445);
            this.btnAlteracao.Name = "btnAlteracao";
            this.btnAlteracao.Size = new System.Drawing.Size(100, 23);
            this.btnAlteracao.TabIndex = 4;
            this.btnAlteracao.Text = "Alteração";
            this.btnAlteracao.UseVisualStyleBackColor = true;
            this.btnAlteracao.Click += new System.EventHandler(this.btnAlteracao_Click);
            // 
            // btnInclusao
            // 
            this.btnInclusao.Enabled = false;
            this.btnInclusao.Location = new System.Drawing.Point(76, 445);
            this.btnInclusao.Name = "btnInclusao";
            this.btnInclusao.Size = new System.Drawing.Size(100, 23);
            this.btnInclusao.TabIndex = 3;
            this.btnInclusao.Text = "Inclusão";
            this.btnInclusao.UseVisualStyleBackColor = true;
            this.btnInclusao.Click += new System.EventHandler(this.btnInclusao_Click);
            // 
            // gbCadastro
            // 
            this.gbCadastro.Controls.Add(this.txtDescricao);
            this.gbCadastro.Controls.Add(this.txtCodigo);
            this.gbCadastro.Controls.Add(this.txtId);
            this.gbCadastro.Controls.Add(this.label4);
            this.gbCadastro.Controls.Add(this.label3);
            this.gbCadastro.Controls.Add(this.label2);
            this.gbCadastro.Controls.Add(this.gvParametros);
            this.gbCadastro.Enabled = false;
            this.gbCadastro.Location = new System.Drawing.Point(2, 41);
            this.gbCadastro.Name = "gbCadastro";
            this.gbCadastro.Size = new System.Drawing.Size(770, 397);
            this.gbCadastro.TabIndex = 2;
            this.gbCadastro.TabStop = false;
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(78, 361);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(498, 20);
            this.txtDescricao.TabIndex = 54;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(78, 341);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(498, 20);
            this.txtCodigo.TabIndex = 53;
            // 
            // txtId
            // 
            this.txtId.BackColor = System.Drawing.SystemColors.Window;
            this.txtId.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtId.Location = new System.Drawing.Point(78, 321);
            this.txtId.Name = "txtId";
            this.txtId.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtId.NoDigitsAfterDecimalSymbol = 0;
            this.txtId.Size = new System.Drawing.Size(53, 20);
            this.txtId.TabIndex = 52;
            this.txtId.Text = "0";
            this.txtId.Leave += new System.EventHandler(this.txtId_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 365);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Descrição:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 345);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Codigo:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(55, 325);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Id:";
            // 
            // gvParametros
            // 
            this.gvParametros.AllowUserToAddRows = false;
            this.gvParametros.AllowUserToDeleteRows = false;
            this.gvParametros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvParametros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.gvParametros.Location = new System.Drawing.Point(7, 14);
            this.gvParametros.Name = "gvParametros";
            this.gvParametros.ReadOnly = true;
            this.gvParametros.Size = new System.Drawing.Size(760, 295);
            this.gvParametros.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "pp_id";
            estiloId.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            estiloId.Format = "N0";
            this.Column1.DefaultCellStyle = estiloId;
            this.Column1.HeaderText = "Id";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 90;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "pp_codigo";
            this.Column2.HeaderText = "Codigo";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 220;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "pp_nome";
            this.Column3.HeaderText = "Descrição";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 350;
            // 
            // cbTipo
            // 
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Items.AddRange(new object[] {
            "COR",
            "TAMANHO",
            "VOLTAGEM",
            "SABOR",
            "POTENCIA"});
            this.cbTipo.Location = new System.Drawing.Point(119, 16);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(232, 21);
            this.cbTipo.TabIndex = 1;
            this.cbTipo.SelectedIndexChanged += new System.EventHandler(this.cbTipo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tipo do Parametro:";
            // 
            // Frm_TipoMarketplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 502);
            this.Controls.Add(this.gbDados);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Frm_TipoMarketplace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Cadastro de configurações Markeplaces  -  Frm_TipoMarketplace";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_TipoMarketplace_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            this.gbCadastro.ResumeLayout(false);
            this.gbCadastro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvParametros)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbCadastro;
        private System.Windows.Forms.DataGridView gvParametros;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnExclusao;
        private System.Windows.Forms.Button btnAlteracao;
        private System.Windows.Forms.Button btnInclusao;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.TextBox txtCodigo;
        private NumericBox.NumericBox txtId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    }
}
