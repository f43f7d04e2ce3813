namespace BRISATEC.FATURAMENTO
{
    partial class Frm_SelectDuplBaixar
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
            this.components = new System.ComponentModel.Container();
            this.col_gvDuplicatas_dup_cod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvDuplicatas_dup_parc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvDuplicatas_dup_nota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvDuplicatas_dup_vcto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvDuplicatas_dup_valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.gvDuplicatas = new System.Windows.Forms.DataGridView();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.lbl_txtParticip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // txtParticip
            this.txtParticip.Location = new System.Drawing.Point(118, 8);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(300, 20);
            this.txtParticip.TabIndex = 0;
            this.txtParticip.ReadOnly = true;
            // gvDuplicatas
            this.gvDuplicatas.Location = new System.Drawing.Point(8, 36);
            this.gvDuplicatas.Name = "gvDuplicatas";
            this.gvDuplicatas.Size = new System.Drawing.Size(984, 180);
            this.gvDuplicatas.TabIndex = 1;
            this.gvDuplicatas.AllowUserToAddRows = false;
            this.gvDuplicatas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDuplicatas.ReadOnly = true;
            this.gvDuplicatas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvDuplicatas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_gvDuplicatas_dup_cod, this.col_gvDuplicatas_dup_parc, this.col_gvDuplicatas_dup_nota, this.col_gvDuplicatas_dup_vcto, this.col_gvDuplicatas_dup_valor });
            this.col_gvDuplicatas_dup_cod.DataPropertyName = "dup_cod";
            this.col_gvDuplicatas_dup_cod.HeaderText = "Título";
            this.col_gvDuplicatas_dup_cod.Name = "col_gvDuplicatas_dup_cod";
            this.col_gvDuplicatas_dup_cod.Width = 90;
            this.col_gvDuplicatas_dup_parc.DataPropertyName = "dup_parc";
            this.col_gvDuplicatas_dup_parc.HeaderText = "Parcela";
            this.col_gvDuplicatas_dup_parc.Name = "col_gvDuplicatas_dup_parc";
            this.col_gvDuplicatas_dup_parc.Width = 60;
            this.col_gvDuplicatas_dup_nota.DataPropertyName = "dup_nota";
            this.col_gvDuplicatas_dup_nota.HeaderText = "Nota";
            this.col_gvDuplicatas_dup_nota.Name = "col_gvDuplicatas_dup_nota";
            this.col_gvDuplicatas_dup_nota.Width = 80;
            this.col_gvDuplicatas_dup_vcto.DataPropertyName = "dup_vcto";
            this.col_gvDuplicatas_dup_vcto.HeaderText = "Vencimento";
            this.col_gvDuplicatas_dup_vcto.Name = "col_gvDuplicatas_dup_vcto";
            this.col_gvDuplicatas_dup_vcto.Width = 90;
            this.col_gvDuplicatas_dup_valor.DataPropertyName = "dup_valor";
            this.col_gvDuplicatas_dup_valor.HeaderText = "Valor";
            this.col_gvDuplicatas_dup_valor.Name = "col_gvDuplicatas_dup_valor";
            this.col_gvDuplicatas_dup_valor.Width = 90;
            // btnConfirma
            this.btnConfirma.Location = new System.Drawing.Point(8, 228);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(100, 28);
            this.btnConfirma.TabIndex = 2;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // btnAbandona
            this.btnAbandona.Location = new System.Drawing.Point(120, 228);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 28);
            this.btnAbandona.TabIndex = 3;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            this.lbl_txtParticip.AutoSize = true;
            this.lbl_txtParticip.Location = new System.Drawing.Point(8, 11);
            this.lbl_txtParticip.Name = "lbl_txtParticip";
            this.lbl_txtParticip.Text = "Particip";
            this.Controls.Add(this.txtParticip);
            this.Controls.Add(this.lbl_txtParticip);
            this.Controls.Add(this.gvDuplicatas);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnAbandona);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 264);
            this.Name = "Frm_SelectDuplBaixar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Títulos a Baixar";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtParticip;
        private System.Windows.Forms.DataGridView gvDuplicatas;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Label lbl_txtParticip;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvDuplicatas_dup_cod;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvDuplicatas_dup_parc;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvDuplicatas_dup_nota;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvDuplicatas_dup_vcto;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvDuplicatas_dup_valor;
    }
}
