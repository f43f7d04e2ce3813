namespace BRISATEC.CADASTROS
{
    partial class Cad_Orcamento_Finaliza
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_Orcamento_Finaliza));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPgto4 = new System.Windows.Forms.TextBox();
            this.txtPgto3 = new System.Windows.Forms.TextBox();
            this.txtPgto2 = new System.Windows.Forms.TextBox();
            this.txtPgto1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbPiscina = new System.Windows.Forms.RadioButton();
            this.rdbNao = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbFob = new System.Windows.Forms.RadioButton();
            this.rdbCif = new System.Windows.Forms.RadioButton();
            this.lbObs = new System.Windows.Forms.Label();
            this.btnPesqTransp = new System.Windows.Forms.PictureBox();
            this.btnPesqVend = new System.Windows.Forms.PictureBox();
            this.txtobs2 = new System.Windows.Forms.TextBox();
            this.txtobs1 = new System.Windows.Forms.TextBox();
            this.txtcontato = new System.Windows.Forms.TextBox();
            this.cmbGarantia = new System.Windows.Forms.ComboBox();
            this.cmbPgto = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtnometra = new System.Windows.Forms.TextBox();
            this.txtcodtra = new NumericBox.NumericBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtfrete = new NumericBox.NumericBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtentrega = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtvalidade = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtvendedor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtcondicao = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGravar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqTransp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqVend)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPgto4);
            this.groupBox1.Controls.Add(this.txtPgto3);
            this.groupBox1.Controls.Add(this.txtPgto2);
            this.groupBox1.Controls.Add(this.txtPgto1);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.lbObs);
            this.groupBox1.Controls.Add(this.btnPesqTransp);
            this.groupBox1.Controls.Add(this.btnPesqVend);
            this.groupBox1.Controls.Add(this.txtobs2);
            this.groupBox1.Controls.Add(this.txtobs1);
            this.groupBox1.Controls.Add(this.txtcontato);
            this.groupBox1.Controls.Add(this.cmbGarantia);
            this.groupBox1.Controls.Add(this.cmbPgto);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtnometra);
            this.groupBox1.Controls.Add(this.txtcodtra);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtfrete);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtentrega);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtvalidade);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtvendedor);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtcondicao);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(11, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(519, 350);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtPgto4
            // 
            this.txtPgto4.Location = new System.Drawing.Point(101, 243);
            this.txtPgto4.MaxLength = 100;
            this.txtPgto4.Name = "txtPgto4";
            this.txtPgto4.Size = new System.Drawing.Size(410, 20);
            this.txtPgto4.TabIndex = 110;
            // 
            // txtPgto3
            // 
            this.txtPgto3.Location = new System.Drawing.Point(101, 223);
            this.txtPgto3.MaxLength = 100;
            this.txtPgto3.Name = "txtPgto3";
            this.txtPgto3.Size = new System.Drawing.Size(410, 20);
            this.txtPgto3.TabIndex = 109;
            // 
            // txtPgto2
            // 
            this.txtPgto2.Location = new System.Drawing.Point(101, 203);
            this.txtPgto2.MaxLength = 100;
            this.txtPgto2.Name = "txtPgto2";
            this.txtPgto2.Size = new System.Drawing.Size(410, 20);
            this.txtPgto2.TabIndex = 108;
            // 
            // txtPgto1
            // 
            this.txtPgto1.Location = new System.Drawing.Point(101, 183);
            this.txtPgto1.MaxLength = 100;
            this.txtPgto1.Name = "txtPgto1";
            this.txtPgto1.Size = new System.Drawing.Size(410, 20);
            this.txtPgto1.TabIndex = 107;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(2, 186);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 13);
            this.label12.TabIndex = 106;
            this.label12.Text = "Forma Pagamento:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdbPiscina);
            this.groupBox3.Controls.Add(this.rdbNao);
            this.groupBox3.Location = new System.Drawing.Point(259, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(110, 29);
            this.groupBox3.TabIndex = 105;
            this.groupBox3.TabStop = false;
            // 
            // rdbPiscina
            // 
            this.rdbPiscina.AutoSize = true;
            this.rdbPiscina.Location = new System.Drawing.Point(48, 10);
            this.rdbPiscina.Name = "rdbPiscina";
            this.rdbPiscina.Size = new System.Drawing.Size(59, 17);
            this.rdbPiscina.TabIndex = 103;
            this.rdbPiscina.Text = "Piscina";
            this.rdbPiscina.UseVisualStyleBackColor = true;
            // 
            // rdbNao
            // 
            this.rdbNao.AutoSize = true;
            this.rdbNao.Checked = true;
            this.rdbNao.Location = new System.Drawing.Point(4, 10);
            this.rdbNao.Name = "rdbNao";
            this.rdbNao.Size = new System.Drawing.Size(45, 17);
            this.rdbNao.TabIndex = 102;
            this.rdbNao.TabStop = true;
            this.rdbNao.Text = "Não";
            this.rdbNao.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdbFob);
            this.groupBox2.Controls.Add(this.rdbCif);
            this.groupBox2.Location = new System.Drawing.Point(101, 92);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(100, 29);
            this.groupBox2.TabIndex = 104;
            this.groupBox2.TabStop = false;
            // 
            // rdbFob
            // 
            this.rdbFob.AutoSize = true;
            this.rdbFob.Location = new System.Drawing.Point(51, 10);
            this.rdbFob.Name = "rdbFob";
            this.rdbFob.Size = new System.Drawing.Size(46, 17);
            this.rdbFob.TabIndex = 10;
            this.rdbFob.Text = "FOB";
            this.rdbFob.UseVisualStyleBackColor = true;
            // 
            // rdbCif
            // 
            this.rdbCif.AutoSize = true;
            this.rdbCif.Checked = true;
            this.rdbCif.Location = new System.Drawing.Point(6, 10);
            this.rdbCif.Name = "rdbCif";
            this.rdbCif.Size = new System.Drawing.Size(41, 17);
            this.rdbCif.TabIndex = 9;
            this.rdbCif.TabStop = true;
            this.rdbCif.Text = "CIF";
            this.rdbCif.UseVisualStyleBackColor = true;
            // 
            // lbObs
            // 
            this.lbObs.AutoSize = true;
            this.lbObs.Location = new System.Drawing.Point(209, 103);
            this.lbObs.Name = "lbObs";
            this.lbObs.Size = new System.Drawing.Size(47, 13);
            this.lbObs.TabIndex = 101;
            this.lbObs.Text = "Material:";
            // 
            // btnPesqTransp
            // 
            this.btnPesqTransp.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqTransp.Location = new System.Drawing.Point(157, 142);
            this.btnPesqTransp.Name = "btnPesqTransp";
            this.btnPesqTransp.Size = new System.Drawing.Size(20, 20);
            this.btnPesqTransp.TabIndex = 100;
            this.btnPesqTransp.TabStop = false;
            this.btnPesqTransp.Click += new System.EventHandler(this.btnPesqTransp_Click);
            // 
            // btnPesqVend
            // 
            this.btnPesqVend.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqVend.Location = new System.Drawing.Point(491, 32);
            this.btnPesqVend.Name = "btnPesqVend";
            this.btnPesqVend.Size = new System.Drawing.Size(20, 20);
            this.btnPesqVend.TabIndex = 99;
            this.btnPesqVend.TabStop = false;
            this.btnPesqVend.Click += new System.EventHandler(this.btnPesqVend_Click);
            // 
            // txtobs2
            // 
            this.txtobs2.Location = new System.Drawing.Point(101, 324);
            this.txtobs2.Name = "txtobs2";
            this.txtobs2.Size = new System.Drawing.Size(410, 20);
            this.txtobs2.TabIndex = 98;
            // 
            // txtobs1
            // 
            this.txtobs1.Location = new System.Drawing.Point(101, 304);
            this.txtobs1.Name = "txtobs1";
            this.txtobs1.Size = new System.Drawing.Size(410, 20);
            this.txtobs1.TabIndex = 97;
            // 
            // txtcontato
            // 
            this.txtcontato.Location = new System.Drawing.Point(101, 284);
            this.txtcontato.Name = "txtcontato";
            this.txtcontato.Size = new System.Drawing.Size(410, 20);
            this.txtcontato.TabIndex = 96;
            // 
            // cmbGarantia
            // 
            this.cmbGarantia.FormattingEnabled = true;
            this.cmbGarantia.Items.AddRange(new object[] {
            "03 meses",
            "06 meses",
            "12 meses",
            "18 meses",
            "24 meses"});
            this.cmbGarantia.Location = new System.Drawing.Point(101, 263);
            this.cmbGarantia.Name = "cmbGarantia";
            this.cmbGarantia.Size = new System.Drawing.Size(189, 21);
            this.cmbGarantia.TabIndex = 95;
            // 
            // cmbPgto
            // 
            this.cmbPgto.FormattingEnabled = true;
            this.cmbPgto.Items.AddRange(new object[] {
            "A vista",
            "30 Dias",
            "30/60 Dias",
            "30/60/90 Dias",
            "A combinar",
            "Cartão Débito",
            "Cartão Crédito"});
            this.cmbPgto.Location = new System.Drawing.Point(101, 162);
            this.cmbPgto.Name = "cmbPgto";
            this.cmbPgto.Size = new System.Drawing.Size(189, 21);
            this.cmbPgto.TabIndex = 94;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(25, 307);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 13);
            this.label11.TabIndex = 93;
            this.label11.Text = "Observações:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(51, 287);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 92;
            this.label9.Text = "Contato:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(48, 267);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 13);
            this.label10.TabIndex = 91;
            this.label10.Text = "Garantia:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(34, 165);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 90;
            this.label8.Text = "Pagamento:";
            // 
            // txtnometra
            // 
            this.txtnometra.Location = new System.Drawing.Point(190, 142);
            this.txtnometra.Name = "txtnometra";
            this.txtnometra.ReadOnly = true;
            this.txtnometra.Size = new System.Drawing.Size(321, 20);
            this.txtnometra.TabIndex = 15;
            // 
            // txtcodtra
            // 
            this.txtcodtra.BackColor = System.Drawing.SystemColors.Window;
            this.txtcodtra.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtcodtra.Location = new System.Drawing.Point(101, 142);
            this.txtcodtra.Name = "txtcodtra";
            this.txtcodtra.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtcodtra.NoDigitsAfterDecimalSymbol = 0;
            this.txtcodtra.Size = new System.Drawing.Size(50, 20);
            this.txtcodtra.TabIndex = 14;
            this.txtcodtra.Text = "0";
            this.txtcodtra.Leave += new System.EventHandler(this.txtcodtra_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 145);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Transportadora:";
            // 
            // txtfrete
            // 
            this.txtfrete.BackColor = System.Drawing.SystemColors.Window;
            this.txtfrete.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtfrete.Location = new System.Drawing.Point(101, 122);
            this.txtfrete.Name = "txtfrete";
            this.txtfrete.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtfrete.Size = new System.Drawing.Size(88, 20);
            this.txtfrete.TabIndex = 12;
            this.txtfrete.Text = "0,00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Valor do Frete:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Tipo de Frete:";
            // 
            // txtentrega
            // 
            this.txtentrega.Location = new System.Drawing.Point(101, 72);
            this.txtentrega.Name = "txtentrega";
            this.txtentrega.Size = new System.Drawing.Size(410, 20);
            this.txtentrega.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Prazo de Entrega:";
            // 
            // txtvalidade
            // 
            this.txtvalidade.Location = new System.Drawing.Point(101, 52);
            this.txtvalidade.Name = "txtvalidade";
            this.txtvalidade.Size = new System.Drawing.Size(410, 20);
            this.txtvalidade.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Validade:";
            // 
            // txtvendedor
            // 
            this.txtvendedor.Location = new System.Drawing.Point(101, 32);
            this.txtvendedor.Name = "txtvendedor";
            this.txtvendedor.Size = new System.Drawing.Size(384, 20);
            this.txtvendedor.TabIndex = 3;
            this.txtvendedor.Enter += new System.EventHandler(this.txtvendedor_Enter);
            this.txtvendedor.Leave += new System.EventHandler(this.txtvendedor_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Vendedor:";
            // 
            // txtcondicao
            // 
            this.txtcondicao.Location = new System.Drawing.Point(101, 12);
            this.txtcondicao.Name = "txtcondicao";
            this.txtcondicao.Size = new System.Drawing.Size(410, 20);
            this.txtcondicao.TabIndex = 1;
            this.txtcondicao.Enter += new System.EventHandler(this.txtcondicao_Enter);
            this.txtcondicao.Leave += new System.EventHandler(this.txtcondicao_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Condição:";
            // 
            // btnGravar
            // 
            this.btnGravar.Location = new System.Drawing.Point(124, 373);
            this.btnGravar.Name = "btnGravar";
            this.btnGravar.Size = new System.Drawing.Size(120, 23);
            this.btnGravar.TabIndex = 1;
            this.btnGravar.Text = "Gravar";
            this.btnGravar.UseVisualStyleBackColor = true;
            this.btnGravar.Click += new System.EventHandler(this.btnGravar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(274, 373);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(120, 23);
            this.btnSair.TabIndex = 3;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // Cad_Orcamento_Finaliza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 408);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnGravar);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_Orcamento_Finaliza";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Finaliza Orçamento  -  Cad_Orcamento_Finaliza";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_Orcamento_Finaliza_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqTransp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqVend)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtcondicao;
        private System.Windows.Forms.Label label1;
        private NumericBox.NumericBox txtfrete;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdbFob;
        private System.Windows.Forms.RadioButton rdbCif;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtentrega;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtvalidade;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtvendedor;
        private System.Windows.Forms.Label label2;
        private NumericBox.NumericBox txtcodtra;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtnometra;
        private System.Windows.Forms.ComboBox cmbPgto;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtobs2;
        private System.Windows.Forms.TextBox txtobs1;
        private System.Windows.Forms.TextBox txtcontato;
        private System.Windows.Forms.ComboBox cmbGarantia;
        private System.Windows.Forms.Button btnGravar;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.PictureBox btnPesqTransp;
        private System.Windows.Forms.PictureBox btnPesqVend;
        private System.Windows.Forms.RadioButton rdbPiscina;
        private System.Windows.Forms.RadioButton rdbNao;
        private System.Windows.Forms.Label lbObs;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtPgto2;
        private System.Windows.Forms.TextBox txtPgto1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPgto4;
        private System.Windows.Forms.TextBox txtPgto3;
    }
}
