namespace BRISATEC.OFICINA
{
    partial class Cad_TipoServico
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_TipoServico));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.txtEstcod = new System.Windows.Forms.TextBox();
            this.rdbNaocobrar = new System.Windows.Forms.RadioButton();
            this.rdbCobrar = new System.Windows.Forms.RadioButton();
            this.txtVlrunit = new NumericBox.NumericBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gvTpserv = new System.Windows.Forms.DataGridView();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnExclusao = new System.Windows.Forms.Button();
            this.btnManutencao = new System.Windows.Forms.Button();
            this.txtcod = new System.Windows.Forms.TextBox();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvTpserv)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtcod);
            this.gbDados.Controls.Add(this.txtEstcod);
            this.gbDados.Controls.Add(this.rdbNaocobrar);
            this.gbDados.Controls.Add(this.rdbCobrar);
            this.gbDados.Controls.Add(this.txtVlrunit);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.txtNome);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Controls.Add(this.gvTpserv);
            this.gbDados.Enabled = false;
            this.gbDados.Location = new System.Drawing.Point(12, 12);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(569, 420);
            this.gbDados.TabIndex = 24;
            this.gbDados.TabStop = false;
            this.gbDados.Text = "Categoria";
            // 
            // txtEstcod
            // 
            this.txtEstcod.Location = new System.Drawing.Point(116, 394);
            this.txtEstcod.MaxLength = 100;
            this.txtEstcod.Name = "txtEstcod";
            this.txtEstcod.Size = new System.Drawing.Size(439, 20);
            this.txtEstcod.TabIndex = 6;
            this.txtEstcod.Enter += new System.EventHandler(this.txtEstcod_Enter);
            this.txtEstcod.Leave += new System.EventHandler(this.txtEstcod_Leave);
            // 
            // rdbNaocobrar
            // 
            this.rdbNaocobrar.AutoSize = true;
            this.rdbNaocobrar.Location = new System.Drawing.Point(225, 375);
            this.rdbNaocobrar.Name = "rdbNaocobrar";
            this.rdbNaocobrar.Size = new System.Drawing.Size(115, 17);
            this.rdbNaocobrar.TabIndex = 5;
            this.rdbNaocobrar.Text = "Não cobrar serviço";
            this.rdbNaocobrar.UseVisualStyleBackColor = true;
            // 
            // rdbCobrar
            // 
            this.rdbCobrar.AutoSize = true;
            this.rdbCobrar.Checked = true;
            this.rdbCobrar.Location = new System.Drawing.Point(116, 375);
            this.rdbCobrar.Name = "rdbCobrar";
            this.rdbCobrar.Size = new System.Drawing.Size(93, 17);
            this.rdbCobrar.TabIndex = 4;
            this.rdbCobrar.TabStop = true;
            this.rdbCobrar.Text = "Cobrar serviço";
            this.rdbCobrar.UseVisualStyleBackColor = true;
            // 
            // txtVlrunit
            // 
            this.txtVlrunit.BackColor = System.Drawing.SystemColors.Window;
            this.txtVlrunit.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVlrunit.Location = new System.Drawing.Point(116, 352);
            this.txtVlrunit.Name = "txtVlrunit";
            this.txtVlrunit.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVlrunit.Size = new System.Drawing.Size(71, 20);
            this.txtVlrunit.TabIndex = 3;
            this.txtVlrunit.Text = "0,00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 395);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "Codigo faturamento:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 375);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "Tipo do serviço:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(62, 355);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "R$ Hora:";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(116, 332);
            this.txtNome.MaxLength = 100;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(380, 20);
            this.txtNome.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 335);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Descrição:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 315);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            // 
            // gvTpserv
            // 
            this.gvTpserv.AllowUserToAddRows = false;
            this.gvTpserv.AllowUserToDeleteRows = false;
            this.gvTpserv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvTpserv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.gvTpserv.Location = new System.Drawing.Point(13, 23);
            this.gvTpserv.Name = "gvTpserv";
            this.gvTpserv.ReadOnly = true;
            this.gvTpserv.Size = new System.Drawing.Size(542, 278);
            this.gvTpserv.TabIndex = 0;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(493, 439);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(84, 23);
            this.btnSair.TabIndex = 4;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Enabled = false;
            this.btnAbandona.Location = new System.Drawing.Point(374, 439);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(84, 23);
            this.btnAbandona.TabIndex = 3;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Enabled = false;
            this.btnConfirma.Location = new System.Drawing.Point(255, 439);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(84, 23);
            this.btnConfirma.TabIndex = 1;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnExclusao
            // 
            this.btnExclusao.Location = new System.Drawing.Point(136, 439);
            this.btnExclusao.Name = "btnExclusao";
            this.btnExclusao.Size = new System.Drawing.Size(84, 23);
            this.btnExclusao.TabIndex = 5;
            this.btnExclusao.Text = "Exclusão";
            this.btnExclusao.UseVisualStyleBackColor = true;
            this.btnExclusao.Click += new System.EventHandler(this.btnExclusao_Click);
            // 
            // btnManutencao
            // 
            this.btnManutencao.Location = new System.Drawing.Point(17, 439);
            this.btnManutencao.Name = "btnManutencao";
            this.btnManutencao.Size = new System.Drawing.Size(84, 23);
            this.btnManutencao.TabIndex = 0;
            this.btnManutencao.Text = "Manutenção";
            this.btnManutencao.UseVisualStyleBackColor = true;
            this.btnManutencao.Click += new System.EventHandler(this.btnManutencao_Click);
            // 
            // txtcod
            // 
            this.txtcod.Location = new System.Drawing.Point(116, 312);
            this.txtcod.MaxLength = 100;
            this.txtcod.Name = "txtcod";
            this.txtcod.Size = new System.Drawing.Size(49, 20);
            this.txtcod.TabIndex = 1;
            this.txtcod.Leave += new System.EventHandler(this.txtcod_Leave_1);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ts_cod";
            this.Column1.HeaderText = "Codigo";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ts_nome";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 400;
            // 
            // Cad_TipoServico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 468);
            this.Controls.Add(this.gbDados);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnExclusao);
            this.Controls.Add(this.btnManutencao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_TipoServico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Cadastra tipos de serviço  -  Cad_TipoServico";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_TipoServico_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvTpserv)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gvTpserv;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnExclusao;
        private System.Windows.Forms.Button btnManutencao;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private NumericBox.NumericBox txtVlrunit;
        private System.Windows.Forms.RadioButton rdbNaocobrar;
        private System.Windows.Forms.RadioButton rdbCobrar;
        private System.Windows.Forms.TextBox txtEstcod;
        private System.Windows.Forms.TextBox txtcod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
