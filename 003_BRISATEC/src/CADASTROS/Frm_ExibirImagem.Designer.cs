namespace BRISATEC.OUTROS
{
    partial class Frm_ExibirImagem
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
            this.ptbImagem = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImagem)).BeginInit();
            this.SuspendLayout();
            // 
            // ptbImagem
            // 
            this.ptbImagem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ptbImagem.Location = new System.Drawing.Point(0, 0);
            this.ptbImagem.Name = "ptbImagem";
            this.ptbImagem.Size = new System.Drawing.Size(640, 480);
            this.ptbImagem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbImagem.TabIndex = 0;
            this.ptbImagem.TabStop = false;
            // 
            // Frm_ExibirImagem
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.ptbImagem);
            this.Name = "Frm_ExibirImagem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Imagem";
            ((System.ComponentModel.ISupportInitialize)(this.ptbImagem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox ptbImagem;
    }
}
