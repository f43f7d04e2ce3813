namespace BRISATEC.FATURAMENTO
{
    partial class Frm_NotaRef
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
            this.col_gvNotas_nf_nota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_moddoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_clnome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_totnota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_gvNotas_nf_chavenf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.cmbModelo = new System.Windows.Forms.ComboBox();
            this.chkEmpresa = new System.Windows.Forms.CheckBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.gvNotas = new System.Windows.Forms.DataGridView();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.btnAbandona = new System.Windows.Forms.Button();
            this.lbl_txtParticip = new System.Windows.Forms.Label();
            this.lbl_txtDataI = new System.Windows.Forms.Label();
            this.lbl_txtDataF = new System.Windows.Forms.Label();
            this.lbl_cmbModelo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // txtParticip
            this.txtParticip.Location = new System.Drawing.Point(118, 8);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(150, 20);
            this.txtParticip.TabIndex = 0;
            // txtDataI
            this.txtDataI.Location = new System.Drawing.Point(390, 8);
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(90, 20);
            this.txtDataI.TabIndex = 1;
            this.txtDataI.Mask = "00/00/0000";
            // txtDataF
            this.txtDataF.Location = new System.Drawing.Point(602, 8);
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(90, 20);
            this.txtDataF.TabIndex = 2;
            this.txtDataF.Mask = "00/00/0000";
            // cmbModelo
            this.cmbModelo.Location = new System.Drawing.Point(814, 8);
            this.cmbModelo.Name = "cmbModelo";
            this.cmbModelo.Size = new System.Drawing.Size(150, 21);
            this.cmbModelo.TabIndex = 3;
            this.cmbModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // chkEmpresa
            this.chkEmpresa.Location = new System.Drawing.Point(8, 37);
            this.chkEmpresa.Name = "chkEmpresa";
            this.chkEmpresa.Size = new System.Drawing.Size(150, 20);
            this.chkEmpresa.TabIndex = 4;
            this.chkEmpresa.Text = "Emitidas pela empresa";
            this.chkEmpresa.AutoSize = true;
            this.chkEmpresa.UseVisualStyleBackColor = true;
            // btnPesquisar
            this.btnPesquisar.Location = new System.Drawing.Point(8, 257);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(100, 28);
            this.btnPesquisar.TabIndex = 5;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // gvNotas
            this.gvNotas.Location = new System.Drawing.Point(8, 65);
            this.gvNotas.Name = "gvNotas";
            this.gvNotas.Size = new System.Drawing.Size(984, 180);
            this.gvNotas.TabIndex = 6;
            this.gvNotas.AllowUserToAddRows = false;
            this.gvNotas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvNotas.ReadOnly = true;
            this.gvNotas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvNotas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.col_gvNotas_nf_nota, this.col_gvNotas_nf_serie, this.col_gvNotas_nf_moddoc, this.col_gvNotas_nf_data, this.col_gvNotas_nf_clnome, this.col_gvNotas_nf_totnota, this.col_gvNotas_nf_chavenf });
            this.col_gvNotas_nf_nota.DataPropertyName = "nf_nota";
            this.col_gvNotas_nf_nota.HeaderText = "Nota";
            this.col_gvNotas_nf_nota.Name = "col_gvNotas_nf_nota";
            this.col_gvNotas_nf_nota.Width = 80;
            this.col_gvNotas_nf_serie.DataPropertyName = "nf_serie";
            this.col_gvNotas_nf_serie.HeaderText = "Série";
            this.col_gvNotas_nf_serie.Name = "col_gvNotas_nf_serie";
            this.col_gvNotas_nf_serie.Width = 50;
            this.col_gvNotas_nf_moddoc.DataPropertyName = "nf_moddoc";
            this.col_gvNotas_nf_moddoc.HeaderText = "Modelo";
            this.col_gvNotas_nf_moddoc.Name = "col_gvNotas_nf_moddoc";
            this.col_gvNotas_nf_moddoc.Width = 50;
            this.col_gvNotas_nf_data.DataPropertyName = "nf_data";
            this.col_gvNotas_nf_data.HeaderText = "Data";
            this.col_gvNotas_nf_data.Name = "col_gvNotas_nf_data";
            this.col_gvNotas_nf_data.Width = 90;
            this.col_gvNotas_nf_clnome.DataPropertyName = "nf_clnome";
            this.col_gvNotas_nf_clnome.HeaderText = "Participante";
            this.col_gvNotas_nf_clnome.Name = "col_gvNotas_nf_clnome";
            this.col_gvNotas_nf_clnome.Width = 250;
            this.col_gvNotas_nf_totnota.DataPropertyName = "nf_totnota";
            this.col_gvNotas_nf_totnota.HeaderText = "Total";
            this.col_gvNotas_nf_totnota.Name = "col_gvNotas_nf_totnota";
            this.col_gvNotas_nf_totnota.Width = 90;
            this.col_gvNotas_nf_chavenf.DataPropertyName = "nf_chavenf";
            this.col_gvNotas_nf_chavenf.HeaderText = "Chave";
            this.col_gvNotas_nf_chavenf.Name = "col_gvNotas_nf_chavenf";
            this.col_gvNotas_nf_chavenf.Width = 300;
            // btnConfirma
            this.btnConfirma.Location = new System.Drawing.Point(120, 257);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(100, 28);
            this.btnConfirma.TabIndex = 7;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // btnAbandona
            this.btnAbandona.Location = new System.Drawing.Point(232, 257);
            this.btnAbandona.Name = "btnAbandona";
            this.btnAbandona.Size = new System.Drawing.Size(100, 28);
            this.btnAbandona.TabIndex = 8;
            this.btnAbandona.Text = "Abandona";
            this.btnAbandona.UseVisualStyleBackColor = true;
            this.btnAbandona.Click += new System.EventHandler(this.btnAbandona_Click);
            this.lbl_txtParticip.AutoSize = true;
            this.lbl_txtParticip.Location = new System.Drawing.Point(8, 11);
            this.lbl_txtParticip.Name = "lbl_txtParticip";
            this.lbl_txtParticip.Text = "Particip";
            this.lbl_txtDataI.AutoSize = true;
            this.lbl_txtDataI.Location = new System.Drawing.Point(280, 11);
            this.lbl_txtDataI.Name = "lbl_txtDataI";
            this.lbl_txtDataI.Text = "Data inicial";
            this.lbl_txtDataF.AutoSize = true;
            this.lbl_txtDataF.Location = new System.Drawing.Point(492, 11);
            this.lbl_txtDataF.Name = "lbl_txtDataF";
            this.lbl_txtDataF.Text = "Data final";
            this.lbl_cmbModelo.AutoSize = true;
            this.lbl_cmbModelo.Location = new System.Drawing.Point(704, 11);
            this.lbl_cmbModelo.Name = "lbl_cmbModelo";
            this.lbl_cmbModelo.Text = "Modelo";
            this.Controls.Add(this.txtParticip);
            this.Controls.Add(this.lbl_txtParticip);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.lbl_txtDataI);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.lbl_txtDataF);
            this.Controls.Add(this.cmbModelo);
            this.Controls.Add(this.lbl_cmbModelo);
            this.Controls.Add(this.chkEmpresa);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.gvNotas);
            this.Controls.Add(this.btnConfirma);
            this.Controls.Add(this.btnAbandona);
            // form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 293);
            this.Name = "Frm_NotaRef";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notas Referenciadas";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtParticip;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.ComboBox cmbModelo;
        private System.Windows.Forms.CheckBox chkEmpresa;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.DataGridView gvNotas;
        private System.Windows.Forms.Button btnConfirma;
        private System.Windows.Forms.Button btnAbandona;
        private System.Windows.Forms.Label lbl_txtParticip;
        private System.Windows.Forms.Label lbl_txtDataI;
        private System.Windows.Forms.Label lbl_txtDataF;
        private System.Windows.Forms.Label lbl_cmbModelo;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_nota;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_serie;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_moddoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_clnome;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_totnota;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_gvNotas_nf_chavenf;
    }
}
