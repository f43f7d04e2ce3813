/*
 * Builds the main menu window's controls, nesting menu items into dropdowns and wiring their Click
 * handlers.
 */
using BRISATEC.Parceiro;
using BRISATEC.Telas;
using Model.Parceiro;
using Model.Sincronizacao;
using System;
using System.Collections.Generic;
using System.Drawing;


using System.Windows.Forms;

namespace BRISATEC
{
    public partial class Frm_Menu : Form
    {
        /// <summary>
        /// Creates every control before any is configured, then hands the remaining setup to the
        /// four Part calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.manutençãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usuariosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastrarUsuárioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerenciarLicençasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastraHistoricoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.empresaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produtosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gruposSubGruposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroSimplificadoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unidadeDeMedidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastraTiposProdutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventárioToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ajusteInventárioToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.geraLançamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outrasConfiguracoesProdutos = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeMarcasToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeModelosToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeAplicaçãoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeFamíliaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeCategoriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroItemDeServiçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitarLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeCoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeTamanhosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.balançaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeAdicionaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeProdutosAdicionaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gradeVestuáriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alteraCadastroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alteraCodigoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alteraPreçoDeVendaPorGrupoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alteraPreçosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aumentoDePreçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geraEtiquetaCódigoDeBarrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porProdutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porNotaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qRCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitaçãoDeMovimentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferênciaEntreProdutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitaçãoDeLoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verificaAlteraçãoDeCadastroFilialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoProdutosImportaNFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.participantesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.biometriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tiposDeParticipantesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastraRegiõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastraHistoricosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeObrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.unidadeDeFederaçãoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.municípioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.identificaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.petsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.raçasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.petsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.garantiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comandaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastrarComandaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inserirSaldoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.baixarItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prospecçãoDeLeadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bancosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendedoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametrosFiscaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.condiçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tributaçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametrosDoICMsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nCMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historicosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cFOPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formasDePagamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bandeirasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.políticaDeVendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aNPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.armasDeFogoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.treinamentoCompetiçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatóriosToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.relatórioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapaVendaArmaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapaMensalArmaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapaDemonstrativoMensamDeArmasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controleDeEstoqueDeArmasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controleDeVendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.habitualidadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.associadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orçamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liberaOrçamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordemDeCompraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.solicitaçãoDePeçasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pedidosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.transportadoraStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.junçãoDePedidosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exclusãoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exclusãoDePedidosNãoFaturadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porPedidoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porClienteVendedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faturadosNãoFaturadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comissToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasPorProdutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.porVendedorClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.importarXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recebíveisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importaPedidoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.junçãoDePedidosPImpressãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cupomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solicitaçãoDeCompraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notaFiscalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notaDeEntradaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitaçãoToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.importaXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaNotaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excluiNotaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.digitaçãoDeFreteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notaDeSaídaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitaçãoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.nFCeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PréNotaMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.devoluçãoEntradaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DevAutMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.pedidoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agruparPedidosMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaNotaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.excluiNotaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.funçõesNFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelaNotaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inutilizaNotaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimeNotaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimeNotaPedidoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cartaDeCorreçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimeCartaCorrecao = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoNFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importaXMLToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.notaFiscalDeServiçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitaçãoToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelaNFSeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financeiroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tipoDoMovimentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.situaçãoDoTítuloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contasAReceberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastraTítulosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exclusãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.junçãoDeTítulosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recebimentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recebimentoClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.totalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porCódigoDeBarrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.estornarRecebimentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.depósitoPorPedidoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saldoCredorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controleSaldoCredorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apropriarSaldoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.balanceteToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.apropriaçãoDeDívidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encerraPedidoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boletoBancáraioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remessaParaBancosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remessaBoletosEmitidosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.baixaAlteraVencimentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cobrançaDiretaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porTítuloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cobrançaMensalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importaRetornoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimeCarnêToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimeReciboToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimeDuplicataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contasAPagarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.pagamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porFornecedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entregadoresToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.estornarPagamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastraTítuloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitaTítuloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saldoCredorFornecedoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controleSaldoCredorToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaFornecedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apropriarSaldoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.balanceteToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.exclusãoToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.reimprimeReciboToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.centroDeCustosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tiposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centroDeCustosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dREToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.chequesPreDatadoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cartõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.caixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.planoDeContasToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.históricoPadrãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movimentoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.impressãoLivroCaixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reciboToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importarMovimentoBancoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenteDeCaixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aberturaDeCaixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entradaSaídaDeValoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previsãoOrçamentáriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastrarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.gráficoOrçamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comercialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visitasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisasToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.visitasARealizarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visitasRealizadaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controleViagensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoDasViagensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contasDeDespesaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeVeiculosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisasToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viagensVeiculosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viagensVeículoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projetoEngenhariaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaDeSatisfaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastrarPesquisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.estoqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fichaDeEstoqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movimentoDiárioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventárioToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.demonstrativoDeLucroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabelaDePreçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.estoqueMínimoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.giroProdutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sugestãoDeCompraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contasÀPagarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fichaDoFornecedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listagemDeContasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movimentoDeTítulosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contabilidadeAuxiliarToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.balanceteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.razãoToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fluxoDeCaixaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contasÀReceberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fichaDoClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listagemDeContasToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.comissõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fluxoDeCaixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movimentoDeTítulosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contabilidadeAuxiliarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.balanceteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.razãoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.oSEquipamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produtividadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordemDeServiçoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.imobiliáriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agenciamentosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.comissãoPeríodoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.condiçãoDeVendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faturamentoPorClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tEFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasPorConvênioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendasPorPeríodoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comprasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fornecedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produtosFornecedoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comprasPeriodoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comandaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaExtratoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaBaixasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.cobrançasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publicidadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appMobileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.marketplacesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sincronizaçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviaDadosWebServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarProdutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sincronizaPedidosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sincronizaOSEquipamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bannersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parceiroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recebimentosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verificarCompensaçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tiposToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.categoriasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sKUProdutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produtosCanaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeAnimaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movimentoToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.atendimentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.consultasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movimentoToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.atendimentosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PostoToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tanquesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bicosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bicosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lMCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abastecimentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transportadoraToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.veículoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mDFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emiteMDFeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaMDFeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cTeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emiteCTeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.averbaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelaCTeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inutilizaCTeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.oficinaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mecânicoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tiposDeServiçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marcaçõesDosMecânicoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marcaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitaçãoToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.alteraçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisasToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.pOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marcaçõesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produtividadeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.equipamentosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordemDeServiçoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeMarcasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeModelosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeEquipaentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeLocaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contratosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeStatusToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.controleLaminaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reparosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.laminaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moldesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.veiculosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroResumidoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fichaSegmentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaVeiculoGarantiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordemDeServiçoToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.tipoDeOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requisiçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaPClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faturarOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faturarOSToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.agruparOSPFaturarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.industriaStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fichaDoProdutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordemDeProduçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.previsãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produtoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.períodoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisasToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contabilidadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.empresaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.planoDeContasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historicosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.movimentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.digitaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importaExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geraLançamentoPosteriorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dREToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manutençãoToolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.relatóriosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.balanceteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diárioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.livroCaixaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.razãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recebíveisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.demonstrativoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.integraçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.domínioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imobilliariaStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeEmpreendimentosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeApartamentosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeImóvelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroDeAgenciamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastraCondomínioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pesquisaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contratosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cláusulasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locaçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encerraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formuláriosPadrãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autorizaçãoDeVisitaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.avisoDeEntregaDeImóvelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.declaraçãoReduçãoDasCustasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerarContasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aluguelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.condomínioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimobToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serviçosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acertaFichaProdutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.integraçãoFiscalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eFDPisCofinsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerarEFDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sPEDFiscalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gerarSPEDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscarDFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conferênciaExtratoSEFAZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regrasFiscaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviaProdutosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.geraArquivoLivrosFiscaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cadastroErrosRetornoNFeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.funçõesDorlanexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filiaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agendaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.criptografiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventárioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscaOSAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contabilistaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comandoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recalculaDashboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geraArquivosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sobreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sobreToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtn1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn15 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn16 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn18 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn19 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn20 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSD = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.lnkPend = new System.Windows.Forms.LinkLabel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.lbEmpresa = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lbUsuario = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.lbSiteFone = new System.Windows.Forms.ToolStripLabel();
            this.gbCertificado = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCnpj = new System.Windows.Forms.Label();
            this.lbFaltam = new System.Windows.Forms.Label();
            this.lbVcto = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbDtEmis = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbAgenda = new System.Windows.Forms.GroupBox();
            this.txtAgenda = new System.Windows.Forms.TextBox();
            this.calendario = new System.Windows.Forms.MonthCalendar();
            this.btnMenuNovo = new System.Windows.Forms.Button();
            this.btnMenu2 = new System.Windows.Forms.Button();
            this.vacinasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.gbCertificado.SuspendLayout();
            this.gbAgenda.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manutençãoToolStripMenuItem,
            this.financeiroToolStripMenuItem,
            this.comercialToolStripMenuItem,
            this.consultaToolStripMenuItem1,
            this.toolStripMenuItem7,
            this.appMobileToolStripMenuItem1,
            this.toolStripMenuItem8,
            this.PostoToolStripMenuItem7,
            this.transportadoraToolStripMenuItem1,
            this.oficinaToolStripMenuItem,
            this.industriaStripMenuItem1,
            this.contabilidadeToolStripMenuItem,
            this.imobilliariaStripMenuItem,
            this.serviçosToolStripMenuItem,
            this.geraArquivosToolStripMenuItem,
            this.sobreToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1117, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.manutençãoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usuariosToolStripMenuItem,
            this.empresaToolStripMenuItem,
            this.produtosToolStripMenuItem,
            this.participantesToolStripMenuItem,
            this.bancosToolStripMenuItem,
            this.rotasToolStripMenuItem,
            this.vendedoresToolStripMenuItem,
            this.parametrosFiscaisToolStripMenuItem,
            this.armasDeFogoToolStripMenuItem,
            this.orçamentoToolStripMenuItem,
            this.ordemDeCompraToolStripMenuItem,
            this.pedidosToolStripMenuItem,
            this.notaFiscalToolStripMenuItem});
            this.manutençãoToolStripMenuItem.Name = "manutençãoToolStripMenuItem";
            this.manutençãoToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.manutençãoToolStripMenuItem.Text = "Manutenção";
            this.usuariosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastrarUsuárioToolStripMenuItem,
            this.gerenciarLicençasToolStripMenuItem,
            this.cadastraHistoricoToolStripMenuItem});
            this.usuariosToolStripMenuItem.Name = "usuariosToolStripMenuItem";
            this.usuariosToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.usuariosToolStripMenuItem.Text = "&Usuários";
            this.usuariosToolStripMenuItem.Visible = false;
            this.cadastrarUsuárioToolStripMenuItem.Name = "cadastrarUsuárioToolStripMenuItem";
            this.cadastrarUsuárioToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.cadastrarUsuárioToolStripMenuItem.Text = "Cadastrar Usuário";
            this.cadastrarUsuárioToolStripMenuItem.Click += new System.EventHandler(this.cadastrarUsuárioToolStripMenuItem_Click);
            this.gerenciarLicençasToolStripMenuItem.Name = "gerenciarLicençasToolStripMenuItem";
            this.gerenciarLicençasToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.gerenciarLicençasToolStripMenuItem.Text = "Gerenciar Acessos";
            this.gerenciarLicençasToolStripMenuItem.Click += new System.EventHandler(this.gerenciarLicençasToolStripMenuItem_Click);
            this.cadastraHistoricoToolStripMenuItem.Name = "cadastraHistoricoToolStripMenuItem";
            this.cadastraHistoricoToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.cadastraHistoricoToolStripMenuItem.Text = "Cadastra Historico";
            this.cadastraHistoricoToolStripMenuItem.Click += new System.EventHandler(this.cadastraHistoricoToolStripMenuItem_Click);
            this.empresaToolStripMenuItem.Name = "empresaToolStripMenuItem";
            this.empresaToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.empresaToolStripMenuItem.Text = "&Empresa";
            this.empresaToolStripMenuItem.Visible = false;
            this.empresaToolStripMenuItem.Click += new System.EventHandler(this.empresaToolStripMenuItem_Click);
            this.produtosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manutençãoToolStripMenuItem1,
            this.gruposSubGruposToolStripMenuItem,
            this.cadastroSimplificadoToolStripMenuItem,
            this.unidadeDeMedidaToolStripMenuItem,
            this.cadastraTiposProdutosToolStripMenuItem,
            this.inventárioToolStripMenuItem2,
            this.outrasConfiguracoesProdutos,
            this.gradeVestuáriaToolStripMenuItem,
            this.alteraCadastroToolStripMenuItem,
            this.alteraCodigoToolStripMenuItem,
            this.alteraPreçoDeVendaPorGrupoToolStripMenuItem,
            this.geraEtiquetaCódigoDeBarrasToolStripMenuItem,
            this.digitaçãoDeMovimentoToolStripMenuItem,
            this.transferênciaEntreProdutosToolStripMenuItem,
            this.digitaçãoDeLoteToolStripMenuItem,
            this.verificaAlteraçãoDeCadastroFilialToolStripMenuItem,
            this.manutençãoProdutosImportaNFeToolStripMenuItem});
            this.produtosToolStripMenuItem.Name = "produtosToolStripMenuItem";
            this.produtosToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.produtosToolStripMenuItem.Text = "Produtos";
            this.produtosToolStripMenuItem.Visible = false;
            this.manutençãoToolStripMenuItem1.Name = "manutençãoToolStripMenuItem1";
            this.manutençãoToolStripMenuItem1.Size = new System.Drawing.Size(261, 22);
            this.manutençãoToolStripMenuItem1.Text = "Manutenção";
            this.manutençãoToolStripMenuItem1.Click += new System.EventHandler(this.manutençãoToolStripMenuItem1_Click);
            this.gruposSubGruposToolStripMenuItem.Name = "gruposSubGruposToolStripMenuItem";
            this.gruposSubGruposToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.gruposSubGruposToolStripMenuItem.Text = "Grupos / Sub-Grupos";
            this.gruposSubGruposToolStripMenuItem.Visible = false;
            this.gruposSubGruposToolStripMenuItem.Click += new System.EventHandler(this.gruposSubGruposToolStripMenuItem_Click);
            this.cadastroSimplificadoToolStripMenuItem.Name = "cadastroSimplificadoToolStripMenuItem";
            this.cadastroSimplificadoToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.cadastroSimplificadoToolStripMenuItem.Text = "Cadastro Simplificado";
            this.cadastroSimplificadoToolStripMenuItem.Click += new System.EventHandler(this.cadastroSimplificadoToolStripMenuItem_Click);
            this.unidadeDeMedidaToolStripMenuItem.Name = "unidadeDeMedidaToolStripMenuItem";
            this.unidadeDeMedidaToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.unidadeDeMedidaToolStripMenuItem.Text = "Unidade de Medida";
            this.unidadeDeMedidaToolStripMenuItem.Click += new System.EventHandler(this.unidadeDeMedidaToolStripMenuItem_Click);
            this.cadastraTiposProdutosToolStripMenuItem.Name = "cadastraTiposProdutosToolStripMenuItem";
            this.cadastraTiposProdutosToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.cadastraTiposProdutosToolStripMenuItem.Text = "Cadastra Tipos Produtos";
            this.cadastraTiposProdutosToolStripMenuItem.Click += new System.EventHandler(this.cadastraTiposProdutosToolStripMenuItem_Click);
            this.inventárioToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ajusteInventárioToolStripMenuItem1,
            this.geraLançamentoToolStripMenuItem});
            this.inventárioToolStripMenuItem2.Name = "inventárioToolStripMenuItem2";
            this.inventárioToolStripMenuItem2.Size = new System.Drawing.Size(261, 22);
            this.inventárioToolStripMenuItem2.Text = "Inventário";
            this.inventárioToolStripMenuItem2.Visible = false;
            this.ajusteInventárioToolStripMenuItem1.Name = "ajusteInventárioToolStripMenuItem1";
            this.ajusteInventárioToolStripMenuItem1.Size = new System.Drawing.Size(167, 22);
            this.ajusteInventárioToolStripMenuItem1.Text = "Ajuste Inventário";
            this.ajusteInventárioToolStripMenuItem1.Click += new System.EventHandler(this.ajusteInventárioToolStripMenuItem1_Click);
            this.geraLançamentoToolStripMenuItem.Name = "geraLançamentoToolStripMenuItem";
            this.geraLançamentoToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.geraLançamentoToolStripMenuItem.Text = "Gera Lançamento";
            this.geraLançamentoToolStripMenuItem.Click += new System.EventHandler(this.geraLançamentoToolStripMenuItem_Click);
            this.outrasConfiguracoesProdutos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cadastroDeMarcasToolStripMenuItem2,
            this.cadastroDeModelosToolStripMenuItem2,
            this.cadastroDeAplicaçãoToolStripMenuItem1,
            this.cadastroDeFamíliaToolStripMenuItem1,
            this.cadastroDeCategoriaToolStripMenuItem,
            this.cadastroItemDeServiçoToolStripMenuItem,
            this.digitarLocalToolStripMenuItem,
            this.cadastroDeCoresToolStripMenuItem,
            this.cadastroDeTamanhosToolStripMenuItem,
            this.balançaToolStripMenuItem,
            this.cadastroDeAdicionaisToolStripMenuItem,
            this.cadastroDeProdutosAdicionaisToolStripMenuItem});
            this.outrasConfiguracoesProdutos.Name = "outrasConfiguracoesProdutos";
            this.outrasConfiguracoesProdutos.Size = new System.Drawing.Size(261, 22);
            this.outrasConfiguracoesProdutos.Text = "Outras Configurações";
            this.cadastroDeMarcasToolStripMenuItem2.Name = "cadastroDeMarcasToolStripMenuItem2";
            this.cadastroDeMarcasToolStripMenuItem2.Size = new System.Drawing.Size(248, 22);
            this.cadastroDeMarcasToolStripMenuItem2.Text = "Cadastro de Marcas";
            this.cadastroDeMarcasToolStripMenuItem2.Click += new System.EventHandler(this.cadastroDeMarcasToolStripMenuItem2_Click);
            this.cadastroDeModelosToolStripMenuItem2.Name = "cadastroDeModelosToolStripMenuItem2";
            this.cadastroDeModelosToolStripMenuItem2.Size = new System.Drawing.Size(248, 22);
            this.cadastroDeModelosToolStripMenuItem2.Text = "Cadastro de Modelos";
            this.cadastroDeModelosToolStripMenuItem2.Click += new System.EventHandler(this.cadastroDeModelosToolStripMenuItem2_Click);
            this.cadastroDeAplicaçãoToolStripMenuItem1.Name = "cadastroDeAplicaçãoToolStripMenuItem1";
            this.cadastroDeAplicaçãoToolStripMenuItem1.Size = new System.Drawing.Size(248, 22);
            this.cadastroDeAplicaçãoToolStripMenuItem1.Text = "Cadastro de Aplicação";
            this.cadastroDeAplicaçãoToolStripMenuItem1.Click += new System.EventHandler(this.cadastroDeAplicaçãoToolStripMenuItem1_Click);
            this.cadastroDeFamíliaToolStripMenuItem1.Name = "cadastroDeFamíliaToolStripMenuItem1";
            this.cadastroDeFamíliaToolStripMenuItem1.Size = new System.Drawing.Size(248, 22);
            this.cadastroDeFamíliaToolStripMenuItem1.Text = "Cadastro de Família";
            this.cadastroDeFamíliaToolStripMenuItem1.Click += new System.EventHandler(this.cadastroDeFamíliaToolStripMenuItem1_Click);
            this.cadastroDeCategoriaToolStripMenuItem.Name = "cadastroDeCategoriaToolStripMenuItem";
            this.cadastroDeCategoriaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.cadastroDeCategoriaToolStripMenuItem.Text = "Cadastro de Categoria";
            this.cadastroDeCategoriaToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeCategoriaToolStripMenuItem_Click);
            this.cadastroItemDeServiçoToolStripMenuItem.Name = "cadastroItemDeServiçoToolStripMenuItem";
            this.cadastroItemDeServiçoToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.cadastroItemDeServiçoToolStripMenuItem.Text = "Cadastro Item de Serviço";
            this.cadastroItemDeServiçoToolStripMenuItem.Click += new System.EventHandler(this.cadastroItemDeServiçoToolStripMenuItem_Click);
            this.digitarLocalToolStripMenuItem.Name = "digitarLocalToolStripMenuItem";
            this.digitarLocalToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.digitarLocalToolStripMenuItem.Text = "Digitar Local";
            this.digitarLocalToolStripMenuItem.Click += new System.EventHandler(this.digitarLocalToolStripMenuItem_Click);
            this.cadastroDeCoresToolStripMenuItem.Name = "cadastroDeCoresToolStripMenuItem";
            this.cadastroDeCoresToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.cadastroDeCoresToolStripMenuItem.Text = "Cadastro de Cores";
            this.cadastroDeCoresToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeCoresToolStripMenuItem_Click);
            this.cadastroDeTamanhosToolStripMenuItem.Name = "cadastroDeTamanhosToolStripMenuItem";
            this.cadastroDeTamanhosToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.cadastroDeTamanhosToolStripMenuItem.Text = "Cadastro de Tamanhos";
            this.cadastroDeTamanhosToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeTamanhosToolStripMenuItem_Click);
            this.balançaToolStripMenuItem.Name = "balançaToolStripMenuItem";
            this.balançaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.balançaToolStripMenuItem.Text = "Balança";
            this.balançaToolStripMenuItem.Click += new System.EventHandler(this.balançaToolStripMenuItem_Click);
            this.cadastroDeAdicionaisToolStripMenuItem.Name = "cadastroDeAdicionaisToolStripMenuItem";
            this.cadastroDeAdicionaisToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.cadastroDeAdicionaisToolStripMenuItem.Text = "Cadastro de Adicionais";
            this.cadastroDeAdicionaisToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeAdicionaisToolStripMenuItem_Click);
            this.cadastroDeProdutosAdicionaisToolStripMenuItem.Name = "cadastroDeProdutosAdicionaisToolStripMenuItem";
            this.cadastroDeProdutosAdicionaisToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.cadastroDeProdutosAdicionaisToolStripMenuItem.Text = "Cadastro de Produtos/Adicionais";
            this.cadastroDeProdutosAdicionaisToolStripMenuItem.Click += new System.EventHandler(this.cadastroDeProdutosAdicionaisToolStripMenuItem_Click);
            this.gradeVestuáriaToolStripMenuItem.Name = "gradeVestuáriaToolStripMenuItem";
            this.gradeVestuáriaToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.gradeVestuáriaToolStripMenuItem.Text = "Grade Vestuária";
            this.gradeVestuáriaToolStripMenuItem.Click += new System.EventHandler(this.gradeVestuáriaToolStripMenuItem_Click);
            this.alteraCadastroToolStripMenuItem.Name = "alteraCadastroToolStripMenuItem";
            this.alteraCadastroToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.alteraCadastroToolStripMenuItem.Text = "Altera Cadastro";
            this.alteraCadastroToolStripMenuItem.Click += new System.EventHandler(this.alteraCadastroToolStripMenuItem_Click);
            this.alteraCodigoToolStripMenuItem.Name = "alteraCodigoToolStripMenuItem";
            this.alteraCodigoToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.alteraCodigoToolStripMenuItem.Text = "Altera Código ";
            this.alteraCodigoToolStripMenuItem.Click += new System.EventHandler(this.alteraCodigoToolStripMenuItem_Click);
            this.alteraPreçoDeVendaPorGrupoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alteraPreçosToolStripMenuItem,
            this.aumentoDePreçoToolStripMenuItem});
            this.alteraPreçoDeVendaPorGrupoToolStripMenuItem.Name = "alteraPreçoDeVendaPorGrupoToolStripMenuItem";
            this.alteraPreçoDeVendaPorGrupoToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.alteraPreçoDeVendaPorGrupoToolStripMenuItem.Text = "Altera Preço";
            this.alteraPreçosToolStripMenuItem.Name = "alteraPreçosToolStripMenuItem";
            this.alteraPreçosToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.alteraPreçosToolStripMenuItem.Text = "Altera Preços";
            this.alteraPreçosToolStripMenuItem.Click += new System.EventHandler(this.alteraPreçosToolStripMenuItem_Click);
            this.aumentoDePreçoToolStripMenuItem.Name = "aumentoDePreçoToolStripMenuItem";
            this.aumentoDePreçoToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.aumentoDePreçoToolStripMenuItem.Text = "Aumento de Preço";
            this.aumentoDePreçoToolStripMenuItem.Click += new System.EventHandler(this.aumentoDePreçoToolStripMenuItem_Click);
            this.geraEtiquetaCódigoDeBarrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.porProdutoToolStripMenuItem,
            this.porNotaToolStripMenuItem,
            this.qRCodeToolStripMenuItem});
            this.geraEtiquetaCódigoDeBarrasToolStripMenuItem.Name = "geraEtiquetaCódigoDeBarrasToolStripMenuItem";
            this.geraEtiquetaCódigoDeBarrasToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.geraEtiquetaCódigoDeBarrasToolStripMenuItem.Text = "Imprime Etiqueta";
            this.porProdutoToolStripMenuItem.Name = "porProdutoToolStripMenuItem";
            this.porProdutoToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.porProdutoToolStripMenuItem.Text = "Por Produto";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
