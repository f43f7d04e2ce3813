namespace BRISATEC.CONTABILIDADE
{
    partial class Frm_Razao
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Razao));
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCtaI = new System.Windows.Forms.TextBox();
            this.txtNomeCtaI = new System.Windows.Forms.TextBox();
            this.txtNomeCtaF = new System.Windows.Forms.TextBox();
            this.txtCtaF = new System.Windows.Forms.TextBox();
            this.txtZerada = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnGerar = new System.Windows.Forms.Button();
            this.btnPesqF = new System.Windows.Forms.PictureBox();
            this.btnPesqI = new System.Windows.Forms.PictureBox();
            this.cmbCentro = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCodRedF = new System.Windows.Forms.TextBox();
            this.txtCodRedI = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rdbPadrao = new System.Windows.Forms.RadioButton();
            this.rdbAuxiliar = new System.Windows.Forms.RadioButton();
            this.cmbCentro2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqI)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(135, 32);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(72, 20);
            this.txtDataF.TabIndex = 9;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(135, 12);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(72, 20);
            this.txtDataI.TabIndex = 8;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(74, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Data Final:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Data Inicial:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(69, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Conta Final:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(64, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Conta Inicial:";
            // 
            // txtCtaI
            // 
            this.txtCtaI.Location = new System.Drawing.Point(207, 52);
            this.txtCtaI.Name = "txtCtaI";
            this.txtCtaI.Size = new System.Drawing.Size(100, 20);
            this.txtCtaI.TabIndex = 12;
            this.txtCtaI.Leave += new System.EventHandler(this.txtCtaI_Leave);
            // 
            // txtNomeCtaI
            // 
            this.txtNomeCtaI.Enabled = false;
            this.txtNomeCtaI.Location = new System.Drawing.Point(309, 52);
            this.txtNomeCtaI.Name = "txtNomeCtaI";
            this.txtNomeCtaI.ReadOnly = true;
            this.txtNomeCtaI.Size = new System.Drawing.Size(285, 20);
            this.txtNomeCtaI.TabIndex = 13;
            // 
            // txtNomeCtaF
            // 
            this.txtNomeCtaF.Enabled = false;
            this.txtNomeCtaF.Location = new System.Drawing.Point(309, 72);
            this.txtNomeCtaF.Name = "txtNomeCtaF";
            this.txtNomeCtaF.ReadOnly = true;
            this.txtNomeCtaF.Size = new System.Drawing.Size(285, 20);
            this.txtNomeCtaF.TabIndex = 15;
            // 
            // txtCtaF
            // 
            this.txtCtaF.Location = new System.Drawing.Point(207, 72);
            this.txtCtaF.Name = "txtCtaF";
            this.txtCtaF.Size = new System.Drawing.Size(100, 20);
            this.txtCtaF.TabIndex = 14;
            this.txtCtaF.Leave += new System.EventHandler(this.txtCtaF_Leave);
            // 
            // txtZerada
            // 
            this.txtZerada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZerada.Location = new System.Drawing.Point(135, 92);
            this.txtZerada.MaxLength = 1;
            this.txtZerada.Name = "txtZerada";
            this.txtZerada.Size = new System.Drawing.Size(24, 20);
            this.txtZerada.TabIndex = 17;
            this.txtZerada.Text = "N";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Imprimir Contas Zeradas:";
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(287, 187);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 23);
            this.btnSair.TabIndex = 19;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnGerar
            // 
            this.btnGerar.Location = new System.Drawing.Point(189, 187);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(75, 23);
            this.btnGerar.TabIndex = 18;
            this.btnGerar.Text = "Gerar";
            this.btnGerar.UseVisualStyleBackColor = true;
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // btnPesqF
            // 
            this.btnPesqF.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqF.Location = new System.Drawing.Point(596, 73);
            this.btnPesqF.Name = "btnPesqF";
            this.btnPesqF.Size = new System.Drawing.Size(20, 20);
            this.btnPesqF.TabIndex = 92;
            this.btnPesqF.TabStop = false;
            this.btnPesqF.Click += new System.EventHandler(this.btnPesqF_Click);
            // 
            // btnPesqI
            // 
            this.btnPesqI.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqI.Location = new System.Drawing.Point(596, 50);
            this.btnPesqI.Name = "btnPesqI";
            this.btnPesqI.Size = new System.Drawing.Size(20, 20);
            this.btnPesqI.TabIndex = 91;
            this.btnPesqI.TabStop = false;
            this.btnPesqI.Click += new System.EventHandler(this.btnPesqI_Click);
            // 
            // cmbCentro
            // 
            this.cmbCentro.DisplayMember = "c_nome";
            this.cmbCentro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentro.FormattingEnabled = true;
            this.cmbCentro.Location = new System.Drawing.Point(135, 112);
            this.cmbCentro.Name = "cmbCentro";
            this.cmbCentro.Size = new System.Drawing.Size(219, 21);
            this.cmbCentro.TabIndex = 93;
            this.cmbCentro.ValueMember = "c_id";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(91, 115);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 13);
            this.label18.TabIndex = 94;
            this.label18.Text = "Centro:";
            // 
            // txtCodRedF
            // 
            this.txtCodRedF.Location = new System.Drawing.Point(135, 72);
            this.txtCodRedF.Name = "txtCodRedF";
            this.txtCodRedF.Size = new System.Drawing.Size(70, 20);
            this.txtCodRedF.TabIndex = 96;
            this.txtCodRedF.Leave += new System.EventHandler(this.txtCodRedF_Leave);
            // 
            // txtCodRedI
            // 
            this.txtCodRedI.Location = new System.Drawing.Point(135, 52);
            this.txtCodRedI.Name = "txtCodRedI";
            this.txtCodRedI.Size = new System.Drawing.Size(70, 20);
            this.txtCodRedI.TabIndex = 95;
            this.txtCodRedI.Leave += new System.EventHandler(this.txtCodRedI_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(87, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 97;
            this.label6.Text = "Modelo:";
            // 
            // rdbPadrao
            // 
            this.rdbPadrao.AutoSize = true;
            this.rdbPadrao.Checked = true;
            this.rdbPadrao.Location = new System.Drawing.Point(138, 158);
            this.rdbPadrao.Name = "rdbPadrao";
            this.rdbPadrao.Size = new System.Drawing.Size(59, 17);
            this.rdbPadrao.TabIndex = 98;
            this.rdbPadrao.TabStop = true;
            this.rdbPadrao.Text = "Padrão";
            this.rdbPadrao.UseVisualStyleBackColor = true;
            // 
            // rdbAuxiliar
            // 
            this.rdbAuxiliar.AutoSize = true;
            this.rdbAuxiliar.Location = new System.Drawing.Point(203, 158);
            this.rdbAuxiliar.Name = "rdbAuxiliar";
            this.rdbAuxiliar.Size = new System.Drawing.Size(58, 17);
            this.rdbAuxiliar.TabIndex = 99;
            this.rdbAuxiliar.Text = "Auxiliar";
            this.rdbAuxiliar.UseVisualStyleBackColor = true;
            // 
            // cmbCentro2
            // 
            this.cmbCentro2.DisplayMember = "c_nome";
            this.cmbCentro2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentro2.FormattingEnabled = true;
            this.cmbCentro2.Location = new System.Drawing.Point(135, 133);
            this.cmbCentro2.Name = "cmbCentro2";
            this.cmbCentro2.Size = new System.Drawing.Size(219, 21);
            this.cmbCentro2.TabIndex = 100;
            this.cmbCentro2.ValueMember = "c_id";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(91, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 101;
            this.label7.Text = "Centro:";
            // 
            // Frm_Razao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 224);
            this.Controls.Add(this.cmbCentro2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.rdbAuxiliar);
            this.Controls.Add(this.rdbPadrao);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtCodRedF);
            this.Controls.Add(this.txtCodRedI);
            this.Controls.Add(this.cmbCentro);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnPesqF);
            this.Controls.Add(this.btnPesqI);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnGerar);
            this.Controls.Add(this.txtZerada);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNomeCtaF);
            this.Controls.Add(this.txtCtaF);
            this.Controls.Add(this.txtNomeCtaI);
            this.Controls.Add(this.txtCtaI);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_Razao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Impressão do Livro Razão - Frm_Razao";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_Razao_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCtaI;
        private System.Windows.Forms.TextBox txtNomeCtaI;
        private System.Windows.Forms.TextBox txtNomeCtaF;
        private System.Windows.Forms.TextBox txtCtaF;
        private System.Windows.Forms.TextBox txtZerada;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnGerar;
        private System.Windows.Forms.PictureBox btnPesqF;
        private System.Windows.Forms.PictureBox btnPesqI;
        private System.Windows.Forms.ComboBox cmbCentro;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtCodRedF;
        private System.Windows.Forms.TextBox txtCodRedI;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdbPadrao;
        private System.Windows.Forms.RadioButton rdbAuxiliar;
        private System.Windows.Forms.ComboBox cmbCentro2;
        private System.Windows.Forms.Label label7;
    }
}
