namespace BRISATEC
{
    public partial class Frm_Menu : System.Windows.Forms.Form
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Menu));
            this.cadastroDeEquipaentoToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeEquipaentoToolStripMenuItem_Click);
            // 
            // cadastroDeLocaçãoToolStripMenuItem
            // 
            this.cadastroDeLocaçãoToolStripMenuItem.Name = "cadastroDeLocaçãoToolStripMenuItem";
            this.cadastroDeLocaçãoToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.cadastroDeLocaçãoToolStripMenuItem.Text = "Cadastro de Locação";
            this.cadastroDeLocaçãoToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeLocaçãoToolStripMenuItem_Click);
            // 
            // contratosToolStripMenuItem
            // 
            this.contratosToolStripMenuItem.Name = "contratosToolStripMenuItem";
            this.contratosToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.contratosToolStripMenuItem.Text = "Contratos";
            // 
            // cadastroDeStatusToolStripMenuItem1
            // 
            this.cadastroDeStatusToolStripMenuItem1.Name = "cadastroDeStatusToolStripMenuItem1";
            this.cadastroDeStatusToolStripMenuItem1.Size = new System.Drawing.Size(211, 22);
            this.cadastroDeStatusToolStripMenuItem1.Text = "Cadastro de Status";
            this.cadastroDeStatusToolStripMenuItem1.Click += new System.EventHandler(this.cadastroDeStatusToolStripMenuItem1_Click);
            // 
            // controleLaminaçãoToolStripMenuItem
            // 
            this.controleLaminaçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reparosToolStripMenuItem,
            this.laminaçãoToolStripMenuItem,
            this.moldesToolStripMenuItem});
            this.controleLaminaçãoToolStripMenuItem.Name = "controleLaminaçãoToolStripMenuItem";
            this.controleLaminaçãoToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.controleLaminaçãoToolStripMenuItem.Text = "Controle Laminação";
            // 
            // reparosToolStripMenuItem
            // 
            this.reparosToolStripMenuItem.Name = "reparosToolStripMenuItem";
            this.reparosToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.reparosToolStripMenuItem.Text = "Reparos";
            this.reparosToolStripMenuItem.Click += new System.EventHandler(this.reparosToolStripMenuItem_Click);
            // 
            // laminaçãoToolStripMenuItem
            // 
            this.laminaçãoToolStripMenuItem.Name = "laminaçãoToolStripMenuItem";
            this.laminaçãoToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.laminaçãoToolStripMenuItem.Text = "Laminação";
            this.laminaçãoToolStripMenuItem.Click += new System.EventHandler(this.laminaçãoToolStripMenuItem_Click);
            // 
            // moldesToolStripMenuItem
            // 
            this.moldesToolStripMenuItem.Name = "moldesToolStripMenuItem";
            this.moldesToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.moldesToolStripMenuItem.Text = "Moldes";
            this.moldesToolStripMenuItem.Click += new System.EventHandler(this.moldesToolStripMenuItem_Click);
            // 
            // veiculosToolStripMenuItem1
            // 
            this.veiculosToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastroToolStripMenuItem1,
            this.cadastroResumidoToolStripMenuItem,
            this.fichaSegmentoToolStripMenuItem,
            this.pesquisaVeiculoGarantiaToolStripMenuItem});
            this.veiculosToolStripMenuItem1.Name = "veiculosToolStripMenuItem1";
            this.veiculosToolStripMenuItem1.Size = new System.Drawing.Size(208, 22);
            this.veiculosToolStripMenuItem1.Text = "Veiculos";
            // 
            // cadastroToolStripMenuItem1
            // 
            this.cadastroToolStripMenuItem1.Name = "cadastroToolStripMenuItem1";
            this.cadastroToolStripMenuItem1.Size = new System.Drawing.Size(216, 22);
            this.cadastroToolStripMenuItem1.Text = "Manutenção";
            this.cadastroToolStripMenuItem1.Click += new System.EventHandler(this.cadastroToolStripMenuItem1_Click);
            // 
            // cadastroResumidoToolStripMenuItem
            // 
            this.cadastroResumidoToolStripMenuItem.Name = "cadastroResumidoToolStripMenuItem";
            this.cadastroResumidoToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.cadastroResumidoToolStripMenuItem.Text = "Cadastro Resumido";
            this.cadastroResumidoToolStripMenuItem.Click += new System.EventHandler(this.cadastroResumidoToolStripMenuItem_Click);
            // 
            // fichaSegmentoToolStripMenuItem
            // 
            this.fichaSegmentoToolStripMenuItem.Name = "fichaSegmentoToolStripMenuItem";
            this.fichaSegmentoToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.fichaSegmentoToolStripMenuItem.Text = "Ficha Segmento";
            this.fichaSegmentoToolStripMenuItem.Click += new System.EventHandler(this.fichaSegmentoToolStripMenuItem_Click);
            // 
            // pesquisaVeiculoGarantiaToolStripMenuItem
            // 
            this.pesquisaVeiculoGarantiaToolStripMenuItem.Name = "pesquisaVeiculoGarantiaToolStripMenuItem";
            this.pesquisaVeiculoGarantiaToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.pesquisaVeiculoGarantiaToolStripMenuItem.Text = "Pesquisa Veiculo / Garantia";
            // 
            // ordemDeServiçoToolStripMenuItem2
            // 
            this.ordemDeServiçoToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manutençãoToolStripMenuItem14,
            this.tipoDeOSToolStripMenuItem});
            this.ordemDeServiçoToolStripMenuItem2.Name = "ordemDeServiçoToolStripMenuItem2";
            this.ordemDeServiçoToolStripMenuItem2.Size = new System.Drawing.Size(208, 22);
            this.ordemDeServiçoToolStripMenuItem2.Text = "Ordem de Serviço";
            this.ordemDeServiçoToolStripMenuItem2.Visible = false;
            // 
            // manutençãoToolStripMenuItem14
            // 
            this.manutençãoToolStripMenuItem14.Name = "manutençãoToolStripMenuItem14";
            this.manutençãoToolStripMenuItem14.Size = new System.Drawing.Size(141, 22);
            this.manutençãoToolStripMenuItem14.Text = "Manutenção";
            this.manutençãoToolStripMenuItem14.Click += new System.EventHandler(this.manutençãoToolStripMenuItem14_Click);
            // 
            // tipoDeOSToolStripMenuItem
            // 
            this.tipoDeOSToolStripMenuItem.Name = "tipoDeOSToolStripMenuItem";
            this.tipoDeOSToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.tipoDeOSToolStripMenuItem.Text = "Tipo de OS";
            this.tipoDeOSToolStripMenuItem.Click += new System.EventHandler(this.tipoDeOSToolStripMenuItem_Click);
            // 
            // requisiçãoToolStripMenuItem
            // 
            this.requisiçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manutençãoToolStripMenuItem15,
            this.pesquisaToolStripMenuItem3,
            this.pesquisaPClienteToolStripMenuItem});
            this.requisiçãoToolStripMenuItem.Name = "requisiçãoToolStripMenuItem";
            this.requisiçãoToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.requisiçãoToolStripMenuItem.Text = "Requisição";
            // 
            // manutençãoToolStripMenuItem15
            // 
            this.manutençãoToolStripMenuItem15.Name = "manutençãoToolStripMenuItem15";
            this.manutençãoToolStripMenuItem15.Size = new System.Drawing.Size(173, 22);
            this.manutençãoToolStripMenuItem15.Text = "Manutenção";
            this.manutençãoToolStripMenuItem15.Click += new System.EventHandler(this.manutençãoToolStripMenuItem15_Click);
            // 
            // pesquisaToolStripMenuItem3
            // 
            this.pesquisaToolStripMenuItem3.Name = "pesquisaToolStripMenuItem3";
            this.pesquisaToolStripMenuItem3.Size = new System.Drawing.Size(173, 22);
            this.pesquisaToolStripMenuItem3.Text = "Pesquisa ";
            this.pesquisaToolStripMenuItem3.Click += new System.EventHandler(this.pesquisaToolStripMenuItem3_Click);
            // 
            // pesquisaPClienteToolStripMenuItem
            // 
            this.pesquisaPClienteToolStripMenuItem.Name = "pesquisaPClienteToolStripMenuItem";
            this.pesquisaPClienteToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.pesquisaPClienteToolStripMenuItem.Text = "Pesquisa p/ cliente";
            this.pesquisaPClienteToolStripMenuItem.Click += new System.EventHandler(this.pesquisaPClienteToolStripMenuItem_Click);
            // 
            // faturarOSToolStripMenuItem
            // 
            this.faturarOSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.faturarOSToolStripMenuItem1,
            this.agruparOSPFaturarToolStripMenuItem});
            this.faturarOSToolStripMenuItem.Name = "faturarOSToolStripMenuItem";
            this.faturarOSToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.faturarOSToolStripMenuItem.Text = "Faturar OS";
            // 
            // faturarOSToolStripMenuItem1
            // 
            this.faturarOSToolStripMenuItem1.Name = "faturarOSToolStripMenuItem1";
            this.faturarOSToolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.faturarOSToolStripMenuItem1.Text = "Faturar OS";
            this.faturarOSToolStripMenuItem1.Click += new System.EventHandler(this.faturarOSToolStripMenuItem1_Click);
            // 
            // agruparOSPFaturarToolStripMenuItem
            // 
            this.agruparOSPFaturarToolStripMenuItem.Name = "agruparOSPFaturarToolStripMenuItem";
            this.agruparOSPFaturarToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.agruparOSPFaturarToolStripMenuItem.Text = "Agrupar OS p/ Faturar";
            this.agruparOSPFaturarToolStripMenuItem.Click += new System.EventHandler(this.agruparOSPFaturarToolStripMenuItem_Click);
            // 
            // industriaStripMenuItem1
            // 
            this.industriaStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichaDoProdutoToolStripMenuItem,
            this.ordemDeProduçãoToolStripMenuItem,
            this.consultaToolStripMenuItem2});
            this.industriaStripMenuItem1.Name = "industriaStripMenuItem1";
            this.industriaStripMenuItem1.Size = new System.Drawing.Size(65, 20);
            this.industriaStripMenuItem1.Text = "Indústria";
            this.industriaStripMenuItem1.Visible = false;
            // 
            // fichaDoProdutoToolStripMenuItem
            // 
            this.fichaDoProdutoToolStripMenuItem.Name = "fichaDoProdutoToolStripMenuItem";
            this.fichaDoProdutoToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.fichaDoProdutoToolStripMenuItem.Text = "Ficha do Produto";
            this.fichaDoProdutoToolStripMenuItem.Click += new System.EventHandler(this.fichaDoProdutoToolStripMenuItem_Click);
            // 
            // ordemDeProduçãoToolStripMenuItem
            // 
            this.ordemDeProduçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manutençãoToolStripMenuItem13,
            this.previsãoToolStripMenuItem,
            this.pesquisasToolStripMenuItem3});
            this.ordemDeProduçãoToolStripMenuItem.Name = "ordemDeProduçãoToolStripMenuItem";
            this.ordemDeProduçãoToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.ordemDeProduçãoToolStripMenuItem.Text = "Ordem de Produção";
            // 
            // manutençãoToolStripMenuItem13
            // 
            this.manutençãoToolStripMenuItem13.Name = "manutençãoToolStripMenuItem13";
            this.manutençãoToolStripMenuItem13.Size = new System.Drawing.Size(141, 22);
            this.manutençãoToolStripMenuItem13.Text = "Manutenção";
            this.manutençãoToolStripMenuItem13.Click += new System.EventHandler(this.manutençãoToolStripMenuItem13_Click);
            // 
            // previsãoToolStripMenuItem
            // 
            this.previsãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.produtoToolStripMenuItem,
            this.períodoToolStripMenuItem});
            this.previsãoToolStripMenuItem.Name = "previsãoToolStripMenuItem";
            this.previsãoToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.previsãoToolStripMenuItem.Text = "Previsão";
            // 
            // produtoToolStripMenuItem
            // 
            this.produtoToolStripMenuItem.Name = "produtoToolStripMenuItem";
            this.produtoToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.produtoToolStripMenuItem.Text = "Produto";
            this.produtoToolStripMenuItem.Click += new System.EventHandler(this.produtoToolStripMenuItem_Click);
            // 
            // períodoToolStripMenuItem
            // 
            this.períodoToolStripMenuItem.Name = "períodoToolStripMenuItem";
            this.períodoToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.períodoToolStripMenuItem.Text = "Período";
            this.períodoToolStripMenuItem.Click += new System.EventHandler(this.períodoToolStripMenuItem_Click);
            // 
            // pesquisasToolStripMenuItem3
            // 
            this.pesquisasToolStripMenuItem3.Name = "pesquisasToolStripMenuItem3";
            this.pesquisasToolStripMenuItem3.Size = new System.Drawing.Size(141, 22);
            this.pesquisasToolStripMenuItem3.Text = "Pesquisas";
            this.pesquisasToolStripMenuItem3.Click += new System.EventHandler(this.pesquisasToolStripMenuItem3_Click);
            // 
            // consultaToolStripMenuItem2
            // 
            this.consultaToolStripMenuItem2.Name = "consultaToolStripMenuItem2";
            this.consultaToolStripMenuItem2.Size = new System.Drawing.Size(181, 22);
            this.consultaToolStripMenuItem2.Text = "Consultas";
            this.consultaToolStripMenuItem2.Click += new System.EventHandler(this.consultaToolStripMenuItem2_Click);
            // 
            // contabilidadeToolStripMenuItem
            // 
            this.contabilidadeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manutençãoToolStripMenuItem5,
            this.relatóriosToolStripMenuItem,
            this.integraçãoToolStripMenuItem});
            this.contabilidadeToolStripMenuItem.Name = "contabilidadeToolStripMenuItem";
            this.contabilidadeToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.contabilidadeToolStripMenuItem.Text = "Contabilidade";
            this.contabilidadeToolStripMenuItem.Visible = false;
            // 
            // manutençãoToolStripMenuItem5
            // 
            this.manutençãoToolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.empresaToolStripMenuItem1,
            this.planoDeContasToolStripMenuItem,
            this.historicosToolStripMenuItem1,
            this.movimentoToolStripMenuItem,
            this.dREToolStripMenuItem});
            this.manutençãoToolStripMenuItem5.Name = "manutençãoToolStripMenuItem5";
            this.manutençãoToolStripMenuItem5.Size = new System.Drawing.Size(141, 22);
            this.manutençãoToolStripMenuItem5.Text = "Manutenção";
            // 
            // empresaToolStripMenuItem1
            // 
            this.empresaToolStripMenuItem1.Name = "empresaToolStripMenuItem1";
            this.empresaToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.empresaToolStripMenuItem1.Text = "Empresa";
            this.empresaToolStripMenuItem1.Click += new System.EventHandler(this.empresaToolStripMenuItem1_Click);
            // 
            // planoDeContasToolStripMenuItem
            // 
            this.planoDeContasToolStripMenuItem.Name = "planoDeContasToolStripMenuItem";
            this.planoDeContasToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.planoDeContasToolStripMenuItem.Text = "Plano de Contas";
            this.planoDeContasToolStripMenuItem.Click += new System.EventHandler(this.planoDeContasToolStripMenuItem_Click);
            // 
            // historicosToolStripMenuItem1
            // 
            this.historicosToolStripMenuItem1.Name = "historicosToolStripMenuItem1";
            this.historicosToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.historicosToolStripMenuItem1.Text = "Historicos";
            this.historicosToolStripMenuItem1.Click += new System.EventHandler(this.historicosToolStripMenuItem1_Click);
            // 
            // movimentoToolStripMenuItem
            // 
            this.movimentoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.digitaçãoToolStripMenuItem,
            this.importaExcelToolStripMenuItem,
            this.geraLançamentoPosteriorToolStripMenuItem});
            this.movimentoToolStripMenuItem.Name = "movimentoToolStripMenuItem";
            this.movimentoToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.movimentoToolStripMenuItem.Text = "Movimento";
            // 
            // digitaçãoToolStripMenuItem
            // 
            this.digitaçãoToolStripMenuItem.Name = "digitaçãoToolStripMenuItem";
            this.digitaçãoToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.digitaçãoToolStripMenuItem.Text = "Digitação";
            this.digitaçãoToolStripMenuItem.Click += new System.EventHandler(this.digitaçãoToolStripMenuItem_Click);
            // 
            // importaExcelToolStripMenuItem
            // 
            this.importaExcelToolStripMenuItem.Name = "importaExcelToolStripMenuItem";
            this.importaExcelToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.importaExcelToolStripMenuItem.Text = "Importa Excel";
            this.importaExcelToolStripMenuItem.Click += new System.EventHandler(this.importaExcelToolStripMenuItem_Click);
            // 
            // geraLançamentoPosteriorToolStripMenuItem
            // 
            this.geraLançamentoPosteriorToolStripMenuItem.Name = "geraLançamentoPosteriorToolStripMenuItem";
            this.geraLançamentoPosteriorToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.geraLançamentoPosteriorToolStripMenuItem.Text = "Gera Lançamento Posterior";
            this.geraLançamentoPosteriorToolStripMenuItem.Visible = false;
            this.geraLançamentoPosteriorToolStripMenuItem.Click += new System.EventHandler(this.geraLançamentoPosteriorToolStripMenuItem_Click);
            // 
            // dREToolStripMenuItem
            // 
            this.dREToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manutençãoToolStripMenuItem8});
            this.dREToolStripMenuItem.Name = "dREToolStripMenuItem";
            this.dREToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.dREToolStripMenuItem.Text = "DRE";
            // 
            // manutençãoToolStripMenuItem8
            // 
            this.manutençãoToolStripMenuItem8.Name = "manutençãoToolStripMenuItem8";
            this.manutençãoToolStripMenuItem8.Size = new System.Drawing.Size(141, 22);
            this.manutençãoToolStripMenuItem8.Text = "Manutenção";
            this.manutençãoToolStripMenuItem8.Click += new System.EventHandler(this.manutençãoToolStripMenuItem8_Click);
            // 
            // relatóriosToolStripMenuItem
            // 
            this.relatóriosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.balanceteToolStripMenuItem,
            this.diárioToolStripMenuItem,
            this.livroCaixaToolStripMenuItem,
            this.razãoToolStripMenuItem,
            this.recebíveisToolStripMenuItem,
            this.demonstrativoToolStripMenuItem});
            this.relatóriosToolStripMenuItem.Name = "relatóriosToolStripMenuItem";
            this.relatóriosToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.relatóriosToolStripMenuItem.Text = "Relatórios";
            // 
            // balanceteToolStripMenuItem
            // 
            this.balanceteToolStripMenuItem.Name = "balanceteToolStripMenuItem";
            this.balanceteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.balanceteToolStripMenuItem.Text = "Balancete";
            this.balanceteToolStripMenuItem.Click += new System.EventHandler(this.balanceteToolStripMenuItem_Click);
            // 
            // diárioToolStripMenuItem
            // 
            this.diárioToolStripMenuItem.Name = "diárioToolStripMenuItem";
            this.diárioToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.diárioToolStripMenuItem.Text = "Diário";
            this.diárioToolStripMenuItem.Click += new System.EventHandler(this.diárioToolStripMenuItem_Click);
            // 
            // livroCaixaToolStripMenuItem
            // 
            this.livroCaixaToolStripMenuItem.Name = "livroCaixaToolStripMenuItem";
            this.livroCaixaToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.livroCaixaToolStripMenuItem.Text = "Livro Caixa";
            this.livroCaixaToolStripMenuItem.Click += new System.EventHandler(this.livroCaixaToolStripMenuItem_Click);
            // 
            // razãoToolStripMenuItem
            // 
            this.razãoToolStripMenuItem.Name = "razãoToolStripMenuItem";
            this.razãoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.razãoToolStripMenuItem.Text = "Razão";
            this.razãoToolStripMenuItem.Click += new System.EventHandler(this.razãoToolStripMenuItem_Click);
            // 
            // recebíveisToolStripMenuItem
            // 
            this.recebíveisToolStripMenuItem.Name = "recebíveisToolStripMenuItem";
            this.recebíveisToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.recebíveisToolStripMenuItem.Text = "Recebíveis";
            this.recebíveisToolStripMenuItem.Click += new System.EventHandler(this.recebíveisToolStripMenuItem_Click);
            // 
            // demonstrativoToolStripMenuItem
            // 
            this.demonstrativoToolStripMenuItem.Name = "demonstrativoToolStripMenuItem";
            this.demonstrativoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.demonstrativoToolStripMenuItem.Text = "Demonstrativo";
            this.demonstrativoToolStripMenuItem.Click += new System.EventHandler(this.demonstrativoToolStripMenuItem_Click);
            // 
            // integraçãoToolStripMenuItem
            // 
            this.integraçãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.domínioToolStripMenuItem});
            this.integraçãoToolStripMenuItem.Name = "integraçãoToolStripMenuItem";
            this.integraçãoToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.integraçãoToolStripMenuItem.Text = "Integração";
            // 
            // domínioToolStripMenuItem
            // 
            this.domínioToolStripMenuItem.Name = "domínioToolStripMenuItem";
            this.domínioToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.domínioToolStripMenuItem.Text = "Domínio";
            this.domínioToolStripMenuItem.Click += new System.EventHandler(this.domínioToolStripMenuItem_Click);
            // 
            // imobilliariaStripMenuItem
            // 
            this.imobilliariaStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastroDeEmpreendimentosToolStripMenuItem,
            this.cadastroDeApartamentosToolStripMenuItem,
            this.cadastroDeImóvelToolStripMenuItem,
            this.cadastroDeAgenciamentoToolStripMenuItem,
            this.cadastraCondomínioToolStripMenuItem,
            this.pesquisaToolStripMenuItem1,
            this.contratosToolStripMenuItem1,
            this.formuláriosPadrãoToolStripMenuItem,
            this.gerarContasToolStripMenuItem,
            this.dimobToolStripMenuItem});
            this.imobilliariaStripMenuItem.Name = "imobilliariaStripMenuItem";
            this.imobilliariaStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.imobilliariaStripMenuItem.Text = "Imobiliária";
            this.imobilliariaStripMenuItem.Visible = false;
            // 
            // cadastroDeEmpreendimentosToolStripMenuItem
            // 
            this.cadastroDeEmpreendimentosToolStripMenuItem.Name = "cadastroDeEmpreendimentosToolStripMenuItem";
            this.cadastroDeEmpreendimentosToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.cadastroDeEmpreendimentosToolStripMenuItem.Text = "Cadastro de Empreendimentos";
            this.cadastroDeEmpreendimentosToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeEmpreendimentosToolStripMenuItem_Click);
            // 
            // cadastroDeApartamentosToolStripMenuItem
            // 
            this.cadastroDeApartamentosToolStripMenuItem.Name = "cadastroDeApartamentosToolStripMenuItem";
            this.cadastroDeApartamentosToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.cadastroDeApartamentosToolStripMenuItem.Text = "Cadastro de Apartamentos";
            this.cadastroDeApartamentosToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeApartamentosToolStripMenuItem_Click);
            // 
            // cadastroDeImóvelToolStripMenuItem
            // 
            this.cadastroDeImóvelToolStripMenuItem.Name = "cadastroDeImóvelToolStripMenuItem";
            this.cadastroDeImóvelToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.cadastroDeImóvelToolStripMenuItem.Text = "Cadastro de Imóvel";
            this.cadastroDeImóvelToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeImóvelToolStripMenuItem_Click);
            // 
            // cadastroDeAgenciamentoToolStripMenuItem
            // 
            this.cadastroDeAgenciamentoToolStripMenuItem.Name = "cadastroDeAgenciamentoToolStripMenuItem";
            this.cadastroDeAgenciamentoToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.cadastroDeAgenciamentoToolStripMenuItem.Text = "Cadastro de Agenciamento";
            this.cadastroDeAgenciamentoToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeAgenciamentoToolStripMenuItem_Click);
            // 
            // cadastraCondomínioToolStripMenuItem
            // 
            this.cadastraCondomínioToolStripMenuItem.Name = "cadastraCondomínioToolStripMenuItem";
            this.cadastraCondomínioToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.cadastraCondomínioToolStripMenuItem.Text = "Cadastra Condomínio";
            this.cadastraCondomínioToolStripMenuItem.Click += new System.EventHandler(this.cadastraCondomínioToolStripMenuItem_Click);
            // 
            // pesquisaToolStripMenuItem1
            // 
            this.pesquisaToolStripMenuItem1.Name = "pesquisaToolStripMenuItem1";
            this.pesquisaToolStripMenuItem1.Size = new System.Drawing.Size(237, 22);
            this.pesquisaToolStripMenuItem1.Text = "Pesquisa";
            this.pesquisaToolStripMenuItem1.Click += new System.EventHandler(this.pesquisaToolStripMenuItem1_Click);
            // 
            // contratosToolStripMenuItem1
            // 
            this.contratosToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cláusulasToolStripMenuItem,
            this.locaçãoToolStripMenuItem,
            this.vendaToolStripMenuItem,
            this.encerraToolStripMenuItem});
            this.contratosToolStripMenuItem1.Name = "contratosToolStripMenuItem1";
            this.contratosToolStripMenuItem1.Size = new System.Drawing.Size(237, 22);
            this.contratosToolStripMenuItem1.Text = "Contratos";
            // 
            // cláusulasToolStripMenuItem
            // 
            this.cláusulasToolStripMenuItem.Name = "cláusulasToolStripMenuItem";
            this.cláusulasToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.cláusulasToolStripMenuItem.Text = "Cláusulas";
            this.cláusulasToolStripMenuItem.Click += new System.EventHandler(this.cláusulasToolStripMenuItem_Click);
            // 
            // locaçãoToolStripMenuItem
            // 
            this.locaçãoToolStripMenuItem.Name = "locaçãoToolStripMenuItem";
            this.locaçãoToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.locaçãoToolStripMenuItem.Text = "Locação";
            this.locaçãoToolStripMenuItem.Click += new System.EventHandler(this.locaçãoToolStripMenuItem_Click);
            // 
            // vendaToolStripMenuItem
            // 
            this.vendaToolStripMenuItem.Name = "vendaToolStripMenuItem";
            this.vendaToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.vendaToolStripMenuItem.Text = "Venda";
            this.vendaToolStripMenuItem.Click += new System.EventHandler(this.vendaToolStripMenuItem_Click);
            // 
            // encerraToolStripMenuItem
            // 
            this.encerraToolStripMenuItem.Name = "encerraToolStripMenuItem";
            this.encerraToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.encerraToolStripMenuItem.Text = "Encerra";
            this.encerraToolStripMenuItem.Click += new System.EventHandler(this.encerraToolStripMenuItem_Click);
            // 
            // formuláriosPadrãoToolStripMenuItem
            // 
            this.formuláriosPadrãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autorizaçãoDeVisitaToolStripMenuItem,
            this.avisoDeEntregaDeImóvelToolStripMenuItem,
            this.notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem,
            this.declaraçãoReduçãoDasCustasToolStripMenuItem});
            this.formuláriosPadrãoToolStripMenuItem.Name = "formuláriosPadrãoToolStripMenuItem";
            this.formuláriosPadrãoToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.formuláriosPadrãoToolStripMenuItem.Text = "Formulários Padrão";
            // 
            // autorizaçãoDeVisitaToolStripMenuItem
            // 
            this.autorizaçãoDeVisitaToolStripMenuItem.Name = "autorizaçãoDeVisitaToolStripMenuItem";
            this.autorizaçãoDeVisitaToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.autorizaçãoDeVisitaToolStripMenuItem.Text = "Autorização de Visita";
            this.autorizaçãoDeVisitaToolStripMenuItem.Click += new System.EventHandler(this.autorizaçãoDeVisitaToolStripMenuItem_Click);
            // 
            // avisoDeEntregaDeImóvelToolStripMenuItem
            // 
            this.avisoDeEntregaDeImóvelToolStripMenuItem.Name = "avisoDeEntregaDeImóvelToolStripMenuItem";
            this.avisoDeEntregaDeImóvelToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.avisoDeEntregaDeImóvelToolStripMenuItem.Text = "Aviso de Entrega de Imóvel";
            this.avisoDeEntregaDeImóvelToolStripMenuItem.Click += new System.EventHandler(this.avisoDeEntregaDeImóvelToolStripMenuItem_Click);
            // 
            // notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem
            // 
            this.notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem.Name = "notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem";
            this.notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem.Text = "Notificação de Desocupação de Imóvel";
            this.notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem.Click += new System.EventHandler(this.notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem_Click);
            // 
            // declaraçãoReduçãoDasCustasToolStripMenuItem
            // 
            this.declaraçãoReduçãoDasCustasToolStripMenuItem.Name = "declaraçãoReduçãoDasCustasToolStripMenuItem";
            this.declaraçãoReduçãoDasCustasToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.declaraçãoReduçãoDasCustasToolStripMenuItem.Text = "Declaração Redução das Custas";
            this.declaraçãoReduçãoDasCustasToolStripMenuItem.Click += new System.EventHandler(this.declaraçãoReduçãoDasCustasToolStripMenuItem_Click);
            // 
            // gerarContasToolStripMenuItem
            // 
            this.gerarContasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aluguelToolStripMenuItem,
            this.condomínioToolStripMenuItem});
            this.gerarContasToolStripMenuItem.Name = "gerarContasToolStripMenuItem";
            this.gerarContasToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.gerarContasToolStripMenuItem.Text = "Gerar Contas";
            // 
            // aluguelToolStripMenuItem
            // 
            this.aluguelToolStripMenuItem.Name = "aluguelToolStripMenuItem";
            this.aluguelToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.aluguelToolStripMenuItem.Text = "Aluguel";
            this.aluguelToolStripMenuItem.Click += new System.EventHandler(this.aluguelToolStripMenuItem_Click);
            // 
            // condomínioToolStripMenuItem
            // 
            this.condomínioToolStripMenuItem.Name = "condomínioToolStripMenuItem";
            this.condomínioToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.condomínioToolStripMenuItem.Text = "Condomínio";
            this.condomínioToolStripMenuItem.Click += new System.EventHandler(this.condomínioToolStripMenuItem_Click);
            // 
            // dimobToolStripMenuItem
            // 
            this.dimobToolStripMenuItem.Name = "dimobToolStripMenuItem";
            this.dimobToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.dimobToolStripMenuItem.Text = "Dimob";
            this.dimobToolStripMenuItem.Click += new System.EventHandler(this.dimobToolStripMenuItem_Click);
            // 
            // serviçosToolStripMenuItem
            // 
            this.serviçosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acertaFichaProdutoToolStripMenuItem,
            this.integraçãoFiscalToolStripMenuItem,
            this.funçõesDorlanexToolStripMenuItem,
            this.filiaisToolStripMenuItem,
            this.agendaToolStripMenuItem,
            this.criptografiaToolStripMenuItem,
            this.inventárioToolStripMenuItem,
            this.buscaOSAppToolStripMenuItem,
            this.contabilistaToolStripMenuItem,
            this.comandoToolStripMenuItem,
            this.recalculaDashboardToolStripMenuItem});
            this.serviçosToolStripMenuItem.Name = "serviçosToolStripMenuItem";
            this.serviçosToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.serviçosToolStripMenuItem.Text = "Serviços";
            // 
            // acertaFichaProdutoToolStripMenuItem
            // 
            this.acertaFichaProdutoToolStripMenuItem.Name = "acertaFichaProdutoToolStripMenuItem";
            this.acertaFichaProdutoToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.acertaFichaProdutoToolStripMenuItem.Text = "Acerta Ficha Produto";
            this.acertaFichaProdutoToolStripMenuItem.Visible = false;
            this.acertaFichaProdutoToolStripMenuItem.Click += new System.EventHandler(this.acertaFichaProdutoToolStripMenuItem_Click);
            // 
            // integraçãoFiscalToolStripMenuItem
            // 
            this.integraçãoFiscalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eFDPisCofinsToolStripMenuItem,
            this.sPEDFiscalToolStripMenuItem,
            this.buscarDFeToolStripMenuItem,
            this.conferênciaExtratoSEFAZToolStripMenuItem,
            this.regrasFiscaisToolStripMenuItem,
            this.geraArquivoLivrosFiscaisToolStripMenuItem,
            this.cadastroErrosRetornoNFeToolStripMenuItem});
            this.integraçãoFiscalToolStripMenuItem.Name = "integraçãoFiscalToolStripMenuItem";
            this.integraçãoFiscalToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.integraçãoFiscalToolStripMenuItem.Text = "Integração Fiscal";
            // 
            // eFDPisCofinsToolStripMenuItem
            // 
            this.eFDPisCofinsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gerarEFDToolStripMenuItem});
            this.eFDPisCofinsToolStripMenuItem.Name = "eFDPisCofinsToolStripMenuItem";
            this.eFDPisCofinsToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.eFDPisCofinsToolStripMenuItem.Text = "EFD Pis/Cofins";
            // 
            // gerarEFDToolStripMenuItem
            // 
            this.gerarEFDToolStripMenuItem.Name = "gerarEFDToolStripMenuItem";
            this.gerarEFDToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.gerarEFDToolStripMenuItem.Text = "Gerar EFD";
            this.gerarEFDToolStripMenuItem.Click += new System.EventHandler(this.gerarEFDToolStripMenuItem_Click);
            // 
            // sPEDFiscalToolStripMenuItem
            // 
            this.sPEDFiscalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gerarSPEDToolStripMenuItem});
            this.sPEDFiscalToolStripMenuItem.Name = "sPEDFiscalToolStripMenuItem";
            this.sPEDFiscalToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.sPEDFiscalToolStripMenuItem.Text = "SPED Fiscal";
            // 
            // gerarSPEDToolStripMenuItem
            // 
            this.gerarSPEDToolStripMenuItem.Name = "gerarSPEDToolStripMenuItem";
            this.gerarSPEDToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.gerarSPEDToolStripMenuItem.Text = "Gerar SPED";
            this.gerarSPEDToolStripMenuItem.Click += new System.EventHandler(this.gerarSPEDToolStripMenuItem_Click);
            // 
            // buscarDFeToolStripMenuItem
            // 
            this.buscarDFeToolStripMenuItem.Name = "buscarDFeToolStripMenuItem";
            this.buscarDFeToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.buscarDFeToolStripMenuItem.Text = "Buscar DF-e";
            this.buscarDFeToolStripMenuItem.Click += new System.EventHandler(this.buscarDFeToolStripMenuItem_Click);
            // 
            // conferênciaExtratoSEFAZToolStripMenuItem
            // 
            this.conferênciaExtratoSEFAZToolStripMenuItem.Name = "conferênciaExtratoSEFAZToolStripMenuItem";
            this.conferênciaExtratoSEFAZToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.conferênciaExtratoSEFAZToolStripMenuItem.Text = "Conferência Extrato SEFAZ";
            this.conferênciaExtratoSEFAZToolStripMenuItem.Click += new System.EventHandler(this.conferênciaExtratoSEFAZToolStripMenuItem_Click);
            // 
            // regrasFiscaisToolStripMenuItem
            // 
            this.regrasFiscaisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enviaProdutosToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.regrasFiscaisToolStripMenuItem.Name = "regrasFiscaisToolStripMenuItem";
            this.regrasFiscaisToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.regrasFiscaisToolStripMenuItem.Text = "Regras Fiscais";
            this.regrasFiscaisToolStripMenuItem.Visible = false;
            // 
            // enviaProdutosToolStripMenuItem
            // 
            this.enviaProdutosToolStripMenuItem.Name = "enviaProdutosToolStripMenuItem";
            this.enviaProdutosToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.enviaProdutosToolStripMenuItem.Text = "Envia Produtos";
            this.enviaProdutosToolStripMenuItem.Click += new System.EventHandler(this.enviaProdutosToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItem1.Text = "Verifica Alterados";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItem2.Text = "Histórico Acesso";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItem3.Text = "Tributação Produtos Retornados";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // geraArquivoLivrosFiscaisToolStripMenuItem
            // 
            this.geraArquivoLivrosFiscaisToolStripMenuItem.Name = "geraArquivoLivrosFiscaisToolStripMenuItem";
            this.geraArquivoLivrosFiscaisToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.geraArquivoLivrosFiscaisToolStripMenuItem.Text = "Gera Arquivo Livros Fiscais";
            this.geraArquivoLivrosFiscaisToolStripMenuItem.Click += new System.EventHandler(this.geraArquivoLivrosFiscaisToolStripMenuItem_Click);
            // 
            // cadastroErrosRetornoNFeToolStripMenuItem
            // 
            this.cadastroErrosRetornoNFeToolStripMenuItem.Name = "cadastroErrosRetornoNFeToolStripMenuItem";
            this.cadastroErrosRetornoNFeToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.cadastroErrosRetornoNFeToolStripMenuItem.Text = "Cadastro Erros Retorno NFe";
            this.cadastroErrosRetornoNFeToolStripMenuItem.Click += new System.EventHandler(this.cadastroErrosRetornoNFeToolStripMenuItem_Click);
            // 
            // funçõesDorlanexToolStripMenuItem
            // 
            this.funçõesDorlanexToolStripMenuItem.Name = "funçõesDorlanexToolStripMenuItem";
            this.funçõesDorlanexToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.funçõesDorlanexToolStripMenuItem.Text = "Funções Dorlanex";
            this.funçõesDorlanexToolStripMenuItem.Visible = false;
            this.funçõesDorlanexToolStripMenuItem.Click += new System.EventHandler(this.funçõesDorlanexToolStripMenuItem_Click);
            // 
            // filiaisToolStripMenuItem
            // 
            this.filiaisToolStripMenuItem.Name = "filiaisToolStripMenuItem";
            this.filiaisToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.filiaisToolStripMenuItem.Text = "Filiais";
            this.filiaisToolStripMenuItem.Click += new System.EventHandler(this.filiaisToolStripMenuItem_Click);
            // 
            // agendaToolStripMenuItem
            // 
            this.agendaToolStripMenuItem.Name = "agendaToolStripMenuItem";
            this.agendaToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.agendaToolStripMenuItem.Text = "Agenda";
            this.agendaToolStripMenuItem.Click += new System.EventHandler(this.agendaToolStripMenuItem_Click);
            // 
            // criptografiaToolStripMenuItem
            // 
            this.criptografiaToolStripMenuItem.Name = "criptografiaToolStripMenuItem";
            this.criptografiaToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.criptografiaToolStripMenuItem.Text = "Criptografia";
            this.criptografiaToolStripMenuItem.Visible = false;
            this.criptografiaToolStripMenuItem.Click += new System.EventHandler(this.criptografiaToolStripMenuItem_Click);
            // 
            // inventárioToolStripMenuItem
            // 
            this.inventárioToolStripMenuItem.Name = "inventárioToolStripMenuItem";
            this.inventárioToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.inventárioToolStripMenuItem.Text = "Inventário";
            this.inventárioToolStripMenuItem.Visible = false;
            this.inventárioToolStripMenuItem.Click += new System.EventHandler(this.inventárioToolStripMenuItem_Click);
            // 
            // buscaOSAppToolStripMenuItem
            // 
            this.buscaOSAppToolStripMenuItem.Name = "buscaOSAppToolStripMenuItem";
            this.buscaOSAppToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.buscaOSAppToolStripMenuItem.Text = "Busca OS App";
            this.buscaOSAppToolStripMenuItem.Visible = false;
            this.buscaOSAppToolStripMenuItem.Click += new System.EventHandler(this.buscaOSAppToolStripMenuItem_Click);
            // 
            // contabilistaToolStripMenuItem
            // 
            this.contabilistaToolStripMenuItem.Name = "contabilistaToolStripMenuItem";
            this.contabilistaToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.contabilistaToolStripMenuItem.Text = "Contabilista";
            this.contabilistaToolStripMenuItem.Click += new System.EventHandler(this.contabilistaToolStripMenuItem_Click);
            // 
            // comandoToolStripMenuItem
            // 
            this.comandoToolStripMenuItem.Name = "comandoToolStripMenuItem";
            this.comandoToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.comandoToolStripMenuItem.Text = "Comando";
            this.comandoToolStripMenuItem.Visible = false;
            this.comandoToolStripMenuItem.Click += new System.EventHandler(this.comandoToolStripMenuItem_Click);
            // 
            // recalculaDashboardToolStripMenuItem
            // 
            this.recalculaDashboardToolStripMenuItem.Name = "recalculaDashboardToolStripMenuItem";
            this.recalculaDashboardToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.recalculaDashboardToolStripMenuItem.Text = "Recalcula Dashboard";
            this.recalculaDashboardToolStripMenuItem.Visible = false;
            this.recalculaDashboardToolStripMenuItem.Click += new System.EventHandler(this.recalculaDashboardToolStripMenuItem_Click);
            // 
            // geraArquivosToolStripMenuItem
            // 
            this.geraArquivosToolStripMenuItem.Name = "geraArquivosToolStripMenuItem";
            this.geraArquivosToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.geraArquivosToolStripMenuItem.Text = "Gera Arquivos";
            this.geraArquivosToolStripMenuItem.Visible = false;
            this.geraArquivosToolStripMenuItem.Click += new System.EventHandler(this.geraArquivosToolStripMenuItem_Click);
            // 
            // sobreToolStripMenuItem
            // 
            this.sobreToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sobreToolStripMenuItem1});
            this.sobreToolStripMenuItem.Name = "sobreToolStripMenuItem";
            this.sobreToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.sobreToolStripMenuItem.Text = "Ajuda";
            // 
            // sobreToolStripMenuItem1
            // 
            this.sobreToolStripMenuItem1.Name = "sobreToolStripMenuItem1";
            this.sobreToolStripMenuItem1.Size = new System.Drawing.Size(104, 22);
            this.sobreToolStripMenuItem1.Text = "Sobre";
            this.sobreToolStripMenuItem1.Click += new System.EventHandler(this.sobreToolStripMenuItem1_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtn1,
            this.toolStripBtn2,
            this.toolStripBtn3,
            this.toolStripBtn4,
            this.toolStripBtn5,
            this.toolStripBtn6,
            this.toolStripBtn7,
            this.toolStripBtn8,
            this.toolStripBtn9,
            this.toolStripBtn10,
            this.toolStripBtn11,
            this.toolStripBtn12,
            this.toolStripBtn13,
            this.toolStripBtn14,
            this.toolStripBtn15,
            this.toolStripBtn16,
            this.toolStripBtn17,
            this.toolStripBtn18,
            this.toolStripBtn19,
            this.toolStripBtn20,
            this.toolStripButton1,
            this.toolStripSeparator3,
            this.toolStripSD,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(1117, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtn1
            // 
            this.toolStripBtn1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn1.Image")));
            this.toolStripBtn1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn1.Name = "toolStripBtn1";
            this.toolStripBtn1.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn1.Text = "toolStripButton2";
            this.toolStripBtn1.Visible = false;
            this.toolStripBtn1.Click += new System.EventHandler(this.toolStripBtn1_Click);
            // 
            // toolStripBtn2
            // 
            this.toolStripBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn2.Image")));
            this.toolStripBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn2.Name = "toolStripBtn2";
            this.toolStripBtn2.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn2.Text = "toolStripButton3";
            this.toolStripBtn2.Visible = false;
            this.toolStripBtn2.Click += new System.EventHandler(this.toolStripBtn2_Click);
            // 
            // toolStripBtn3
            // 
            this.toolStripBtn3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn3.Image")));
            this.toolStripBtn3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn3.Name = "toolStripBtn3";
            this.toolStripBtn3.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn3.Text = "toolStripButton4";
            this.toolStripBtn3.Visible = false;
            this.toolStripBtn3.Click += new System.EventHandler(this.toolStripBtn3_Click);
            // 
            // toolStripBtn4
            // 
            this.toolStripBtn4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn4.Image")));
            this.toolStripBtn4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn4.Name = "toolStripBtn4";
            this.toolStripBtn4.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn4.Text = "toolStripButton5";
            this.toolStripBtn4.Visible = false;
            this.toolStripBtn4.Click += new System.EventHandler(this.toolStripBtn4_Click);
            // 
            // toolStripBtn5
            // 
            this.toolStripBtn5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn5.Image")));
            this.toolStripBtn5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn5.Name = "toolStripBtn5";
            this.toolStripBtn5.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn5.Text = "toolStripButton6";
            this.toolStripBtn5.Visible = false;
            this.toolStripBtn5.Click += new System.EventHandler(this.toolStripBtn5_Click);
            // 
            // toolStripBtn6
            // 
            this.toolStripBtn6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn6.Image")));
            this.toolStripBtn6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn6.Name = "toolStripBtn6";
            this.toolStripBtn6.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn6.Text = "toolStripButton7";
            this.toolStripBtn6.Visible = false;
            this.toolStripBtn6.Click += new System.EventHandler(this.toolStripBtn6_Click);
            // 
            // toolStripBtn7
            // 
            this.toolStripBtn7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn7.Image")));
            this.toolStripBtn7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn7.Name = "toolStripBtn7";
            this.toolStripBtn7.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn7.Text = "toolStripButton8";
            this.toolStripBtn7.Visible = false;
            this.toolStripBtn7.Click += new System.EventHandler(this.toolStripBtn7_Click);
            // 
            // toolStripBtn8
            // 
            this.toolStripBtn8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn8.Image")));
            this.toolStripBtn8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn8.Name = "toolStripBtn8";
            this.toolStripBtn8.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn8.Text = "toolStripButton9";
            this.toolStripBtn8.Visible = false;
            this.toolStripBtn8.Click += new System.EventHandler(this.toolStripBtn8_Click);
            // 
            // toolStripBtn9
            // 
            this.toolStripBtn9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn9.Image")));
            this.toolStripBtn9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn9.Name = "toolStripBtn9";
            this.toolStripBtn9.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn9.Text = "toolStripButton10";
            this.toolStripBtn9.Visible = false;
            this.toolStripBtn9.Click += new System.EventHandler(this.toolStripBtn9_Click);
            // 
            // toolStripBtn10
            // 
            this.toolStripBtn10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn10.Image")));
            this.toolStripBtn10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn10.Name = "toolStripBtn10";
            this.toolStripBtn10.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn10.Text = "toolStripButton11";
            this.toolStripBtn10.Visible = false;
            this.toolStripBtn10.Click += new System.EventHandler(this.toolStripBtn10_Click);
            // 
            // toolStripBtn11
            // 
            this.toolStripBtn11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn11.Image")));
            this.toolStripBtn11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn11.Name = "toolStripBtn11";
            this.toolStripBtn11.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn11.Text = "toolStripButton12";
            this.toolStripBtn11.Visible = false;
            this.toolStripBtn11.Click += new System.EventHandler(this.toolStripBtn11_Click);
            // 
            // toolStripBtn12
            // 
            this.toolStripBtn12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn12.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn12.Image")));
            this.toolStripBtn12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn12.Name = "toolStripBtn12";
            this.toolStripBtn12.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn12.Text = "toolStripButton2";
            this.toolStripBtn12.Visible = false;
            this.toolStripBtn12.Click += new System.EventHandler(this.toolStripBtn12_Click);
            // 
            // toolStripBtn13
            // 
            this.toolStripBtn13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn13.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn13.Image")));
            this.toolStripBtn13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn13.Name = "toolStripBtn13";
            this.toolStripBtn13.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn13.Text = "toolStripButton13";
            this.toolStripBtn13.Visible = false;
            this.toolStripBtn13.Click += new System.EventHandler(this.toolStripBtn13_Click);
            // 
            // toolStripBtn14
            // 
            this.toolStripBtn14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn14.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn14.Image")));
            this.toolStripBtn14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn14.Name = "toolStripBtn14";
            this.toolStripBtn14.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn14.Text = "toolStripButton14";
            this.toolStripBtn14.Visible = false;
            this.toolStripBtn14.Click += new System.EventHandler(this.toolStripBtn14_Click);
            // 
            // toolStripBtn15
            // 
            this.toolStripBtn15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn15.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn15.Image")));
            this.toolStripBtn15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn15.Name = "toolStripBtn15";
            this.toolStripBtn15.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn15.Text = "toolStripButton15";
            this.toolStripBtn15.Visible = false;
            this.toolStripBtn15.Click += new System.EventHandler(this.toolStripBtn15_Click);
            // 
            // toolStripBtn16
            // 
            this.toolStripBtn16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn16.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn16.Image")));
            this.toolStripBtn16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn16.Name = "toolStripBtn16";
            this.toolStripBtn16.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtn16.Text = "toolStripButton16";
            this.toolStripBtn16.Visible = false;
            this.toolStripBtn16.Click += new System.EventHandler(this.toolStripBtn16_Click);
            // 
            // toolStripBtn17
            // 
            this.toolStripBtn17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        }
    }
}
