/*
 * Menu click handlers of Frm_Menu, each opening one screen and otherwise doing nothing with sender
 * or e. There are two routes. Some handlers pass a string key to chamaFormulario, and the screen
 * chosen for that key is decided there. The others construct the screen directly from the shared
 * fields con and, for some, objDalbetor, sometimes with a literal that picks a mode, then call
 * ShowDialog or, for three screens, Show. Both fields are read at click time, so they must be set
 * before the menu is used. No handler catches exceptions, so a failure in a constructor or in the
 * opened screen goes up through the WinForms event dispatch.
 */
using System;
using System.Windows.Forms;

namespace BRISATEC
{
    /// <summary>
    /// The menu items that the designer wires to a handler no other part of Frm_Menu holds. Each
    /// opens the screen of its item the way the other parts do: a screen that chamaFormulario
    /// already opens by key goes through it, any other is built with the connection and, where it
    /// takes one, the logged-in user, and shown modally.
    /// </summary>
    public partial class Frm_Menu : Form
    {
        /// <summary>
        /// Opens the MANUTENCAO company screen. It differs from empresaToolStripMenuItem1_Click
        /// further down, which opens the CONTABILIDADE screen Cad_EmpresaCtb, so the two menu items
        /// named for a company reach different forms. ShowDialog blocks this handler until the
        /// screen closes, so the menu cannot open a second screen meanwhile.
        /// </summary>
        private void empresaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.MANUTENCAO.Cad_Empresa frm = new BRISATEC.MANUTENCAO.Cad_Empresa(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Routed through chamaFormulario by key instead of a constructor. The literal must match a
        /// key that chamaFormulario handles, character for character, so renaming the product
        /// screen means changing that key handling rather than this line.
        /// </summary>
        private void manutençãoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_Produtos");
        }

        private void unidadeDeMedidaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_Unidade frm = new BRISATEC.CADASTROS.Cad_Unidade(con);
            frm.ShowDialog();
        }

        private void cadastraTiposProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_TipoProduto frm = new BRISATEC.CADASTROS.Cad_TipoProduto(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Unlike most handlers here, this one uses Show, which is not modal. The call returns at
        /// once and the menu stays usable. Each click builds another independent Cad_ProdAltera
        /// window, and no reference to it is kept here.
        /// </summary>
        private void alteraCadastroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_ProdAltera frm = new BRISATEC.CADASTROS.Cad_ProdAltera(con);
            frm.Show();
        }

        private void alteraCodigoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_AlteraCodigo frm = new BRISATEC.OUTROS.Frm_AlteraCodigo(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Movement entry and lot entry both go by key. Any extra setup for these screens therefore
        /// lives in chamaFormulario and not in these handlers.
        /// </summary>
        private void digitaçãoDeMovimentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_DigMovimento");
        }

