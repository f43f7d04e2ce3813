namespace BRISATEC.OUTROS
{
    partial class Frm_DigImpostoProduto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_DigImpostoProduto));
            this.gbIcms = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAliqST = new NumericBox.NumericBox();
            this.txtValorST = new NumericBox.NumericBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtValorIcm = new NumericBox.NumericBox();
            this.txtBaseST = new NumericBox.NumericBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBaseIcm = new NumericBox.NumericBox();
            this.txtAliqIcm = new NumericBox.NumericBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gbIPI = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtValorIPI = new NumericBox.NumericBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtBaseIPI = new NumericBox.NumericBox();
            this.txtAliqIPI = new NumericBox.NumericBox();
            this.label14 = new System.Windows.Forms.Label();
            this.gbII = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtValorIOF = new NumericBox.NumericBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtValorII = new NumericBox.NumericBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBaseII = new NumericBox.NumericBox();
            this.txtDespAdu = new NumericBox.NumericBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOutro = new NumericBox.NumericBox();
            this.gbIcms.SuspendLayout();
            this.gbIPI.SuspendLayout();
            this.gbII.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbIcms
            // 
            this.gbIcms.Controls.Add(this.label6);
            this.gbIcms.Controls.Add(this.txtAliqST);
            this.gbIcms.Controls.Add(this.txtValorST);
            this.gbIcms.Controls.Add(this.label7);
            this.gbIcms.Controls.Add(this.label4);
            this.gbIcms.Controls.Add(this.txtValorIcm);
            this.gbIcms.Controls.Add(this.txtBaseST);
            this.gbIcms.Controls.Add(this.label5);
            this.gbIcms.Controls.Add(this.label2);
            this.gbIcms.Controls.Add(this.txtBaseIcm);
            this.gbIcms.Controls.Add(this.txtAliqIcm);
            this.gbIcms.Controls.Add(this.label3);
            this.gbIcms.Location = new System.Drawing.Point(12, 42);
            this.gbIcms.Name = "gbIcms";
            this.gbIcms.Size = new System.Drawing.Size(235, 144);
            this.gbIcms.TabIndex = 39;
            this.gbIcms.TabStop = false;
            this.gbIcms.Text = "ICMS e ICMS ST";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(46, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 51;
            this.label6.Text = "Alíquota ST:";
            // 
            // txtAliqST
            // 
            this.txtAliqST.BackColor = System.Drawing.SystemColors.Window;
            this.txtAliqST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAliqST.Location = new System.Drawing.Point(116, 98);
            this.txtAliqST.Name = "txtAliqST";
            this.txtAliqST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAliqST.NoDigitsAfterDecimalSymbol = 6;
            this.txtAliqST.Size = new System.Drawing.Size(113, 20);
            this.txtAliqST.TabIndex = 4;
            this.txtAliqST.Text = "0,000000";
            // 
            // txtValorST
            // 
            this.txtValorST.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValorST.Location = new System.Drawing.Point(116, 118);
            this.txtValorST.Name = "txtValorST";
            this.txtValorST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorST.NoDigitsAfterDecimalSymbol = 6;
            this.txtValorST.Size = new System.Drawing.Size(113, 20);
            this.txtValorST.TabIndex = 5;
            this.txtValorST.Text = "0,000000";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "Valor ICMS ST:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Valor ICMS:";
            // 
            // txtValorIcm
            // 
            this.txtValorIcm.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorIcm.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValorIcm.Location = new System.Drawing.Point(116, 58);
            this.txtValorIcm.Name = "txtValorIcm";
            this.txtValorIcm.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorIcm.NoDigitsAfterDecimalSymbol = 6;
            this.txtValorIcm.Size = new System.Drawing.Size(113, 20);
            this.txtValorIcm.TabIndex = 2;
            this.txtValorIcm.Text = "0,000000";
            // 
            // txtBaseST
            // 
            this.txtBaseST.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseST.Location = new System.Drawing.Point(116, 78);
            this.txtBaseST.Name = "txtBaseST";
            this.txtBaseST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseST.NoDigitsAfterDecimalSymbol = 6;
            this.txtBaseST.Size = new System.Drawing.Size(113, 20);
            this.txtBaseST.TabIndex = 3;
            this.txtBaseST.Text = "0,000000";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 13);
            this.label5.TabIndex = 45;
            this.label5.Text = "Base de Cálculo ST:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 43;
            this.label2.Text = "Base de Cálculo:";
            // 
            // txtBaseIcm
            // 
            this.txtBaseIcm.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseIcm.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseIcm.Location = new System.Drawing.Point(116, 18);
            this.txtBaseIcm.Name = "txtBaseIcm";
            this.txtBaseIcm.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseIcm.NoDigitsAfterDecimalSymbol = 6;
            this.txtBaseIcm.Size = new System.Drawing.Size(113, 20);
            this.txtBaseIcm.TabIndex = 0;
            this.txtBaseIcm.Text = "0,000000";
            // 
            // txtAliqIcm
            // 
            this.txtAliqIcm.BackColor = System.Drawing.SystemColors.Window;
            this.txtAliqIcm.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAliqIcm.Location = new System.Drawing.Point(116, 38);
            this.txtAliqIcm.Name = "txtAliqIcm";
            this.txtAliqIcm.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAliqIcm.NoDigitsAfterDecimalSymbol = 6;
            this.txtAliqIcm.Size = new System.Drawing.Size(113, 20);
            this.txtAliqIcm.TabIndex = 1;
            this.txtAliqIcm.Text = "0,000000";
            this.txtAliqIcm.Leave += new System.EventHandler(this.txtAliqIcm_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(63, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "Alíquota:";
            // 
            // gbIPI
            // 
            this.gbIPI.Controls.Add(this.label10);
            this.gbIPI.Controls.Add(this.txtValorIPI);
            this.gbIPI.Controls.Add(this.label13);
            this.gbIPI.Controls.Add(this.txtBaseIPI);
            this.gbIPI.Controls.Add(this.txtAliqIPI);
            this.gbIPI.Controls.Add(this.label14);
            this.gbIPI.Location = new System.Drawing.Point(253, 12);
            this.gbIPI.Name = "gbIPI";
            this.gbIPI.Size = new System.Drawing.Size(235, 88);
            this.gbIPI.TabIndex = 52;
            this.gbIPI.TabStop = false;
            this.gbIPI.Text = "IPI";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(61, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 13);
            this.label10.TabIndex = 47;
            this.label10.Text = "Valor IPI:";
            // 
            // txtValorIPI
            // 
            this.txtValorIPI.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorIPI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValorIPI.Location = new System.Drawing.Point(114, 59);
            this.txtValorIPI.Name = "txtValorIPI";
            this.txtValorIPI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorIPI.NoDigitsAfterDecimalSymbol = 6;
            this.txtValorIPI.Size = new System.Drawing.Size(113, 20);
            this.txtValorIPI.TabIndex = 2;
            this.txtValorIPI.Text = "0,000000";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(24, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(87, 13);
            this.label13.TabIndex = 43;
            this.label13.Text = "Base de Cálculo:";
            // 
            // txtBaseIPI
            // 
            this.txtBaseIPI.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseIPI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseIPI.Location = new System.Drawing.Point(114, 19);
            this.txtBaseIPI.Name = "txtBaseIPI";
            this.txtBaseIPI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseIPI.NoDigitsAfterDecimalSymbol = 6;
            this.txtBaseIPI.Size = new System.Drawing.Size(113, 20);
            this.txtBaseIPI.TabIndex = 0;
            this.txtBaseIPI.Text = "0,000000";
            // 
            // txtAliqIPI
            // 
            this.txtAliqIPI.BackColor = System.Drawing.SystemColors.Window;
            this.txtAliqIPI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAliqIPI.Location = new System.Drawing.Point(114, 39);
            this.txtAliqIPI.Name = "txtAliqIPI";
            this.txtAliqIPI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAliqIPI.NoDigitsAfterDecimalSymbol = 6;
            this.txtAliqIPI.Size = new System.Drawing.Size(113, 20);
            this.txtAliqIPI.TabIndex = 1;
            this.txtAliqIPI.Text = "0,000000";
            this.txtAliqIPI.Leave += new System.EventHandler(this.txtAliqIPI_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(61, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 13);
            this.label14.TabIndex = 41;
            this.label14.Text = "Alíquota:";
            // 
            // gbII
            // 
            this.gbII.Controls.Add(this.label15);
            this.gbII.Controls.Add(this.txtValorIOF);
            this.gbII.Controls.Add(this.label8);
            this.gbII.Controls.Add(this.txtValorII);
            this.gbII.Controls.Add(this.label9);
            this.gbII.Controls.Add(this.txtBaseII);
            this.gbII.Controls.Add(this.txtDespAdu);
            this.gbII.Controls.Add(this.label11);
            this.gbII.Location = new System.Drawing.Point(494, 12);
            this.gbII.Name = "gbII";
            this.gbII.Size = new System.Drawing.Size(235, 105);
            this.gbII.TabIndex = 53;
            this.gbII.TabStop = false;
            this.gbII.Text = "II";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(57, 82);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 13);
            this.label15.TabIndex = 49;
            this.label15.Text = "Valor IOF:";
            // 
            // txtValorIOF
            // 
            this.txtValorIOF.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorIOF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValorIOF.Location = new System.Drawing.Point(114, 79);
            this.txtValorIOF.Name = "txtValorIOF";
            this.txtValorIOF.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorIOF.NoDigitsAfterDecimalSymbol = 6;
            this.txtValorIOF.Size = new System.Drawing.Size(113, 20);
            this.txtValorIOF.TabIndex = 3;
            this.txtValorIOF.Text = "0,000000";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(68, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Valor II:";
            // 
            // txtValorII
            // 
            this.txtValorII.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorII.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValorII.Location = new System.Drawing.Point(114, 59);
            this.txtValorII.Name = "txtValorII";
            this.txtValorII.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorII.NoDigitsAfterDecimalSymbol = 6;
            this.txtValorII.Size = new System.Drawing.Size(113, 20);
            this.txtValorII.TabIndex = 2;
            this.txtValorII.Text = "0,000000";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(87, 13);
            this.label9.TabIndex = 43;
            this.label9.Text = "Base de Cálculo:";
            // 
            // txtBaseII
            // 
            this.txtBaseII.BackColor = System.Drawing.SystemColors.Window;
            this.txtBaseII.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBaseII.Location = new System.Drawing.Point(114, 19);
            this.txtBaseII.Name = "txtBaseII";
            this.txtBaseII.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtBaseII.NoDigitsAfterDecimalSymbol = 6;
            this.txtBaseII.Size = new System.Drawing.Size(113, 20);
            this.txtBaseII.TabIndex = 0;
            this.txtBaseII.Text = "0,000000";
            // 
            // txtDespAdu
            // 
            this.txtDespAdu.BackColor = System.Drawing.SystemColors.Window;
            this.txtDespAdu.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDespAdu.Location = new System.Drawing.Point(114, 39);
            this.txtDespAdu.Name = "txtDespAdu";
            this.txtDespAdu.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDespAdu.NoDigitsAfterDecimalSymbol = 6;
            this.txtDespAdu.Size = new System.Drawing.Size(113, 20);
            this.txtDespAdu.TabIndex = 1;
            this.txtDespAdu.Text = "0,000000";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(103, 13);
            this.label11.TabIndex = 41;
            this.label11.Text = "Despesa Aduaneira:";
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(633, 153);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(92, 30);
            this.btnConfirma.TabIndex = 1;
            this.btnConfirma.Text = "Confirmar";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "Despesa Acessórias:";
            // 
            // txtOutro
            // 
            this.txtOutro.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutro.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtOutro.Location = new System.Drawing.Point(128, 12);
            this.txtOutro.Name = "txtOutro";
            this.txtOutro.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtOutro.NoDigitsAfterDecimalSymbol = 6;
            this.txtOutro.Size = new System.Drawing.Size(113, 20);
            this.txtOutro.TabIndex = 0;
            this.txtOutro.Text = "0,000000";
            // 
            // Frm_DigImpostoProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 195);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.txtOutro);
            this.Controls.Add(this.gbII);
            this.Controls.Add(this.gbIPI);
            this.Controls.Add(this.gbIcms);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DigImpostoProduto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Impostos Produto - Frm_DigImpostoProduto";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_DigImpostoProduto_KeyDown);
            this.gbIcms.ResumeLayout(false);
            this.gbIcms.PerformLayout();
            this.gbIPI.ResumeLayout(false);
            this.gbIPI.PerformLayout();
            this.gbII.ResumeLayout(false);
            this.gbII.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gbIcms;
        private System.Windows.Forms.Label label6;
        private NumericBox.NumericBox txtAliqST;
        private NumericBox.NumericBox txtValorST;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private NumericBox.NumericBox txtValorIcm;
        private NumericBox.NumericBox txtBaseST;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private NumericBox.NumericBox txtBaseIcm;
        private NumericBox.NumericBox txtAliqIcm;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbIPI;
        private System.Windows.Forms.Label label10;
        private NumericBox.NumericBox txtValorIPI;
        private System.Windows.Forms.Label label13;
        private NumericBox.NumericBox txtBaseIPI;
        private NumericBox.NumericBox txtAliqIPI;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox gbII;
        private System.Windows.Forms.Label label8;
        private NumericBox.NumericBox txtValorII;
        private System.Windows.Forms.Label label9;
        private NumericBox.NumericBox txtBaseII;
        private NumericBox.NumericBox txtDespAdu;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private NumericBox.NumericBox txtValorIOF;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Label label1;
        private NumericBox.NumericBox txtOutro;
    }
}
