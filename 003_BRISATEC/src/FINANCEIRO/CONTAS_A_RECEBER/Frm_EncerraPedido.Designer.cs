namespace BRISATEC.FINANCEIRO.CONTAS_A_RECEBER
{
    partial class Frm_EncerraPedido
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EncerraPedido));
            this.label2 = new System.Windows.Forms.Label();
            this.txtPedido = new NumericBox.NumericBox();
            this.txtParticip = new System.Windows.Forms.TextBox();
            this.btnBloq = new System.Windows.Forms.Button();
            this.btnEncerrar = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.gvProdutos = new System.Windows.Forms.DataGridView();
            this.codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtde = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.preco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbPrazos = new System.Windows.Forms.GroupBox();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.txtSit24 = new System.Windows.Forms.TextBox();
            this.txtSit23 = new System.Windows.Forms.TextBox();
            this.txtSit22 = new System.Windows.Forms.TextBox();
            this.txtSit21 = new System.Windows.Forms.TextBox();
            this.txtSit20 = new System.Windows.Forms.TextBox();
            this.txtSit19 = new System.Windows.Forms.TextBox();
            this.txtSit18 = new System.Windows.Forms.TextBox();
            this.txtSit17 = new System.Windows.Forms.TextBox();
            this.txtSit16 = new System.Windows.Forms.TextBox();
            this.txtSit15 = new System.Windows.Forms.TextBox();
            this.txtSit14 = new System.Windows.Forms.TextBox();
            this.txtSit13 = new System.Windows.Forms.TextBox();
            this.txtSit12 = new System.Windows.Forms.TextBox();
            this.txtSit11 = new System.Windows.Forms.TextBox();
            this.txtSit10 = new System.Windows.Forms.TextBox();
            this.txtSit9 = new System.Windows.Forms.TextBox();
            this.txtSit8 = new System.Windows.Forms.TextBox();
            this.txtSit7 = new System.Windows.Forms.TextBox();
            this.txtSit6 = new System.Windows.Forms.TextBox();
            this.txtSit5 = new System.Windows.Forms.TextBox();
            this.txtSit4 = new System.Windows.Forms.TextBox();
            this.txtSit3 = new System.Windows.Forms.TextBox();
            this.txtSit2 = new System.Windows.Forms.TextBox();
            this.txtSit1 = new System.Windows.Forms.TextBox();
            this.txtValor24 = new NumericBox.NumericBox();
            this.txtDt24 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo24 = new NumericBox.NumericBox();
            this.txtValor23 = new NumericBox.NumericBox();
            this.txtDt23 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo23 = new NumericBox.NumericBox();
            this.txtValor22 = new NumericBox.NumericBox();
            this.txtDt22 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo22 = new NumericBox.NumericBox();
            this.txtValor21 = new NumericBox.NumericBox();
            this.txtDt21 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo21 = new NumericBox.NumericBox();
            this.txtValor20 = new NumericBox.NumericBox();
            this.txtDt20 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo20 = new NumericBox.NumericBox();
            this.txtValor19 = new NumericBox.NumericBox();
            this.txtDt19 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo19 = new NumericBox.NumericBox();
            this.txtValor18 = new NumericBox.NumericBox();
            this.txtDt18 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo18 = new NumericBox.NumericBox();
            this.txtValor17 = new NumericBox.NumericBox();
            this.txtDt17 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo17 = new NumericBox.NumericBox();
            this.txtValor16 = new NumericBox.NumericBox();
            this.txtDt16 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo16 = new NumericBox.NumericBox();
            this.txtValor15 = new NumericBox.NumericBox();
            this.txtDt15 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo15 = new NumericBox.NumericBox();
            this.txtValor14 = new NumericBox.NumericBox();
            this.txtDt14 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo14 = new NumericBox.NumericBox();
            this.txtValor13 = new NumericBox.NumericBox();
            this.txtDt13 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo13 = new NumericBox.NumericBox();
            this.txtValor12 = new NumericBox.NumericBox();
            this.txtDt12 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo12 = new NumericBox.NumericBox();
            this.txtValor11 = new NumericBox.NumericBox();
            this.txtDt11 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo11 = new NumericBox.NumericBox();
            this.txtValor10 = new NumericBox.NumericBox();
            this.txtDt10 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo10 = new NumericBox.NumericBox();
            this.txtValor9 = new NumericBox.NumericBox();
            this.txtDt9 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo9 = new NumericBox.NumericBox();
            this.txtValor8 = new NumericBox.NumericBox();
            this.txtDt8 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo8 = new NumericBox.NumericBox();
            this.txtValor7 = new NumericBox.NumericBox();
            this.txtDt7 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo7 = new NumericBox.NumericBox();
            this.txtValor6 = new NumericBox.NumericBox();
            this.txtDt6 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo6 = new NumericBox.NumericBox();
            this.txtValor5 = new NumericBox.NumericBox();
            this.txtDt5 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo5 = new NumericBox.NumericBox();
            this.txtValor4 = new NumericBox.NumericBox();
            this.txtDt4 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo4 = new NumericBox.NumericBox();
            this.txtValor3 = new NumericBox.NumericBox();
            this.txtDt3 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo3 = new NumericBox.NumericBox();
            this.txtValor2 = new NumericBox.NumericBox();
            this.txtDt2 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo2 = new NumericBox.NumericBox();
            this.txtValor1 = new NumericBox.NumericBox();
            this.txtDt1 = new System.Windows.Forms.MaskedTextBox();
            this.txtPrazo1 = new NumericBox.NumericBox();
            this.btnBaixa = new System.Windows.Forms.Button();
            this.gbPgto = new System.Windows.Forms.GroupBox();
            this.ptbCredChq = new System.Windows.Forms.PictureBox();
            this.lbSaldo = new System.Windows.Forms.Label();
            this.txtSaldoCliente = new NumericBox.NumericBox();
            this.btnCadCartao = new System.Windows.Forms.PictureBox();
            this.btnCadChq = new System.Windows.Forms.PictureBox();
            this.txtCartao = new NumericBox.NumericBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCheque = new NumericBox.NumericBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnConfirma = new System.Windows.Forms.Button();
            this.txtTroco = new NumericBox.NumericBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtValorPago = new NumericBox.NumericBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEntradaPgto = new NumericBox.NumericBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtValorReceber = new NumericBox.NumericBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbTotais = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTotalPedido = new NumericBox.NumericBox();
            this.txtDespesa = new NumericBox.NumericBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSeguro = new NumericBox.NumericBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtEntrada = new NumericBox.NumericBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDesconto = new NumericBox.NumericBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtFrete = new NumericBox.NumericBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtST = new NumericBox.NumericBox();
            this.txtProd = new NumericBox.NumericBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIPI = new NumericBox.NumericBox();
            this.btnTerceiros = new System.Windows.Forms.Button();
            this.btnPesqPed = new System.Windows.Forms.PictureBox();
            this.txtEncerra = new System.Windows.Forms.MaskedTextBox();
            this.lbEncerramento = new System.Windows.Forms.Label();
            this.txtObs = new System.Windows.Forms.TextBox();
            this.lbObs = new System.Windows.Forms.Label();
            this.gbLimite = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTitulos = new NumericBox.NumericBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTotal = new NumericBox.NumericBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtRequis = new NumericBox.NumericBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtSaldoPedido = new NumericBox.NumericBox();
            this.txtAVencer = new NumericBox.NumericBox();
            this.txtSaldoDevedor = new NumericBox.NumericBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtLCred = new NumericBox.NumericBox();
            this.txtDeposito = new NumericBox.NumericBox();
            this.label19 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gvProdutos)).BeginInit();
            this.gbPrazos.SuspendLayout();
            this.gbPgto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCredChq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCadCartao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCadChq)).BeginInit();
            this.gbTotais.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqPed)).BeginInit();
            this.gbLimite.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Pedido:";
            // 
            // txtPedido
            // 
            this.txtPedido.BackColor = System.Drawing.SystemColors.Window;
            this.txtPedido.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPedido.Location = new System.Drawing.Point(58, 5);
            this.txtPedido.Name = "txtPedido";
            this.txtPedido.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPedido.NoDigitsAfterDecimalSymbol = 0;
            this.txtPedido.Size = new System.Drawing.Size(68, 20);
            this.txtPedido.TabIndex = 2;
            this.txtPedido.Text = "0";
            this.txtPedido.Leave += new System.EventHandler(this.txtPedido_Leave);
            // 
            // txtParticip
            // 
            this.txtParticip.Enabled = false;
            this.txtParticip.Location = new System.Drawing.Point(154, 5);
            this.txtParticip.Name = "txtParticip";
            this.txtParticip.Size = new System.Drawing.Size(343, 20);
            this.txtParticip.TabIndex = 3;
            // 
            // btnBloq
            // 
            this.btnBloq.Enabled = false;
            this.btnBloq.Location = new System.Drawing.Point(586, 3);
            this.btnBloq.Name = "btnBloq";
            this.btnBloq.Size = new System.Drawing.Size(75, 23);
            this.btnBloq.TabIndex = 5;
            this.btnBloq.Text = "Bloquear";
            this.btnBloq.UseVisualStyleBackColor = true;
            this.btnBloq.Click += new System.EventHandler(this.btnBloq_Click);
            // 
            // btnEncerrar
            // 
            this.btnEncerrar.Enabled = false;
            this.btnEncerrar.Location = new System.Drawing.Point(505, 3);
            this.btnEncerrar.Name = "btnEncerrar";
            this.btnEncerrar.Size = new System.Drawing.Size(75, 23);
            this.btnEncerrar.TabIndex = 4;
            this.btnEncerrar.Text = "Encerrar";
            this.btnEncerrar.UseVisualStyleBackColor = true;
            this.btnEncerrar.Click += new System.EventHandler(this.btnEncerrar_Click);
            // 
            // btnSair
            // 
            this.btnSair.Location = new System.Drawing.Point(748, 3);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 23);
            this.btnSair.TabIndex = 6;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // gvProdutos
            // 
            this.gvProdutos.AllowUserToAddRows = false;
            this.gvProdutos.AllowUserToDeleteRows = false;
            this.gvProdutos.AllowUserToResizeColumns = false;
            this.gvProdutos.AllowUserToResizeRows = false;
            this.gvProdutos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvProdutos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codigo,
            this.descricao,
            this.qtde,
            this.preco,
            this.total,
            this.Column1,
            this.Column2});
            this.gvProdutos.Enabled = false;
            this.gvProdutos.Location = new System.Drawing.Point(12, 55);
            this.gvProdutos.Name = "gvProdutos";
            this.gvProdutos.RowHeadersWidth = 5;
            this.gvProdutos.Size = new System.Drawing.Size(756, 199);
            this.gvProdutos.TabIndex = 12;
            this.gvProdutos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvProdutos_CellDoubleClick);
            this.gvProdutos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvProdutos_CellEndEdit);
            // 
            // codigo
            // 
            this.codigo.DataPropertyName = "est_cod";
            this.codigo.HeaderText = "Código";
            this.codigo.Name = "codigo";
            this.codigo.Width = 90;
            // 
            // descricao
            // 
            this.descricao.DataPropertyName = "est_nome";
            this.descricao.HeaderText = "Descrição";
            this.descricao.Name = "descricao";
            this.descricao.Width = 250;
            // 
            // qtde
            // 
            this.qtde.DataPropertyName = "ped_qtdade";
            this.qtde.HeaderText = "Quantidade";
            this.qtde.Name = "qtde";
            this.qtde.Width = 85;
            // 
            // preco
            // 
            this.preco.DataPropertyName = "ped_preco";
            this.preco.HeaderText = "Preço Venda";
            this.preco.Name = "preco";
            this.preco.Width = 95;
            // 
            // total
            // 
            this.total.DataPropertyName = "ped_totEst";
            this.total.HeaderText = "Total Geral";
            this.total.Name = "total";
            this.total.Width = 85;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ped_baixa";
            this.Column1.HeaderText = "Baixa";
            this.Column1.Name = "Column1";
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ped_terceiros";
            this.Column2.HeaderText = "Terceiro";
            this.Column2.Name = "Column2";
            this.Column2.Width = 70;
            // 
            // gbPrazos
            // 
            this.gbPrazos.Controls.Add(this.lbDescricao);
            this.gbPrazos.Controls.Add(this.txtSit24);
            this.gbPrazos.Controls.Add(this.txtSit23);
            this.gbPrazos.Controls.Add(this.txtSit22);
            this.gbPrazos.Controls.Add(this.txtSit21);
            this.gbPrazos.Controls.Add(this.txtSit20);
            this.gbPrazos.Controls.Add(this.txtSit19);
            this.gbPrazos.Controls.Add(this.txtSit18);
            this.gbPrazos.Controls.Add(this.txtSit17);
            this.gbPrazos.Controls.Add(this.txtSit16);
            this.gbPrazos.Controls.Add(this.txtSit15);
            this.gbPrazos.Controls.Add(this.txtSit14);
            this.gbPrazos.Controls.Add(this.txtSit13);
            this.gbPrazos.Controls.Add(this.txtSit12);
            this.gbPrazos.Controls.Add(this.txtSit11);
            this.gbPrazos.Controls.Add(this.txtSit10);
            this.gbPrazos.Controls.Add(this.txtSit9);
            this.gbPrazos.Controls.Add(this.txtSit8);
            this.gbPrazos.Controls.Add(this.txtSit7);
            this.gbPrazos.Controls.Add(this.txtSit6);
            this.gbPrazos.Controls.Add(this.txtSit5);
            this.gbPrazos.Controls.Add(this.txtSit4);
            this.gbPrazos.Controls.Add(this.txtSit3);
            this.gbPrazos.Controls.Add(this.txtSit2);
            this.gbPrazos.Controls.Add(this.txtSit1);
            this.gbPrazos.Controls.Add(this.txtValor24);
            this.gbPrazos.Controls.Add(this.txtDt24);
            this.gbPrazos.Controls.Add(this.txtPrazo24);
            this.gbPrazos.Controls.Add(this.txtValor23);
            this.gbPrazos.Controls.Add(this.txtDt23);
            this.gbPrazos.Controls.Add(this.txtPrazo23);
            this.gbPrazos.Controls.Add(this.txtValor22);
            this.gbPrazos.Controls.Add(this.txtDt22);
            this.gbPrazos.Controls.Add(this.txtPrazo22);
            this.gbPrazos.Controls.Add(this.txtValor21);
            this.gbPrazos.Controls.Add(this.txtDt21);
            this.gbPrazos.Controls.Add(this.txtPrazo21);
            this.gbPrazos.Controls.Add(this.txtValor20);
            this.gbPrazos.Controls.Add(this.txtDt20);
            this.gbPrazos.Controls.Add(this.txtPrazo20);
            this.gbPrazos.Controls.Add(this.txtValor19);
            this.gbPrazos.Controls.Add(this.txtDt19);
            this.gbPrazos.Controls.Add(this.txtPrazo19);
            this.gbPrazos.Controls.Add(this.txtValor18);
            this.gbPrazos.Controls.Add(this.txtDt18);
            this.gbPrazos.Controls.Add(this.txtPrazo18);
            this.gbPrazos.Controls.Add(this.txtValor17);
            this.gbPrazos.Controls.Add(this.txtDt17);
            this.gbPrazos.Controls.Add(this.txtPrazo17);
            this.gbPrazos.Controls.Add(this.txtValor16);
            this.gbPrazos.Controls.Add(this.txtDt16);
            this.gbPrazos.Controls.Add(this.txtPrazo16);
            this.gbPrazos.Controls.Add(this.txtValor15);
            this.gbPrazos.Controls.Add(this.txtDt15);
            this.gbPrazos.Controls.Add(this.txtPrazo15);
            this.gbPrazos.Controls.Add(this.txtValor14);
            this.gbPrazos.Controls.Add(this.txtDt14);
            this.gbPrazos.Controls.Add(this.txtPrazo14);
            this.gbPrazos.Controls.Add(this.txtValor13);
            this.gbPrazos.Controls.Add(this.txtDt13);
            this.gbPrazos.Controls.Add(this.txtPrazo13);
            this.gbPrazos.Controls.Add(this.txtValor12);
            this.gbPrazos.Controls.Add(this.txtDt12);
            this.gbPrazos.Controls.Add(this.txtPrazo12);
            this.gbPrazos.Controls.Add(this.txtValor11);
            this.gbPrazos.Controls.Add(this.txtDt11);
            this.gbPrazos.Controls.Add(this.txtPrazo11);
            this.gbPrazos.Controls.Add(this.txtValor10);
            this.gbPrazos.Controls.Add(this.txtDt10);
            this.gbPrazos.Controls.Add(this.txtPrazo10);
            this.gbPrazos.Controls.Add(this.txtValor9);
            this.gbPrazos.Controls.Add(this.txtDt9);
            this.gbPrazos.Controls.Add(this.txtPrazo9);
            this.gbPrazos.Controls.Add(this.txtValor8);
            this.gbPrazos.Controls.Add(this.txtDt8);
            this.gbPrazos.Controls.Add(this.txtPrazo8);
            this.gbPrazos.Controls.Add(this.txtValor7);
            this.gbPrazos.Controls.Add(this.txtDt7);
            this.gbPrazos.Controls.Add(this.txtPrazo7);
            this.gbPrazos.Controls.Add(this.txtValor6);
            this.gbPrazos.Controls.Add(this.txtDt6);
            this.gbPrazos.Controls.Add(this.txtPrazo6);
            this.gbPrazos.Controls.Add(this.txtValor5);
            this.gbPrazos.Controls.Add(this.txtDt5);
            this.gbPrazos.Controls.Add(this.txtPrazo5);
            this.gbPrazos.Controls.Add(this.txtValor4);
            this.gbPrazos.Controls.Add(this.txtDt4);
            this.gbPrazos.Controls.Add(this.txtPrazo4);
            this.gbPrazos.Controls.Add(this.txtValor3);
            this.gbPrazos.Controls.Add(this.txtDt3);
            this.gbPrazos.Controls.Add(this.txtPrazo3);
            this.gbPrazos.Controls.Add(this.txtValor2);
            this.gbPrazos.Controls.Add(this.txtDt2);
            this.gbPrazos.Controls.Add(this.txtPrazo2);
            this.gbPrazos.Controls.Add(this.txtValor1);
            this.gbPrazos.Controls.Add(this.txtDt1);
            this.gbPrazos.Controls.Add(this.txtPrazo1);
            this.gbPrazos.Enabled = false;
            this.gbPrazos.Location = new System.Drawing.Point(12, 260);
            this.gbPrazos.Name = "gbPrazos";
            this.gbPrazos.Size = new System.Drawing.Size(496, 283);
            this.gbPrazos.TabIndex = 34;
            this.gbPrazos.TabStop = false;
            this.gbPrazos.Text = "Prazos";
            this.gbPrazos.Visible = false;
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(37, 263);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(419, 13);
            this.lbDescricao.TabIndex = 39;
            this.lbDescricao.Text = "Boleto = BOL     Cheque = CHQ    CARTÃO CRÉDITO = CC     CARTÃO DÉBITO = CD";
            this.lbDescricao.Visible = false;
            // 
            // txtSit24
            // 
            this.txtSit24.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit24.Location = new System.Drawing.Point(453, 239);
            this.txtSit24.MaxLength = 3;
            this.txtSit24.Name = "txtSit24";
            this.txtSit24.Size = new System.Drawing.Size(32, 20);
            this.txtSit24.TabIndex = 95;
            // 
            // txtSit23
            // 
            this.txtSit23.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit23.Location = new System.Drawing.Point(453, 219);
            this.txtSit23.MaxLength = 3;
            this.txtSit23.Name = "txtSit23";
            this.txtSit23.Size = new System.Drawing.Size(32, 20);
            this.txtSit23.TabIndex = 91;
            // 
            // txtSit22
            // 
            this.txtSit22.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit22.Location = new System.Drawing.Point(453, 199);
            this.txtSit22.MaxLength = 3;
            this.txtSit22.Name = "txtSit22";
            this.txtSit22.Size = new System.Drawing.Size(32, 20);
            this.txtSit22.TabIndex = 87;
            // 
            // txtSit21
            // 
            this.txtSit21.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit21.Location = new System.Drawing.Point(453, 179);
            this.txtSit21.MaxLength = 3;
            this.txtSit21.Name = "txtSit21";
            this.txtSit21.Size = new System.Drawing.Size(32, 20);
            this.txtSit21.TabIndex = 83;
            // 
            // txtSit20
            // 
            this.txtSit20.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit20.Location = new System.Drawing.Point(453, 159);
            this.txtSit20.MaxLength = 3;
            this.txtSit20.Name = "txtSit20";
            this.txtSit20.Size = new System.Drawing.Size(32, 20);
            this.txtSit20.TabIndex = 79;
            // 
            // txtSit19
            // 
            this.txtSit19.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit19.Location = new System.Drawing.Point(453, 139);
            this.txtSit19.MaxLength = 3;
            this.txtSit19.Name = "txtSit19";
            this.txtSit19.Size = new System.Drawing.Size(32, 20);
            this.txtSit19.TabIndex = 75;
            // 
            // txtSit18
            // 
            this.txtSit18.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit18.Location = new System.Drawing.Point(453, 119);
            this.txtSit18.MaxLength = 3;
            this.txtSit18.Name = "txtSit18";
            this.txtSit18.Size = new System.Drawing.Size(32, 20);
            this.txtSit18.TabIndex = 71;
            // 
            // txtSit17
            // 
            this.txtSit17.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit17.Location = new System.Drawing.Point(453, 99);
            this.txtSit17.MaxLength = 3;
            this.txtSit17.Name = "txtSit17";
            this.txtSit17.Size = new System.Drawing.Size(32, 20);
            this.txtSit17.TabIndex = 67;
            // 
            // txtSit16
            // 
            this.txtSit16.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit16.Location = new System.Drawing.Point(453, 79);
            this.txtSit16.MaxLength = 3;
            this.txtSit16.Name = "txtSit16";
            this.txtSit16.Size = new System.Drawing.Size(32, 20);
            this.txtSit16.TabIndex = 63;
            // 
            // txtSit15
            // 
            this.txtSit15.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit15.Location = new System.Drawing.Point(453, 59);
            this.txtSit15.MaxLength = 3;
            this.txtSit15.Name = "txtSit15";
            this.txtSit15.Size = new System.Drawing.Size(32, 20);
            this.txtSit15.TabIndex = 59;
            // 
            // txtSit14
            // 
            this.txtSit14.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit14.Location = new System.Drawing.Point(453, 39);
            this.txtSit14.MaxLength = 3;
            this.txtSit14.Name = "txtSit14";
            this.txtSit14.Size = new System.Drawing.Size(32, 20);
            this.txtSit14.TabIndex = 55;
            // 
            // txtSit13
            // 
            this.txtSit13.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit13.Location = new System.Drawing.Point(453, 19);
            this.txtSit13.MaxLength = 3;
            this.txtSit13.Name = "txtSit13";
            this.txtSit13.Size = new System.Drawing.Size(32, 20);
            this.txtSit13.TabIndex = 51;
            // 
            // txtSit12
            // 
            this.txtSit12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit12.Location = new System.Drawing.Point(211, 239);
            this.txtSit12.MaxLength = 3;
            this.txtSit12.Name = "txtSit12";
            this.txtSit12.Size = new System.Drawing.Size(32, 20);
            this.txtSit12.TabIndex = 47;
            // 
            // txtSit11
            // 
            this.txtSit11.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit11.Location = new System.Drawing.Point(211, 219);
            this.txtSit11.MaxLength = 3;
            this.txtSit11.Name = "txtSit11";
            this.txtSit11.Size = new System.Drawing.Size(32, 20);
            this.txtSit11.TabIndex = 43;
            // 
            // txtSit10
            // 
            this.txtSit10.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit10.Location = new System.Drawing.Point(211, 199);
            this.txtSit10.MaxLength = 3;
            this.txtSit10.Name = "txtSit10";
            this.txtSit10.Size = new System.Drawing.Size(32, 20);
            this.txtSit10.TabIndex = 39;
            // 
            // txtSit9
            // 
            this.txtSit9.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit9.Location = new System.Drawing.Point(211, 179);
            this.txtSit9.MaxLength = 3;
            this.txtSit9.Name = "txtSit9";
            this.txtSit9.Size = new System.Drawing.Size(32, 20);
            this.txtSit9.TabIndex = 35;
            // 
            // txtSit8
            // 
            this.txtSit8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit8.Location = new System.Drawing.Point(211, 159);
            this.txtSit8.MaxLength = 3;
            this.txtSit8.Name = "txtSit8";
            this.txtSit8.Size = new System.Drawing.Size(32, 20);
            this.txtSit8.TabIndex = 31;
            // 
            // txtSit7
            // 
            this.txtSit7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit7.Location = new System.Drawing.Point(211, 139);
            this.txtSit7.MaxLength = 3;
            this.txtSit7.Name = "txtSit7";
            this.txtSit7.Size = new System.Drawing.Size(32, 20);
            this.txtSit7.TabIndex = 27;
            // 
            // txtSit6
            // 
            this.txtSit6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit6.Location = new System.Drawing.Point(211, 119);
            this.txtSit6.MaxLength = 3;
            this.txtSit6.Name = "txtSit6";
            this.txtSit6.Size = new System.Drawing.Size(32, 20);
            this.txtSit6.TabIndex = 23;
            // 
            // txtSit5
            // 
            this.txtSit5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit5.Location = new System.Drawing.Point(211, 99);
            this.txtSit5.MaxLength = 3;
            this.txtSit5.Name = "txtSit5";
            this.txtSit5.Size = new System.Drawing.Size(32, 20);
            this.txtSit5.TabIndex = 19;
            // 
            // txtSit4
            // 
            this.txtSit4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit4.Location = new System.Drawing.Point(211, 79);
            this.txtSit4.MaxLength = 3;
            this.txtSit4.Name = "txtSit4";
            this.txtSit4.Size = new System.Drawing.Size(32, 20);
            this.txtSit4.TabIndex = 15;
            // 
            // txtSit3
            // 
            this.txtSit3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit3.Location = new System.Drawing.Point(211, 59);
            this.txtSit3.MaxLength = 3;
            this.txtSit3.Name = "txtSit3";
            this.txtSit3.Size = new System.Drawing.Size(32, 20);
            this.txtSit3.TabIndex = 11;
            // 
            // txtSit2
            // 
            this.txtSit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit2.Location = new System.Drawing.Point(211, 39);
            this.txtSit2.MaxLength = 3;
            this.txtSit2.Name = "txtSit2";
            this.txtSit2.Size = new System.Drawing.Size(32, 20);
            this.txtSit2.TabIndex = 7;
            // 
            // txtSit1
            // 
            this.txtSit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSit1.Location = new System.Drawing.Point(211, 19);
            this.txtSit1.MaxLength = 3;
            this.txtSit1.Name = "txtSit1";
            this.txtSit1.Size = new System.Drawing.Size(32, 20);
            this.txtSit1.TabIndex = 3;
            // 
            // txtValor24
            // 
            this.txtValor24.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor24.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor24.Location = new System.Drawing.Point(372, 239);
            this.txtValor24.Name = "txtValor24";
            this.txtValor24.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor24.Size = new System.Drawing.Size(79, 20);
            this.txtValor24.TabIndex = 94;
            this.txtValor24.Text = "0,00";
            // 
            // txtDt24
            // 
            this.txtDt24.Location = new System.Drawing.Point(290, 239);
            this.txtDt24.Mask = "00/00/0000";
            this.txtDt24.Name = "txtDt24";
            this.txtDt24.Size = new System.Drawing.Size(79, 20);
            this.txtDt24.TabIndex = 93;
            this.txtDt24.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo24
            // 
            this.txtPrazo24.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo24.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo24.Location = new System.Drawing.Point(249, 239);
            this.txtPrazo24.Name = "txtPrazo24";
            this.txtPrazo24.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo24.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo24.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo24.TabIndex = 92;
            this.txtPrazo24.Text = "0";
            this.txtPrazo24.Leave += new System.EventHandler(this.txtPrazo24_Leave);
            // 
            // txtValor23
            // 
            this.txtValor23.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor23.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor23.Location = new System.Drawing.Point(372, 219);
            this.txtValor23.Name = "txtValor23";
            this.txtValor23.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor23.Size = new System.Drawing.Size(79, 20);
            this.txtValor23.TabIndex = 90;
            this.txtValor23.Text = "0,00";
            // 
            // txtDt23
            // 
            this.txtDt23.Location = new System.Drawing.Point(290, 219);
            this.txtDt23.Mask = "00/00/0000";
            this.txtDt23.Name = "txtDt23";
            this.txtDt23.Size = new System.Drawing.Size(79, 20);
            this.txtDt23.TabIndex = 89;
            this.txtDt23.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo23
            // 
            this.txtPrazo23.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo23.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo23.Location = new System.Drawing.Point(249, 219);
            this.txtPrazo23.Name = "txtPrazo23";
            this.txtPrazo23.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo23.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo23.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo23.TabIndex = 88;
            this.txtPrazo23.Text = "0";
            this.txtPrazo23.Leave += new System.EventHandler(this.txtPrazo23_Leave);
            // 
            // txtValor22
            // 
            this.txtValor22.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor22.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor22.Location = new System.Drawing.Point(372, 199);
            this.txtValor22.Name = "txtValor22";
            this.txtValor22.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor22.Size = new System.Drawing.Size(79, 20);
            this.txtValor22.TabIndex = 86;
            this.txtValor22.Text = "0,00";
            // 
            // txtDt22
            // 
            this.txtDt22.Location = new System.Drawing.Point(290, 199);
            this.txtDt22.Mask = "00/00/0000";
            this.txtDt22.Name = "txtDt22";
            this.txtDt22.Size = new System.Drawing.Size(79, 20);
            this.txtDt22.TabIndex = 85;
            this.txtDt22.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo22
            // 
            this.txtPrazo22.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo22.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo22.Location = new System.Drawing.Point(249, 199);
            this.txtPrazo22.Name = "txtPrazo22";
            this.txtPrazo22.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo22.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo22.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo22.TabIndex = 84;
            this.txtPrazo22.Text = "0";
            this.txtPrazo22.Leave += new System.EventHandler(this.txtPrazo22_Leave);
            // 
            // txtValor21
            // 
            this.txtValor21.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor21.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor21.Location = new System.Drawing.Point(372, 179);
            this.txtValor21.Name = "txtValor21";
            this.txtValor21.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor21.Size = new System.Drawing.Size(79, 20);
            this.txtValor21.TabIndex = 82;
            this.txtValor21.Text = "0,00";
            // 
            // txtDt21
            // 
            this.txtDt21.Location = new System.Drawing.Point(290, 179);
            this.txtDt21.Mask = "00/00/0000";
            this.txtDt21.Name = "txtDt21";
            this.txtDt21.Size = new System.Drawing.Size(79, 20);
            this.txtDt21.TabIndex = 81;
            this.txtDt21.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo21
            // 
            this.txtPrazo21.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo21.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo21.Location = new System.Drawing.Point(249, 179);
            this.txtPrazo21.Name = "txtPrazo21";
            this.txtPrazo21.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo21.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo21.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo21.TabIndex = 80;
            this.txtPrazo21.Text = "0";
            this.txtPrazo21.Leave += new System.EventHandler(this.txtPrazo21_Leave);
            // 
            // txtValor20
            // 
            this.txtValor20.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor20.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor20.Location = new System.Drawing.Point(372, 159);
            this.txtValor20.Name = "txtValor20";
            this.txtValor20.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor20.Size = new System.Drawing.Size(79, 20);
            this.txtValor20.TabIndex = 78;
            this.txtValor20.Text = "0,00";
            // 
            // txtDt20
            // 
            this.txtDt20.Location = new System.Drawing.Point(290, 159);
            this.txtDt20.Mask = "00/00/0000";
            this.txtDt20.Name = "txtDt20";
            this.txtDt20.Size = new System.Drawing.Size(79, 20);
            this.txtDt20.TabIndex = 77;
            this.txtDt20.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo20
            // 
            this.txtPrazo20.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo20.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo20.Location = new System.Drawing.Point(249, 159);
            this.txtPrazo20.Name = "txtPrazo20";
            this.txtPrazo20.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo20.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo20.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo20.TabIndex = 76;
            this.txtPrazo20.Text = "0";
            this.txtPrazo20.Leave += new System.EventHandler(this.txtPrazo20_Leave);
            // 
            // txtValor19
            // 
            this.txtValor19.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor19.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor19.Location = new System.Drawing.Point(372, 139);
            this.txtValor19.Name = "txtValor19";
            this.txtValor19.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor19.Size = new System.Drawing.Size(79, 20);
            this.txtValor19.TabIndex = 74;
            this.txtValor19.Text = "0,00";
            // 
            // txtDt19
            // 
            this.txtDt19.Location = new System.Drawing.Point(290, 139);
            this.txtDt19.Mask = "00/00/0000";
            this.txtDt19.Name = "txtDt19";
            this.txtDt19.Size = new System.Drawing.Size(79, 20);
            this.txtDt19.TabIndex = 73;
            this.txtDt19.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo19
            // 
            this.txtPrazo19.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo19.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo19.Location = new System.Drawing.Point(249, 139);
            this.txtPrazo19.Name = "txtPrazo19";
            this.txtPrazo19.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo19.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo19.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo19.TabIndex = 72;
            this.txtPrazo19.Text = "0";
            this.txtPrazo19.Leave += new System.EventHandler(this.txtPrazo19_Leave);
            // 
            // txtValor18
            // 
            this.txtValor18.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor18.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor18.Location = new System.Drawing.Point(372, 119);
            this.txtValor18.Name = "txtValor18";
            this.txtValor18.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor18.Size = new System.Drawing.Size(79, 20);
            this.txtValor18.TabIndex = 70;
            this.txtValor18.Text = "0,00";
            // 
            // txtDt18
            // 
            this.txtDt18.Location = new System.Drawing.Point(290, 119);
            this.txtDt18.Mask = "00/00/0000";
            this.txtDt18.Name = "txtDt18";
            this.txtDt18.Size = new System.Drawing.Size(79, 20);
            this.txtDt18.TabIndex = 69;
            this.txtDt18.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo18
            // 
            this.txtPrazo18.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo18.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo18.Location = new System.Drawing.Point(249, 119);
            this.txtPrazo18.Name = "txtPrazo18";
            this.txtPrazo18.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo18.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo18.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo18.TabIndex = 68;
            this.txtPrazo18.Text = "0";
            this.txtPrazo18.Leave += new System.EventHandler(this.txtPrazo18_Leave);
            // 
            // txtValor17
            // 
            this.txtValor17.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor17.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor17.Location = new System.Drawing.Point(372, 99);
            this.txtValor17.Name = "txtValor17";
            this.txtValor17.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor17.Size = new System.Drawing.Size(79, 20);
            this.txtValor17.TabIndex = 66;
            this.txtValor17.Text = "0,00";
            // 
            // txtDt17
            // 
            this.txtDt17.Location = new System.Drawing.Point(290, 99);
            this.txtDt17.Mask = "00/00/0000";
            this.txtDt17.Name = "txtDt17";
            this.txtDt17.Size = new System.Drawing.Size(79, 20);
            this.txtDt17.TabIndex = 65;
            this.txtDt17.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo17
            // 
            this.txtPrazo17.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo17.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo17.Location = new System.Drawing.Point(249, 99);
            this.txtPrazo17.Name = "txtPrazo17";
            this.txtPrazo17.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo17.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo17.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo17.TabIndex = 64;
            this.txtPrazo17.Text = "0";
            this.txtPrazo17.Leave += new System.EventHandler(this.txtPrazo17_Leave);
            // 
            // txtValor16
            // 
            this.txtValor16.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor16.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor16.Location = new System.Drawing.Point(372, 79);
            this.txtValor16.Name = "txtValor16";
            this.txtValor16.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor16.Size = new System.Drawing.Size(79, 20);
            this.txtValor16.TabIndex = 62;
            this.txtValor16.Text = "0,00";
            // 
            // txtDt16
            // 
            this.txtDt16.Location = new System.Drawing.Point(290, 79);
            this.txtDt16.Mask = "00/00/0000";
            this.txtDt16.Name = "txtDt16";
            this.txtDt16.Size = new System.Drawing.Size(79, 20);
            this.txtDt16.TabIndex = 61;
            this.txtDt16.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo16
            // 
            this.txtPrazo16.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo16.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo16.Location = new System.Drawing.Point(249, 79);
            this.txtPrazo16.Name = "txtPrazo16";
            this.txtPrazo16.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo16.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo16.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo16.TabIndex = 60;
            this.txtPrazo16.Text = "0";
            this.txtPrazo16.Leave += new System.EventHandler(this.txtPrazo16_Leave);
            // 
            // txtValor15
            // 
            this.txtValor15.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor15.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor15.Location = new System.Drawing.Point(372, 59);
            this.txtValor15.Name = "txtValor15";
            this.txtValor15.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor15.Size = new System.Drawing.Size(79, 20);
            this.txtValor15.TabIndex = 58;
            this.txtValor15.Text = "0,00";
            // 
            // txtDt15
            // 
            this.txtDt15.Location = new System.Drawing.Point(290, 59);
            this.txtDt15.Mask = "00/00/0000";
            this.txtDt15.Name = "txtDt15";
            this.txtDt15.Size = new System.Drawing.Size(79, 20);
            this.txtDt15.TabIndex = 57;
            this.txtDt15.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo15
            // 
            this.txtPrazo15.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo15.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo15.Location = new System.Drawing.Point(249, 59);
            this.txtPrazo15.Name = "txtPrazo15";
            this.txtPrazo15.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo15.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo15.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo15.TabIndex = 56;
            this.txtPrazo15.Text = "0";
            this.txtPrazo15.Leave += new System.EventHandler(this.txtPrazo15_Leave);
            // 
            // txtValor14
            // 
            this.txtValor14.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor14.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor14.Location = new System.Drawing.Point(372, 39);
            this.txtValor14.Name = "txtValor14";
            this.txtValor14.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor14.Size = new System.Drawing.Size(79, 20);
            this.txtValor14.TabIndex = 54;
            this.txtValor14.Text = "0,00";
            // 
            // txtDt14
            // 
            this.txtDt14.Location = new System.Drawing.Point(290, 39);
            this.txtDt14.Mask = "00/00/0000";
            this.txtDt14.Name = "txtDt14";
            this.txtDt14.Size = new System.Drawing.Size(79, 20);
            this.txtDt14.TabIndex = 53;
            this.txtDt14.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo14
            // 
            this.txtPrazo14.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo14.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo14.Location = new System.Drawing.Point(249, 39);
            this.txtPrazo14.Name = "txtPrazo14";
            this.txtPrazo14.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo14.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo14.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo14.TabIndex = 52;
            this.txtPrazo14.Text = "0";
            this.txtPrazo14.Leave += new System.EventHandler(this.txtPrazo14_Leave);
            // 
            // txtValor13
            // 
            this.txtValor13.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor13.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor13.Location = new System.Drawing.Point(372, 19);
            this.txtValor13.Name = "txtValor13";
            this.txtValor13.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor13.Size = new System.Drawing.Size(79, 20);
            this.txtValor13.TabIndex = 50;
            this.txtValor13.Text = "0,00";
            // 
            // txtDt13
            // 
            this.txtDt13.Location = new System.Drawing.Point(290, 19);
            this.txtDt13.Mask = "00/00/0000";
            this.txtDt13.Name = "txtDt13";
            this.txtDt13.Size = new System.Drawing.Size(79, 20);
            this.txtDt13.TabIndex = 49;
            this.txtDt13.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo13
            // 
            this.txtPrazo13.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo13.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo13.Location = new System.Drawing.Point(249, 19);
            this.txtPrazo13.Name = "txtPrazo13";
            this.txtPrazo13.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo13.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo13.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo13.TabIndex = 48;
            this.txtPrazo13.Text = "0";
            this.txtPrazo13.Leave += new System.EventHandler(this.txtPrazo13_Leave);
            // 
            // txtValor12
            // 
            this.txtValor12.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor12.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor12.Location = new System.Drawing.Point(129, 239);
            this.txtValor12.Name = "txtValor12";
            this.txtValor12.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor12.Size = new System.Drawing.Size(79, 20);
            this.txtValor12.TabIndex = 46;
            this.txtValor12.Text = "0,00";
            // 
            // txtDt12
            // 
            this.txtDt12.Location = new System.Drawing.Point(47, 239);
            this.txtDt12.Mask = "00/00/0000";
            this.txtDt12.Name = "txtDt12";
            this.txtDt12.Size = new System.Drawing.Size(79, 20);
            this.txtDt12.TabIndex = 45;
            this.txtDt12.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo12
            // 
            this.txtPrazo12.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo12.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo12.Location = new System.Drawing.Point(6, 239);
            this.txtPrazo12.Name = "txtPrazo12";
            this.txtPrazo12.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo12.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo12.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo12.TabIndex = 44;
            this.txtPrazo12.Text = "0";
            this.txtPrazo12.Leave += new System.EventHandler(this.txtPrazo12_Leave);
            // 
            // txtValor11
            // 
            this.txtValor11.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor11.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor11.Location = new System.Drawing.Point(129, 219);
            this.txtValor11.Name = "txtValor11";
            this.txtValor11.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor11.Size = new System.Drawing.Size(79, 20);
            this.txtValor11.TabIndex = 42;
            this.txtValor11.Text = "0,00";
            // 
            // txtDt11
            // 
            this.txtDt11.Location = new System.Drawing.Point(47, 219);
            this.txtDt11.Mask = "00/00/0000";
            this.txtDt11.Name = "txtDt11";
            this.txtDt11.Size = new System.Drawing.Size(79, 20);
            this.txtDt11.TabIndex = 41;
            this.txtDt11.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo11
            // 
            this.txtPrazo11.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo11.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo11.Location = new System.Drawing.Point(6, 219);
            this.txtPrazo11.Name = "txtPrazo11";
            this.txtPrazo11.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo11.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo11.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo11.TabIndex = 40;
            this.txtPrazo11.Text = "0";
            this.txtPrazo11.Leave += new System.EventHandler(this.txtPrazo11_Leave);
            // 
            // txtValor10
            // 
            this.txtValor10.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor10.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor10.Location = new System.Drawing.Point(129, 199);
            this.txtValor10.Name = "txtValor10";
            this.txtValor10.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor10.Size = new System.Drawing.Size(79, 20);
            this.txtValor10.TabIndex = 38;
            this.txtValor10.Text = "0,00";
            // 
            // txtDt10
            // 
            this.txtDt10.Location = new System.Drawing.Point(47, 199);
            this.txtDt10.Mask = "00/00/0000";
            this.txtDt10.Name = "txtDt10";
            this.txtDt10.Size = new System.Drawing.Size(79, 20);
            this.txtDt10.TabIndex = 37;
            this.txtDt10.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo10
            // 
            this.txtPrazo10.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo10.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo10.Location = new System.Drawing.Point(6, 199);
            this.txtPrazo10.Name = "txtPrazo10";
            this.txtPrazo10.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo10.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo10.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo10.TabIndex = 36;
            this.txtPrazo10.Text = "0";
            this.txtPrazo10.Leave += new System.EventHandler(this.txtPrazo10_Leave);
            // 
            // txtValor9
            // 
            this.txtValor9.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor9.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor9.Location = new System.Drawing.Point(129, 179);
            this.txtValor9.Name = "txtValor9";
            this.txtValor9.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor9.Size = new System.Drawing.Size(79, 20);
            this.txtValor9.TabIndex = 34;
            this.txtValor9.Text = "0,00";
            // 
            // txtDt9
            // 
            this.txtDt9.Location = new System.Drawing.Point(47, 179);
            this.txtDt9.Mask = "00/00/0000";
            this.txtDt9.Name = "txtDt9";
            this.txtDt9.Size = new System.Drawing.Size(79, 20);
            this.txtDt9.TabIndex = 33;
            this.txtDt9.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo9
            // 
            this.txtPrazo9.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo9.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo9.Location = new System.Drawing.Point(6, 179);
            this.txtPrazo9.Name = "txtPrazo9";
            this.txtPrazo9.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo9.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo9.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo9.TabIndex = 32;
            this.txtPrazo9.Text = "0";
            this.txtPrazo9.Leave += new System.EventHandler(this.txtPrazo9_Leave);
            // 
            // txtValor8
            // 
            this.txtValor8.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor8.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor8.Location = new System.Drawing.Point(129, 159);
            this.txtValor8.Name = "txtValor8";
            this.txtValor8.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor8.Size = new System.Drawing.Size(79, 20);
            this.txtValor8.TabIndex = 30;
            this.txtValor8.Text = "0,00";
            // 
            // txtDt8
            // 
            this.txtDt8.Location = new System.Drawing.Point(47, 159);
            this.txtDt8.Mask = "00/00/0000";
            this.txtDt8.Name = "txtDt8";
            this.txtDt8.Size = new System.Drawing.Size(79, 20);
            this.txtDt8.TabIndex = 29;
            this.txtDt8.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo8
            // 
            this.txtPrazo8.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo8.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo8.Location = new System.Drawing.Point(6, 159);
            this.txtPrazo8.Name = "txtPrazo8";
            this.txtPrazo8.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo8.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo8.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo8.TabIndex = 28;
            this.txtPrazo8.Text = "0";
            this.txtPrazo8.Leave += new System.EventHandler(this.txtPrazo8_Leave);
            // 
            // txtValor7
            // 
            this.txtValor7.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor7.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor7.Location = new System.Drawing.Point(129, 139);
            this.txtValor7.Name = "txtValor7";
            this.txtValor7.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor7.Size = new System.Drawing.Size(79, 20);
            this.txtValor7.TabIndex = 26;
            this.txtValor7.Text = "0,00";
            // 
            // txtDt7
            // 
            this.txtDt7.Location = new System.Drawing.Point(47, 139);
            this.txtDt7.Mask = "00/00/0000";
            this.txtDt7.Name = "txtDt7";
            this.txtDt7.Size = new System.Drawing.Size(79, 20);
            this.txtDt7.TabIndex = 25;
            this.txtDt7.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo7
            // 
            this.txtPrazo7.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo7.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo7.Location = new System.Drawing.Point(6, 139);
            this.txtPrazo7.Name = "txtPrazo7";
            this.txtPrazo7.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo7.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo7.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo7.TabIndex = 24;
            this.txtPrazo7.Text = "0";
            this.txtPrazo7.Leave += new System.EventHandler(this.txtPrazo7_Leave);
            // 
            // txtValor6
            // 
            this.txtValor6.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor6.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor6.Location = new System.Drawing.Point(129, 119);
            this.txtValor6.Name = "txtValor6";
            this.txtValor6.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor6.Size = new System.Drawing.Size(79, 20);
            this.txtValor6.TabIndex = 22;
            this.txtValor6.Text = "0,00";
            // 
            // txtDt6
            // 
            this.txtDt6.Location = new System.Drawing.Point(47, 119);
            this.txtDt6.Mask = "00/00/0000";
            this.txtDt6.Name = "txtDt6";
            this.txtDt6.Size = new System.Drawing.Size(79, 20);
            this.txtDt6.TabIndex = 21;
            this.txtDt6.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo6
            // 
            this.txtPrazo6.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo6.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo6.Location = new System.Drawing.Point(6, 119);
            this.txtPrazo6.Name = "txtPrazo6";
            this.txtPrazo6.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo6.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo6.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo6.TabIndex = 20;
            this.txtPrazo6.Text = "0";
            this.txtPrazo6.Leave += new System.EventHandler(this.txtPrazo6_Leave);
            // 
            // txtValor5
            // 
            this.txtValor5.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor5.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor5.Location = new System.Drawing.Point(129, 99);
            this.txtValor5.Name = "txtValor5";
            this.txtValor5.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor5.Size = new System.Drawing.Size(79, 20);
            this.txtValor5.TabIndex = 18;
            this.txtValor5.Text = "0,00";
            // 
            // txtDt5
            // 
            this.txtDt5.Location = new System.Drawing.Point(47, 99);
            this.txtDt5.Mask = "00/00/0000";
            this.txtDt5.Name = "txtDt5";
            this.txtDt5.Size = new System.Drawing.Size(79, 20);
            this.txtDt5.TabIndex = 17;
            this.txtDt5.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo5
            // 
            this.txtPrazo5.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo5.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo5.Location = new System.Drawing.Point(6, 99);
            this.txtPrazo5.Name = "txtPrazo5";
            this.txtPrazo5.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo5.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo5.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo5.TabIndex = 16;
            this.txtPrazo5.Text = "0";
            this.txtPrazo5.Leave += new System.EventHandler(this.txtPrazo5_Leave);
            // 
            // txtValor4
            // 
            this.txtValor4.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor4.Location = new System.Drawing.Point(129, 79);
            this.txtValor4.Name = "txtValor4";
            this.txtValor4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor4.Size = new System.Drawing.Size(79, 20);
            this.txtValor4.TabIndex = 14;
            this.txtValor4.Text = "0,00";
            // 
            // txtDt4
            // 
            this.txtDt4.Location = new System.Drawing.Point(47, 79);
            this.txtDt4.Mask = "00/00/0000";
            this.txtDt4.Name = "txtDt4";
            this.txtDt4.Size = new System.Drawing.Size(79, 20);
            this.txtDt4.TabIndex = 13;
            this.txtDt4.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo4
            // 
            this.txtPrazo4.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo4.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo4.Location = new System.Drawing.Point(6, 79);
            this.txtPrazo4.Name = "txtPrazo4";
            this.txtPrazo4.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo4.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo4.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo4.TabIndex = 12;
            this.txtPrazo4.Text = "0";
            this.txtPrazo4.Leave += new System.EventHandler(this.txtPrazo4_Leave);
            // 
            // txtValor3
            // 
            this.txtValor3.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor3.Location = new System.Drawing.Point(129, 59);
            this.txtValor3.Name = "txtValor3";
            this.txtValor3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor3.Size = new System.Drawing.Size(79, 20);
            this.txtValor3.TabIndex = 10;
            this.txtValor3.Text = "0,00";
            // 
            // txtDt3
            // 
            this.txtDt3.Location = new System.Drawing.Point(47, 59);
            this.txtDt3.Mask = "00/00/0000";
            this.txtDt3.Name = "txtDt3";
            this.txtDt3.Size = new System.Drawing.Size(79, 20);
            this.txtDt3.TabIndex = 9;
            this.txtDt3.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo3
            // 
            this.txtPrazo3.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo3.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo3.Location = new System.Drawing.Point(6, 59);
            this.txtPrazo3.Name = "txtPrazo3";
            this.txtPrazo3.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo3.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo3.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo3.TabIndex = 8;
            this.txtPrazo3.Text = "0";
            this.txtPrazo3.Leave += new System.EventHandler(this.txtPrazo3_Leave);
            // 
            // txtValor2
            // 
            this.txtValor2.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor2.Location = new System.Drawing.Point(129, 39);
            this.txtValor2.Name = "txtValor2";
            this.txtValor2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor2.Size = new System.Drawing.Size(79, 20);
            this.txtValor2.TabIndex = 6;
            this.txtValor2.Text = "0,00";
            // 
            // txtDt2
            // 
            this.txtDt2.Location = new System.Drawing.Point(47, 39);
            this.txtDt2.Mask = "00/00/0000";
            this.txtDt2.Name = "txtDt2";
            this.txtDt2.Size = new System.Drawing.Size(79, 20);
            this.txtDt2.TabIndex = 5;
            this.txtDt2.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo2
            // 
            this.txtPrazo2.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo2.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo2.Location = new System.Drawing.Point(6, 39);
            this.txtPrazo2.Name = "txtPrazo2";
            this.txtPrazo2.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo2.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo2.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo2.TabIndex = 4;
            this.txtPrazo2.Text = "0";
            this.txtPrazo2.Leave += new System.EventHandler(this.txtPrazo2_Leave);
            // 
            // txtValor1
            // 
            this.txtValor1.BackColor = System.Drawing.SystemColors.Window;
            this.txtValor1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValor1.Location = new System.Drawing.Point(129, 19);
            this.txtValor1.Name = "txtValor1";
            this.txtValor1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValor1.Size = new System.Drawing.Size(79, 20);
            this.txtValor1.TabIndex = 2;
            this.txtValor1.Text = "0,00";
            // 
            // txtDt1
            // 
            this.txtDt1.Location = new System.Drawing.Point(47, 19);
            this.txtDt1.Mask = "00/00/0000";
            this.txtDt1.Name = "txtDt1";
            this.txtDt1.Size = new System.Drawing.Size(79, 20);
            this.txtDt1.TabIndex = 1;
            this.txtDt1.ValidatingType = typeof(System.DateTime);
            // 
            // txtPrazo1
            // 
            this.txtPrazo1.BackColor = System.Drawing.SystemColors.Window;
            this.txtPrazo1.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtPrazo1.Location = new System.Drawing.Point(6, 19);
            this.txtPrazo1.Name = "txtPrazo1";
            this.txtPrazo1.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtPrazo1.NoDigitsAfterDecimalSymbol = 0;
            this.txtPrazo1.Size = new System.Drawing.Size(38, 20);
            this.txtPrazo1.TabIndex = 0;
            this.txtPrazo1.Text = "0";
            this.txtPrazo1.Leave += new System.EventHandler(this.txtPrazo1_Leave);
            // 
            // btnBaixa
            // 
            this.btnBaixa.Enabled = false;
            this.btnBaixa.Location = new System.Drawing.Point(667, 3);
            this.btnBaixa.Name = "btnBaixa";
            this.btnBaixa.Size = new System.Drawing.Size(75, 23);
            this.btnBaixa.TabIndex = 35;
            this.btnBaixa.Text = "Baixa";
            this.btnBaixa.UseVisualStyleBackColor = true;
            this.btnBaixa.Click += new System.EventHandler(this.btnBaixa_Click);
            // 
            // gbPgto
            // 
            this.gbPgto.Controls.Add(this.ptbCredChq);
            this.gbPgto.Controls.Add(this.lbSaldo);
            this.gbPgto.Controls.Add(this.txtSaldoCliente);
            this.gbPgto.Controls.Add(this.btnCadCartao);
            this.gbPgto.Controls.Add(this.btnCadChq);
            this.gbPgto.Controls.Add(this.txtCartao);
            this.gbPgto.Controls.Add(this.label16);
            this.gbPgto.Controls.Add(this.txtCheque);
            this.gbPgto.Controls.Add(this.label15);
            this.gbPgto.Controls.Add(this.btnConfirma);
            this.gbPgto.Controls.Add(this.txtTroco);
            this.gbPgto.Controls.Add(this.label4);
            this.gbPgto.Controls.Add(this.txtValorPago);
            this.gbPgto.Controls.Add(this.label5);
            this.gbPgto.Controls.Add(this.txtEntradaPgto);
            this.gbPgto.Controls.Add(this.label3);
            this.gbPgto.Controls.Add(this.txtValorReceber);
            this.gbPgto.Controls.Add(this.label1);
            this.gbPgto.Location = new System.Drawing.Point(514, 395);
            this.gbPgto.Name = "gbPgto";
            this.gbPgto.Size = new System.Drawing.Size(253, 174);
            this.gbPgto.TabIndex = 36;
            this.gbPgto.TabStop = false;
            this.gbPgto.Text = "Pagamento";
            this.gbPgto.Visible = false;
            // 
            // ptbCredChq
            // 
            this.ptbCredChq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbCredChq.Image = global::BRISATEC.Properties.Resources._35;
            this.ptbCredChq.Location = new System.Drawing.Point(230, 146);
            this.ptbCredChq.Name = "ptbCredChq";
            this.ptbCredChq.Size = new System.Drawing.Size(20, 20);
            this.ptbCredChq.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ptbCredChq.TabIndex = 146;
            this.ptbCredChq.TabStop = false;
            this.ptbCredChq.Visible = false;
            this.ptbCredChq.Click += new System.EventHandler(this.ptbCredChq_Click);
            // 
            // lbSaldo
            // 
            this.lbSaldo.AutoSize = true;
            this.lbSaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSaldo.Location = new System.Drawing.Point(61, 147);
            this.lbSaldo.Name = "lbSaldo";
            this.lbSaldo.Size = new System.Drawing.Size(95, 17);
            this.lbSaldo.TabIndex = 145;
            this.lbSaldo.Text = "Saldo Cliente:";
            this.lbSaldo.Visible = false;
            // 
            // txtSaldoCliente
            // 
            this.txtSaldoCliente.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoCliente.Cursor = System.Windows.Forms.Cursors.No;
            this.txtSaldoCliente.Location = new System.Drawing.Point(159, 146);
            this.txtSaldoCliente.Name = "txtSaldoCliente";
            this.txtSaldoCliente.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSaldoCliente.Size = new System.Drawing.Size(69, 20);
            this.txtSaldoCliente.TabIndex = 144;
            this.txtSaldoCliente.Text = "0,00";
            this.txtSaldoCliente.Visible = false;
            // 
            // btnCadCartao
            // 
            this.btnCadCartao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCadCartao.Image = global::BRISATEC.Properties.Resources._35;
            this.btnCadCartao.Location = new System.Drawing.Point(230, 72);
            this.btnCadCartao.Name = "btnCadCartao";
            this.btnCadCartao.Size = new System.Drawing.Size(20, 20);
            this.btnCadCartao.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCadCartao.TabIndex = 143;
            this.btnCadCartao.TabStop = false;
            this.btnCadCartao.Click += new System.EventHandler(this.btnCadCartao_Click);
            // 
            // btnCadChq
            // 
            this.btnCadChq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCadChq.Image = global::BRISATEC.Properties.Resources._35;
            this.btnCadChq.Location = new System.Drawing.Point(230, 51);
            this.btnCadChq.Name = "btnCadChq";
            this.btnCadChq.Size = new System.Drawing.Size(20, 20);
            this.btnCadChq.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCadChq.TabIndex = 142;
            this.btnCadChq.TabStop = false;
            this.btnCadChq.Click += new System.EventHandler(this.btnCadChq_Click);
            // 
            // txtCartao
            // 
            this.txtCartao.BackColor = System.Drawing.SystemColors.Window;
            this.txtCartao.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCartao.Location = new System.Drawing.Point(159, 71);
            this.txtCartao.Name = "txtCartao";
            this.txtCartao.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCartao.Size = new System.Drawing.Size(69, 20);
            this.txtCartao.TabIndex = 49;
            this.txtCartao.Text = "0,00";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(102, 72);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 17);
            this.label16.TabIndex = 54;
            this.label16.Text = "Cartão:";
            // 
            // txtCheque
            // 
            this.txtCheque.BackColor = System.Drawing.SystemColors.Window;
            this.txtCheque.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCheque.Location = new System.Drawing.Point(159, 51);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtCheque.Size = new System.Drawing.Size(69, 20);
            this.txtCheque.TabIndex = 48;
            this.txtCheque.Text = "0,00";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(95, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 17);
            this.label15.TabIndex = 52;
            this.label15.Text = "Cheque:";
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(6, 118);
            this.btnConfirma.Name = "btnConfirma";
            this.btnConfirma.Size = new System.Drawing.Size(96, 23);
            this.btnConfirma.TabIndex = 37;
            this.btnConfirma.Text = "Confirma";
            this.btnConfirma.UseVisualStyleBackColor = true;
            this.btnConfirma.Click += new System.EventHandler(this.btnConfirma_Click);
            // 
            // txtTroco
            // 
            this.txtTroco.BackColor = System.Drawing.SystemColors.Window;
            this.txtTroco.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTroco.Enabled = false;
            this.txtTroco.Location = new System.Drawing.Point(159, 111);
            this.txtTroco.Name = "txtTroco";
            this.txtTroco.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTroco.Size = new System.Drawing.Size(69, 20);
            this.txtTroco.TabIndex = 51;
            this.txtTroco.Text = "0,00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(107, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 17);
            this.label4.TabIndex = 50;
            this.label4.Text = "Troco:";
            // 
            // txtValorPago
            // 
            this.txtValorPago.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorPago.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValorPago.Location = new System.Drawing.Point(159, 91);
            this.txtValorPago.Name = "txtValorPago";
            this.txtValorPago.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorPago.Size = new System.Drawing.Size(69, 20);
            this.txtValorPago.TabIndex = 50;
            this.txtValorPago.Text = "0,00";
            this.txtValorPago.Leave += new System.EventHandler(this.txtValorPago_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(74, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 17);
            this.label5.TabIndex = 48;
            this.label5.Text = "Valor Pago:";
            // 
            // txtEntradaPgto
            // 
            this.txtEntradaPgto.BackColor = System.Drawing.SystemColors.Window;
            this.txtEntradaPgto.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtEntradaPgto.Location = new System.Drawing.Point(159, 31);
            this.txtEntradaPgto.Name = "txtEntradaPgto";
            this.txtEntradaPgto.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtEntradaPgto.Size = new System.Drawing.Size(69, 20);
            this.txtEntradaPgto.TabIndex = 47;
            this.txtEntradaPgto.Text = "0,00";
            this.txtEntradaPgto.Leave += new System.EventHandler(this.txtEntradaPgto_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(94, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 17);
            this.label3.TabIndex = 46;
            this.label3.Text = "Entrada:";
            // 
            // txtValorReceber
            // 
            this.txtValorReceber.BackColor = System.Drawing.SystemColors.Window;
            this.txtValorReceber.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValorReceber.Location = new System.Drawing.Point(159, 11);
            this.txtValorReceber.Name = "txtValorReceber";
            this.txtValorReceber.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtValorReceber.Size = new System.Drawing.Size(69, 20);
            this.txtValorReceber.TabIndex = 45;
            this.txtValorReceber.Text = "0,00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(41, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 17);
            this.label1.TabIndex = 44;
            this.label1.Text = "Valor a Receber:";
            // 
            // gbTotais
            // 
            this.gbTotais.Controls.Add(this.txtDeposito);
            this.gbTotais.Controls.Add(this.label19);
            this.gbTotais.Controls.Add(this.label14);
            this.gbTotais.Controls.Add(this.txtTotalPedido);
            this.gbTotais.Controls.Add(this.txtDespesa);
            this.gbTotais.Controls.Add(this.label13);
            this.gbTotais.Controls.Add(this.txtSeguro);
            this.gbTotais.Controls.Add(this.label12);
            this.gbTotais.Controls.Add(this.txtEntrada);
            this.gbTotais.Controls.Add(this.label10);
            this.gbTotais.Controls.Add(this.txtDesconto);
            this.gbTotais.Controls.Add(this.label11);
            this.gbTotais.Controls.Add(this.TxtFrete);
            this.gbTotais.Controls.Add(this.label6);
            this.gbTotais.Controls.Add(this.label9);
            this.gbTotais.Controls.Add(this.txtST);
            this.gbTotais.Controls.Add(this.txtProd);
            this.gbTotais.Controls.Add(this.label7);
            this.gbTotais.Controls.Add(this.label8);
            this.gbTotais.Controls.Add(this.txtIPI);
            this.gbTotais.Cursor = System.Windows.Forms.Cursors.No;
            this.gbTotais.Location = new System.Drawing.Point(514, 260);
            this.gbTotais.Name = "gbTotais";
            this.gbTotais.Size = new System.Drawing.Size(253, 132);
            this.gbTotais.TabIndex = 37;
            this.gbTotais.TabStop = false;
            this.gbTotais.Text = "Totais";
            this.gbTotais.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(108, 112);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 13);
            this.label14.TabIndex = 68;
            this.label14.Text = "Total Pedido:";
            // 
            // txtTotalPedido
            // 
            this.txtTotalPedido.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotalPedido.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotalPedido.Enabled = false;
            this.txtTotalPedido.Location = new System.Drawing.Point(181, 109);
            this.txtTotalPedido.Name = "txtTotalPedido";
            this.txtTotalPedido.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotalPedido.Size = new System.Drawing.Size(69, 20);
            this.txtTotalPedido.TabIndex = 69;
            this.txtTotalPedido.Text = "0,00";
            // 
            // txtDespesa
            // 
            this.txtDespesa.BackColor = System.Drawing.SystemColors.Window;
            this.txtDespesa.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDespesa.Enabled = false;
            this.txtDespesa.Location = new System.Drawing.Point(181, 69);
            this.txtDespesa.Name = "txtDespesa";
            this.txtDespesa.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDespesa.Size = new System.Drawing.Size(69, 20);
            this.txtDespesa.TabIndex = 67;
            this.txtDespesa.Text = "0,00";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(126, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 13);
            this.label13.TabIndex = 66;
            this.label13.Text = "Despesa:";
            // 
            // txtSeguro
            // 
            this.txtSeguro.BackColor = System.Drawing.SystemColors.Window;
            this.txtSeguro.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSeguro.Enabled = false;
            this.txtSeguro.Location = new System.Drawing.Point(181, 49);
            this.txtSeguro.Name = "txtSeguro";
            this.txtSeguro.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSeguro.Size = new System.Drawing.Size(69, 20);
            this.txtSeguro.TabIndex = 65;
            this.txtSeguro.Text = "0,00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(134, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 64;
            this.label12.Text = "Seguro:";
            // 
            // txtEntrada
            // 
            this.txtEntrada.BackColor = System.Drawing.SystemColors.Window;
            this.txtEntrada.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtEntrada.Enabled = false;
            this.txtEntrada.Location = new System.Drawing.Point(53, 88);
            this.txtEntrada.Name = "txtEntrada";
            this.txtEntrada.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtEntrada.Size = new System.Drawing.Size(63, 20);
            this.txtEntrada.TabIndex = 63;
            this.txtEntrada.Text = "0,00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(3, 91);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 62;
            this.label10.Text = "Entrada:";
            // 
            // txtDesconto
            // 
            this.txtDesconto.BackColor = System.Drawing.SystemColors.Window;
            this.txtDesconto.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDesconto.Enabled = false;
            this.txtDesconto.Location = new System.Drawing.Point(181, 89);
            this.txtDesconto.Name = "txtDesconto";
            this.txtDesconto.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDesconto.Size = new System.Drawing.Size(69, 20);
            this.txtDesconto.TabIndex = 61;
            this.txtDesconto.Text = "0,00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(117, 92);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 60;
            this.label11.Text = "Descontos:";
            // 
            // TxtFrete
            // 
            this.TxtFrete.BackColor = System.Drawing.SystemColors.Window;
            this.TxtFrete.Cursor = System.Windows.Forms.Cursors.Default;
            this.TxtFrete.Enabled = false;
            this.TxtFrete.Location = new System.Drawing.Point(53, 48);
            this.TxtFrete.Name = "TxtFrete";
            this.TxtFrete.NegativeNumberColor = System.Drawing.Color.Red;
            this.TxtFrete.Size = new System.Drawing.Size(63, 20);
            this.TxtFrete.TabIndex = 59;
            this.TxtFrete.Text = "0,00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(16, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 58;
            this.label6.Text = "Frete:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(104, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "Total Produto:";
            // 
            // txtST
            // 
            this.txtST.BackColor = System.Drawing.SystemColors.Window;
            this.txtST.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtST.Enabled = false;
            this.txtST.Location = new System.Drawing.Point(181, 29);
            this.txtST.Name = "txtST";
            this.txtST.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtST.Size = new System.Drawing.Size(69, 20);
            this.txtST.TabIndex = 57;
            this.txtST.Text = "0,00";
            // 
            // txtProd
            // 
            this.txtProd.BackColor = System.Drawing.SystemColors.Window;
            this.txtProd.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtProd.Enabled = false;
            this.txtProd.Location = new System.Drawing.Point(181, 9);
            this.txtProd.Name = "txtProd";
            this.txtProd.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtProd.Size = new System.Drawing.Size(69, 20);
            this.txtProd.TabIndex = 53;
            this.txtProd.Text = "0,00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(151, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 13);
            this.label7.TabIndex = 56;
            this.label7.Text = "S.T:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(27, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 13);
            this.label8.TabIndex = 54;
            this.label8.Text = "IPI:";
            // 
            // txtIPI
            // 
            this.txtIPI.BackColor = System.Drawing.SystemColors.Window;
            this.txtIPI.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtIPI.Enabled = false;
            this.txtIPI.Location = new System.Drawing.Point(53, 29);
            this.txtIPI.Name = "txtIPI";
            this.txtIPI.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtIPI.Size = new System.Drawing.Size(63, 20);
            this.txtIPI.TabIndex = 55;
            this.txtIPI.Text = "0,00";
            // 
            // btnTerceiros
            // 
            this.btnTerceiros.Enabled = false;
            this.btnTerceiros.Location = new System.Drawing.Point(829, 3);
            this.btnTerceiros.Name = "btnTerceiros";
            this.btnTerceiros.Size = new System.Drawing.Size(156, 23);
            this.btnTerceiros.TabIndex = 38;
            this.btnTerceiros.Text = "Baixa Terceiros";
            this.btnTerceiros.UseVisualStyleBackColor = true;
            // 
            // btnPesqPed
            // 
            this.btnPesqPed.Image = global::BRISATEC.Properties.Resources._30;
            this.btnPesqPed.Location = new System.Drawing.Point(130, 5);
            this.btnPesqPed.Name = "btnPesqPed";
            this.btnPesqPed.Size = new System.Drawing.Size(20, 20);
            this.btnPesqPed.TabIndex = 33;
            this.btnPesqPed.TabStop = false;
            this.btnPesqPed.Click += new System.EventHandler(this.btnPesqPed_Click);
            // 
            // txtEncerra
            // 
            this.txtEncerra.Location = new System.Drawing.Point(449, 32);
            this.txtEncerra.Mask = "00/00/0000";
            this.txtEncerra.Name = "txtEncerra";
            this.txtEncerra.Size = new System.Drawing.Size(69, 20);
            this.txtEncerra.TabIndex = 96;
            this.txtEncerra.ValidatingType = typeof(System.DateTime);
            this.txtEncerra.Visible = false;
            this.txtEncerra.Leave += new System.EventHandler(this.txtEncerra_Leave);
            // 
            // lbEncerramento
            // 
            this.lbEncerramento.AutoSize = true;
            this.lbEncerramento.ForeColor = System.Drawing.Color.Blue;
            this.lbEncerramento.Location = new System.Drawing.Point(344, 35);
            this.lbEncerramento.Name = "lbEncerramento";
            this.lbEncerramento.Size = new System.Drawing.Size(102, 13);
            this.lbEncerramento.TabIndex = 97;
            this.lbEncerramento.Text = "Data Encerramento:";
            this.lbEncerramento.Visible = false;
            // 
            // txtObs
            // 
            this.txtObs.Location = new System.Drawing.Point(154, 31);
            this.txtObs.Name = "txtObs";
            this.txtObs.Size = new System.Drawing.Size(189, 20);
            this.txtObs.TabIndex = 98;
            this.txtObs.Visible = false;
            // 
            // lbObs
            // 
            this.lbObs.AutoSize = true;
            this.lbObs.Location = new System.Drawing.Point(100, 35);
            this.lbObs.Name = "lbObs";
            this.lbObs.Size = new System.Drawing.Size(51, 13);
            this.lbObs.TabIndex = 99;
            this.lbObs.Text = "Histórico:";
            this.lbObs.Visible = false;
            // 
            // gbLimite
            // 
            this.gbLimite.Controls.Add(this.label18);
            this.gbLimite.Controls.Add(this.txtTitulos);
            this.gbLimite.Controls.Add(this.label20);
            this.gbLimite.Controls.Add(this.txtTotal);
            this.gbLimite.Controls.Add(this.label21);
            this.gbLimite.Controls.Add(this.txtRequis);
            this.gbLimite.Controls.Add(this.label22);
            this.gbLimite.Controls.Add(this.label23);
            this.gbLimite.Controls.Add(this.label24);
            this.gbLimite.Controls.Add(this.txtSaldoPedido);
            this.gbLimite.Controls.Add(this.txtAVencer);
            this.gbLimite.Controls.Add(this.txtSaldoDevedor);
            this.gbLimite.Controls.Add(this.label17);
            this.gbLimite.Controls.Add(this.txtLCred);
            this.gbLimite.Location = new System.Drawing.Point(773, 260);
            this.gbLimite.Name = "gbLimite";
            this.gbLimite.Size = new System.Drawing.Size(212, 186);
            this.gbLimite.TabIndex = 100;
            this.gbLimite.TabStop = false;
            this.gbLimite.Text = "Limites";
            this.gbLimite.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 109);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(88, 13);
            this.label18.TabIndex = 116;
            this.label18.Text = "Títulos à vencer:";
            // 
            // txtTitulos
            // 
            this.txtTitulos.BackColor = System.Drawing.SystemColors.Window;
            this.txtTitulos.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTitulos.Location = new System.Drawing.Point(94, 106);
            this.txtTitulos.Name = "txtTitulos";
            this.txtTitulos.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTitulos.Size = new System.Drawing.Size(112, 20);
            this.txtTitulos.TabIndex = 115;
            this.txtTitulos.Text = "0,00";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(0, 165);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 13);
            this.label20.TabIndex = 112;
            this.label20.Text = "Saldo Disponível:";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.Window;
            this.txtTotal.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtTotal.ForeColor = System.Drawing.Color.Blue;
            this.txtTotal.Location = new System.Drawing.Point(94, 162);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.NegativeNumber = true;
            this.txtTotal.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtTotal.Size = new System.Drawing.Size(112, 20);
            this.txtTotal.TabIndex = 111;
            this.txtTotal.Text = "0,00";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(28, 89);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(63, 13);
            this.label21.TabIndex = 110;
            this.label21.Text = "Requisição:";
            // 
            // txtRequis
            // 
            this.txtRequis.BackColor = System.Drawing.SystemColors.Window;
            this.txtRequis.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtRequis.Location = new System.Drawing.Point(94, 86);
            this.txtRequis.Name = "txtRequis";
            this.txtRequis.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtRequis.Size = new System.Drawing.Size(112, 20);
            this.txtRequis.TabIndex = 109;
            this.txtRequis.Text = "0,00";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 130);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(83, 13);
            this.label22.TabIndex = 108;
            this.label22.Text = "Saldo à Vencer:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(48, 69);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(43, 13);
            this.label23.TabIndex = 107;
            this.label23.Text = "Pedido:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 43);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(82, 13);
            this.label24.TabIndex = 106;
            this.label24.Text = "Saldo Atrasado:";
            // 
            // txtSaldoPedido
            // 
            this.txtSaldoPedido.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoPedido.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldoPedido.Location = new System.Drawing.Point(94, 66);
            this.txtSaldoPedido.Name = "txtSaldoPedido";
            this.txtSaldoPedido.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSaldoPedido.Size = new System.Drawing.Size(112, 20);
            this.txtSaldoPedido.TabIndex = 105;
            this.txtSaldoPedido.Text = "0,00";
            // 
            // txtAVencer
            // 
            this.txtAVencer.BackColor = System.Drawing.SystemColors.Window;
            this.txtAVencer.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtAVencer.ForeColor = System.Drawing.Color.Red;
            this.txtAVencer.Location = new System.Drawing.Point(94, 126);
            this.txtAVencer.Name = "txtAVencer";
            this.txtAVencer.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtAVencer.Size = new System.Drawing.Size(112, 20);
            this.txtAVencer.TabIndex = 104;
            this.txtAVencer.Text = "0,00";
            // 
            // txtSaldoDevedor
            // 
            this.txtSaldoDevedor.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaldoDevedor.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtSaldoDevedor.ForeColor = System.Drawing.Color.Red;
            this.txtSaldoDevedor.Location = new System.Drawing.Point(94, 39);
            this.txtSaldoDevedor.Name = "txtSaldoDevedor";
            this.txtSaldoDevedor.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtSaldoDevedor.Size = new System.Drawing.Size(112, 20);
            this.txtSaldoDevedor.TabIndex = 103;
            this.txtSaldoDevedor.Text = "0,00";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 13);
            this.label17.TabIndex = 102;
            this.label17.Text = "Limite de Crédito:";
            // 
            // txtLCred
            // 
            this.txtLCred.BackColor = System.Drawing.SystemColors.Window;
            this.txtLCred.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtLCred.ForeColor = System.Drawing.Color.Blue;
            this.txtLCred.Location = new System.Drawing.Point(94, 19);
            this.txtLCred.Name = "txtLCred";
            this.txtLCred.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtLCred.Size = new System.Drawing.Size(112, 20);
            this.txtLCred.TabIndex = 101;
            this.txtLCred.Text = "0,00";
            // 
            // txtDeposito
            // 
            this.txtDeposito.BackColor = System.Drawing.SystemColors.Window;
            this.txtDeposito.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDeposito.Enabled = false;
            this.txtDeposito.Location = new System.Drawing.Point(53, 68);
            this.txtDeposito.Name = "txtDeposito";
            this.txtDeposito.NegativeNumberColor = System.Drawing.Color.Red;
            this.txtDeposito.Size = new System.Drawing.Size(63, 20);
            this.txtDeposito.TabIndex = 71;
            this.txtDeposito.Text = "0,00";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Blue;
            this.label19.Location = new System.Drawing.Point(-1, 71);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(52, 13);
            this.label19.TabIndex = 70;
            this.label19.Text = "Depósito:";
            // 
            // Frm_EncerraPedido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 573);
            this.Controls.Add(this.gbLimite);
            this.Controls.Add(this.lbObs);
            this.Controls.Add(this.txtObs);
            this.Controls.Add(this.lbEncerramento);
            this.Controls.Add(this.txtEncerra);
            this.Controls.Add(this.btnTerceiros);
            this.Controls.Add(this.gbTotais);
            this.Controls.Add(this.gbPgto);
            this.Controls.Add(this.btnBaixa);
            this.Controls.Add(this.gbPrazos);
            this.Controls.Add(this.btnPesqPed);
            this.Controls.Add(this.gvProdutos);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.btnBloq);
            this.Controls.Add(this.btnEncerrar);
            this.Controls.Add(this.txtParticip);
            this.Controls.Add(this.txtPedido);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Frm_EncerraPedido";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorlanex - Encerra Pedido - Frm_EncerraPedido";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_EncerraPedido_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvProdutos)).EndInit();
            this.gbPrazos.ResumeLayout(false);
            this.gbPrazos.PerformLayout();
            this.gbPgto.ResumeLayout(false);
            this.gbPgto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCredChq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCadCartao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCadChq)).EndInit();
            this.gbTotais.ResumeLayout(false);
            this.gbTotais.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPesqPed)).EndInit();
            this.gbLimite.ResumeLayout(false);
            this.gbLimite.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
