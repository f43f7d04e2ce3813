namespace BRISATEC.CADASTROS
{
    partial class Cad_Centrodecustos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cad_Centrodecustos));
            this.gbDados = new System.Windows.Forms.GroupBox();
            this.cbDRE = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtnome = new System.Windows.Forms.TextBox();
            this.txtcodigo = new NumericBox.NumericBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gvCcustos = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnManutencao = new System.Windows.Forms.Button();
            this.btnExclusao = new System.Windows.Forms.Button();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.cmbDespesa = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gbDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCcustos)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDados
            // 
            this.gbDados.Controls.Add(this.cmbDespesa);
            this.gbDados.Controls.Add(this.label4);
            this.gbDados.Controls.Add(this.cbDRE);
            this.gbDados.Controls.Add(this.label3);
            this.gbDados.Controls.Add(this.txtnome);
            this.gbDados.Controls.Add(this.txtcodigo);
            this.gbDados.Controls.Add(this.label2);
            this.gbDados.Controls.Add(this.label1);
            this.gbDados.Controls.Add(this.gvCcustos);
            this.gbDados.Enabled = false;
            this.gbDados.Location = new System.Drawing.Point(12, 12);
            this.gbDados.Name = "gbDados";
            this.gbDados.Size = new System.Drawing.Size(554, 402);
            this.gbDados.TabIndex = 0;
            this.gbDados.TabStop = false;
            this.gbDados.Text = "Centro de Custos";
            // 
            // cbDRE
            // 
            this.cbDRE.DisplayMember = "d_nome";
            this.cbDRE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDRE.FormattingEnabled = true;
            this.cbDRE.Location = new System.Drawing.Point(81, 352);
            this.cbDRE.Name = "cbDRE";
            this.cbDRE.Size = new System.Drawing.Size(380, 21);
            this.cbDRE.TabIndex = 6;
            this.cbDRE.ValueMember = "d_id";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 355);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "DRE:";
            // 
            // txtnome
            // 
            this.txtnome.Location = new System.Drawing.Point(81, 332);
            this.txtnome.Name = "txtnome";
            this.txtnome.Size = new System.Drawing.Size(380, 20);
            this.txtnome.TabIndex = 4;
            // 
            // txtcodigo
            // 
            this.txtcodigo.BackColor = System.Drawing.SystemColors.Window;
            this.txtcodigo.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtcodigo.Location = new System.Drawing.Point(81, 312);
            this.txtcodigo.Name = "txtcodigo";
            this.txtcodigo.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtcodigo.NoDigitsAfterDecimalSymbol = 0;
            this.txtcodigo.Size = new System.Drawing.Size(60, 20);
            this.txtcodigo.TabIndex = 3;
            this.txtcodigo.Text = "0";
            this.txtcodigo.Leave += new System.EventHandler(this.txtcodigo_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 335);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Descrição:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 315);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Código:";
            // 
            // gvCcustos
            // 
            this.gvCcustos.AllowUserToAddRows = false;
            this.gvCcustos.AllowUserToDeleteRows = false;
            this.gvCcustos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCcustos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.gvCcustos.Location = new System.Drawing.Point(13, 23);
            this.gvCcustos.Name = "gvCcustos";
            this.gvCcustos.Size = new System.Drawing.Size(535, 278);
            this.gvCcustos.TabIndex = 0;
            this.gvCcustos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvCcustos_CellDoubleClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "c_id";
            this.Column1.HeaderText = "Codigo";
            this.Column1.Name = "Column1";
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "c_nome";
            this.Column2.HeaderText = "Descrição";
            this.Column2.Name = "Column2";
            this.Column2.Width = 250;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "c_demonome";
            this.Column3.HeaderText = "DRE";
            this.Column3.Name = "Column3";
            this.Column3.Width = 170;
            // 
            // btnManutencao
            // 
            this.btnManutencao.Location = new System.Drawing.Point(46, 420);
            this.btnManutencao.Name = "btnManutencao";
            this.btnManutencao.Size = new System.Drawing.Size(75, 23);
            this.btnManutencao.TabIndex = 1;
            this.btnManutencao.Text = "Manutenção";
            this.btnManutencao.UseVisualStyleBackColor = true;
            this.btnManutencao.Click += new System.EventHandler(this.btnManutencao_Click);
            // 
            // btnExclusao
            // 
            this.btnExclusao.Location = new System.Drawing.Point(127, 420);
            this.btnExclusao.Name = "btnExclusao";
            this.btnExclusao.Size = new System.Drawing.Size(75, 23);
            this.btnExclusao.TabIndex = 2;
            this.btnExclusao.Text = "Exclusão";
            this.btnExclusao.UseVisualStyleBackColor = true;
            this.btnExclusao.Click += new System.EventHandler(this.btnExclusao_Click);
            // 
            // btnConfirma
            // 
            this.btnConfirma.Enabled = false;
            this.btnConfirma.Location = new System.Drawing.Point(208, 420);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(75, 23);
            this.btnConfirma.TabIndex = 3;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // btnAbandona
            // 
            this.btnAbandona.Enabled = false;
            this.btnAbandona.Location = new System.Drawing.Point(289, 420);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(75, 23);
            this.btnAbandona.TabIndex = 4;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(370, 420);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 23);
            this.btnSair.TabIndex = 5;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // cmbDespesa
            // 
            this.cmbDespesa.DisplayMember = "descricao";
            this.cmbDespesa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDespesa.FormattingEnabled = true;
            this.cmbDespesa.Location = new System.Drawing.Point(81, 373);
            this.cmbDespesa.Name = "cmbDespesa";
            this.cmbDespesa.Size = new System.Drawing.Size(116, 21);
            this.cmbDespesa.TabIndex = 8;
            this.cmbDespesa.ValueMember = "codigo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 376);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Despesa:";
            // 
            // Cad_Centrodecustos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 451);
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
            this.Name = "Cad_Centrodecustos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Cadastro dos Centros de Custos - Cad_Centrodecustos";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cad_Centrodecustos_KeyDown);
            this.gbDados.ResumeLayout(false);
            this.gbDados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCcustos)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbDados;
        private System.Windows.Forms.DataGridView gvCcustos;
        private System.Windows.Forms.TextBox txtnome;
        private NumericBox.NumericBox txtcodigo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnManutencao;
        private System.Windows.Forms.Button btnExclusao;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbDRE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.ComboBox cmbDespesa;
        private System.Windows.Forms.Label label4;
    }
}
