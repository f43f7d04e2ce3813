namespace BRISATEC.SINCRONIZACOES
{
    partial class Frm_SincronizaEntrega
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SincronizaEntrega));
            this.txtDataF = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataI = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPesquisa = new System.Windows.Forms.Button();
            this.gvSincroniza = new System.Windows.Forms.DataGridView();
            this.data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEntrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.motivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tentativa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.obs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Recebedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipoReceb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipodoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Docum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.img = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvSincroniza)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDataF
            // 
            this.txtDataF.Location = new System.Drawing.Point(224, 12);
            this.txtDataF.Mask = "00/00/0000";
            this.txtDataF.Name = "txtDataF";
            this.txtDataF.Size = new System.Drawing.Size(73, 20);
            this.txtDataF.TabIndex = 7;
            this.txtDataF.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(163, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Data Final:";
            // 
            // txtDataI
            // 
            this.txtDataI.Location = new System.Drawing.Point(72, 12);
            this.txtDataI.Mask = "00/00/0000";
            this.txtDataI.Name = "txtDataI";
            this.txtDataI.Size = new System.Drawing.Size(73, 20);
            this.txtDataI.TabIndex = 5;
            this.txtDataI.ValidatingType = typeof(System.DateTime);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Data Inicial:";
            // 
            // btnPesquisa
            // 
            this.btnPesquisa.Location = new System.Drawing.Point(318, 5);
            this.btnPesquisa.Name = "btnPesquisa";
            this.btnPesquisa.Size = new System.Drawing.Size(94, 33);
            this.btnPesquisa.TabIndex = 14;
            this.btnPesquisa.Text = "Pesquisar";
            this.btnPesquisa.UseVisualStyleBackColor = true;
            this.btnPesquisa.Click += new System.EventHandler(this.btnPesquisa_Click);
            // 
            // gvSincroniza
            // 
            this.gvSincroniza.AllowUserToAddRows = false;
            this.gvSincroniza.AllowUserToDeleteRows = false;
            this.gvSincroniza.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvSincroniza.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.data,
            this.id,
            this.idEntrega,
            this.status,
            this.motivo,
            this.tentativa,
            this.obs,
            this.Recebedor,
            this.tipoReceb,
            this.tipodoc,
            this.Docum,
            this.img});
            this.gvSincroniza.Location = new System.Drawing.Point(6, 40);
            this.gvSincroniza.Name = "gvSincroniza";
            this.gvSincroniza.ReadOnly = true;
            this.gvSincroniza.RowHeadersWidth = 15;
            this.gvSincroniza.RowTemplate.Height = 20;
            this.gvSincroniza.Size = new System.Drawing.Size(1196, 416);
            this.gvSincroniza.TabIndex = 15;
            this.gvSincroniza.Visible = false;
            this.gvSincroniza.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvSincroniza_CellContentClick);
            // 
            // data
            // 
            this.data.DataPropertyName = "e_data";
            this.data.HeaderText = "Data";
            this.data.Name = "data";
            this.data.ReadOnly = true;
            // 
            // id
            // 
            this.id.DataPropertyName = "e_id";
            this.id.HeaderText = "ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Width = 50;
            // 
            // idEntrega
            // 
            this.idEntrega.DataPropertyName = "e_identreg";
            this.idEntrega.HeaderText = "ID Entrega";
            this.idEntrega.Name = "idEntrega";
            this.idEntrega.ReadOnly = true;
            this.idEntrega.Width = 85;
            // 
            // status
            // 
            this.status.DataPropertyName = "e_status";
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Width = 140;
            // 
            // motivo
            // 
            this.motivo.DataPropertyName = "e_motivo";
            this.motivo.HeaderText = "Motivo";
            this.motivo.Name = "motivo";
            this.motivo.ReadOnly = true;
            this.motivo.Width = 170;
            // 
            // tentativa
            // 
            this.tentativa.DataPropertyName = "e_tentat";
            this.tentativa.HeaderText = "Tentativas";
            this.tentativa.Name = "tentativa";
            this.tentativa.ReadOnly = true;
            this.tentativa.Width = 70;
            // 
            // obs
            // 
            this.obs.DataPropertyName = "e_obs";
            this.obs.HeaderText = "Obs";
            this.obs.Name = "obs";
            this.obs.ReadOnly = true;
            this.obs.Width = 150;
            // 
            // Recebedor
            // 
            this.Recebedor.DataPropertyName = "e_recebedor";
            this.Recebedor.HeaderText = "Recebedor";
            this.Recebedor.Name = "Recebedor";
            this.Recebedor.ReadOnly = true;
            this.Recebedor.Width = 150;
            // 
            // tipoReceb
            // 
            this.tipoReceb.DataPropertyName = "e_tpreceb";
            this.tipoReceb.HeaderText = "Tipo Receb";
            this.tipoReceb.Name = "tipoReceb";
            this.tipoReceb.ReadOnly = true;
            // 
            // tipodoc
            // 
            this.tipodoc.DataPropertyName = "e_tpdoc";
            this.tipodoc.HeaderText = "Tipo Doc";
            this.tipodoc.Name = "tipodoc";
            this.tipodoc.ReadOnly = true;
            this.tipodoc.Width = 80;
            // 
            // Docum
            // 
            this.Docum.DataPropertyName = "e_doc";
            this.Docum.HeaderText = "Documento";
            this.Docum.Name = "Docum";
            this.Docum.ReadOnly = true;
            // 
            // img
            // 
            this.img.HeaderText = "Imagem";
            this.img.Name = "img";
            this.img.ReadOnly = true;
            this.img.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.img.Width = 50;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "e_foto";
            this.dataGridViewImageColumn1.HeaderText = "Imagem";
            this.dataGridViewImageColumn1.Image = global::BRISATEC.Properties.Resources.imgFoto;
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // Frm_SincronizaEntrega
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1204, 468);
            this.Controls.Add(this.gvSincroniza);
            this.Controls.Add(this.btnPesquisa);
            this.Controls.Add(this.txtDataF);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDataI);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_SincronizaEntrega";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Sincroniza Entregas - Frm_SincronizaEntrega";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_SincronizaEntrega_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvSincroniza)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MaskedTextBox txtDataF;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox txtDataI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPesquisa;
        private System.Windows.Forms.DataGridView gvSincroniza;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn data;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEntrega;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn motivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn tentativa;
        private System.Windows.Forms.DataGridViewTextBoxColumn obs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Recebedor;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipoReceb;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipodoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Docum;
        private System.Windows.Forms.DataGridViewButtonColumn img;
    }
}
