namespace BRISATEC.CONSULTAS.CONTAS_A_RECEBER
{
    partial class Frm_RazaoAux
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_RazaoAux));
            this.label3 = new System.Windows.Forms.Label();
            this.txtZerada = new System.Windows.Forms.TextBox();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnConsulta = new System.Windows.Forms.Button();
            this.txtParticipF = new NumericBox.NumericBox();
            this.txtParticipI = new NumericBox.NumericBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnParticipF = new System.Windows.Forms.PictureBox();
            this.btnParticipI = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnParticipF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParticipI)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 150;
            this.label3.Text = "Contas Zeradas:";
            // 
            // txtZerada
            // 
            this.txtZerada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZerada.Location = new System.Drawing.Point(96, 52);
            this.txtZerada.MaxLength = 1;
            this.txtZerada.Name = "txtZerada";
            this.txtZerada.Size = new System.Drawing.Size(22, 20);
            this.txtZerada.TabIndex = 149;
            this.txtZerada.Text = "S";
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(58, 82);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(87, 23);
            this.btnSair.TabIndex = 148;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnConsulta
            // 
            this.btnConsulta.Location = new System.Drawing.Point(157, 82);
            this.btnConsulta.Name = "btnConsulta";
            this.btnConsulta.Size = new System.Drawing.Size(87, 23);
            this.btnConsulta.TabIndex = 147;
            this.btnConsulta.Text = "Consulta";
            this.btnConsulta.UseVisualStyleBackColor = true;
            this.btnConsulta.Click += new System.EventHandler(this.btnConsulta_Click);
            // 
            // txtParticipF
            // 
            this.txtParticipF.BackColor = System.Drawing.SystemColors.Window;
            this.txtParticipF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtParticipF.Location = new System.Drawing.Point(195, 32);
            this.txtParticipF.Name = "txtParticipF";
            this.txtParticipF.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtParticipF.NoDigitsAfterDecimalSymbol = 0;
            this.txtParticipF.Size = new System.Drawing.Size(71, 20);
            this.txtParticipF.TabIndex = 144;
            this.txtParticipF.Text = "0";
            // 
            // txtParticipI
            // 
            this.txtParticipI.BackColor = System.Drawing.SystemColors.Window;
            this.txtParticipI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtParticipI.Location = new System.Drawing.Point(96, 32);
            this.txtParticipI.Name = "txtParticipI";
            this.txtParticipI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtParticipI.NoDigitsAfterDecimalSymbol = 0;
            this.txtParticipI.Size = new System.Drawing.Size(71, 20);
            this.txtParticipI.TabIndex = 143;
            this.txtParticipI.Text = "0";
            this.txtParticipI.Leave += new System.EventHandler(this.txtParticipI_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 142;
            this.label1.Text = "Período:";
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(173, 12);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(71, 20);
            this.txtDataF.TabIndex = 141;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(96, 12);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(71, 20);
            this.txtDataI.TabIndex = 140;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(51, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 139;
            this.label2.Text = "Cliente:";
            // 
            // btnParticipF
            // 
            this.btnParticipF.Image = global::BRISATEC.Properties.Resources._30;
            this.btnParticipF.Location = new System.Drawing.Point(270, 33);
            this.btnParticipF.Name = "btnParticipF";
            this.btnParticipF.Size = new System.Drawing.Size(20, 20);
            this.btnParticipF.TabIndex = 146;
            this.btnParticipF.TabStop = false;
            this.btnParticipF.Click += new System.EventHandler(this.btnParticipF_Click);
            // 
            // btnParticipI
            // 
            this.btnParticipI.Image = global::BRISATEC.Properties.Resources._30;
            this.btnParticipI.Location = new System.Drawing.Point(170, 33);
            this.btnParticipI.Name = "btnParticipI";
            this.btnParticipI.Size = new System.Drawing.Size(20, 20);
            this.btnParticipI.TabIndex = 145;
            this.btnParticipI.TabStop = false;
            this.btnParticipI.Click += new System.EventHandler(this.btnParticipI_Click);
            // 
            // Frm_RazaoAux
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 115);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtZerada);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnConsulta);
            this.Controls.Add(this.btnParticipF);
            this.Controls.Add(this.btnParticipI);
            this.Controls.Add(this.txtParticipF);
            this.Controls.Add(this.txtParticipI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_RazaoAux";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Razão Auxiliar - Frm_RazaoAux";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_RazaoAux_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnParticipF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnParticipI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtZerada;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnConsulta;
        private System.Windows.Forms.PictureBox btnParticipF;
        private System.Windows.Forms.PictureBox btnParticipI;
        private NumericBox.NumericBox txtParticipF;
        private NumericBox.NumericBox txtParticipI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Label label2;
    }
}
