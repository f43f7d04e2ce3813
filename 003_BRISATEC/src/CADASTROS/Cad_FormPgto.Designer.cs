namespace BRISATEC.CADASTROS
{
    partial class Cad_FormPgto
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_FormPgto));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.txtCnpj = new System.Windows.Forms.MaskedTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTEF = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtapp = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtReceb = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbFormaPgto = new System.Windows.Forms.ComboBox();
            this.btnPesqCred = new System.Windows.Forms.PictureBox();
            this.btnPesqDeb = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCred = new System.Windows.Forms.TextBox();
            this.txtDeb = new System.Windows.Forms.TextBox();
            this.txtCtaCred = new System.Windows.Forms.TextBox();
            this.txtCtaDeb = new System.Windows.Forms.TextBox();
            this.cmbFormaVlr = new System.Windows.Forms.ComboBox();
            this.txtVlr = new System.Windows.Forms.TextBox();
            this.txtTipo = new System.Windows.Forms.TextBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.txtCod = new NumericBox.NumericBox();
            this.gvFormas = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_sair = new System.Windows.Forms.Button();
            this.btn_abandona = new System.Windows.Forms.Button();
            this.btn_confirma = new System.Windows.Forms.Button();
            this.btn_exclusao = new System.Windows.Forms.Button();
            this.btn_manutencao = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqCred)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqDeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFormas)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtCnpj);
            this.gbDados.Controls.Add(this.label12);
            this.gbDados.Controls.Add(this.label11);
            this.gbDados.Controls.Add(this.txtTEF);
            this.gbDados.Controls.Add(this.label10);
            this.gbDados.Controls.Add(this.txtapp);
            this.gbDados.Controls.Add(this.label9);
            this.gbDados.Controls.Add(this.txtReceb);
            this.gbDados.Controls.Add(this.label8);
            this.gbDados.Controls.Add(this.cmbFormaPgto);
            this.gbDados.Controls.Add(this.btnPesqCred);
            this.gbDados.Controls.Add(this.btnPesqDeb);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.label6);
            this.gbDados.Controls.Add(this.label7);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Controls.Add(this.txtCred);
            this.gbDados.Controls.Add(this.txtDeb);
            this.gbDados.Controls.Add(this.txtCtaCred);
            this.gbDados.Controls.Add(this.txtCtaDeb);
            this.gbDados.Controls.Add(this.cmbFormaVlr);
            this.gbDados.Controls.Add(this.txtVlr);
            this.gbDados.Controls.Add(this.txtTipo);
            this.gbDados.Controls.Add(this.txtDesc);
            this.gbDados.Controls.Add(this.txtCod);
            this.gbDados.Controls.Add(this.gvFormas);
            this.gbDados.Enabled = false;
            this.gbDados.Location = new System.Drawing.Point(12, 6);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(623, 435);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            // 
            // txtCnpj
            // 
            this.txtCnpj.Location = new System.Drawing.Point(462, 346);
            this.txtCnpj.Mask = "00,000,000/0000-00";
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.Size = new System.Drawing.Size(142, 20);
            this.txtCnpj.TabIndex = 105;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(422, 349);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 104;
            this.label12.Text = "CNPJ:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(486, 328);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 13);
            this.label11.TabIndex = 102;
            this.label11.Text = "Tipo recebimento:";
            // 
            // txtTEF
            // 
            this.txtTEF.Location = new System.Drawing.Point(581, 325);
            this.txtTEF.MaxLength = 1;
            this.txtTEF.Name = "txtTEF";
            this.txtTEF.Size = new System.Drawing.Size(23, 20);
            this.txtTEF.TabIndex = 101;
            this.toolTip1.SetToolTip(this.txtTEF, "A- Automático - N - Não tem TEF - M - Manual - P - Pagseguro ou V - TEF Autorizado anteriormente");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(396, 328);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 13);
            this.label10.TabIndex = 100;
            this.label10.Text = "Envia APP:";
            // 
            // txtapp
            // 
            this.txtapp.Location = new System.Drawing.Point(462, 325);
            this.txtapp.MaxLength = 1;
            this.txtapp.Name = "txtapp";
            this.txtapp.Size = new System.Drawing.Size(23, 20);
            this.txtapp.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(243, 328);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 13);
            this.label9.TabIndex = 98;
            this.label9.Text = "Contab Recebíveis:";
            // 
            // txtReceb
            // 
            this.txtReceb.Location = new System.Drawing.Point(348, 325);
            this.txtReceb.MaxLength = 1;
            this.txtReceb.Name = "txtReceb";
            this.txtReceb.Size = new System.Drawing.Size(42, 20);
            this.txtReceb.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 349);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 96;
            this.label8.Text = "Forma de Pgto:";
            // 
            // cmbFormaPgto
            // 
            this.cmbFormaPgto.DisplayMember = "descricao";
            this.cmbFormaPgto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormaPgto.FormattingEnabled = true;
            this.cmbFormaPgto.Location = new System.Drawing.Point(97, 345);
            this.cmbFormaPgto.Name = "cmbFormaPgto";
            this.cmbFormaPgto.Size = new System.Drawing.Size(319, 21);
            this.cmbFormaPgto.TabIndex = 6;
            this.cmbFormaPgto.ValueMember = "codigo";
            // 
            // btnPesqCred
            // 
            this.btnPesqCred.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqCred.Location = new System.Drawing.Point(199, 408);
            this.btnPesqCred.Name = "btnPesqCred";
            this.btnPesqCred.Size = new System.Drawing.Size(20, 20);
            this.btnPesqCred.TabIndex = 94;
            this.btnPesqCred.TabStop = false;
            this.btnPesqCred.Click += new System.EventHandler(this.btnPesqCred_Click);
            // 
            // btnPesqDeb
            // 
            this.btnPesqDeb.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqDeb.Location = new System.Drawing.Point(199, 387);
            this.btnPesqDeb.Name = "btnPesqDeb";
            this.btnPesqDeb.Size = new System.Drawing.Size(20, 20);
            this.btnPesqDeb.TabIndex = 93;
            this.btnPesqDeb.TabStop = false;
            this.btnPesqDeb.Click += new System.EventHandler(this.btnPesqDeb_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 410);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Conta Creditada:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 391);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Conta Debitada:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 370);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Forma do Valor:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(127, 328);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Tipo Valor:";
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
            this.txtCred.Location = new System.Drawing.Point(222, 407);
            this.txtCred.Name = "txtCred";
            this.txtCred.ReadOnly = true;
            this.txtCred.Size = new System.Drawing.Size(391, 20);
            this.txtCred.TabIndex = 9;
            // 
            // txtDeb
            // 
            this.txtDeb.Location = new System.Drawing.Point(222, 387);
            this.txtDeb.Name = "txtDeb";
            this.txtDeb.ReadOnly = true;
            this.txtDeb.Size = new System.Drawing.Size(391, 20);
            this.txtDeb.TabIndex = 8;
            // 
            // txtCtaCred
            // 
            this.txtCtaCred.Location = new System.Drawing.Point(97, 407);
            this.txtCtaCred.Name = "txtCtaCred";
            this.txtCtaCred.Size = new System.Drawing.Size(100, 20);
            this.txtCtaCred.TabIndex = 9;
            this.txtCtaCred.Leave += new System.EventHandler(this.txtCtaCred_Leave);
            // 
            // txtCtaDeb
            // 
            this.txtCtaDeb.Location = new System.Drawing.Point(97, 387);
            this.txtCtaDeb.Name = "txtCtaDeb";
            this.txtCtaDeb.Size = new System.Drawing.Size(100, 20);
            this.txtCtaDeb.TabIndex = 8;
            this.txtCtaDeb.Leave += new System.EventHandler(this.txtCtaDeb_Leave);
            // 
            // cmbFormaVlr
            // 
            this.cmbFormaVlr.FormattingEnabled = true;
            this.cmbFormaVlr.Items.AddRange(new object[] {
            "",
            "DINHEIRO",
            "CARTÃO",
            "OUTROS"});
            this.cmbFormaVlr.Location = new System.Drawing.Point(97, 366);
            this.cmbFormaVlr.Name = "cmbFormaVlr";
            this.cmbFormaVlr.Size = new System.Drawing.Size(214, 21);
            this.cmbFormaVlr.TabIndex = 7;
            // 
            // txtVlr
            // 
            this.txtVlr.Location = new System.Drawing.Point(191, 325);
            this.txtVlr.MaxLength = 2;
            this.txtVlr.Name = "txtVlr";
            this.txtVlr.Size = new System.Drawing.Size(42, 20);
            this.txtVlr.TabIndex = 3;
            // 
            // txtTipo
            // 
            this.txtTipo.Location = new System.Drawing.Point(97, 325);
            this.txtTipo.MaxLength = 1;
            this.txtTipo.Name = "txtTipo";
            this.txtTipo.Size = new System.Drawing.Size(23, 20);
            this.txtTipo.TabIndex = 2;
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(97, 305);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(516, 20);
            this.txtDesc.TabIndex = 1;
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
            this.txtCod.TabIndex = 0;
            this.txtCod.Text = "0";
            this.txtCod.Leave += new System.EventHandler(this.txtCod_Leave);
            // 
            // gvFormas
            // 
            this.gvFormas.AllowUserToAddRows = false;
            this.gvFormas.AllowUserToDeleteRows = false;
            this.gvFormas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvFormas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.gvFormas.Location = new System.Drawing.Point(7, 20);
            this.gvFormas.Name = "gvFormas";
            this.gvFormas.ReadOnly = true;
            this.gvFormas.RowHeadersWidth = 15;
            this.gvFormas.Size = new System.Drawing.Size(606, 258);
            this.gvFormas.TabIndex = 0;
            this.gvFormas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvFormas_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "f_codigo";
            this.Column1.HeaderText = "Código";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "f_descri";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 250;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "f_tipo";
            this.Column3.HeaderText = "Tipo";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 60;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "f_ctadeb";
            this.Column4.HeaderText = "Débito";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "f_ctacre";
            this.Column5.HeaderText = "Crédito";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // btn_sair
            // 
            this.btn_sair.Location = new System.Drawing.Point(494, 453);
            this.btn_sair.Name = "btn_sair";
            this.btn_sair.Size = new System.Drawing.Size(90, 23);
            this.btn_sair.TabIndex = 99;
            this.btn_sair.Text = "Sair";
            this.btn_sair.UseVisualStyleBackColor = true;
            this.btn_sair.Click += new System.EventHandler(this.btn_sair_Click);
            // 
            // btn_abandona
            // 
            this.btn_abandona.Enabled = false;
            this.btn_abandona.Location = new System.Drawing.Point(381, 453);
            this.btn_abandona.Name = "btn_abandona";
            this.btn_abandona.Size = new System.Drawing.Size(90, 23);
            this.btn_abandona.TabIndex = 98;
            this.btn_abandona.Text = "Abandona";
            this.btn_abandona.UseVisualStyleBackColor = true;
            this.btn_abandona.Click += new System.EventHandler(this.btn_abandona_Click);
            // 
            // btn_confirma
            // 
            this.btn_confirma.Enabled = false;
            this.btn_confirma.Location = new System.Drawing.Point(268, 453);
            this.btn_confirma.Name = "btn_confirma";
            this.btn_confirma.Size = new System.Drawing.Size(90, 23);
            this.btn_confirma.TabIndex = 97;
            this.btn_confirma.Text = "Confirma";
            this.btn_confirma.UseVisualStyleBackColor = true;
            this.btn_confirma.Click += new System.EventHandler(this.btn_confirma_Click);
            // 
            // btn_exclusao
            // 
            this.btn_exclusao.Location = new System.Drawing.Point(155, 453);
            this.btn_exclusao.Name = "btn_exclusao";
            this.btn_exclusao.Size = new System.Drawing.Size(90, 23);
            this.btn_exclusao.TabIndex = 96;
            this.btn_exclusao.Text = "Exclusão";
            this.btn_exclusao.UseVisualStyleBackColor = true;
            this.btn_exclusao.Click += new System.EventHandler(this.btn_exclusao_Click);
            // 
            // btn_manutencao
            // 
            this.btn_manutencao.Location = new System.Drawing.Point(42, 453);
            this.btn_manutencao.Name = "btn_manutencao";
            this.btn_manutencao.Size = new System.Drawing.Size(90, 23);
            this.btn_manutencao.TabIndex = 95;
            this.btn_manutencao.Text = "Manutenção";
            this.btn_manutencao.UseVisualStyleBackColor = true;
            this.btn_manutencao.Click += new System.EventHandler(this.btn_manutencao_Click);
            // 
            // Cad_FormPgto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 488);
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
            this.Name = "Cad_FormPgto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastro de Formas de Pagamento - Cad_FormPgto";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_FormPgto_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqCred)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqDeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFormas)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbDados;
        private NumericBox.NumericBox txtCod;
        private System.Windows.Forms.DataGridView gvFormas;
        private System.Windows.Forms.TextBox txtCred;
        private System.Windows.Forms.TextBox txtDeb;
        private System.Windows.Forms.TextBox txtCtaCred;
        private System.Windows.Forms.TextBox txtCtaDeb;
        private System.Windows.Forms.ComboBox cmbFormaVlr;
        private System.Windows.Forms.TextBox txtVlr;
        private System.Windows.Forms.TextBox txtTipo;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox btnPesqCred;
        private System.Windows.Forms.PictureBox btnPesqDeb;
        private System.Windows.Forms.Button btn_sair;
        private System.Windows.Forms.Button btn_abandona;
        private System.Windows.Forms.Button btn_confirma;
        private System.Windows.Forms.Button btn_exclusao;
        private System.Windows.Forms.Button btn_manutencao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbFormaPgto;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtReceb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtapp;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTEF;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.MaskedTextBox txtCnpj;
        private System.Windows.Forms.Label label12;
    }
}
