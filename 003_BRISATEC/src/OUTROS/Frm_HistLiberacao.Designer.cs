namespace BRISATEC.OUTROS
{
    partial class Frm_HistLiberacao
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_HistLiberacao));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDalbetor = new System.Windows.Forms.TextBox();
            this.txtHist1 = new System.Windows.Forms.TextBox();
            this.txtHist2 = new System.Windows.Forms.TextBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Usuário:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Histórico:";
            // 
            // txtDalbetor
            // 
            this.txtDalbetor.Enabled = false;
            this.txtDalbetor.Location = new System.Drawing.Point(67, 10);
            this.txtDalbetor.Name = "txtDalbetor";
            this.txtDalbetor.Size = new System.Drawing.Size(447, 20);
            this.txtDalbetor.TabIndex = 2;
            // 
            // txtHist1
            // 
            this.txtHist1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHist1.Location = new System.Drawing.Point(67, 30);
            this.txtHist1.MaxLength = 60;
            this.txtHist1.Name = "txtHist1";
            this.txtHist1.Size = new System.Drawing.Size(447, 20);
            this.txtHist1.TabIndex = 3;
            // 
            // txtHist2
            // 
            this.txtHist2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHist2.Location = new System.Drawing.Point(67, 50);
            this.txtHist2.MaxLength = 60;
            this.txtHist2.Name = "txtHist2";
            this.txtHist2.Size = new System.Drawing.Size(447, 20);
            this.txtHist2.TabIndex = 4;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(122, 76);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(92, 29);
            this.btnConfirma.TabIndex = 5;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Location = new System.Drawing.Point(307, 76);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(92, 29);
            this.btnAbandona.TabIndex = 6;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            // 
            // Frm_HistLiberacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 117);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.txtHist2);
            this.Controls.Add(this.txtHist1);
            this.Controls.Add(this.txtDalbetor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_HistLiberacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Digite histórico de liberação - Frm_HistLiberacao";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_HistLiberacao_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDalbetor;
        private System.Windows.Forms.TextBox txtHist1;
        private System.Windows.Forms.TextBox txtHist2;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnAbandona;
    }
}
