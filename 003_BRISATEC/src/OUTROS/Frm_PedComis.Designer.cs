namespace BRISATEC.OUTROS
{
    partial class Frm_PedComis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_PedComis));
            this.lbVend = new System.Windows.Forms.Label();
            this.txtCodVend2 = new NumericBox.NumericBox();
            this.txtVend2 = new System.Windows.Forms.TextBox();
            this.txtComis2 = new NumericBox.NumericBox();
            this.lbNome = new System.Windows.Forms.Label();
            this.lbComis = new System.Windows.Forms.Label();
            this.btnPesqVend2 = new System.Windows.Forms.PictureBox();
            this.btnPesqVend3 = new System.Windows.Forms.PictureBox();
            this.txtComis3 = new NumericBox.NumericBox();
            this.txtVend3 = new System.Windows.Forms.TextBox();
            this.txtCodVend3 = new NumericBox.NumericBox();
            this.btnPesqVend4 = new System.Windows.Forms.PictureBox();
            this.txtComis4 = new NumericBox.NumericBox();
            this.txtVend4 = new System.Windows.Forms.TextBox();
            this.txtCodVend4 = new NumericBox.NumericBox();
            this.gbOp = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOP = new NumericBox.NumericBox();
            this.txtDesc4 = new NumericBox.NumericBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtDesc3 = new NumericBox.NumericBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtDesc2 = new NumericBox.NumericBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtDesc1 = new NumericBox.NumericBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtAcres4 = new NumericBox.NumericBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtAcres3 = new NumericBox.NumericBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtAcres2 = new NumericBox.NumericBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtAcres1 = new NumericBox.NumericBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.txtNomeOp = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqVend2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqVend3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqVend4)).BeginInit();
            this.gbOp.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbVend
            // 
            this.lbVend.AutoSize = true;
            this.lbVend.Location = new System.Drawing.Point(144, 14);
            this.lbVend.Name = "lbVend";
            this.lbVend.Size = new System.Drawing.Size(53, 13);
            this.lbVend.TabIndex = 0;
            this.lbVend.Text = "Vendedor";
            this.lbVend.Visible = false;
            // 
            // txtCodVend2
            // 
            this.txtCodVend2.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodVend2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCodVend2.Location = new System.Drawing.Point(154, 30);
            this.txtCodVend2.Name = "txtCodVend2";
            this.txtCodVend2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCodVend2.NoDigitsAfterDecimalSymbol = 0;
            this.txtCodVend2.Size = new System.Drawing.Size(33, 20);
            this.txtCodVend2.TabIndex = 3;
            this.txtCodVend2.Text = "0";
            this.txtCodVend2.Visible = false;
            this.txtCodVend2.Leave += new System.EventHandler(this.txtCodVend2_Leave);
            // 
            // txtVend2
            // 
            this.txtVend2.Location = new System.Drawing.Point(213, 30);
            this.txtVend2.Name = "txtVend2";
            this.txtVend2.ReadOnly = true;
            this.txtVend2.Size = new System.Drawing.Size(188, 20);
            this.txtVend2.TabIndex = 4;
            this.txtVend2.Visible = false;
            // 
            // txtComis2
            // 
            this.txtComis2.BackColor = System.Drawing.SystemColors.Window;
            this.txtComis2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtComis2.Location = new System.Drawing.Point(407, 30);
            this.txtComis2.Name = "txtComis2";
            this.txtComis2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtComis2.Size = new System.Drawing.Size(45, 20);
            this.txtComis2.TabIndex = 5;
            this.txtComis2.Text = "0,00";
            this.txtComis2.Visible = false;
            // 
            // lbNome
            // 
            this.lbNome.AutoSize = true;
            this.lbNome.Location = new System.Drawing.Point(337, 14);
            this.lbNome.Name = "lbNome";
            this.lbNome.Size = new System.Drawing.Size(35, 13);
            this.lbNome.TabIndex = 6;
            this.lbNome.Text = "Nome";
            this.lbNome.Visible = false;
            // 
            // lbComis
            // 
            this.lbComis.AutoSize = true;
            this.lbComis.Location = new System.Drawing.Point(398, 14);
            this.lbComis.Name = "lbComis";
            this.lbComis.Size = new System.Drawing.Size(63, 13);
            this.lbComis.TabIndex = 7;
            this.lbComis.Text = "Comissão %";
            this.lbComis.Visible = false;
            // 
            // btnPesqVend2
            // 
            this.btnPesqVend2.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqVend2.Location = new System.Drawing.Point(190, 30);
            this.btnPesqVend2.Name = "btnPesqVend2";
            this.btnPesqVend2.Size = new System.Drawing.Size(20, 20);
            this.btnPesqVend2.TabIndex = 33;
            this.btnPesqVend2.TabStop = false;
            this.btnPesqVend2.Visible = false;
            this.btnPesqVend2.Click += new System.EventHandler(this.btnPesqVend2_Click);
            // 
            // btnPesqVend3
            // 
            this.btnPesqVend3.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqVend3.Location = new System.Drawing.Point(190, 56);
            this.btnPesqVend3.Name = "btnPesqVend3";
            this.btnPesqVend3.Size = new System.Drawing.Size(20, 20);
            this.btnPesqVend3.TabIndex = 37;
            this.btnPesqVend3.TabStop = false;
            this.btnPesqVend3.Visible = false;
            this.btnPesqVend3.Click += new System.EventHandler(this.btnPesqVend3_Click);
            // 
            // txtComis3
            // 
            this.txtComis3.BackColor = System.Drawing.SystemColors.Window;
            this.txtComis3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtComis3.Location = new System.Drawing.Point(407, 56);
            this.txtComis3.Name = "txtComis3";
            this.txtComis3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtComis3.Size = new System.Drawing.Size(45, 20);
            this.txtComis3.TabIndex = 36;
            this.txtComis3.Text = "0,00";
            this.txtComis3.Visible = false;
            // 
            // txtVend3
            // 
            this.txtVend3.Location = new System.Drawing.Point(213, 56);
            this.txtVend3.Name = "txtVend3";
            this.txtVend3.ReadOnly = true;
            this.txtVend3.Size = new System.Drawing.Size(188, 20);
            this.txtVend3.TabIndex = 35;
            this.txtVend3.Visible = false;
            // 
            // txtCodVend3
            // 
            this.txtCodVend3.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodVend3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCodVend3.Location = new System.Drawing.Point(154, 56);
            this.txtCodVend3.Name = "txtCodVend3";
            this.txtCodVend3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCodVend3.NoDigitsAfterDecimalSymbol = 0;
            this.txtCodVend3.Size = new System.Drawing.Size(33, 20);
            this.txtCodVend3.TabIndex = 34;
            this.txtCodVend3.Text = "0";
            this.txtCodVend3.Visible = false;
            this.txtCodVend3.Leave += new System.EventHandler(this.txtCodVend3_Leave);
            // 
            // btnPesqVend4
            // 
            this.btnPesqVend4.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqVend4.Location = new System.Drawing.Point(190, 82);
            this.btnPesqVend4.Name = "btnPesqVend4";
            this.btnPesqVend4.Size = new System.Drawing.Size(20, 20);
            this.btnPesqVend4.TabIndex = 41;
            this.btnPesqVend4.TabStop = false;
            this.btnPesqVend4.Visible = false;
            this.btnPesqVend4.Click += new System.EventHandler(this.btnPesqVend4_Click);
            // 
            // txtComis4
            // 
            this.txtComis4.BackColor = System.Drawing.SystemColors.Window;
            this.txtComis4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtComis4.Location = new System.Drawing.Point(407, 82);
            this.txtComis4.Name = "txtComis4";
            this.txtComis4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtComis4.Size = new System.Drawing.Size(45, 20);
            this.txtComis4.TabIndex = 40;
            this.txtComis4.Text = "0,00";
            this.txtComis4.Visible = false;
            // 
            // txtVend4
            // 
            this.txtVend4.Location = new System.Drawing.Point(213, 82);
            this.txtVend4.Name = "txtVend4";
            this.txtVend4.ReadOnly = true;
            this.txtVend4.Size = new System.Drawing.Size(188, 20);
            this.txtVend4.TabIndex = 39;
            this.txtVend4.Visible = false;
            // 
            // txtCodVend4
            // 
            this.txtCodVend4.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodVend4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCodVend4.Location = new System.Drawing.Point(154, 82);
            this.txtCodVend4.Name = "txtCodVend4";
            this.txtCodVend4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCodVend4.NoDigitsAfterDecimalSymbol = 0;
            this.txtCodVend4.Size = new System.Drawing.Size(33, 20);
            this.txtCodVend4.TabIndex = 38;
            this.txtCodVend4.Text = "0";
            this.txtCodVend4.Visible = false;
            this.txtCodVend4.Leave += new System.EventHandler(this.txtCodVend4_Leave);
            // 
            // gbOp
            // 
            this.gbOp.Controls.Add(this.txtNomeOp);
            this.gbOp.Controls.Add(this.label1);
            this.gbOp.Controls.Add(this.txtOP);
            this.gbOp.Controls.Add(this.txtDesc4);
            this.gbOp.Controls.Add(this.label34);
            this.gbOp.Controls.Add(this.txtDesc3);
            this.gbOp.Controls.Add(this.label35);
            this.gbOp.Controls.Add(this.txtDesc2);
            this.gbOp.Controls.Add(this.label32);
            this.gbOp.Controls.Add(this.txtDesc1);
            this.gbOp.Controls.Add(this.label33);
            this.gbOp.Controls.Add(this.txtAcres4);
            this.gbOp.Controls.Add(this.label30);
            this.gbOp.Controls.Add(this.txtAcres3);
            this.gbOp.Controls.Add(this.label31);
            this.gbOp.Controls.Add(this.txtAcres2);
            this.gbOp.Controls.Add(this.label29);
            this.gbOp.Controls.Add(this.txtAcres1);
            this.gbOp.Controls.Add(this.label28);
            this.gbOp.Location = new System.Drawing.Point(19, 9);
            this.gbOp.Name = "gbOp";
            this.gbOp.Size = new System.Drawing.Size(431, 238);
            this.gbOp.TabIndex = 113;
            this.gbOp.TabStop = false;
            this.gbOp.Text = "Operação";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 192);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 130;
            this.label1.Text = "OP:";
            // 
            // txtOP
            // 
            this.txtOP.BackColor = System.Drawing.SystemColors.Window;
            this.txtOP.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtOP.Location = new System.Drawing.Point(46, 188);
            this.txtOP.Name = "txtOP";
            this.txtOP.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtOP.Size = new System.Drawing.Size(59, 20);
            this.txtOP.TabIndex = 129;
            this.txtOP.Text = "0,00";
            // 
            // txtDesc4
            // 
            this.txtDesc4.BackColor = System.Drawing.SystemColors.Window;
            this.txtDesc4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDesc4.Location = new System.Drawing.Point(46, 163);
            this.txtDesc4.Name = "txtDesc4";
            this.txtDesc4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDesc4.Size = new System.Drawing.Size(59, 20);
            this.txtDesc4.TabIndex = 127;
            this.txtDesc4.Text = "0,00";
            this.txtDesc4.Leave += new System.EventHandler(this.txtAcres1_Leave);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 166);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(35, 13);
            this.label34.TabIndex = 128;
            this.label34.Text = "Desc:";
            // 
            // txtDesc3
            // 
            this.txtDesc3.BackColor = System.Drawing.SystemColors.Window;
            this.txtDesc3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDesc3.Location = new System.Drawing.Point(46, 143);
            this.txtDesc3.Name = "txtDesc3";
            this.txtDesc3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDesc3.Size = new System.Drawing.Size(59, 20);
            this.txtDesc3.TabIndex = 125;
            this.txtDesc3.Text = "0,00";
            this.txtDesc3.Leave += new System.EventHandler(this.txtAcres1_Leave);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 146);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(35, 13);
            this.label35.TabIndex = 126;
            this.label35.Text = "Desc:";
            // 
            // txtDesc2
            // 
            this.txtDesc2.BackColor = System.Drawing.SystemColors.Window;
            this.txtDesc2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDesc2.Location = new System.Drawing.Point(46, 123);
            this.txtDesc2.Name = "txtDesc2";
            this.txtDesc2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDesc2.Size = new System.Drawing.Size(59, 20);
            this.txtDesc2.TabIndex = 123;
            this.txtDesc2.Text = "0,00";
            this.txtDesc2.Leave += new System.EventHandler(this.txtAcres1_Leave);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 126);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(35, 13);
            this.label32.TabIndex = 124;
            this.label32.Text = "Desc:";
            // 
            // txtDesc1
            // 
            this.txtDesc1.BackColor = System.Drawing.SystemColors.Window;
            this.txtDesc1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDesc1.Location = new System.Drawing.Point(46, 103);
            this.txtDesc1.Name = "txtDesc1";
            this.txtDesc1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDesc1.Size = new System.Drawing.Size(59, 20);
            this.txtDesc1.TabIndex = 121;
            this.txtDesc1.Text = "0,00";
            this.txtDesc1.Leave += new System.EventHandler(this.txtAcres1_Leave);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 106);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(35, 13);
            this.label33.TabIndex = 122;
            this.label33.Text = "Desc:";
            // 
            // txtAcres4
            // 
            this.txtAcres4.BackColor = System.Drawing.SystemColors.Window;
            this.txtAcres4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAcres4.Location = new System.Drawing.Point(46, 81);
            this.txtAcres4.Name = "txtAcres4";
            this.txtAcres4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAcres4.Size = new System.Drawing.Size(59, 20);
            this.txtAcres4.TabIndex = 119;
            this.txtAcres4.Text = "0,00";
            this.txtAcres4.Leave += new System.EventHandler(this.txtAcres1_Leave);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 84);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(37, 13);
            this.label30.TabIndex = 120;
            this.label30.Text = "Acrés:";
            // 
            // txtAcres3
            // 
            this.txtAcres3.BackColor = System.Drawing.SystemColors.Window;
            this.txtAcres3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAcres3.Location = new System.Drawing.Point(46, 61);
            this.txtAcres3.Name = "txtAcres3";
            this.txtAcres3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAcres3.Size = new System.Drawing.Size(59, 20);
            this.txtAcres3.TabIndex = 117;
            this.txtAcres3.Text = "0,00";
            this.txtAcres3.Leave += new System.EventHandler(this.txtAcres1_Leave);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 64);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(37, 13);
            this.label31.TabIndex = 118;
            this.label31.Text = "Acrés:";
            // 
            // txtAcres2
            // 
            this.txtAcres2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAcres2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAcres2.Location = new System.Drawing.Point(46, 41);
            this.txtAcres2.Name = "txtAcres2";
            this.txtAcres2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAcres2.Size = new System.Drawing.Size(59, 20);
            this.txtAcres2.TabIndex = 115;
            this.txtAcres2.Text = "0,00";
            this.txtAcres2.Leave += new System.EventHandler(this.txtAcres1_Leave);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 44);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(37, 13);
            this.label29.TabIndex = 116;
            this.label29.Text = "Acrés:";
            // 
            // txtAcres1
            // 
            this.txtAcres1.BackColor = System.Drawing.SystemColors.Window;
            this.txtAcres1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAcres1.Location = new System.Drawing.Point(46, 21);
            this.txtAcres1.Name = "txtAcres1";
            this.txtAcres1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAcres1.Size = new System.Drawing.Size(59, 20);
            this.txtAcres1.TabIndex = 113;
            this.txtAcres1.Text = "0,00";
            this.txtAcres1.Leave += new System.EventHandler(this.txtAcres1_Leave);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 24);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(37, 13);
            this.label28.TabIndex = 114;
            this.label28.Text = "Acrés:";
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(190, 255);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(75, 23);
            this.btnConfirma.TabIndex = 114;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // txtNomeOp
            // 
            this.txtNomeOp.Location = new System.Drawing.Point(46, 214);
            this.txtNomeOp.Name = "txtNomeOp";
            this.txtNomeOp.ReadOnly = true;
            this.txtNomeOp.Size = new System.Drawing.Size(379, 20);
            this.txtNomeOp.TabIndex = 115;
            this.txtNomeOp.Visible = false;
            // 
            // Frm_PedComis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 288);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.gbOp);
            this.Controls.Add(this.btnPesqVend4);
            this.Controls.Add(this.txtComis4);
            this.Controls.Add(this.txtVend4);
            this.Controls.Add(this.txtCodVend4);
            this.Controls.Add(this.btnPesqVend3);
            this.Controls.Add(this.txtComis3);
            this.Controls.Add(this.txtVend3);
            this.Controls.Add(this.txtCodVend3);
            this.Controls.Add(this.btnPesqVend2);
            this.Controls.Add(this.lbComis);
            this.Controls.Add(this.lbNome);
            this.Controls.Add(this.txtComis2);
            this.Controls.Add(this.txtVend2);
            this.Controls.Add(this.txtCodVend2);
            this.Controls.Add(this.lbVend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_PedComis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Digita Comissão - Frm_PedComis";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_PedComis_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_PedComis_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqVend2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqVend3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqVend4)).EndInit();
            this.gbOp.ResumeLayout(false);
            this.gbOp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbVend;
        private NumericBox.NumericBox txtCodVend2;
        private System.Windows.Forms.TextBox txtVend2;
        private NumericBox.NumericBox txtComis2;
        private System.Windows.Forms.Label lbNome;
        private System.Windows.Forms.Label lbComis;
        private System.Windows.Forms.PictureBox btnPesqVend2;
        private System.Windows.Forms.PictureBox btnPesqVend3;
        private NumericBox.NumericBox txtComis3;
        private System.Windows.Forms.TextBox txtVend3;
        private NumericBox.NumericBox txtCodVend3;
        private System.Windows.Forms.PictureBox btnPesqVend4;
        private NumericBox.NumericBox txtComis4;
        private System.Windows.Forms.TextBox txtVend4;
        private NumericBox.NumericBox txtCodVend4;
        private System.Windows.Forms.GroupBox gbOp;
        private NumericBox.NumericBox txtDesc4;
        private System.Windows.Forms.Label label34;
        private NumericBox.NumericBox txtDesc3;
        private System.Windows.Forms.Label label35;
        private NumericBox.NumericBox txtDesc2;
        private System.Windows.Forms.Label label32;
        private NumericBox.NumericBox txtDesc1;
        private System.Windows.Forms.Label label33;
        private NumericBox.NumericBox txtAcres4;
        private System.Windows.Forms.Label label30;
        private NumericBox.NumericBox txtAcres3;
        private System.Windows.Forms.Label label31;
        private NumericBox.NumericBox txtAcres2;
        private System.Windows.Forms.Label label29;
        private NumericBox.NumericBox txtAcres1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Label label1;
        private NumericBox.NumericBox txtOP;
        private System.Windows.Forms.TextBox txtNomeOp;
    }
}
