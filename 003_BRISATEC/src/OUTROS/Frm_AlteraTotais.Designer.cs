namespace BRISATEC.OUTROS
{
    partial class Frm_AlteraTotais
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtnf_totiten = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtnf_baseicm = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtnf_aliq = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtnf_toticm = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtnf_subtri = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtnf_icmsub = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtnf_totipi = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtnf_frete = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtnf_seguro = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtnf_acesso = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtnf_totdesc = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtnf_totnota = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancela = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Total dos produtos";
            // 
            // txtnf_totiten
            // 
            this.txtnf_totiten.Location = new System.Drawing.Point(150, 10);
            this.txtnf_totiten.Name = "txtnf_totiten";
            this.txtnf_totiten.Size = new System.Drawing.Size(140, 20);
            this.txtnf_totiten.TabIndex = 1;
            this.txtnf_totiten.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Base do ICMS";
            // 
            // txtnf_baseicm
            // 
            this.txtnf_baseicm.Location = new System.Drawing.Point(150, 40);
            this.txtnf_baseicm.Name = "txtnf_baseicm";
            this.txtnf_baseicm.Size = new System.Drawing.Size(140, 20);
            this.txtnf_baseicm.TabIndex = 3;
            this.txtnf_baseicm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Alíquota ICMS";
            // 
            // txtnf_aliq
            // 
            this.txtnf_aliq.Location = new System.Drawing.Point(150, 70);
            this.txtnf_aliq.Name = "txtnf_aliq";
            this.txtnf_aliq.Size = new System.Drawing.Size(140, 20);
            this.txtnf_aliq.TabIndex = 5;
            this.txtnf_aliq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Valor do ICMS";
            // 
            // txtnf_toticm
            // 
            this.txtnf_toticm.Location = new System.Drawing.Point(150, 100);
            this.txtnf_toticm.Name = "txtnf_toticm";
            this.txtnf_toticm.Size = new System.Drawing.Size(140, 20);
            this.txtnf_toticm.TabIndex = 7;
            this.txtnf_toticm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "Base do ICMS ST";
            // 
            // txtnf_subtri
            // 
            this.txtnf_subtri.Location = new System.Drawing.Point(150, 130);
            this.txtnf_subtri.Name = "txtnf_subtri";
            this.txtnf_subtri.Size = new System.Drawing.Size(140, 20);
            this.txtnf_subtri.TabIndex = 9;
            this.txtnf_subtri.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(135, 23);
            this.label6.TabIndex = 10;
            this.label6.Text = "Valor do ICMS ST";
            // 
            // txtnf_icmsub
            // 
            this.txtnf_icmsub.Location = new System.Drawing.Point(150, 160);
            this.txtnf_icmsub.Name = "txtnf_icmsub";
            this.txtnf_icmsub.Size = new System.Drawing.Size(140, 20);
            this.txtnf_icmsub.TabIndex = 11;
            this.txtnf_icmsub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 193);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 23);
            this.label7.TabIndex = 12;
            this.label7.Text = "Valor do IPI";
            // 
            // txtnf_totipi
            // 
            this.txtnf_totipi.Location = new System.Drawing.Point(150, 190);
            this.txtnf_totipi.Name = "txtnf_totipi";
            this.txtnf_totipi.Size = new System.Drawing.Size(140, 20);
            this.txtnf_totipi.TabIndex = 13;
            this.txtnf_totipi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 223);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(135, 23);
            this.label8.TabIndex = 14;
            this.label8.Text = "Frete";
            // 
            // txtnf_frete
            // 
            this.txtnf_frete.Location = new System.Drawing.Point(150, 220);
            this.txtnf_frete.Name = "txtnf_frete";
            this.txtnf_frete.Size = new System.Drawing.Size(140, 20);
            this.txtnf_frete.TabIndex = 15;
            this.txtnf_frete.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 253);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 23);
            this.label9.TabIndex = 16;
            this.label9.Text = "Seguro";
            // 
            // txtnf_seguro
            // 
            this.txtnf_seguro.Location = new System.Drawing.Point(150, 250);
            this.txtnf_seguro.Name = "txtnf_seguro";
            this.txtnf_seguro.Size = new System.Drawing.Size(140, 20);
            this.txtnf_seguro.TabIndex = 17;
            this.txtnf_seguro.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 283);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(135, 23);
            this.label10.TabIndex = 18;
            this.label10.Text = "Outras despesas";
            // 
            // txtnf_acesso
            // 
            this.txtnf_acesso.Location = new System.Drawing.Point(150, 280);
            this.txtnf_acesso.Name = "txtnf_acesso";
            this.txtnf_acesso.Size = new System.Drawing.Size(140, 20);
            this.txtnf_acesso.TabIndex = 19;
            this.txtnf_acesso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 313);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(135, 23);
            this.label11.TabIndex = 20;
            this.label11.Text = "Desconto";
            // 
            // txtnf_totdesc
            // 
            this.txtnf_totdesc.Location = new System.Drawing.Point(150, 310);
            this.txtnf_totdesc.Name = "txtnf_totdesc";
            this.txtnf_totdesc.Size = new System.Drawing.Size(140, 20);
            this.txtnf_totdesc.TabIndex = 21;
            this.txtnf_totdesc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 343);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(135, 23);
            this.label12.TabIndex = 22;
            this.label12.Text = "Total da nota";
            // 
            // txtnf_totnota
            // 
            this.txtnf_totnota.Location = new System.Drawing.Point(150, 340);
            this.txtnf_totnota.Name = "txtnf_totnota";
            this.txtnf_totnota.Size = new System.Drawing.Size(140, 20);
            this.txtnf_totnota.TabIndex = 23;
            this.txtnf_totnota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(110, 378);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 23);
            this.btnOk.TabIndex = 24;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancela
            // 
            this.btnCancela.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancela.Location = new System.Drawing.Point(205, 378);
            this.btnCancela.Name = "btnCancela";
            this.btnCancela.Size = new System.Drawing.Size(85, 23);
            this.btnCancela.TabIndex = 25;
            this.btnCancela.Text = "Cancelar";
            this.btnCancela.UseVisualStyleBackColor = true;
            // 
            // Frm_AlteraTotais
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancela;
            this.ClientSize = new System.Drawing.Size(300, 415);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtnf_totiten);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtnf_baseicm);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtnf_aliq);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtnf_toticm);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtnf_subtri);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtnf_icmsub);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtnf_totipi);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtnf_frete);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtnf_seguro);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtnf_acesso);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtnf_totdesc);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtnf_totnota);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancela);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AlteraTotais";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Altera Totais";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtnf_totiten;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtnf_baseicm;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtnf_aliq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtnf_toticm;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtnf_subtri;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtnf_icmsub;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtnf_totipi;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtnf_frete;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtnf_seguro;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtnf_acesso;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtnf_totdesc;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtnf_totnota;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancela;
    }
}
