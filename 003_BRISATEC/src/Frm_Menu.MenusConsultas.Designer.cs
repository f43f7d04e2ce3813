namespace BRISATEC
{
	partial class Frm_Menu
	{
		private void InitializeComponentPart3()
		{
			this.estornarPagamentoToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.estornarPagamentoToolStripMenuItem.Text = "Estornar Pagamento";
			this.estornarPagamentoToolStripMenuItem.Click += new System.EventHandler(this.estornarPagamentoToolStripMenuItem_Click);

			this.cadastraTítuloToolStripMenuItem.Name = "cadastraTítuloToolStripMenuItem";
			this.cadastraTítuloToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.cadastraTítuloToolStripMenuItem.Text = "Cadastra Título";
			this.cadastraTítuloToolStripMenuItem.Click += new System.EventHandler(this.cadastraTítuloToolStripMenuItem_Click);

			this.digitaTítuloToolStripMenuItem.Name = "digitaTítuloToolStripMenuItem";
			this.digitaTítuloToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.digitaTítuloToolStripMenuItem.Text = "Digita Título";
			this.digitaTítuloToolStripMenuItem.Click += new System.EventHandler(this.digitaTítuloToolStripMenuItem_Click);

			this.saldoCredorFornecedoresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controleSaldoCredorToolStripMenuItem1,
            this.pesquisaFornecedorToolStripMenuItem,
            this.apropriarSaldoToolStripMenuItem1,
            this.balanceteToolStripMenuItem4,
            });
			this.saldoCredorFornecedoresToolStripMenuItem.Name = "saldoCredorFornecedoresToolStripMenuItem";
			this.saldoCredorFornecedoresToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.saldoCredorFornecedoresToolStripMenuItem.Text = "Saldo Credor Fornecedores";

			this.controleSaldoCredorToolStripMenuItem1.Name = "controleSaldoCredorToolStripMenuItem1";
			this.controleSaldoCredorToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.controleSaldoCredorToolStripMenuItem1.Text = "Controle Saldo Credor";
			this.controleSaldoCredorToolStripMenuItem1.Click += new System.EventHandler(this.controleSaldoCredorToolStripMenuItem1_Click);

			this.pesquisaFornecedorToolStripMenuItem.Name = "pesquisaFornecedorToolStripMenuItem";
			this.pesquisaFornecedorToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.pesquisaFornecedorToolStripMenuItem.Text = "Pesquisa Fornecedor";
			this.pesquisaFornecedorToolStripMenuItem.Click += new System.EventHandler(this.pesquisaFornecedorToolStripMenuItem_Click);

			this.apropriarSaldoToolStripMenuItem1.Name = "apropriarSaldoToolStripMenuItem1";
			this.apropriarSaldoToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.apropriarSaldoToolStripMenuItem1.Text = "Apropriar Saldo";
			this.apropriarSaldoToolStripMenuItem1.Click += new System.EventHandler(this.apropriarSaldoToolStripMenuItem1_Click);

			this.balanceteToolStripMenuItem4.Name = "balanceteToolStripMenuItem4";
			this.balanceteToolStripMenuItem4.Size = new System.Drawing.Size(191, 22);
			this.balanceteToolStripMenuItem4.Text = "Balancete";
			this.balanceteToolStripMenuItem4.Click += new System.EventHandler(this.balanceteToolStripMenuItem4_Click);

			this.exclusãoToolStripMenuItem2.Name = "exclusãoToolStripMenuItem2";
			this.exclusãoToolStripMenuItem2.Size = new System.Drawing.Size(216, 22);
			this.exclusãoToolStripMenuItem2.Text = "Exclusão";
			this.exclusãoToolStripMenuItem2.Click += new System.EventHandler(this.exclusãoToolStripMenuItem2_Click);

			this.reimprimeReciboToolStripMenuItem1.Name = "reimprimeReciboToolStripMenuItem1";
			this.reimprimeReciboToolStripMenuItem1.Size = new System.Drawing.Size(216, 22);
			this.reimprimeReciboToolStripMenuItem1.Text = "Reimprime Recibo";
			this.reimprimeReciboToolStripMenuItem1.Click += new System.EventHandler(this.reimprimeReciboToolStripMenuItem1_Click);

			this.centroDeCustosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tiposToolStripMenuItem,
            this.centroDeCustosToolStripMenuItem1,
            this.dREToolStripMenuItem1,
            });
			this.centroDeCustosToolStripMenuItem.Name = "centroDeCustosToolStripMenuItem";
			this.centroDeCustosToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.centroDeCustosToolStripMenuItem.Text = "Centro de Custos";

			this.tiposToolStripMenuItem.Name = "tiposToolStripMenuItem";
			this.tiposToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			this.tiposToolStripMenuItem.Text = "Tipos";
			this.tiposToolStripMenuItem.Click += new System.EventHandler(this.tiposToolStripMenuItem_Click);

			this.centroDeCustosToolStripMenuItem1.Name = "centroDeCustosToolStripMenuItem1";
			this.centroDeCustosToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
			this.centroDeCustosToolStripMenuItem1.Text = "Centro de custos";
			this.centroDeCustosToolStripMenuItem1.Click += new System.EventHandler(this.centroDeCustosToolStripMenuItem1_Click);

			this.dREToolStripMenuItem1.Name = "dREToolStripMenuItem1";
			this.dREToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
			this.dREToolStripMenuItem1.Text = "DRE";
			this.dREToolStripMenuItem1.Click += new System.EventHandler(this.dREToolStripMenuItem1_Click);

			this.chequesPreDatadoToolStripMenuItem.Name = "chequesPreDatadoToolStripMenuItem";
			this.chequesPreDatadoToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.chequesPreDatadoToolStripMenuItem.Text = "Cheques Pré-Datado";
			this.chequesPreDatadoToolStripMenuItem.Click += new System.EventHandler(this.chequesPreDatadoToolStripMenuItem_Click);

			this.cartõesToolStripMenuItem.Name = "cartõesToolStripMenuItem";
			this.cartõesToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.cartõesToolStripMenuItem.Text = "Cartões";
			this.cartõesToolStripMenuItem.Click += new System.EventHandler(this.cartõesToolStripMenuItem_Click);

			this.caixaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.planoDeContasToolStripMenuItem1,
            this.históricoPadrãoToolStripMenuItem,
            this.movimentoToolStripMenuItem1,
            this.impressãoLivroCaixaToolStripMenuItem,
            this.reciboToolStripMenuItem,
            this.importarMovimentoBancoToolStripMenuItem,
            });
			this.caixaToolStripMenuItem.Name = "caixaToolStripMenuItem";
			this.caixaToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.caixaToolStripMenuItem.Text = "Caixa";

			this.planoDeContasToolStripMenuItem1.Name = "planoDeContasToolStripMenuItem1";
			this.planoDeContasToolStripMenuItem1.Size = new System.Drawing.Size(221, 22);
			this.planoDeContasToolStripMenuItem1.Text = "Plano de Contas";
			this.planoDeContasToolStripMenuItem1.Click += new System.EventHandler(this.planoDeContasToolStripMenuItem1_Click);

			this.históricoPadrãoToolStripMenuItem.Name = "históricoPadrãoToolStripMenuItem";
			this.históricoPadrãoToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.históricoPadrãoToolStripMenuItem.Text = "Histórico Padrão";
			this.históricoPadrãoToolStripMenuItem.Click += new System.EventHandler(this.históricoPadrãoToolStripMenuItem_Click);

			this.movimentoToolStripMenuItem1.Name = "movimentoToolStripMenuItem1";
			this.movimentoToolStripMenuItem1.Size = new System.Drawing.Size(221, 22);
			this.movimentoToolStripMenuItem1.Text = "Movimento";
			this.movimentoToolStripMenuItem1.Click += new System.EventHandler(this.movimentoToolStripMenuItem1_Click);

			this.impressãoLivroCaixaToolStripMenuItem.Name = "impressãoLivroCaixaToolStripMenuItem";
			this.impressãoLivroCaixaToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.impressãoLivroCaixaToolStripMenuItem.Text = "Impressão Livro Caixa";
			this.impressãoLivroCaixaToolStripMenuItem.Click += new System.EventHandler(this.impressãoLivroCaixaToolStripMenuItem_Click);

			this.reciboToolStripMenuItem.Name = "reciboToolStripMenuItem";
			this.reciboToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.reciboToolStripMenuItem.Text = "Recibo";
			this.reciboToolStripMenuItem.Click += new System.EventHandler(this.reciboToolStripMenuItem_Click);

			this.importarMovimentoBancoToolStripMenuItem.Name = "importarMovimentoBancoToolStripMenuItem";
			this.importarMovimentoBancoToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.importarMovimentoBancoToolStripMenuItem.Text = "Importar Movimento Banco";
			this.importarMovimentoBancoToolStripMenuItem.Click += new System.EventHandler(this.importarMovimentoBancoToolStripMenuItem_Click);

			this.frenteDeCaixaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aberturaDeCaixaToolStripMenuItem,
            this.entradaSaídaDeValoresToolStripMenuItem,
            });
			this.frenteDeCaixaToolStripMenuItem.Name = "frenteDeCaixaToolStripMenuItem";
			this.frenteDeCaixaToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.frenteDeCaixaToolStripMenuItem.Text = "Frente de Caixa";
			this.frenteDeCaixaToolStripMenuItem.Visible = false;

			this.aberturaDeCaixaToolStripMenuItem.Name = "aberturaDeCaixaToolStripMenuItem";
			this.aberturaDeCaixaToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.aberturaDeCaixaToolStripMenuItem.Text = "Abertura de Caixa";
			this.aberturaDeCaixaToolStripMenuItem.Click += new System.EventHandler(this.aberturaDeCaixaToolStripMenuItem_Click);

			this.entradaSaídaDeValoresToolStripMenuItem.Name = "entradaSaídaDeValoresToolStripMenuItem";
			this.entradaSaídaDeValoresToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
			this.entradaSaídaDeValoresToolStripMenuItem.Text = "Entrada / Saída de Valores";
			this.entradaSaídaDeValoresToolStripMenuItem.Click += new System.EventHandler(this.entradaSaídaDeValoresToolStripMenuItem_Click);

			this.previsãoOrçamentáriaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastrarToolStripMenuItem,
            this.pesquisaToolStripMenuItem4,
            this.gráficoOrçamentoToolStripMenuItem,
            });
			this.previsãoOrçamentáriaToolStripMenuItem.Name = "previsãoOrçamentáriaToolStripMenuItem";
			this.previsãoOrçamentáriaToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.previsãoOrçamentáriaToolStripMenuItem.Text = "Previsão Orçamentária";

			this.cadastrarToolStripMenuItem.Name = "cadastrarToolStripMenuItem";
			this.cadastrarToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
			this.cadastrarToolStripMenuItem.Text = "Cadastrar";
			this.cadastrarToolStripMenuItem.Click += new System.EventHandler(this.cadastrarToolStripMenuItem_Click);

			this.pesquisaToolStripMenuItem4.Name = "pesquisaToolStripMenuItem4";
			this.pesquisaToolStripMenuItem4.Size = new System.Drawing.Size(175, 22);
			this.pesquisaToolStripMenuItem4.Text = "Pesquisa";
			this.pesquisaToolStripMenuItem4.Click += new System.EventHandler(this.pesquisaToolStripMenuItem4_Click);

			this.gráficoOrçamentoToolStripMenuItem.Name = "gráficoOrçamentoToolStripMenuItem";
			this.gráficoOrçamentoToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
			this.gráficoOrçamentoToolStripMenuItem.Text = "Gráfico Orçamento";
			this.gráficoOrçamentoToolStripMenuItem.Click += new System.EventHandler(this.gráficoOrçamentoToolStripMenuItem_Click);

			this.comercialToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visitasToolStripMenuItem,
            this.controleViagensToolStripMenuItem,
            this.projetoEngenhariaToolStripMenuItem,
            this.pesquisaDeSatisfaçãoToolStripMenuItem,
            });
			this.comercialToolStripMenuItem.Name = "comercialToolStripMenuItem";
			this.comercialToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
			this.comercialToolStripMenuItem.Text = "Comercial";
			this.comercialToolStripMenuItem.Visible = false;

			this.visitasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manutençãoToolStripMenuItem10,
            this.pesquisasToolStripMenuItem2,
            });
			this.visitasToolStripMenuItem.Name = "visitasToolStripMenuItem";
			this.visitasToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.visitasToolStripMenuItem.Text = "Visitas";

			this.manutençãoToolStripMenuItem10.Name = "manutençãoToolStripMenuItem10";
			this.manutençãoToolStripMenuItem10.Size = new System.Drawing.Size(141, 22);
			this.manutençãoToolStripMenuItem10.Text = "Manutenção";
			this.manutençãoToolStripMenuItem10.Click += new System.EventHandler(this.manutençãoToolStripMenuItem10_Click);

			this.pesquisasToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visitasARealizarToolStripMenuItem,
            this.visitasRealizadaToolStripMenuItem,
            });
			this.pesquisasToolStripMenuItem2.Name = "pesquisasToolStripMenuItem2";
			this.pesquisasToolStripMenuItem2.Size = new System.Drawing.Size(141, 22);
			this.pesquisasToolStripMenuItem2.Text = "Pesquisas";

			this.visitasARealizarToolStripMenuItem.Name = "visitasARealizarToolStripMenuItem";
			this.visitasARealizarToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.visitasARealizarToolStripMenuItem.Text = "Assistência";
			this.visitasARealizarToolStripMenuItem.Click += new System.EventHandler(this.visitasARealizarToolStripMenuItem_Click);

			this.visitasRealizadaToolStripMenuItem.Name = "visitasRealizadaToolStripMenuItem";
			this.visitasRealizadaToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
			this.visitasRealizadaToolStripMenuItem.Text = "Visitas Realizada";
			this.visitasRealizadaToolStripMenuItem.Click += new System.EventHandler(this.visitasRealizadaToolStripMenuItem_Click);

			this.controleViagensToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manutençãoDasViagensToolStripMenuItem,
            this.contasDeDespesaToolStripMenuItem,
            this.cadastroDeVeiculosToolStripMenuItem,
            this.pesquisasToolStripMenuItem1,
            });
			this.controleViagensToolStripMenuItem.Name = "controleViagensToolStripMenuItem";
			this.controleViagensToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.controleViagensToolStripMenuItem.Text = "Controle Viagens";

			this.manutençãoDasViagensToolStripMenuItem.Name = "manutençãoDasViagensToolStripMenuItem";
			this.manutençãoDasViagensToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.manutençãoDasViagensToolStripMenuItem.Text = "Manutenção das Viagens";
			this.manutençãoDasViagensToolStripMenuItem.Click += new System.EventHandler(this.manutençãoDasViagensToolStripMenuItem_Click);

			this.contasDeDespesaToolStripMenuItem.Name = "contasDeDespesaToolStripMenuItem";
			this.contasDeDespesaToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.contasDeDespesaToolStripMenuItem.Text = "Contas de Despesa";
			this.contasDeDespesaToolStripMenuItem.Click += new System.EventHandler(this.contasDeDespesaToolStripMenuItem_Click);

			this.cadastroDeVeiculosToolStripMenuItem.Name = "cadastroDeVeiculosToolStripMenuItem";
			this.cadastroDeVeiculosToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.cadastroDeVeiculosToolStripMenuItem.Text = "Cadastro de Veiculos";
			this.cadastroDeVeiculosToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeVeiculosToolStripMenuItem_Click);

			this.pesquisasToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viagensVeiculosToolStripMenuItem,
            this.viagensVeículoToolStripMenuItem,
            });
			this.pesquisasToolStripMenuItem1.Name = "pesquisasToolStripMenuItem1";
			this.pesquisasToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
			this.pesquisasToolStripMenuItem1.Text = "Pesquisas";

			this.viagensVeiculosToolStripMenuItem.Name = "viagensVeiculosToolStripMenuItem";
			this.viagensVeiculosToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.viagensVeiculosToolStripMenuItem.Text = "Viagens Vendedor";
			this.viagensVeiculosToolStripMenuItem.Click += new System.EventHandler(this.viagensVeiculosToolStripMenuItem_Click);

			this.viagensVeículoToolStripMenuItem.Name = "viagensVeículoToolStripMenuItem";
			this.viagensVeículoToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.viagensVeículoToolStripMenuItem.Text = "Viagens Veículo";
			this.viagensVeículoToolStripMenuItem.Click += new System.EventHandler(this.viagensVeículoToolStripMenuItem_Click);

			this.projetoEngenhariaToolStripMenuItem.Name = "projetoEngenhariaToolStripMenuItem";
			this.projetoEngenhariaToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.projetoEngenhariaToolStripMenuItem.Text = "Projeto / Engenharia";
			this.projetoEngenhariaToolStripMenuItem.Click += new System.EventHandler(this.projetoEngenhariaToolStripMenuItem_Click);

			this.pesquisaDeSatisfaçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastrarPesquisaToolStripMenuItem,
            });
			this.pesquisaDeSatisfaçãoToolStripMenuItem.Name = "pesquisaDeSatisfaçãoToolStripMenuItem";
			this.pesquisaDeSatisfaçãoToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.pesquisaDeSatisfaçãoToolStripMenuItem.Text = "Pesquisa de Satisfação";

			this.cadastrarPesquisaToolStripMenuItem.Name = "cadastrarPesquisaToolStripMenuItem";
			this.cadastrarPesquisaToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
			this.cadastrarPesquisaToolStripMenuItem.Text = "Cadastrar Pesquisa";
			this.cadastrarPesquisaToolStripMenuItem.Click += new System.EventHandler(this.cadastrarPesquisaToolStripMenuItem_Click);

			this.consultaToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.estoqueToolStripMenuItem,
            this.contasÀPagarToolStripMenuItem,
            this.contasÀReceberToolStripMenuItem,
            this.oSEquipamentoToolStripMenuItem,
            this.ordemDeServiçoToolStripMenuItem1,
            this.imobiliáriaToolStripMenuItem,
            this.vendasToolStripMenuItem,
            this.comprasToolStripMenuItem,
            this.comandaToolStripMenuItem1,
            });
			this.consultaToolStripMenuItem1.Name = "consultaToolStripMenuItem1";
			this.consultaToolStripMenuItem1.Size = new System.Drawing.Size(66, 20);
			this.consultaToolStripMenuItem1.Text = "Consulta";

			this.estoqueToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichaDeEstoqueToolStripMenuItem,
            this.movimentoDiárioToolStripMenuItem,
            this.inventárioToolStripMenuItem1,
            this.demonstrativoDeLucroToolStripMenuItem,
            this.tabelaDePreçoToolStripMenuItem,
            this.estoqueMínimoToolStripMenuItem,
            this.giroProdutoToolStripMenuItem,
            this.sugestãoDeCompraToolStripMenuItem,
            });
			this.estoqueToolStripMenuItem.Name = "estoqueToolStripMenuItem";
			this.estoqueToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.estoqueToolStripMenuItem.Text = "Estoque";
			this.estoqueToolStripMenuItem.Visible = false;

			this.fichaDeEstoqueToolStripMenuItem.Name = "fichaDeEstoqueToolStripMenuItem";
			this.fichaDeEstoqueToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.fichaDeEstoqueToolStripMenuItem.Text = "Ficha de Estoque";
			this.fichaDeEstoqueToolStripMenuItem.Click += new System.EventHandler(this.fichaDeEstoqueToolStripMenuItem_Click);

			this.movimentoDiárioToolStripMenuItem.Name = "movimentoDiárioToolStripMenuItem";
			this.movimentoDiárioToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.movimentoDiárioToolStripMenuItem.Text = "Movimento Diário";
			this.movimentoDiárioToolStripMenuItem.Click += new System.EventHandler(this.movimentoDiárioToolStripMenuItem_Click);

			this.inventárioToolStripMenuItem1.Name = "inventárioToolStripMenuItem1";
			this.inventárioToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
			this.inventárioToolStripMenuItem1.Text = "Inventário";
			this.inventárioToolStripMenuItem1.Visible = false;
			this.inventárioToolStripMenuItem1.Click += new System.EventHandler(this.inventárioToolStripMenuItem1_Click);

			this.demonstrativoDeLucroToolStripMenuItem.Name = "demonstrativoDeLucroToolStripMenuItem";
			this.demonstrativoDeLucroToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.demonstrativoDeLucroToolStripMenuItem.Text = "Demonstrativo de Lucro";
			this.demonstrativoDeLucroToolStripMenuItem.Click += new System.EventHandler(this.demonstrativoDeLucroToolStripMenuItem_Click);

			this.tabelaDePreçoToolStripMenuItem.Name = "tabelaDePreçoToolStripMenuItem";
			this.tabelaDePreçoToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.tabelaDePreçoToolStripMenuItem.Text = "Tabela de Preço";
			this.tabelaDePreçoToolStripMenuItem.Click += new System.EventHandler(this.tabelaDePreçoToolStripMenuItem_Click);

			this.estoqueMínimoToolStripMenuItem.Name = "estoqueMínimoToolStripMenuItem";
			this.estoqueMínimoToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.estoqueMínimoToolStripMenuItem.Text = "Estoque Mínimo";
			this.estoqueMínimoToolStripMenuItem.Click += new System.EventHandler(this.estoqueMínimoToolStripMenuItem_Click);

			this.giroProdutoToolStripMenuItem.Name = "giroProdutoToolStripMenuItem";
			this.giroProdutoToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.giroProdutoToolStripMenuItem.Text = "Giro Produto";
			this.giroProdutoToolStripMenuItem.Click += new System.EventHandler(this.giroProdutoToolStripMenuItem_Click);

			this.sugestãoDeCompraToolStripMenuItem.Name = "sugestãoDeCompraToolStripMenuItem";
			this.sugestãoDeCompraToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.sugestãoDeCompraToolStripMenuItem.Text = "Sugestão de Compra";
			this.sugestãoDeCompraToolStripMenuItem.Click += new System.EventHandler(this.sugestãoDeCompraToolStripMenuItem_Click);

			this.contasÀPagarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichaDoFornecedorToolStripMenuItem,
            this.listagemDeContasToolStripMenuItem,
            this.movimentoDeTítulosToolStripMenuItem,
            this.contabilidadeAuxiliarToolStripMenuItem1,
            this.fluxoDeCaixaToolStripMenuItem1,
            });
			this.contasÀPagarToolStripMenuItem.Name = "contasÀPagarToolStripMenuItem";
			this.contasÀPagarToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.contasÀPagarToolStripMenuItem.Text = "Contas à Pagar";
			this.contasÀPagarToolStripMenuItem.Visible = false;

			this.fichaDoFornecedorToolStripMenuItem.Name = "fichaDoFornecedorToolStripMenuItem";
			this.fichaDoFornecedorToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.fichaDoFornecedorToolStripMenuItem.Text = "Ficha do Fornecedor";
			this.fichaDoFornecedorToolStripMenuItem.Click += new System.EventHandler(this.fichaDoFornecedorToolStripMenuItem_Click);

			this.listagemDeContasToolStripMenuItem.Name = "listagemDeContasToolStripMenuItem";
			this.listagemDeContasToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.listagemDeContasToolStripMenuItem.Text = "Listagem de Contas";
			this.listagemDeContasToolStripMenuItem.Click += new System.EventHandler(this.listagemDeContasToolStripMenuItem_Click);

			this.movimentoDeTítulosToolStripMenuItem.Name = "movimentoDeTítulosToolStripMenuItem";
			this.movimentoDeTítulosToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.movimentoDeTítulosToolStripMenuItem.Text = "Movimento de Títulos";
			this.movimentoDeTítulosToolStripMenuItem.Click += new System.EventHandler(this.movimentoDeTítulosToolStripMenuItem_Click);

			this.contabilidadeAuxiliarToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.balanceteToolStripMenuItem1,
            this.razãoToolStripMenuItem2,
            });
			this.contabilidadeAuxiliarToolStripMenuItem1.Name = "contabilidadeAuxiliarToolStripMenuItem1";
			this.contabilidadeAuxiliarToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.contabilidadeAuxiliarToolStripMenuItem1.Text = "Contabilidade Auxiliar";

			this.balanceteToolStripMenuItem1.Name = "balanceteToolStripMenuItem1";
			this.balanceteToolStripMenuItem1.Size = new System.Drawing.Size(125, 22);
			this.balanceteToolStripMenuItem1.Text = "Balancete";
			this.balanceteToolStripMenuItem1.Click += new System.EventHandler(this.balanceteToolStripMenuItem1_Click_1);

			this.razãoToolStripMenuItem2.Name = "razãoToolStripMenuItem2";
			this.razãoToolStripMenuItem2.Size = new System.Drawing.Size(125, 22);
			this.razãoToolStripMenuItem2.Text = "Razão";
			this.razãoToolStripMenuItem2.Click += new System.EventHandler(this.razãoToolStripMenuItem2_Click);

			this.fluxoDeCaixaToolStripMenuItem1.Name = "fluxoDeCaixaToolStripMenuItem1";
			this.fluxoDeCaixaToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.fluxoDeCaixaToolStripMenuItem1.Text = "Fluxo de Caixa";
			this.fluxoDeCaixaToolStripMenuItem1.Click += new System.EventHandler(this.fluxoDeCaixaToolStripMenuItem1_Click);

			this.contasÀReceberToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichaDoClienteToolStripMenuItem,
            this.listagemDeContasToolStripMenuItem1,
            this.comissõesToolStripMenuItem,
            this.fluxoDeCaixaToolStripMenuItem,
            this.movimentoDeTítulosToolStripMenuItem1,
            this.contabilidadeAuxiliarToolStripMenuItem,
            });
			this.contasÀReceberToolStripMenuItem.Name = "contasÀReceberToolStripMenuItem";
			this.contasÀReceberToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.contasÀReceberToolStripMenuItem.Text = "Contas à Receber";
			this.contasÀReceberToolStripMenuItem.Visible = false;

			this.fichaDoClienteToolStripMenuItem.Name = "fichaDoClienteToolStripMenuItem";
			this.fichaDoClienteToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.fichaDoClienteToolStripMenuItem.Text = "Ficha do Cliente";
			this.fichaDoClienteToolStripMenuItem.Click += new System.EventHandler(this.fichaDoClienteToolStripMenuItem_Click);

			this.listagemDeContasToolStripMenuItem1.Name = "listagemDeContasToolStripMenuItem1";
			this.listagemDeContasToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.listagemDeContasToolStripMenuItem1.Text = "Listagem de Contas";
			this.listagemDeContasToolStripMenuItem1.Click += new System.EventHandler(this.listagemDeContasToolStripMenuItem1_Click);

			this.comissõesToolStripMenuItem.Name = "comissõesToolStripMenuItem";
			this.comissõesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.comissõesToolStripMenuItem.Text = "Comissões";
			this.comissõesToolStripMenuItem.Click += new System.EventHandler(this.comissõesToolStripMenuItem_Click);

			this.fluxoDeCaixaToolStripMenuItem.Name = "fluxoDeCaixaToolStripMenuItem";
			this.fluxoDeCaixaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.fluxoDeCaixaToolStripMenuItem.Text = "Fluxo de Caixa";
			this.fluxoDeCaixaToolStripMenuItem.Click += new System.EventHandler(this.fluxoDeCaixaToolStripMenuItem_Click);

			this.movimentoDeTítulosToolStripMenuItem1.Name = "movimentoDeTítulosToolStripMenuItem1";
			this.movimentoDeTítulosToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.movimentoDeTítulosToolStripMenuItem1.Text = "Movimento de Títulos";
			this.movimentoDeTítulosToolStripMenuItem1.Click += new System.EventHandler(this.movimentoDeTítulosToolStripMenuItem1_Click);

			this.contabilidadeAuxiliarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.balanceteToolStripMenuItem2,
            this.razãoToolStripMenuItem1,
            });
			this.contabilidadeAuxiliarToolStripMenuItem.Name = "contabilidadeAuxiliarToolStripMenuItem";
			this.contabilidadeAuxiliarToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.contabilidadeAuxiliarToolStripMenuItem.Text = "Contabilidade Auxiliar";

			this.balanceteToolStripMenuItem2.Name = "balanceteToolStripMenuItem2";
			this.balanceteToolStripMenuItem2.Size = new System.Drawing.Size(125, 22);
			this.balanceteToolStripMenuItem2.Text = "Balancete";
			this.balanceteToolStripMenuItem2.Click += new System.EventHandler(this.balanceteToolStripMenuItem2_Click);

			this.razãoToolStripMenuItem1.Name = "razãoToolStripMenuItem1";
			this.razãoToolStripMenuItem1.Size = new System.Drawing.Size(125, 22);
			this.razãoToolStripMenuItem1.Text = "Razão";
			this.razãoToolStripMenuItem1.Click += new System.EventHandler(this.razãoToolStripMenuItem1_Click);

			this.oSEquipamentoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oSToolStripMenuItem,
            this.produtividadeToolStripMenuItem,
            });
			this.oSEquipamentoToolStripMenuItem.Name = "oSEquipamentoToolStripMenuItem";
			this.oSEquipamentoToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.oSEquipamentoToolStripMenuItem.Text = "OS Equipamento";

			this.oSToolStripMenuItem.Name = "oSToolStripMenuItem";
			this.oSToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.oSToolStripMenuItem.Text = "OS";
			this.oSToolStripMenuItem.Click += new System.EventHandler(this.oSToolStripMenuItem_Click);

			this.produtividadeToolStripMenuItem.Name = "produtividadeToolStripMenuItem";
			this.produtividadeToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.produtividadeToolStripMenuItem.Text = "Produtividade";
			this.produtividadeToolStripMenuItem.Click += new System.EventHandler(this.produtividadeToolStripMenuItem_Click);

			this.ordemDeServiçoToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.consultaToolStripMenuItem4,
            });
			this.ordemDeServiçoToolStripMenuItem1.Name = "ordemDeServiçoToolStripMenuItem1";
			this.ordemDeServiçoToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
			this.ordemDeServiçoToolStripMenuItem1.Text = "Ordem de Serviço";

			this.consultaToolStripMenuItem4.Name = "consultaToolStripMenuItem4";
			this.consultaToolStripMenuItem4.Size = new System.Drawing.Size(121, 22);
			this.consultaToolStripMenuItem4.Text = "Consulta";
			this.consultaToolStripMenuItem4.Click += new System.EventHandler(this.consultaToolStripMenuItem4_Click);

			this.imobiliáriaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.agenciamentosToolStripMenuItem,
            });
			this.imobiliáriaToolStripMenuItem.Name = "imobiliáriaToolStripMenuItem";
			this.imobiliáriaToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.imobiliáriaToolStripMenuItem.Text = "Imobiliária";
			this.imobiliáriaToolStripMenuItem.Visible = false;

			this.agenciamentosToolStripMenuItem.Name = "agenciamentosToolStripMenuItem";
			this.agenciamentosToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.agenciamentosToolStripMenuItem.Text = "Agenciamentos";
			this.agenciamentosToolStripMenuItem.Click += new System.EventHandler(this.agenciamentosToolStripMenuItem_Click);

			this.vendasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vendedorToolStripMenuItem,
            this.clienteToolStripMenuItem,
            this.condiçãoDeVendaToolStripMenuItem,
            this.faturamentoPorClienteToolStripMenuItem,
            this.tEFToolStripMenuItem,
            this.vendasPorConvênioToolStripMenuItem,
            this.vendasPorPeríodoToolStripMenuItem,
            });
			this.vendasToolStripMenuItem.Name = "vendasToolStripMenuItem";
			this.vendasToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.vendasToolStripMenuItem.Text = "Vendas";
			this.vendasToolStripMenuItem.Visible = false;

			this.vendedorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vendasToolStripMenuItem1,
            this.comissãoPeríodoToolStripMenuItem,
            });
			this.vendedorToolStripMenuItem.Name = "vendedorToolStripMenuItem";
			this.vendedorToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.vendedorToolStripMenuItem.Text = "Vendedor";

			this.vendasToolStripMenuItem1.Name = "vendasToolStripMenuItem1";
			this.vendasToolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
			this.vendasToolStripMenuItem1.Text = "Por Vendedor";
			this.vendasToolStripMenuItem1.Click += new System.EventHandler(this.vendasToolStripMenuItem1_Click_1);

			this.comissãoPeríodoToolStripMenuItem.Name = "comissãoPeríodoToolStripMenuItem";
			this.comissãoPeríodoToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.comissãoPeríodoToolStripMenuItem.Text = "Comissão Período";
			this.comissãoPeríodoToolStripMenuItem.Click += new System.EventHandler(this.comissãoPeríodoToolStripMenuItem_Click);

			this.clienteToolStripMenuItem.Name = "clienteToolStripMenuItem";
			this.clienteToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.clienteToolStripMenuItem.Text = "Cliente";
			this.clienteToolStripMenuItem.Click += new System.EventHandler(this.clienteToolStripMenuItem_Click);

			this.condiçãoDeVendaToolStripMenuItem.Name = "condiçãoDeVendaToolStripMenuItem";
			this.condiçãoDeVendaToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.condiçãoDeVendaToolStripMenuItem.Text = "Condição de Venda";
			this.condiçãoDeVendaToolStripMenuItem.Click += new System.EventHandler(this.condiçãoDeVendaToolStripMenuItem_Click);

			this.faturamentoPorClienteToolStripMenuItem.Name = "faturamentoPorClienteToolStripMenuItem";
			this.faturamentoPorClienteToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.faturamentoPorClienteToolStripMenuItem.Text = "Faturamento por Cliente";
			this.faturamentoPorClienteToolStripMenuItem.Click += new System.EventHandler(this.faturamentoPorClienteToolStripMenuItem_Click);

			this.tEFToolStripMenuItem.Name = "tEFToolStripMenuItem";
			this.tEFToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.tEFToolStripMenuItem.Text = "TEF";
			this.tEFToolStripMenuItem.Click += new System.EventHandler(this.tEFToolStripMenuItem_Click);

			this.vendasPorConvênioToolStripMenuItem.Name = "vendasPorConvênioToolStripMenuItem";
			this.vendasPorConvênioToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.vendasPorConvênioToolStripMenuItem.Text = "Vendas por Convênio";
			this.vendasPorConvênioToolStripMenuItem.Click += new System.EventHandler(this.vendasPorConvênioToolStripMenuItem_Click);

			this.vendasPorPeríodoToolStripMenuItem.Name = "vendasPorPeríodoToolStripMenuItem";
			this.vendasPorPeríodoToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
			this.vendasPorPeríodoToolStripMenuItem.Text = "Vendas por Período";
			this.vendasPorPeríodoToolStripMenuItem.Click += new System.EventHandler(this.vendasPorPeríodoToolStripMenuItem_Click);

			this.comprasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fornecedorToolStripMenuItem,
            this.produtosFornecedoresToolStripMenuItem,
            this.comprasPeriodoToolStripMenuItem,
            });
			this.comprasToolStripMenuItem.Name = "comprasToolStripMenuItem";
			this.comprasToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.comprasToolStripMenuItem.Text = "Compras";

			this.fornecedorToolStripMenuItem.Name = "fornecedorToolStripMenuItem";
			this.fornecedorToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.fornecedorToolStripMenuItem.Text = "Fornecedor";
			this.fornecedorToolStripMenuItem.Click += new System.EventHandler(this.fornecedorToolStripMenuItem_Click);

			this.produtosFornecedoresToolStripMenuItem.Name = "produtosFornecedoresToolStripMenuItem";
			this.produtosFornecedoresToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.produtosFornecedoresToolStripMenuItem.Text = "Produtos / Fornecedores";
			this.produtosFornecedoresToolStripMenuItem.Click += new System.EventHandler(this.produtosFornecedoresToolStripMenuItem_Click);

			this.comprasPeriodoToolStripMenuItem.Name = "comprasPeriodoToolStripMenuItem";
			this.comprasPeriodoToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.comprasPeriodoToolStripMenuItem.Text = "Compras Periodo";
			this.comprasPeriodoToolStripMenuItem.Click += new System.EventHandler(this.comprasPeriodoToolStripMenuItem_Click);

			this.comandaToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.consultaExtratoToolStripMenuItem,
            this.consultaBaixasToolStripMenuItem,
            });
			this.comandaToolStripMenuItem1.Name = "comandaToolStripMenuItem1";
			this.comandaToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
			this.comandaToolStripMenuItem1.Text = "Comanda";

			this.consultaExtratoToolStripMenuItem.Name = "consultaExtratoToolStripMenuItem";
			this.consultaExtratoToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.consultaExtratoToolStripMenuItem.Text = "Consulta Extrato";
			this.consultaExtratoToolStripMenuItem.Click += new System.EventHandler(this.consultaExtratoToolStripMenuItem_Click);

			this.consultaBaixasToolStripMenuItem.Name = "consultaBaixasToolStripMenuItem";
			this.consultaBaixasToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.consultaBaixasToolStripMenuItem.Text = "Consulta Baixas";
			this.consultaBaixasToolStripMenuItem.Click += new System.EventHandler(this.consultaBaixasToolStripMenuItem_Click);

			this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cobrançasToolStripMenuItem,
            this.notasToolStripMenuItem,
            this.publicidadeToolStripMenuItem,
            });
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(69, 20);
			this.toolStripMenuItem7.Text = "WhatApp";

			this.cobrançasToolStripMenuItem.Name = "cobrançasToolStripMenuItem";
			this.cobrançasToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.cobrançasToolStripMenuItem.Text = "Cobranças";

			this.notasToolStripMenuItem.Name = "notasToolStripMenuItem";
			this.notasToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.notasToolStripMenuItem.Text = "Notas";

			this.publicidadeToolStripMenuItem.Name = "publicidadeToolStripMenuItem";
			this.publicidadeToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
			this.publicidadeToolStripMenuItem.Text = "Publicidade";
			this.publicidadeToolStripMenuItem.Click += new System.EventHandler(this.publicidadeToolStripMenuItem_Click);

			this.appMobileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.marketplacesToolStripMenuItem,
            this.sincronizaçõesToolStripMenuItem,
            this.bannersToolStripMenuItem,
            this.parceiroToolStripMenuItem,
            this.recebimentosToolStripMenuItem,
            this.configuraçõesToolStripMenuItem,
            this.sKUProdutosToolStripMenuItem,
            this.produtosCanaisToolStripMenuItem,
            });
			this.appMobileToolStripMenuItem1.Name = "appMobileToolStripMenuItem1";
			this.appMobileToolStripMenuItem1.Size = new System.Drawing.Size(84, 20);
			this.appMobileToolStripMenuItem1.Text = "Marketplace";
			this.appMobileToolStripMenuItem1.Visible = false;

			this.marketplacesToolStripMenuItem.Name = "marketplacesToolStripMenuItem";
			this.marketplacesToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.marketplacesToolStripMenuItem.Text = "Marketplaces";
			this.marketplacesToolStripMenuItem.Click += new System.EventHandler(this.marketplacesToolStripMenuItem_Click);

			this.sincronizaçõesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enviaDadosWebServiceToolStripMenuItem,
            this.enviarProdutosToolStripMenuItem,
            this.sincronizaPedidosToolStripMenuItem,
            this.sincronizaOSEquipamentoToolStripMenuItem,
            });
			this.sincronizaçõesToolStripMenuItem.Name = "sincronizaçõesToolStripMenuItem";
			this.sincronizaçõesToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.sincronizaçõesToolStripMenuItem.Text = "Sincronizações";

			this.enviaDadosWebServiceToolStripMenuItem.Name = "enviaDadosWebServiceToolStripMenuItem";
			this.enviaDadosWebServiceToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.enviaDadosWebServiceToolStripMenuItem.Text = "Enviar Dados";
			this.enviaDadosWebServiceToolStripMenuItem.Click += new System.EventHandler(this.enviaDadosWebServiceToolStripMenuItem_Click);

			this.enviarProdutosToolStripMenuItem.Name = "enviarProdutosToolStripMenuItem";
			this.enviarProdutosToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.enviarProdutosToolStripMenuItem.Text = "Enviar Produtos";
			this.enviarProdutosToolStripMenuItem.Click += new System.EventHandler(this.enviarProdutosToolStripMenuItem_Click);

			this.sincronizaPedidosToolStripMenuItem.Name = "sincronizaPedidosToolStripMenuItem";
			this.sincronizaPedidosToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.sincronizaPedidosToolStripMenuItem.Text = "Sincroniza Pedidos";
			this.sincronizaPedidosToolStripMenuItem.Click += new System.EventHandler(this.sincronizaPedidosToolStripMenuItem_Click);

			this.sincronizaOSEquipamentoToolStripMenuItem.Name = "sincronizaOSEquipamentoToolStripMenuItem";
			this.sincronizaOSEquipamentoToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.sincronizaOSEquipamentoToolStripMenuItem.Text = "Sincroniza OS Equipamento";
			this.sincronizaOSEquipamentoToolStripMenuItem.Click += new System.EventHandler(this.sincronizaOSEquipamentoToolStripMenuItem_Click);

			this.bannersToolStripMenuItem.Name = "bannersToolStripMenuItem";
			this.bannersToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.bannersToolStripMenuItem.Text = "Banners";
			this.bannersToolStripMenuItem.Click += new System.EventHandler(this.bannersToolStripMenuItem_Click);

			this.parceiroToolStripMenuItem.Name = "parceiroToolStripMenuItem";
			this.parceiroToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.parceiroToolStripMenuItem.Text = "Parceiro";
			this.parceiroToolStripMenuItem.Click += new System.EventHandler(this.parceiroToolStripMenuItem_Click);

			this.recebimentosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verificarCompensaçõesToolStripMenuItem,
            });
			this.recebimentosToolStripMenuItem.Name = "recebimentosToolStripMenuItem";
			this.recebimentosToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.recebimentosToolStripMenuItem.Text = "Recebimentos";

			this.verificarCompensaçõesToolStripMenuItem.Name = "verificarCompensaçõesToolStripMenuItem";
			this.verificarCompensaçõesToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
			this.verificarCompensaçõesToolStripMenuItem.Text = "Verificar Compensações";
			this.verificarCompensaçõesToolStripMenuItem.Click += new System.EventHandler(this.verificarCompensaçõesToolStripMenuItem_Click);

			this.configuraçõesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tiposToolStripMenuItem1,
            this.categoriasToolStripMenuItem,
            });
			this.configuraçõesToolStripMenuItem.Name = "configuraçõesToolStripMenuItem";
			this.configuraçõesToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.configuraçõesToolStripMenuItem.Text = "Configurações";

			this.tiposToolStripMenuItem1.Name = "tiposToolStripMenuItem1";
			this.tiposToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
			this.tiposToolStripMenuItem1.Text = "Tipos";
			this.tiposToolStripMenuItem1.Click += new System.EventHandler(this.tiposToolStripMenuItem1_Click);

			this.categoriasToolStripMenuItem.Name = "categoriasToolStripMenuItem";
			this.categoriasToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.categoriasToolStripMenuItem.Text = "Categorias";
			this.categoriasToolStripMenuItem.Click += new System.EventHandler(this.categoriasToolStripMenuItem_Click_1);

			this.sKUProdutosToolStripMenuItem.Name = "sKUProdutosToolStripMenuItem";
			this.sKUProdutosToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.sKUProdutosToolStripMenuItem.Text = "SKU - Produtos";
			this.sKUProdutosToolStripMenuItem.Click += new System.EventHandler(this.sKUProdutosToolStripMenuItem_Click);

			this.produtosCanaisToolStripMenuItem.Name = "produtosCanaisToolStripMenuItem";
			this.produtosCanaisToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.produtosCanaisToolStripMenuItem.Text = "Produtos Canais";
			this.produtosCanaisToolStripMenuItem.Click += new System.EventHandler(this.produtosCanaisToolStripMenuItem_Click);

			this.toolStripMenuItem8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastroDeAnimaisToolStripMenuItem,
            this.movimentoToolStripMenuItem2,
            this.atendimentoToolStripMenuItem,
            this.consultasToolStripMenuItem,
            });
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(62, 20);
			this.toolStripMenuItem8.Text = "Petshop";
			this.toolStripMenuItem8.Visible = false;

			this.cadastroDeAnimaisToolStripMenuItem.Name = "cadastroDeAnimaisToolStripMenuItem";
			this.cadastroDeAnimaisToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.cadastroDeAnimaisToolStripMenuItem.Text = "Cadastro de Animais";
			this.cadastroDeAnimaisToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeAnimaisToolStripMenuItem_Click);

			this.movimentoToolStripMenuItem2.Name = "movimentoToolStripMenuItem2";
			this.movimentoToolStripMenuItem2.Size = new System.Drawing.Size(183, 22);
			this.movimentoToolStripMenuItem2.Text = "Movimento";
			this.movimentoToolStripMenuItem2.Click += new System.EventHandler(this.movimentoToolStripMenuItem2_Click);

			this.atendimentoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manutençãoToolStripMenuItem6,
            this.pesquisaToolStripMenuItem6,
            this.vacinasToolStripMenuItem,
            });
			this.atendimentoToolStripMenuItem.Name = "atendimentoToolStripMenuItem";
			this.atendimentoToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.atendimentoToolStripMenuItem.Text = "Atendimento";

			this.manutençãoToolStripMenuItem6.Name = "manutençãoToolStripMenuItem6";
			this.manutençãoToolStripMenuItem6.Size = new System.Drawing.Size(180, 22);
			this.manutençãoToolStripMenuItem6.Text = "Manutenção";
			this.manutençãoToolStripMenuItem6.Click += new System.EventHandler(this.manutençãoToolStripMenuItem6_Click_1);

			this.pesquisaToolStripMenuItem6.Name = "pesquisaToolStripMenuItem6";
			this.pesquisaToolStripMenuItem6.Size = new System.Drawing.Size(180, 22);
			this.pesquisaToolStripMenuItem6.Text = "Pesquisa";
			this.pesquisaToolStripMenuItem6.Click += new System.EventHandler(this.pesquisaToolStripMenuItem6_Click);

			this.consultasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.movimentoToolStripMenuItem3,
            this.atendimentosToolStripMenuItem,
            });
			this.consultasToolStripMenuItem.Name = "consultasToolStripMenuItem";
			this.consultasToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.consultasToolStripMenuItem.Text = "Consultas";

			this.movimentoToolStripMenuItem3.Name = "movimentoToolStripMenuItem3";
			this.movimentoToolStripMenuItem3.Size = new System.Drawing.Size(149, 22);
			this.movimentoToolStripMenuItem3.Text = "Movimento";
			this.movimentoToolStripMenuItem3.Click += new System.EventHandler(this.movimentoToolStripMenuItem3_Click);

			this.atendimentosToolStripMenuItem.Name = "atendimentosToolStripMenuItem";
			this.atendimentosToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.atendimentosToolStripMenuItem.Text = "Atendimentos";
			this.atendimentosToolStripMenuItem.Click += new System.EventHandler(this.atendimentosToolStripMenuItem_Click);

			this.PostoToolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tanquesToolStripMenuItem,
            this.bicosToolStripMenuItem,
            this.bicosToolStripMenuItem1,
            this.lMCToolStripMenuItem,
            this.abastecimentoToolStripMenuItem,
            });
			this.PostoToolStripMenuItem7.Name = "PostoToolStripMenuItem7";
			this.PostoToolStripMenuItem7.Size = new System.Drawing.Size(49, 20);
			this.PostoToolStripMenuItem7.Text = "Posto";
			this.PostoToolStripMenuItem7.Visible = false;

			this.tanquesToolStripMenuItem.Name = "tanquesToolStripMenuItem";
			this.tanquesToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.tanquesToolStripMenuItem.Text = "Tanques";
			this.tanquesToolStripMenuItem.Click += new System.EventHandler(this.tanquesToolStripMenuItem_Click);

			this.bicosToolStripMenuItem.Name = "bicosToolStripMenuItem";
			this.bicosToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.bicosToolStripMenuItem.Text = "Bombas";
			this.bicosToolStripMenuItem.Click += new System.EventHandler(this.bicosToolStripMenuItem_Click);

			this.bicosToolStripMenuItem1.Name = "bicosToolStripMenuItem1";
			this.bicosToolStripMenuItem1.Size = new System.Drawing.Size(154, 22);
			this.bicosToolStripMenuItem1.Text = "Bicos";
			this.bicosToolStripMenuItem1.Click += new System.EventHandler(this.bicosToolStripMenuItem1_Click);

			this.lMCToolStripMenuItem.Name = "lMCToolStripMenuItem";
			this.lMCToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.lMCToolStripMenuItem.Text = "LMC";
			this.lMCToolStripMenuItem.Click += new System.EventHandler(this.lMCToolStripMenuItem_Click);

			this.abastecimentoToolStripMenuItem.Name = "abastecimentoToolStripMenuItem";
			this.abastecimentoToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
			this.abastecimentoToolStripMenuItem.Text = "Abastecimento";
			this.abastecimentoToolStripMenuItem.Click += new System.EventHandler(this.abastecimentoToolStripMenuItem_Click);

			this.transportadoraToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.veículoToolStripMenuItem,
            this.mDFeToolStripMenuItem,
            this.cTeToolStripMenuItem,
            });
			this.transportadoraToolStripMenuItem1.Name = "transportadoraToolStripMenuItem1";
			this.transportadoraToolStripMenuItem1.Size = new System.Drawing.Size(99, 20);
			this.transportadoraToolStripMenuItem1.Text = "Transportadora";
			this.transportadoraToolStripMenuItem1.Visible = false;

			this.veículoToolStripMenuItem.Name = "veículoToolStripMenuItem";
			this.veículoToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.veículoToolStripMenuItem.Text = "Cadastrar Veículo";
			this.veículoToolStripMenuItem.Click += new System.EventHandler(this.veículoToolStripMenuItem_Click);

			this.mDFeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emiteMDFeToolStripMenuItem1,
            this.consultaMDFeToolStripMenuItem1,
            });
			this.mDFeToolStripMenuItem.Name = "mDFeToolStripMenuItem";
			this.mDFeToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.mDFeToolStripMenuItem.Text = "MDF-e";

			this.emiteMDFeToolStripMenuItem1.Name = "emiteMDFeToolStripMenuItem1";
			this.emiteMDFeToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
			this.emiteMDFeToolStripMenuItem1.Text = "Emite MDF-e";
			this.emiteMDFeToolStripMenuItem1.Click += new System.EventHandler(this.emiteMDFeToolStripMenuItem1_Click_1);

			this.consultaMDFeToolStripMenuItem1.Name = "consultaMDFeToolStripMenuItem1";
			this.consultaMDFeToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
			this.consultaMDFeToolStripMenuItem1.Text = "Consulta MDF-e";
			this.consultaMDFeToolStripMenuItem1.Click += new System.EventHandler(this.consultaMDFeToolStripMenuItem1_Click_1);

			this.cTeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emiteCTeToolStripMenuItem,
            this.averbaçãoToolStripMenuItem,
            this.cancelaCTeToolStripMenuItem,
            this.inutilizaCTeToolStripMenuItem,
            this.consultaToolStripMenuItem3,
            });
			this.cTeToolStripMenuItem.Name = "cTeToolStripMenuItem";
			this.cTeToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.cTeToolStripMenuItem.Text = "CT-e";
			this.cTeToolStripMenuItem.Visible = false;

			this.emiteCTeToolStripMenuItem.Name = "emiteCTeToolStripMenuItem";
			this.emiteCTeToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.emiteCTeToolStripMenuItem.Text = "Emite CT-e";
			this.emiteCTeToolStripMenuItem.Click += new System.EventHandler(this.emiteCTeToolStripMenuItem_Click_1);

			this.averbaçãoToolStripMenuItem.Name = "averbaçãoToolStripMenuItem";
			this.averbaçãoToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.averbaçãoToolStripMenuItem.Text = "Averbação";
			this.averbaçãoToolStripMenuItem.Click += new System.EventHandler(this.averbaçãoToolStripMenuItem_Click);

			this.cancelaCTeToolStripMenuItem.Name = "cancelaCTeToolStripMenuItem";
			this.cancelaCTeToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.cancelaCTeToolStripMenuItem.Text = "Cancela CT-e";
			this.cancelaCTeToolStripMenuItem.Click += new System.EventHandler(this.cancelaCTeToolStripMenuItem_Click);

			this.inutilizaCTeToolStripMenuItem.Name = "inutilizaCTeToolStripMenuItem";
			this.inutilizaCTeToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.inutilizaCTeToolStripMenuItem.Text = "Inutiliza CT-e";
			this.inutilizaCTeToolStripMenuItem.Click += new System.EventHandler(this.inutilizaCTeToolStripMenuItem_Click);

			this.consultaToolStripMenuItem3.Name = "consultaToolStripMenuItem3";
			this.consultaToolStripMenuItem3.Size = new System.Drawing.Size(150, 22);
			this.consultaToolStripMenuItem3.Text = "Consulta CT-e";
			this.consultaToolStripMenuItem3.Click += new System.EventHandler(this.consultaToolStripMenuItem3_Click);

			this.oficinaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mecânicoToolStripMenuItem,
            this.tiposDeServiçoToolStripMenuItem,
            this.marcaçõesDosMecânicoToolStripMenuItem,
            this.equipamentosToolStripMenuItem,
            this.controleLaminaçãoToolStripMenuItem,
            this.veiculosToolStripMenuItem1,
            this.ordemDeServiçoToolStripMenuItem2,
            this.requisiçãoToolStripMenuItem,
            this.faturarOSToolStripMenuItem,
            });
			this.oficinaToolStripMenuItem.Name = "oficinaToolStripMenuItem";
			this.oficinaToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
			this.oficinaToolStripMenuItem.Text = " Oficina";
			this.oficinaToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.oficinaToolStripMenuItem.Visible = false;

			this.mecânicoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastroToolStripMenuItem,
            });
			this.mecânicoToolStripMenuItem.Name = "mecânicoToolStripMenuItem";
			this.mecânicoToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.mecânicoToolStripMenuItem.Text = "Mecânico";
			this.mecânicoToolStripMenuItem.Visible = false;

			this.cadastroToolStripMenuItem.Name = "cadastroToolStripMenuItem";
			this.cadastroToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.cadastroToolStripMenuItem.Text = "Cadastro";
			this.cadastroToolStripMenuItem.Click += new System.EventHandler(this.cadastroToolStripMenuItem_Click);

			this.tiposDeServiçoToolStripMenuItem.Name = "tiposDeServiçoToolStripMenuItem";
			this.tiposDeServiçoToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.tiposDeServiçoToolStripMenuItem.Text = "Tipos de Serviço";
			this.tiposDeServiçoToolStripMenuItem.Click += new System.EventHandler(this.tiposDeServiçoToolStripMenuItem_Click);

			this.marcaçõesDosMecânicoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.marcaçãoToolStripMenuItem,
            this.digitaçãoToolStripMenuItem4,
            this.alteraçãoToolStripMenuItem,
            this.pesquisasToolStripMenuItem4,
            });
			this.marcaçõesDosMecânicoToolStripMenuItem.Name = "marcaçõesDosMecânicoToolStripMenuItem";
			this.marcaçõesDosMecânicoToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.marcaçõesDosMecânicoToolStripMenuItem.Text = "Marcações dos Mecânico";

			this.marcaçãoToolStripMenuItem.Name = "marcaçãoToolStripMenuItem";
			this.marcaçãoToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.marcaçãoToolStripMenuItem.Text = "Marcação";
			this.marcaçãoToolStripMenuItem.Click += new System.EventHandler(this.marcaçãoToolStripMenuItem_Click);

			this.digitaçãoToolStripMenuItem4.Name = "digitaçãoToolStripMenuItem4";
			this.digitaçãoToolStripMenuItem4.Size = new System.Drawing.Size(126, 22);
			this.digitaçãoToolStripMenuItem4.Text = "Digitação";
			this.digitaçãoToolStripMenuItem4.Click += new System.EventHandler(this.digitaçãoToolStripMenuItem4_Click);

			this.alteraçãoToolStripMenuItem.Name = "alteraçãoToolStripMenuItem";
			this.alteraçãoToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.alteraçãoToolStripMenuItem.Text = "Alteração";
			this.alteraçãoToolStripMenuItem.Click += new System.EventHandler(this.alteraçãoToolStripMenuItem_Click);

			this.pesquisasToolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pOSToolStripMenuItem,
            this.marcaçõesToolStripMenuItem,
            this.produtividadeToolStripMenuItem1,
            });
			this.pesquisasToolStripMenuItem4.Name = "pesquisasToolStripMenuItem4";
			this.pesquisasToolStripMenuItem4.Size = new System.Drawing.Size(126, 22);
			this.pesquisasToolStripMenuItem4.Text = "Pesquisas";

			this.pOSToolStripMenuItem.Name = "pOSToolStripMenuItem";
			this.pOSToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.pOSToolStripMenuItem.Text = "P/ OS";
			this.pOSToolStripMenuItem.Click += new System.EventHandler(this.pOSToolStripMenuItem_Click);

			this.marcaçõesToolStripMenuItem.Name = "marcaçõesToolStripMenuItem";
			this.marcaçõesToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.marcaçõesToolStripMenuItem.Text = "Marcações";
			this.marcaçõesToolStripMenuItem.Click += new System.EventHandler(this.marcaçõesToolStripMenuItem_Click);

			this.produtividadeToolStripMenuItem1.Name = "produtividadeToolStripMenuItem1";
			this.produtividadeToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
			this.produtividadeToolStripMenuItem1.Text = "Produtividade";
			this.produtividadeToolStripMenuItem1.Click += new System.EventHandler(this.produtividadeToolStripMenuItem1_Click);

			this.equipamentosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ordemDeServiçoToolStripMenuItem,
            this.cadastroDeMarcasToolStripMenuItem,
            this.cadastroDeModelosToolStripMenuItem,
            this.cadastroDeEquipaentoToolStripMenuItem,
            this.cadastroDeLocaçãoToolStripMenuItem,
            this.contratosToolStripMenuItem,
            this.cadastroDeStatusToolStripMenuItem1,
            });
			this.equipamentosToolStripMenuItem.Name = "equipamentosToolStripMenuItem";
			this.equipamentosToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.equipamentosToolStripMenuItem.Text = "Equipamentos";
			this.equipamentosToolStripMenuItem.Visible = false;

			this.ordemDeServiçoToolStripMenuItem.Name = "ordemDeServiçoToolStripMenuItem";
			this.ordemDeServiçoToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
			this.ordemDeServiçoToolStripMenuItem.Text = "Ordem de Serviço";
			this.ordemDeServiçoToolStripMenuItem.Click += new System.EventHandler(this.ordemDeServiçoToolStripMenuItem_Click);

			this.cadastroDeMarcasToolStripMenuItem.Name = "cadastroDeMarcasToolStripMenuItem";
			this.cadastroDeMarcasToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
			this.cadastroDeMarcasToolStripMenuItem.Text = "Cadastro de Marcas";
			this.cadastroDeMarcasToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeMarcasToolStripMenuItem_Click);

			this.cadastroDeModelosToolStripMenuItem.Name = "cadastroDeModelosToolStripMenuItem";
			this.cadastroDeModelosToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
			this.cadastroDeModelosToolStripMenuItem.Text = "Cadastro de Modelos";
			this.cadastroDeModelosToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeModelosToolStripMenuItem_Click);

			this.cadastroDeEquipaentoToolStripMenuItem.Name = "cadastroDeEquipaentoToolStripMenuItem";
			this.cadastroDeEquipaentoToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
			this.cadastroDeEquipaentoToolStripMenuItem.Text = "Cadastro de Equipamento";
		}
	}
}
