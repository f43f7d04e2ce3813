namespace BRISATEC.FATURAMENTO
{
    public partial class emite_NFePedido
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(emite_NFePedido));
            gbTopo = new System.Windows.Forms.GroupBox();
            txtClienteFaturar = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            txtVend = new System.Windows.Forms.TextBox();
            txtCVend = new NumericBox.NumericBox();
            label6 = new System.Windows.Forms.Label();
            txtParticip = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            txtCFOP = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txtCondic = new System.Windows.Forms.TextBox();
            txtCCondic = new NumericBox.NumericBox();
            label3 = new System.Windows.Forms.Label();
            txtData = new System.Windows.Forms.MaskedTextBox();
            label2 = new System.Windows.Forms.Label();
            btnPesq = new System.Windows.Forms.PictureBox();
            txtPed = new NumericBox.NumericBox();
            lbPedido = new System.Windows.Forms.Label();
            gvPedidos = new System.Windows.Forms.DataGridView();
            Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            gbDupl = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            txtValorEntrada = new NumericBox.NumericBox();
            txtValor24 = new NumericBox.NumericBox();
            txtDt24 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo24 = new NumericBox.NumericBox();
            txtValor23 = new NumericBox.NumericBox();
            txtDt23 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo23 = new NumericBox.NumericBox();
            txtValor22 = new NumericBox.NumericBox();
            txtDt22 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo22 = new NumericBox.NumericBox();
            txtValor21 = new NumericBox.NumericBox();
            txtDt21 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo21 = new NumericBox.NumericBox();
            txtValor20 = new NumericBox.NumericBox();
            txtDt20 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo20 = new NumericBox.NumericBox();
            txtValor19 = new NumericBox.NumericBox();
            txtDt19 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo19 = new NumericBox.NumericBox();
            txtValor18 = new NumericBox.NumericBox();
            txtDt18 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo18 = new NumericBox.NumericBox();
            txtValor17 = new NumericBox.NumericBox();
            txtDt17 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo17 = new NumericBox.NumericBox();
            txtValor16 = new NumericBox.NumericBox();
            txtDt16 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo16 = new NumericBox.NumericBox();
            txtValor15 = new NumericBox.NumericBox();
            txtDt15 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo15 = new NumericBox.NumericBox();
            txtValor14 = new NumericBox.NumericBox();
            txtDt14 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo14 = new NumericBox.NumericBox();
            txtValor13 = new NumericBox.NumericBox();
            txtDt13 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo13 = new NumericBox.NumericBox();
            txtValor12 = new NumericBox.NumericBox();
            txtDt12 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo12 = new NumericBox.NumericBox();
            txtValor11 = new NumericBox.NumericBox();
            txtDt11 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo11 = new NumericBox.NumericBox();
            txtValor10 = new NumericBox.NumericBox();
            txtDt10 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo10 = new NumericBox.NumericBox();
            txtValor9 = new NumericBox.NumericBox();
            txtDt9 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo9 = new NumericBox.NumericBox();
            txtValor8 = new NumericBox.NumericBox();
            txtDt8 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo8 = new NumericBox.NumericBox();
            txtValor7 = new NumericBox.NumericBox();
            txtDt7 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo7 = new NumericBox.NumericBox();
            txtValor6 = new NumericBox.NumericBox();
            txtDt6 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo6 = new NumericBox.NumericBox();
            txtValor5 = new NumericBox.NumericBox();
            txtDt5 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo5 = new NumericBox.NumericBox();
            txtValor4 = new NumericBox.NumericBox();
            txtDt4 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo4 = new NumericBox.NumericBox();
            txtValor3 = new NumericBox.NumericBox();
            txtDt3 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo3 = new NumericBox.NumericBox();
            txtValor2 = new NumericBox.NumericBox();
            txtDt2 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo2 = new NumericBox.NumericBox();
            txtValor1 = new NumericBox.NumericBox();
            txtDt1 = new System.Windows.Forms.MaskedTextBox();
            txtPrazo1 = new NumericBox.NumericBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            lbCgc = new System.Windows.Forms.Label();
            lbCliente = new System.Windows.Forms.Label();
            txtCgc = new System.Windows.Forms.TextBox();
            txtCliente = new System.Windows.Forms.TextBox();
            txtNotaNfse = new NumericBox.NumericBox();
            txtSerieNFSe = new System.Windows.Forms.TextBox();
            lbNFSe = new System.Windows.Forms.Label();
            txtNotaNfce = new NumericBox.NumericBox();
            txtSerieNfce = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            txtTotal = new NumericBox.NumericBox();
            label10 = new System.Windows.Forms.Label();
            txtNota = new NumericBox.NumericBox();
            txtSerie = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            txtObs2 = new System.Windows.Forms.TextBox();
            txtObs1 = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            txtDesc = new NumericBox.NumericBox();
            lbDesconto = new System.Windows.Forms.Label();
            btnNfce = new System.Windows.Forms.Button();
            btnNfse = new System.Windows.Forms.Button();
            btnNfe = new System.Windows.Forms.Button();
            btnSair = new System.Windows.Forms.Button();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            tabPage2 = new System.Windows.Forms.TabPage();
            gvRequis = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            gbTopo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnPesq).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvPedidos).BeginInit();
            gbDupl.SuspendLayout();
            groupBox1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gvRequis).BeginInit();
            SuspendLayout();
            // 
            // gbTopo
            // 
            gbTopo.Controls.Add(txtClienteFaturar);
            gbTopo.Controls.Add(label12);
            gbTopo.Controls.Add(txtVend);
            gbTopo.Controls.Add(txtCVend);
            gbTopo.Controls.Add(label6);
            gbTopo.Controls.Add(txtParticip);
            gbTopo.Controls.Add(label5);
            gbTopo.Controls.Add(txtCFOP);
            gbTopo.Controls.Add(label4);
            gbTopo.Controls.Add(txtCondic);
            gbTopo.Controls.Add(txtCCondic);
            gbTopo.Controls.Add(label3);
            gbTopo.Controls.Add(txtData);
            gbTopo.Controls.Add(label2);
            gbTopo.Controls.Add(btnPesq);
            gbTopo.Controls.Add(txtPed);
            gbTopo.Controls.Add(lbPedido);
            gbTopo.Location = new System.Drawing.Point(13, 14);
            gbTopo.Name = "gbTopo";
            gbTopo.Size = new System.Drawing.Size(943, 91);
            gbTopo.TabIndex = 0;
            gbTopo.TabStop = false;
            // 
            // txtClienteFaturar
            // 
            txtClienteFaturar.Enabled = false;
            txtClienteFaturar.Location = new System.Drawing.Point(219, 58);
            txtClienteFaturar.Name = "txtClienteFaturar";
            txtClienteFaturar.Size = new System.Drawing.Size(366, 20);
            txtClienteFaturar.TabIndex = 48;
            txtClienteFaturar.Enter += txtClienteFaturar_Enter;
            txtClienteFaturar.Leave += txtClienteFaturar_Leave;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(104, 61);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(111, 13);
            label12.TabIndex = 47;
            label12.Text = "Participante à Faturar:";
            // 
            // txtVend
            // 
            txtVend.Enabled = false;
            txtVend.Location = new System.Drawing.Point(715, 38);
            txtVend.Name = "txtVend";
            txtVend.Size = new System.Drawing.Size(228, 20);
            txtVend.TabIndex = 46;
            // 
            // txtCVend
            // 
            txtCVend.BackColor = System.Drawing.SystemColors.Window;
            txtCVend.Cursor = System.Windows.Forms.Cursors.Default;
            txtCVend.Enabled = false;
            txtCVend.Location = new System.Drawing.Point(677, 38);
            txtCVend.Name = "txtCVend";
            txtCVend.NegativeNumberColor = System.Drawing.Color.Red;
            txtCVend.NoDigitsAfterDecimalSymbol = 0;
            txtCVend.Size = new System.Drawing.Size(37, 20);
            txtCVend.TabIndex = 45;
            txtCVend.Text = "0";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(619, 42);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(56, 13);
            label6.TabIndex = 44;
            label6.Text = "Vendedor:";
            // 
            // txtParticip
            // 
            txtParticip.Enabled = false;
            txtParticip.Location = new System.Drawing.Point(219, 38);
            txtParticip.Name = "txtParticip";
            txtParticip.Size = new System.Drawing.Size(366, 20);
            txtParticip.TabIndex = 43;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(150, 41);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(66, 13);
            label5.TabIndex = 42;
            label5.Text = "Participante:";
            // 
            // txtCFOP
            // 
            txtCFOP.Enabled = false;
            txtCFOP.Location = new System.Drawing.Point(715, 18);
            txtCFOP.Name = "txtCFOP";
            txtCFOP.Size = new System.Drawing.Size(228, 20);
            txtCFOP.TabIndex = 41;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(674, 22);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(38, 13);
            label4.TabIndex = 40;
            label4.Text = "CFOP:";
            // 
            // txtCondic
            // 
            txtCondic.Enabled = false;
            txtCondic.Location = new System.Drawing.Point(442, 18);
            txtCondic.Name = "txtCondic";
            txtCondic.Size = new System.Drawing.Size(226, 20);
            txtCondic.TabIndex = 39;
            // 
            // txtCCondic
            // 
            txtCCondic.BackColor = System.Drawing.SystemColors.Window;
            txtCCondic.Cursor = System.Windows.Forms.Cursors.Default;
            txtCCondic.Enabled = false;
            txtCCondic.Location = new System.Drawing.Point(405, 18);
            txtCCondic.Name = "txtCCondic";
            txtCCondic.NegativeNumberColor = System.Drawing.Color.Red;
            txtCCondic.NoDigitsAfterDecimalSymbol = 0;
            txtCCondic.Size = new System.Drawing.Size(37, 20);
            txtCCondic.TabIndex = 38;
            txtCCondic.Text = "0";
            txtCCondic.Leave += txtCCondic_Leave;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(298, 22);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(104, 13);
            label3.TabIndex = 37;
            label3.Text = "Condição de Venda:";
            // 
            // txtData
            // 
            txtData.Enabled = false;
            txtData.Location = new System.Drawing.Point(219, 18);
            txtData.Mask = "00/00/0000";
            txtData.Name = "txtData";
            txtData.Size = new System.Drawing.Size(74, 20);
            txtData.TabIndex = 36;
            txtData.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(183, 21);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(33, 13);
            label2.TabIndex = 35;
            label2.Text = "Data:";
            // 
            // btnPesq
            // 
            btnPesq.Image = BRISATEC.Properties.Resources._30;
            btnPesq.Location = new System.Drawing.Point(157, 18);
            btnPesq.Name = "btnPesq";
            btnPesq.Size = new System.Drawing.Size(20, 20);
            btnPesq.TabIndex = 34;
            btnPesq.TabStop = false;
            btnPesq.Click += btnPesq_Click;
            // 
            // txtPed
            // 
            txtPed.BackColor = System.Drawing.SystemColors.Window;
            txtPed.Cursor = System.Windows.Forms.Cursors.Default;
            txtPed.Location = new System.Drawing.Point(77, 18);
            txtPed.Name = "txtPed";
            txtPed.NegativeNumberColor = System.Drawing.Color.Red;
            txtPed.NoDigitsAfterDecimalSymbol = 0;
            txtPed.Size = new System.Drawing.Size(76, 20);
            txtPed.TabIndex = 1;
            txtPed.Text = "0";
            txtPed.Leave += txtPed_Leave;
            // 
            // lbPedido
            // 
            lbPedido.AutoSize = true;
            lbPedido.Location = new System.Drawing.Point(31, 22);
            lbPedido.Name = "lbPedido";
            lbPedido.Size = new System.Drawing.Size(43, 13);
            lbPedido.TabIndex = 0;
            lbPedido.Text = "Pedido:";
            // 
            // gvPedidos
            // 
            gvPedidos.AllowUserToAddRows = false;
            gvPedidos.AllowUserToDeleteRows = false;
            gvPedidos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gvPedidos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Column1, Column2, Column3, Column4, Column5, Column6, Column7, Column8, Column9 });
            gvPedidos.Location = new System.Drawing.Point(6, 6);
            gvPedidos.Name = "gvPedidos";
            gvPedidos.RowHeadersWidth = 15;
            gvPedidos.Size = new System.Drawing.Size(921, 178);
            gvPedidos.TabIndex = 1;
            gvPedidos.CellEndEdit += gvPedidos_CellEndEdit;
            gvPedidos.CellFormatting += gvPedidos_CellFormatting;
            // 
            // Column1
            // 
            Column1.DataPropertyName = "est_cod";
            Column1.HeaderText = "Código";
            Column1.Name = "Column1";
            Column1.Width = 120;
            // 
            // Column2
            // 
            Column2.DataPropertyName = "est_nomes";
            Column2.HeaderText = "Descrição";
            Column2.Name = "Column2";
            Column2.Width = 300;
            // 
            // Column3
            // 
            Column3.DataPropertyName = "ped_qtdade";
            Column3.HeaderText = "Qtde Venda";
            Column3.Name = "Column3";
            // 
            // Column4
            // 
            Column4.DataPropertyName = "ped_qtrec";
            Column4.HeaderText = "Qtde Entregue";
            Column4.Name = "Column4";
            // 
            // Column5
            // 
            Column5.DataPropertyName = "ped_qtpend";
            Column5.HeaderText = "Qtde a Faturar";
            Column5.Name = "Column5";
            // 
            // Column6
            // 
            Column6.DataPropertyName = "ped_preco";
            Column6.HeaderText = "Valor Unitário";
            Column6.Name = "Column6";
            // 
            // Column7
            // 
            Column7.DataPropertyName = "ped_total";
            Column7.HeaderText = "Valor Total";
            Column7.Name = "Column7";
            // 
            // Column8
            // 
            Column8.DataPropertyName = "ped_obs1";
            Column8.HeaderText = "Obs";
            Column8.Name = "Column8";
            Column8.Width = 150;
            // 
            // Column9
            // 
            Column9.DataPropertyName = "ped_obs2";
            Column9.HeaderText = "";
            Column9.Name = "Column9";
            Column9.Width = 150;
            // 
            // gbDupl
            // 
            gbDupl.Controls.Add(label1);
            gbDupl.Controls.Add(txtValorEntrada);
            gbDupl.Controls.Add(txtValor24);
            gbDupl.Controls.Add(txtDt24);
            gbDupl.Controls.Add(txtPrazo24);
            gbDupl.Controls.Add(txtValor23);
            gbDupl.Controls.Add(txtDt23);
            gbDupl.Controls.Add(txtPrazo23);
            gbDupl.Controls.Add(txtValor22);
            gbDupl.Controls.Add(txtDt22);
            gbDupl.Controls.Add(txtPrazo22);
            gbDupl.Controls.Add(txtValor21);
            gbDupl.Controls.Add(txtDt21);
            gbDupl.Controls.Add(txtPrazo21);
            gbDupl.Controls.Add(txtValor20);
            gbDupl.Controls.Add(txtDt20);
            gbDupl.Controls.Add(txtPrazo20);
            gbDupl.Controls.Add(txtValor19);
            gbDupl.Controls.Add(txtDt19);
            gbDupl.Controls.Add(txtPrazo19);
            gbDupl.Controls.Add(txtValor18);
            gbDupl.Controls.Add(txtDt18);
            gbDupl.Controls.Add(txtPrazo18);
            gbDupl.Controls.Add(txtValor17);
            gbDupl.Controls.Add(txtDt17);
            gbDupl.Controls.Add(txtPrazo17);
            gbDupl.Controls.Add(txtValor16);
            gbDupl.Controls.Add(txtDt16);
            gbDupl.Controls.Add(txtPrazo16);
            gbDupl.Controls.Add(txtValor15);
            gbDupl.Controls.Add(txtDt15);
            gbDupl.Controls.Add(txtPrazo15);
            gbDupl.Controls.Add(txtValor14);
            gbDupl.Controls.Add(txtDt14);
            gbDupl.Controls.Add(txtPrazo14);
            gbDupl.Controls.Add(txtValor13);
            gbDupl.Controls.Add(txtDt13);
            gbDupl.Controls.Add(txtPrazo13);
            gbDupl.Controls.Add(txtValor12);
            gbDupl.Controls.Add(txtDt12);
            gbDupl.Controls.Add(txtPrazo12);
            gbDupl.Controls.Add(txtValor11);
            gbDupl.Controls.Add(txtDt11);
            gbDupl.Controls.Add(txtPrazo11);
            gbDupl.Controls.Add(txtValor10);
            gbDupl.Controls.Add(txtDt10);
            gbDupl.Controls.Add(txtPrazo10);
            gbDupl.Controls.Add(txtValor9);
            gbDupl.Controls.Add(txtDt9);
            gbDupl.Controls.Add(txtPrazo9);
            gbDupl.Controls.Add(txtValor8);
            gbDupl.Controls.Add(txtDt8);
            gbDupl.Controls.Add(txtPrazo8);
            gbDupl.Controls.Add(txtValor7);
            gbDupl.Controls.Add(txtDt7);
            gbDupl.Controls.Add(txtPrazo7);
            gbDupl.Controls.Add(txtValor6);
            gbDupl.Controls.Add(txtDt6);
            gbDupl.Controls.Add(txtPrazo6);
            gbDupl.Controls.Add(txtValor5);
            gbDupl.Controls.Add(txtDt5);
            gbDupl.Controls.Add(txtPrazo5);
            gbDupl.Controls.Add(txtValor4);
            gbDupl.Controls.Add(txtDt4);
            gbDupl.Controls.Add(txtPrazo4);
            gbDupl.Controls.Add(txtValor3);
            gbDupl.Controls.Add(txtDt3);
            gbDupl.Controls.Add(txtPrazo3);
            gbDupl.Controls.Add(txtValor2);
            gbDupl.Controls.Add(txtDt2);
            gbDupl.Controls.Add(txtPrazo2);
            gbDupl.Controls.Add(txtValor1);
            gbDupl.Controls.Add(txtDt1);
            gbDupl.Controls.Add(txtPrazo1);
            gbDupl.Location = new System.Drawing.Point(13, 329);
            gbDupl.Name = "gbDupl";
            gbDupl.Size = new System.Drawing.Size(448, 287);
            gbDupl.TabIndex = 2;
            gbDupl.TabStop = false;
            gbDupl.Text = "Duplicatas";
            gbDupl.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(59, 18);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(74, 13);
            label1.TabIndex = 62;
            label1.Text = "Valor Entrada:";
            // 
            // txtValorEntrada
            // 
            txtValorEntrada.BackColor = System.Drawing.SystemColors.Window;
            txtValorEntrada.Cursor = System.Windows.Forms.Cursors.Default;
            txtValorEntrada.Location = new System.Drawing.Point(136, 15);
            txtValorEntrada.Name = "txtValorEntrada";
            txtValorEntrada.NegativeNumberColor = System.Drawing.Color.Red;
            txtValorEntrada.Size = new System.Drawing.Size(79, 20);
            txtValorEntrada.TabIndex = 96;
            txtValorEntrada.Text = "0,00";
            txtValorEntrada.Leave += txtValorEntrada_Leave;
            // 
            // txtValor24
            // 
            txtValor24.BackColor = System.Drawing.SystemColors.Window;
            txtValor24.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor24.Location = new System.Drawing.Point(361, 261);
            txtValor24.Name = "txtValor24";
            txtValor24.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor24.Size = new System.Drawing.Size(79, 20);
            txtValor24.TabIndex = 95;
            txtValor24.Text = "0,00";
            // 
            // txtDt24
            // 
            txtDt24.Location = new System.Drawing.Point(279, 261);
            txtDt24.Mask = "00/00/0000";
            txtDt24.Name = "txtDt24";
            txtDt24.Size = new System.Drawing.Size(79, 20);
            txtDt24.TabIndex = 94;
            txtDt24.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo24
            // 
            txtPrazo24.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo24.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo24.Location = new System.Drawing.Point(238, 261);
            txtPrazo24.Name = "txtPrazo24";
            txtPrazo24.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo24.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo24.Size = new System.Drawing.Size(38, 20);
            txtPrazo24.TabIndex = 93;
            txtPrazo24.Text = "0";
            txtPrazo24.Leave += txtPrazo24_Leave;
            // 
            // txtValor23
            // 
            txtValor23.BackColor = System.Drawing.SystemColors.Window;
            txtValor23.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor23.Location = new System.Drawing.Point(361, 241);
            txtValor23.Name = "txtValor23";
            txtValor23.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor23.Size = new System.Drawing.Size(79, 20);
            txtValor23.TabIndex = 92;
            txtValor23.Text = "0,00";
            // 
            // txtDt23
            // 
            txtDt23.Location = new System.Drawing.Point(279, 241);
            txtDt23.Mask = "00/00/0000";
            txtDt23.Name = "txtDt23";
            txtDt23.Size = new System.Drawing.Size(79, 20);
            txtDt23.TabIndex = 91;
            txtDt23.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo23
            // 
            txtPrazo23.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo23.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo23.Location = new System.Drawing.Point(238, 241);
            txtPrazo23.Name = "txtPrazo23";
            txtPrazo23.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo23.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo23.Size = new System.Drawing.Size(38, 20);
            txtPrazo23.TabIndex = 90;
            txtPrazo23.Text = "0";
            txtPrazo23.Leave += txtPrazo23_Leave;
            // 
            // txtValor22
            // 
            txtValor22.BackColor = System.Drawing.SystemColors.Window;
            txtValor22.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor22.Location = new System.Drawing.Point(361, 221);
            txtValor22.Name = "txtValor22";
            txtValor22.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor22.Size = new System.Drawing.Size(79, 20);
            txtValor22.TabIndex = 89;
            txtValor22.Text = "0,00";
            // 
            // txtDt22
            // 
            txtDt22.Location = new System.Drawing.Point(279, 221);
            txtDt22.Mask = "00/00/0000";
            txtDt22.Name = "txtDt22";
            txtDt22.Size = new System.Drawing.Size(79, 20);
            txtDt22.TabIndex = 88;
            txtDt22.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo22
            // 
            txtPrazo22.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo22.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo22.Location = new System.Drawing.Point(238, 221);
            txtPrazo22.Name = "txtPrazo22";
            txtPrazo22.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo22.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo22.Size = new System.Drawing.Size(38, 20);
            txtPrazo22.TabIndex = 87;
            txtPrazo22.Text = "0";
            txtPrazo22.Leave += txtPrazo22_Leave;
            // 
            // txtValor21
            // 
            txtValor21.BackColor = System.Drawing.SystemColors.Window;
            txtValor21.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor21.Location = new System.Drawing.Point(361, 201);
            txtValor21.Name = "txtValor21";
            txtValor21.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor21.Size = new System.Drawing.Size(79, 20);
            txtValor21.TabIndex = 86;
            txtValor21.Text = "0,00";
            // 
            // txtDt21
            // 
            txtDt21.Location = new System.Drawing.Point(279, 201);
            txtDt21.Mask = "00/00/0000";
            txtDt21.Name = "txtDt21";
            txtDt21.Size = new System.Drawing.Size(79, 20);
            txtDt21.TabIndex = 85;
            txtDt21.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo21
            // 
            txtPrazo21.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo21.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo21.Location = new System.Drawing.Point(238, 201);
            txtPrazo21.Name = "txtPrazo21";
            txtPrazo21.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo21.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo21.Size = new System.Drawing.Size(38, 20);
            txtPrazo21.TabIndex = 84;
            txtPrazo21.Text = "0";
            txtPrazo21.Leave += txtPrazo21_Leave;
            // 
            // txtValor20
            // 
            txtValor20.BackColor = System.Drawing.SystemColors.Window;
            txtValor20.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor20.Location = new System.Drawing.Point(361, 181);
            txtValor20.Name = "txtValor20";
            txtValor20.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor20.Size = new System.Drawing.Size(79, 20);
            txtValor20.TabIndex = 83;
            txtValor20.Text = "0,00";
            // 
            // txtDt20
            // 
            txtDt20.Location = new System.Drawing.Point(279, 181);
            txtDt20.Mask = "00/00/0000";
            txtDt20.Name = "txtDt20";
            txtDt20.Size = new System.Drawing.Size(79, 20);
            txtDt20.TabIndex = 82;
            txtDt20.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo20
            // 
            txtPrazo20.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo20.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo20.Location = new System.Drawing.Point(238, 181);
            txtPrazo20.Name = "txtPrazo20";
            txtPrazo20.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo20.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo20.Size = new System.Drawing.Size(38, 20);
            txtPrazo20.TabIndex = 81;
            txtPrazo20.Text = "0";
            txtPrazo20.Leave += txtPrazo20_Leave;
            // 
            // txtValor19
            // 
            txtValor19.BackColor = System.Drawing.SystemColors.Window;
            txtValor19.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor19.Location = new System.Drawing.Point(361, 161);
            txtValor19.Name = "txtValor19";
            txtValor19.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor19.Size = new System.Drawing.Size(79, 20);
            txtValor19.TabIndex = 80;
            txtValor19.Text = "0,00";
            // 
            // txtDt19
            // 
            txtDt19.Location = new System.Drawing.Point(279, 161);
            txtDt19.Mask = "00/00/0000";
            txtDt19.Name = "txtDt19";
            txtDt19.Size = new System.Drawing.Size(79, 20);
            txtDt19.TabIndex = 79;
            txtDt19.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo19
            // 
            txtPrazo19.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo19.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo19.Location = new System.Drawing.Point(238, 161);
            txtPrazo19.Name = "txtPrazo19";
            txtPrazo19.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo19.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo19.Size = new System.Drawing.Size(38, 20);
            txtPrazo19.TabIndex = 78;
            txtPrazo19.Text = "0";
            txtPrazo19.Leave += txtPrazo19_Leave;
            // 
            // txtValor18
            // 
            txtValor18.BackColor = System.Drawing.SystemColors.Window;
            txtValor18.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor18.Location = new System.Drawing.Point(361, 141);
            txtValor18.Name = "txtValor18";
            txtValor18.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor18.Size = new System.Drawing.Size(79, 20);
            txtValor18.TabIndex = 77;
            txtValor18.Text = "0,00";
            // 
            // txtDt18
            // 
            txtDt18.Location = new System.Drawing.Point(279, 141);
            txtDt18.Mask = "00/00/0000";
            txtDt18.Name = "txtDt18";
            txtDt18.Size = new System.Drawing.Size(79, 20);
            txtDt18.TabIndex = 76;
            txtDt18.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo18
            // 
            txtPrazo18.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo18.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo18.Location = new System.Drawing.Point(238, 141);
            txtPrazo18.Name = "txtPrazo18";
            txtPrazo18.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo18.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo18.Size = new System.Drawing.Size(38, 20);
            txtPrazo18.TabIndex = 75;
            txtPrazo18.Text = "0";
            txtPrazo18.Leave += txtPrazo18_Leave;
            // 
            // txtValor17
            // 
            txtValor17.BackColor = System.Drawing.SystemColors.Window;
            txtValor17.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor17.Location = new System.Drawing.Point(361, 121);
            txtValor17.Name = "txtValor17";
            txtValor17.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor17.Size = new System.Drawing.Size(79, 20);
            txtValor17.TabIndex = 74;
            txtValor17.Text = "0,00";
            // 
            // txtDt17
            // 
            txtDt17.Location = new System.Drawing.Point(279, 121);
            txtDt17.Mask = "00/00/0000";
            txtDt17.Name = "txtDt17";
            txtDt17.Size = new System.Drawing.Size(79, 20);
            txtDt17.TabIndex = 73;
            txtDt17.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo17
            // 
            txtPrazo17.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo17.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo17.Location = new System.Drawing.Point(238, 121);
            txtPrazo17.Name = "txtPrazo17";
            txtPrazo17.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo17.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo17.Size = new System.Drawing.Size(38, 20);
            txtPrazo17.TabIndex = 72;
            txtPrazo17.Text = "0";
            txtPrazo17.Leave += txtPrazo17_Leave;
            // 
            // txtValor16
            // 
            txtValor16.BackColor = System.Drawing.SystemColors.Window;
            txtValor16.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor16.Location = new System.Drawing.Point(361, 101);
            txtValor16.Name = "txtValor16";
            txtValor16.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor16.Size = new System.Drawing.Size(79, 20);
            txtValor16.TabIndex = 71;
            txtValor16.Text = "0,00";
            // 
            // txtDt16
            // 
            txtDt16.Location = new System.Drawing.Point(279, 101);
            txtDt16.Mask = "00/00/0000";
            txtDt16.Name = "txtDt16";
            txtDt16.Size = new System.Drawing.Size(79, 20);
            txtDt16.TabIndex = 70;
            txtDt16.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo16
            // 
            txtPrazo16.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo16.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo16.Location = new System.Drawing.Point(238, 101);
            txtPrazo16.Name = "txtPrazo16";
            txtPrazo16.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo16.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo16.Size = new System.Drawing.Size(38, 20);
            txtPrazo16.TabIndex = 69;
            txtPrazo16.Text = "0";
            txtPrazo16.Leave += txtPrazo16_Leave;
            // 
            // txtValor15
            // 
            txtValor15.BackColor = System.Drawing.SystemColors.Window;
            txtValor15.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor15.Location = new System.Drawing.Point(361, 81);
            txtValor15.Name = "txtValor15";
            txtValor15.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor15.Size = new System.Drawing.Size(79, 20);
            txtValor15.TabIndex = 68;
            txtValor15.Text = "0,00";
            // 
            // txtDt15
            // 
            txtDt15.Location = new System.Drawing.Point(279, 81);
            txtDt15.Mask = "00/00/0000";
            txtDt15.Name = "txtDt15";
            txtDt15.Size = new System.Drawing.Size(79, 20);
            txtDt15.TabIndex = 67;
            txtDt15.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo15
            // 
            txtPrazo15.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo15.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo15.Location = new System.Drawing.Point(238, 81);
            txtPrazo15.Name = "txtPrazo15";
            txtPrazo15.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo15.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo15.Size = new System.Drawing.Size(38, 20);
            txtPrazo15.TabIndex = 66;
            txtPrazo15.Text = "0";
            txtPrazo15.Leave += txtPrazo15_Leave;
            // 
            // txtValor14
            // 
            txtValor14.BackColor = System.Drawing.SystemColors.Window;
            txtValor14.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor14.Location = new System.Drawing.Point(361, 61);
            txtValor14.Name = "txtValor14";
            txtValor14.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor14.Size = new System.Drawing.Size(79, 20);
            txtValor14.TabIndex = 65;
            txtValor14.Text = "0,00";
            // 
            // txtDt14
            // 
            txtDt14.Location = new System.Drawing.Point(279, 61);
            txtDt14.Mask = "00/00/0000";
            txtDt14.Name = "txtDt14";
            txtDt14.Size = new System.Drawing.Size(79, 20);
            txtDt14.TabIndex = 64;
            txtDt14.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo14
            // 
            txtPrazo14.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo14.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo14.Location = new System.Drawing.Point(238, 61);
            txtPrazo14.Name = "txtPrazo14";
            txtPrazo14.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo14.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo14.Size = new System.Drawing.Size(38, 20);
            txtPrazo14.TabIndex = 63;
            txtPrazo14.Text = "0";
            txtPrazo14.Leave += txtPrazo14_Leave;
            // 
            // txtValor13
            // 
            txtValor13.BackColor = System.Drawing.SystemColors.Window;
            txtValor13.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor13.Location = new System.Drawing.Point(361, 41);
            txtValor13.Name = "txtValor13";
            txtValor13.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor13.Size = new System.Drawing.Size(79, 20);
            txtValor13.TabIndex = 62;
            txtValor13.Text = "0,00";
            // 
            // txtDt13
            // 
            txtDt13.Location = new System.Drawing.Point(279, 41);
            txtDt13.Mask = "00/00/0000";
            txtDt13.Name = "txtDt13";
            txtDt13.Size = new System.Drawing.Size(79, 20);
            txtDt13.TabIndex = 61;
            txtDt13.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo13
            // 
            txtPrazo13.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo13.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo13.Location = new System.Drawing.Point(238, 41);
            txtPrazo13.Name = "txtPrazo13";
            txtPrazo13.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo13.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo13.Size = new System.Drawing.Size(38, 20);
            txtPrazo13.TabIndex = 60;
            txtPrazo13.Text = "0";
            txtPrazo13.Leave += txtPrazo13_Leave;
            // 
            // txtValor12
            // 
            txtValor12.BackColor = System.Drawing.SystemColors.Window;
            txtValor12.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor12.Location = new System.Drawing.Point(136, 261);
            txtValor12.Name = "txtValor12";
            txtValor12.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor12.Size = new System.Drawing.Size(79, 20);
            txtValor12.TabIndex = 59;
            txtValor12.Text = "0,00";
            // 
            // txtDt12
            // 
            txtDt12.Location = new System.Drawing.Point(54, 261);
            txtDt12.Mask = "00/00/0000";
            txtDt12.Name = "txtDt12";
            txtDt12.Size = new System.Drawing.Size(79, 20);
            txtDt12.TabIndex = 58;
            txtDt12.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo12
            // 
            txtPrazo12.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo12.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo12.Location = new System.Drawing.Point(13, 261);
            txtPrazo12.Name = "txtPrazo12";
            txtPrazo12.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo12.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo12.Size = new System.Drawing.Size(38, 20);
            txtPrazo12.TabIndex = 57;
            txtPrazo12.Text = "0";
            txtPrazo12.Leave += txtPrazo12_Leave;
            // 
            // txtValor11
            // 
            txtValor11.BackColor = System.Drawing.SystemColors.Window;
            txtValor11.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor11.Location = new System.Drawing.Point(136, 241);
            txtValor11.Name = "txtValor11";
            txtValor11.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor11.Size = new System.Drawing.Size(79, 20);
            txtValor11.TabIndex = 56;
            txtValor11.Text = "0,00";
            // 
            // txtDt11
            // 
            txtDt11.Location = new System.Drawing.Point(54, 241);
            txtDt11.Mask = "00/00/0000";
            txtDt11.Name = "txtDt11";
            txtDt11.Size = new System.Drawing.Size(79, 20);
            txtDt11.TabIndex = 55;
            txtDt11.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo11
            // 
            txtPrazo11.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo11.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo11.Location = new System.Drawing.Point(13, 241);
            txtPrazo11.Name = "txtPrazo11";
            txtPrazo11.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo11.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo11.Size = new System.Drawing.Size(38, 20);
            txtPrazo11.TabIndex = 54;
            txtPrazo11.Text = "0";
            txtPrazo11.Leave += txtPrazo11_Leave;
            // 
            // txtValor10
            // 
            txtValor10.BackColor = System.Drawing.SystemColors.Window;
            txtValor10.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor10.Location = new System.Drawing.Point(136, 221);
            txtValor10.Name = "txtValor10";
            txtValor10.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor10.Size = new System.Drawing.Size(79, 20);
            txtValor10.TabIndex = 53;
            txtValor10.Text = "0,00";
            // 
            // txtDt10
            // 
            txtDt10.Location = new System.Drawing.Point(54, 221);
            txtDt10.Mask = "00/00/0000";
            txtDt10.Name = "txtDt10";
            txtDt10.Size = new System.Drawing.Size(79, 20);
            txtDt10.TabIndex = 52;
            txtDt10.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo10
            // 
            txtPrazo10.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo10.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo10.Location = new System.Drawing.Point(13, 221);
            txtPrazo10.Name = "txtPrazo10";
            txtPrazo10.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo10.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo10.Size = new System.Drawing.Size(38, 20);
            txtPrazo10.TabIndex = 51;
            txtPrazo10.Text = "0";
            txtPrazo10.Leave += txtPrazo10_Leave;
            // 
            // txtValor9
            // 
            txtValor9.BackColor = System.Drawing.SystemColors.Window;
            txtValor9.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor9.Location = new System.Drawing.Point(136, 201);
            txtValor9.Name = "txtValor9";
            txtValor9.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor9.Size = new System.Drawing.Size(79, 20);
            txtValor9.TabIndex = 50;
            txtValor9.Text = "0,00";
            // 
            // txtDt9
            // 
            txtDt9.Location = new System.Drawing.Point(54, 201);
            txtDt9.Mask = "00/00/0000";
            txtDt9.Name = "txtDt9";
            txtDt9.Size = new System.Drawing.Size(79, 20);
            txtDt9.TabIndex = 49;
            txtDt9.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo9
            // 
            txtPrazo9.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo9.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo9.Location = new System.Drawing.Point(13, 201);
            txtPrazo9.Name = "txtPrazo9";
            txtPrazo9.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo9.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo9.Size = new System.Drawing.Size(38, 20);
            txtPrazo9.TabIndex = 48;
            txtPrazo9.Text = "0";
            txtPrazo9.Leave += txtPrazo9_Leave;
            // 
            // txtValor8
            // 
            txtValor8.BackColor = System.Drawing.SystemColors.Window;
            txtValor8.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor8.Location = new System.Drawing.Point(136, 181);
            txtValor8.Name = "txtValor8";
            txtValor8.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor8.Size = new System.Drawing.Size(79, 20);
            txtValor8.TabIndex = 47;
            txtValor8.Text = "0,00";
            // 
            // txtDt8
            // 
            txtDt8.Location = new System.Drawing.Point(54, 181);
            txtDt8.Mask = "00/00/0000";
            txtDt8.Name = "txtDt8";
            txtDt8.Size = new System.Drawing.Size(79, 20);
            txtDt8.TabIndex = 46;
            txtDt8.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo8
            // 
            txtPrazo8.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo8.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo8.Location = new System.Drawing.Point(13, 181);
            txtPrazo8.Name = "txtPrazo8";
            txtPrazo8.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo8.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo8.Size = new System.Drawing.Size(38, 20);
            txtPrazo8.TabIndex = 45;
            txtPrazo8.Text = "0";
            txtPrazo8.Leave += txtPrazo8_Leave;
            // 
            // txtValor7
            // 
            txtValor7.BackColor = System.Drawing.SystemColors.Window;
            txtValor7.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor7.Location = new System.Drawing.Point(136, 161);
            txtValor7.Name = "txtValor7";
            txtValor7.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor7.Size = new System.Drawing.Size(79, 20);
            txtValor7.TabIndex = 44;
            txtValor7.Text = "0,00";
            // 
            // txtDt7
            // 
            txtDt7.Location = new System.Drawing.Point(54, 161);
            txtDt7.Mask = "00/00/0000";
            txtDt7.Name = "txtDt7";
            txtDt7.Size = new System.Drawing.Size(79, 20);
            txtDt7.TabIndex = 43;
            txtDt7.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo7
            // 
            txtPrazo7.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo7.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo7.Location = new System.Drawing.Point(13, 161);
            txtPrazo7.Name = "txtPrazo7";
            txtPrazo7.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo7.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo7.Size = new System.Drawing.Size(38, 20);
            txtPrazo7.TabIndex = 42;
            txtPrazo7.Text = "0";
            txtPrazo7.Leave += txtPrazo7_Leave;
            // 
            // txtValor6
            // 
            txtValor6.BackColor = System.Drawing.SystemColors.Window;
            txtValor6.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor6.Location = new System.Drawing.Point(136, 141);
            txtValor6.Name = "txtValor6";
            txtValor6.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor6.Size = new System.Drawing.Size(79, 20);
            txtValor6.TabIndex = 41;
            txtValor6.Text = "0,00";
            // 
            // txtDt6
            // 
            txtDt6.Location = new System.Drawing.Point(54, 141);
            txtDt6.Mask = "00/00/0000";
            txtDt6.Name = "txtDt6";
            txtDt6.Size = new System.Drawing.Size(79, 20);
            txtDt6.TabIndex = 40;
            txtDt6.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo6
            // 
            txtPrazo6.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo6.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo6.Location = new System.Drawing.Point(13, 141);
            txtPrazo6.Name = "txtPrazo6";
            txtPrazo6.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo6.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo6.Size = new System.Drawing.Size(38, 20);
            txtPrazo6.TabIndex = 39;
            txtPrazo6.Text = "0";
            txtPrazo6.Leave += txtPrazo6_Leave;
            // 
            // txtValor5
            // 
            txtValor5.BackColor = System.Drawing.SystemColors.Window;
            txtValor5.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor5.Location = new System.Drawing.Point(136, 121);
            txtValor5.Name = "txtValor5";
            txtValor5.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor5.Size = new System.Drawing.Size(79, 20);
            txtValor5.TabIndex = 38;
            txtValor5.Text = "0,00";
            // 
            // txtDt5
            // 
            txtDt5.Location = new System.Drawing.Point(54, 121);
            txtDt5.Mask = "00/00/0000";
            txtDt5.Name = "txtDt5";
            txtDt5.Size = new System.Drawing.Size(79, 20);
            txtDt5.TabIndex = 37;
            txtDt5.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo5
            // 
            txtPrazo5.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo5.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo5.Location = new System.Drawing.Point(13, 121);
            txtPrazo5.Name = "txtPrazo5";
            txtPrazo5.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo5.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo5.Size = new System.Drawing.Size(38, 20);
            txtPrazo5.TabIndex = 36;
            txtPrazo5.Text = "0";
            txtPrazo5.Leave += txtPrazo5_Leave;
            // 
            // txtValor4
            // 
            txtValor4.BackColor = System.Drawing.SystemColors.Window;
            txtValor4.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor4.Location = new System.Drawing.Point(136, 101);
            txtValor4.Name = "txtValor4";
            txtValor4.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor4.Size = new System.Drawing.Size(79, 20);
            txtValor4.TabIndex = 35;
            txtValor4.Text = "0,00";
            // 
            // txtDt4
            // 
            txtDt4.Location = new System.Drawing.Point(54, 101);
            txtDt4.Mask = "00/00/0000";
            txtDt4.Name = "txtDt4";
            txtDt4.Size = new System.Drawing.Size(79, 20);
            txtDt4.TabIndex = 34;
            txtDt4.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo4
            // 
            txtPrazo4.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo4.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo4.Location = new System.Drawing.Point(13, 101);
            txtPrazo4.Name = "txtPrazo4";
            txtPrazo4.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo4.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo4.Size = new System.Drawing.Size(38, 20);
            txtPrazo4.TabIndex = 33;
            txtPrazo4.Text = "0";
            txtPrazo4.Leave += txtPrazo4_Leave;
            // 
            // txtValor3
            // 
            txtValor3.BackColor = System.Drawing.SystemColors.Window;
            txtValor3.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor3.Location = new System.Drawing.Point(136, 81);
            txtValor3.Name = "txtValor3";
            txtValor3.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor3.Size = new System.Drawing.Size(79, 20);
            txtValor3.TabIndex = 32;
            txtValor3.Text = "0,00";
            // 
            // txtDt3
            // 
            txtDt3.Location = new System.Drawing.Point(54, 81);
            txtDt3.Mask = "00/00/0000";
            txtDt3.Name = "txtDt3";
            txtDt3.Size = new System.Drawing.Size(79, 20);
            txtDt3.TabIndex = 31;
            txtDt3.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo3
            // 
            txtPrazo3.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo3.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo3.Location = new System.Drawing.Point(13, 81);
            txtPrazo3.Name = "txtPrazo3";
            txtPrazo3.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo3.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo3.Size = new System.Drawing.Size(38, 20);
            txtPrazo3.TabIndex = 30;
            txtPrazo3.Text = "0";
            txtPrazo3.Leave += txtPrazo3_Leave;
            // 
            // txtValor2
            // 
            txtValor2.BackColor = System.Drawing.SystemColors.Window;
            txtValor2.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor2.Location = new System.Drawing.Point(136, 61);
            txtValor2.Name = "txtValor2";
            txtValor2.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor2.Size = new System.Drawing.Size(79, 20);
            txtValor2.TabIndex = 29;
            txtValor2.Text = "0,00";
            // 
            // txtDt2
            // 
            txtDt2.Location = new System.Drawing.Point(54, 61);
            txtDt2.Mask = "00/00/0000";
            txtDt2.Name = "txtDt2";
            txtDt2.Size = new System.Drawing.Size(79, 20);
            txtDt2.TabIndex = 28;
            txtDt2.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo2
            // 
            txtPrazo2.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo2.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo2.Location = new System.Drawing.Point(13, 61);
            txtPrazo2.Name = "txtPrazo2";
            txtPrazo2.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo2.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo2.Size = new System.Drawing.Size(38, 20);
            txtPrazo2.TabIndex = 27;
            txtPrazo2.Text = "0";
            txtPrazo2.Leave += txtPrazo2_Leave;
            // 
            // txtValor1
            // 
            txtValor1.BackColor = System.Drawing.SystemColors.Window;
            txtValor1.Cursor = System.Windows.Forms.Cursors.Default;
            txtValor1.Location = new System.Drawing.Point(136, 41);
            txtValor1.Name = "txtValor1";
            txtValor1.NegativeNumberColor = System.Drawing.Color.Red;
            txtValor1.Size = new System.Drawing.Size(79, 20);
            txtValor1.TabIndex = 26;
            txtValor1.Text = "0,00";
            // 
            // txtDt1
            // 
            txtDt1.Location = new System.Drawing.Point(54, 41);
            txtDt1.Mask = "00/00/0000";
            txtDt1.Name = "txtDt1";
            txtDt1.Size = new System.Drawing.Size(79, 20);
            txtDt1.TabIndex = 25;
            txtDt1.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo1
            // 
            txtPrazo1.BackColor = System.Drawing.SystemColors.Window;
            txtPrazo1.Cursor = System.Windows.Forms.Cursors.Default;
            txtPrazo1.Location = new System.Drawing.Point(13, 41);
            txtPrazo1.Name = "txtPrazo1";
            txtPrazo1.NegativeNumberColor = System.Drawing.Color.Red;
            txtPrazo1.NoDigitsAfterDecimalSymbol = 0;
            txtPrazo1.Size = new System.Drawing.Size(38, 20);
            txtPrazo1.TabIndex = 24;
            txtPrazo1.Text = "0";
            txtPrazo1.Leave += txtPrazo1_Leave;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lbCgc);
            groupBox1.Controls.Add(lbCliente);
            groupBox1.Controls.Add(txtCgc);
            groupBox1.Controls.Add(txtCliente);
            groupBox1.Controls.Add(txtNotaNfse);
            groupBox1.Controls.Add(txtSerieNFSe);
            groupBox1.Controls.Add(lbNFSe);
            groupBox1.Controls.Add(txtNotaNfce);
            groupBox1.Controls.Add(txtSerieNfce);
            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(txtTotal);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(txtNota);
            groupBox1.Controls.Add(txtSerie);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(txtObs2);
            groupBox1.Controls.Add(txtObs1);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(txtDesc);
            groupBox1.Controls.Add(lbDesconto);
            groupBox1.Location = new System.Drawing.Point(470, 329);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(337, 287);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "Condições para Faturamento";
            // 
            // lbCgc
            // 
            lbCgc.AutoSize = true;
            lbCgc.Location = new System.Drawing.Point(10, 102);
            lbCgc.Name = "lbCgc";
            lbCgc.Size = new System.Drawing.Size(68, 13);
            lbCgc.TabIndex = 65;
            lbCgc.Text = "CPF / CNPJ:";
            lbCgc.Visible = false;
            // 
            // lbCliente
            // 
            lbCliente.AutoSize = true;
            lbCliente.Location = new System.Drawing.Point(36, 82);
            lbCliente.Name = "lbCliente";
            lbCliente.Size = new System.Drawing.Size(42, 13);
            lbCliente.TabIndex = 64;
            lbCliente.Text = "Cliente:";
            lbCliente.Visible = false;
            // 
            // txtCgc
            // 
            txtCgc.Location = new System.Drawing.Point(81, 99);
            txtCgc.Name = "txtCgc";
            txtCgc.Size = new System.Drawing.Size(121, 20);
            txtCgc.TabIndex = 63;
            txtCgc.Visible = false;
            txtCgc.Leave += txtCgc_Leave;
            // 
            // txtCliente
            // 
            txtCliente.Location = new System.Drawing.Point(81, 79);
            txtCliente.Name = "txtCliente";
            txtCliente.Size = new System.Drawing.Size(246, 20);
            txtCliente.TabIndex = 62;
            txtCliente.Visible = false;
            // 
            // txtNotaNfse
            // 
            txtNotaNfse.BackColor = System.Drawing.SystemColors.Window;
            txtNotaNfse.Cursor = System.Windows.Forms.Cursors.Default;
            txtNotaNfse.Enabled = false;
            txtNotaNfse.Location = new System.Drawing.Point(134, 161);
            txtNotaNfse.Name = "txtNotaNfse";
            txtNotaNfse.NegativeNumberColor = System.Drawing.Color.Red;
            txtNotaNfse.NoDigitsAfterDecimalSymbol = 0;
            txtNotaNfse.Size = new System.Drawing.Size(76, 20);
            txtNotaNfse.TabIndex = 59;
            txtNotaNfse.Text = "0";
            txtNotaNfse.Visible = false;
            // 
            // txtSerieNFSe
            // 
            txtSerieNFSe.Enabled = false;
            txtSerieNFSe.Location = new System.Drawing.Point(81, 161);
            txtSerieNFSe.Name = "txtSerieNFSe";
            txtSerieNFSe.Size = new System.Drawing.Size(53, 20);
            txtSerieNFSe.TabIndex = 61;
            txtSerieNFSe.Visible = false;
            // 
            // lbNFSe
            // 
            lbNFSe.AutoSize = true;
            lbNFSe.Location = new System.Drawing.Point(38, 164);
            lbNFSe.Name = "lbNFSe";
            lbNFSe.Size = new System.Drawing.Size(40, 13);
            lbNFSe.TabIndex = 60;
            lbNFSe.Text = "NFS-e:";
            lbNFSe.Visible = false;
            // 
            // txtNotaNfce
            // 
            txtNotaNfce.BackColor = System.Drawing.SystemColors.Window;
            txtNotaNfce.Cursor = System.Windows.Forms.Cursors.Default;
            txtNotaNfce.Enabled = false;
            txtNotaNfce.Location = new System.Drawing.Point(134, 141);
            txtNotaNfce.Name = "txtNotaNfce";
            txtNotaNfce.NegativeNumberColor = System.Drawing.Color.Red;
            txtNotaNfce.NoDigitsAfterDecimalSymbol = 0;
            txtNotaNfce.Size = new System.Drawing.Size(76, 20);
            txtNotaNfce.TabIndex = 56;
            txtNotaNfce.Text = "0";
            // 
            // txtSerieNfce
            // 
            txtSerieNfce.Enabled = false;
            txtSerieNfce.Location = new System.Drawing.Point(81, 141);
            txtSerieNfce.Name = "txtSerieNfce";
            txtSerieNfce.Size = new System.Drawing.Size(53, 20);
            txtSerieNfce.TabIndex = 58;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(38, 144);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(40, 13);
            label11.TabIndex = 57;
            label11.Text = "NFC-e:";
            // 
            // txtTotal
            // 
            txtTotal.BackColor = System.Drawing.SystemColors.Window;
            txtTotal.Cursor = System.Windows.Forms.Cursors.Default;
            txtTotal.Enabled = false;
            txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTotal.ForeColor = System.Drawing.Color.Red;
            txtTotal.Location = new System.Drawing.Point(81, 181);
            txtTotal.Name = "txtTotal";
            txtTotal.NegativeNumberColor = System.Drawing.Color.Red;
            txtTotal.Size = new System.Drawing.Size(129, 30);
            txtTotal.TabIndex = 55;
            txtTotal.Text = "0,00";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label10.ForeColor = System.Drawing.Color.Red;
            label10.Location = new System.Drawing.Point(16, 183);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(62, 25);
            label10.TabIndex = 54;
            label10.Text = "Total:";
            // 
            // txtNota
            // 
            txtNota.BackColor = System.Drawing.SystemColors.Window;
            txtNota.Cursor = System.Windows.Forms.Cursors.Default;
            txtNota.Enabled = false;
            txtNota.Location = new System.Drawing.Point(134, 121);
            txtNota.Name = "txtNota";
            txtNota.NegativeNumberColor = System.Drawing.Color.Red;
            txtNota.NoDigitsAfterDecimalSymbol = 0;
            txtNota.Size = new System.Drawing.Size(76, 20);
            txtNota.TabIndex = 47;
            txtNota.Text = "0";
            // 
            // txtSerie
            // 
            txtSerie.Enabled = false;
            txtSerie.Location = new System.Drawing.Point(81, 121);
            txtSerie.Name = "txtSerie";
            txtSerie.Size = new System.Drawing.Size(53, 20);
            txtSerie.TabIndex = 53;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(45, 124);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(33, 13);
            label9.TabIndex = 52;
            label9.Text = "NF-e:";
            // 
            // txtObs2
            // 
            txtObs2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtObs2.Location = new System.Drawing.Point(81, 59);
            txtObs2.Name = "txtObs2";
            txtObs2.Size = new System.Drawing.Size(246, 20);
            txtObs2.TabIndex = 51;
            // 
            // txtObs1
            // 
            txtObs1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtObs1.Location = new System.Drawing.Point(81, 39);
            txtObs1.Name = "txtObs1";
            txtObs1.Size = new System.Drawing.Size(246, 20);
            txtObs1.TabIndex = 50;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(10, 42);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(68, 13);
            label8.TabIndex = 49;
            label8.Text = "Observação:";
            // 
            // txtDesc
            // 
            txtDesc.BackColor = System.Drawing.SystemColors.Window;
            txtDesc.Cursor = System.Windows.Forms.Cursors.Default;
            txtDesc.Location = new System.Drawing.Point(81, 19);
            txtDesc.Name = "txtDesc";
            txtDesc.NegativeNumberColor = System.Drawing.Color.Red;
            txtDesc.Size = new System.Drawing.Size(80, 20);
            txtDesc.TabIndex = 48;
            txtDesc.Text = "0,00";
            txtDesc.Visible = false;
            txtDesc.Leave += txtDesc_Leave;
            // 
            // lbDesconto
            // 
            lbDesconto.AutoSize = true;
            lbDesconto.Location = new System.Drawing.Point(22, 22);
            lbDesconto.Name = "lbDesconto";
            lbDesconto.Size = new System.Drawing.Size(56, 13);
            lbDesconto.TabIndex = 47;
            lbDesconto.Text = "Desconto:";
            lbDesconto.Visible = false;
            // 
            // btnNfce
            // 
            btnNfce.Location = new System.Drawing.Point(815, 362);
            btnNfce.Name = "btnNfce";
            btnNfce.Size = new System.Drawing.Size(141, 30);
            btnNfce.TabIndex = 7;
            btnNfce.Text = "NFC-e";
            btnNfce.UseVisualStyleBackColor = true;
            btnNfce.Click += btnNfce_Click;
            // 
            // btnNfse
            // 
            btnNfse.Location = new System.Drawing.Point(816, 426);
            btnNfse.Name = "btnNfse";
            btnNfse.Size = new System.Drawing.Size(141, 30);
            btnNfse.TabIndex = 9;
            btnNfse.Text = "NFS-e";
            btnNfse.UseVisualStyleBackColor = true;
            btnNfse.Visible = false;
            btnNfse.Click += btnNfse_Click;
            // 
            // btnNfe
            // 
            btnNfe.Location = new System.Drawing.Point(815, 394);
            btnNfe.Name = "btnNfe";
            btnNfe.Size = new System.Drawing.Size(141, 30);
            btnNfe.TabIndex = 8;
            btnNfe.Text = "NFe";
            btnNfe.UseVisualStyleBackColor = true;
            btnNfe.Click += btnNfe_Click;
            // 
            // btnSair
            // 
            btnSair.Location = new System.Drawing.Point(815, 458);
            btnSair.Name = "btnSair";
            btnSair.Size = new System.Drawing.Size(141, 30);
            btnSair.TabIndex = 10;
            btnSair.Text = "Sair";
            btnSair.UseVisualStyleBackColor = true;
            btnSair.Click += btnSair_Click;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new System.Drawing.Point(13, 107);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(941, 216);
            tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(gvPedidos);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(933, 190);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Itens";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(gvRequis);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(933, 190);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Requisição";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // gvRequis
            // 
            gvRequis.AllowUserToAddRows = false;
            gvRequis.AllowUserToDeleteRows = false;
            gvRequis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gvRequis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4, dataGridViewTextBoxColumn5, dataGridViewTextBoxColumn6, dataGridViewTextBoxColumn7 });
            gvRequis.Location = new System.Drawing.Point(6, 6);
            gvRequis.Name = "gvRequis";
            gvRequis.RowHeadersWidth = 15;
            gvRequis.Size = new System.Drawing.Size(921, 178);
            gvRequis.TabIndex = 2;
            gvRequis.CellFormatting += gvRequis_CellFormatting;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "req_estcod";
            dataGridViewTextBoxColumn1.HeaderText = "Código";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 120;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "req_estnome";
            dataGridViewTextBoxColumn2.HeaderText = "Descrição";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.Width = 300;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "req_qtdade";
            dataGridViewCellStyle1.Format = "N3";
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewTextBoxColumn3.HeaderText = "Qtde Venda";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.DataPropertyName = "req_qtfat";
            dataGridViewCellStyle2.Format = "N3";
            dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewTextBoxColumn4.HeaderText = "Qtde Entregue";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.DataPropertyName = "req_qtpend";
            dataGridViewCellStyle3.Format = "N3";
            dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewTextBoxColumn5.HeaderText = "Qtde a Faturar";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.DataPropertyName = "req_preco";
            dataGridViewCellStyle4.Format = "N3";
            dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewTextBoxColumn6.HeaderText = "Valor Unitário";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewTextBoxColumn7.DataPropertyName = "req_total";
            dataGridViewCellStyle5.Format = "N3";
            dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewTextBoxColumn7.HeaderText = "Valor Total";
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // emite_NFePedido
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(966, 628);
            Controls.Add(tabControl1);
            Controls.Add(btnSair);
            Controls.Add(btnNfse);
            Controls.Add(btnNfe);
            Controls.Add(btnNfce);
            Controls.Add(groupBox1);
            Controls.Add(gbDupl);
            Controls.Add(gbTopo);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            Name = "emite_NFePedido";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Dorlanex - Fatura Pedido - emite_NFePedido";
            KeyDown += emite_NFePedido_KeyDown;
            gbTopo.ResumeLayout(false);
            gbTopo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)btnPesq).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvPedidos).EndInit();
            gbDupl.ResumeLayout(false);
            gbDupl.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gvRequis).EndInit();
            ResumeLayout(false);
        }
    
        private System.Windows.Forms.GroupBox gbTopo;
        private System.Windows.Forms.TextBox txtClienteFaturar;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtVend;
        private NumericBox.NumericBox txtCVend;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtParticip;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCFOP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCondic;
        private NumericBox.NumericBox txtCCondic;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox btnPesq;
        private NumericBox.NumericBox txtPed;
        private System.Windows.Forms.Label lbPedido;
        private System.Windows.Forms.DataGridView gvPedidos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.GroupBox gbDupl;
        private System.Windows.Forms.Label label1;
        private NumericBox.NumericBox txtValorEntrada;
        private NumericBox.NumericBox txtValor24;
        private System.Windows.Forms.MaskedTextBox txtDt24;
        private NumericBox.NumericBox txtPrazo24;
        private NumericBox.NumericBox txtValor23;
        private System.Windows.Forms.MaskedTextBox txtDt23;
        private NumericBox.NumericBox txtPrazo23;
        private NumericBox.NumericBox txtValor22;
        private System.Windows.Forms.MaskedTextBox txtDt22;
        private NumericBox.NumericBox txtPrazo22;
        private NumericBox.NumericBox txtValor21;
        private System.Windows.Forms.MaskedTextBox txtDt21;
        private NumericBox.NumericBox txtPrazo21;
        private NumericBox.NumericBox txtValor20;
        private System.Windows.Forms.MaskedTextBox txtDt20;
        private NumericBox.NumericBox txtPrazo20;
        private NumericBox.NumericBox txtValor19;
        private System.Windows.Forms.MaskedTextBox txtDt19;
        private NumericBox.NumericBox txtPrazo19;
        private NumericBox.NumericBox txtValor18;
        private System.Windows.Forms.MaskedTextBox txtDt18;
        private NumericBox.NumericBox txtPrazo18;
        private NumericBox.NumericBox txtValor17;
        private System.Windows.Forms.MaskedTextBox txtDt17;
        private NumericBox.NumericBox txtPrazo17;
        private NumericBox.NumericBox txtValor16;
        private System.Windows.Forms.MaskedTextBox txtDt16;
        private NumericBox.NumericBox txtPrazo16;
        private NumericBox.NumericBox txtValor15;
        private System.Windows.Forms.MaskedTextBox txtDt15;
        private NumericBox.NumericBox txtPrazo15;
        private NumericBox.NumericBox txtValor14;
        private System.Windows.Forms.MaskedTextBox txtDt14;
        private NumericBox.NumericBox txtPrazo14;
        private NumericBox.NumericBox txtValor13;
        private System.Windows.Forms.MaskedTextBox txtDt13;
        private NumericBox.NumericBox txtPrazo13;
        private NumericBox.NumericBox txtValor12;
        private System.Windows.Forms.MaskedTextBox txtDt12;
        private NumericBox.NumericBox txtPrazo12;
        private NumericBox.NumericBox txtValor11;
        private System.Windows.Forms.MaskedTextBox txtDt11;
        private NumericBox.NumericBox txtPrazo11;
        private NumericBox.NumericBox txtValor10;
        private System.Windows.Forms.MaskedTextBox txtDt10;
        private NumericBox.NumericBox txtPrazo10;
        private NumericBox.NumericBox txtValor9;
        private System.Windows.Forms.MaskedTextBox txtDt9;
        private NumericBox.NumericBox txtPrazo9;
        private NumericBox.NumericBox txtValor8;
        private System.Windows.Forms.MaskedTextBox txtDt8;
        private NumericBox.NumericBox txtPrazo8;
        private NumericBox.NumericBox txtValor7;
        private System.Windows.Forms.MaskedTextBox txtDt7;
        private NumericBox.NumericBox txtPrazo7;
        private NumericBox.NumericBox txtValor6;
        private System.Windows.Forms.MaskedTextBox txtDt6;
        private NumericBox.NumericBox txtPrazo6;
        private NumericBox.NumericBox txtValor5;
        private System.Windows.Forms.MaskedTextBox txtDt5;
        private NumericBox.NumericBox txtPrazo5;
        private NumericBox.NumericBox txtValor4;
        private System.Windows.Forms.MaskedTextBox txtDt4;
        private NumericBox.NumericBox txtPrazo4;
        private NumericBox.NumericBox txtValor3;
        private System.Windows.Forms.MaskedTextBox txtDt3;
        private NumericBox.NumericBox txtPrazo3;
        private NumericBox.NumericBox txtValor2;
        private System.Windows.Forms.MaskedTextBox txtDt2;
        private NumericBox.NumericBox txtPrazo2;
        private NumericBox.NumericBox txtValor1;
        private System.Windows.Forms.MaskedTextBox txtDt1;
        private NumericBox.NumericBox txtPrazo1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbCgc;
        private System.Windows.Forms.Label lbCliente;
        private System.Windows.Forms.TextBox txtCgc;
        private System.Windows.Forms.TextBox txtCliente;
        private NumericBox.NumericBox txtNotaNfse;
        private System.Windows.Forms.TextBox txtSerieNFSe;
        private System.Windows.Forms.Label lbNFSe;
        private NumericBox.NumericBox txtNotaNfce;
        private System.Windows.Forms.TextBox txtSerieNfce;
        private System.Windows.Forms.Label label11;
        private NumericBox.NumericBox txtTotal;
        private System.Windows.Forms.Label label10;
        private NumericBox.NumericBox txtNota;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtObs2;
        private System.Windows.Forms.TextBox txtObs1;
        private System.Windows.Forms.Label label8;
        private NumericBox.NumericBox txtDesc;
        private System.Windows.Forms.Label lbDesconto;
        private System.Windows.Forms.Button btnNfce;
        private System.Windows.Forms.Button btnNfse;
        private System.Windows.Forms.Button btnNfe;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView gvRequis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
    }
}
