namespace BRISATEC.CONSULTAS.COMPRAS
{
    partial class Cons_ComprasPeriodo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cons_ComprasPeriodo));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.gbModelo = new System.Windows.Forms.GroupBox();
            this.rdbAnalitico = new System.Windows.Forms.RadioButton();
            this.rdbTotais = new System.Windows.Forms.RadioButton();
            this.gbValor = new System.Windows.Forms.GroupBox();
            this.rdbUltEntrada = new System.Windows.Forms.RadioButton();
            this.rdbMedio = new System.Windows.Forms.RadioButton();
            this.txtSubGRupoF = new NumericBox.NumericBox();
            this.txtGrupoF = new NumericBox.NumericBox();
            this.txtSubGrupI = new NumericBox.NumericBox();
            this.txtGrupI = new NumericBox.NumericBox();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConsulta = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.gbDados.SuspendLayout();
            this.gbModelo.SuspendLayout();
            this.gbValor.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.gbModelo);
            this.gbDados.Controls.Add(this.gbValor);
            this.gbDados.Controls.Add(this.txtSubGRupoF);
            this.gbDados.Controls.Add(this.txtGrupoF);
            this.gbDados.Controls.Add(this.txtSubGrupI);
            this.gbDados.Controls.Add(this.txtGrupI);
            this.gbDados.Controls.Add(this.txtDataF);
            this.gbDados.Controls.Add(this.txtDataI);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Location = new System.Drawing.Point(12, 10);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(502, 98);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            this.gbDados.Text = " ";
            // 
            // gbModelo
            // 
            this.gbModelo.Controls.Add(this.rdbAnalitico);
            this.gbModelo.Controls.Add(this.rdbTotais);
            this.gbModelo.Location = new System.Drawing.Point(369, 14);
            this.gbModelo.Name = "gbModelo";
            this.gbModelo.Size = new System.Drawing.Size(125, 65);
            this.gbModelo.TabIndex = 56;
            this.gbModelo.TabStop = false;
            this.gbModelo.Text = "Modelo";
            // 
            // rdbAnalitico
            // 
            this.rdbAnalitico.AutoSize = true;
            this.rdbAnalitico.Location = new System.Drawing.Point(11, 38);
            this.rdbAnalitico.Name = "rdbAnalitico";
            this.rdbAnalitico.Size = new System.Drawing.Size(65, 17);
            this.rdbAnalitico.TabIndex = 1;
            this.rdbAnalitico.Text = "Analitico";
            this.rdbAnalitico.UseVisualStyleBackColor = true;
            // 
            // rdbTotais
            // 
            this.rdbTotais.AutoSize = true;
            this.rdbTotais.Checked = true;
            this.rdbTotais.Location = new System.Drawing.Point(11, 17);
            this.rdbTotais.Name = "rdbTotais";
            this.rdbTotais.Size = new System.Drawing.Size(54, 17);
            this.rdbTotais.TabIndex = 0;
            this.rdbTotais.TabStop = true;
            this.rdbTotais.Text = "Totais";
            this.rdbTotais.UseVisualStyleBackColor = true;
            // 
            // gbValor
            // 
            this.gbValor.Controls.Add(this.rdbUltEntrada);
            this.gbValor.Controls.Add(this.rdbMedio);
            this.gbValor.Location = new System.Drawing.Point(238, 14);
            this.gbValor.Name = "gbValor";
            this.gbValor.Size = new System.Drawing.Size(125, 65);
            this.gbValor.TabIndex = 55;
            this.gbValor.TabStop = false;
            this.gbValor.Text = "Tipo Valor";
            // 
            // rdbUltEntrada
            // 
            this.rdbUltEntrada.AutoSize = true;
            this.rdbUltEntrada.Location = new System.Drawing.Point(7, 38);
            this.rdbUltEntrada.Name = "rdbUltEntrada";
            this.rdbUltEntrada.Size = new System.Drawing.Size(94, 17);
            this.rdbUltEntrada.TabIndex = 1;
            this.rdbUltEntrada.Text = "Ultima Entrada";
            this.rdbUltEntrada.UseVisualStyleBackColor = true;
            // 
            // rdbMedio
            // 
            this.rdbMedio.AutoSize = true;
            this.rdbMedio.Checked = true;
            this.rdbMedio.Location = new System.Drawing.Point(7, 17);
            this.rdbMedio.Name = "rdbMedio";
            this.rdbMedio.Size = new System.Drawing.Size(84, 17);
            this.rdbMedio.TabIndex = 0;
            this.rdbMedio.TabStop = true;
            this.rdbMedio.Text = "Custo Medio";
            this.rdbMedio.UseVisualStyleBackColor = true;
            // 
            // txtSubGRupoF
            // 
            this.txtSubGRupoF.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubGRupoF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSubGRupoF.Location = new System.Drawing.Point(160, 59);
            this.txtSubGRupoF.Name = "txtSubGRupoF";
            this.txtSubGRupoF.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSubGRupoF.NoDigitsAfterDecimalSymbol = 0;
            this.txtSubGRupoF.Size = new System.Drawing.Size(72, 20);
            this.txtSubGRupoF.TabIndex = 52;
            this.txtSubGRupoF.Text = "0";
            // 
            // txtGrupoF
            // 
            this.txtGrupoF.BackColor = System.Drawing.SystemColors.Window;
            this.txtGrupoF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtGrupoF.Location = new System.Drawing.Point(81, 60);
            this.txtGrupoF.Name = "txtGrupoF";
            this.txtGrupoF.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtGrupoF.NoDigitsAfterDecimalSymbol = 0;
            this.txtGrupoF.Size = new System.Drawing.Size(74, 20);
            this.txtGrupoF.TabIndex = 51;
            this.txtGrupoF.Text = "0";
            // 
            // txtSubGrupI
            // 
            this.txtSubGrupI.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubGrupI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSubGrupI.Location = new System.Drawing.Point(160, 39);
            this.txtSubGrupI.Name = "txtSubGrupI";
            this.txtSubGrupI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSubGrupI.NoDigitsAfterDecimalSymbol = 0;
            this.txtSubGrupI.Size = new System.Drawing.Size(72, 20);
            this.txtSubGrupI.TabIndex = 50;
            this.txtSubGrupI.Text = "0";
            // 
            // txtGrupI
            // 
            this.txtGrupI.BackColor = System.Drawing.SystemColors.Window;
            this.txtGrupI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtGrupI.Location = new System.Drawing.Point(81, 40);
            this.txtGrupI.Name = "txtGrupI";
            this.txtGrupI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtGrupI.NoDigitsAfterDecimalSymbol = 0;
            this.txtGrupI.Size = new System.Drawing.Size(74, 20);
            this.txtGrupI.TabIndex = 48;
            this.txtGrupI.Text = "0";
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(160, 19);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(72, 20);
            this.txtDataF.TabIndex = 46;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(81, 20);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(74, 20);
            this.txtDataI.TabIndex = 44;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "Grupo Final:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Grupo Inicial:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Periodo:";
            // 
            // btnConsulta
            // 
            this.btnConsulta.Location = new System.Drawing.Point(145, 114);
            this.btnConsulta.Name = "btnConsulta";
            this.btnConsulta.Size = new System.Drawing.Size(100, 23);
            this.btnConsulta.TabIndex = 1;
            this.btnConsulta.Text = "Consulta";
            this.btnConsulta.UseVisualStyleBackColor = true;
            this.btnConsulta.Click += new System.EventHandler(this.btnConsulta_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(263, 114);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(100, 23);
            this.btnSair.TabIndex = 2;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // Cons_ComprasPeriodo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 149);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnConsulta);
            this.Controls.Add(this.gbDados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Cons_ComprasPeriodo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Consulta compras periodo  -  Cons_ComprasPeriodo";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cons_ComprasPeriodo_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            this.gbModelo.ResumeLayout(false);
            this.gbModelo.PerformLayout();
            this.gbValor.ResumeLayout(false);
            this.gbValor.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbDados;
        private NumericBox.NumericBox txtSubGRupoF;
        private NumericBox.NumericBox txtGrupoF;
        private NumericBox.NumericBox txtSubGrupI;
        private NumericBox.NumericBox txtGrupI;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbValor;
        private System.Windows.Forms.RadioButton rdbUltEntrada;
        private System.Windows.Forms.RadioButton rdbMedio;
        private System.Windows.Forms.GroupBox gbModelo;
        private System.Windows.Forms.RadioButton rdbAnalitico;
        private System.Windows.Forms.RadioButton rdbTotais;
        private System.Windows.Forms.Button btnConsulta;
        private System.Windows.Forms.Button btnSair;
    }
}
