namespace BRISATEC.SINCRONIZACOES
{
    partial class Frm_Splash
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
            this.lbMensagem = new System.Windows.Forms.Label();
            this.pbProgresso = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbMensagem
            // 
            this.lbMensagem.Location = new System.Drawing.Point(10, 12);
            this.lbMensagem.Name = "lbMensagem";
            this.lbMensagem.Size = new System.Drawing.Size(280, 23);
            this.lbMensagem.TabIndex = 0;
            this.lbMensagem.Text = "Aguarde, processando...";
            this.lbMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbProgresso
            // 
            this.pbProgresso.Location = new System.Drawing.Point(10, 42);
            this.pbProgresso.Name = "pbProgresso";
            this.pbProgresso.Size = new System.Drawing.Size(280, 20);
            this.pbProgresso.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbProgresso.TabIndex = 1;
            // 
            // Frm_Splash
            // 
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.ControlBox = false;
            this.Controls.Add(this.lbMensagem);
            this.Controls.Add(this.pbProgresso);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Frm_Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aguarde";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbMensagem;
        private System.Windows.Forms.ProgressBar pbProgresso;
    }
}
