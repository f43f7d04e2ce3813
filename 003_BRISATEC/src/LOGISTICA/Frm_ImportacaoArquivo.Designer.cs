namespace BRISATEC.LOGISTICA
{
    partial class Frm_ImportacaoArquivo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ImportacaoArquivo));
            this.txtCaminho = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.txtAba = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPesqXML = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDtPgto = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFatura = new System.Windows.Forms.TextBox();
            this.cmbEntregador = new System.Windows.Forms.ComboBox();
            this.lbEntregador = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqXML)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCaminho
            // 
            this.txtCaminho.Location = new System.Drawing.Point(73, 13);
            this.txtCaminho.Name = "txtCaminho";
            this.txtCaminho.ReadOnly = true;
            this.txtCaminho.Size = new System.Drawing.Size(483, 20);
            this.txtCaminho.TabIndex = 1;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(364, 42);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(84, 34);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Importar";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Tipo:";
            // 
            // cmbTipo
            // 
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipo.FormattingEnabled = true;
            this.cmbTipo.Items.AddRange(new object[] {
            "ECOMMERCE - RECEBIMENTO MERCADORIA",
            "ECOMMERCE - MERCADORIAS ENTREGUES",
            "PAGAMENTO",
            "PROCESSOS CRÍTICOS",
            "DEVOLUÇÕES",
            "ASSINATURA - RECEBIMENTO DE REVISTAS",
            "ECOMMERCE - REMUNERAÇÃO VARIÁVEL"});
            this.cmbTipo.Location = new System.Drawing.Point(73, 53);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(284, 21);
            this.cmbTipo.TabIndex = 5;
            this.cmbTipo.SelectedIndexChanged += new System.EventHandler(this.cmbTipo_SelectedIndexChanged);
            // 
            // txtAba
            // 
            this.txtAba.Location = new System.Drawing.Point(73, 33);
            this.txtAba.Name = "txtAba";
            this.txtAba.Size = new System.Drawing.Size(192, 20);
            this.txtAba.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Nome Aba:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(466, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 34);
            this.button1.TabIndex = 8;
            this.button1.Text = "Sair";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnPesqXML
            // 
            this.btnPesqXML.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqXML.Location = new System.Drawing.Point(47, 13);
            this.btnPesqXML.Name = "btnPesqXML";
            this.btnPesqXML.Size = new System.Drawing.Size(20, 20);
            this.btnPesqXML.TabIndex = 89;
            this.btnPesqXML.TabStop = false;
            this.btnPesqXML.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 90;
            this.label3.Text = "Data:";
            // 
            // txtDtPgto
            // 
            this.txtDtPgto.Location = new System.Drawing.Point(73, 74);
            this.txtDtPgto.Mask = "00/00/0000";
            this.txtDtPgto.Name = "txtDtPgto";
            this.txtDtPgto.Size = new System.Drawing.Size(73, 20);
            this.txtDtPgto.TabIndex = 91;
            this.txtDtPgto.ValidatingType = typeof(System.DateTime);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(171, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 93;
            this.label4.Text = "Fatura:";
            // 
            // txtFatura
            // 
            this.txtFatura.Location = new System.Drawing.Point(214, 74);
            this.txtFatura.Name = "txtFatura";
            this.txtFatura.Size = new System.Drawing.Size(92, 20);
            this.txtFatura.TabIndex = 92;
            // 
            // cmbEntregador
            // 
            this.cmbEntregador.DisplayMember = "mec_codNome";
            this.cmbEntregador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntregador.FormattingEnabled = true;
            this.cmbEntregador.Location = new System.Drawing.Point(73, 94);
            this.cmbEntregador.Name = "cmbEntregador";
            this.cmbEntregador.Size = new System.Drawing.Size(284, 21);
            this.cmbEntregador.TabIndex = 102;
            this.cmbEntregador.ValueMember = "mec_cod";
            // 
            // lbEntregador
            // 
            this.lbEntregador.AutoSize = true;
            this.lbEntregador.Location = new System.Drawing.Point(8, 99);
            this.lbEntregador.Name = "lbEntregador";
            this.lbEntregador.Size = new System.Drawing.Size(62, 13);
            this.lbEntregador.TabIndex = 101;
            this.lbEntregador.Text = "Entregador:";
            this.lbEntregador.Visible = false;
            // 
            // Frm_ImportacaoArquivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 121);
            this.Controls.Add(this.cmbEntregador);
            this.Controls.Add(this.lbEntregador);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFatura);
            this.Controls.Add(this.txtDtPgto);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnPesqXML);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAba);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.txtCaminho);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_ImportacaoArquivo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Importa Arquivos - Frm_ImportacaoArquivo";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_ImportacaoArquivo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqXML)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtCaminho;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.TextBox txtAba;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PictureBox btnPesqXML;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtDtPgto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFatura;
        private System.Windows.Forms.ComboBox cmbEntregador;
        private System.Windows.Forms.Label lbEntregador;
    }
}
