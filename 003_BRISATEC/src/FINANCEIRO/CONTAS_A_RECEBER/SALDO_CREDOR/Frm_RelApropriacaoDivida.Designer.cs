namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR
{
    partial class Frm_RelApropriacaoDivida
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_RelApropriacaoDivida));
            this.txtParticipI = new NumericBox.NumericBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdbFilialTodas = new System.Windows.Forms.RadioButton();
            this.rdbFilialAtual = new System.Windows.Forms.RadioButton();
            this.btnConsulta = new System.Windows.Forms.Button();
            this.btnParticipI = new System.Windows.Forms.PictureBox();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnParticipI)).BeginInit();
            this.SuspendLayout();
            // 
            // txtParticipI
            // 
            this.txtParticipI.BackColor = System.Drawing.SystemColors.Window;
            this.txtParticipI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtParticipI.Location = new System.Drawing.Point(76, 30);
            this.txtParticipI.Name = "txtParticipI";
            this.txtParticipI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtParticipI.NoDigitsAfterDecimalSymbol = 0;
            this.txtParticipI.Size = new System.Drawing.Size(71, 20);
            this.txtParticipI.TabIndex = 136;
            this.txtParticipI.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 135;
            this.label1.Text = "Período:";
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(153, 10);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(71, 20);
            this.txtDataF.TabIndex = 134;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(76, 10);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(71, 20);
            this.txtDataI.TabIndex = 133;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 132;
            this.label2.Text = "Cliente:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdbFilialTodas);
            this.groupBox4.Controls.Add(this.rdbFilialAtual);
            this.groupBox4.Location = new System.Drawing.Point(76, 57);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(116, 40);
            this.groupBox4.TabIndex = 140;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Filial";
            // 
            // rdbFilialTodas
            // 
            this.rdbFilialTodas.AutoSize = true;
            this.rdbFilialTodas.Location = new System.Drawing.Point(60, 16);
            this.rdbFilialTodas.Name = "rdbFilialTodas";
            this.rdbFilialTodas.Size = new System.Drawing.Size(55, 17);
            this.rdbFilialTodas.TabIndex = 1;
            this.rdbFilialTodas.Text = "Todas";
            this.rdbFilialTodas.UseVisualStyleBackColor = true;
            // 
            // rdbFilialAtual
            // 
            this.rdbFilialAtual.AutoSize = true;
            this.rdbFilialAtual.Checked = true;
            this.rdbFilialAtual.Location = new System.Drawing.Point(13, 16);
            this.rdbFilialAtual.Name = "rdbFilialAtual";
            this.rdbFilialAtual.Size = new System.Drawing.Size(49, 17);
            this.rdbFilialAtual.TabIndex = 0;
            this.rdbFilialAtual.TabStop = true;
            this.rdbFilialAtual.Text = "Atual";
            this.rdbFilialAtual.UseVisualStyleBackColor = true;
            // 
            // btnConsulta
            // 
            this.btnConsulta.Location = new System.Drawing.Point(98, 106);
            this.btnConsulta.Name = "btnConsulta";
            this.btnConsulta.Size = new System.Drawing.Size(94, 23);
            this.btnConsulta.TabIndex = 141;
            this.btnConsulta.Text = "Consulta";
            this.btnConsulta.UseVisualStyleBackColor = true;
            this.btnConsulta.Click += new System.EventHandler(this.btnConsulta_Click);
            // 
            // btnParticipI
            // 
            this.btnParticipI.Image = global::BRISATEC.Properties.Resources._30;
            this.btnParticipI.Location = new System.Drawing.Point(150, 31);
            this.btnParticipI.Name = "btnParticipI";
            this.btnParticipI.Size = new System.Drawing.Size(20, 20);
            this.btnParticipI.TabIndex = 138;
            this.btnParticipI.TabStop = false;
            // 
            // Frm_RelApropriacaoDivida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 141);
            this.Controls.Add(this.btnConsulta);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnParticipI);
            this.Controls.Add(this.txtParticipI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Frm_RelApropriacaoDivida";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Relatório Apropriar Dívida - Frm_RelApropriacaoDivida";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_RelApropriacaoDivida_KeyDown);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnParticipI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox btnParticipI;
        private NumericBox.NumericBox txtParticipI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdbFilialTodas;
        private System.Windows.Forms.RadioButton rdbFilialAtual;
        private System.Windows.Forms.Button btnConsulta;
    }
}
