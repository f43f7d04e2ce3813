/*
 * Opens the main menu's windows, one click handler per menu item. Each handler with a body builds
 * a new window and passes it the form's shared con field, and many also pass objDalbetor. No
 * handler keeps a reference to the window or reads a result back, so every click makes a fresh
 * instance. Most windows open with ShowDialog, which blocks the handler and the rest of the
 * application until the window closes. A smaller set use Show, so they stay open beside the menu
 * and repeated clicks stack copies. The only branch reads objEmpresa.emp_emissor to choose how
 * outbound invoice entry is shown.
 */
using BRISATEC.CADASTROS;
using BRISATEC.CONSULTAS.COMPRAS;
using BRISATEC.CONSULTAS.ESTOQUE;
using BRISATEC.CONSULTAS.ORCAMENTO;
using BRISATEC.CONSULTAS.VENDAS;
using BRISATEC.CONTABILIDADE;
using BRISATEC.FATURAMENTO;
using BRISATEC.FINANCEIRO;
using BRISATEC.FINANCEIRO.CAIXA;
using BRISATEC.FINANCEIRO.CONTAS_A_PAGAR;
using BRISATEC.FINANCEIRO.CONTAS_A_RECEBER;
using BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO;
using BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO;
using BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO;
using BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR;
using BRISATEC.INDUSTRIA;
using BRISATEC.LOGISTICA;
using BRISATEC.OUTROS;
using BRISATEC.PESQUISAS;
using BRISATEC.PESQUISAS.PEDIDO;
using BRISATEC.SERVICOS;
using BRISATEC.SERVICOS.INTEGRACAO_FISCAL;
using CLASSE;
using NEGOCIO;
using Newtonsoft.Json;
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BRISATEC.CONSULTAS.CONTAS_A_RECEBER;
using BRISATEC.CONSULTAS.CONTAS_A_PAGAR;
using BRISATEC.CONSULTAS.OS_EQUIPAMENTO;
using RestSharp;
using Newtonsoft.Json.Linq;
using BANCO;
using BRISATEC.CONSULTAS;
using BRISATEC.SINCRONIZACOES;
using System.Net.NetworkInformation;
using System.Net.Mime;

namespace BRISATEC
{
    public partial class Frm_Menu : Form
    {
        private void porCódigoDeBarrasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This constructor takes its arguments as (objDalbetor, con), as Cad_MovCaixa below
            // does, while most handlers here pass (con, objDalbetor), so each line must follow its
            // own constructor's order when copied.
            FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO.Frm_RecebeCodigoBarras objRecebe = new FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO.Frm_RecebeCodigoBarras(objDalbetor, con);
            // ShowDialog returns only after the barcode window closes, so no other menu item of
            // this form can be used until then.
            objRecebe.ShowDialog();
        }

