namespace BRISATEC.CADASTROS
{
    partial class Cad_ItemServiço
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_ItemServiço));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCnae = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescr = new System.Windows.Forms.TextBox();
            this.txtCodServic = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gvCodDescr = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnExclu = new System.Windows.Forms.Button();
            this.btnManuten = new System.Windows.Forms.Button();
            this.txtCodCnae = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCodDescr)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCodCnae);
            this.groupBox1.Controls.Add(this.txtCnae);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtDescr);
            this.groupBox1.Controls.Add(this.txtCodServic);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.gvCodDescr);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(621, 440);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtCnae
            // 
            this.txtCnae.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCnae.Location = new System.Drawing.Point(111, 395);
            this.txtCnae.MaxLength = 300;
            this.txtCnae.Name = "txtCnae";
            this.txtCnae.Size = new System.Drawing.Size(504, 20);
            this.txtCnae.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(69, 398);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "CNAE:";
            // 
            // txtDescr
            // 
            this.txtDescr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescr.Location = new System.Drawing.Point(111, 355);
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new System.Drawing.Size(504, 20);
            this.txtDescr.TabIndex = 4;
            // 
            // txtCodServic
            // 
            this.txtCodServic.Location = new System.Drawing.Point(111, 335);
            this.txtCodServic.MaxLength = 5;
            this.txtCodServic.Name = "txtCodServic";
            this.txtCodServic.Size = new System.Drawing.Size(100, 20);
            this.txtCodServic.TabIndex = 3;
            this.txtCodServic.Leave += new System.EventHandler(this.txtCodServic_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 359);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Descrição:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 339);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código de Serviço:";
            // 
            // gvCodDescr
            // 
            this.gvCodDescr.AllowUserToAddRows = false;
            this.gvCodDescr.AllowUserToDeleteRows = false;
            this.gvCodDescr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCodDescr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.gvCodDescr.Location = new System.Drawing.Point(7, 20);
            this.gvCodDescr.Name = "gvCodDescr";
            this.gvCodDescr.ReadOnly = true;
            this.gvCodDescr.Size = new System.Drawing.Size(608, 307);
            this.gvCodDescr.TabIndex = 0;
            this.gvCodDescr.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvCodDescr_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "cs_cod";
            this.Column1.HeaderText = "Código";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "cs_descri";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 480;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(484, 450);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(109, 23);
            this.btnSair.TabIndex = 14;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Enabled = false;
            this.btnAbandona.Location = new System.Drawing.Point(254, 450);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(109, 23);
            this.btnAbandona.TabIndex = 13;
            this.btnAbandona.Text = "Abandona ";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Enabled = false;
            this.btnConfirma.Location = new System.Drawing.Point(369, 450);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(109, 23);
            this.btnConfirma.TabIndex = 12;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnExclu
            // 
            this.btnExclu.Location = new System.Drawing.Point(139, 450);
            this.btnExclu.Name = "btnExclu";
            this.btnExclu.Size = new System.Drawing.Size(109, 23);
            this.btnExclu.TabIndex = 11;
            this.btnExclu.Text = "Exclusão";
            this.btnExclu.UseVisualStyleBackColor = true;
            this.btnExclu.Click += new System.EventHandler(this.btnExclu_Click);
            // 
            // btnManuten
            // 
            this.btnManuten.Location = new System.Drawing.Point(26, 450);
            this.btnManuten.Name = "btnManuten";
            this.btnManuten.Size = new System.Drawing.Size(107, 23);
            this.btnManuten.TabIndex = 10;
            this.btnManuten.Text = "Manutenção";
            this.btnManuten.UseVisualStyleBackColor = true;
            this.btnManuten.Click += new System.EventHandler(this.btnManuten_Click);
            // 
            // txtCodCnae
            // 
            this.txtCodCnae.Location = new System.Drawing.Point(111, 375);
            this.txtCodCnae.MaxLength = 20;
            this.txtCodCnae.Name = "txtCodCnae";
            this.txtCodCnae.Size = new System.Drawing.Size(100, 20);
            this.txtCodCnae.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 378);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Código CNAE:";
            // 
            // Cad_ItemServiço
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 485);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnExclu);
            this.Controls.Add(this.btnManuten);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_ItemServiço";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastra Código Item Lista De Serviço - Cad_ItemServiço";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_ItemServiço_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCodDescr)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtDescr;
        private System.Windows.Forms.TextBox txtCodServic;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gvCodDescr;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnExclu;
        private System.Windows.Forms.Button btnManuten;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.TextBox txtCnae;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCodCnae;
    }
}
