namespace BRISATEC.CONSULTAS.VENDAS
{
    partial class Cons_VendaPeriodo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cons_VendaPeriodo));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnConsulta = new System.Windows.Forms.Button();
            this.gbSoGraf = new System.Windows.Forms.GroupBox();
            this.rdbSoGrafNao = new System.Windows.Forms.RadioButton();
            this.rdbSoGrafSim = new System.Windows.Forms.RadioButton();
            this.gbGrafico = new System.Windows.Forms.GroupBox();
            this.rdbGrafNao = new System.Windows.Forms.RadioButton();
            this.rdbGrafSim = new System.Windows.Forms.RadioButton();
            this.txtSubGRupoF = new NumericBox.NumericBox();
            this.txtGrupoF = new NumericBox.NumericBox();
            this.txtSubGrupI = new NumericBox.NumericBox();
            this.txtGrupI = new NumericBox.NumericBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataf = new System.Windows.Forms.DateTimePicker();
            this.txtDatai = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.gbDados.SuspendLayout();
            this.gbSoGraf.SuspendLayout();
            this.gbGrafico.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.btnSair);
            this.gbDados.Controls.Add(this.btnConsulta);
            this.gbDados.Controls.Add(this.gbSoGraf);
            this.gbDados.Controls.Add(this.gbGrafico);
            this.gbDados.Controls.Add(this.txtSubGRupoF);
            this.gbDados.Controls.Add(this.txtGrupoF);
            this.gbDados.Controls.Add(this.txtSubGrupI);
            this.gbDados.Controls.Add(this.txtGrupI);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.txtDataf);
            this.gbDados.Controls.Add(this.txtDatai);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Location = new System.Drawing.Point(12, 11);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(776, 88);
            this.gbDados.TabIndex = 38;
            this.gbDados.TabStop = false;
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(660, 26);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(93, 35);
            this.btnSair.TabIndex = 60;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnConsulta
            // 
            this.btnConsulta.Location = new System.Drawing.Point(557, 26);
            this.btnConsulta.Name = "btnConsulta";
            this.btnConsulta.Size = new System.Drawing.Size(93, 35);
            this.btnConsulta.TabIndex = 59;
            this.btnConsulta.Text = "Consulta";
            this.btnConsulta.UseVisualStyleBackColor = true;
            this.btnConsulta.Click += new System.EventHandler(this.btnConsulta_Click);
            // 
            // gbSoGraf
            // 
            this.gbSoGraf.Controls.Add(this.rdbSoGrafNao);
            this.gbSoGraf.Controls.Add(this.rdbSoGrafSim);
            this.gbSoGraf.Location = new System.Drawing.Point(401, 10);
            this.gbSoGraf.Name = "gbSoGraf";
            this.gbSoGraf.Size = new System.Drawing.Size(125, 65);
            this.gbSoGraf.TabIndex = 58;
            this.gbSoGraf.TabStop = false;
            this.gbSoGraf.Text = "Somente Gráfico";
            // 
            // rdbSoGrafNao
            // 
            this.rdbSoGrafNao.AutoSize = true;
            this.rdbSoGrafNao.Checked = true;
            this.rdbSoGrafNao.Location = new System.Drawing.Point(7, 39);
            this.rdbSoGrafNao.Name = "rdbSoGrafNao";
            this.rdbSoGrafNao.Size = new System.Drawing.Size(45, 17);
            this.rdbSoGrafNao.TabIndex = 1;
            this.rdbSoGrafNao.TabStop = true;
            this.rdbSoGrafNao.Text = "Não";
            this.rdbSoGrafNao.UseVisualStyleBackColor = true;
            // 
            // rdbSoGrafSim
            // 
            this.rdbSoGrafSim.AutoSize = true;
            this.rdbSoGrafSim.Location = new System.Drawing.Point(7, 18);
            this.rdbSoGrafSim.Name = "rdbSoGrafSim";
            this.rdbSoGrafSim.Size = new System.Drawing.Size(42, 17);
            this.rdbSoGrafSim.TabIndex = 0;
            this.rdbSoGrafSim.Text = "Sim";
            this.rdbSoGrafSim.UseVisualStyleBackColor = true;
            // 
            // gbGrafico
            // 
            this.gbGrafico.Controls.Add(this.rdbGrafNao);
            this.gbGrafico.Controls.Add(this.rdbGrafSim);
            this.gbGrafico.Location = new System.Drawing.Point(267, 10);
            this.gbGrafico.Name = "gbGrafico";
            this.gbGrafico.Size = new System.Drawing.Size(125, 65);
            this.gbGrafico.TabIndex = 57;
            this.gbGrafico.TabStop = false;
            this.gbGrafico.Text = "Gráfico + Vendido";
            // 
            // rdbGrafNao
            // 
            this.rdbGrafNao.AutoSize = true;
            this.rdbGrafNao.Checked = true;
            this.rdbGrafNao.Location = new System.Drawing.Point(7, 39);
            this.rdbGrafNao.Name = "rdbGrafNao";
            this.rdbGrafNao.Size = new System.Drawing.Size(45, 17);
            this.rdbGrafNao.TabIndex = 1;
            this.rdbGrafNao.TabStop = true;
            this.rdbGrafNao.Text = "Não";
            this.rdbGrafNao.UseVisualStyleBackColor = true;
            // 
            // rdbGrafSim
            // 
            this.rdbGrafSim.AutoSize = true;
            this.rdbGrafSim.Location = new System.Drawing.Point(7, 18);
            this.rdbGrafSim.Name = "rdbGrafSim";
            this.rdbGrafSim.Size = new System.Drawing.Size(42, 17);
            this.rdbGrafSim.TabIndex = 0;
            this.rdbGrafSim.Text = "Sim";
            this.rdbGrafSim.UseVisualStyleBackColor = true;
            // 
            // txtSubGRupoF
            // 
            this.txtSubGRupoF.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubGRupoF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSubGRupoF.Location = new System.Drawing.Point(162, 54);
            this.txtSubGRupoF.Name = "txtSubGRupoF";
            this.txtSubGRupoF.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSubGRupoF.NoDigitsAfterDecimalSymbol = 0;
            this.txtSubGRupoF.Size = new System.Drawing.Size(72, 20);
            this.txtSubGRupoF.TabIndex = 49;
            this.txtSubGRupoF.Text = "0";
            // 
            // txtGrupoF
            // 
            this.txtGrupoF.BackColor = System.Drawing.SystemColors.Window;
            this.txtGrupoF.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtGrupoF.Location = new System.Drawing.Point(82, 55);
            this.txtGrupoF.Name = "txtGrupoF";
            this.txtGrupoF.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtGrupoF.NoDigitsAfterDecimalSymbol = 0;
            this.txtGrupoF.Size = new System.Drawing.Size(74, 20);
            this.txtGrupoF.TabIndex = 48;
            this.txtGrupoF.Text = "0";
            // 
            // txtSubGrupI
            // 
            this.txtSubGrupI.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubGrupI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSubGrupI.Location = new System.Drawing.Point(162, 34);
            this.txtSubGrupI.Name = "txtSubGrupI";
            this.txtSubGrupI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSubGrupI.NoDigitsAfterDecimalSymbol = 0;
            this.txtSubGrupI.Size = new System.Drawing.Size(72, 20);
            this.txtSubGrupI.TabIndex = 47;
            this.txtSubGrupI.Text = "0";
            // 
            // txtGrupI
            // 
            this.txtGrupI.BackColor = System.Drawing.SystemColors.Window;
            this.txtGrupI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtGrupI.Location = new System.Drawing.Point(82, 35);
            this.txtGrupI.Name = "txtGrupI";
            this.txtGrupI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtGrupI.NoDigitsAfterDecimalSymbol = 0;
            this.txtGrupI.Size = new System.Drawing.Size(74, 20);
            this.txtGrupI.TabIndex = 45;
            this.txtGrupI.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 46;
            this.label3.Text = "Grupo Final:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "Grupo Inicial:";
            // 
            // txtDataf
            // 
            this.txtDataf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDataf.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataf.Location = new System.Drawing.Point(173, 15);
            this.txtDataf.Name = "txtDataf";
            this.txtDataf.Size = new System.Drawing.Size(85, 20);
            this.txtDataf.TabIndex = 40;
            // 
            // txtDatai
            // 
            this.txtDatai.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDatai.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDatai.Location = new System.Drawing.Point(82, 15);
            this.txtDatai.Name = "txtDatai";
            this.txtDatai.Size = new System.Drawing.Size(85, 20);
            this.txtDatai.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(31, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Periodo:";
            // 
            // Cons_VendaPeriodo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 112);
            this.Controls.Add(this.gbDados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Cons_VendaPeriodo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex  -  Consulta vendas periodo  -  Cons_VendaPeriodo";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cons_VendaPeriodo_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            this.gbSoGraf.ResumeLayout(false);
            this.gbSoGraf.PerformLayout();
            this.gbGrafico.ResumeLayout(false);
            this.gbGrafico.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.DateTimePicker txtDataf;
        private System.Windows.Forms.DateTimePicker txtDatai;
        private System.Windows.Forms.Label label1;
        private NumericBox.NumericBox txtSubGRupoF;
        private NumericBox.NumericBox txtGrupoF;
        private NumericBox.NumericBox txtSubGrupI;
        private NumericBox.NumericBox txtGrupI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbSoGraf;
        private System.Windows.Forms.RadioButton rdbSoGrafNao;
        private System.Windows.Forms.RadioButton rdbSoGrafSim;
        private System.Windows.Forms.GroupBox gbGrafico;
        private System.Windows.Forms.RadioButton rdbGrafNao;
        private System.Windows.Forms.RadioButton rdbGrafSim;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnConsulta;
    }
}
