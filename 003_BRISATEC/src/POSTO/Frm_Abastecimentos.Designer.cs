using System.Drawing;
using System.Windows.Forms;

namespace BRISATEC.POSTO
{
	partial class Frm_Abastecimentos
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
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Abastecimentos));
			this.btnLiberaBico = new Button();
			this.btnAtualizarBicos = new Button();
			this.lbHora = new Label();
			this.ptbHora = new PictureBox();
			this.gvAbastecimento = new DataGridView();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column7 = new DataGridViewTextBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.Column5 = new DataGridViewTextBoxColumn();
			this.Column6 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewCheckBoxColumn();
			this.btnEmiteNFCe = new Button();
			this.panel2 = new Panel();
			this.txtEndereco = new TextBox();
			this.btnEndereco = new Button();
			this.gbBico20 = new GroupBox();
			this.ptbPrecoBico20 = new PictureBox();
			this.lbTotal20 = new Label();
			this.lbLitros20 = new Label();
			this.lbValor20 = new Label();
			this.lbNomeBico20 = new Label();
			this.lbStatus20 = new Label();
			this.gbBico15 = new GroupBox();
			this.ptbPrecoBico15 = new PictureBox();
			this.lbTotal15 = new Label();
			this.lbLitros15 = new Label();
			this.lbValor15 = new Label();
			this.lbNomeBico15 = new Label();
			this.lbStatus15 = new Label();
			this.gbBico19 = new GroupBox();
			this.ptbPrecoBico19 = new PictureBox();
			this.lbTotal19 = new Label();
			this.lbLitros19 = new Label();
			this.lbValor19 = new Label();
			this.lbNomeBico19 = new Label();
			this.lbStatus19 = new Label();
			this.gbBico10 = new GroupBox();
			this.ptbPrecoBico10 = new PictureBox();
			this.lbTotal10 = new Label();
			this.lbLitros10 = new Label();
			this.lbValor10 = new Label();
			this.lbNomeBico10 = new Label();
			this.lbStatus10 = new Label();
			this.gbBico18 = new GroupBox();
			this.ptbPrecoBico18 = new PictureBox();
			this.lbTotal18 = new Label();
			this.lbLitros18 = new Label();
			this.lbValor18 = new Label();
			this.lbNomeBico18 = new Label();
			this.lbStatus18 = new Label();
			this.gbBico14 = new GroupBox();
			this.ptbPrecoBico14 = new PictureBox();
			this.lbTotal14 = new Label();
			this.lbLitros14 = new Label();
			this.lbValor14 = new Label();
			this.lbNomeBico14 = new Label();
			this.lbStatus14 = new Label();
			this.gbBico17 = new GroupBox();
			this.ptbPrecoBico17 = new PictureBox();
			this.lbTotal17 = new Label();
			this.lbLitros17 = new Label();
			this.lbValor17 = new Label();
			this.lbNomeBico17 = new Label();
			this.lbStatus17 = new Label();
			this.gbBico5 = new GroupBox();
			this.ptbPrecoBico5 = new PictureBox();
			this.lbTotal5 = new Label();
			this.lbLitros5 = new Label();
			this.lbValor5 = new Label();
			this.lbNomeBico5 = new Label();
			this.lbStatus5 = new Label();
			this.gbBico1 = new GroupBox();
			this.ptbPrecoBico1 = new PictureBox();
			this.lbTotal1 = new Label();
			this.lbLitros1 = new Label();
			this.lbValor1 = new Label();
			this.lbNomeBico1 = new Label();
			this.lbStatus1 = new Label();
			this.gbBico16 = new GroupBox();
			this.ptbPrecoBico16 = new PictureBox();
			this.lbTotal16 = new Label();
			this.lbLitros16 = new Label();
			this.lbValor16 = new Label();
			this.lbNomeBico16 = new Label();
			this.lbStatus16 = new Label();
			this.gbBico6 = new GroupBox();
			this.ptbPrecoBico6 = new PictureBox();
			this.lbTotal6 = new Label();
			this.lbLitros6 = new Label();
			this.lbValor6 = new Label();
			this.lbNomeBico6 = new Label();
			this.lbStatus6 = new Label();
			this.gbBico13 = new GroupBox();
			this.ptbPrecoBico13 = new PictureBox();
			this.lbTotal13 = new Label();
			this.lbLitros13 = new Label();
			this.lbValor13 = new Label();
			this.lbNomeBico13 = new Label();
			this.lbStatus13 = new Label();
			this.gbBico2 = new GroupBox();
			this.ptbPrecoBico2 = new PictureBox();
			this.lbTotal2 = new Label();
			this.lbLitros2 = new Label();
			this.lbValor2 = new Label();
			this.lbNomeBico2 = new Label();
			this.lbStatus2 = new Label();
			this.gbBico9 = new GroupBox();
			this.ptbPrecoBico9 = new PictureBox();
			this.lbTotal9 = new Label();
			this.lbLitros9 = new Label();
			this.lbValor9 = new Label();
			this.lbNomeBico9 = new Label();
			this.lbStatus9 = new Label();
			this.gbBico7 = new GroupBox();
			this.ptbPrecoBico7 = new PictureBox();
			this.lbTotal7 = new Label();
			this.lbLitros7 = new Label();
			this.lbValor7 = new Label();
			this.lbNomeBico7 = new Label();
			this.lbStatus7 = new Label();
			this.gbBico12 = new GroupBox();
			this.ptbPrecoBico12 = new PictureBox();
			this.lbTotal12 = new Label();
			this.lbLitros12 = new Label();
			this.lbValor12 = new Label();
			this.lbNomeBico12 = new Label();
			this.lbStatus12 = new Label();
			this.gbBico3 = new GroupBox();
			this.ptbPrecoBico3 = new PictureBox();
			this.lbTotal3 = new Label();
			this.lbLitros3 = new Label();
			this.lbValor3 = new Label();
			this.lbNomeBico3 = new Label();
			this.lbStatus3 = new Label();
			this.gbBico4 = new GroupBox();
			this.ptbPrecoBico4 = new PictureBox();
			this.lbTotal4 = new Label();
			this.lbLitros4 = new Label();
			this.lbValor4 = new Label();
			this.lbNomeBico4 = new Label();
			this.lbStatus4 = new Label();
			this.gbBico8 = new GroupBox();
			this.ptbPrecoBico8 = new PictureBox();
			this.lbTotal8 = new Label();
			this.lbLitros8 = new Label();
			this.lbValor8 = new Label();
			this.lbNomeBico8 = new Label();
			this.lbStatus8 = new Label();
			this.gbBico11 = new GroupBox();
			this.ptbPrecoBico11 = new PictureBox();
			this.lbTotal11 = new Label();
			this.lbLitros11 = new Label();
			this.lbValor11 = new Label();
			this.lbNomeBico11 = new Label();
			this.lbStatus11 = new Label();
			this.ckbAfericao = new CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.ptbHora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvAbastecimento)).BeginInit();
			this.panel2.SuspendLayout();
			this.gbBico20.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico20)).BeginInit();
			this.gbBico15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico15)).BeginInit();
			this.gbBico19.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico19)).BeginInit();
			this.gbBico10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico10)).BeginInit();
			this.gbBico18.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico18)).BeginInit();
			this.gbBico14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico14)).BeginInit();
			this.gbBico17.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico17)).BeginInit();
			this.gbBico5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico5)).BeginInit();
			this.gbBico1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico1)).BeginInit();
			this.gbBico16.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico16)).BeginInit();
			this.gbBico6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico6)).BeginInit();
			this.gbBico13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico13)).BeginInit();
			this.gbBico2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico2)).BeginInit();
			this.gbBico9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico9)).BeginInit();
			this.gbBico7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico7)).BeginInit();
			this.gbBico12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico12)).BeginInit();
			this.gbBico3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico3)).BeginInit();
			this.gbBico4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico4)).BeginInit();
			this.gbBico8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico8)).BeginInit();
			this.gbBico11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico11)).BeginInit();
			this.SuspendLayout();
			// 
			// btnLiberaBico
			// 
			this.btnLiberaBico.Location = new Point(821, 546);
			this.btnLiberaBico.Name = "btnLiberaBico";
			this.btnLiberaBico.Size = new Size(118, 23);
			this.btnLiberaBico.TabIndex = 20;
			this.btnLiberaBico.Text = "Encerrante";
			this.btnLiberaBico.UseVisualStyleBackColor = true;
			this.btnLiberaBico.Visible = false;
			this.btnLiberaBico.Click += new System.EventHandler(this.btnLiberaBico_Click);
			// 
			// btnAtualizarBicos
			// 
			this.btnAtualizarBicos.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnAtualizarBicos.Location = new Point(702, 546);
			this.btnAtualizarBicos.Name = "btnAtualizarBicos";
			this.btnAtualizarBicos.Size = new Size(118, 37);
			this.btnAtualizarBicos.TabIndex = 19;
			this.btnAtualizarBicos.Text = "Atualizar Bicos";
			this.btnAtualizarBicos.UseVisualStyleBackColor = true;
			this.btnAtualizarBicos.Click += new System.EventHandler(this.btnAtualizarBicos_Click);
			// 
			// lbHora
			// 
			this.lbHora.AutoSize = true;
			this.lbHora.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbHora.Location = new Point(656, 7);
			this.lbHora.Name = "lbHora";
			this.lbHora.Size = new Size(174, 20);
			this.lbHora.TabIndex = 10;
			this.lbHora.Text = "14/09/2023 10:17:50";
			// 
			// ptbHora
			// 
			this.ptbHora.Image = global::BRISATEC.Properties.Resources.arrow_refresh;
			this.ptbHora.Location = new Point(635, 7);
			this.ptbHora.Name = "ptbHora";
			this.ptbHora.Size = new Size(22, 20);
			this.ptbHora.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbHora.TabIndex = 13;
			this.ptbHora.TabStop = false;
			this.ptbHora.Visible = false;
			this.ptbHora.Click += new System.EventHandler(this.ptbHora_Click);
			// 
			// gvAbastecimento
			// 
			this.gvAbastecimento.AllowUserToAddRows = false;
			this.gvAbastecimento.AllowUserToDeleteRows = false;
			this.gvAbastecimento.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gvAbastecimento.Columns.AddRange(new DataGridViewColumn[] {
			this.Column1,
			this.Column2,
			this.Column7,
			this.Column4,
			this.Column5,
			this.Column6,
			this.Column3});
			this.gvAbastecimento.Location = new Point(693, 34);
			this.gvAbastecimento.Name = "gvAbastecimento";
			this.gvAbastecimento.RowHeadersWidth = 15;
			this.gvAbastecimento.Size = new Size(579, 506);
			this.gvAbastecimento.TabIndex = 14;
			this.gvAbastecimento.CellDoubleClick += new DataGridViewCellEventHandler(this.gvAbastecimento_CellDoubleClick);
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "a_bico";
			this.Column1.HeaderText = "Bico";
			this.Column1.Name = "Column1";
			this.Column1.Width = 45;
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "a_estcod";
			this.Column2.HeaderText = "Produto";
			this.Column2.Name = "Column2";
			this.Column2.Width = 55;
			// 
			// Column7
			// 
			this.Column7.DataPropertyName = "a_estnome";
			this.Column7.HeaderText = "Descrição";
			this.Column7.Name = "Column7";
			this.Column7.Width = 180;
			// 
			// Column4
			// 
			this.Column4.DataPropertyName = "a_litros";
			dataGridViewCellStyle1.Format = "N3";
			this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
			this.Column4.HeaderText = "Litros";
			this.Column4.Name = "Column4";
			this.Column4.Width = 70;
			// 
			// Column5
			// 
			this.Column5.DataPropertyName = "a_valor";
			dataGridViewCellStyle2.Format = "N3";
			this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
			this.Column5.HeaderText = "Unitário";
			this.Column5.Name = "Column5";
			this.Column5.Width = 70;
			// 
			// Column6
			// 
			this.Column6.DataPropertyName = "a_total";
			dataGridViewCellStyle3.Format = "N3";
			this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
			this.Column6.HeaderText = "Total";
			this.Column6.Name = "Column6";
			this.Column6.Width = 70;
			// 
			// Column3
			// 
			this.Column3.DataPropertyName = "a_faturar";
			this.Column3.FalseValue = "false";
			this.Column3.HeaderText = "Faturar";
			this.Column3.Name = "Column3";
			this.Column3.Resizable = DataGridViewTriState.True;
			this.Column3.SortMode = DataGridViewColumnSortMode.Automatic;
			this.Column3.TrueValue = "true";
			this.Column3.Width = 50;
			// 
			// btnEmiteNFCe
			// 
			this.btnEmiteNFCe.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btnEmiteNFCe.Location = new Point(1136, 546);
			this.btnEmiteNFCe.Name = "btnEmiteNFCe";
			this.btnEmiteNFCe.Size = new Size(118, 37);
			this.btnEmiteNFCe.TabIndex = 21;
			this.btnEmiteNFCe.Text = "Emitir NFCe";
			this.btnEmiteNFCe.UseVisualStyleBackColor = true;
			this.btnEmiteNFCe.Click += new System.EventHandler(this.btnEmiteNFCe_Click);
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.Controls.Add(this.ckbAfericao);
			this.panel2.Controls.Add(this.txtEndereco);
			this.panel2.Controls.Add(this.btnEndereco);
			this.panel2.Controls.Add(this.gbBico20);
			this.panel2.Controls.Add(this.gbBico15);
			this.panel2.Controls.Add(this.btnEmiteNFCe);
			this.panel2.Controls.Add(this.gbBico19);
			this.panel2.Controls.Add(this.gvAbastecimento);
			this.panel2.Controls.Add(this.gbBico10);
			this.panel2.Controls.Add(this.lbHora);
			this.panel2.Controls.Add(this.gbBico18);
			this.panel2.Controls.Add(this.btnLiberaBico);
			this.panel2.Controls.Add(this.gbBico14);
			this.panel2.Controls.Add(this.btnAtualizarBicos);
			this.panel2.Controls.Add(this.gbBico17);
			this.panel2.Controls.Add(this.ptbHora);
			this.panel2.Controls.Add(this.gbBico5);
			this.panel2.Controls.Add(this.gbBico1);
			this.panel2.Controls.Add(this.gbBico16);
			this.panel2.Controls.Add(this.gbBico6);
			this.panel2.Controls.Add(this.gbBico13);
			this.panel2.Controls.Add(this.gbBico2);
			this.panel2.Controls.Add(this.gbBico9);
			this.panel2.Controls.Add(this.gbBico7);
			this.panel2.Controls.Add(this.gbBico12);
			this.panel2.Controls.Add(this.gbBico3);
			this.panel2.Controls.Add(this.gbBico4);
			this.panel2.Controls.Add(this.gbBico8);
			this.panel2.Controls.Add(this.gbBico11);
			this.panel2.Location = new Point(12, 11);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(1275, 595);
			this.panel2.TabIndex = 23;
			// 
			// txtEndereco
			// 
			this.txtEndereco.Location = new Point(826, 572);
			this.txtEndereco.Name = "txtEndereco";
			this.txtEndereco.Size = new Size(56, 20);
			this.txtEndereco.TabIndex = 23;
			this.txtEndereco.Visible = false;
			// 
			// btnEndereco
			// 
			this.btnEndereco.Location = new Point(888, 569);
			this.btnEndereco.Name = "btnEndereco";
			this.btnEndereco.Size = new Size(118, 23);
			this.btnEndereco.TabIndex = 22;
			this.btnEndereco.Text = "Dados Endereço";
			this.btnEndereco.UseVisualStyleBackColor = true;
			this.btnEndereco.Visible = false;
			this.btnEndereco.Click += new System.EventHandler(this.btnEndereco_Click);
			// 
			// gbBico20
			// 
			this.gbBico20.BackColor = SystemColors.Control;
			this.gbBico20.Controls.Add(this.ptbPrecoBico20);
			this.gbBico20.Controls.Add(this.lbTotal20);
			this.gbBico20.Controls.Add(this.lbLitros20);
			this.gbBico20.Controls.Add(this.lbValor20);
			this.gbBico20.Controls.Add(this.lbNomeBico20);
			this.gbBico20.Controls.Add(this.lbStatus20);
			this.gbBico20.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico20.Location = new Point(555, 450);
			this.gbBico20.Name = "gbBico20";
			this.gbBico20.Size = new Size(132, 136);
			this.gbBico20.TabIndex = 15;
			this.gbBico20.TabStop = false;
			this.gbBico20.Text = "Bico 20";
			this.gbBico20.Visible = false;
			// 
			// ptbPrecoBico20
			// 
			this.ptbPrecoBico20.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico20.Location = new Point(105, 93);
			this.ptbPrecoBico20.Name = "ptbPrecoBico20";
			this.ptbPrecoBico20.Size = new Size(22, 20);
			this.ptbPrecoBico20.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico20.TabIndex = 12;
			this.ptbPrecoBico20.TabStop = false;
			this.ptbPrecoBico20.Visible = false;
			this.ptbPrecoBico20.Click += new System.EventHandler(this.ptbPrecoBico20_Click);
			// 
			// lbTotal20
			// 
			this.lbTotal20.AutoSize = true;
			this.lbTotal20.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal20.Location = new Point(6, 91);
			this.lbTotal20.Name = "lbTotal20";
			this.lbTotal20.Size = new Size(96, 13);
			this.lbTotal20.TabIndex = 8;
			this.lbTotal20.Text = "Total: R$ 0,000";
			// 
			// lbLitros20
			// 
			this.lbLitros20.AutoSize = true;
			this.lbLitros20.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros20.Location = new Point(6, 70);
			this.lbLitros20.Name = "lbLitros20";
			this.lbLitros20.Size = new Size(78, 13);
			this.lbLitros20.TabIndex = 7;
			this.lbLitros20.Text = "Litros: 0,000";
			// 
			// lbValor20
			// 
			this.lbValor20.AutoSize = true;
			this.lbValor20.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor20.ForeColor = Color.Black;
			this.lbValor20.Location = new Point(6, 49);
			this.lbValor20.Name = "lbValor20";
			this.lbValor20.Size = new Size(89, 13);
			this.lbValor20.TabIndex = 6;
			this.lbValor20.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico20
			// 
			this.lbNomeBico20.BackColor = Color.SteelBlue;
			this.lbNomeBico20.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico20.Dock = DockStyle.Top;
			this.lbNomeBico20.FlatStyle = FlatStyle.System;
			this.lbNomeBico20.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico20.ForeColor = Color.White;
			this.lbNomeBico20.Location = new Point(3, 17);
			this.lbNomeBico20.Name = "lbNomeBico20";
			this.lbNomeBico20.Size = new Size(126, 25);
			this.lbNomeBico20.TabIndex = 1;
			this.lbNomeBico20.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus20
			// 
			this.lbStatus20.BackColor = SystemColors.ControlText;
			this.lbStatus20.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus20.Dock = DockStyle.Bottom;
			this.lbStatus20.FlatStyle = FlatStyle.System;
			this.lbStatus20.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus20.ForeColor = Color.White;
			this.lbStatus20.Location = new Point(3, 114);
			this.lbStatus20.Name = "lbStatus20";
			this.lbStatus20.Size = new Size(126, 19);
			this.lbStatus20.TabIndex = 0;
			this.lbStatus20.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico15
			// 
			this.gbBico15.BackColor = SystemColors.Control;
			this.gbBico15.Controls.Add(this.ptbPrecoBico15);
			this.gbBico15.Controls.Add(this.lbTotal15);
			this.gbBico15.Controls.Add(this.lbLitros15);
			this.gbBico15.Controls.Add(this.lbValor15);
			this.gbBico15.Controls.Add(this.lbNomeBico15);
			this.gbBico15.Controls.Add(this.lbStatus15);
			this.gbBico15.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico15.Location = new Point(555, 311);
			this.gbBico15.Name = "gbBico15";
			this.gbBico15.Size = new Size(132, 136);
			this.gbBico15.TabIndex = 15;
			this.gbBico15.TabStop = false;
			this.gbBico15.Text = "Bico 15";
			this.gbBico15.Visible = false;
			// 
			// ptbPrecoBico15
			// 
			this.ptbPrecoBico15.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico15.Location = new Point(105, 93);
			this.ptbPrecoBico15.Name = "ptbPrecoBico15";
			this.ptbPrecoBico15.Size = new Size(22, 20);
			this.ptbPrecoBico15.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico15.TabIndex = 12;
			this.ptbPrecoBico15.TabStop = false;
			this.ptbPrecoBico15.Visible = false;
			this.ptbPrecoBico15.Click += new System.EventHandler(this.ptbPrecoBico15_Click);
			// 
			// lbTotal15
			// 
			this.lbTotal15.AutoSize = true;
			this.lbTotal15.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal15.Location = new Point(6, 91);
			this.lbTotal15.Name = "lbTotal15";
			this.lbTotal15.Size = new Size(96, 13);
			this.lbTotal15.TabIndex = 8;
			this.lbTotal15.Text = "Total: R$ 0,000";
			// 
			// lbLitros15
			// 
			this.lbLitros15.AutoSize = true;
			this.lbLitros15.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros15.Location = new Point(6, 70);
			this.lbLitros15.Name = "lbLitros15";
			this.lbLitros15.Size = new Size(78, 13);
			this.lbLitros15.TabIndex = 7;
			this.lbLitros15.Text = "Litros: 0,000";
			// 
			// lbValor15
			// 
			this.lbValor15.AutoSize = true;
			this.lbValor15.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor15.ForeColor = Color.Black;
			this.lbValor15.Location = new Point(6, 49);
			this.lbValor15.Name = "lbValor15";
			this.lbValor15.Size = new Size(89, 13);
			this.lbValor15.TabIndex = 6;
			this.lbValor15.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico15
			// 
			this.lbNomeBico15.BackColor = Color.SteelBlue;
			this.lbNomeBico15.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico15.Dock = DockStyle.Top;
			this.lbNomeBico15.FlatStyle = FlatStyle.System;
			this.lbNomeBico15.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico15.ForeColor = Color.White;
			this.lbNomeBico15.Location = new Point(3, 17);
			this.lbNomeBico15.Name = "lbNomeBico15";
			this.lbNomeBico15.Size = new Size(126, 25);
			this.lbNomeBico15.TabIndex = 1;
			this.lbNomeBico15.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus15
			// 
			this.lbStatus15.BackColor = SystemColors.ControlText;
			this.lbStatus15.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus15.Dock = DockStyle.Bottom;
			this.lbStatus15.FlatStyle = FlatStyle.System;
			this.lbStatus15.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus15.ForeColor = Color.White;
			this.lbStatus15.Location = new Point(3, 114);
			this.lbStatus15.Name = "lbStatus15";
			this.lbStatus15.Size = new Size(126, 19);
			this.lbStatus15.TabIndex = 0;
			this.lbStatus15.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico19
			// 
			this.gbBico19.BackColor = SystemColors.Control;
			this.gbBico19.Controls.Add(this.ptbPrecoBico19);
			this.gbBico19.Controls.Add(this.lbTotal19);
			this.gbBico19.Controls.Add(this.lbLitros19);
			this.gbBico19.Controls.Add(this.lbValor19);
			this.gbBico19.Controls.Add(this.lbNomeBico19);
			this.gbBico19.Controls.Add(this.lbStatus19);
			this.gbBico19.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico19.Location = new Point(419, 450);
			this.gbBico19.Name = "gbBico19";
			this.gbBico19.Size = new Size(132, 136);
			this.gbBico19.TabIndex = 16;
			this.gbBico19.TabStop = false;
			this.gbBico19.Text = "Bico 19";
			this.gbBico19.Visible = false;
			// 
			// ptbPrecoBico19
			// 
			this.ptbPrecoBico19.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico19.Location = new Point(105, 93);
			this.ptbPrecoBico19.Name = "ptbPrecoBico19";
			this.ptbPrecoBico19.Size = new Size(22, 20);
			this.ptbPrecoBico19.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico19.TabIndex = 11;
			this.ptbPrecoBico19.TabStop = false;
			this.ptbPrecoBico19.Visible = false;
			this.ptbPrecoBico19.Click += new System.EventHandler(this.ptbPrecoBico19_Click);
			// 
			// lbTotal19
			// 
			this.lbTotal19.AutoSize = true;
			this.lbTotal19.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal19.Location = new Point(6, 91);
			this.lbTotal19.Name = "lbTotal19";
			this.lbTotal19.Size = new Size(96, 13);
			this.lbTotal19.TabIndex = 8;
			this.lbTotal19.Text = "Total: R$ 0,000";
			// 
			// lbLitros19
			// 
			this.lbLitros19.AutoSize = true;
			this.lbLitros19.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros19.Location = new Point(6, 70);
			this.lbLitros19.Name = "lbLitros19";
			this.lbLitros19.Size = new Size(78, 13);
			this.lbLitros19.TabIndex = 7;
			this.lbLitros19.Text = "Litros: 0,000";
			// 
			// lbValor19
			// 
			this.lbValor19.AutoSize = true;
			this.lbValor19.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor19.ForeColor = Color.Black;
			this.lbValor19.Location = new Point(6, 49);
			this.lbValor19.Name = "lbValor19";
			this.lbValor19.Size = new Size(89, 13);
			this.lbValor19.TabIndex = 6;
			this.lbValor19.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico19
			// 
			this.lbNomeBico19.BackColor = Color.SteelBlue;
			this.lbNomeBico19.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico19.Dock = DockStyle.Top;
			this.lbNomeBico19.FlatStyle = FlatStyle.System;
			this.lbNomeBico19.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico19.ForeColor = Color.White;
			this.lbNomeBico19.Location = new Point(3, 17);
			this.lbNomeBico19.Name = "lbNomeBico19";
			this.lbNomeBico19.Size = new Size(126, 25);
			this.lbNomeBico19.TabIndex = 1;
			this.lbNomeBico19.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus19
			// 
			this.lbStatus19.BackColor = SystemColors.ControlText;
			this.lbStatus19.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus19.Dock = DockStyle.Bottom;
			this.lbStatus19.FlatStyle = FlatStyle.System;
			this.lbStatus19.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus19.ForeColor = Color.White;
			this.lbStatus19.Location = new Point(3, 114);
			this.lbStatus19.Name = "lbStatus19";
			this.lbStatus19.Size = new Size(126, 19);
			this.lbStatus19.TabIndex = 0;
			this.lbStatus19.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico10
			// 
			this.gbBico10.BackColor = SystemColors.Control;
			this.gbBico10.Controls.Add(this.ptbPrecoBico10);
			this.gbBico10.Controls.Add(this.lbTotal10);
			this.gbBico10.Controls.Add(this.lbLitros10);
			this.gbBico10.Controls.Add(this.lbValor10);
			this.gbBico10.Controls.Add(this.lbNomeBico10);
			this.gbBico10.Controls.Add(this.lbStatus10);
			this.gbBico10.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico10.Location = new Point(555, 173);
			this.gbBico10.Name = "gbBico10";
			this.gbBico10.Size = new Size(132, 136);
			this.gbBico10.TabIndex = 15;
			this.gbBico10.TabStop = false;
			this.gbBico10.Text = "Bico 10";
			this.gbBico10.Visible = false;
			// 
			// ptbPrecoBico10
			// 
			this.ptbPrecoBico10.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico10.Location = new Point(105, 93);
			this.ptbPrecoBico10.Name = "ptbPrecoBico10";
			this.ptbPrecoBico10.Size = new Size(22, 20);
			this.ptbPrecoBico10.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico10.TabIndex = 12;
			this.ptbPrecoBico10.TabStop = false;
			this.ptbPrecoBico10.Visible = false;
			this.ptbPrecoBico10.Click += new System.EventHandler(this.ptbPrecoBico10_Click);
			// 
			// lbTotal10
			// 
			this.lbTotal10.AutoSize = true;
			this.lbTotal10.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal10.Location = new Point(6, 91);
			this.lbTotal10.Name = "lbTotal10";
			this.lbTotal10.Size = new Size(96, 13);
			this.lbTotal10.TabIndex = 8;
			this.lbTotal10.Text = "Total: R$ 0,000";
			// 
			// lbLitros10
			// 
			this.lbLitros10.AutoSize = true;
			this.lbLitros10.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros10.Location = new Point(6, 70);
			this.lbLitros10.Name = "lbLitros10";
			this.lbLitros10.Size = new Size(78, 13);
			this.lbLitros10.TabIndex = 7;
			this.lbLitros10.Text = "Litros: 0,000";
			// 
			// lbValor10
			// 
			this.lbValor10.AutoSize = true;
			this.lbValor10.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor10.ForeColor = Color.Black;
			this.lbValor10.Location = new Point(6, 49);
			this.lbValor10.Name = "lbValor10";
			this.lbValor10.Size = new Size(89, 13);
			this.lbValor10.TabIndex = 6;
			this.lbValor10.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico10
			// 
			this.lbNomeBico10.BackColor = Color.SteelBlue;
			this.lbNomeBico10.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico10.Dock = DockStyle.Top;
			this.lbNomeBico10.FlatStyle = FlatStyle.System;
			this.lbNomeBico10.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico10.ForeColor = Color.White;
			this.lbNomeBico10.Location = new Point(3, 17);
			this.lbNomeBico10.Name = "lbNomeBico10";
			this.lbNomeBico10.Size = new Size(126, 25);
			this.lbNomeBico10.TabIndex = 1;
			this.lbNomeBico10.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus10
			// 
			this.lbStatus10.BackColor = SystemColors.ControlText;
			this.lbStatus10.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus10.Dock = DockStyle.Bottom;
			this.lbStatus10.FlatStyle = FlatStyle.System;
			this.lbStatus10.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus10.ForeColor = Color.White;
			this.lbStatus10.Location = new Point(3, 114);
			this.lbStatus10.Name = "lbStatus10";
			this.lbStatus10.Size = new Size(126, 19);
			this.lbStatus10.TabIndex = 0;
			this.lbStatus10.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico18
			// 
			this.gbBico18.BackColor = SystemColors.Control;
			this.gbBico18.Controls.Add(this.ptbPrecoBico18);
			this.gbBico18.Controls.Add(this.lbTotal18);
			this.gbBico18.Controls.Add(this.lbLitros18);
			this.gbBico18.Controls.Add(this.lbValor18);
			this.gbBico18.Controls.Add(this.lbNomeBico18);
			this.gbBico18.Controls.Add(this.lbStatus18);
			this.gbBico18.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico18.Location = new Point(283, 450);
			this.gbBico18.Name = "gbBico18";
			this.gbBico18.Size = new Size(132, 136);
			this.gbBico18.TabIndex = 17;
			this.gbBico18.TabStop = false;
			this.gbBico18.Text = "Bico 18";
			this.gbBico18.Visible = false;
			// 
			// ptbPrecoBico18
			// 
			this.ptbPrecoBico18.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico18.Location = new Point(107, 93);
			this.ptbPrecoBico18.Name = "ptbPrecoBico18";
			this.ptbPrecoBico18.Size = new Size(22, 20);
			this.ptbPrecoBico18.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico18.TabIndex = 10;
			this.ptbPrecoBico18.TabStop = false;
			this.ptbPrecoBico18.Visible = false;
			this.ptbPrecoBico18.Click += new System.EventHandler(this.ptbPrecoBico18_Click);
			// 
			// lbTotal18
			// 
			this.lbTotal18.AutoSize = true;
			this.lbTotal18.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal18.Location = new Point(6, 91);
			this.lbTotal18.Name = "lbTotal18";
			this.lbTotal18.Size = new Size(96, 13);
			this.lbTotal18.TabIndex = 8;
			this.lbTotal18.Text = "Total: R$ 0,000";
			// 
			// lbLitros18
			// 
			this.lbLitros18.AutoSize = true;
			this.lbLitros18.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros18.Location = new Point(6, 70);
			this.lbLitros18.Name = "lbLitros18";
			this.lbLitros18.Size = new Size(78, 13);
			this.lbLitros18.TabIndex = 7;
			this.lbLitros18.Text = "Litros: 0,000";
			// 
			// lbValor18
			// 
			this.lbValor18.AutoSize = true;
			this.lbValor18.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor18.ForeColor = Color.Black;
			this.lbValor18.Location = new Point(6, 49);
			this.lbValor18.Name = "lbValor18";
			this.lbValor18.Size = new Size(89, 13);
			this.lbValor18.TabIndex = 6;
			this.lbValor18.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico18
			// 
			this.lbNomeBico18.BackColor = Color.SteelBlue;
			this.lbNomeBico18.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico18.Dock = DockStyle.Top;
			this.lbNomeBico18.FlatStyle = FlatStyle.System;
			this.lbNomeBico18.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico18.ForeColor = Color.White;
			this.lbNomeBico18.Location = new Point(3, 17);
			this.lbNomeBico18.Name = "lbNomeBico18";
			this.lbNomeBico18.Size = new Size(126, 25);
			this.lbNomeBico18.TabIndex = 1;
			this.lbNomeBico18.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus18
			// 
			this.lbStatus18.BackColor = SystemColors.ControlText;
			this.lbStatus18.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus18.Dock = DockStyle.Bottom;
			this.lbStatus18.FlatStyle = FlatStyle.System;
			this.lbStatus18.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus18.ForeColor = Color.White;
			this.lbStatus18.Location = new Point(3, 114);
			this.lbStatus18.Name = "lbStatus18";
			this.lbStatus18.Size = new Size(126, 19);
			this.lbStatus18.TabIndex = 0;
			this.lbStatus18.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico14
			// 
			this.gbBico14.BackColor = SystemColors.Control;
			this.gbBico14.Controls.Add(this.ptbPrecoBico14);
			this.gbBico14.Controls.Add(this.lbTotal14);
			this.gbBico14.Controls.Add(this.lbLitros14);
			this.gbBico14.Controls.Add(this.lbValor14);
			this.gbBico14.Controls.Add(this.lbNomeBico14);
			this.gbBico14.Controls.Add(this.lbStatus14);
			this.gbBico14.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico14.Location = new Point(419, 311);
			this.gbBico14.Name = "gbBico14";
			this.gbBico14.Size = new Size(132, 136);
			this.gbBico14.TabIndex = 16;
			this.gbBico14.TabStop = false;
			this.gbBico14.Text = "Bico 14";
			this.gbBico14.Visible = false;
			// 
			// ptbPrecoBico14
			// 
			this.ptbPrecoBico14.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico14.Location = new Point(105, 93);
			this.ptbPrecoBico14.Name = "ptbPrecoBico14";
			this.ptbPrecoBico14.Size = new Size(22, 20);
			this.ptbPrecoBico14.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico14.TabIndex = 11;
			this.ptbPrecoBico14.TabStop = false;
			this.ptbPrecoBico14.Visible = false;
			this.ptbPrecoBico14.Click += new System.EventHandler(this.ptbPrecoBico14_Click);
			// 
			// lbTotal14
			// 
			this.lbTotal14.AutoSize = true;
			this.lbTotal14.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal14.Location = new Point(6, 91);
			this.lbTotal14.Name = "lbTotal14";
			this.lbTotal14.Size = new Size(96, 13);
			this.lbTotal14.TabIndex = 8;
			this.lbTotal14.Text = "Total: R$ 0,000";
			// 
			// lbLitros14
			// 
			this.lbLitros14.AutoSize = true;
			this.lbLitros14.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros14.Location = new Point(6, 70);
			this.lbLitros14.Name = "lbLitros14";
			this.lbLitros14.Size = new Size(78, 13);
			this.lbLitros14.TabIndex = 7;
			this.lbLitros14.Text = "Litros: 0,000";
			// 
			// lbValor14
			// 
			this.lbValor14.AutoSize = true;
			this.lbValor14.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor14.ForeColor = Color.Black;
			this.lbValor14.Location = new Point(6, 49);
			this.lbValor14.Name = "lbValor14";
			this.lbValor14.Size = new Size(89, 13);
			this.lbValor14.TabIndex = 6;
			this.lbValor14.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico14
			// 
			this.lbNomeBico14.BackColor = Color.SteelBlue;
			this.lbNomeBico14.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico14.Dock = DockStyle.Top;
			this.lbNomeBico14.FlatStyle = FlatStyle.System;
			this.lbNomeBico14.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico14.ForeColor = Color.White;
			this.lbNomeBico14.Location = new Point(3, 17);
			this.lbNomeBico14.Name = "lbNomeBico14";
			this.lbNomeBico14.Size = new Size(126, 25);
			this.lbNomeBico14.TabIndex = 1;
			this.lbNomeBico14.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus14
			// 
			this.lbStatus14.BackColor = SystemColors.ControlText;
			this.lbStatus14.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus14.Dock = DockStyle.Bottom;
			this.lbStatus14.FlatStyle = FlatStyle.System;
			this.lbStatus14.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus14.ForeColor = Color.White;
			this.lbStatus14.Location = new Point(3, 114);
			this.lbStatus14.Name = "lbStatus14";
			this.lbStatus14.Size = new Size(126, 19);
			this.lbStatus14.TabIndex = 0;
			this.lbStatus14.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico17
			// 
			this.gbBico17.BackColor = SystemColors.Control;
			this.gbBico17.Controls.Add(this.ptbPrecoBico17);
			this.gbBico17.Controls.Add(this.lbTotal17);
			this.gbBico17.Controls.Add(this.lbLitros17);
			this.gbBico17.Controls.Add(this.lbValor17);
			this.gbBico17.Controls.Add(this.lbNomeBico17);
			this.gbBico17.Controls.Add(this.lbStatus17);
			this.gbBico17.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico17.Location = new Point(146, 450);
			this.gbBico17.Name = "gbBico17";
			this.gbBico17.Size = new Size(132, 136);
			this.gbBico17.TabIndex = 18;
			this.gbBico17.TabStop = false;
			this.gbBico17.Text = "Bico 17";
			this.gbBico17.Visible = false;
			// 
			// ptbPrecoBico17
			// 
			this.ptbPrecoBico17.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico17.Location = new Point(105, 93);
			this.ptbPrecoBico17.Name = "ptbPrecoBico17";
			this.ptbPrecoBico17.Size = new Size(22, 20);
			this.ptbPrecoBico17.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico17.TabIndex = 9;
			this.ptbPrecoBico17.TabStop = false;
			this.ptbPrecoBico17.Visible = false;
			this.ptbPrecoBico17.Click += new System.EventHandler(this.ptbPrecoBico17_Click);
			// 
			// lbTotal17
			// 
			this.lbTotal17.AutoSize = true;
			this.lbTotal17.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal17.Location = new Point(6, 91);
			this.lbTotal17.Name = "lbTotal17";
			this.lbTotal17.Size = new Size(96, 13);
			this.lbTotal17.TabIndex = 8;
			this.lbTotal17.Text = "Total: R$ 0,000";
			// 
			// lbLitros17
			// 
			this.lbLitros17.AutoSize = true;
			this.lbLitros17.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros17.Location = new Point(6, 70);
			this.lbLitros17.Name = "lbLitros17";
			this.lbLitros17.Size = new Size(78, 13);
			this.lbLitros17.TabIndex = 7;
			this.lbLitros17.Text = "Litros: 0,000";
			// 
			// lbValor17
			// 
			this.lbValor17.AutoSize = true;
			this.lbValor17.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor17.ForeColor = Color.Black;
			this.lbValor17.Location = new Point(6, 49);
			this.lbValor17.Name = "lbValor17";
			this.lbValor17.Size = new Size(89, 13);
			this.lbValor17.TabIndex = 6;
			this.lbValor17.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico17
			// 
			this.lbNomeBico17.BackColor = Color.SteelBlue;
			this.lbNomeBico17.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico17.Dock = DockStyle.Top;
			this.lbNomeBico17.FlatStyle = FlatStyle.System;
			this.lbNomeBico17.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico17.ForeColor = Color.White;
			this.lbNomeBico17.Location = new Point(3, 17);
			this.lbNomeBico17.Name = "lbNomeBico17";
			this.lbNomeBico17.Size = new Size(126, 25);
			this.lbNomeBico17.TabIndex = 1;
			this.lbNomeBico17.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus17
			// 
			this.lbStatus17.BackColor = SystemColors.ControlText;
			this.lbStatus17.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus17.Dock = DockStyle.Bottom;
			this.lbStatus17.FlatStyle = FlatStyle.System;
			this.lbStatus17.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus17.ForeColor = Color.White;
			this.lbStatus17.Location = new Point(3, 114);
			this.lbStatus17.Name = "lbStatus17";
			this.lbStatus17.Size = new Size(126, 19);
			this.lbStatus17.TabIndex = 0;
			this.lbStatus17.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico5
			// 
			this.gbBico5.BackColor = SystemColors.Control;
			this.gbBico5.Controls.Add(this.ptbPrecoBico5);
			this.gbBico5.Controls.Add(this.lbTotal5);
			this.gbBico5.Controls.Add(this.lbLitros5);
			this.gbBico5.Controls.Add(this.lbValor5);
			this.gbBico5.Controls.Add(this.lbNomeBico5);
			this.gbBico5.Controls.Add(this.lbStatus5);
			this.gbBico5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico5.Location = new Point(555, 34);
			this.gbBico5.Name = "gbBico5";
			this.gbBico5.Size = new Size(132, 136);
			this.gbBico5.TabIndex = 13;
			this.gbBico5.TabStop = false;
			this.gbBico5.Text = "Bico 5";
			this.gbBico5.Visible = false;
			// 
			// ptbPrecoBico5
			// 
			this.ptbPrecoBico5.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico5.Location = new Point(105, 93);
			this.ptbPrecoBico5.Name = "ptbPrecoBico5";
			this.ptbPrecoBico5.Size = new Size(22, 20);
			this.ptbPrecoBico5.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico5.TabIndex = 12;
			this.ptbPrecoBico5.TabStop = false;
			this.ptbPrecoBico5.Visible = false;
			this.ptbPrecoBico5.Click += new System.EventHandler(this.ptbPrecoBico5_Click);
			// 
			// lbTotal5
			// 
			this.lbTotal5.AutoSize = true;
			this.lbTotal5.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal5.Location = new Point(6, 91);
			this.lbTotal5.Name = "lbTotal5";
			this.lbTotal5.Size = new Size(96, 13);
			this.lbTotal5.TabIndex = 8;
			this.lbTotal5.Text = "Total: R$ 0,000";
			// 
			// lbLitros5
			// 
			this.lbLitros5.AutoSize = true;
			this.lbLitros5.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros5.Location = new Point(6, 70);
			this.lbLitros5.Name = "lbLitros5";
			this.lbLitros5.Size = new Size(78, 13);
			this.lbLitros5.TabIndex = 7;
			this.lbLitros5.Text = "Litros: 0,000";
			// 
			// lbValor5
			// 
			this.lbValor5.AutoSize = true;
			this.lbValor5.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor5.ForeColor = Color.Black;
			this.lbValor5.Location = new Point(6, 49);
			this.lbValor5.Name = "lbValor5";
			this.lbValor5.Size = new Size(89, 13);
			this.lbValor5.TabIndex = 6;
			this.lbValor5.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico5
			// 
			this.lbNomeBico5.BackColor = Color.SteelBlue;
			this.lbNomeBico5.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico5.Dock = DockStyle.Top;
			this.lbNomeBico5.FlatStyle = FlatStyle.System;
			this.lbNomeBico5.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico5.ForeColor = Color.White;
			this.lbNomeBico5.Location = new Point(3, 17);
			this.lbNomeBico5.Name = "lbNomeBico5";
			this.lbNomeBico5.Size = new Size(126, 25);
			this.lbNomeBico5.TabIndex = 1;
			this.lbNomeBico5.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus5
			// 
			this.lbStatus5.BackColor = SystemColors.ControlText;
			this.lbStatus5.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus5.Dock = DockStyle.Bottom;
			this.lbStatus5.FlatStyle = FlatStyle.System;
			this.lbStatus5.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus5.ForeColor = Color.White;
			this.lbStatus5.Location = new Point(3, 114);
			this.lbStatus5.Name = "lbStatus5";
			this.lbStatus5.Size = new Size(126, 19);
			this.lbStatus5.TabIndex = 0;
			this.lbStatus5.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico1
			// 
			this.gbBico1.BackColor = SystemColors.Control;
			this.gbBico1.Controls.Add(this.ptbPrecoBico1);
			this.gbBico1.Controls.Add(this.lbTotal1);
			this.gbBico1.Controls.Add(this.lbLitros1);
			this.gbBico1.Controls.Add(this.lbValor1);
			this.gbBico1.Controls.Add(this.lbNomeBico1);
			this.gbBico1.Controls.Add(this.lbStatus1);
			this.gbBico1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico1.Location = new Point(9, 34);
			this.gbBico1.Name = "gbBico1";
			this.gbBico1.Size = new Size(132, 136);
			this.gbBico1.TabIndex = 12;
			this.gbBico1.TabStop = false;
			this.gbBico1.Text = "Bico 1";
			this.gbBico1.Visible = false;
			// 
			// ptbPrecoBico1
			// 
			this.ptbPrecoBico1.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico1.Location = new Point(105, 93);
			this.ptbPrecoBico1.Name = "ptbPrecoBico1";
			this.ptbPrecoBico1.Size = new Size(22, 20);
			this.ptbPrecoBico1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico1.TabIndex = 0;
			this.ptbPrecoBico1.TabStop = false;
			this.ptbPrecoBico1.Visible = false;
			this.ptbPrecoBico1.Click += new System.EventHandler(this.ptbPrecoBico1_Click);
			// 
			// lbTotal1
			// 
			this.lbTotal1.AutoSize = true;
			this.lbTotal1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal1.Location = new Point(6, 91);
			this.lbTotal1.Name = "lbTotal1";
			this.lbTotal1.Size = new Size(96, 13);
			this.lbTotal1.TabIndex = 8;
			this.lbTotal1.Text = "Total: R$ 0,000";
			// 
			// lbLitros1
			// 
			this.lbLitros1.AutoSize = true;
			this.lbLitros1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros1.Location = new Point(6, 70);
			this.lbLitros1.Name = "lbLitros1";
			this.lbLitros1.Size = new Size(78, 13);
			this.lbLitros1.TabIndex = 7;
			this.lbLitros1.Text = "Litros: 0,000";
			// 
			// lbValor1
			// 
			this.lbValor1.AutoSize = true;
			this.lbValor1.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor1.ForeColor = Color.Black;
			this.lbValor1.Location = new Point(6, 49);
			this.lbValor1.Name = "lbValor1";
			this.lbValor1.Size = new Size(89, 13);
			this.lbValor1.TabIndex = 6;
			this.lbValor1.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico1
			// 
			this.lbNomeBico1.BackColor = Color.SteelBlue;
			this.lbNomeBico1.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico1.Dock = DockStyle.Top;
			this.lbNomeBico1.FlatStyle = FlatStyle.System;
			this.lbNomeBico1.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico1.ForeColor = Color.White;
			this.lbNomeBico1.Location = new Point(3, 17);
			this.lbNomeBico1.Name = "lbNomeBico1";
			this.lbNomeBico1.Size = new Size(126, 25);
			this.lbNomeBico1.TabIndex = 1;
			this.lbNomeBico1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus1
			// 
			this.lbStatus1.BackColor = SystemColors.ControlText;
			this.lbStatus1.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus1.Dock = DockStyle.Bottom;
			this.lbStatus1.FlatStyle = FlatStyle.System;
			this.lbStatus1.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus1.ForeColor = Color.White;
			this.lbStatus1.Location = new Point(3, 114);
			this.lbStatus1.Name = "lbStatus1";
			this.lbStatus1.Size = new Size(126, 19);
			this.lbStatus1.TabIndex = 0;
			this.lbStatus1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico16
			// 
			this.gbBico16.BackColor = SystemColors.Control;
			this.gbBico16.Controls.Add(this.ptbPrecoBico16);
			this.gbBico16.Controls.Add(this.lbTotal16);
			this.gbBico16.Controls.Add(this.lbLitros16);
			this.gbBico16.Controls.Add(this.lbValor16);
			this.gbBico16.Controls.Add(this.lbNomeBico16);
			this.gbBico16.Controls.Add(this.lbStatus16);
			this.gbBico16.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico16.Location = new Point(9, 450);
			this.gbBico16.Name = "gbBico16";
			this.gbBico16.Size = new Size(132, 136);
			this.gbBico16.TabIndex = 14;
			this.gbBico16.TabStop = false;
			this.gbBico16.Text = "Bico 16";
			this.gbBico16.Visible = false;
			// 
			// ptbPrecoBico16
			// 
			this.ptbPrecoBico16.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico16.Location = new Point(105, 93);
			this.ptbPrecoBico16.Name = "ptbPrecoBico16";
			this.ptbPrecoBico16.Size = new Size(22, 20);
			this.ptbPrecoBico16.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico16.TabIndex = 0;
			this.ptbPrecoBico16.TabStop = false;
			this.ptbPrecoBico16.Visible = false;
			this.ptbPrecoBico16.Click += new System.EventHandler(this.ptbPrecoBico16_Click);
			// 
			// lbTotal16
			// 
			this.lbTotal16.AutoSize = true;
			this.lbTotal16.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal16.Location = new Point(6, 91);
			this.lbTotal16.Name = "lbTotal16";
			this.lbTotal16.Size = new Size(96, 13);
			this.lbTotal16.TabIndex = 8;
			this.lbTotal16.Text = "Total: R$ 0,000";
			// 
			// lbLitros16
			// 
			this.lbLitros16.AutoSize = true;
			this.lbLitros16.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros16.Location = new Point(6, 70);
			this.lbLitros16.Name = "lbLitros16";
			this.lbLitros16.Size = new Size(78, 13);
			this.lbLitros16.TabIndex = 7;
			this.lbLitros16.Text = "Litros: 0,000";
			// 
			// lbValor16
			// 
			this.lbValor16.AutoSize = true;
			this.lbValor16.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor16.ForeColor = Color.Black;
			this.lbValor16.Location = new Point(6, 49);
			this.lbValor16.Name = "lbValor16";
			this.lbValor16.Size = new Size(89, 13);
			this.lbValor16.TabIndex = 6;
			this.lbValor16.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico16
			// 
			this.lbNomeBico16.BackColor = Color.SteelBlue;
			this.lbNomeBico16.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico16.Dock = DockStyle.Top;
			this.lbNomeBico16.FlatStyle = FlatStyle.System;
			this.lbNomeBico16.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico16.ForeColor = Color.White;
			this.lbNomeBico16.Location = new Point(3, 17);
			this.lbNomeBico16.Name = "lbNomeBico16";
			this.lbNomeBico16.Size = new Size(126, 25);
			this.lbNomeBico16.TabIndex = 1;
			this.lbNomeBico16.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus16
			// 
			this.lbStatus16.BackColor = SystemColors.ControlText;
			this.lbStatus16.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus16.Dock = DockStyle.Bottom;
			this.lbStatus16.FlatStyle = FlatStyle.System;
			this.lbStatus16.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus16.ForeColor = Color.White;
			this.lbStatus16.Location = new Point(3, 114);
			this.lbStatus16.Name = "lbStatus16";
			this.lbStatus16.Size = new Size(126, 19);
			this.lbStatus16.TabIndex = 0;
			this.lbStatus16.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico6
			// 
			this.gbBico6.BackColor = SystemColors.Control;
			this.gbBico6.Controls.Add(this.ptbPrecoBico6);
			this.gbBico6.Controls.Add(this.lbTotal6);
			this.gbBico6.Controls.Add(this.lbLitros6);
			this.gbBico6.Controls.Add(this.lbValor6);
			this.gbBico6.Controls.Add(this.lbNomeBico6);
			this.gbBico6.Controls.Add(this.lbStatus6);
			this.gbBico6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico6.Location = new Point(9, 173);
			this.gbBico6.Name = "gbBico6";
			this.gbBico6.Size = new Size(132, 136);
			this.gbBico6.TabIndex = 14;
			this.gbBico6.TabStop = false;
			this.gbBico6.Text = "Bico 6";
			this.gbBico6.Visible = false;
			// 
			// ptbPrecoBico6
			// 
			this.ptbPrecoBico6.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico6.Location = new Point(105, 93);
			this.ptbPrecoBico6.Name = "ptbPrecoBico6";
			this.ptbPrecoBico6.Size = new Size(22, 20);
			this.ptbPrecoBico6.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico6.TabIndex = 0;
			this.ptbPrecoBico6.TabStop = false;
			this.ptbPrecoBico6.Visible = false;
			this.ptbPrecoBico6.Click += new System.EventHandler(this.ptbPrecoBico6_Click);
			// 
			// lbTotal6
			// 
			this.lbTotal6.AutoSize = true;
			this.lbTotal6.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal6.Location = new Point(6, 91);
			this.lbTotal6.Name = "lbTotal6";
			this.lbTotal6.Size = new Size(96, 13);
			this.lbTotal6.TabIndex = 8;
			this.lbTotal6.Text = "Total: R$ 0,000";
			// 
			// lbLitros6
			// 
			this.lbLitros6.AutoSize = true;
			this.lbLitros6.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros6.Location = new Point(6, 70);
			this.lbLitros6.Name = "lbLitros6";
			this.lbLitros6.Size = new Size(78, 13);
			this.lbLitros6.TabIndex = 7;
			this.lbLitros6.Text = "Litros: 0,000";
			// 
			// lbValor6
			// 
			this.lbValor6.AutoSize = true;
			this.lbValor6.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor6.ForeColor = Color.Black;
			this.lbValor6.Location = new Point(6, 49);
			this.lbValor6.Name = "lbValor6";
			this.lbValor6.Size = new Size(89, 13);
			this.lbValor6.TabIndex = 6;
			this.lbValor6.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico6
			// 
			this.lbNomeBico6.BackColor = Color.SteelBlue;
			this.lbNomeBico6.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico6.Dock = DockStyle.Top;
			this.lbNomeBico6.FlatStyle = FlatStyle.System;
			this.lbNomeBico6.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico6.ForeColor = Color.White;
			this.lbNomeBico6.Location = new Point(3, 17);
			this.lbNomeBico6.Name = "lbNomeBico6";
			this.lbNomeBico6.Size = new Size(126, 25);
			this.lbNomeBico6.TabIndex = 1;
			this.lbNomeBico6.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus6
			// 
			this.lbStatus6.BackColor = SystemColors.ControlText;
			this.lbStatus6.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus6.Dock = DockStyle.Bottom;
			this.lbStatus6.FlatStyle = FlatStyle.System;
			this.lbStatus6.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus6.ForeColor = Color.White;
			this.lbStatus6.Location = new Point(3, 114);
			this.lbStatus6.Name = "lbStatus6";
			this.lbStatus6.Size = new Size(126, 19);
			this.lbStatus6.TabIndex = 0;
			this.lbStatus6.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico13
			// 
			this.gbBico13.BackColor = SystemColors.Control;
			this.gbBico13.Controls.Add(this.ptbPrecoBico13);
			this.gbBico13.Controls.Add(this.lbTotal13);
			this.gbBico13.Controls.Add(this.lbLitros13);
			this.gbBico13.Controls.Add(this.lbValor13);
			this.gbBico13.Controls.Add(this.lbNomeBico13);
			this.gbBico13.Controls.Add(this.lbStatus13);
			this.gbBico13.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico13.Location = new Point(283, 311);
			this.gbBico13.Name = "gbBico13";
			this.gbBico13.Size = new Size(132, 136);
			this.gbBico13.TabIndex = 17;
			this.gbBico13.TabStop = false;
			this.gbBico13.Text = "Bico 13";
			this.gbBico13.Visible = false;
			// 
			// ptbPrecoBico13
			// 
			this.ptbPrecoBico13.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico13.Location = new Point(107, 93);
			this.ptbPrecoBico13.Name = "ptbPrecoBico13";
			this.ptbPrecoBico13.Size = new Size(22, 20);
			this.ptbPrecoBico13.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico13.TabIndex = 10;
			this.ptbPrecoBico13.TabStop = false;
			this.ptbPrecoBico13.Visible = false;
			this.ptbPrecoBico13.Click += new System.EventHandler(this.ptbPrecoBico13_Click);
			// 
			// lbTotal13
			// 
			this.lbTotal13.AutoSize = true;
			this.lbTotal13.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal13.Location = new Point(6, 91);
			this.lbTotal13.Name = "lbTotal13";
			this.lbTotal13.Size = new Size(96, 13);
			this.lbTotal13.TabIndex = 8;
			this.lbTotal13.Text = "Total: R$ 0,000";
			// 
			// lbLitros13
			// 
			this.lbLitros13.AutoSize = true;
			this.lbLitros13.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros13.Location = new Point(6, 70);
			this.lbLitros13.Name = "lbLitros13";
			this.lbLitros13.Size = new Size(78, 13);
			this.lbLitros13.TabIndex = 7;
			this.lbLitros13.Text = "Litros: 0,000";
			// 
			// lbValor13
			// 
			this.lbValor13.AutoSize = true;
			this.lbValor13.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor13.ForeColor = Color.Black;
			this.lbValor13.Location = new Point(6, 49);
			this.lbValor13.Name = "lbValor13";
			this.lbValor13.Size = new Size(89, 13);
			this.lbValor13.TabIndex = 6;
			this.lbValor13.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico13
			// 
			this.lbNomeBico13.BackColor = Color.SteelBlue;
			this.lbNomeBico13.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico13.Dock = DockStyle.Top;
			this.lbNomeBico13.FlatStyle = FlatStyle.System;
			this.lbNomeBico13.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico13.ForeColor = Color.White;
			this.lbNomeBico13.Location = new Point(3, 17);
			this.lbNomeBico13.Name = "lbNomeBico13";
			this.lbNomeBico13.Size = new Size(126, 25);
			this.lbNomeBico13.TabIndex = 1;
			this.lbNomeBico13.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus13
			// 
			this.lbStatus13.BackColor = SystemColors.ControlText;
			this.lbStatus13.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus13.Dock = DockStyle.Bottom;
			this.lbStatus13.FlatStyle = FlatStyle.System;
			this.lbStatus13.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus13.ForeColor = Color.White;
			this.lbStatus13.Location = new Point(3, 114);
			this.lbStatus13.Name = "lbStatus13";
			this.lbStatus13.Size = new Size(126, 19);
			this.lbStatus13.TabIndex = 0;
			this.lbStatus13.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico2
			// 
			this.gbBico2.BackColor = SystemColors.Control;
			this.gbBico2.Controls.Add(this.ptbPrecoBico2);
			this.gbBico2.Controls.Add(this.lbTotal2);
			this.gbBico2.Controls.Add(this.lbLitros2);
			this.gbBico2.Controls.Add(this.lbValor2);
			this.gbBico2.Controls.Add(this.lbNomeBico2);
			this.gbBico2.Controls.Add(this.lbStatus2);
			this.gbBico2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico2.Location = new Point(146, 34);
			this.gbBico2.Name = "gbBico2";
			this.gbBico2.Size = new Size(132, 136);
			this.gbBico2.TabIndex = 13;
			this.gbBico2.TabStop = false;
			this.gbBico2.Text = "Bico 2";
			this.gbBico2.Visible = false;
			// 
			// ptbPrecoBico2
			// 
			this.ptbPrecoBico2.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico2.Location = new Point(105, 93);
			this.ptbPrecoBico2.Name = "ptbPrecoBico2";
			this.ptbPrecoBico2.Size = new Size(22, 20);
			this.ptbPrecoBico2.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico2.TabIndex = 9;
			this.ptbPrecoBico2.TabStop = false;
			this.ptbPrecoBico2.Visible = false;
			this.ptbPrecoBico2.Click += new System.EventHandler(this.ptbPrecoBico2_Click);
			// 
			// lbTotal2
			// 
			this.lbTotal2.AutoSize = true;
			this.lbTotal2.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal2.Location = new Point(6, 91);
			this.lbTotal2.Name = "lbTotal2";
			this.lbTotal2.Size = new Size(96, 13);
			this.lbTotal2.TabIndex = 8;
			this.lbTotal2.Text = "Total: R$ 0,000";
			// 
			// lbLitros2
			// 
			this.lbLitros2.AutoSize = true;
			this.lbLitros2.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros2.Location = new Point(6, 70);
			this.lbLitros2.Name = "lbLitros2";
			this.lbLitros2.Size = new Size(78, 13);
			this.lbLitros2.TabIndex = 7;
			this.lbLitros2.Text = "Litros: 0,000";
			// 
			// lbValor2
			// 
			this.lbValor2.AutoSize = true;
			this.lbValor2.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor2.ForeColor = Color.Black;
			this.lbValor2.Location = new Point(6, 49);
			this.lbValor2.Name = "lbValor2";
			this.lbValor2.Size = new Size(89, 13);
			this.lbValor2.TabIndex = 6;
			this.lbValor2.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico2
			// 
			this.lbNomeBico2.BackColor = Color.SteelBlue;
			this.lbNomeBico2.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico2.Dock = DockStyle.Top;
			this.lbNomeBico2.FlatStyle = FlatStyle.System;
			this.lbNomeBico2.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico2.ForeColor = Color.White;
			this.lbNomeBico2.Location = new Point(3, 17);
			this.lbNomeBico2.Name = "lbNomeBico2";
			this.lbNomeBico2.Size = new Size(126, 25);
			this.lbNomeBico2.TabIndex = 1;
			this.lbNomeBico2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus2
			// 
			this.lbStatus2.BackColor = SystemColors.ControlText;
			this.lbStatus2.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus2.Dock = DockStyle.Bottom;
			this.lbStatus2.FlatStyle = FlatStyle.System;
			this.lbStatus2.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus2.ForeColor = Color.White;
			this.lbStatus2.Location = new Point(3, 114);
			this.lbStatus2.Name = "lbStatus2";
			this.lbStatus2.Size = new Size(126, 19);
			this.lbStatus2.TabIndex = 0;
			this.lbStatus2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico9
			// 
			this.gbBico9.BackColor = SystemColors.Control;
			this.gbBico9.Controls.Add(this.ptbPrecoBico9);
			this.gbBico9.Controls.Add(this.lbTotal9);
			this.gbBico9.Controls.Add(this.lbLitros9);
			this.gbBico9.Controls.Add(this.lbValor9);
			this.gbBico9.Controls.Add(this.lbNomeBico9);
			this.gbBico9.Controls.Add(this.lbStatus9);
			this.gbBico9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico9.Location = new Point(419, 173);
			this.gbBico9.Name = "gbBico9";
			this.gbBico9.Size = new Size(132, 136);
			this.gbBico9.TabIndex = 16;
			this.gbBico9.TabStop = false;
			this.gbBico9.Text = "Bico 9";
			this.gbBico9.Visible = false;
			// 
			// ptbPrecoBico9
			// 
			this.ptbPrecoBico9.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico9.Location = new Point(105, 93);
			this.ptbPrecoBico9.Name = "ptbPrecoBico9";
			this.ptbPrecoBico9.Size = new Size(22, 20);
			this.ptbPrecoBico9.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico9.TabIndex = 11;
			this.ptbPrecoBico9.TabStop = false;
			this.ptbPrecoBico9.Visible = false;
			this.ptbPrecoBico9.Click += new System.EventHandler(this.ptbPrecoBico9_Click);
			// 
			// lbTotal9
			// 
			this.lbTotal9.AutoSize = true;
			this.lbTotal9.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal9.Location = new Point(6, 91);
			this.lbTotal9.Name = "lbTotal9";
			this.lbTotal9.Size = new Size(96, 13);
			this.lbTotal9.TabIndex = 8;
			this.lbTotal9.Text = "Total: R$ 0,000";
			// 
			// lbLitros9
			// 
			this.lbLitros9.AutoSize = true;
			this.lbLitros9.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros9.Location = new Point(6, 70);
			this.lbLitros9.Name = "lbLitros9";
			this.lbLitros9.Size = new Size(78, 13);
			this.lbLitros9.TabIndex = 7;
			this.lbLitros9.Text = "Litros: 0,000";
			// 
			// lbValor9
			// 
			this.lbValor9.AutoSize = true;
			this.lbValor9.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor9.ForeColor = Color.Black;
			this.lbValor9.Location = new Point(6, 49);
			this.lbValor9.Name = "lbValor9";
			this.lbValor9.Size = new Size(89, 13);
			this.lbValor9.TabIndex = 6;
			this.lbValor9.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico9
			// 
			this.lbNomeBico9.BackColor = Color.SteelBlue;
			this.lbNomeBico9.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico9.Dock = DockStyle.Top;
			this.lbNomeBico9.FlatStyle = FlatStyle.System;
			this.lbNomeBico9.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico9.ForeColor = Color.White;
			this.lbNomeBico9.Location = new Point(3, 17);
			this.lbNomeBico9.Name = "lbNomeBico9";
			this.lbNomeBico9.Size = new Size(126, 25);
			this.lbNomeBico9.TabIndex = 1;
			this.lbNomeBico9.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus9
			// 
			this.lbStatus9.BackColor = SystemColors.ControlText;
			this.lbStatus9.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus9.Dock = DockStyle.Bottom;
			this.lbStatus9.FlatStyle = FlatStyle.System;
			this.lbStatus9.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus9.ForeColor = Color.White;
			this.lbStatus9.Location = new Point(3, 114);
			this.lbStatus9.Name = "lbStatus9";
			this.lbStatus9.Size = new Size(126, 19);
			this.lbStatus9.TabIndex = 0;
			this.lbStatus9.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico7
			// 
			this.gbBico7.BackColor = SystemColors.Control;
			this.gbBico7.Controls.Add(this.ptbPrecoBico7);
			this.gbBico7.Controls.Add(this.lbTotal7);
			this.gbBico7.Controls.Add(this.lbLitros7);
			this.gbBico7.Controls.Add(this.lbValor7);
			this.gbBico7.Controls.Add(this.lbNomeBico7);
			this.gbBico7.Controls.Add(this.lbStatus7);
			this.gbBico7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico7.Location = new Point(146, 173);
			this.gbBico7.Name = "gbBico7";
			this.gbBico7.Size = new Size(132, 136);
			this.gbBico7.TabIndex = 18;
			this.gbBico7.TabStop = false;
			this.gbBico7.Text = "Bico 7";
			this.gbBico7.Visible = false;
			// 
			// ptbPrecoBico7
			// 
			this.ptbPrecoBico7.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico7.Location = new Point(105, 93);
			this.ptbPrecoBico7.Name = "ptbPrecoBico7";
			this.ptbPrecoBico7.Size = new Size(22, 20);
			this.ptbPrecoBico7.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico7.TabIndex = 9;
			this.ptbPrecoBico7.TabStop = false;
			this.ptbPrecoBico7.Visible = false;
			this.ptbPrecoBico7.Click += new System.EventHandler(this.ptbPrecoBico7_Click);
			// 
			// lbTotal7
			// 
			this.lbTotal7.AutoSize = true;
			this.lbTotal7.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal7.Location = new Point(6, 91);
			this.lbTotal7.Name = "lbTotal7";
			this.lbTotal7.Size = new Size(96, 13);
			this.lbTotal7.TabIndex = 8;
			this.lbTotal7.Text = "Total: R$ 0,000";
			// 
			// lbLitros7
			// 
			this.lbLitros7.AutoSize = true;
			this.lbLitros7.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros7.Location = new Point(6, 70);
			this.lbLitros7.Name = "lbLitros7";
			this.lbLitros7.Size = new Size(78, 13);
			this.lbLitros7.TabIndex = 7;
			this.lbLitros7.Text = "Litros: 0,000";
			// 
			// lbValor7
			// 
			this.lbValor7.AutoSize = true;
			this.lbValor7.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor7.ForeColor = Color.Black;
			this.lbValor7.Location = new Point(6, 49);
			this.lbValor7.Name = "lbValor7";
			this.lbValor7.Size = new Size(89, 13);
			this.lbValor7.TabIndex = 6;
			this.lbValor7.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico7
			// 
			this.lbNomeBico7.BackColor = Color.SteelBlue;
			this.lbNomeBico7.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico7.Dock = DockStyle.Top;
			this.lbNomeBico7.FlatStyle = FlatStyle.System;
			this.lbNomeBico7.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico7.ForeColor = Color.White;
			this.lbNomeBico7.Location = new Point(3, 17);
			this.lbNomeBico7.Name = "lbNomeBico7";
			this.lbNomeBico7.Size = new Size(126, 25);
			this.lbNomeBico7.TabIndex = 1;
			this.lbNomeBico7.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus7
			// 
			this.lbStatus7.BackColor = SystemColors.ControlText;
			this.lbStatus7.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus7.Dock = DockStyle.Bottom;
			this.lbStatus7.FlatStyle = FlatStyle.System;
			this.lbStatus7.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus7.ForeColor = Color.White;
			this.lbStatus7.Location = new Point(3, 114);
			this.lbStatus7.Name = "lbStatus7";
			this.lbStatus7.Size = new Size(126, 19);
			this.lbStatus7.TabIndex = 0;
			this.lbStatus7.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico12
			// 
			this.gbBico12.BackColor = SystemColors.Control;
			this.gbBico12.Controls.Add(this.ptbPrecoBico12);
			this.gbBico12.Controls.Add(this.lbTotal12);
			this.gbBico12.Controls.Add(this.lbLitros12);
			this.gbBico12.Controls.Add(this.lbValor12);
			this.gbBico12.Controls.Add(this.lbNomeBico12);
			this.gbBico12.Controls.Add(this.lbStatus12);
			this.gbBico12.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico12.Location = new Point(146, 311);
			this.gbBico12.Name = "gbBico12";
			this.gbBico12.Size = new Size(132, 136);
			this.gbBico12.TabIndex = 18;
			this.gbBico12.TabStop = false;
			this.gbBico12.Text = "Bico 12";
			this.gbBico12.Visible = false;
			// 
			// ptbPrecoBico12
			// 
			this.ptbPrecoBico12.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico12.Location = new Point(105, 93);
			this.ptbPrecoBico12.Name = "ptbPrecoBico12";
			this.ptbPrecoBico12.Size = new Size(22, 20);
			this.ptbPrecoBico12.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico12.TabIndex = 9;
			this.ptbPrecoBico12.TabStop = false;
			this.ptbPrecoBico12.Visible = false;
			this.ptbPrecoBico12.Click += new System.EventHandler(this.ptbPrecoBico12_Click);
			// 
			// lbTotal12
			// 
			this.lbTotal12.AutoSize = true;
			this.lbTotal12.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal12.Location = new Point(6, 91);
			this.lbTotal12.Name = "lbTotal12";
			this.lbTotal12.Size = new Size(96, 13);
			this.lbTotal12.TabIndex = 8;
			this.lbTotal12.Text = "Total: R$ 0,000";
			// 
			// lbLitros12
			// 
			this.lbLitros12.AutoSize = true;
			this.lbLitros12.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros12.Location = new Point(6, 70);
			this.lbLitros12.Name = "lbLitros12";
			this.lbLitros12.Size = new Size(78, 13);
			this.lbLitros12.TabIndex = 7;
			this.lbLitros12.Text = "Litros: 0,000";
			// 
			// lbValor12
			// 
			this.lbValor12.AutoSize = true;
			this.lbValor12.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor12.ForeColor = Color.Black;
			this.lbValor12.Location = new Point(6, 49);
			this.lbValor12.Name = "lbValor12";
			this.lbValor12.Size = new Size(89, 13);
			this.lbValor12.TabIndex = 6;
			this.lbValor12.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico12
			// 
			this.lbNomeBico12.BackColor = Color.SteelBlue;
			this.lbNomeBico12.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico12.Dock = DockStyle.Top;
			this.lbNomeBico12.FlatStyle = FlatStyle.System;
			this.lbNomeBico12.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico12.ForeColor = Color.White;
			this.lbNomeBico12.Location = new Point(3, 17);
			this.lbNomeBico12.Name = "lbNomeBico12";
			this.lbNomeBico12.Size = new Size(126, 25);
			this.lbNomeBico12.TabIndex = 1;
			this.lbNomeBico12.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus12
			// 
			this.lbStatus12.BackColor = SystemColors.ControlText;
			this.lbStatus12.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus12.Dock = DockStyle.Bottom;
			this.lbStatus12.FlatStyle = FlatStyle.System;
			this.lbStatus12.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus12.ForeColor = Color.White;
			this.lbStatus12.Location = new Point(3, 114);
			this.lbStatus12.Name = "lbStatus12";
			this.lbStatus12.Size = new Size(126, 19);
			this.lbStatus12.TabIndex = 0;
			this.lbStatus12.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico3
			// 
			this.gbBico3.BackColor = SystemColors.Control;
			this.gbBico3.Controls.Add(this.ptbPrecoBico3);
			this.gbBico3.Controls.Add(this.lbTotal3);
			this.gbBico3.Controls.Add(this.lbLitros3);
			this.gbBico3.Controls.Add(this.lbValor3);
			this.gbBico3.Controls.Add(this.lbNomeBico3);
			this.gbBico3.Controls.Add(this.lbStatus3);
			this.gbBico3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico3.Location = new Point(283, 34);
			this.gbBico3.Name = "gbBico3";
			this.gbBico3.Size = new Size(132, 136);
			this.gbBico3.TabIndex = 13;
			this.gbBico3.TabStop = false;
			this.gbBico3.Text = "Bico 3";
			this.gbBico3.Visible = false;
			// 
			// ptbPrecoBico3
			// 
			this.ptbPrecoBico3.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico3.Location = new Point(107, 93);
			this.ptbPrecoBico3.Name = "ptbPrecoBico3";
			this.ptbPrecoBico3.Size = new Size(22, 20);
			this.ptbPrecoBico3.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico3.TabIndex = 10;
			this.ptbPrecoBico3.TabStop = false;
			this.ptbPrecoBico3.Visible = false;
			this.ptbPrecoBico3.Click += new System.EventHandler(this.ptbPrecoBico3_Click);
			// 
			// lbTotal3
			// 
			this.lbTotal3.AutoSize = true;
			this.lbTotal3.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal3.Location = new Point(6, 91);
			this.lbTotal3.Name = "lbTotal3";
			this.lbTotal3.Size = new Size(96, 13);
			this.lbTotal3.TabIndex = 8;
			this.lbTotal3.Text = "Total: R$ 0,000";
			// 
			// lbLitros3
			// 
			this.lbLitros3.AutoSize = true;
			this.lbLitros3.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros3.Location = new Point(6, 70);
			this.lbLitros3.Name = "lbLitros3";
			this.lbLitros3.Size = new Size(78, 13);
			this.lbLitros3.TabIndex = 7;
			this.lbLitros3.Text = "Litros: 0,000";
			// 
			// lbValor3
			// 
			this.lbValor3.AutoSize = true;
			this.lbValor3.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor3.ForeColor = Color.Black;
			this.lbValor3.Location = new Point(6, 49);
			this.lbValor3.Name = "lbValor3";
			this.lbValor3.Size = new Size(89, 13);
			this.lbValor3.TabIndex = 6;
			this.lbValor3.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico3
			// 
			this.lbNomeBico3.BackColor = Color.SteelBlue;
			this.lbNomeBico3.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico3.Dock = DockStyle.Top;
			this.lbNomeBico3.FlatStyle = FlatStyle.System;
			this.lbNomeBico3.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico3.ForeColor = Color.White;
			this.lbNomeBico3.Location = new Point(3, 17);
			this.lbNomeBico3.Name = "lbNomeBico3";
			this.lbNomeBico3.Size = new Size(126, 25);
			this.lbNomeBico3.TabIndex = 1;
			this.lbNomeBico3.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus3
			// 
			this.lbStatus3.BackColor = SystemColors.ControlText;
			this.lbStatus3.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus3.Dock = DockStyle.Bottom;
			this.lbStatus3.FlatStyle = FlatStyle.System;
			this.lbStatus3.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus3.ForeColor = Color.White;
			this.lbStatus3.Location = new Point(3, 114);
			this.lbStatus3.Name = "lbStatus3";
			this.lbStatus3.Size = new Size(126, 19);
			this.lbStatus3.TabIndex = 0;
			this.lbStatus3.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico4
			// 
			this.gbBico4.BackColor = SystemColors.Control;
			this.gbBico4.Controls.Add(this.ptbPrecoBico4);
			this.gbBico4.Controls.Add(this.lbTotal4);
			this.gbBico4.Controls.Add(this.lbLitros4);
			this.gbBico4.Controls.Add(this.lbValor4);
			this.gbBico4.Controls.Add(this.lbNomeBico4);
			this.gbBico4.Controls.Add(this.lbStatus4);
			this.gbBico4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico4.Location = new Point(419, 34);
			this.gbBico4.Name = "gbBico4";
			this.gbBico4.Size = new Size(132, 136);
			this.gbBico4.TabIndex = 13;
			this.gbBico4.TabStop = false;
			this.gbBico4.Text = "Bico 4";
			this.gbBico4.Visible = false;
			// 
			// ptbPrecoBico4
			// 
			this.ptbPrecoBico4.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico4.Location = new Point(105, 93);
			this.ptbPrecoBico4.Name = "ptbPrecoBico4";
			this.ptbPrecoBico4.Size = new Size(22, 20);
			this.ptbPrecoBico4.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico4.TabIndex = 11;
			this.ptbPrecoBico4.TabStop = false;
			this.ptbPrecoBico4.Visible = false;
			this.ptbPrecoBico4.Click += new System.EventHandler(this.ptbPrecoBico4_Click);
			// 
			// lbTotal4
			// 
			this.lbTotal4.AutoSize = true;
			this.lbTotal4.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal4.Location = new Point(6, 91);
			this.lbTotal4.Name = "lbTotal4";
			this.lbTotal4.Size = new Size(96, 13);
			this.lbTotal4.TabIndex = 8;
			this.lbTotal4.Text = "Total: R$ 0,000";
			// 
			// lbLitros4
			// 
			this.lbLitros4.AutoSize = true;
			this.lbLitros4.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros4.Location = new Point(6, 70);
			this.lbLitros4.Name = "lbLitros4";
			this.lbLitros4.Size = new Size(78, 13);
			this.lbLitros4.TabIndex = 7;
			this.lbLitros4.Text = "Litros: 0,000";
			// 
			// lbValor4
			// 
			this.lbValor4.AutoSize = true;
			this.lbValor4.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor4.ForeColor = Color.Black;
			this.lbValor4.Location = new Point(6, 49);
			this.lbValor4.Name = "lbValor4";
			this.lbValor4.Size = new Size(89, 13);
			this.lbValor4.TabIndex = 6;
			this.lbValor4.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico4
			// 
			this.lbNomeBico4.BackColor = Color.SteelBlue;
			this.lbNomeBico4.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico4.Dock = DockStyle.Top;
			this.lbNomeBico4.FlatStyle = FlatStyle.System;
			this.lbNomeBico4.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico4.ForeColor = Color.White;
			this.lbNomeBico4.Location = new Point(3, 17);
			this.lbNomeBico4.Name = "lbNomeBico4";
			this.lbNomeBico4.Size = new Size(126, 25);
			this.lbNomeBico4.TabIndex = 1;
			this.lbNomeBico4.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus4
			// 
			this.lbStatus4.BackColor = SystemColors.ControlText;
			this.lbStatus4.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus4.Dock = DockStyle.Bottom;
			this.lbStatus4.FlatStyle = FlatStyle.System;
			this.lbStatus4.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus4.ForeColor = Color.White;
			this.lbStatus4.Location = new Point(3, 114);
			this.lbStatus4.Name = "lbStatus4";
			this.lbStatus4.Size = new Size(126, 19);
			this.lbStatus4.TabIndex = 0;
			this.lbStatus4.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico8
			// 
			this.gbBico8.BackColor = SystemColors.Control;
			this.gbBico8.Controls.Add(this.ptbPrecoBico8);
			this.gbBico8.Controls.Add(this.lbTotal8);
			this.gbBico8.Controls.Add(this.lbLitros8);
			this.gbBico8.Controls.Add(this.lbValor8);
			this.gbBico8.Controls.Add(this.lbNomeBico8);
			this.gbBico8.Controls.Add(this.lbStatus8);
			this.gbBico8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico8.Location = new Point(283, 173);
			this.gbBico8.Name = "gbBico8";
			this.gbBico8.Size = new Size(132, 136);
			this.gbBico8.TabIndex = 17;
			this.gbBico8.TabStop = false;
			this.gbBico8.Text = "Bico 8";
			this.gbBico8.Visible = false;
			// 
			// ptbPrecoBico8
			// 
			this.ptbPrecoBico8.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico8.Location = new Point(107, 93);
			this.ptbPrecoBico8.Name = "ptbPrecoBico8";
			this.ptbPrecoBico8.Size = new Size(22, 20);
			this.ptbPrecoBico8.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico8.TabIndex = 10;
			this.ptbPrecoBico8.TabStop = false;
			this.ptbPrecoBico8.Visible = false;
			this.ptbPrecoBico8.Click += new System.EventHandler(this.ptbPrecoBico8_Click);
			// 
			// lbTotal8
			// 
			this.lbTotal8.AutoSize = true;
			this.lbTotal8.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal8.Location = new Point(6, 91);
			this.lbTotal8.Name = "lbTotal8";
			this.lbTotal8.Size = new Size(96, 13);
			this.lbTotal8.TabIndex = 8;
			this.lbTotal8.Text = "Total: R$ 0,000";
			// 
			// lbLitros8
			// 
			this.lbLitros8.AutoSize = true;
			this.lbLitros8.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros8.Location = new Point(6, 70);
			this.lbLitros8.Name = "lbLitros8";
			this.lbLitros8.Size = new Size(78, 13);
			this.lbLitros8.TabIndex = 7;
			this.lbLitros8.Text = "Litros: 0,000";
			// 
			// lbValor8
			// 
			this.lbValor8.AutoSize = true;
			this.lbValor8.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor8.ForeColor = Color.Black;
			this.lbValor8.Location = new Point(6, 49);
			this.lbValor8.Name = "lbValor8";
			this.lbValor8.Size = new Size(89, 13);
			this.lbValor8.TabIndex = 6;
			this.lbValor8.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico8
			// 
			this.lbNomeBico8.BackColor = Color.SteelBlue;
			this.lbNomeBico8.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico8.Dock = DockStyle.Top;
			this.lbNomeBico8.FlatStyle = FlatStyle.System;
			this.lbNomeBico8.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico8.ForeColor = Color.White;
			this.lbNomeBico8.Location = new Point(3, 17);
			this.lbNomeBico8.Name = "lbNomeBico8";
			this.lbNomeBico8.Size = new Size(126, 25);
			this.lbNomeBico8.TabIndex = 1;
			this.lbNomeBico8.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus8
			// 
			this.lbStatus8.BackColor = SystemColors.ControlText;
			this.lbStatus8.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus8.Dock = DockStyle.Bottom;
			this.lbStatus8.FlatStyle = FlatStyle.System;
			this.lbStatus8.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus8.ForeColor = Color.White;
			this.lbStatus8.Location = new Point(3, 114);
			this.lbStatus8.Name = "lbStatus8";
			this.lbStatus8.Size = new Size(126, 19);
			this.lbStatus8.TabIndex = 0;
			this.lbStatus8.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// gbBico11
			// 
			this.gbBico11.BackColor = SystemColors.Control;
			this.gbBico11.Controls.Add(this.ptbPrecoBico11);
			this.gbBico11.Controls.Add(this.lbTotal11);
			this.gbBico11.Controls.Add(this.lbLitros11);
			this.gbBico11.Controls.Add(this.lbValor11);
			this.gbBico11.Controls.Add(this.lbNomeBico11);
			this.gbBico11.Controls.Add(this.lbStatus11);
			this.gbBico11.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.gbBico11.Location = new Point(9, 311);
			this.gbBico11.Name = "gbBico11";
			this.gbBico11.Size = new Size(132, 136);
			this.gbBico11.TabIndex = 14;
			this.gbBico11.TabStop = false;
			this.gbBico11.Text = "Bico 11";
			this.gbBico11.Visible = false;
			// 
			// ptbPrecoBico11
			// 
			this.ptbPrecoBico11.Image = global::BRISATEC.Properties.Resources._69;
			this.ptbPrecoBico11.Location = new Point(105, 93);
			this.ptbPrecoBico11.Name = "ptbPrecoBico11";
			this.ptbPrecoBico11.Size = new Size(22, 20);
			this.ptbPrecoBico11.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbPrecoBico11.TabIndex = 0;
			this.ptbPrecoBico11.TabStop = false;
			this.ptbPrecoBico11.Visible = false;
			this.ptbPrecoBico11.Click += new System.EventHandler(this.ptbPrecoBico11_Click);
			// 
			// lbTotal11
			// 
			this.lbTotal11.AutoSize = true;
			this.lbTotal11.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbTotal11.Location = new Point(6, 91);
			this.lbTotal11.Name = "lbTotal11";
			this.lbTotal11.Size = new Size(96, 13);
			this.lbTotal11.TabIndex = 8;
			this.lbTotal11.Text = "Total: R$ 0,000";
			// 
			// lbLitros11
			// 
			this.lbLitros11.AutoSize = true;
			this.lbLitros11.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbLitros11.Location = new Point(6, 70);
			this.lbLitros11.Name = "lbLitros11";
			this.lbLitros11.Size = new Size(78, 13);
			this.lbLitros11.TabIndex = 7;
			this.lbLitros11.Text = "Litros: 0,000";
			// 
			// lbValor11
			// 
			this.lbValor11.AutoSize = true;
			this.lbValor11.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbValor11.ForeColor = Color.Black;
			this.lbValor11.Location = new Point(6, 49);
			this.lbValor11.Name = "lbValor11";
			this.lbValor11.Size = new Size(89, 13);
			this.lbValor11.TabIndex = 6;
			this.lbValor11.Text = "Valor: R$ 0,00";
			// 
			// lbNomeBico11
			// 
			this.lbNomeBico11.BackColor = Color.SteelBlue;
			this.lbNomeBico11.BorderStyle = BorderStyle.FixedSingle;
			this.lbNomeBico11.Dock = DockStyle.Top;
			this.lbNomeBico11.FlatStyle = FlatStyle.System;
			this.lbNomeBico11.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbNomeBico11.ForeColor = Color.White;
			this.lbNomeBico11.Location = new Point(3, 17);
			this.lbNomeBico11.Name = "lbNomeBico11";
			this.lbNomeBico11.Size = new Size(126, 25);
			this.lbNomeBico11.TabIndex = 1;
			this.lbNomeBico11.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lbStatus11
			// 
			this.lbStatus11.BackColor = SystemColors.ControlText;
			this.lbStatus11.BorderStyle = BorderStyle.FixedSingle;
			this.lbStatus11.Dock = DockStyle.Bottom;
			this.lbStatus11.FlatStyle = FlatStyle.System;
			this.lbStatus11.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbStatus11.ForeColor = Color.White;
			this.lbStatus11.Location = new Point(3, 114);
			this.lbStatus11.Name = "lbStatus11";
			this.lbStatus11.Size = new Size(126, 19);
			this.lbStatus11.TabIndex = 0;
			this.lbStatus11.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// ckbAfericao
			// 
			this.ckbAfericao.AutoSize = true;
			this.ckbAfericao.Location = new Point(1065, 557);
			this.ckbAfericao.Name = "ckbAfericao";
			this.ckbAfericao.Size = new Size(65, 17);
			this.ckbAfericao.TabIndex = 24;
			this.ckbAfericao.Text = "Aferição";
			this.ckbAfericao.UseVisualStyleBackColor = true;
			// 
			// Frm_Abastecimentos
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1291, 613);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Frm_Abastecimentos";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Frm_Abastecimentos";
			this.FormClosing += new FormClosingEventHandler(this.Frm_Abastecimentos_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.ptbHora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvAbastecimento)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.gbBico20.ResumeLayout(false);
			this.gbBico20.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico20)).EndInit();
			this.gbBico15.ResumeLayout(false);
			this.gbBico15.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico15)).EndInit();
			this.gbBico19.ResumeLayout(false);
			this.gbBico19.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico19)).EndInit();
			this.gbBico10.ResumeLayout(false);
			this.gbBico10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico10)).EndInit();
			this.gbBico18.ResumeLayout(false);
			this.gbBico18.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico18)).EndInit();
			this.gbBico14.ResumeLayout(false);
			this.gbBico14.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico14)).EndInit();
			this.gbBico17.ResumeLayout(false);
			this.gbBico17.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico17)).EndInit();
			this.gbBico5.ResumeLayout(false);
			this.gbBico5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico5)).EndInit();
			this.gbBico1.ResumeLayout(false);
			this.gbBico1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico1)).EndInit();
			this.gbBico16.ResumeLayout(false);
			this.gbBico16.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico16)).EndInit();
			this.gbBico6.ResumeLayout(false);
			this.gbBico6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico6)).EndInit();
			this.gbBico13.ResumeLayout(false);
			this.gbBico13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico13)).EndInit();
			this.gbBico2.ResumeLayout(false);
			this.gbBico2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico2)).EndInit();
			this.gbBico9.ResumeLayout(false);
			this.gbBico9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico9)).EndInit();
			this.gbBico7.ResumeLayout(false);
			this.gbBico7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico7)).EndInit();
			this.gbBico12.ResumeLayout(false);
			this.gbBico12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico12)).EndInit();
			this.gbBico3.ResumeLayout(false);
			this.gbBico3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico3)).EndInit();
			this.gbBico4.ResumeLayout(false);
			this.gbBico4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico4)).EndInit();
			this.gbBico8.ResumeLayout(false);
			this.gbBico8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico8)).EndInit();
			this.gbBico11.ResumeLayout(false);
			this.gbBico11.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbPrecoBico11)).EndInit();
			this.ResumeLayout(false);

		}

		private Button btnAtualizarBicos;
		private Button btnLiberaBico;
		private Label lbHora;
		private PictureBox ptbHora;
		private DataGridView gvAbastecimento;
		private Button btnEmiteNFCe;
		private Panel panel2;
		private GroupBox gbBico20;
		private PictureBox ptbPrecoBico20;
		private Label lbTotal20;
		private Label lbLitros20;
		private Label lbValor20;
		private Label lbNomeBico20;
		private Label lbStatus20;
		private GroupBox gbBico15;
		private PictureBox ptbPrecoBico15;
		private Label lbTotal15;
		private Label lbLitros15;
		private Label lbValor15;
		private Label lbNomeBico15;
		private Label lbStatus15;
		private GroupBox gbBico19;
		private PictureBox ptbPrecoBico19;
		private Label lbTotal19;
		private Label lbLitros19;
		private Label lbValor19;
		private Label lbNomeBico19;
		private Label lbStatus19;
		private GroupBox gbBico10;
		private PictureBox ptbPrecoBico10;
		private Label lbTotal10;
		private Label lbLitros10;
		private Label lbValor10;
		private Label lbNomeBico10;
		private Label lbStatus10;
		private GroupBox gbBico18;
		private PictureBox ptbPrecoBico18;
		private Label lbTotal18;
		private Label lbLitros18;
		private Label lbValor18;
		private Label lbNomeBico18;
		private Label lbStatus18;
		private GroupBox gbBico14;
		private PictureBox ptbPrecoBico14;
		private Label lbTotal14;
		private Label lbLitros14;
		private Label lbValor14;
		private Label lbNomeBico14;
		private Label lbStatus14;
		private GroupBox gbBico17;
		private PictureBox ptbPrecoBico17;
		private Label lbTotal17;
		private Label lbLitros17;
		private Label lbValor17;
		private Label lbNomeBico17;
		private Label lbStatus17;
		private GroupBox gbBico5;
		private PictureBox ptbPrecoBico5;
		private Label lbTotal5;
		private Label lbLitros5;
		private Label lbValor5;
		private Label lbNomeBico5;
		private Label lbStatus5;
		private GroupBox gbBico1;
		private PictureBox ptbPrecoBico1;
		private Label lbTotal1;
		private Label lbLitros1;
		private Label lbValor1;
		private Label lbNomeBico1;
		private Label lbStatus1;
		private GroupBox gbBico16;
		private PictureBox ptbPrecoBico16;
		private Label lbTotal16;
		private Label lbLitros16;
		private Label lbValor16;
		private Label lbNomeBico16;
		private Label lbStatus16;
		private GroupBox gbBico6;
		private PictureBox ptbPrecoBico6;
		private Label lbTotal6;
		private Label lbLitros6;
		private Label lbValor6;
		private Label lbNomeBico6;
		private Label lbStatus6;
		private GroupBox gbBico13;
		private PictureBox ptbPrecoBico13;
		private Label lbTotal13;
		private Label lbLitros13;
		private Label lbValor13;
		private Label lbNomeBico13;
		private Label lbStatus13;
		private GroupBox gbBico2;
		private PictureBox ptbPrecoBico2;
		private Label lbTotal2;
		private Label lbLitros2;
		private Label lbValor2;
		private Label lbNomeBico2;
		private Label lbStatus2;
		private GroupBox gbBico9;
		private PictureBox ptbPrecoBico9;
		private Label lbTotal9;
		private Label lbLitros9;
		private Label lbValor9;
		private Label lbNomeBico9;
		private Label lbStatus9;
		private GroupBox gbBico7;
		private PictureBox ptbPrecoBico7;
		private Label lbTotal7;
		private Label lbLitros7;
		private Label lbValor7;
		private Label lbNomeBico7;
		private Label lbStatus7;
		private GroupBox gbBico12;
		private PictureBox ptbPrecoBico12;
		private Label lbTotal12;
		private Label lbLitros12;
		private Label lbValor12;
		private Label lbNomeBico12;
		private Label lbStatus12;
		private GroupBox gbBico3;
		private PictureBox ptbPrecoBico3;
		private Label lbTotal3;
		private Label lbLitros3;
		private Label lbValor3;
		private Label lbNomeBico3;
		private Label lbStatus3;
		private GroupBox gbBico4;
		private PictureBox ptbPrecoBico4;
		private Label lbTotal4;
		private Label lbLitros4;
		private Label lbValor4;
		private Label lbNomeBico4;
		private Label lbStatus4;
		private GroupBox gbBico8;
		private PictureBox ptbPrecoBico8;
		private Label lbTotal8;
		private Label lbLitros8;
		private Label lbValor8;
		private Label lbNomeBico8;
		private Label lbStatus8;
		private GroupBox gbBico11;
		private PictureBox ptbPrecoBico11;
		private Label lbTotal11;
		private Label lbLitros11;
		private Label lbValor11;
		private Label lbNomeBico11;
		private Label lbStatus11;
		private Button btnEndereco;
		private TextBox txtEndereco;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column7;
		private DataGridViewTextBoxColumn Column4;
		private DataGridViewTextBoxColumn Column5;
		private DataGridViewTextBoxColumn Column6;
		private DataGridViewCheckBoxColumn Column3;
		private CheckBox ckbAfericao;
	}
}
