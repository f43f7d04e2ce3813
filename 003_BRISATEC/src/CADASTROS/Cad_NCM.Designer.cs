namespace BRISATEC.CADASTROS
{
    partial class Cad_NCM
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDescri = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCest = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCstPis = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAliqPis = new NumericBox.NumericBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAliqCof = new NumericBox.NumericBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtIncentr = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtUtrib = new System.Windows.Forms.TextBox();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "NCM:";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(175, 12);
            this.txtCodigo.MaxLength = 10;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(120, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.Leave += new System.EventHandler(this.txtCodigo_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Descrição:";
            // 
            // txtDescri
            // 
            this.txtDescri.Location = new System.Drawing.Point(175, 40);
            this.txtDescri.MaxLength = 200;
            this.txtDescri.Name = "txtDescri";
            this.txtDescri.Size = new System.Drawing.Size(330, 20);
            this.txtDescri.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "CEST:";
            // 
            // txtCest
            // 
            this.txtCest.Location = new System.Drawing.Point(175, 68);
            this.txtCest.MaxLength = 7;
            this.txtCest.Name = "txtCest";
            this.txtCest.Size = new System.Drawing.Size(120, 20);
            this.txtCest.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "CST PIS/COFINS:";
            // 
            // txtCstPis
            // 
            this.txtCstPis.Location = new System.Drawing.Point(175, 96);
            this.txtCstPis.MaxLength = 2;
            this.txtCstPis.Name = "txtCstPis";
            this.txtCstPis.Size = new System.Drawing.Size(120, 20);
            this.txtCstPis.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "Alíq. PIS:";
            // 
            // txtAliqPis
            // 
            this.txtAliqPis.Location = new System.Drawing.Point(175, 124);
            this.txtAliqPis.Name = "txtAliqPis";
            this.txtAliqPis.Size = new System.Drawing.Size(120, 20);
            this.txtAliqPis.TabIndex = 9;
            this.txtAliqPis.Text = "0,00";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 23);
            this.label6.TabIndex = 10;
            this.label6.Text = "Alíq. COFINS:";
            // 
            // txtAliqCof
            // 
            this.txtAliqCof.Location = new System.Drawing.Point(175, 152);
            this.txtAliqCof.Name = "txtAliqCof";
            this.txtAliqCof.Size = new System.Drawing.Size(120, 20);
            this.txtAliqCof.TabIndex = 11;
            this.txtAliqCof.Text = "0,00";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 183);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 23);
            this.label7.TabIndex = 12;
            this.label7.Text = "Tributado PIS/COFINS (S/N):";
            // 
            // txtIncentr
            // 
            this.txtIncentr.Location = new System.Drawing.Point(175, 180);
            this.txtIncentr.MaxLength = 1;
            this.txtIncentr.Name = "txtIncentr";
            this.txtIncentr.Size = new System.Drawing.Size(120, 20);
            this.txtIncentr.TabIndex = 13;
            this.txtIncentr.Text = "N";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 211);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(160, 23);
            this.label8.TabIndex = 14;
            this.label8.Text = "Unidade tributável:";
            // 
            // txtUtrib
            // 
            this.txtUtrib.Location = new System.Drawing.Point(175, 208);
            this.txtUtrib.MaxLength = 6;
            this.txtUtrib.Name = "txtUtrib";
            this.txtUtrib.Size = new System.Drawing.Size(120, 20);
            this.txtUtrib.TabIndex = 15;
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(320, 245);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(90, 23);
            this.btnConfirma.TabIndex = 16;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnSair
            // 
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Location = new System.Drawing.Point(415, 245);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(90, 23);
            this.btnSair.TabIndex = 17;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // Cad_NCM
            // 
            this.CancelButton = this.btnSair;
            this.ClientSize = new System.Drawing.Size(520, 280);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescri);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCest);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCstPis);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAliqPis);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtAliqCof);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtIncentr);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtUtrib);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnSair);
            this.Name = "Cad_NCM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro de NCM";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDescri;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCest;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCstPis;
        private System.Windows.Forms.Label label5;
        private NumericBox.NumericBox txtAliqPis;
        private System.Windows.Forms.Label label6;
        private NumericBox.NumericBox txtAliqCof;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtIncentr;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtUtrib;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnSair;
    }
}