        private void planoDeContasToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only objDalbetor.u_email is passed, not the whole object, so the window gets that
            // one value as it stands at this click. If objDalbetor is null, reading u_email throws
            // NullReferenceException before any window is built.
            CONTABILIDADE.Cad_PlanoContas objPlanoContas = new CONTABILIDADE.Cad_PlanoContas(con, objDalbetor.u_email);
            objPlanoContas.ShowDialog();
        }

        private void históricoPadrãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CADASTROS.Cad_Historico objHist = new Cad_Historico(con);
            // Show returns at once and the history window stays modeless, so each click adds
            // another open copy using the same con.
            objHist.Show();
        }

        private void movimentoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CONTABILIDADE.Cad_MovCaixa objMovCaixa = new CONTABILIDADE.Cad_MovCaixa(objDalbetor, con);
            objMovCaixa.ShowDialog();
        }

        private void impressãoLivroCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Frm_LivroCaixa takes (con, objDalbetor), the reverse of Cad_MovCaixa just above,
            // although both come from CONTABILIDADE.
            CONTABILIDADE.Frm_LivroCaixa objLctox = new CONTABILIDADE.Frm_LivroCaixa(con, objDalbetor);
            objLctox.ShowDialog();
        }

        private void PréNotaMenuItem1_Click(object sender, EventArgs e)
        {
            // The same emite_NFeSaida class also serves the digitação item below. Here it gets
            // "PV" where that item passes "VS", with 2 and objDalbetor the same in both. This path
            // is always modeless, whatever objEmpresa.emp_emissor holds.
            emite_NFeSaida objNFeItens = new emite_NFeSaida(con, "PV", 2, objDalbetor);
            objNFeItens.Show();
        }

        private void digitaçãoToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The window is built once, before the issuer check, so both branches show the same
            // "VS" instance and differ only in whether the call blocks.
            emite_NFeSaida objNFeItens = new emite_NFeSaida(con, "VS", 2, objDalbetor);
            
            // Only the "GALVIDEX" issuer gets this screen as a modal dialog, so the menu stays
            // blocked until the invoice is closed. Every other issuer gets a modeless window, so
            // more than one can be open at once. The comparison is exact and case-sensitive, so
            // any other spelling falls through to the modeless path.
            if (objEmpresa.emp_emissor == "GALVIDEX")
            {
                objNFeItens.ShowDialog();
            }
            else
            {
                objNFeItens.Show();
            }
        }

        private void buscaOSAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only con is passed; unlike the production-order screens that follow, this import
            // window gets no objDalbetor.
            BRISATEC.SINCRONIZACOES.Frm_ImportaOservicoUmov objUmov = new Frm_ImportaOservicoUmov(con);
            objUmov.ShowDialog();
        }

        private void manutençãoToolStripMenuItem13_Click(object sender, EventArgs e)
        {
            // The production-order window and its search (next handler) both take (con,
            // objDalbetor) and open modally, so only one of them can be in use at a time.
            BRISATEC.INDUSTRIA.Cad_OrdemProducao objOrdem= new Cad_OrdemProducao(con, objDalbetor);
            objOrdem.ShowDialog();
        }

        private void pesquisasToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            BRISATEC.INDUSTRIA.Frm_PesquisasOP objPesquisaOP = new Frm_PesquisasOP(con, objDalbetor);
            objPesquisaOP.ShowDialog();
        }

        private void contabilistaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Contador objContador = new Cad_Contador(con);
            objContador.ShowDialog();
        }

        private void gerarEFDToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void gerarSPEDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Frm_Sped receives only con and opens modally; nothing about the user from
            // objDalbetor goes with it.
            Frm_Sped objSped = new Frm_Sped(con);
            objSped.ShowDialog();
        }

        private void reimprimeReciboToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reprint window takes (con, objDalbetor) and blocks the menu until it closes.
            FINANCEIRO.CONTAS_A_RECEBER.Frm_ReimprimeRecibo objCancela = new FINANCEIRO.CONTAS_A_RECEBER.Frm_ReimprimeRecibo(con, objDalbetor);
            objCancela.ShowDialog();
        }

        private void geraLançamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_GeraLcto objLcto = new Cad_GeraLcto(con);
            objLcto.ShowDialog();
        }

        private void ajusteInventárioToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cad_AjustesInvetario objInv = new Cad_AjustesInvetario(con);
            objInv.ShowDialog();
        }

        private void importaExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CONTABILIDADE.Frm_ImportaRazao objRazao = new Frm_ImportaRazao(con, objDalbetor);
            objRazao.ShowDialog();
        }

        private void demonstrativoDeLucroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_DemoLucro objDemo = new Cons_DemoLucro(con);
            objDemo.ShowDialog();
        }

        private void filiaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Filial objFil = new Cad_Filial(con);
            objFil.ShowDialog();
        }

        private void produtoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The forecasts by product and by period are two separate classes, though both take
            // (con, objDalbetor) and open modally.
            BRISATEC.INDUSTRIA.Frm_PrevisaoFabricacao objPrev = new Frm_PrevisaoFabricacao(con, objDalbetor);
            objPrev.ShowDialog();
        }

        private void períodoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_PrevisaoFabricacaoPeriodo objPrev = new Frm_PrevisaoFabricacaoPeriodo(con, objDalbetor);
            objPrev.ShowDialog();
        }

        private void vendasToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            // The sales-by-seller window gets objDalbetor, while the by-client query in the next
            // handler receives only con.
            BRISATEC.CONSULTAS.VENDAS.Cons_VendasVendedorProduto objVendasVendedor = new BRISATEC.CONSULTAS.VENDAS.Cons_VendasVendedorProduto(con, objDalbetor);
            objVendasVendedor.ShowDialog();
        }

        private void clienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.VENDAS.Cons_VendasClientes objVendasCliente = new BRISATEC.CONSULTAS.VENDAS.Cons_VendasClientes(con);
            objVendasCliente.ShowDialog();
        }

        private void fornecedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_CompraFornecedores objFornecedores = new Cons_CompraFornecedores(con);
            objFornecedores.ShowDialog();
        }

        private void tabelaDePreçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.Cons_TabelaPreco objTabPreco = new Cons_TabelaPreco(con);
            objTabPreco.ShowDialog();
        }

        private void cadastraProjetosToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void cadastraProjetosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The doubled parentheses around con only group it, so the constructor receives con
            // itself.
            BRISATEC.CADASTROS.Cad_Revistas objRevistas = new Cad_Revistas((con));
            objRevistas.ShowDialog();
        }

        private void cadastraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.LOGISTICA.Frm_GestaoAssinaturas objGestaoAssinaturas = new Frm_GestaoAssinaturas((con));
            objGestaoAssinaturas.ShowDialog();
        }

        private void paisToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The country, state and group screens open modeless, so each click leaves another
            // copy open next to the menu, and any of them is disabled while a ShowDialog window
            // elsewhere is open.
            BRISATEC.CADASTROS.Cad_Pais objPais = new Cad_Pais(con);
            objPais.Show();
        }

        private void unidadeDeFederaçãoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_UnidadeFederacao objUf = new Cad_UnidadeFederacao(con);
            objUf.Show();
        }

        private void gruposSubGruposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_Grupos objGrupos = new Cad_Grupos(con);
            objGrupos.Show();
        }

        private void romaneioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.LOGISTICA.Frm_RomaneioAssinatura objRomaneio = new Frm_RomaneioAssinatura((con));
            objRomaneio.ShowDialog();
        }

        private void recebíveisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Frm_Recebiveis takes (con, objDalbetor) and blocks the menu until it closes.
            BRISATEC.CONTABILIDADE.Frm_Recebiveis objReceber= new Frm_Recebiveis(con, objDalbetor);
            objReceber.ShowDialog();
        }

        private void estoqueMínimoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_EstoqueMinimo objMinimo = new Cons_EstoqueMinimo(con);
            objMinimo.ShowDialog();
        }

        private void condiçãoDeVendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.VENDAS.Cons_VendasCondicao objEntradaCondicao = new BRISATEC.CONSULTAS.VENDAS.Cons_VendasCondicao(con);
            objEntradaCondicao.ShowDialog();
        }

        private void digitaçãoToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Inbound invoice entry is modeless, unlike outbound entry for the "GALVIDEX" issuer,
            // so several entries can be typed at once.
            BRISATEC.FATURAMENTO.Cad_NFeEntrada objNFeEntrada = new Cad_NFeEntrada(con, objDalbetor);
            objNFeEntrada.Show();
        }

        private void pagamentoExtraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_PgtoExtra objpagto = new Frm_PgtoExtra(con);
            objpagto.ShowDialog();
        }

        private void porTítuloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_CobrancaDireta objFrm = new Frm_CobrancaDireta(con);
            objFrm.ShowDialog();
        }

        private void porClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_CobrancaDiretaCliente objCli = new Frm_CobrancaDiretaCliente(con);
            objCli.ShowDialog();
        }

        private void verificaMúltiplasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_AcertaMultiplas objMultiplas = new Frm_AcertaMultiplas(con);
            objMultiplas.ShowDialog();
        }

        private void giroProdutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_GiroProd objGiro = new Cons_GiroProd(con, objDalbetor);
            objGiro.ShowDialog();
        }

        private void conferênciaExtratoSEFAZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ExtratoSefaz objExtrato = new Frm_ExtratoSefaz(con);
            objExtrato.ShowDialog();
        }

        private void cobrançaMensalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_CobrancaMensal objMensal = new Frm_CobrancaMensal(con, objDalbetor);
            objMensal.ShowDialog();
        }

        private void importarMovimentoBancoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ImpMovBanco objMovBanco = new Frm_ImpMovBanco(con, objDalbetor);
            objMovBanco.ShowDialog();
        }

        private void fluxoDeCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_FluxoCaixa objFluxo = new Cons_FluxoCaixa(con);
            objFluxo.ShowDialog();
        }

        private void cadastroDeStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cad_Status serves two menu items: this one passes "PEDIDO" and the next passes "OS".
            // That literal is the only difference between the two windows built here.
            Cad_Status objStatus = new Cad_Status(con, "PEDIDO");
            objStatus.ShowDialog();
        }

        private void cadastroDeStatusToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cad_Status objStatus = new Cad_Status(con, "OS");
            objStatus.ShowDialog();
        }

        private void reimprimeCartaCorrecao_Click(object sender, EventArgs e)
        {
            Frm_ReimprimeCCe objCCe = new Frm_ReimprimeCCe(con);
            objCCe.ShowDialog();
        }

        private void transportadoraStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ManTranspPedido objTransp = new Frm_ManTranspPedido(con, objDalbetor);
            // This maintenance window is modeless and gets objDalbetor, so several can be open at
            // once, each holding its own reference to the same objDalbetor.
            objTransp.Show();
        }

        private void faturamentoPorClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Con_VendasCliente is a different class from Cons_VendasClientes opened by the
            // cliente item, despite the near-identical name, and both take only con.
            Con_VendasCliente objCli = new Con_VendasCliente(con);
            objCli.ShowDialog();
        }

        private void enviaProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_RegrasFiscais objRegraFiscal = new Frm_RegrasFiscais(con);
            objRegraFiscal.ShowDialog();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Frm_Alterados objAlterados = new Frm_Alterados(con);
            objAlterados.ShowDialog();
        }

        private void junçãoDePedidosPImpressãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The fixed "IMPRIMIR" argument is the same on every click, so this item always opens
            // Frm_JuntaPedido in that one mode.
            Frm_JuntaPedido objJunta = new Frm_JuntaPedido(con, "IMPRIMIR", objDalbetor);
            objJunta.ShowDialog();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Frm_HistoricoAcesso objHist = new Frm_HistoricoAcesso(con);
            objHist.ShowDialog();
        }

        private void movimentoDeTítulosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The payable and receivable title-movement queries (this and the next handler) are
            // both modeless and take (con, objDalbetor), so one of each, or several, can be open
            // together.
            Cons_MovDuppag objMovPag = new Cons_MovDuppag(con, objDalbetor);
            objMovPag.Show();
        }

        private void movimentoDeTítulosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cons_MovDuprec objMovRec = new Cons_MovDuprec(con, objDalbetor);
            objMovRec.Show();
        }

        private void junçãoDeTítulosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_JuntarTitulo objFrm = new Frm_JuntarTitulo(con, objDalbetor);
            objFrm.ShowDialog();
        }

        private void demonstrativoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Demores objFrm = new Frm_Demores(con);
            objFrm.ShowDialog();
        }

        private void agruparPedidosMenuItem3_Click(object sender, EventArgs e)
        {
            // Order grouping for invoices is modal, unlike the single outbound entry screens, so
            // the menu waits until grouping finishes.
            emite_NFeAgrupaPedido objFrm = new emite_NFeAgrupaPedido(con, objDalbetor);
            objFrm.ShowDialog();
        }

        private void reimprimeNotaPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ReimprimeNfePedido objnf = new Frm_ReimprimeNfePedido(con);
            objnf.ShowDialog();
        }

        private void identificaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_PartIdentificacao objPartIdenf = new Frm_PartIdentificacao(con);
            objPartIdenf.ShowDialog();
        }

        private void pesquisaToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Frm_PesqOCompra objOC = new Frm_PesqOCompra(con, objDalbetor);
            objOC.ShowDialog();
        }

        private void cupomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Cupom objCupom = new Cad_Cupom(con);
            objCupom.ShowDialog();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Frm_PesqRetTribFiscais objPesq = new Frm_PesqRetTribFiscais(con);
            objPesq.ShowDialog();
        }

        private void estornarRecebimentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reversing a receipt passes objDalbetor, while reversing a payment in the next
            // handler passes only con, so the two windows get different context.
            Frm_EstornaRecebimento objRec = new Frm_EstornaRecebimento(con, objDalbetor);
            objRec.ShowDialog();
        }

        private void estornarPagamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_EstornaPagamento objTit = new Frm_EstornaPagamento(con);
            objTit.ShowDialog();
        }

        private void solicitaçãoDeCompraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_SolicitacaoCompraNovo objSol = new Cad_SolicitacaoCompraNovo(con, objDalbetor);
            objSol.ShowDialog();
        }

        private void depósitoPorPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_DepositoPedido objDep = new Frm_DepositoPedido(con, objDalbetor);
            objDep.ShowDialog();
        }

        private void exclusãoDePedidosNãoFaturadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ExclusaoPedidosNaoFaturados objExclui = new Frm_ExclusaoPedidosNaoFaturados(con, objDalbetor);
            objExclui.ShowDialog();
        }

        private void exclusãoToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Frm_ExcluiTituloPagar objExclui = new Frm_ExcluiTituloPagar(con, objDalbetor);
            objExclui.ShowDialog();
        }

        private void consultaToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Cons_OSEquipSimpl objOS = new Cons_OSEquipSimpl(con);
            objOS.ShowDialog();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // The literal 0 is fixed, so every window opened from this item starts from the same
            // value; what it selects is decided inside Frm_ManifestacaoDest.
            Frm_ManifestacaoDest objDF = new Frm_ManifestacaoDest(con, 0);
            objDF.ShowDialog();
        }

        private void controleSaldoCredorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_LctoSaldoCredor objSaldo = new Frm_LctoSaldoCredor(con, objDalbetor);
            objSaldo.ShowDialog();
        }

        private void pesquisaClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The empty string and 0 are fixed arguments, and Show leaves the window modeless, so
            // nothing chosen in it flows back into this menu.
            Pesq_FichaCredorCliente objProspecto = new Pesq_FichaCredorCliente(con, "", 0);
            objProspecto.Show();
        }

        private void apropriarSaldoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ApropriarSaldo objPesq = new Frm_ApropriarSaldo(con, objDalbetor);
            objPesq.ShowDialog();
        }

        private void bannersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Banner objBanner = new Cad_Banner(con);
            objBanner.ShowDialog();
        }

        private void parceiroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Parceiro objParceiro = new Cad_Parceiro(con);
            objParceiro.ShowDialog();
        }

        private void verificarCompensaçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_RecebPagSeg objRec = new Frm_RecebPagSeg(con);
            objRec.ShowDialog();
        }

        private void transferênciaEntreProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_DigTransferencia objTransf = new Cad_DigTransferencia(con, objDalbetor);
            // The transfer entry screen is modeless and takes (con, objDalbetor), so several
            // transfers can be typed in parallel windows.
            objTransf.Show();
        }

        private void raçasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Racas objRacas = new Cad_Racas(con);
            objRacas.Show();
        }

        private void petsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cad_Animais objPets = new Cad_Animais(con);
            objPets.ShowDialog();
        }

        private void alteraPreçoDeVendaPorGrupoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_AlteraPrecoGrupo objPreco = new Frm_AlteraPrecoGrupo(con, objDalbetor);
            // Price changes by group open modeless, so more than one can be open at a time, each
            // working through con on its own.
            objPreco.Show();
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            Frm_HistoricoPedido objHist = new Frm_HistoricoPedido(con);
            objHist.ShowDialog();
        }

        private void cadastrarUsuárioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // User registration takes (con, objDalbetor) and is modal, while licence management in
            // the next handler takes only con and is modeless.
            BRISATEC.CADASTROS.Cad_Usuarios objUsu = new Cad_Usuarios(con, objDalbetor);
            objUsu.ShowDialog();
        }

        private void gerenciarLicençasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_GerenciarUsuarios objFrm = new Frm_GerenciarUsuarios(con);
            objFrm.Show();
        }

        private void verificaAlteraçãoDeCadastroFilialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ImportaProdFilial objProd = new Frm_ImportaProdFilial(con);
            objProd.ShowDialog();
        }

        private void cadastroDeMarcasToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Cad_ComlMarca objMarca = new Cad_ComlMarca(con);
            objMarca.ShowDialog();
        }

        private void cadastroDeAplicaçãoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cad_Aplicacao objApl = new Cad_Aplicacao(con);
            objApl.ShowDialog();
        }

        private void cadastroDeFamíliaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cad_Familia objFam = new Cad_Familia(con);
            objFam.ShowDialog();
        }

        private void cadastroDeModelosToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Cad_ComlModelo objMod = new Cad_ComlModelo(con);
            objMod.ShowDialog();
        }

        private void cadastroItemDeServiçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The class name Cad_ItemServiço contains a non-ASCII letter, so any rename or search
            // must match it exactly.
            Cad_ItemServiço objItem = new Cad_ItemServiço(con);
            objItem.ShowDialog();
        }

        private void digitarLocalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_DigLocacao objLoc = new Cad_DigLocacao(con);
            objLoc.ShowDialog();
        }

        private void cadastroDeTamanhosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Tamanho objTam = new Cad_Tamanho(con);
            objTam.ShowDialog();
        }

        private void cadastroDeCoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Cor objCor = new Cad_Cor(con);
            objCor.ShowDialog();
        }

        private void balanceteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Cons_BalanceteAux serves two items: this one passes "RECEBER" and the last handler
            // in the file passes "PAGAR". The literal is the only difference between them.
            Cons_BalanceteAux objFrm = new Cons_BalanceteAux(con, "RECEBER");
            objFrm.ShowDialog();
        }

        private void razãoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Frm_RazaoAux gets the same "RECEBER" literal as the trial balance above, so both
            // windows for this item share that setting.
            Frm_RazaoAux objFrm = new Frm_RazaoAux(con, "RECEBER");
            objFrm.ShowDialog();
        }

        private void balançaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The export window takes only con and opens modally.
            Frm_ExportaBalanca objFrm = new Frm_ExportaBalanca(con);
            objFrm.ShowDialog();
        }

        private void balanceteToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            // Same class as the "RECEBER" trial balance, opened with "PAGAR" instead; the two
            // differ only in that literal.
            Cons_BalanceteAux objFrm = new Cons_BalanceteAux(con, "PAGAR");
            objFrm.ShowDialog();
        }
    }
}
