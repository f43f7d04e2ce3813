namespace BRISATEC.POSTO
{
    partial class Cad_Tanques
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_Tanques));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.txtFechamento = new NumericBox.NumericBox();
            this.txtGanhos = new NumericBox.NumericBox();
            this.txtPerdas = new NumericBox.NumericBox();
            this.txtEscrit = new NumericBox.NumericBox();
            this.txtSaidas = new NumericBox.NumericBox();
            this.txtDisponivel = new NumericBox.NumericBox();
            this.txtEntradas = new NumericBox.NumericBox();
            this.txtAbertura = new NumericBox.NumericBox();
            this.txtData = new System.Windows.Forms.MaskedTextBox();
            this.btnPesquisa = new System.Windows.Forms.PictureBox();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.txtestcod = new System.Windows.Forms.TextBox();
            this.txtTanque = new NumericBox.NumericBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnManutencao = new System.Windows.Forms.Button();
            this.btnExclusao = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.gbDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesquisa)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.txtFechamento);
            this.gbDados.Controls.Add(this.txtGanhos);
            this.gbDados.Controls.Add(this.txtPerdas);
            this.gbDados.Controls.Add(this.txtEscrit);
            this.gbDados.Controls.Add(this.txtSaidas);
            this.gbDados.Controls.Add(this.txtDisponivel);
            this.gbDados.Controls.Add(this.txtEntradas);
            this.gbDados.Controls.Add(this.txtAbertura);
            this.gbDados.Controls.Add(this.txtData);
            this.gbDados.Controls.Add(this.btnPesquisa);
            this.gbDados.Controls.Add(this.txtDescricao);
            this.gbDados.Controls.Add(this.txtestcod);
            this.gbDados.Controls.Add(this.txtTanque);
            this.gbDados.Controls.Add(this.label9);
            this.gbDados.Controls.Add(this.label10);
            this.gbDados.Controls.Add(this.label11);
            this.gbDados.Controls.Add(this.label5);
            this.gbDados.Controls.Add(this.label6);
            this.gbDados.Controls.Add(this.label7);
            this.gbDados.Controls.Add(this.label8);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Enabled = false;
            this.gbDados.Location = new System.Drawing.Point(11, 11);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(688, 174);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            // 
            // txtFechamento
            // 
            this.txtFechamento.BackColor = System.Drawing.SystemColors.Window;
            this.txtFechamento.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtFechamento.Enabled = false;
            this.txtFechamento.Location = new System.Drawing.Point(396, 136);
            this.txtFechamento.Name = "txtFechamento";
            this.txtFechamento.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtFechamento.NoDigitsAfterDecimalSymbol = 3;
            this.txtFechamento.Size = new System.Drawing.Size(105, 20);
            this.txtFechamento.TabIndex = 108;
            this.txtFechamento.Text = "0,000";
            // 
            // txtGanhos
            // 
            this.txtGanhos.BackColor = System.Drawing.SystemColors.Window;
            this.txtGanhos.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtGanhos.Location = new System.Drawing.Point(396, 116);
            this.txtGanhos.Name = "txtGanhos";
            this.txtGanhos.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtGanhos.NoDigitsAfterDecimalSymbol = 3;
            this.txtGanhos.Size = new System.Drawing.Size(105, 20);
            this.txtGanhos.TabIndex = 107;
            this.txtGanhos.Text = "0,000";
            this.txtGanhos.Leave += new System.EventHandler(this.txtAbertura_Leave);
            // 
            // txtPerdas
            // 
            this.txtPerdas.BackColor = System.Drawing.SystemColors.Window;
            this.txtPerdas.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPerdas.Location = new System.Drawing.Point(396, 96);
            this.txtPerdas.Name = "txtPerdas";
            this.txtPerdas.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPerdas.NoDigitsAfterDecimalSymbol = 3;
            this.txtPerdas.Size = new System.Drawing.Size(105, 20);
            this.txtPerdas.TabIndex = 106;
            this.txtPerdas.Text = "0,000";
            this.txtPerdas.Leave += new System.EventHandler(this.txtAbertura_Leave);
            // 
            // txtEscrit
            // 
            this.txtEscrit.BackColor = System.Drawing.SystemColors.Window;
            this.txtEscrit.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtEscrit.Enabled = false;
            this.txtEscrit.Location = new System.Drawing.Point(396, 76);
            this.txtEscrit.Name = "txtEscrit";
            this.txtEscrit.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtEscrit.NoDigitsAfterDecimalSymbol = 3;
            this.txtEscrit.Size = new System.Drawing.Size(105, 20);
            this.txtEscrit.TabIndex = 105;
            this.txtEscrit.Text = "0,000";
            // 
            // txtSaidas
            // 
            this.txtSaidas.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaidas.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaidas.Location = new System.Drawing.Point(127, 136);
            this.txtSaidas.Name = "txtSaidas";
            this.txtSaidas.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSaidas.NoDigitsAfterDecimalSymbol = 3;
            this.txtSaidas.Size = new System.Drawing.Size(105, 20);
            this.txtSaidas.TabIndex = 104;
            this.txtSaidas.Text = "0,000";
            this.txtSaidas.Leave += new System.EventHandler(this.txtAbertura_Leave);
            // 
            // txtDisponivel
            // 
            this.txtDisponivel.BackColor = System.Drawing.SystemColors.Window;
            this.txtDisponivel.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDisponivel.Enabled = false;
            this.txtDisponivel.Location = new System.Drawing.Point(127, 116);
            this.txtDisponivel.Name = "txtDisponivel";
            this.txtDisponivel.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDisponivel.NoDigitsAfterDecimalSymbol = 3;
            this.txtDisponivel.Size = new System.Drawing.Size(105, 20);
            this.txtDisponivel.TabIndex = 103;
            this.txtDisponivel.Text = "0,000";
            // 
            // txtEntradas
            // 
            this.txtEntradas.BackColor = System.Drawing.SystemColors.Window;
            this.txtEntradas.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtEntradas.Location = new System.Drawing.Point(127, 96);
            this.txtEntradas.Name = "txtEntradas";
            this.txtEntradas.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtEntradas.NoDigitsAfterDecimalSymbol = 3;
            this.txtEntradas.Size = new System.Drawing.Size(105, 20);
            this.txtEntradas.TabIndex = 102;
            this.txtEntradas.Text = "0,000";
            this.txtEntradas.Leave += new System.EventHandler(this.txtAbertura_Leave);
            // 
            // txtAbertura
            // 
            this.txtAbertura.BackColor = System.Drawing.SystemColors.Window;
            this.txtAbertura.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAbertura.Location = new System.Drawing.Point(127, 76);
            this.txtAbertura.Name = "txtAbertura";
            this.txtAbertura.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAbertura.NoDigitsAfterDecimalSymbol = 3;
            this.txtAbertura.Size = new System.Drawing.Size(105, 20);
            this.txtAbertura.TabIndex = 101;
            this.txtAbertura.Text = "0,000";
            this.txtAbertura.Leave += new System.EventHandler(this.txtAbertura_Leave);
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(127, 56);
            this.txtData.Mask = "00/00/0000";
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(74, 20);
            this.txtData.TabIndex = 100;
            this.txtData.ValidatingType = typeof(System.DateTime);
            this.txtData.Leave += new System.EventHandler(this.txtData_Leave);
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesquisa.Location = new System.Drawing.Point(212, 36);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(20, 20);
            this.btnPesquisa.TabIndex = 99;
            this.btnPesquisa.TabStop = false;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // txtDescricao
            // 
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricao.Location = new System.Drawing.Point(239, 36);
            this.txtDescricao.MaxLength = 60;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.txtDescricao.Size = new System.Drawing.Size(438, 20);
            this.txtDescricao.TabIndex = 98;
            // 
            // txtestcod
            // 
            this.txtestcod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtestcod.Location = new System.Drawing.Point(127, 36);
            this.txtestcod.MaxLength = 20;
            this.txtestcod.Name = "txtestcod";
            this.txtestcod.Size = new System.Drawing.Size(79, 20);
            this.txtestcod.TabIndex = 97;
            this.txtestcod.Leave += new System.EventHandler(this.txtestcod_Leave);
            // 
            // txtTanque
            // 
            this.txtTanque.BackColor = System.Drawing.SystemColors.Window;
            this.txtTanque.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTanque.Location = new System.Drawing.Point(127, 16);
            this.txtTanque.Name = "txtTanque";
            this.txtTanque.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTanque.NoDigitsAfterDecimalSymbol = 0;
            this.txtTanque.Size = new System.Drawing.Size(52, 20);
            this.txtTanque.TabIndex = 12;
            this.txtTanque.Text = "0";
            this.txtTanque.Leave += new System.EventHandler(this.txtTanque_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(294, 140);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Fechamento Fisico:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(346, 120);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Ganhos:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(350, 100);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Perdas:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(267, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(126, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Estoque de Escrituração:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(82, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Saidas:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(65, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Disponivel:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(72, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Entradas:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Estoque de abertura:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(91, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Data:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(77, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Produto:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(77, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tanque:";
            // 
            // btnManutencao
            // 
            this.btnManutencao.Location = new System.Drawing.Point(82, 191);
            this.btnManutencao.Name = "btnManutencao";
            this.btnManutencao.Size = new System.Drawing.Size(100, 23);
            this.btnManutencao.TabIndex = 1;
            this.btnManutencao.Text = "Manutenção";
            this.btnManutencao.UseVisualStyleBackColor = true;
            this.btnManutencao.Click += new System.EventHandler(this.btnManutencao_Click);
            // 
            // btnExclusao
            // 
            this.btnExclusao.Location = new System.Drawing.Point(192, 191);
            this.btnExclusao.Name = "btnExclusao";
            this.btnExclusao.Size = new System.Drawing.Size(100, 23);
            this.btnExclusao.TabIndex = 2;
            this.btnExclusao.Text = "Exclusão";
            this.btnExclusao.UseVisualStyleBackColor = true;
            this.btnExclusao.Click += new System.EventHandler(this.btnExclusao_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Location = new System.Drawing.Point(412, 191);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 23);
            this.btnAbandona.TabIndex = 4;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(302, 191);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(100, 23);
            this.btnConfirma.TabIndex = 3;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(522, 191);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(100, 23);
            this.btnSair.TabIndex = 5;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.button5_Click);
            // 
            // Cad_Tanques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 224);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnAbandona);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnExclusao);
            this.Controls.Add(this.btnManutencao);
            this.Controls.Add(this.gbDados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Cad_Tanques";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastro de Tanque Combustível - Cad_Tanques";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_Tanques_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesquisa)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private NumericBox.NumericBox txtTanque;
        private System.Windows.Forms.PictureBox btnPesquisa;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.TextBox txtestcod;
        private System.Windows.Forms.MaskedTextBox txtData;
        private NumericBox.NumericBox txtSaidas;
        private NumericBox.NumericBox txtDisponivel;
        private NumericBox.NumericBox txtEntradas;
        private NumericBox.NumericBox txtAbertura;
        private NumericBox.NumericBox txtFechamento;
        private NumericBox.NumericBox txtGanhos;
        private NumericBox.NumericBox txtPerdas;
        private NumericBox.NumericBox txtEscrit;
        private System.Windows.Forms.Button btnManutencao;
        private System.Windows.Forms.Button btnExclusao;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnSair;
    }
}
