namespace BRISATEC.CONSULTAS
{
    partial class Consulta_NotaFiscal
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtNota = new NumericBox.NumericBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtParticip = new NumericBox.NumericBox();
            this.btnPesquisa = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNomePart = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtProtocolo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtChave = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtProdutos = new System.Windows.Forms.TextBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnReimprimir = new System.Windows.Forms.Button();
            this.btnPDF = new System.Windows.Forms.Button();
            this.btnRecuperaLctosCtb = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Text = "Nota:";
            // 
            // txtNota
            // 
            this.txtNota.Location = new System.Drawing.Point(60, 10);
            this.txtNota.Name = "txtNota";
            this.txtNota.Size = new System.Drawing.Size(90, 20);
            this.txtNota.TabIndex = 1;
            this.txtNota.NoDigitsAfterDecimalSymbol = 0;
            this.txtNota.Text = "0";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(160, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 2;
            this.label2.AutoSize = true;
            this.label2.Text = "Série:";
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new System.Drawing.Point(200, 10);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(45, 20);
            this.txtSerie.TabIndex = 3;
            this.txtSerie.MaxLength = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(255, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 4;
            this.label3.AutoSize = true;
            this.label3.Text = "Participante:";
            // 
            // txtParticip
            // 
            this.txtParticip.Location = new System.Drawing.Point(335, 10);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(70, 20);
            this.txtParticip.TabIndex = 5;
            this.txtParticip.NoDigitsAfterDecimalSymbol = 0;
            this.txtParticip.Text = "0";
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(415, 8);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(90, 24);
            this.btnPesquisa.TabIndex = 6;
            this.btnPesquisa.Text = "Pesquisar";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 7;
            this.label4.AutoSize = true;
            this.label4.Text = "Nome:";
            // 
            // txtNomePart
            // 
            this.txtNomePart.Location = new System.Drawing.Point(60, 40);
            this.txtNomePart.Name = "txtNomePart";
            this.txtNomePart.Size = new System.Drawing.Size(500, 20);
            this.txtNomePart.TabIndex = 8;
            this.txtNomePart.ReadOnly = true;
            this.txtNomePart.TabStop = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 9;
            this.label5.AutoSize = true;
            this.label5.Text = "Data:";
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(60, 70);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(90, 20);
            this.txtData.TabIndex = 10;
            this.txtData.ReadOnly = true;
            this.txtData.TabStop = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(160, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 11;
            this.label6.AutoSize = true;
            this.label6.Text = "Total:";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(200, 70);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(100, 20);
            this.txtTotal.TabIndex = 12;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TabStop = false;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(310, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 13;
            this.label7.AutoSize = true;
            this.label7.Text = "Protocolo:";
            // 
            // txtProtocolo
            // 
            this.txtProtocolo.Location = new System.Drawing.Point(375, 70);
            this.txtProtocolo.Name = "txtProtocolo";
            this.txtProtocolo.Size = new System.Drawing.Size(185, 20);
            this.txtProtocolo.TabIndex = 14;
            this.txtProtocolo.ReadOnly = true;
            this.txtProtocolo.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 103);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 13);
            this.label8.TabIndex = 15;
            this.label8.AutoSize = true;
            this.label8.Text = "Chave:";
            // 
            // txtChave
            // 
            this.txtChave.Location = new System.Drawing.Point(60, 100);
            this.txtChave.Name = "txtChave";
            this.txtChave.Size = new System.Drawing.Size(500, 20);
            this.txtChave.TabIndex = 16;
            this.txtChave.ReadOnly = true;
            this.txtChave.TabStop = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 133);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 17;
            this.label9.AutoSize = true;
            this.label9.Text = "Produtos:";
            // 
            // txtProdutos
            // 
            this.txtProdutos.Location = new System.Drawing.Point(10, 148);
            this.txtProdutos.Name = "txtProdutos";
            this.txtProdutos.Size = new System.Drawing.Size(550, 170);
            this.txtProdutos.TabIndex = 18;
            this.txtProdutos.Multiline = true;
            this.txtProdutos.ReadOnly = true;
            this.txtProdutos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProdutos.Enter += new System.EventHandler(this.txtProdutos_Enter);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(10, 330);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(90, 26);
            this.btnConfirma.TabIndex = 19;
            this.btnConfirma.Text = "Confirmar";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Enabled = false;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnReimprimir
            // 
            this.btnReimprimir.Location = new System.Drawing.Point(105, 330);
            this.btnReimprimir.Name = "btnReimprimir";
            this.btnReimprimir.Size = new System.Drawing.Size(90, 26);
            this.btnReimprimir.TabIndex = 20;
            this.btnReimprimir.Text = "Reimprimir";
            this.btnReimprimir.UseVisualStyleBackColor = true;
            this.btnReimprimir.Enabled = false;
            this.btnReimprimir.Click += new System.EventHandler(this.btnReimprimir_Click);
            // 
            // btnPDF
            // 
            this.btnPDF.Location = new System.Drawing.Point(200, 330);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(60, 26);
            this.btnPDF.TabIndex = 21;
            this.btnPDF.Text = "PDF";
            this.btnPDF.UseVisualStyleBackColor = true;
            this.btnPDF.Enabled = false;
            this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // btnRecuperaLctosCtb
            // 
            this.btnRecuperaLctosCtb.Location = new System.Drawing.Point(265, 330);
            this.btnRecuperaLctosCtb.Name = "btnRecuperaLctosCtb";
            this.btnRecuperaLctosCtb.Size = new System.Drawing.Size(150, 26);
            this.btnRecuperaLctosCtb.TabIndex = 22;
            this.btnRecuperaLctosCtb.Text = "Recuperar Lançamentos";
            this.btnRecuperaLctosCtb.UseVisualStyleBackColor = true;
            this.btnRecuperaLctosCtb.Enabled = false;
            this.btnRecuperaLctosCtb.Click += new System.EventHandler(this.btnRecuperaLctosCtb_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(480, 330);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 26);
            this.btnSair.TabIndex = 23;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // Consulta_NotaFiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 366);
            this.KeyPreview = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta Nota Fiscal";
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnRecuperaLctosCtb);
            this.Controls.Add(this.btnPDF);
            this.Controls.Add(this.btnReimprimir);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.txtProdutos);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtChave);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtProtocolo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtNomePart);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnPesquisa);
            this.Controls.Add(this.txtParticip);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNota);
            this.Controls.Add(this.label1);
            this.Name = "Consulta_NotaFiscal";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Consulta_NotaFiscal_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private NumericBox.NumericBox txtNota;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label label3;
        private NumericBox.NumericBox txtParticip;
        private System.Windows.Forms.Button btnPesquisa;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNomePart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtProtocolo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtChave;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtProdutos;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnReimprimir;
        private System.Windows.Forms.Button btnPDF;
        private System.Windows.Forms.Button btnRecuperaLctosCtb;
        private System.Windows.Forms.Button btnSair;
    }
}
