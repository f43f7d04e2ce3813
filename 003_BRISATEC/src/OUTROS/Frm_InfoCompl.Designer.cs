namespace BRISATEC.OUTROS
{
    partial class Frm_InfoCompl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_InfoCompl));
            this.txtLin1 = new System.Windows.Forms.TextBox();
            this.txtLin2 = new System.Windows.Forms.TextBox();
            this.txtLin4 = new System.Windows.Forms.TextBox();
            this.txtLin3 = new System.Windows.Forms.TextBox();
            this.txtLin8 = new System.Windows.Forms.TextBox();
            this.txtLin7 = new System.Windows.Forms.TextBox();
            this.txtLin6 = new System.Windows.Forms.TextBox();
            this.txtLin5 = new System.Windows.Forms.TextBox();
            this.txtLin12 = new System.Windows.Forms.TextBox();
            this.txtLin11 = new System.Windows.Forms.TextBox();
            this.txtLin10 = new System.Windows.Forms.TextBox();
            this.txtLin9 = new System.Windows.Forms.TextBox();
            this.txtLin13 = new System.Windows.Forms.TextBox();
            this.btnGrava = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtLin1
            // 
            this.txtLin1.Location = new System.Drawing.Point(13, 13);
            this.txtLin1.MaxLength = 50;
            this.txtLin1.Name = "txtLin1";
            this.txtLin1.Size = new System.Drawing.Size(311, 20);
            this.txtLin1.TabIndex = 0;
            // 
            // txtLin2
            // 
            this.txtLin2.Location = new System.Drawing.Point(13, 33);
            this.txtLin2.MaxLength = 50;
            this.txtLin2.Name = "txtLin2";
            this.txtLin2.Size = new System.Drawing.Size(311, 20);
            this.txtLin2.TabIndex = 1;
            // 
            // txtLin4
            // 
            this.txtLin4.Location = new System.Drawing.Point(13, 73);
            this.txtLin4.MaxLength = 50;
            this.txtLin4.Name = "txtLin4";
            this.txtLin4.Size = new System.Drawing.Size(311, 20);
            this.txtLin4.TabIndex = 3;
            // 
            // txtLin3
            // 
            this.txtLin3.Location = new System.Drawing.Point(13, 53);
            this.txtLin3.MaxLength = 50;
            this.txtLin3.Name = "txtLin3";
            this.txtLin3.Size = new System.Drawing.Size(311, 20);
            this.txtLin3.TabIndex = 2;
            // 
            // txtLin8
            // 
            this.txtLin8.Location = new System.Drawing.Point(13, 153);
            this.txtLin8.MaxLength = 50;
            this.txtLin8.Name = "txtLin8";
            this.txtLin8.Size = new System.Drawing.Size(311, 20);
            this.txtLin8.TabIndex = 7;
            // 
            // txtLin7
            // 
            this.txtLin7.Location = new System.Drawing.Point(13, 133);
            this.txtLin7.MaxLength = 50;
            this.txtLin7.Name = "txtLin7";
            this.txtLin7.Size = new System.Drawing.Size(311, 20);
            this.txtLin7.TabIndex = 6;
            // 
            // txtLin6
            // 
            this.txtLin6.Location = new System.Drawing.Point(13, 113);
            this.txtLin6.MaxLength = 50;
            this.txtLin6.Name = "txtLin6";
            this.txtLin6.Size = new System.Drawing.Size(311, 20);
            this.txtLin6.TabIndex = 5;
            // 
            // txtLin5
            // 
            this.txtLin5.Location = new System.Drawing.Point(13, 93);
            this.txtLin5.MaxLength = 50;
            this.txtLin5.Name = "txtLin5";
            this.txtLin5.Size = new System.Drawing.Size(311, 20);
            this.txtLin5.TabIndex = 4;
            // 
            // txtLin12
            // 
            this.txtLin12.Location = new System.Drawing.Point(13, 233);
            this.txtLin12.MaxLength = 50;
            this.txtLin12.Name = "txtLin12";
            this.txtLin12.Size = new System.Drawing.Size(311, 20);
            this.txtLin12.TabIndex = 11;
            // 
            // txtLin11
            // 
            this.txtLin11.Location = new System.Drawing.Point(13, 213);
            this.txtLin11.MaxLength = 50;
            this.txtLin11.Name = "txtLin11";
            this.txtLin11.Size = new System.Drawing.Size(311, 20);
            this.txtLin11.TabIndex = 10;
            // 
            // txtLin10
            // 
            this.txtLin10.Location = new System.Drawing.Point(13, 193);
            this.txtLin10.MaxLength = 50;
            this.txtLin10.Name = "txtLin10";
            this.txtLin10.Size = new System.Drawing.Size(311, 20);
            this.txtLin10.TabIndex = 9;
            // 
            // txtLin9
            // 
            this.txtLin9.Location = new System.Drawing.Point(13, 173);
            this.txtLin9.MaxLength = 50;
            this.txtLin9.Name = "txtLin9";
            this.txtLin9.Size = new System.Drawing.Size(311, 20);
            this.txtLin9.TabIndex = 8;
            // 
            // txtLin13
            // 
            this.txtLin13.Location = new System.Drawing.Point(13, 253);
            this.txtLin13.MaxLength = 50;
            this.txtLin13.Name = "txtLin13";
            this.txtLin13.Size = new System.Drawing.Size(311, 20);
            this.txtLin13.TabIndex = 12;
            // 
            // btnGrava
            // 
            this.btnGrava.Location = new System.Drawing.Point(115, 283);
            this.btnGrava.Name = "btnGrava";
            this.btnGrava.Size = new System.Drawing.Size(90, 23);
            this.btnGrava.TabIndex = 61;
            this.btnGrava.Text = "Gravar";
            this.btnGrava.UseVisualStyleBackColor = true;
            this.btnGrava.Click += new System.EventHandler(this.btnGrava_Click);
            // 
            // Frm_InfoCompl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 315);
            this.Controls.Add(this.btnGrava);
            this.Controls.Add(this.txtLin13);
            this.Controls.Add(this.txtLin12);
            this.Controls.Add(this.txtLin11);
            this.Controls.Add(this.txtLin10);
            this.Controls.Add(this.txtLin9);
            this.Controls.Add(this.txtLin8);
            this.Controls.Add(this.txtLin7);
            this.Controls.Add(this.txtLin6);
            this.Controls.Add(this.txtLin5);
            this.Controls.Add(this.txtLin4);
            this.Controls.Add(this.txtLin3);
            this.Controls.Add(this.txtLin2);
            this.Controls.Add(this.txtLin1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_InfoCompl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Informações Complementares - Frm_InfoCompl";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_InfoCompl_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtLin1;
        private System.Windows.Forms.TextBox txtLin2;
        private System.Windows.Forms.TextBox txtLin4;
        private System.Windows.Forms.TextBox txtLin3;
        private System.Windows.Forms.TextBox txtLin8;
        private System.Windows.Forms.TextBox txtLin7;
        private System.Windows.Forms.TextBox txtLin6;
        private System.Windows.Forms.TextBox txtLin5;
        private System.Windows.Forms.TextBox txtLin12;
        private System.Windows.Forms.TextBox txtLin11;
        private System.Windows.Forms.TextBox txtLin10;
        private System.Windows.Forms.TextBox txtLin9;
        private System.Windows.Forms.TextBox txtLin13;
        private System.Windows.Forms.Button btnGrava;
    }
}
