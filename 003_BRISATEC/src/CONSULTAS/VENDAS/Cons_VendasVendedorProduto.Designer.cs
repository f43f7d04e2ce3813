namespace BRISATEC.CONSULTAS.VENDAS
{
    partial class Cons_VendasVendedorProduto
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cons_VendasVendedorProduto));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.gbModelo = new System.Windows.Forms.GroupBox();
            this.rdbDiario = new System.Windows.Forms.RadioButton();
            this.rbItem = new System.Windows.Forms.RadioButton();
            this.rbNota = new System.Windows.Forms.RadioButton();
            this.txtproduto = new System.Windows.Forms.TextBox();
            this.txtcondic = new System.Windows.Forms.TextBox();
            this.txtsgrupof = new NumericBox.NumericBox();
            this.txtgrupof = new NumericBox.NumericBox();
            this.txtsgrupoi = new NumericBox.NumericBox();
            this.txtgrupoi = new NumericBox.NumericBox();
            this.txtdataf = new System.Windows.Forms.MaskedTextBox();
            this.txtdatai = new System.Windows.Forms.MaskedTextBox();
            this.txtvendf = new NumericBox.NumericBox();
            this.txtvendi = new NumericBox.NumericBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.rdbDesconto = new System.Windows.Forms.RadioButton();
            this.gbDados.SuspendLayout();
            this.gbModelo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.gbModelo);
            this.gbDados.Controls.Add(this.txtproduto);
            this.gbDados.Controls.Add(this.txtcondic);
            this.gbDados.Controls.Add(this.txtsgrupof);
            this.gbDados.Controls.Add(this.txtgrupof);
            this.gbDados.Controls.Add(this.txtsgrupoi);
            this.gbDados.Controls.Add(this.txtgrupoi);
            this.gbDados.Controls.Add(this.txtdataf);
            this.gbDados.Controls.Add(this.txtdatai);
            this.gbDados.Controls.Add(this.txtvendf);
            this.gbDados.Controls.Add(this.txtvendi);
            this.gbDados.Controls.Add(this.label7);
            this.gbDados.Controls.Add(this.label8);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Location = new System.Drawing.Point(8, 8);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(528, 142);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            // 
            // gbModelo
            // 
            this.gbModelo.Controls.Add(this.rdbDesconto);
            this.gbModelo.Controls.Add(this.rdbDiario);
            this.gbModelo.Controls.Add(this.rbItem);
            this.gbModelo.Controls.Add(this.rbNota);
            this.gbModelo.Location = new System.Drawing.Point(237, 9);
            this.gbModelo.Name = "gbModelo";
            this.gbModelo.Size = new System.Drawing.Size(279, 78);
            this.gbModelo.TabIndex = 17;
            this.gbModelo.TabStop = false;
            this.gbModelo.Text = "Modelo";
            // 
            // rdbDiario
            // 
            this.rdbDiario.AutoSize = true;
            this.rdbDiario.Location = new System.Drawing.Point(12, 58);
            this.rdbDiario.Name = "rdbDiario";
            this.rdbDiario.Size = new System.Drawing.Size(52, 17);
            this.rdbDiario.TabIndex = 2;
            this.rdbDiario.Text = "Diário";
            this.rdbDiario.UseVisualStyleBackColor = true;
            // 
            // rbItem
            // 
            this.rbItem.AutoSize = true;
            this.rbItem.Checked = true;
            this.rbItem.Location = new System.Drawing.Point(12, 37);
            this.rbItem.Name = "rbItem";
            this.rbItem.Size = new System.Drawing.Size(81, 17);
            this.rbItem.TabIndex = 1;
            this.rbItem.Text = "Por Produto";
            this.rbItem.UseVisualStyleBackColor = true;
            // 
            // rbNota
            // 
            this.rbNota.AutoSize = true;
            this.rbNota.Location = new System.Drawing.Point(12, 16);
            this.rbNota.Name = "rbNota";
            this.rbNota.Size = new System.Drawing.Size(152, 17);
            this.rbNota.TabIndex = 0;
            this.rbNota.Text = "Total de Documento Fiscal";
            this.rbNota.UseVisualStyleBackColor = true;
            // 
            // txtproduto
            // 
            this.txtproduto.Location = new System.Drawing.Point(79, 112);
            this.txtproduto.Name = "txtproduto";
            this.txtproduto.Size = new System.Drawing.Size(437, 20);
            this.txtproduto.TabIndex = 9;
            this.txtproduto.Enter += new System.EventHandler(this.txtproduto_Enter);
            this.txtproduto.Leave += new System.EventHandler(this.txtproduto_Leave);
            // 
            // txtcondic
            // 
            this.txtcondic.Location = new System.Drawing.Point(79, 92);
            this.txtcondic.Name = "txtcondic";
            this.txtcondic.Size = new System.Drawing.Size(437, 20);
            this.txtcondic.TabIndex = 8;
            this.txtcondic.Enter += new System.EventHandler(this.txtcondic_Enter);
            this.txtcondic.Leave += new System.EventHandler(this.txtcondic_Leave);
            // 
            // txtsgrupof
            // 
            this.txtsgrupof.BackColor = System.Drawing.SystemColors.Window;
            this.txtsgrupof.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtsgrupof.Location = new System.Drawing.Point(155, 72);
            this.txtsgrupof.Name = "txtsgrupof";
            this.txtsgrupof.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtsgrupof.NoDigitsAfterDecimalSymbol = 0;
            this.txtsgrupof.Size = new System.Drawing.Size(70, 20);
            this.txtsgrupof.TabIndex = 7;
            this.txtsgrupof.Text = "0";
            // 
            // txtgrupof
            // 
            this.txtgrupof.BackColor = System.Drawing.SystemColors.Window;
            this.txtgrupof.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtgrupof.Location = new System.Drawing.Point(79, 72);
            this.txtgrupof.Name = "txtgrupof";
            this.txtgrupof.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtgrupof.NoDigitsAfterDecimalSymbol = 0;
            this.txtgrupof.Size = new System.Drawing.Size(70, 20);
            this.txtgrupof.TabIndex = 6;
            this.txtgrupof.Text = "0";
            // 
            // txtsgrupoi
            // 
            this.txtsgrupoi.BackColor = System.Drawing.SystemColors.Window;
            this.txtsgrupoi.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtsgrupoi.Location = new System.Drawing.Point(155, 52);
            this.txtsgrupoi.Name = "txtsgrupoi";
            this.txtsgrupoi.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtsgrupoi.NoDigitsAfterDecimalSymbol = 0;
            this.txtsgrupoi.Size = new System.Drawing.Size(70, 20);
            this.txtsgrupoi.TabIndex = 5;
            this.txtsgrupoi.Text = "0";
            // 
            // txtgrupoi
            // 
            this.txtgrupoi.BackColor = System.Drawing.SystemColors.Window;
            this.txtgrupoi.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtgrupoi.Location = new System.Drawing.Point(79, 52);
            this.txtgrupoi.Name = "txtgrupoi";
            this.txtgrupoi.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtgrupoi.NoDigitsAfterDecimalSymbol = 0;
            this.txtgrupoi.Size = new System.Drawing.Size(70, 20);
            this.txtgrupoi.TabIndex = 4;
            this.txtgrupoi.Text = "0";
            // 
            // txtdataf
            // 
            this.txtdataf.Location = new System.Drawing.Point(155, 32);
            this.txtdataf.Mask = "00/00/0000";
            this.txtdataf.Name = "txtdataf";
            this.txtdataf.Size = new System.Drawing.Size(70, 20);
            this.txtdataf.TabIndex = 3;
            this.txtdataf.ValidatingType = typeof(System.DateTime);
            // 
            // txtdatai
            // 
            this.txtdatai.Location = new System.Drawing.Point(79, 32);
            this.txtdatai.Mask = "00/00/0000";
            this.txtdatai.Name = "txtdatai";
            this.txtdatai.Size = new System.Drawing.Size(70, 20);
            this.txtdatai.TabIndex = 2;
            this.txtdatai.ValidatingType = typeof(System.DateTime);
            // 
            // txtvendf
            // 
            this.txtvendf.BackColor = System.Drawing.SystemColors.Window;
            this.txtvendf.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtvendf.Location = new System.Drawing.Point(155, 12);
            this.txtvendf.Name = "txtvendf";
            this.txtvendf.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtvendf.NoDigitsAfterDecimalSymbol = 0;
            this.txtvendf.Size = new System.Drawing.Size(70, 20);
            this.txtvendf.TabIndex = 1;
            this.txtvendf.Text = "0";
            // 
            // txtvendi
            // 
            this.txtvendi.BackColor = System.Drawing.SystemColors.Window;
            this.txtvendi.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtvendi.Location = new System.Drawing.Point(79, 12);
            this.txtvendi.Name = "txtvendi";
            this.txtvendi.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtvendi.NoDigitsAfterDecimalSymbol = 0;
            this.txtvendi.Size = new System.Drawing.Size(70, 20);
            this.txtvendi.TabIndex = 0;
            this.txtvendi.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(29, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Produto:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Condição:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Grupo Final:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Grupo Inicial:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Período:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Vendedor:";
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(137, 156);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(120, 23);
            this.btnImprimir.TabIndex = 0;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click_1);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(283, 156);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(120, 23);
            this.btnSair.TabIndex = 1;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // rdbDesconto
            // 
            this.rdbDesconto.AutoSize = true;
            this.rdbDesconto.Location = new System.Drawing.Point(99, 37);
            this.rdbDesconto.Name = "rdbDesconto";
            this.rdbDesconto.Size = new System.Drawing.Size(90, 17);
            this.rdbDesconto.TabIndex = 3;
            this.rdbDesconto.Text = "Por Desconto";
            this.rdbDesconto.UseVisualStyleBackColor = true;
            // 
            // Cons_VendasVendedorProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 188);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.gbDados);
            this.Controls.Add(this.btnImprimir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cons_VendasVendedorProduto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Consulta Vendas por Vendedor / Produtos  -  Cons_VendasVendedorProdu" +
    "to";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cons_VendasVendedorProduto_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            this.gbModelo.ResumeLayout(false);
            this.gbModelo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private NumericBox.NumericBox txtvendi;
        private NumericBox.NumericBox txtsgrupof;
        private NumericBox.NumericBox txtgrupof;
        private NumericBox.NumericBox txtsgrupoi;
        private NumericBox.NumericBox txtgrupoi;
        private System.Windows.Forms.MaskedTextBox txtdataf;
        private System.Windows.Forms.MaskedTextBox txtdatai;
        private NumericBox.NumericBox txtvendf;
        private System.Windows.Forms.TextBox txtproduto;
        private System.Windows.Forms.TextBox txtcondic;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.GroupBox gbModelo;
        private System.Windows.Forms.RadioButton rbNota;
        private System.Windows.Forms.RadioButton rbItem;
        private System.Windows.Forms.RadioButton rdbDiario;
        private System.Windows.Forms.RadioButton rdbDesconto;
    }
}
