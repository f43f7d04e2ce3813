namespace BRISATEC.CONSULTAS.CONTAS_A_RECEBER
{
    partial class Frm_Comissoes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Comissoes));
            this.gbTipo = new System.Windows.Forms.GroupBox();
            this.rdbNota = new System.Windows.Forms.RadioButton();
            this.rdbDuplicata = new System.Windows.Forms.RadioButton();
            this.rdbPed = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDtaI = new System.Windows.Forms.MaskedTextBox();
            this.txtDtaF = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbVendF = new System.Windows.Forms.Label();
            this.txtVendI = new NumericBox.NumericBox();
            this.txtVendF = new NumericBox.NumericBox();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.gbModelo = new System.Windows.Forms.GroupBox();
            this.rdbSimplificada = new System.Windows.Forms.RadioButton();
            this.rdbAnalitico = new System.Windows.Forms.RadioButton();
            this.gbData = new System.Windows.Forms.GroupBox();
            this.rdbDtEncer = new System.Windows.Forms.RadioButton();
            this.rdbDtPed = new System.Windows.Forms.RadioButton();
            this.txtNomeI = new System.Windows.Forms.TextBox();
            this.txtNomeF = new System.Windows.Forms.TextBox();
            this.gbCondic = new System.Windows.Forms.GroupBox();
            this.rdbTodosCondic = new System.Windows.Forms.RadioButton();
            this.rdbAvista = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbNaoDev = new System.Windows.Forms.RadioButton();
            this.rdbSimDev = new System.Windows.Forms.RadioButton();
            this.gbTipo.SuspendLayout();
            this.gbModelo.SuspendLayout();
            this.gbData.SuspendLayout();
            this.gbCondic.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTipo
            // 
            this.gbTipo.Controls.Add(this.rdbNota);
            this.gbTipo.Controls.Add(this.rdbDuplicata);
            this.gbTipo.Controls.Add(this.rdbPed);
            this.gbTipo.Location = new System.Drawing.Point(12, 12);
            this.gbTipo.Name = "gbTipo";
            this.gbTipo.Size = new System.Drawing.Size(100, 92);
            this.gbTipo.TabIndex = 0;
            this.gbTipo.TabStop = false;
            this.gbTipo.Text = "Tipo";
            // 
            // rdbNota
            // 
            this.rdbNota.AutoSize = true;
            this.rdbNota.Location = new System.Drawing.Point(6, 65);
            this.rdbNota.Name = "rdbNota";
            this.rdbNota.Size = new System.Drawing.Size(67, 17);
            this.rdbNota.TabIndex = 2;
            this.rdbNota.Text = "Por Nota";
            this.rdbNota.UseVisualStyleBackColor = true;
            this.rdbNota.CheckedChanged += new System.EventHandler(this.rdbNota_CheckedChanged);
            // 
            // rdbDuplicata
            // 
            this.rdbDuplicata.AutoSize = true;
            this.rdbDuplicata.Location = new System.Drawing.Point(6, 42);
            this.rdbDuplicata.Name = "rdbDuplicata";
            this.rdbDuplicata.Size = new System.Drawing.Size(89, 17);
            this.rdbDuplicata.TabIndex = 1;
            this.rdbDuplicata.Text = "Por Duplicata";
            this.rdbDuplicata.UseVisualStyleBackColor = true;
            this.rdbDuplicata.CheckedChanged += new System.EventHandler(this.rdbDuplicata_CheckedChanged);
            // 
            // rdbPed
            // 
            this.rdbPed.AutoSize = true;
            this.rdbPed.Checked = true;
            this.rdbPed.Location = new System.Drawing.Point(6, 19);
            this.rdbPed.Name = "rdbPed";
            this.rdbPed.Size = new System.Drawing.Size(77, 17);
            this.rdbPed.TabIndex = 0;
            this.rdbPed.TabStop = true;
            this.rdbPed.Text = "Por Pedido";
            this.rdbPed.UseVisualStyleBackColor = true;
            this.rdbPed.CheckedChanged += new System.EventHandler(this.rdbPed_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(250, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Data Inicial:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(255, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Data Final:";
            // 
            // txtDtaI
            // 
            this.txtDtaI.Location = new System.Drawing.Point(316, 12);
            this.txtDtaI.Mask = "00/00/0000";
            this.txtDtaI.Name = "txtDtaI";
            this.txtDtaI.Size = new System.Drawing.Size(69, 20);
            this.txtDtaI.TabIndex = 3;
            this.txtDtaI.ValidatingType = typeof(System.DateTime);
            // 
            // txtDtaF
            // 
            this.txtDtaF.Location = new System.Drawing.Point(316, 32);
            this.txtDtaF.Mask = "00/00/0000";
            this.txtDtaF.Name = "txtDtaF";
            this.txtDtaF.Size = new System.Drawing.Size(69, 20);
            this.txtDtaF.TabIndex = 4;
            this.txtDtaF.ValidatingType = typeof(System.DateTime);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(227, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Vendedor Inicial:";
            // 
            // lbVendF
            // 
            this.lbVendF.AutoSize = true;
            this.lbVendF.Location = new System.Drawing.Point(232, 74);
            this.lbVendF.Name = "lbVendF";
            this.lbVendF.Size = new System.Drawing.Size(81, 13);
            this.lbVendF.TabIndex = 6;
            this.lbVendF.Text = "Vendedor Final:";
            this.lbVendF.Visible = false;
            // 
            // txtVendI
            // 
            this.txtVendI.BackColor = System.Drawing.SystemColors.Window;
            this.txtVendI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVendI.Location = new System.Drawing.Point(316, 52);
            this.txtVendI.Name = "txtVendI";
            this.txtVendI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVendI.NoDigitsAfterDecimalSymbol = 0;
            this.txtVendI.Size = new System.Drawing.Size(45, 20);
            this.txtVendI.TabIndex = 7;
            this.txtVendI.Text = "0";
            this.txtVendI.Leave += new System.EventHandler(this.txtVendI_Leave);
            // 
            // txtVendF
            // 
            this.txtVendF.BackColor = System.Drawing.SystemColors.Window;
            this.txtVendF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVendF.Location = new System.Drawing.Point(316, 72);
            this.txtVendF.Name = "txtVendF";
            this.txtVendF.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtVendF.NoDigitsAfterDecimalSymbol = 0;
            this.txtVendF.Size = new System.Drawing.Size(45, 20);
            this.txtVendF.TabIndex = 8;
            this.txtVendF.Text = "0";
            this.txtVendF.Visible = false;
            this.txtVendF.Leave += new System.EventHandler(this.txtVendF_Leave);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(318, 98);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(87, 28);
            this.btnImprimir.TabIndex = 9;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(439, 98);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(87, 28);
            this.btnSair.TabIndex = 10;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // gbModelo
            // 
            this.gbModelo.Controls.Add(this.rdbSimplificada);
            this.gbModelo.Controls.Add(this.rdbAnalitico);
            this.gbModelo.Location = new System.Drawing.Point(12, 110);
            this.gbModelo.Name = "gbModelo";
            this.gbModelo.Size = new System.Drawing.Size(100, 75);
            this.gbModelo.TabIndex = 3;
            this.gbModelo.TabStop = false;
            this.gbModelo.Text = "Modelo";
            // 
            // rdbSimplificada
            // 
            this.rdbSimplificada.AutoSize = true;
            this.rdbSimplificada.Checked = true;
            this.rdbSimplificada.Location = new System.Drawing.Point(6, 42);
            this.rdbSimplificada.Name = "rdbSimplificada";
            this.rdbSimplificada.Size = new System.Drawing.Size(81, 17);
            this.rdbSimplificada.TabIndex = 1;
            this.rdbSimplificada.TabStop = true;
            this.rdbSimplificada.Text = "Simplificada";
            this.rdbSimplificada.UseVisualStyleBackColor = true;
            // 
            // rdbAnalitico
            // 
            this.rdbAnalitico.AutoSize = true;
            this.rdbAnalitico.Location = new System.Drawing.Point(6, 19);
            this.rdbAnalitico.Name = "rdbAnalitico";
            this.rdbAnalitico.Size = new System.Drawing.Size(67, 17);
            this.rdbAnalitico.TabIndex = 0;
            this.rdbAnalitico.Text = "Analítica";
            this.rdbAnalitico.UseVisualStyleBackColor = true;
            // 
            // gbData
            // 
            this.gbData.Controls.Add(this.rdbDtEncer);
            this.gbData.Controls.Add(this.rdbDtPed);
            this.gbData.Location = new System.Drawing.Point(118, 13);
            this.gbData.Name = "gbData";
            this.gbData.Size = new System.Drawing.Size(83, 91);
            this.gbData.TabIndex = 4;
            this.gbData.TabStop = false;
            this.gbData.Text = "Data";
            // 
            // rdbDtEncer
            // 
            this.rdbDtEncer.AutoSize = true;
            this.rdbDtEncer.Checked = true;
            this.rdbDtEncer.Location = new System.Drawing.Point(6, 53);
            this.rdbDtEncer.Name = "rdbDtEncer";
            this.rdbDtEncer.Size = new System.Drawing.Size(72, 17);
            this.rdbDtEncer.TabIndex = 1;
            this.rdbDtEncer.TabStop = true;
            this.rdbDtEncer.Text = "Liberação";
            this.rdbDtEncer.UseVisualStyleBackColor = true;
            // 
            // rdbDtPed
            // 
            this.rdbDtPed.AutoSize = true;
            this.rdbDtPed.Location = new System.Drawing.Point(6, 26);
            this.rdbDtPed.Name = "rdbDtPed";
            this.rdbDtPed.Size = new System.Drawing.Size(58, 17);
            this.rdbDtPed.TabIndex = 0;
            this.rdbDtPed.Text = "Pedido";
            this.rdbDtPed.UseVisualStyleBackColor = true;
            // 
            // txtNomeI
            // 
            this.txtNomeI.Location = new System.Drawing.Point(367, 52);
            this.txtNomeI.Name = "txtNomeI";
            this.txtNomeI.ReadOnly = true;
            this.txtNomeI.Size = new System.Drawing.Size(170, 20);
            this.txtNomeI.TabIndex = 11;
            // 
            // txtNomeF
            // 
            this.txtNomeF.Location = new System.Drawing.Point(367, 72);
            this.txtNomeF.Name = "txtNomeF";
            this.txtNomeF.ReadOnly = true;
            this.txtNomeF.Size = new System.Drawing.Size(170, 20);
            this.txtNomeF.TabIndex = 12;
            this.txtNomeF.Visible = false;
            // 
            // gbCondic
            // 
            this.gbCondic.Controls.Add(this.rdbTodosCondic);
            this.gbCondic.Controls.Add(this.rdbAvista);
            this.gbCondic.Enabled = false;
            this.gbCondic.Location = new System.Drawing.Point(118, 110);
            this.gbCondic.Name = "gbCondic";
            this.gbCondic.Size = new System.Drawing.Size(83, 75);
            this.gbCondic.TabIndex = 4;
            this.gbCondic.TabStop = false;
            this.gbCondic.Text = "Condição";
            // 
            // rdbTodosCondic
            // 
            this.rdbTodosCondic.AutoSize = true;
            this.rdbTodosCondic.Checked = true;
            this.rdbTodosCondic.Location = new System.Drawing.Point(6, 42);
            this.rdbTodosCondic.Name = "rdbTodosCondic";
            this.rdbTodosCondic.Size = new System.Drawing.Size(55, 17);
            this.rdbTodosCondic.TabIndex = 1;
            this.rdbTodosCondic.TabStop = true;
            this.rdbTodosCondic.Text = "Todos";
            this.rdbTodosCondic.UseVisualStyleBackColor = true;
            // 
            // rdbAvista
            // 
            this.rdbAvista.AutoSize = true;
            this.rdbAvista.Location = new System.Drawing.Point(6, 19);
            this.rdbAvista.Name = "rdbAvista";
            this.rdbAvista.Size = new System.Drawing.Size(58, 17);
            this.rdbAvista.TabIndex = 0;
            this.rdbAvista.Text = "Á Vista";
            this.rdbAvista.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbNaoDev);
            this.groupBox1.Controls.Add(this.rdbSimDev);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(207, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(83, 75);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Devoluções";
            // 
            // rdbNaoDev
            // 
            this.rdbNaoDev.AutoSize = true;
            this.rdbNaoDev.Checked = true;
            this.rdbNaoDev.Location = new System.Drawing.Point(6, 42);
            this.rdbNaoDev.Name = "rdbNaoDev";
            this.rdbNaoDev.Size = new System.Drawing.Size(45, 17);
            this.rdbNaoDev.TabIndex = 1;
            this.rdbNaoDev.TabStop = true;
            this.rdbNaoDev.Text = "Não";
            this.rdbNaoDev.UseVisualStyleBackColor = true;
            // 
            // rdbSimDev
            // 
            this.rdbSimDev.AutoSize = true;
            this.rdbSimDev.Location = new System.Drawing.Point(6, 19);
            this.rdbSimDev.Name = "rdbSimDev";
            this.rdbSimDev.Size = new System.Drawing.Size(42, 17);
            this.rdbSimDev.TabIndex = 0;
            this.rdbSimDev.Text = "Sim";
            this.rdbSimDev.UseVisualStyleBackColor = true;
            // 
            // Frm_Comissoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 192);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbCondic);
            this.Controls.Add(this.txtNomeF);
            this.Controls.Add(this.txtNomeI);
            this.Controls.Add(this.gbData);
            this.Controls.Add(this.gbModelo);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.txtVendF);
            this.Controls.Add(this.txtVendI);
            this.Controls.Add(this.lbVendF);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDtaF);
            this.Controls.Add(this.txtDtaI);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbTipo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_Comissoes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Relatório das Comissões - Frm_Comissoes";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_Comissoes_KeyDown);
            this.gbTipo.ResumeLayout(false);
            this.gbTipo.PerformLayout();
            this.gbModelo.ResumeLayout(false);
            this.gbModelo.PerformLayout();
            this.gbData.ResumeLayout(false);
            this.gbData.PerformLayout();
            this.gbCondic.ResumeLayout(false);
            this.gbCondic.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbTipo;
        private System.Windows.Forms.RadioButton rdbNota;
        private System.Windows.Forms.RadioButton rdbDuplicata;
        private System.Windows.Forms.RadioButton rdbPed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtDtaI;
        private System.Windows.Forms.MaskedTextBox txtDtaF;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbVendF;
        private NumericBox.NumericBox txtVendI;
        private NumericBox.NumericBox txtVendF;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.GroupBox gbModelo;
        private System.Windows.Forms.RadioButton rdbSimplificada;
        private System.Windows.Forms.RadioButton rdbAnalitico;
        private System.Windows.Forms.GroupBox gbData;
        private System.Windows.Forms.RadioButton rdbDtEncer;
        private System.Windows.Forms.RadioButton rdbDtPed;
        private System.Windows.Forms.TextBox txtNomeI;
        private System.Windows.Forms.TextBox txtNomeF;
        private System.Windows.Forms.GroupBox gbCondic;
        private System.Windows.Forms.RadioButton rdbTodosCondic;
        private System.Windows.Forms.RadioButton rdbAvista;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbNaoDev;
        private System.Windows.Forms.RadioButton rdbSimDev;
    }
}
