namespace BRISATEC.OUTROS
{
    partial class Frm_JuntaPedido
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_JuntaPedido));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gvPedido = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtPed16 = new NumericBox.NumericBox();
            this.txtPed15 = new NumericBox.NumericBox();
            this.txtPed14 = new NumericBox.NumericBox();
            this.txtPed13 = new NumericBox.NumericBox();
            this.txtPed12 = new NumericBox.NumericBox();
            this.txtPed11 = new NumericBox.NumericBox();
            this.txtPed10 = new NumericBox.NumericBox();
            this.txtPed9 = new NumericBox.NumericBox();
            this.txtPed8 = new NumericBox.NumericBox();
            this.txtPed7 = new NumericBox.NumericBox();
            this.txtPed6 = new NumericBox.NumericBox();
            this.txtPed5 = new NumericBox.NumericBox();
            this.txtPed4 = new NumericBox.NumericBox();
            this.txtPed3 = new NumericBox.NumericBox();
            this.txtPed2 = new NumericBox.NumericBox();
            this.txtPed1 = new NumericBox.NumericBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.txtPed24 = new NumericBox.NumericBox();
            this.txtPed23 = new NumericBox.NumericBox();
            this.txtPed22 = new NumericBox.NumericBox();
            this.txtPed21 = new NumericBox.NumericBox();
            this.txtPed20 = new NumericBox.NumericBox();
            this.txtPed19 = new NumericBox.NumericBox();
            this.txtPed18 = new NumericBox.NumericBox();
            this.txtPed17 = new NumericBox.NumericBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPedido)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPed24);
            this.groupBox1.Controls.Add(this.txtPed23);
            this.groupBox1.Controls.Add(this.txtPed22);
            this.groupBox1.Controls.Add(this.txtPed21);
            this.groupBox1.Controls.Add(this.txtPed20);
            this.groupBox1.Controls.Add(this.txtPed19);
            this.groupBox1.Controls.Add(this.txtPed18);
            this.groupBox1.Controls.Add(this.txtPed17);
            this.groupBox1.Controls.Add(this.gvPedido);
            this.groupBox1.Controls.Add(this.txtPed16);
            this.groupBox1.Controls.Add(this.txtPed15);
            this.groupBox1.Controls.Add(this.txtPed14);
            this.groupBox1.Controls.Add(this.txtPed13);
            this.groupBox1.Controls.Add(this.txtPed12);
            this.groupBox1.Controls.Add(this.txtPed11);
            this.groupBox1.Controls.Add(this.txtPed10);
            this.groupBox1.Controls.Add(this.txtPed9);
            this.groupBox1.Controls.Add(this.txtPed8);
            this.groupBox1.Controls.Add(this.txtPed7);
            this.groupBox1.Controls.Add(this.txtPed6);
            this.groupBox1.Controls.Add(this.txtPed5);
            this.groupBox1.Controls.Add(this.txtPed4);
            this.groupBox1.Controls.Add(this.txtPed3);
            this.groupBox1.Controls.Add(this.txtPed2);
            this.groupBox1.Controls.Add(this.txtPed1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtParticip);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(9, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(527, 425);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // gvPedido
            // 
            this.gvPedido.AllowUserToAddRows = false;
            this.gvPedido.AllowUserToDeleteRows = false;
            this.gvPedido.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPedido.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.gvPedido.Location = new System.Drawing.Point(13, 118);
            this.gvPedido.Name = "gvPedido";
            this.gvPedido.ReadOnly = true;
            this.gvPedido.RowHeadersWidth = 15;
            this.gvPedido.Size = new System.Drawing.Size(503, 295);
            this.gvPedido.TabIndex = 19;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "p_cod";
            this.Column1.HeaderText = "Pedido";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 90;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "p_data";
            this.Column2.HeaderText = "Data";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 90;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "p_total";
            this.Column3.HeaderText = "Valor";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 90;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "p_nomeCondic";
            this.Column4.HeaderText = "Condição";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 210;
            // 
            // txtPed16
            // 
            this.txtPed16.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed16.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed16.Location = new System.Drawing.Point(464, 66);
            this.txtPed16.Name = "txtPed16";
            this.txtPed16.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed16.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed16.Size = new System.Drawing.Size(52, 20);
            this.txtPed16.TabIndex = 18;
            this.txtPed16.Text = "0";
            // 
            // txtPed15
            // 
            this.txtPed15.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed15.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed15.Location = new System.Drawing.Point(406, 66);
            this.txtPed15.Name = "txtPed15";
            this.txtPed15.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed15.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed15.Size = new System.Drawing.Size(52, 20);
            this.txtPed15.TabIndex = 17;
            this.txtPed15.Text = "0";
            // 
            // txtPed14
            // 
            this.txtPed14.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed14.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed14.Location = new System.Drawing.Point(347, 66);
            this.txtPed14.Name = "txtPed14";
            this.txtPed14.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed14.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed14.Size = new System.Drawing.Size(52, 20);
            this.txtPed14.TabIndex = 16;
            this.txtPed14.Text = "0";
            // 
            // txtPed13
            // 
            this.txtPed13.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed13.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed13.Location = new System.Drawing.Point(289, 66);
            this.txtPed13.Name = "txtPed13";
            this.txtPed13.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed13.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed13.Size = new System.Drawing.Size(52, 20);
            this.txtPed13.TabIndex = 15;
            this.txtPed13.Text = "0";
            // 
            // txtPed12
            // 
            this.txtPed12.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed12.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed12.Location = new System.Drawing.Point(230, 66);
            this.txtPed12.Name = "txtPed12";
            this.txtPed12.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed12.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed12.Size = new System.Drawing.Size(52, 20);
            this.txtPed12.TabIndex = 14;
            this.txtPed12.Text = "0";
            // 
            // txtPed11
            // 
            this.txtPed11.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed11.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed11.Location = new System.Drawing.Point(172, 66);
            this.txtPed11.Name = "txtPed11";
            this.txtPed11.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed11.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed11.Size = new System.Drawing.Size(52, 20);
            this.txtPed11.TabIndex = 13;
            this.txtPed11.Text = "0";
            // 
            // txtPed10
            // 
            this.txtPed10.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed10.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed10.Location = new System.Drawing.Point(113, 66);
            this.txtPed10.Name = "txtPed10";
            this.txtPed10.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed10.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed10.Size = new System.Drawing.Size(52, 20);
            this.txtPed10.TabIndex = 12;
            this.txtPed10.Text = "0";
            // 
            // txtPed9
            // 
            this.txtPed9.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed9.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed9.Location = new System.Drawing.Point(55, 66);
            this.txtPed9.Name = "txtPed9";
            this.txtPed9.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed9.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed9.Size = new System.Drawing.Size(52, 20);
            this.txtPed9.TabIndex = 11;
            this.txtPed9.Text = "0";
            // 
            // txtPed8
            // 
            this.txtPed8.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed8.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed8.Location = new System.Drawing.Point(464, 40);
            this.txtPed8.Name = "txtPed8";
            this.txtPed8.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed8.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed8.Size = new System.Drawing.Size(52, 20);
            this.txtPed8.TabIndex = 10;
            this.txtPed8.Text = "0";
            // 
            // txtPed7
            // 
            this.txtPed7.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed7.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed7.Location = new System.Drawing.Point(406, 40);
            this.txtPed7.Name = "txtPed7";
            this.txtPed7.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed7.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed7.Size = new System.Drawing.Size(52, 20);
            this.txtPed7.TabIndex = 9;
            this.txtPed7.Text = "0";
            // 
            // txtPed6
            // 
            this.txtPed6.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed6.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed6.Location = new System.Drawing.Point(347, 40);
            this.txtPed6.Name = "txtPed6";
            this.txtPed6.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed6.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed6.Size = new System.Drawing.Size(52, 20);
            this.txtPed6.TabIndex = 8;
            this.txtPed6.Text = "0";
            // 
            // txtPed5
            // 
            this.txtPed5.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed5.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed5.Location = new System.Drawing.Point(289, 40);
            this.txtPed5.Name = "txtPed5";
            this.txtPed5.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed5.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed5.Size = new System.Drawing.Size(52, 20);
            this.txtPed5.TabIndex = 7;
            this.txtPed5.Text = "0";
            // 
            // txtPed4
            // 
            this.txtPed4.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed4.Location = new System.Drawing.Point(230, 40);
            this.txtPed4.Name = "txtPed4";
            this.txtPed4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed4.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed4.Size = new System.Drawing.Size(52, 20);
            this.txtPed4.TabIndex = 6;
            this.txtPed4.Text = "0";
            // 
            // txtPed3
            // 
            this.txtPed3.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed3.Location = new System.Drawing.Point(172, 40);
            this.txtPed3.Name = "txtPed3";
            this.txtPed3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed3.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed3.Size = new System.Drawing.Size(52, 20);
            this.txtPed3.TabIndex = 5;
            this.txtPed3.Text = "0";
            // 
            // txtPed2
            // 
            this.txtPed2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed2.Location = new System.Drawing.Point(113, 40);
            this.txtPed2.Name = "txtPed2";
            this.txtPed2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed2.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed2.Size = new System.Drawing.Size(52, 20);
            this.txtPed2.TabIndex = 4;
            this.txtPed2.Text = "0";
            // 
            // txtPed1
            // 
            this.txtPed1.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed1.Location = new System.Drawing.Point(55, 40);
            this.txtPed1.Name = "txtPed1";
            this.txtPed1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed1.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed1.Size = new System.Drawing.Size(52, 20);
            this.txtPed1.TabIndex = 3;
            this.txtPed1.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Pedidos:";
            // 
            // txtParticip
            // 
            this.txtParticip.Location = new System.Drawing.Point(55, 13);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(461, 20);
            this.txtParticip.TabIndex = 1;
            this.txtParticip.Enter += new System.EventHandler(this.txtParticip_Enter);
            this.txtParticip.Leave += new System.EventHandler(this.txtParticip_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cliente:";
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(148, 436);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(87, 23);
            this.btnConfirma.TabIndex = 1;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(298, 436);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(87, 23);
            this.btnSair.TabIndex = 2;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // txtPed24
            // 
            this.txtPed24.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed24.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed24.Location = new System.Drawing.Point(464, 92);
            this.txtPed24.Name = "txtPed24";
            this.txtPed24.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed24.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed24.Size = new System.Drawing.Size(52, 20);
            this.txtPed24.TabIndex = 27;
            this.txtPed24.Text = "0";
            // 
            // txtPed23
            // 
            this.txtPed23.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed23.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed23.Location = new System.Drawing.Point(406, 92);
            this.txtPed23.Name = "txtPed23";
            this.txtPed23.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed23.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed23.Size = new System.Drawing.Size(52, 20);
            this.txtPed23.TabIndex = 26;
            this.txtPed23.Text = "0";
            // 
            // txtPed22
            // 
            this.txtPed22.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed22.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed22.Location = new System.Drawing.Point(347, 92);
            this.txtPed22.Name = "txtPed22";
            this.txtPed22.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed22.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed22.Size = new System.Drawing.Size(52, 20);
            this.txtPed22.TabIndex = 25;
            this.txtPed22.Text = "0";
            // 
            // txtPed21
            // 
            this.txtPed21.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed21.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed21.Location = new System.Drawing.Point(289, 92);
            this.txtPed21.Name = "txtPed21";
            this.txtPed21.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed21.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed21.Size = new System.Drawing.Size(52, 20);
            this.txtPed21.TabIndex = 24;
            this.txtPed21.Text = "0";
            // 
            // txtPed20
            // 
            this.txtPed20.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed20.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed20.Location = new System.Drawing.Point(230, 92);
            this.txtPed20.Name = "txtPed20";
            this.txtPed20.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed20.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed20.Size = new System.Drawing.Size(52, 20);
            this.txtPed20.TabIndex = 23;
            this.txtPed20.Text = "0";
            // 
            // txtPed19
            // 
            this.txtPed19.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed19.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed19.Location = new System.Drawing.Point(172, 92);
            this.txtPed19.Name = "txtPed19";
            this.txtPed19.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed19.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed19.Size = new System.Drawing.Size(52, 20);
            this.txtPed19.TabIndex = 22;
            this.txtPed19.Text = "0";
            // 
            // txtPed18
            // 
            this.txtPed18.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed18.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed18.Location = new System.Drawing.Point(113, 92);
            this.txtPed18.Name = "txtPed18";
            this.txtPed18.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed18.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed18.Size = new System.Drawing.Size(52, 20);
            this.txtPed18.TabIndex = 21;
            this.txtPed18.Text = "0";
            // 
            // txtPed17
            // 
            this.txtPed17.BackColor = System.Drawing.SystemColors.Window;
            this.txtPed17.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPed17.Location = new System.Drawing.Point(55, 92);
            this.txtPed17.Name = "txtPed17";
            this.txtPed17.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPed17.NoDigitsAfterDecimalSymbol = 0;
            this.txtPed17.Size = new System.Drawing.Size(52, 20);
            this.txtPed17.TabIndex = 20;
            this.txtPed17.Text = "0";
            // 
            // Frm_JuntaPedido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 472);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_JuntaPedido";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Junta Pedidos - Frm_JuntaPedido";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_JuntaPedido_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPedido)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtParticip;
        private NumericBox.NumericBox txtPed16;
        private NumericBox.NumericBox txtPed15;
        private NumericBox.NumericBox txtPed14;
        private NumericBox.NumericBox txtPed13;
        private NumericBox.NumericBox txtPed12;
        private NumericBox.NumericBox txtPed11;
        private NumericBox.NumericBox txtPed10;
        private NumericBox.NumericBox txtPed9;
        private NumericBox.NumericBox txtPed8;
        private NumericBox.NumericBox txtPed7;
        private NumericBox.NumericBox txtPed6;
        private NumericBox.NumericBox txtPed5;
        private NumericBox.NumericBox txtPed4;
        private NumericBox.NumericBox txtPed3;
        private NumericBox.NumericBox txtPed2;
        private NumericBox.NumericBox txtPed1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView gvPedido;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private NumericBox.NumericBox txtPed24;
        private NumericBox.NumericBox txtPed23;
        private NumericBox.NumericBox txtPed22;
        private NumericBox.NumericBox txtPed21;
        private NumericBox.NumericBox txtPed20;
        private NumericBox.NumericBox txtPed19;
        private NumericBox.NumericBox txtPed18;
        private NumericBox.NumericBox txtPed17;
    }
}
