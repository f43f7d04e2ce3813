/*
 * Builds the main menu window from a connection string, the logged-in user record and the company
 * record. The constructor stores all three in fields, lays out the controls, then runs a fixed
 * chain of start-up steps inside one try block. The user record decides which shortcut buttons
 * appear and whether the agenda loads. The company record feeds the window title, the certificate
 * panel and the about box. Every database call reuses the stored connection string, and every
 * caught failure is logged through NG_Funcoes.gravaErro before the user sees it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using NEGOCIO;

namespace BRISATEC
{
    /// <summary>
    /// The main menu's constructor, the controls that InitializeComponent (Frm_Menu.Componentes.cs, with its
    /// Part2 to Part5 in the designer pieces) builds, and the few handlers of the form itself that
    /// no other part holds. The start follows Frm_MenuReduzido's: version check, permissions, the
    /// user's shortcut buttons, company and user in the status strip, certificate panel, agenda.
    /// </summary>
    public partial class Frm_Menu : Form
    {
        /// <summary>
        /// InitializeComponent creates every menu item before any later constructor step touches
        /// one. Many share a base name and differ only by a trailing number, so use that number to
        /// tell them apart when wiring or hiding items.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem cadastrarUsuárioToolStripMenuItem, gerenciarLicençasToolStripMenuItem, cadastraHistoricoToolStripMenuItem;
        private ToolStripMenuItem manutençãoToolStripMenuItem1, cadastroSimplificadoToolStripMenuItem, unidadeDeMedidaToolStripMenuItem;
        private ToolStripMenuItem cadastraTiposProdutosToolStripMenuItem, ajusteInventárioToolStripMenuItem1, geraLançamentoToolStripMenuItem;
        private ToolStripMenuItem outrasConfiguracoesProdutos, cadastroDeMarcasToolStripMenuItem2, cadastroDeModelosToolStripMenuItem2;
        private ToolStripMenuItem cadastroDeAplicaçãoToolStripMenuItem1, cadastroDeFamíliaToolStripMenuItem1, cadastroDeCategoriaToolStripMenuItem;
        private ToolStripMenuItem cadastroItemDeServiçoToolStripMenuItem, digitarLocalToolStripMenuItem, cadastroDeCoresToolStripMenuItem;
        private ToolStripMenuItem cadastroDeTamanhosToolStripMenuItem, balançaToolStripMenuItem, cadastroDeAdicionaisToolStripMenuItem;
        private ToolStripMenuItem cadastroDeProdutosAdicionaisToolStripMenuItem, gradeVestuáriaToolStripMenuItem, alteraCadastroToolStripMenuItem;
        private ToolStripMenuItem alteraCodigoToolStripMenuItem, alteraPreçoDeVendaPorGrupoToolStripMenuItem, alteraPreçosToolStripMenuItem;
        private ToolStripMenuItem aumentoDePreçoToolStripMenuItem, geraEtiquetaCódigoDeBarrasToolStripMenuItem, porProdutoToolStripMenuItem;
        private ToolStripMenuItem porNotaToolStripMenuItem, qRCodeToolStripMenuItem, transferênciaEntreProdutosToolStripMenuItem;
        private ToolStripMenuItem digitaçãoDeLoteToolStripMenuItem, manutençãoProdutosImportaNFeToolStripMenuItem, manutençãoToolStripMenuItem2;
        private ToolStripMenuItem biometriaToolStripMenuItem, tiposDeParticipantesToolStripMenuItem, cadastraRegiõesToolStripMenuItem;
        private ToolStripMenuItem cadastraHistoricosToolStripMenuItem, cadastroDeObrasToolStripMenuItem, paisToolStripMenuItem1;
        private ToolStripMenuItem unidadeDeFederaçãoToolStripMenuItem1, municípioToolStripMenuItem, identificaçãoToolStripMenuItem;
        private ToolStripMenuItem petsToolStripMenuItem, raçasToolStripMenuItem, petsToolStripMenuItem1, garantiaToolStripMenuItem;
        private ToolStripMenuItem comandaToolStripMenuItem, cadastrarComandaToolStripMenuItem, inserirSaldoToolStripMenuItem;
        private ToolStripMenuItem baixarItemToolStripMenuItem, condiçõesToolStripMenuItem, tributaçõesToolStripMenuItem, parametrosDoICMsToolStripMenuItem;
        private ToolStripMenuItem nCMToolStripMenuItem, historicosToolStripMenuItem, cFOPToolStripMenuItem, formasDePagamentoToolStripMenuItem;
        private ToolStripMenuItem bandeirasToolStripMenuItem, políticaDeVendaToolStripMenuItem, aNPToolStripMenuItem, manutençãoToolStripMenuItem3;
        private ToolStripMenuItem treinamentoCompetiçãoToolStripMenuItem, relatóriosToolStripMenuItem2, relatórioToolStripMenuItem;
        private ToolStripMenuItem mapaVendaArmaToolStripMenuItem, mapaMensalArmaToolStripMenuItem, mapaDemonstrativoMensamDeArmasToolStripMenuItem;
        private ToolStripMenuItem controleDeEstoqueDeArmasToolStripMenuItem, controleDeVendaDeCartuchosDeMuniçãoToolStripMenuItem;
        private ToolStripMenuItem controleDeVendaToolStripMenuItem, habitualidadeToolStripMenuItem, associadosToolStripMenuItem;
        private ToolStripMenuItem manutençãoToolStripMenuItem11, pesquisaToolStripMenuItem, liberaOrçamentoToolStripMenuItem;
        private ToolStripMenuItem manutençãoToolStripMenuItem12, solicitaçãoDePeçasToolStripMenuItem, pesquisaToolStripMenuItem2;
        private ToolStripMenuItem manutençãoToolStripMenuItem4, transportadoraStatusToolStripMenuItem, junçãoDePedidosToolStripMenuItem;
        private ToolStripMenuItem exclusãoToolStripMenuItem1, pesquisasToolStripMenuItem, porPedidoToolStripMenuItem, porClienteVendedorToolStripMenuItem;
        private ToolStripMenuItem porDataToolStripMenuItem, faturadosNãoFaturadosToolStripMenuItem, comissToolStripMenuItem;
        private ToolStripMenuItem vendasPorProdutoToolStripMenuItem, toolStripMenuItem5, porVendedorClienteToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem6, importarXMLToolStripMenuItem, recebíveisToolStripMenuItem1, importaPedidoToolStripMenuItem;
        private ToolStripMenuItem cadastroDeStatusToolStripMenuItem, junçãoDePedidosPImpressãoToolStripMenuItem, cupomToolStripMenuItem;
        private ToolStripMenuItem solicitaçãoDeCompraToolStripMenuItem, digitaçãoToolStripMenuItem3, importaXMLToolStripMenuItem;
        private ToolStripMenuItem downloadXMLToolStripMenuItem, consultaNotaToolStripMenuItem, excluiNotaToolStripMenuItem1;
        private ToolStripMenuItem digitaçãoDeFreteToolStripMenuItem, digitaçãoToolStripMenuItem1, nFCeToolStripMenuItem, PréNotaMenuItem1;
        private ToolStripMenuItem devoluçãoEntradaToolStripMenuItem, DevAutMenuItem7, pedidoToolStripMenuItem, agruparPedidosMenuItem3;
        private ToolStripMenuItem consultaNotaToolStripMenuItem1, excluiNotaToolStripMenuItem, funçõesNFeToolStripMenuItem;
        private ToolStripMenuItem cancelaNotaToolStripMenuItem, inutilizaNotaToolStripMenuItem, toolStripMenuItem4, reimprimeNotaToolStripMenuItem;
        private ToolStripMenuItem reimprimeNotaPedidoToolStripMenuItem, cartaDeCorreçãoToolStripMenuItem, reimprimeCartaCorrecao;
        private ToolStripMenuItem manutençãoNFeToolStripMenuItem, notaFiscalDeServiçoToolStripMenuItem, digitaçãoToolStripMenuItem2;
        private ToolStripMenuItem tipoDoMovimentoToolStripMenuItem, situaçãoDoTítuloToolStripMenuItem, manutençãoToolStripMenuItem7;
        private ToolStripMenuItem cadastraTítulosToolStripMenuItem, exclusãoToolStripMenuItem, junçãoDeTítulosToolStripMenuItem;
        private ToolStripMenuItem recebimentoToolStripMenuItem, recebimentoClienteToolStripMenuItem, totalToolStripMenuItem;
        private ToolStripMenuItem porCódigoDeBarrasToolStripMenuItem, estornarRecebimentoToolStripMenuItem, depósitoPorPedidoToolStripMenuItem;
        private ToolStripMenuItem saldoCredorToolStripMenuItem, controleSaldoCredorToolStripMenuItem, pesquisaClienteToolStripMenuItem;
        private ToolStripMenuItem apropriarSaldoToolStripMenuItem, balanceteToolStripMenuItem3, apropriaçãoDeDívidaToolStripMenuItem;
        private ToolStripMenuItem boletoBancáraioToolStripMenuItem, remessaParaBancosToolStripMenuItem, remessaBoletosEmitidosToolStripMenuItem;
        private ToolStripMenuItem baixaAlteraVencimentoToolStripMenuItem, cobrançaDiretaToolStripMenuItem, porTítuloToolStripMenuItem;
        private ToolStripMenuItem porClienteToolStripMenuItem, cobrançaMensalToolStripMenuItem, importaRetornoToolStripMenuItem;
        private ToolStripMenuItem reimprimeToolStripMenuItem, reimprimeCarnêToolStripMenuItem, reimprimeReciboToolStripMenuItem;
        private ToolStripMenuItem imprimeDuplicataToolStripMenuItem, manutençãoToolStripMenuItem9, pagamentoToolStripMenuItem;
        private ToolStripMenuItem porFornecedorToolStripMenuItem, estornarPagamentoToolStripMenuItem, cadastraTítuloToolStripMenuItem;
        private ToolStripMenuItem digitaTítuloToolStripMenuItem, saldoCredorFornecedoresToolStripMenuItem, controleSaldoCredorToolStripMenuItem1;
        private ToolStripMenuItem pesquisaFornecedorToolStripMenuItem, apropriarSaldoToolStripMenuItem1, balanceteToolStripMenuItem4;
        private ToolStripMenuItem exclusãoToolStripMenuItem2, reimprimeReciboToolStripMenuItem1, centroDeCustosToolStripMenuItem;
        private ToolStripMenuItem tiposToolStripMenuItem, centroDeCustosToolStripMenuItem1, dREToolStripMenuItem1, chequesPreDatadoToolStripMenuItem;
        private ToolStripMenuItem cartõesToolStripMenuItem, caixaToolStripMenuItem, planoDeContasToolStripMenuItem1, históricoPadrãoToolStripMenuItem;
        private ToolStripMenuItem movimentoToolStripMenuItem1, impressãoLivroCaixaToolStripMenuItem, reciboToolStripMenuItem;
        private ToolStripMenuItem importarMovimentoBancoToolStripMenuItem, aberturaDeCaixaToolStripMenuItem, entradaSaídaDeValoresToolStripMenuItem;
        private ToolStripMenuItem previsãoOrçamentáriaToolStripMenuItem, cadastrarToolStripMenuItem, pesquisaToolStripMenuItem4;
        private ToolStripMenuItem gráficoOrçamentoToolStripMenuItem, visitasToolStripMenuItem, manutençãoToolStripMenuItem10;
        private ToolStripMenuItem pesquisasToolStripMenuItem2, visitasARealizarToolStripMenuItem, visitasRealizadaToolStripMenuItem;
        private ToolStripMenuItem controleViagensToolStripMenuItem, manutençãoDasViagensToolStripMenuItem, contasDeDespesaToolStripMenuItem;
        private ToolStripMenuItem cadastroDeVeiculosToolStripMenuItem, pesquisasToolStripMenuItem1, viagensVeiculosToolStripMenuItem;
        private ToolStripMenuItem viagensVeículoToolStripMenuItem, projetoEngenhariaToolStripMenuItem, pesquisaDeSatisfaçãoToolStripMenuItem;
        private ToolStripMenuItem cadastrarPesquisaToolStripMenuItem, fichaDeEstoqueToolStripMenuItem, movimentoDiárioToolStripMenuItem;
        private ToolStripMenuItem demonstrativoDeLucroToolStripMenuItem, tabelaDePreçoToolStripMenuItem, estoqueMínimoToolStripMenuItem;
        private ToolStripMenuItem giroProdutoToolStripMenuItem, sugestãoDeCompraToolStripMenuItem, fichaDoFornecedorToolStripMenuItem;
        private ToolStripMenuItem listagemDeContasToolStripMenuItem, movimentoDeTítulosToolStripMenuItem, contabilidadeAuxiliarToolStripMenuItem1;
        private ToolStripMenuItem balanceteToolStripMenuItem1, razãoToolStripMenuItem2, fluxoDeCaixaToolStripMenuItem1, fichaDoClienteToolStripMenuItem;
        private ToolStripMenuItem listagemDeContasToolStripMenuItem1, comissõesToolStripMenuItem, movimentoDeTítulosToolStripMenuItem1;
        private ToolStripMenuItem contabilidadeAuxiliarToolStripMenuItem, balanceteToolStripMenuItem2, razãoToolStripMenuItem1;
        private ToolStripMenuItem oSEquipamentoToolStripMenuItem, oSToolStripMenuItem, produtividadeToolStripMenuItem, ordemDeServiçoToolStripMenuItem1;
        private ToolStripMenuItem consultaToolStripMenuItem4, agenciamentosToolStripMenuItem, vendedorToolStripMenuItem, vendasToolStripMenuItem1;
        private ToolStripMenuItem comissãoPeríodoToolStripMenuItem, clienteToolStripMenuItem, condiçãoDeVendaToolStripMenuItem;
        private ToolStripMenuItem faturamentoPorClienteToolStripMenuItem, tEFToolStripMenuItem, vendasPorConvênioToolStripMenuItem;
        private ToolStripMenuItem vendasPorPeríodoToolStripMenuItem, comprasToolStripMenuItem, fornecedorToolStripMenuItem;
        private ToolStripMenuItem produtosFornecedoresToolStripMenuItem, comprasPeriodoToolStripMenuItem, comandaToolStripMenuItem1;
        private ToolStripMenuItem consultaExtratoToolStripMenuItem, consultaBaixasToolStripMenuItem, toolStripMenuItem7, cobrançasToolStripMenuItem;
        private ToolStripMenuItem notasToolStripMenuItem, publicidadeToolStripMenuItem, marketplacesToolStripMenuItem, sincronizaçõesToolStripMenuItem;
        private ToolStripMenuItem enviaDadosWebServiceToolStripMenuItem, enviarProdutosToolStripMenuItem, sincronizaPedidosToolStripMenuItem;
        private ToolStripMenuItem sincronizaOSEquipamentoToolStripMenuItem, bannersToolStripMenuItem, parceiroToolStripMenuItem;
        private ToolStripMenuItem recebimentosToolStripMenuItem, verificarCompensaçõesToolStripMenuItem, configuraçõesToolStripMenuItem;
        private ToolStripMenuItem tiposToolStripMenuItem1, categoriasToolStripMenuItem, sKUProdutosToolStripMenuItem, produtosCanaisToolStripMenuItem;
        private ToolStripMenuItem cadastroDeAnimaisToolStripMenuItem, movimentoToolStripMenuItem2, atendimentoToolStripMenuItem;
        private ToolStripMenuItem manutençãoToolStripMenuItem6, pesquisaToolStripMenuItem6, consultasToolStripMenuItem, movimentoToolStripMenuItem3;
        private ToolStripMenuItem atendimentosToolStripMenuItem, tanquesToolStripMenuItem, bicosToolStripMenuItem, bicosToolStripMenuItem1;
        private ToolStripMenuItem lMCToolStripMenuItem, abastecimentoToolStripMenuItem, veículoToolStripMenuItem, mDFeToolStripMenuItem;
        private ToolStripMenuItem emiteMDFeToolStripMenuItem1, consultaMDFeToolStripMenuItem1, emiteCTeToolStripMenuItem;
        private ToolStripMenuItem averbaçãoToolStripMenuItem, cancelaCTeToolStripMenuItem, inutilizaCTeToolStripMenuItem;
        private ToolStripMenuItem consultaToolStripMenuItem3, cadastroToolStripMenuItem, tiposDeServiçoToolStripMenuItem;
        private ToolStripMenuItem marcaçõesDosMecânicoToolStripMenuItem, marcaçãoToolStripMenuItem, digitaçãoToolStripMenuItem4;
        private ToolStripMenuItem alteraçãoToolStripMenuItem, pesquisasToolStripMenuItem4, pOSToolStripMenuItem, marcaçõesToolStripMenuItem;
        private ToolStripMenuItem produtividadeToolStripMenuItem1, ordemDeServiçoToolStripMenuItem, cadastroDeMarcasToolStripMenuItem;
        private ToolStripMenuItem cadastroDeModelosToolStripMenuItem, cadastroDeEquipaentoToolStripMenuItem, cadastroDeLocaçãoToolStripMenuItem;
        private ToolStripMenuItem contratosToolStripMenuItem, cadastroDeStatusToolStripMenuItem1, controleLaminaçãoToolStripMenuItem;
        private ToolStripMenuItem reparosToolStripMenuItem, laminaçãoToolStripMenuItem, moldesToolStripMenuItem, veiculosToolStripMenuItem1;
        private ToolStripMenuItem cadastroToolStripMenuItem1, cadastroResumidoToolStripMenuItem, fichaSegmentoToolStripMenuItem;
        private ToolStripMenuItem pesquisaVeiculoGarantiaToolStripMenuItem, manutençãoToolStripMenuItem14, tipoDeOSToolStripMenuItem;
        private ToolStripMenuItem requisiçãoToolStripMenuItem, manutençãoToolStripMenuItem15, pesquisaToolStripMenuItem3;
        private ToolStripMenuItem pesquisaPClienteToolStripMenuItem, faturarOSToolStripMenuItem, faturarOSToolStripMenuItem1;
        private ToolStripMenuItem agruparOSPFaturarToolStripMenuItem, fichaDoProdutoToolStripMenuItem, ordemDeProduçãoToolStripMenuItem;
        private ToolStripMenuItem manutençãoToolStripMenuItem13, previsãoToolStripMenuItem, produtoToolStripMenuItem, períodoToolStripMenuItem;
        private ToolStripMenuItem pesquisasToolStripMenuItem3, consultaToolStripMenuItem2, manutençãoToolStripMenuItem5, empresaToolStripMenuItem1;
        private ToolStripMenuItem planoDeContasToolStripMenuItem, historicosToolStripMenuItem1, movimentoToolStripMenuItem;
        private ToolStripMenuItem digitaçãoToolStripMenuItem, importaExcelToolStripMenuItem, dREToolStripMenuItem, manutençãoToolStripMenuItem8;
        private ToolStripMenuItem relatóriosToolStripMenuItem, diárioToolStripMenuItem, livroCaixaToolStripMenuItem, razãoToolStripMenuItem;
        private ToolStripMenuItem recebíveisToolStripMenuItem, demonstrativoToolStripMenuItem, integraçãoToolStripMenuItem;
        private ToolStripMenuItem domínioToolStripMenuItem, cadastroDeEmpreendimentosToolStripMenuItem, cadastroDeApartamentosToolStripMenuItem;
        private ToolStripMenuItem cadastroDeImóvelToolStripMenuItem, cadastroDeAgenciamentoToolStripMenuItem, cadastraCondomínioToolStripMenuItem;
        private ToolStripMenuItem pesquisaToolStripMenuItem1, contratosToolStripMenuItem1, cláusulasToolStripMenuItem, locaçãoToolStripMenuItem;
        private ToolStripMenuItem vendaToolStripMenuItem, encerraToolStripMenuItem, formuláriosPadrãoToolStripMenuItem, autorizaçãoDeVisitaToolStripMenuItem;
        private ToolStripMenuItem avisoDeEntregaDeImóvelToolStripMenuItem, notificaçãoDeDesocupaçãoDeImóvelToolStripMenuItem;
        private ToolStripMenuItem declaraçãoReduçãoDasCustasToolStripMenuItem, gerarContasToolStripMenuItem, aluguelToolStripMenuItem;
        private ToolStripMenuItem condomínioToolStripMenuItem, dimobToolStripMenuItem, integraçãoFiscalToolStripMenuItem;
        private ToolStripMenuItem eFDPisCofinsToolStripMenuItem, gerarEFDToolStripMenuItem, sPEDFiscalToolStripMenuItem, gerarSPEDToolStripMenuItem;
        private ToolStripMenuItem buscarDFeToolStripMenuItem, conferênciaExtratoSEFAZToolStripMenuItem, enviaProdutosToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, geraArquivoLivrosFiscaisToolStripMenuItem;
        private ToolStripMenuItem cadastroErrosRetornoNFeToolStripMenuItem, filiaisToolStripMenuItem, agendaToolStripMenuItem;
        private ToolStripMenuItem contabilistaToolStripMenuItem, sobreToolStripMenuItem, sobreToolStripMenuItem1, vacinasToolStripMenuItem;
        /// <summary>
        /// toolStrip2 is the strip along the bottom edge: Frm_Menu_SizeChanged subtracts its height
        /// so the certificate panel is never placed under it.
        /// </summary>
        private ToolStrip toolStrip1, toolStrip2;
        /// <summary>
        /// toolStripBtn1 to toolStripBtn20 are matched by position with the user's u_exbtN, u_imbtN
        /// and u_lgbtN fields in acertaBotoes, so renumbering a button changes which user setting
        /// drives it.
        /// </summary>
        private ToolStripButton toolStripBtn1, toolStripBtn2, toolStripBtn3, toolStripBtn4, toolStripBtn5, toolStripBtn6;
        private ToolStripButton toolStripBtn7, toolStripBtn8, toolStripBtn9, toolStripBtn10, toolStripBtn11, toolStripBtn12;
        private ToolStripButton toolStripBtn13, toolStripBtn14, toolStripBtn15, toolStripBtn16, toolStripBtn17, toolStripBtn18;
        /// <summary>
        /// toolStripButton1 is the exit button; its Click handler closes this form.
        /// </summary>
        private ToolStripButton toolStripBtn19, toolStripBtn20, toolStripButton1, toolStripSD, toolStripButton2;
        private ToolStripSeparator toolStripSeparator3, toolStripSeparator1, toolStripSeparator2;
        /// <summary>
        /// lbEmpresa and lbUsuario are filled once in the constructor and are not refreshed if the
        /// company or user record changes later.
        /// </summary>
        private ToolStripLabel lbEmpresa, lbUsuario, lbSiteFone;
        /// <summary>
        /// The certificate panel stays hidden unless verificaCertificado finds a due date.
        /// </summary>
        private GroupBox gbCertificado;
        private Label label2, txtCnpj, lbFaltam, lbVcto, label3, lbDtEmis, label1;
        /// <summary>
        /// txtAgenda is rebuilt from scratch on every verificaAgenda call, and calendario's
        /// selected range decides which days it lists.
        /// </summary>
        private TextBox txtAgenda;
        private MonthCalendar calendario;

        /// <summary>
        /// con, objDalbetor and objEmpresa must belong together: every later step and handler reads
        /// the user and company through these fields and queries through con.
        /// </summary>
        public Frm_Menu(string con, CL_Dalbetor objDalbetor, CL_Empresa objEmpresa)
        {
            try
            {
                // The fields are assigned before InitializeComponent so they are in place for
                // every step that follows. A null objDalbetor or objEmpresa surfaces as an
                // exception at its first use below and ends in the catch at the bottom.
                this.con = con;
                this.objDalbetor = objDalbetor;
                this.objEmpresa = objEmpresa;
                // Must run before any step that touches a control. acertaBotoes, the status labels
                // and the certificate panel would all meet null fields otherwise.
                InitializeComponent();

                // buscaVersao reports failures as text starting with "ERRO"; as in Frm_MenuReduzido,
                // anything of 4 characters or fewer is treated as a failure too.
                string versao = NG_Empresa.buscaVersao(con);
                // Traced cases: null or "" go to the warning branch. "ERRO" alone (exactly four
                // characters) and any text starting with "ERRO" go to the last branch and are
                // shown as errors. Text longer than four characters that does not start with
                // "ERRO" goes to verificaVersao.
                if (versao != null && versao.Length > 4 && versao.Substring(0, 4) != "ERRO")
                {
                    verificaVersao(versao);
                }
                else if (string.IsNullOrEmpty(versao))
                {
                    // Only null or empty results reach this warning. Text of one to four
                    // characters skips it and is shown as an error by the next branch.
                    MessageBox.Show("Verificar versão no cadastro de empresa. Entre em contato com a DORLANEX", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // The returned text itself becomes the message, so whatever buscaVersao put
                    // after "ERRO" is what the user reads.
                    MessageBox.Show(versao, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Support accounts (e-mail starting with "dorlanex", as in Frm_MenuReduzido) see every
                // item; everyone else gets the items of their flags.
                bool suporte = objDalbetor.u_email != null && objDalbetor.u_email.Length > 8 && objDalbetor.u_email.Substring(0, 8) == "dorlanex";
                // The prefix test needs more than eight characters and compares case-sensitively.
                // An address that is only the prefix, or the prefix in capitals, goes through the
                // normal permission check.
                if (suporte)
                {
                    // Support accounts skip the per-user permission check entirely, so their menu
                    // never depends on their own flags.
                    visibilidadeDorlanex(true);
                }
                else
                {
                    verificaPermissao();
                }
                // Runs after the permission step and is independent of it: shortcut buttons come
                // from the user's button fields, not from the menu flags.
                acertaBotoes();
                lbEmpresa.Text = objEmpresa.emp_nome;
                lbUsuario.Text = objDalbetor.u_nome;
                // Appends to the designer's title. Both dates are formatted with
                // ToShortDateString, so they follow the machine's regional settings.
                this.Text = this.Text + "  -  Versão: " + objEmpresa.emp_versao + "   Data: " + objEmpresa.emp_dtversao.ToShortDateString();
                // verificaCertificado catches its own exceptions, so a certificate problem is
                // reported but does not stop the agenda step below.
                verificaCertificado();
                // Only the exact uppercase "S" turns the agenda on for ordinary users. At start-up
                // false is passed, so entries are listed without a message box.
                if (suporte || objDalbetor.u_agenda == "S")
                {
                    verificaAgenda(false);
                }
            }
            catch (Exception er)
            {
                // Because the try covers the whole constructor, a failure skips every later step,
                // but the form is still constructed. Controls after the failing step keep their
                // designer state.
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the user's shortcut buttons: button N is shown when u_exbtN holds a screen key (the
        /// key chamaFormulario opens), with the icon u_imbtN and the caption u_lgbtN as its tip.
        /// </summary>
        void acertaBotoes()
        {
            // The four arrays are parallel: index i in each refers to button i + 1. Their element
            // order must stay aligned, or a button gets another slot's icon or tip.
            ToolStripButton[] botoes = {
                toolStripBtn1, toolStripBtn2, toolStripBtn3, toolStripBtn4, toolStripBtn5,
                toolStripBtn6, toolStripBtn7, toolStripBtn8, toolStripBtn9, toolStripBtn10,
                toolStripBtn11, toolStripBtn12, toolStripBtn13, toolStripBtn14, toolStripBtn15,
                toolStripBtn16, toolStripBtn17, toolStripBtn18, toolStripBtn19, toolStripBtn20 };
            string[] telas = {
                objDalbetor.u_exbt1, objDalbetor.u_exbt2, objDalbetor.u_exbt3, objDalbetor.u_exbt4,
                objDalbetor.u_exbt5, objDalbetor.u_exbt6, objDalbetor.u_exbt7, objDalbetor.u_exbt8,
                objDalbetor.u_exbt9, objDalbetor.u_exbt10, objDalbetor.u_exbt11,
                objDalbetor.u_exbt12, objDalbetor.u_exbt13, objDalbetor.u_exbt14,
                objDalbetor.u_exbt15, objDalbetor.u_exbt16, objDalbetor.u_exbt17,
                objDalbetor.u_exbt18, objDalbetor.u_exbt19, objDalbetor.u_exbt20 };
            int[] imagens = {
                objDalbetor.u_imbt1, objDalbetor.u_imbt2, objDalbetor.u_imbt3, objDalbetor.u_imbt4,
                objDalbetor.u_imbt5, objDalbetor.u_imbt6, objDalbetor.u_imbt7, objDalbetor.u_imbt8,
                objDalbetor.u_imbt9, objDalbetor.u_imbt10, objDalbetor.u_imbt11,
                objDalbetor.u_imbt12, objDalbetor.u_imbt13, objDalbetor.u_imbt14,
                objDalbetor.u_imbt15, objDalbetor.u_imbt16, objDalbetor.u_imbt17,
                objDalbetor.u_imbt18, objDalbetor.u_imbt19, objDalbetor.u_imbt20 };
            string[] legendas = {
                objDalbetor.u_lgbt1, objDalbetor.u_lgbt2, objDalbetor.u_lgbt3, objDalbetor.u_lgbt4,
                objDalbetor.u_lgbt5, objDalbetor.u_lgbt6, objDalbetor.u_lgbt7, objDalbetor.u_lgbt8,
                objDalbetor.u_lgbt9, objDalbetor.u_lgbt10, objDalbetor.u_lgbt11,
                objDalbetor.u_lgbt12, objDalbetor.u_lgbt13, objDalbetor.u_lgbt14,
                objDalbetor.u_lgbt15, objDalbetor.u_lgbt16, objDalbetor.u_lgbt17,
                objDalbetor.u_lgbt18, objDalbetor.u_lgbt19, objDalbetor.u_lgbt20 };
            // Example: if u_exbt3 holds a screen key and u_imbt3 is 5, toolStripBtn3 gets
            // retornaImagem(5) and the u_lgbt3 tip. Buttons whose key is null or empty are not
            // touched at all, so this loop never hides a button.
            for (int i = 0; i < botoes.Length; i++)
            {
                if (!string.IsNullOrEmpty(telas[i]))
                {
                    botoes[i].Image = retornaImagem(imagens[i]);
                    botoes[i].ToolTipText = legendas[i];
                    botoes[i].Visible = true;
                }
            }
        }

        /// <summary>
        /// Shows the certificate panel when the company has a certificate due date (the unset date,
        /// year 1, means none), with the days left or, in red, the days since it expired.
        /// </summary>
        void verificaCertificado()
        {
            try
            {
                // DateTime.MinValue is what an unset DateTime holds, so any real due date, even
                // one long past, shows the panel.
                if (objEmpresa.emp_vctocert != DateTime.MinValue)
                {
                    gbCertificado.Visible = true;
                    // Both dates are printed with the default DateTime.ToString, so the time of
                    // day appears too, in the machine's culture format.
                    lbVcto.Text = objEmpresa.emp_vctocert.ToString();
                    lbDtEmis.Text = objEmpresa.emp_emiscert.ToString();
                    txtCnpj.Text = objEmpresa.emp_cgc;
                    // TimeSpan.Days drops the fractional day toward zero. A due date 10 days and 6
                    // hours away reads "Faltam 10 dias".
                    TimeSpan timeSpanVcto = objEmpresa.emp_vctocert - DateTime.Now;
                    // A due date equal to the current moment already counts as expired.
                    if (objEmpresa.emp_vctocert <= DateTime.Now)
                    {
                        lbVcto.ForeColor = System.Drawing.Color.Red;
                        lbFaltam.ForeColor = System.Drawing.Color.Red;
                        // For an expired certificate the span is negative, so it is flipped.
                        // Expired 3 days and 4 hours ago gives Days = -3 and the text shows 3.
                        // Expired under a day ago shows 0.
                        lbFaltam.Text = "Certificado vencido à " + (timeSpanVcto.Days * -1) + " dia(s).";
                    }
                    else
                    {
                        // Days was truncated, so a certificate due in less than a day reads
                        // "Faltam 0 dias" while still valid.
                        lbFaltam.Text = "Faltam " + timeSpanVcto.Days + " dias para vencer!";
                    }
                }
            }
            catch (Exception ex)
            {
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the user's agenda for the days selected in the calendar into the agenda box. With
        /// aviso (after payables were entered) the user is also told when the days hold entries.
        /// </summary>
        void verificaAgenda(bool aviso)
        {
            try
            {
                // The calendar's selection bounds are cut to their Date part before the query, so
                // the time the user clicked never narrows the range. On first load this uses
                // whatever selection calendario starts with.
                List<CL_Agenda> agenda = new NG_Agenda().listar(objDalbetor.u_codigo, calendario.SelectionStart.Date, calendario.SelectionEnd.Date, "T", con);
                // The box is cleared before the null check, so a null result leaves it empty
                // instead of showing the previous listing.
                txtAgenda.Clear();
                if (agenda != null)
                {
                    foreach (CL_Agenda a in agenda)
                    {
                        // Each entry becomes one line of short date, short time and subject, in
                        // the order listar returned them. No sorting happens here.
                        txtAgenda.AppendText(a.a_data.ToShortDateString() + " " + a.a_hora.ToShortTimeString() + " - " + a.a_assunto + Environment.NewLine);
                    }
                    // The message box appears only when aviso is set and at least one entry came
                    // back. An empty list stays silent.
                    if (aviso && agenda.Count > 0)
                    {
                        MessageBox.Show("Há " + agenda.Count + " compromisso(s) na agenda", "Agenda", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception er)
            {
                // Failures are logged and shown but leave txtAgenda in whatever state it reached,
                // possibly partly filled.
                NG_Funcoes.gravaErro(er.ToString(), con);
                MessageBox.Show("ERRO: " + er.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Frm_Menu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the main menu ends the program (Program.Main runs it); it holds nothing that
            // needs releasing first.
        }

        /// <summary>
        /// Keeps the agenda and the certificate panel inside the window when it gets smaller than
        /// the designer's layout; they are moved only when they would be cut off.
        /// </summary>
        private void Frm_Menu_SizeChanged(object sender, EventArgs e)
        {
            // Example: ClientSize.Width 800, gbAgenda.Width 300 and Right 900 gives Left = 500.
            // Math.Max pins the box at 0 when the window is narrower than the box itself.
            if (gbAgenda.Right > ClientSize.Width)
            {
                gbAgenda.Left = Math.Max(0, ClientSize.Width - gbAgenda.Width);
            }
            // Example: ClientSize.Height 600, toolStrip2 25 high, panel 150 high with Bottom 620
            // exceeds 575, so Top becomes 425. Nothing moves the panels back when the window grows
            // again.
            if (gbCertificado.Bottom > ClientSize.Height - toolStrip2.Height)
            {
                gbCertificado.Top = Math.Max(0, ClientSize.Height - toolStrip2.Height - gbCertificado.Height);
            }
        }

        private void lnkPend_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The screen is requested by its key as text, through the same entry point the
            // shortcut buttons use, so the key must match what chamaFormulario recognises.
            chamaFormulario("Cons_ListaCtasReceb");
        }

        private void lbSiteFone_Click(object sender, EventArgs e)
        {
            // The contact line in the status strip is for reading only.
        }

        /// <summary>
        /// Close raises FormClosing, and its handler sets nothing on e, so the close always goes
        /// through.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sobreToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The program's assembly version and the version stored in the company record are
            // shown side by side. A mismatch between program and database is therefore visible
            // here.
            MessageBox.Show("Versão do sistema: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version
                + Environment.NewLine + "Versão do banco: " + objEmpresa.emp_versao + " - " + objEmpresa.emp_dtversao.ToShortDateString(),
                "Sobre", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