        private void digitaçãoDeLoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_Lote");
        }

        private void manutençãoToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_Participantes");
        }

        /// <summary>
        /// The biometrics screen is reached only by key, like the participants screen just above
        /// it. Screens opened by key receive whatever arguments chamaFormulario chooses, not con
        /// directly from here.
        /// </summary>
        private void biometriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_VerificaBiometria");
        }

        private void tiposDeParticipantesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_TipoParticipante frm = new BRISATEC.CADASTROS.Cad_TipoParticipante(con);
            frm.ShowDialog();
        }

        private void cadastraRegiõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_Regiao frm = new BRISATEC.CADASTROS.Cad_Regiao(con);
            frm.ShowDialog();
        }

        private void cadastraHistoricosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_HistParticip frm = new BRISATEC.CADASTROS.Cad_HistParticip(con);
            frm.ShowDialog();
        }

        private void bancosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.BANCOS.Cad_Bancos frm = new BRISATEC.BANCOS.Cad_Bancos(con);
            frm.ShowDialog();
        }

        private void rotasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.LOGISTICA.Frm_CidadeBairro frm = new BRISATEC.LOGISTICA.Frm_CidadeBairro(con);
            frm.ShowDialog();
        }

        private void vendedoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.VENDAS.Cad_Vendedores frm = new BRISATEC.VENDAS.Cad_Vendedores(con);
            frm.ShowDialog();
        }

        private void condiçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FISCAIS.Cad_Condicoes frm = new BRISATEC.FISCAIS.Cad_Condicoes(con);
            frm.ShowDialog();
        }

        private void tributaçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FISCAIS.Cad_Tributacao frm = new BRISATEC.FISCAIS.Cad_Tributacao(con);
            frm.ShowDialog();
        }

        private void parametrosDoICMsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FISCAIS.Cad_ParametrosIcms frm = new BRISATEC.FISCAIS.Cad_ParametrosIcms(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Cad_NCM takes objDalbetor as a second argument, unlike the other registration screens
        /// around it, which take only con. The reference is passed as it is at click time, and
        /// nothing here checks that it has been set.
        /// </summary>
        private void nCMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_NCM frm = new BRISATEC.CADASTROS.Cad_NCM(con, objDalbetor);
            frm.ShowDialog();
        }

        private void historicosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FISCAIS.Cad_HistoricoFiscal frm = new BRISATEC.FISCAIS.Cad_HistoricoFiscal(con);
            frm.ShowDialog();
        }

        private void cFOPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_CFOP frm = new BRISATEC.CADASTROS.Cad_CFOP(con);
            frm.ShowDialog();
        }

        private void formasDePagamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_FormPgto frm = new BRISATEC.CADASTROS.Cad_FormPgto(con);
            frm.ShowDialog();
        }

        private void manutençãoToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_Arma frm = new BRISATEC.CADASTROS.Cad_Arma(con);
            frm.ShowDialog();
        }

        private void treinamentoCompetiçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_TreinamentoArma frm = new BRISATEC.CADASTROS.Cad_TreinamentoArma(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Frm_RelatoriosArma is shared by eight menu items, and only the second argument differs.
        /// That literal selects the report, and each must match what the form compares against.
        /// This item passes "ARMAS".
        /// </summary>
        private void relatórioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_RelatoriosArma frm = new BRISATEC.OUTROS.Frm_RelatoriosArma(con, "ARMAS");
            frm.ShowDialog();
        }

        /// <summary>
        /// The handler name and its literal do not line up one to one. This item passes
        /// "MAPAMUNICAO", the next passes "MAPAARMAS", and controleDeVenda below passes "MUNICAO".
        /// When changing a report, trace it by the literal and not by the method name.
        /// </summary>
        private void mapaVendaArmaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_RelatoriosArma frm = new BRISATEC.OUTROS.Frm_RelatoriosArma(con, "MAPAMUNICAO");
            frm.ShowDialog();
        }

        private void mapaMensalArmaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_RelatoriosArma frm = new BRISATEC.OUTROS.Frm_RelatoriosArma(con, "MAPAARMAS");
            frm.ShowDialog();
        }

        /// <summary>
        /// Passes "DEMONSTRATIVO". A new weapons report would follow the same pattern: another
        /// literal handled inside Frm_RelatoriosArma and another handler like these.
        /// </summary>
        private void mapaDemonstrativoMensamDeArmasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_RelatoriosArma frm = new BRISATEC.OUTROS.Frm_RelatoriosArma(con, "DEMONSTRATIVO");
            frm.ShowDialog();
        }

        private void controleDeEstoqueDeArmasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_RelatoriosArma frm = new BRISATEC.OUTROS.Frm_RelatoriosArma(con, "ESTOQUE");
            frm.ShowDialog();
        }

        private void controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_RelatoriosArma frm = new BRISATEC.OUTROS.Frm_RelatoriosArma(con, "CARTUCHOS");
            frm.ShowDialog();
        }

        /// <summary>
        /// "MUNICAO" here differs from "MAPAMUNICAO" above and from "CARTUCHOS" just before. These
        /// are three separate selectors even though all three items concern ammunition.
        /// </summary>
        private void controleDeVendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_RelatoriosArma frm = new BRISATEC.OUTROS.Frm_RelatoriosArma(con, "MUNICAO");
            frm.ShowDialog();
        }

        private void habitualidadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_RelatoriosArma frm = new BRISATEC.OUTROS.Frm_RelatoriosArma(con, "HABITUALIDADE");
            frm.ShowDialog();
        }

        /// <summary>
        /// The last Frm_RelatoriosArma variant, passing "ASSOCIADOS". Like the others, it builds a
        /// fresh form on every click, so no report state carries over between openings.
        /// </summary>
        private void associadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_RelatoriosArma frm = new BRISATEC.OUTROS.Frm_RelatoriosArma(con, "ASSOCIADOS");
            frm.ShowDialog();
        }

        /// <summary>
        /// Quote maintenance goes by key, while the quote search just below is constructed directly
        /// with con and objDalbetor. A change to how quotes open must therefore be made in two
        /// different places.
        /// </summary>
        private void manutençãoToolStripMenuItem11_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_Orcamento");
        }

        private void pesquisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.ORCAMENTO.Frm_PesqOrcamento frm = new BRISATEC.CONSULTAS.ORCAMENTO.Frm_PesqOrcamento(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// Purchase orders and parts requests both take objDalbetor, so both depend on it being set
        /// before the Compras items can be used.
        /// </summary>
        private void manutençãoToolStripMenuItem12_Click(object sender, EventArgs e)
        {
            BRISATEC.COMPRAS.Cad_OrdemCompra frm = new BRISATEC.COMPRAS.Cad_OrdemCompra(con, objDalbetor);
            frm.ShowDialog();
        }

        private void solicitaçãoDePeçasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.COMPRAS.Cad_SolicitacaoPecas frm = new BRISATEC.COMPRAS.Cad_SolicitacaoPecas(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// Order maintenance, order deletion and the three order searches by code, participant and
        /// date all go through chamaFormulario. Only the joining, billed, per-product and
        /// per-seller screens are built here.
        /// </summary>
        private void manutençãoToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_Pedido");
        }

        private void junçãoDePedidosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Frm_JuntaPedido takes a mode literal between con and objDalbetor, in the same
            // argument order as Consulta_NotaFiscal. "JUNTAR" is the only mode passed to it from
            // this menu.
            BRISATEC.OUTROS.Frm_JuntaPedido frm = new BRISATEC.OUTROS.Frm_JuntaPedido(con, "JUNTAR", objDalbetor);
            frm.ShowDialog();
        }

        private void exclusãoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_ExclusaoPedidos");
        }

        private void porPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_PesqPedidoCod");
        }

        private void porClienteVendedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_PesqPedidoParticip");
        }

        private void porDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_PesqPedidoData");
        }

        private void faturadosNãoFaturadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoFaturado frm = new BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoFaturado(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the same Frm_Comissoes with the same argument as comissõesToolStripMenuItem_Click
        /// further down. Two menu items lead to one screen, so a change to how commissions open
        /// should be made in both handlers.
        /// </summary>
        private void comissToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.CONTAS_A_RECEBER.Frm_Comissoes frm = new BRISATEC.CONSULTAS.CONTAS_A_RECEBER.Frm_Comissoes(con);
            frm.ShowDialog();
        }

        private void vendasPorProdutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoProduto frm = new BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoProduto(con, objDalbetor);
            frm.ShowDialog();
        }

        private void porVendedorClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoVendedor frm = new BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoVendedor(con, objDalbetor);
            frm.ShowDialog();
        }

        private void importaPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_ImportaPedido frm = new BRISATEC.OUTROS.Frm_ImportaPedido(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// The key carries a suffix in parentheses. "Cad_ImportaNFe(1)" here and
        /// "Cad_ImportaNFe(2)" in the second import item are distinct whole strings, so
        /// chamaFormulario must treat the full text, parentheses included, as the key.
        /// </summary>
        private void importaXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_ImportaNFe(1)");
        }

        /// <summary>
        /// Consulta_NotaFiscal is opened from four handlers with the two-letter literals "CE",
        /// "EE", "CS" and "ES". A fifth variant, "Consulta_NotaFiscal(CNS)", goes through
        /// chamaFormulario instead. The literal alone decides which behaviour the form takes.
        /// </summary>
        private void consultaNotaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.Consulta_NotaFiscal frm = new BRISATEC.CONSULTAS.Consulta_NotaFiscal(con, "CE", objDalbetor);
            frm.ShowDialog();
        }

        private void excluiNotaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.Consulta_NotaFiscal frm = new BRISATEC.CONSULTAS.Consulta_NotaFiscal(con, "EE", objDalbetor);
            frm.ShowDialog();
        }

        private void digitaçãoDeFreteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FATURAMENTO.Cad_DigFrete frm = new BRISATEC.FATURAMENTO.Cad_DigFrete(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// The outgoing NF-e screen is opened by key here, while devoluçãoEntrada below builds
        /// emite_NFeSaida directly. The same form class is therefore reached by two different
        /// routes with possibly different arguments.
        /// </summary>
        private void digitaçãoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            chamaFormulario("emite_NFeSaida");
        }

        private void nFCeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("emite_Nfce");
        }

        /// <summary>
        /// The only direct construction of emite_NFeSaida in this part. It passes "DV", the number
        /// 2 and objDalbetor, and uses Show, so the window is not modal and several can be open at
        /// once.
        /// </summary>
        private void devoluçãoEntradaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FATURAMENTO.emite_NFeSaida frm = new BRISATEC.FATURAMENTO.emite_NFeSaida(con, "DV", 2, objDalbetor);
            frm.Show();
        }

        private void pedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("emite_NFePedido");
        }

        private void consultaNotaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.Consulta_NotaFiscal frm = new BRISATEC.CONSULTAS.Consulta_NotaFiscal(con, "CS", objDalbetor);
            frm.ShowDialog();
        }

        private void excluiNotaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.Consulta_NotaFiscal frm = new BRISATEC.CONSULTAS.Consulta_NotaFiscal(con, "ES", objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// Cancellation reuses the Consulta_NotaFiscal name but goes through chamaFormulario with
        /// "(CNS)" in the key. The consult and delete items, by contrast, construct the form
        /// directly with their literals.
        /// </summary>
        private void cancelaNotaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Consulta_NotaFiscal(CNS)");
        }

        private void inutilizaNotaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_InutilizaNF frm = new BRISATEC.OUTROS.Frm_InutilizaNF(con);
            frm.ShowDialog();
        }

        private void reimprimeNotaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_ReimprimeNFe");
        }

        private void cartaDeCorreçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_CartaCorrecao");
        }

        private void manutençãoNFeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_ManutencaoNFe frm = new BRISATEC.OUTROS.Frm_ManutencaoNFe(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// The second import key. It differs from importaXMLToolStripMenuItem_Click only by the
        /// digit in the parentheses, and both handlers must keep that digit intact.
        /// </summary>
        private void importaXMLToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_ImportaNFe(2)");
        }

        private void tipoDoMovimentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.Cad_TipoMovimento frm = new BRISATEC.FINANCEIRO.Cad_TipoMovimento(con);
            frm.ShowDialog();
        }

        private void situaçãoDoTítuloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.Cad_SituacaoTitulo frm = new BRISATEC.FINANCEIRO.Cad_SituacaoTitulo(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// The receivables screens for maintenance, entry and deletion all take con and
        /// objDalbetor, so they share the same precondition on objDalbetor being set.
        /// </summary>
        private void manutençãoToolStripMenuItem7_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.Frm_ManCtasReceber frm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.Frm_ManCtasReceber(con, objDalbetor);
            frm.ShowDialog();
        }

        private void cadastraTítulosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.Frm_DigCtasReceber frm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.Frm_DigCtasReceber(con, objDalbetor);
            frm.ShowDialog();
        }

        private void exclusãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.Frm_ExcluiTituloReceber frm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.Frm_ExcluiTituloReceber(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// Customer payment receipt goes by key, while total receipt just below is constructed
        /// directly in the RECEBIMENTO namespace.
        /// </summary>
        private void recebimentoClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_RecebeCliente");
        }

        private void totalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO.Frm_RecebeTotal frm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO.Frm_RecebeTotal(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// The debt-appropriation report takes only con, unlike its receivables neighbours, so it
        /// does not depend on objDalbetor.
        /// </summary>
        private void apropriaçãoDeDívidaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR.Frm_RelApropriacaoDivida frm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR.Frm_RelApropriacaoDivida(con);
            frm.ShowDialog();
        }

        private void encerraPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_EncerraPedido");
        }

        /// <summary>
        /// Bank remittance and return import both go by key. Due-date changes and the reprints in
        /// between are built here, and of those only Frm_BaixaAlteraVencimento takes objDalbetor.
        /// </summary>
        private void remessaBoletosEmitidosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_GeraRemessaBco");
        }

        private void baixaAlteraVencimentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.COBRANCA.Frm_BaixaAlteraVencimento frm = new BRISATEC.COBRANCA.Frm_BaixaAlteraVencimento(con, objDalbetor);
            frm.ShowDialog();
        }

        private void importaRetornoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_ImportaRetBanco");
        }

        private void reimprimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.COBRANCA.Frm_ReimprimeBoleto frm = new BRISATEC.COBRANCA.Frm_ReimprimeBoleto(con);
            frm.ShowDialog();
        }

        private void reimprimeCarnêToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.COBRANCA.Frm_ReimprimeCarne frm = new BRISATEC.COBRANCA.Frm_ReimprimeCarne(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// The _Click_1 suffix is part of the name the designer binds to the menu item. Renaming
        /// the method requires updating that designer wiring, or the item will no longer open
        /// anything.
        /// </summary>
        private void manutençãoToolStripMenuItem9_Click_1(object sender, EventArgs e)
        {
            chamaFormulario("Frm_ManCtasPagar");
        }

        /// <summary>
        /// Payments by supplier and payable-title entry both go by key. Payments to delivery people
        /// are constructed directly with objDalbetor.
        /// </summary>
        private void porFornecedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_PgtoFornecedor");
        }

        private void entregadoresToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO.Frm_PgtoEntregadores frm = new BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO.Frm_PgtoEntregadores(con, objDalbetor);
            frm.ShowDialog();
        }

        private void cadastraTítuloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_DigCtasPagar");
        }

        /// <summary>
        /// Post-dated cheques, cards, receipts and cash opening all take con and objDalbetor. The
        /// cash entry and exit screen goes by key instead.
        /// </summary>
        private void chequesPreDatadoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.Frm_ChequesPreDatado frm = new BRISATEC.FINANCEIRO.Frm_ChequesPreDatado(con, objDalbetor);
            frm.ShowDialog();
        }

        private void cartõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.Frm_Cartoes frm = new BRISATEC.FINANCEIRO.Frm_Cartoes(con, objDalbetor);
            frm.ShowDialog();
        }

        private void reciboToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.CAIXA.Frm_Recibo frm = new BRISATEC.FINANCEIRO.CAIXA.Frm_Recibo(con, objDalbetor);
            frm.ShowDialog();
        }

        private void aberturaDeCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.FINANCEIRO.FRENTE_DE_CAIXA.Frm_AberturaCaixa frm = new BRISATEC.FINANCEIRO.FRENTE_DE_CAIXA.Frm_AberturaCaixa(con, objDalbetor);
            frm.ShowDialog();
        }

        private void entradaSaídaDeValoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_EntSaiValores");
        }

        /// <summary>
        /// Visit maintenance takes objDalbetor, but the visit search takes only con, so the search
        /// still opens when objDalbetor is not set.
        /// </summary>
        private void manutençãoToolStripMenuItem10_Click(object sender, EventArgs e)
        {
            BRISATEC.COMERCIAL.VISITAS.Cad_Visitas frm = new BRISATEC.COMERCIAL.VISITAS.Cad_Visitas(con, objDalbetor);
            frm.ShowDialog();
        }

        private void visitasRealizadaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.COMERCIAL.VISITAS.PESQUISAS.Frm_PesquisaVisitas frm = new BRISATEC.COMERCIAL.VISITAS.PESQUISAS.Frm_PesquisaVisitas(con);
            frm.ShowDialog();
        }

        private void manutençãoDasViagensToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.COMERCIAL.Cad_Viagens frm = new BRISATEC.COMERCIAL.Cad_Viagens(con, objDalbetor);
            frm.ShowDialog();
        }

        private void contasDeDespesaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.COMERCIAL.Cad_ContasDespesa frm = new BRISATEC.COMERCIAL.Cad_ContasDespesa(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the same Cad_Veiculos with the same argument as veículoToolStripMenuItem_Click in
        /// the transport section. Two menu entries share one screen.
        /// </summary>
        private void cadastroDeVeiculosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_Veiculos frm = new BRISATEC.CADASTROS.Cad_Veiculos(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// This viagensVeiculos handler opens RELATORIOS.Frm_DespesaViagem. The next,
        /// viagensVeículo, whose name differs only by the accent, opens
        /// COMERCIAL.Frm_PesqViagensVeiculo. Check the exact method name before editing either one.
        /// </summary>
        private void viagensVeiculosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.RELATORIOS.Frm_DespesaViagem frm = new BRISATEC.RELATORIOS.Frm_DespesaViagem(con);
            frm.ShowDialog();
        }

        private void viagensVeículoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.COMERCIAL.Frm_PesqViagensVeiculo frm = new BRISATEC.COMERCIAL.Frm_PesqViagensVeiculo(con);
            frm.ShowDialog();
        }

        private void projetoEngenhariaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_Projeto frm = new BRISATEC.CADASTROS.Cad_Projeto(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// The stock card goes by key, while daily movement and inventory below are constructed
        /// with con. Both of those inventory-named items open different screens from the SERVICOS
        /// inventory generator at the end.
        /// </summary>
        private void fichaDeEstoqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cons_MovProdutos");
        }

        private void movimentoDiárioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.ESTOQUE.Cons_MovDiario frm = new BRISATEC.CONSULTAS.ESTOQUE.Cons_MovDiario(con);
            frm.ShowDialog();
        }

        private void inventárioToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.ESTOQUE.Cons_Inventario frm = new BRISATEC.CONSULTAS.ESTOQUE.Cons_Inventario(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Supplier card, payables listing, customer card and receivables listing all go by key.
        /// The same-named listing items are told apart only by the trailing 1 in the method name.
        /// </summary>
        private void fichaDoFornecedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cons_FichaFornec");
        }

        private void listagemDeContasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cons_ListaCtasPagar");
        }

        private void fichaDoClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cons_FichaCliente");
        }

        private void listagemDeContasToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cons_ListaCtasReceb");
        }

        private void comissõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.CONTAS_A_RECEBER.Frm_Comissoes frm = new BRISATEC.CONSULTAS.CONTAS_A_RECEBER.Frm_Comissoes(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// OS equipment consultation goes by key, while productivity is built directly. Both belong
        /// to the same consultation area.
        /// </summary>
        private void oSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cons_OSEquip");
        }

        private void produtividadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.OS_EQUIPAMENTO.Cons_ProdutividadeOS frm = new BRISATEC.CONSULTAS.OS_EQUIPAMENTO.Cons_ProdutividadeOS(con);
            frm.ShowDialog();
        }

        private void agenciamentosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Cons_Agenciamentos frm = new BRISATEC.IMOVEIS.Cons_Agenciamentos(con);
            frm.ShowDialog();
        }

        private void publicidadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_EnviaPublicidade frm = new BRISATEC.OUTROS.Frm_EnviaPublicidade(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// The three synchronisation screens take only con. None of them receives objDalbetor from
        /// this menu.
        /// </summary>
        private void enviaDadosWebServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.SINCRONIZACOES.Frm_EnviaDadosWebService frm = new BRISATEC.SINCRONIZACOES.Frm_EnviaDadosWebService(con);
            frm.ShowDialog();
        }

        private void sincronizaPedidosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.SINCRONIZACOES.Frm_SincronizaPedidos frm = new BRISATEC.SINCRONIZACOES.Frm_SincronizaPedidos(con);
            frm.ShowDialog();
        }

        private void sincronizaOSEquipamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.SINCRONIZACOES.Frm_SincronizaOSEquipamento frm = new BRISATEC.SINCRONIZACOES.Frm_SincronizaOSEquipamento(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// The marketplace screens for types, categories, SKUs and channels are each constructed
        /// with con only. The categories handler carries the designer's _Click_1 suffix.
        /// </summary>
        private void tiposToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BRISATEC.MARKETPLACE.Frm_TipoMarketplace frm = new BRISATEC.MARKETPLACE.Frm_TipoMarketplace(con);
            frm.ShowDialog();
        }

        private void categoriasToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            BRISATEC.MARKETPLACE.Frm_CategoriaMarketplace frm = new BRISATEC.MARKETPLACE.Frm_CategoriaMarketplace(con);
            frm.ShowDialog();
        }

        private void sKUProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.MARKETPLACE.Frm_SkuProdutos frm = new BRISATEC.MARKETPLACE.Frm_SkuProdutos(con);
            frm.ShowDialog();
        }

        private void produtosCanaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.MARKETPLACE.Frm_ProdutosCanais frm = new BRISATEC.MARKETPLACE.Frm_ProdutosCanais(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Animal registration and animal movement go by key. Pet care, its search and the two
        /// consultations below are built directly, and only Cad_AtendimentoPet takes objDalbetor.
        /// </summary>
        private void cadastroDeAnimaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_Animais");
        }

        private void movimentoToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_MovAnimais");
        }

        private void manutençãoToolStripMenuItem6_Click_1(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_AtendimentoPet frm = new BRISATEC.CADASTROS.Cad_AtendimentoPet(con, objDalbetor);
            frm.ShowDialog();
        }

        private void pesquisaToolStripMenuItem6_Click(object sender, EventArgs e)
        {
            BRISATEC.PESQUISAS.Frm_PesqAtendimentoPet frm = new BRISATEC.PESQUISAS.Frm_PesqAtendimentoPet(con);
            frm.ShowDialog();
        }

        private void movimentoToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.Cons_MovAnimais frm = new BRISATEC.CONSULTAS.Cons_MovAnimais(con);
            frm.ShowDialog();
        }

        private void atendimentosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONSULTAS.Cons_AtendimentosPet frm = new BRISATEC.CONSULTAS.Cons_AtendimentosPet(con);
            frm.ShowDialog();
        }

        private void veículoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_Veiculos frm = new BRISATEC.CADASTROS.Cad_Veiculos(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// MDF-e issuing goes by key, while MDF-e consultation and CT-e issuing are built here. The
        /// _Click_1 suffixes on these three names must match the designer wiring.
        /// </summary>
        private void emiteMDFeToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            chamaFormulario("emite_MDFe");
        }

        private void consultaMDFeToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            BRISATEC.TRANSPORTADORA.Frm_ConsultaMdfe frm = new BRISATEC.TRANSPORTADORA.Frm_ConsultaMdfe(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// emite_CTe is opened with Show, not ShowDialog. The menu stays active while it is open,
        /// and repeated clicks open additional windows.
        /// </summary>
        private void emiteCTeToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            BRISATEC.TRANSPORTADORA.emite_CTe frm = new BRISATEC.TRANSPORTADORA.emite_CTe(con, objDalbetor);
            frm.Show();
        }

        /// <summary>
        /// Frm_ConsultaCte is shared by four items with the literals "AVERB", "CCTE", "ICTE" and
        /// "CONSULTA". The literal picks the action, and each must match what the form checks.
        /// </summary>
        private void averbaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.TRANSPORTADORA.Frm_ConsultaCte frm = new BRISATEC.TRANSPORTADORA.Frm_ConsultaCte(con, "AVERB");
            frm.ShowDialog();
        }

        private void cancelaCTeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.TRANSPORTADORA.Frm_ConsultaCte frm = new BRISATEC.TRANSPORTADORA.Frm_ConsultaCte(con, "CCTE");
            frm.ShowDialog();
        }

        private void inutilizaCTeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.TRANSPORTADORA.Frm_ConsultaCte frm = new BRISATEC.TRANSPORTADORA.Frm_ConsultaCte(con, "ICTE");
            frm.ShowDialog();
        }

        private void consultaToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            BRISATEC.TRANSPORTADORA.Frm_ConsultaCte frm = new BRISATEC.TRANSPORTADORA.Frm_ConsultaCte(con, "CONSULTA");
            frm.ShowDialog();
        }

        private void cadastroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.MECANICO.Cad_Mecanico frm = new BRISATEC.MECANICO.Cad_Mecanico(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// The service order goes by key, and equipment registration below also goes by key. Marks,
        /// models and rental are built directly, and of those only rental takes objDalbetor.
        /// </summary>
        private void ordemDeServiçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_Oservico");
        }

        private void cadastroDeMarcasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.ASSIST_TECNICA.Cad_Marca frm = new BRISATEC.ASSIST_TECNICA.Cad_Marca(con);
            frm.ShowDialog();
        }

        private void cadastroDeModelosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.ASSIST_TECNICA.Cad_Modelo frm = new BRISATEC.ASSIST_TECNICA.Cad_Modelo(con);
            frm.ShowDialog();
        }

        private void cadastroDeEquipaentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Cad_Equipamentos");
        }

        private void cadastroDeLocaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.ASSIST_TECNICA.Cad_Locacao frm = new BRISATEC.ASSIST_TECNICA.Cad_Locacao(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// The three OFICINA screens take only con. The product sheet below is the INDUSTRIA screen
        /// and also takes objDalbetor.
        /// </summary>
        private void reparosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OFICINA.Cad_Reparos frm = new BRISATEC.OFICINA.Cad_Reparos(con);
            frm.ShowDialog();
        }

        private void laminaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OFICINA.Cad_Laminacao frm = new BRISATEC.OFICINA.Cad_Laminacao(con);
            frm.ShowDialog();
        }

        private void moldesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OFICINA.Cad_Moldes frm = new BRISATEC.OFICINA.Cad_Moldes(con);
            frm.ShowDialog();
        }

        private void fichaDoProdutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.INDUSTRIA.Cad_FichaProduto frm = new BRISATEC.INDUSTRIA.Cad_FichaProduto(con, objDalbetor);
            frm.ShowDialog();
        }

        private void consultaToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            BRISATEC.INDUSTRIA.Cons_OrdemProducao frm = new BRISATEC.INDUSTRIA.Cons_OrdemProducao(con);
            frm.ShowDialog();
        }

        private void empresaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BRISATEC.CONTABILIDADE.Cad_EmpresaCtb frm = new BRISATEC.CONTABILIDADE.Cad_EmpresaCtb(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Passes only objDalbetor.u_email, not the whole reference. The member is read when the
        /// item is clicked, so a null objDalbetor throws NullReferenceException here before the
        /// form is built, whereas handlers that pass objDalbetor itself only hand on the reference.
        /// </summary>
        private void planoDeContasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONTABILIDADE.Cad_PlanoContas frm = new BRISATEC.CONTABILIDADE.Cad_PlanoContas(con, objDalbetor.u_email);
            frm.ShowDialog();
        }

        /// <summary>
        /// Despite sitting among the accounting items, this opens the CADASTROS history screen. It
        /// is a different screen from historicosToolStripMenuItem_Click, which opens
        /// FISCAIS.Cad_HistoricoFiscal.
        /// </summary>
        private void historicosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_Historico frm = new BRISATEC.CADASTROS.Cad_Historico(con);
            frm.ShowDialog();
        }

        private void digitaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONTABILIDADE.Cad_LctoContabil frm = new BRISATEC.CONTABILIDADE.Cad_LctoContabil(con, objDalbetor);
            frm.ShowDialog();
        }

        private void manutençãoToolStripMenuItem8_Click(object sender, EventArgs e)
        {
            BRISATEC.CONTABILIDADE.Cad_Dre frm = new BRISATEC.CONTABILIDADE.Cad_Dre(con);
            frm.ShowDialog();
        }

        private void balanceteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONTABILIDADE.Frm_Balancete frm = new BRISATEC.CONTABILIDADE.Frm_Balancete(con);
            frm.ShowDialog();
        }

        private void diárioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONTABILIDADE.Frm_Diario frm = new BRISATEC.CONTABILIDADE.Frm_Diario(con);
            frm.ShowDialog();
        }

        private void livroCaixaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CONTABILIDADE.Frm_LivroCaixa frm = new BRISATEC.CONTABILIDADE.Frm_LivroCaixa(con, objDalbetor);
            frm.ShowDialog();
        }

        /// <summary>
        /// The ledger goes by key, while trial balance, journal and cash book are constructed here,
        /// and of those only the cash book takes objDalbetor.
        /// </summary>
        private void razãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chamaFormulario("Frm_Razao");
        }

        private void cadastroDeEmpreendimentosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Cad_Empreendimento frm = new BRISATEC.IMOVEIS.Cad_Empreendimento(con);
            frm.ShowDialog();
        }

        private void cadastroDeApartamentosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Cad_Apartamento frm = new BRISATEC.IMOVEIS.Cad_Apartamento(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Among the property registration screens only Cad_Imovel takes objDalbetor. Developments,
        /// apartments, agency and condominium take con alone.
        /// </summary>
        private void cadastroDeImóvelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Cad_Imovel frm = new BRISATEC.IMOVEIS.Cad_Imovel(con, objDalbetor);
            frm.ShowDialog();
        }

        private void cadastroDeAgenciamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Cad_Agenciamento frm = new BRISATEC.IMOVEIS.Cad_Agenciamento(con);
            frm.ShowDialog();
        }

        private void cadastraCondomínioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Cad_Condominio frm = new BRISATEC.IMOVEIS.Cad_Condominio(con);
            frm.ShowDialog();
        }

        private void pesquisaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Frm_PesqImovel frm = new BRISATEC.IMOVEIS.Frm_PesqImovel(con);
            frm.ShowDialog();
        }

        private void cláusulasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Cad_Clausulas frm = new BRISATEC.IMOVEIS.Cad_Clausulas(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Cad_Contrato is opened in two modes, "LOCACAO" here and "VENDA" in the next handler,
        /// both with objDalbetor. The literal is the only difference between the two items.
        /// </summary>
        private void locaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Cad_Contrato frm = new BRISATEC.IMOVEIS.Cad_Contrato(con, "LOCACAO", objDalbetor);
            frm.ShowDialog();
        }

        private void vendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Cad_Contrato frm = new BRISATEC.IMOVEIS.Cad_Contrato(con, "VENDA", objDalbetor);
            frm.ShowDialog();
        }

        private void encerraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Frm_EncerraContrato frm = new BRISATEC.IMOVEIS.Frm_EncerraContrato(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Frm_FormularioPadrao serves four standard documents selected by "VISITA", "ENTREGA",
        /// "DESOCUPACAO" and "CUSTAS". Adding a document means a new literal handled by the form
        /// plus a handler like these.
        /// </summary>
        private void autorizaçãoDeVisitaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Frm_FormularioPadrao frm = new BRISATEC.IMOVEIS.Frm_FormularioPadrao(con, "VISITA");
            frm.ShowDialog();
        }

        private void avisoDeEntregaDeImóvelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Frm_FormularioPadrao frm = new BRISATEC.IMOVEIS.Frm_FormularioPadrao(con, "ENTREGA");
            frm.ShowDialog();
        }

        private void notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Frm_FormularioPadrao frm = new BRISATEC.IMOVEIS.Frm_FormularioPadrao(con, "DESOCUPACAO");
            frm.ShowDialog();
        }

        private void declaraçãoReduçãoDasCustasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Frm_FormularioPadrao frm = new BRISATEC.IMOVEIS.Frm_FormularioPadrao(con, "CUSTAS");
            frm.ShowDialog();
        }

        /// <summary>
        /// Frm_GeraContas is opened with "ALUGUEL" here and "CONDOMINIO" below. The same screen
        /// generates either kind of bill depending on that literal.
        /// </summary>
        private void aluguelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Frm_GeraContas frm = new BRISATEC.IMOVEIS.Frm_GeraContas(con, "ALUGUEL");
            frm.ShowDialog();
        }

        private void condomínioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Frm_GeraContas frm = new BRISATEC.IMOVEIS.Frm_GeraContas(con, "CONDOMINIO");
            frm.ShowDialog();
        }

        private void dimobToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.IMOVEIS.Frm_Dimob frm = new BRISATEC.IMOVEIS.Frm_Dimob(con);
            frm.ShowDialog();
        }

        private void acertaFichaProdutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.SERVICOS.Frm_AcertaFichaProduto frm = new BRISATEC.SERVICOS.Frm_AcertaFichaProduto(con);
            frm.ShowDialog();
        }

        private void cadastroErrosRetornoNFeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.SERVICOS.INTEGRACAO_FISCAL.Cad_ErrosRetornoNFe frm = new BRISATEC.SERVICOS.INTEGRACAO_FISCAL.Cad_ErrosRetornoNFe(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// The utility screens at the end mix the two constructor shapes. Frm_FuncoesDorlanex, the
        /// agenda and the inventory generator take objDalbetor, while the others take only con.
        /// </summary>
        private void funçõesDorlanexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.OUTROS.Frm_FuncoesDorlanex frm = new BRISATEC.OUTROS.Frm_FuncoesDorlanex(con, objDalbetor);
            frm.ShowDialog();
        }

        private void agendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.AGENDA.Frm_Agenda frm = new BRISATEC.AGENDA.Frm_Agenda(con, objDalbetor);
            frm.ShowDialog();
        }

        private void criptografiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.SERVICOS.Frm_Criptografia frm = new BRISATEC.SERVICOS.Frm_Criptografia(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// The SERVICOS inventory generator is distinct from the stock inventory consultation
        /// opened by inventárioToolStripMenuItem1_Click. The two handler names differ only by the
        /// trailing 1.
        /// </summary>
        private void inventárioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.SERVICOS.Frm_GeraInventario frm = new BRISATEC.SERVICOS.Frm_GeraInventario(con, objDalbetor);
            frm.ShowDialog();
        }

        private void geraArquivosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.SERVICOS.Frm_GeraArquivos frm = new BRISATEC.SERVICOS.Frm_GeraArquivos(con);
            frm.ShowDialog();
        }

        /// <summary>
        /// Vaccines are registered in CADASTROS with con only, even though the other pet screens
        /// are opened elsewhere in this menu.
        /// </summary>
        private void vacinasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BRISATEC.CADASTROS.Cad_Vacinas frm = new BRISATEC.CADASTROS.Cad_Vacinas(con);
            frm.ShowDialog();
        }
    }
}
