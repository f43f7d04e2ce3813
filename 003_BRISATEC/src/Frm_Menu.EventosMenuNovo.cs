/*
 * Handles clicks from the main menu's items and toolbar buttons, each handler building a new form
 * and opening it. Almost every form receives the same con object held by Frm_Menu, and many also
 * receive the objDalbetor user object, so every window opened from here works on the menu's shared
 * connection and session. Most forms open with ShowDialog, which blocks the menu until the form
 * closes; some use Show and return at once. A few handlers pick the form from values on objEmpresa
 * or objDalbetor, check a user flag before opening, or ask for a mechanic's password first. Two
 * handlers switch to another menu, and one of them re-colours the shared RJCodeUI theme before
 * opening it.
 */
namespace BRISATEC
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using CLASSE;
    using RJCodeUI_M1;
    using RJCodeUI_M1.Models;
    using BRISATEC.CADASTROS;
    using BRISATEC.CONSULTAS;
    using BRISATEC.CONSULTAS.CONTAS_A_RECEBER;
    using BRISATEC.CONSULTAS.ESTOQUE;
    using BRISATEC.CONSULTAS.COMPRAS;
    using BRISATEC.CONSULTAS.VENDAS;
    using BRISATEC.OFICINA;
    using BRISATEC.OFICINA.MARCACAO;
    using BRISATEC.PESQUISAS.PEDIDO.FORNECEDOR_HOMOLOGADO;
    using BRISATEC.FATURAMENTO;
    using BRISATEC.FINANCEIRO;
    using BRISATEC.FINANCEIRO.CONTAS_A_RECEBER;
    using BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.SALDO_CREDOR;
    using BRISATEC.OUTROS;
    using BRISATEC.COMERCIAL;
    using BRISATEC.SERVICOS.INTEGRACAO_FISCAL;
    using BRISATEC.RELATORIOS;
    using BRISATEC.SERVICOS;
    using BRISATEC.POSTO;
    using RJCodeUI_M1.Settings;
    using BRISATEC.COMANDA;
    using BRISATEC.PESQUISAS;
    using BRISATEC.FINANCEIRO.CONTAS_A_PAGAR;
    using BRISATEC.CONTABILIDADE;
    using BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.SALDO_CREDOR_FORNEC;
    using BRISATEC.FINANCEIRO.PREVISAO_ORCAMENTARIA;
    using BRISATEC.SINCRONIZACOES;

    public partial class Frm_Menu : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passes con to the ledger form and stops at ShowDialog until that form is closed, so the
        /// main menu takes no input while the form is open.
        /// </summary>
        private void razãoToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // "PAGAR" selects the payables ledger. The same form is reused for other ledgers with
            // other values.
            Frm_RazaoAux razao = new Frm_RazaoAux(con, "PAGAR");
            razao.ShowDialog();
        }

        /// <summary>
        /// A new Cad_Categoria is built on every click, so this handler never reuses state from an
        /// earlier instance of the form.
        /// </summary>
        private void cadastroDeCategoriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Categoria categoria = new Cad_Categoria(con);
            categoria.ShowDialog();
        }

        /// <summary>
        /// Cons_FluxoCaixa receives only con and no user object, and it opens modally.
        /// </summary>
        private void fluxoDeCaixaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cons_FluxoCaixa fluxoCaixa = new Cons_FluxoCaixa(con);
            fluxoCaixa.ShowDialog();
        }

        /// <summary>
        /// The type is reached through COMERCIAL.PESQUISA_SATISFACAO because that namespace is not
        /// among the using directives above, while its parent BRISATEC.COMERCIAL is.
        /// </summary>
        private void cadastrarPesquisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            COMERCIAL.PESQUISA_SATISFACAO.Cad_PesquisaSatisfacao pesquisa = new COMERCIAL.PESQUISA_SATISFACAO.Cad_PesquisaSatisfacao(con);
            pesquisa.ShowDialog();
        }

        /// <summary>
        /// The XML import form gets objDalbetor along with con, so it has the user object as well
        /// as the menu's connection.
        /// </summary>
        private void importarXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ImportarXmlFornecedor importarXml = new Frm_ImportarXmlFornecedor(con, objDalbetor);
            importarXml.ShowDialog();
        }

        /// <summary>
        /// Frm_ComandoSql runs on the same con as every other form opened from this menu, and the
        /// menu waits until it is closed.
        /// </summary>
        private void comandoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ComandoSql comando = new Frm_ComandoSql(con);
            comando.ShowDialog();
        }

        /// <summary>
        /// Process.Start does not wait for the started program, so the handler returns as soon as
        /// the process is launched and the menu stays usable.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // The path is built from the current working directory, which can differ from the
            // executable's folder if it has been changed. A missing file makes Process.Start
            // throw, and that exception leaves this handler.
            System.Diagnostics.Process.Start(Environment.CurrentDirectory + @"\anydesk.exe");
        }

        private void bandeirasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Bandeiras bandeiras = new Cad_Bandeiras(con);
            bandeiras.ShowDialog();
        }

        /// <summary>
        /// Consulta_NotaFiscal takes the mode string between con and objDalbetor. The handler
        /// returns only when the form closes.
        /// </summary>
        private void cancelaNFSeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "CNFS" selects the mode that Consulta_NotaFiscal opens in for this menu entry.
            Consulta_NotaFiscal consulta = new Consulta_NotaFiscal(con, "CNFS", objDalbetor);
            consulta.ShowDialog();
        }

        /// <summary>
        /// Frm_PesqRequisicao also gets objDalbetor, unlike the registers in this file that receive
        /// only con.
        /// </summary>
        private void pesquisaToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Frm_PesqRequisicao pesqRequis = new Frm_PesqRequisicao(con, objDalbetor);
            pesqRequis.ShowDialog();
        }

        private void faturarOSToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // "R" and 0 are the mode and id arguments that put emite_NFePedido into invoicing
            // service orders. No order is preselected.
            emite_NFePedido emissorOS = new emite_NFePedido(con, "R", objDalbetor, 0);
            // Modal, so a second invoicing window cannot be started from this menu while the first
            // one is open.
            emissorOS.ShowDialog();
        }

        /// <summary>
        /// p_tipoos is read at click time, not when the menu was built, so each click follows the
        /// value objEmpresa holds at that moment.
        /// </summary>
        private void agruparOSPFaturarToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // Only p_tipoos "N" uses the product-requisition grouping. Any other value, including
            // empty, opens the service variant.
            if(objEmpresa.parametros.p_tipoos == "N")
            {
                // Both branches pass the same con and objDalbetor and open modally; only the form
                // type differs.
                emiteNFeAgrupaRequis emissorOS = new emiteNFeAgrupaRequis(con, objDalbetor);
                emissorOS.ShowDialog();
            }
            else
            {
                emiteNFeAgrupaRequisServico emissorOS = new emiteNFeAgrupaRequisServico(con, objDalbetor);
                emissorOS.ShowDialog();
            }
        }

        private void políticaDeVendaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_PoliticaVendas politica = new Cad_PoliticaVendas(con);
            politica.ShowDialog();
        }

        private void manutençãoProdutosImportaNFeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_AlteraProdutoImportaNFe produtoImporta = new Frm_AlteraProdutoImportaNFe(con, objDalbetor);
            produtoImporta.ShowDialog();
        }

        /// <summary>
        /// Cad_OS takes con first and objDalbetor second. The order is not the same for every form:
        /// Cad_TipoServico, Cad_Garantias and Cad_HistUsuario take objDalbetor first.
        /// </summary>
        private void manutençãoToolStripMenuItem14_Click(object sender, EventArgs e)
        {
            Cad_OS osCadastro = new Cad_OS(con, objDalbetor);
            osCadastro.ShowDialog();
        }

        private void tipoDeOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_TipoOS tipoOS = new Cad_TipoOS(con);
            tipoOS.ShowDialog();
        }

        /// <summary>
        /// Cad_Veiculos_Simples is a separate form from Cad_Veiculos, which the next handler opens;
        /// both take only con.
        /// </summary>
        private void cadastroResumidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Veiculos_Simples veiculos = new Cad_Veiculos_Simples(con);
            veiculos.ShowDialog();
        }

        private void cadastroToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cad_Veiculos veic = new Cad_Veiculos(con);
            veic.ShowDialog();
        }

        private void balanceteToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Frm_BalanceteSaldoCredor balanceteSaldo = new Frm_BalanceteSaldoCredor(con);
            balanceteSaldo.ShowDialog();
        }

        /// <summary>
        /// The argument order here is objDalbetor, then con, the reverse of most handlers in this
        /// file.
        /// </summary>
        private void tiposDeServiçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_TipoServico tipoServico = new Cad_TipoServico(objDalbetor, con);
            tipoServico.ShowDialog();
        }

        private void cadastroSimplificadoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the user's name is passed, not the whole user object.
            Cad_ProdutosReduzido produtoReduzido = new Cad_ProdutosReduzido(con, objDalbetor.u_nome);
            produtoReduzido.ShowDialog();
        }

        private void marcaçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This instance is always replaced by senhaMecanico.Mecanico after the dialog closes.
            CL_Mecanico mecanico = new CL_Mecanico();
            // A new password dialog is built on every click, so the password is asked for again
            // each time. The dialog is modal, so Mecanico is read only after the user has closed
            // it.
            Frm_SenhaMecanicos senhaMecanico = new Frm_SenhaMecanicos(con);

            senhaMecanico.ShowDialog();
            mecanico = senhaMecanico.Mecanico;

            // Mecanico is null when the password dialog closes without a mechanic being chosen. In
            // that case nothing opens.
            if (mecanico != null)
            {
                // The trailing 0 is passed as is to Frm_DigitacaoMarcacao.
                Frm_DigitacaoMarcacao marcacao = new Frm_DigitacaoMarcacao(con, mecanico,0);
                // The entry form is modal too, so the handler returns only after both dialogs have
                // closed.
                marcacao.ShowDialog();
            }
        }

        private void digitaçãoToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Frm_DigitacaoPosterior marcacaoPost = new Frm_DigitacaoPosterior(con);
            // Show is modeless. Each click opens another independent window, and the menu stays
            // usable. The same applies to the other handlers that use Show instead of ShowDialog.
            marcacaoPost.Show();
        }

        private void alteraçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_AlteraMarcacoes marcacaoAltera = new Frm_AlteraMarcacoes(con);
            marcacaoAltera.Show();
        }

        private void pOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Pesquisa_Marcacoes_OS pesquisaOS = new Frm_Pesquisa_Marcacoes_OS(con);
            pesquisaOS.Show();
        }

        private void marcaçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Pesquisa_Marcacoes pesquisaAgenda = new Frm_Pesquisa_Marcacoes(con);
            pesquisaAgenda.Show();
        }

        private void pesquisaPClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No owner or caller context is given, so the form runs standalone.
            Frm_PesquisaRequisCliente cliente = new Frm_PesquisaRequisCliente(null, con);
            cliente.ShowDialog();
        }

        private void centroDeCustosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cad_Centrodecustos ccusto = new Cad_Centrodecustos(con);
            ccusto.ShowDialog();
        }

        /// <summary>
        /// Opened with Show, unlike Cad_Centrodecustos in the handler just above, which is modal.
        /// </summary>
        private void tiposToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_DemoCcusto ccustoDemo = new Cad_DemoCcusto(con);
            ccustoDemo.Show();
        }

        private void dREToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Frm_DRECCusto drecc = new Frm_DRECCusto(con);
            drecc.ShowDialog();
        }

        private void produtividadeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Frm_Pesquisa_Produtividade produtividade = new Frm_Pesquisa_Produtividade(con);
            produtividade.ShowDialog();
        }

        private void calendario_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Runs on every date selection. The false argument is passed unchanged to
            // verificaAgenda.
            verificaAgenda(false);
        }

        private void sugestãoDeCompraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_SugestaoCompra sugestaoCompra = new Cons_SugestaoCompra(con);
            sugestaoCompra.ShowDialog();
        }

        private void manutençãoToolStripMenuItem15_Click(object sender, EventArgs e)
        {
            Cad_Requisicao requisicoes = new Cad_Requisicao(con, objDalbetor);
            requisicoes.ShowDialog();
        }

        private void fichaSegmentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_FichaSegmento fichaEquipamento = new Frm_FichaSegmento(con);
            fichaEquipamento.ShowDialog();
        }

        private void cadastraHistoricoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only users with u_gersis "S" can open it. Anyone else clicks with no feedback.
            if (objDalbetor.u_gersis == "S" )
            {
                // The string comparison above is exact and case-sensitive, so a lowercase "s"
                // fails the check. A null u_gersis compares unequal without throwing.
                // Cad_HistUsuario takes objDalbetor before con.
                Cad_HistUsuario hist = new Cad_HistUsuario(objDalbetor,con);
                hist.ShowDialog();
            }            
        }

        private void visitasARealizarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As with the survey register, the full namespace path is written because
            // COMERCIAL.VISITAS.PESQUISAS is not imported above.
            COMERCIAL.VISITAS.PESQUISAS.Frm_PesquisaAssistencia pesquisaAssistencia = new COMERCIAL.VISITAS.PESQUISAS.Frm_PesquisaAssistencia(con);
            pesquisaAssistencia.ShowDialog();
        }

        private void garantiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Garantias garantias = new Cad_Garantias(objDalbetor, con);
            garantias.ShowDialog();
        }

        private void buscarDFeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_VerificaDFe verificaDoc = new Frm_VerificaDFe(con);
            verificaDoc.ShowDialog();
        }

        private void cadastroDeAdicionaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Adicionais adicional = new Cad_Adicionais(con);
            adicional.Show();
        }

        /// <summary>
        /// Like Cad_Adicionais above, this form opens modeless, so both can be open at the same
        /// time as the menu.
        /// </summary>
        private void cadastroDeProdutosAdicionaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_AdicionaisProd associacaoAdicionaisProduto = new Cad_AdicionaisProd(con, objDalbetor);
            associacaoAdicionaisProduto.Show();
        }

        private void produtosFornecedoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_CompraProdutosFornecedores consultaCompraFornecedor = new Cons_CompraProdutosFornecedores(con, objDalbetor);
            consultaCompraFornecedor.ShowDialog();
        }

        private void downloadXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_BaixaXML baixaXML = new Frm_BaixaXML(con);
            baixaXML.ShowDialog();
        }

        /// <summary>
        /// Frm_ImprimeEtiqueta and Frm_ImprimeEtiquetaPorNota, opened by the next handler, are
        /// separate forms reached from two menu items, and both take only con.
        /// </summary>
        private void porProdutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ImprimeEtiqueta imprimeEtiqueta = new Frm_ImprimeEtiqueta(con);
            imprimeEtiqueta.ShowDialog();
        }

        private void porNotaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ImprimeEtiquetaPorNota imprimeEtiqueta = new Frm_ImprimeEtiquetaPorNota(con);
            imprimeEtiqueta.ShowDialog();
        }

        private void liberaOrçamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_LiberaOrcamento orcamento = new Frm_LiberaOrcamento(con);
            orcamento.ShowDialog();
        }

        /// <summary>
        /// Emite_DevolAutomatica is opened with Show, so several can run at once and the handler
        /// does not wait for any of them.
        /// </summary>
        private void DevAutMenuItem7_Click(object sender, EventArgs e)
        {
            Emite_DevolAutomatica emite = new Emite_DevolAutomatica(con, objDalbetor);
            emite.Show();
        }

        private void recebíveisToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Frm_RelRecebiveisFornecHomol relatorio = new Frm_RelRecebiveisFornecHomol(con);
            relatorio.ShowDialog();
        }

        private void aNPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Anp anp = new Cad_Anp(con);
            anp.ShowDialog();
        }

        private void gradeVestuáriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_GradeVestuaria grade = new Frm_GradeVestuaria(con);
            grade.ShowDialog();
        }

        private void reimprimeReciboToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Frm_ReimprimeReciboDuppag reciboDuppag = new Frm_ReimprimeReciboDuppag(con, objDalbetor);
            reciboDuppag.ShowDialog();
        }

        private void qRCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_GeraQRCode geraQRCode = new Frm_GeraQRCode(con);
            geraQRCode.ShowDialog();
        }

        private void btnMenuNovo_Click(object sender, EventArgs e)
        {
            // A fixed User model that Frm_MenuReduzido needs. The real session identity travels
            // separately in objDalbetor.
            User user = new User()
            {
                Id = 1,
                Username = "admin",
                Password = "admin",
                FirstName = "Demo",
                LastName = "Usuario",
                Email = "demo.usuario@mail.example",
                PhoneNumber = "00000000 0000",
                Birthdate = new DateTime(1999, 10, 18)
            };

            // Show is modeless, so this handler returns right away. The main menu is hidden, not
            // closed, so con and objDalbetor stay alive for the reduced menu. Something else has to
            // show or close this form again.
            Frm_MenuReduzido menuUI = new Frm_MenuReduzido(user, con, objDalbetor);
            // A reduced menu that could not load closes itself in its constructor, which disposes
            // it; the main menu then stays as it is.
            if (menuUI.IsDisposed)
            {
                return;
            }
            // Calling Show on a form that has already been disposed throws
            // ObjectDisposedException, which is why the IsDisposed check has to come first.
            menuUI.Show();
            this.Hide();
        }

        private void btnMenu2_Click(object sender, EventArgs e)
        {
            // Everything from reading the colour to closing Frm_MenuUI sits inside the try, so an
            // exception raised inside Frm_MenuUI while it is open also ends in the error box
            // below.
            try
            {
                // An empty menu colour falls back to this default and is written back to the user
                // object, so later reads also see it. A null value is not caught here; it fails at
                // IndexOf below and ends in the error box.
                if (objDalbetor.u_cormenu == "")
                {
                    this.objDalbetor.u_cormenu = "#212a39";
                }

                // Only this local copy loses its '#' below. u_cormenu keeps the value it had,
                // because strings are not changed in place.
                string color = objDalbetor.u_cormenu;

                // Replace removes every '#', not just a leading one, so "#1a2b3c" and "1a2b3c"
                // both become "1a2b3c".
                if (color.IndexOf('#') != -1)
                {
                    color = color.Replace("#", "");
                }

                int r = 0, g = 0, b = 0;

                // Only 6 or 3 hex digits are decoded. Any other length leaves r, g and b at 0, so
                // the menu turns black without an error. Non-hex characters make int.Parse throw a
                // FormatException, which goes to the catch block.
                if (color.Length == 6)
                {
                    // Example: "#FF8000" becomes "FF8000", and the pairs "FF", "80" and "00" parse
                    // as 255, 128 and 0. Upper- and lowercase hex digits both parse.
                    r = int.Parse(color.Substring(0, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    g = int.Parse(color.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    b = int.Parse(color.Substring(4, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                }
                else if (color.Length == 3)
                {
                    // Short form: each digit is doubled before parsing, so "1a2" gives "11", "aa",
                    // "22", which is 17, 170, 34.
                    r = int.Parse(color[0] + color[0].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
                    g = int.Parse(color[1] + color[1].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
                    b = int.Parse(color[2] + color[2].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
                }

                // Two hex digits are at most FF, so each part falls in 0 to 255 and FromArgb never
                // rejects it. The three-argument form gives a fully opaque colour.
                Color cor = Color.FromArgb(r, g, b);

                // The shared RJCodeUI settings are changed before Frm_MenuUI is built, so anything
                // that reads them when the form is created already sees the chosen colour. These
                // are global, so they stay in effect after the dialog closes.
                RJCodeUI_M1.Settings.RJColors.alteraCorMenu(cor);
                // The menu colour and the primary colour both receive the same value.
                RJCodeUI_M1.Settings.UIAppearance.alteraCorPrimary(cor);

                // The colour is also passed straight to Frm_MenuUI. If its constructor throws, the
                // two settings above have already changed, and they stay changed.
                Frm_MenuUI NovoMenu = new Frm_MenuUI(con, objDalbetor, cor);
                NovoMenu.ShowDialog();
            }
            catch (Exception ex)
            {
                // ex.ToString includes the exception type and the stack trace as well as the
                // message.
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cons_VendasTef gets con and objDalbetor and opens modally.
        /// </summary>
        private void tEFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_VendasTef TEF = new Cons_VendasTef(con, objDalbetor);
            TEF.ShowDialog();
        }

        /// <summary>
        /// Cad_Marketplace takes only con, while Frm_EnviaProdutoMarketplace in the next handler
        /// also takes objDalbetor.
        /// </summary>
        private void marketplacesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Marketplace marketplace = new Cad_Marketplace(con);
            marketplace.ShowDialog();
        }

        private void enviarProdutosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_EnviaProdutoMarketplace produtoMarketplace = new Frm_EnviaProdutoMarketplace(con, objDalbetor);
            produtoMarketplace.ShowDialog();
        }

        private void comprasPeriodoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_ComprasPeriodo periodoCompras = new Cons_ComprasPeriodo(con, objDalbetor);
            periodoCompras.ShowDialog();
        }

        /// <summary>
        /// Cad_Tanques, Cad_Bombas and Cad_Bico are three separate modal registers, and each takes
        /// only con.
        /// </summary>
        private void tanquesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Tanques tanques = new Cad_Tanques(con);
            tanques.ShowDialog();
        }

        private void cadastroDeObrasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Obras obras = new Cad_Obras(con);
            obras.ShowDialog();
        }

        private void bicosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Bombas bombas = new Cad_Bombas(con);
            bombas.ShowDialog();
        }

        private void bicosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cad_Bico bico = new Cad_Bico(con);
            bico.ShowDialog();
        }

        /// <summary>
        /// Frm_LMC takes objDalbetor as well as con.
        /// </summary>
        private void lMCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_LMC lMC = new Frm_LMC(con, objDalbetor);
            lMC.ShowDialog();
        }

        private void imprimeDuplicataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ImprimeDuplicata imprimeDuplicata = new Frm_ImprimeDuplicata(con, objDalbetor);
            imprimeDuplicata.ShowDialog();
        }

        private void abastecimentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Abastecimentos abastecimentos = new Frm_Abastecimentos(con, objDalbetor);
            abastecimentos.ShowDialog();
        }

        private void vendasPorConvênioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_VendaConvenio vendaConvenio = new Cons_VendaConvenio(con);
            vendaConvenio.ShowDialog();
        }

        /// <summary>
        /// This handler and the next four open the comanda forms. All of them take con and
        /// objDalbetor except Frm_ImprimeExtrato, which takes only con.
        /// </summary>
        private void cadastrarComandaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_CartaoComanda cartaoComanda = new Cad_CartaoComanda(con, objDalbetor);
            cartaoComanda.ShowDialog();
        }

        private void inserirSaldoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_CarregaComanda carregaComanda = new Frm_CarregaComanda(con, objDalbetor);
            carregaComanda.ShowDialog();
        }

        private void baixarItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_BaixaItemComanda baixaItemComanda = new Frm_BaixaItemComanda(con, objDalbetor);
            baixaItemComanda.ShowDialog();
        }

        private void consultaExtratoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ImprimeExtrato imprimeEstrato = new Frm_ImprimeExtrato(con);
            imprimeEstrato.ShowDialog();
        }

        private void consultaBaixasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ConsultaBaixas consultaBaixas = new Frm_ConsultaBaixas(con, objDalbetor);
            consultaBaixas.ShowDialog();
        }

        private void digitaTítuloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_DigitaTitulo digitaTitulo = new Frm_DigitaTitulo(con);
            digitaTitulo.ShowDialog();
        }

        private void domínioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_IntegraDominio integraDominio = new Frm_IntegraDominio(con);
            integraDominio.ShowDialog();
        }

        /// <summary>
        /// Of the forms opened by this handler and the next three, Frm_LctoSaldoCredorFornec and
        /// Frm_ApropriarSaldoFornec take objDalbetor, while Pesq_FichaCredorFornec and
        /// Frm_BalanceteSaldoFornec take only con.
        /// </summary>
        private void controleSaldoCredorToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Frm_LctoSaldoCredorFornec lctoSaldoCredor = new Frm_LctoSaldoCredorFornec(con, objDalbetor);
            lctoSaldoCredor.ShowDialog();
        }

        private void pesquisaFornecedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Pesq_FichaCredorFornec pesquisaFichaSaldoCredor = new Pesq_FichaCredorFornec(con);
            pesquisaFichaSaldoCredor.ShowDialog();
        }

        private void apropriarSaldoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Frm_ApropriarSaldoFornec apropriarSaldo = new Frm_ApropriarSaldoFornec(con, objDalbetor);
            apropriarSaldo.ShowDialog();
        }

        private void balanceteToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Frm_BalanceteSaldoFornec balanceteSaldoFornec = new Frm_BalanceteSaldoFornec(con);
            balanceteSaldoFornec.ShowDialog();
        }

        private void municípioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_Municipio municipio = new Cad_Municipio(con);
            municipio.ShowDialog();
        }

        /// <summary>
        /// Frm_GeraLctoCtbPosterior also gets objDalbetor, and it opens modally.
        /// </summary>
        private void geraLançamentoPosteriorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_GeraLctoCtbPosterior geraLctoCtbPosterior = new Frm_GeraLctoCtbPosterior(con, objDalbetor);
            geraLctoCtbPosterior.ShowDialog();
        }

        private void cadastrarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cad_PrevisaoOrcam cadPrevOrcam = new Cad_PrevisaoOrcam(con);
            // Modeless like the other budget-forecast forms, so register, search and chart windows
            // can be open side by side.
            cadPrevOrcam.Show();
        }

        private void pesquisaToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Frm_PesqPrevisaoOrcam pesqPrevOrcam = new Frm_PesqPrevisaoOrcam(con);
            pesqPrevOrcam.Show();
        }

        private void gráficoOrçamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_GraficoPrevisaoOrcam graficoPrevisao = new Frm_GraficoPrevisaoOrcam(con);
            graficoPrevisao.Show();
        }

        /// <summary>
        /// Frm_RecalculaDashboard is modal, so the menu waits until it is closed.
        /// </summary>
        private void recalculaDashboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_RecalculaDashboard recalculaDashboard = new Frm_RecalculaDashboard(con);
            recalculaDashboard.ShowDialog();
        }

        private void alteraPreçosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exact, case-sensitive match. Every other emissor value gets the per-product price
            // editor.
            if(objEmpresa.emp_emissor == "EXCLUSIVE")
            {
                // The two branches build different form types with different arguments:
                // Frm_AlteraPrecoGrupo gets objDalbetor, and Cad_ProdAltera gets only con. Both
                // open modeless.
                Frm_AlteraPrecoGrupo alteraPreco = new Frm_AlteraPrecoGrupo(con, objDalbetor);
                alteraPreco.Show();
            }
            else
            {
                Cad_ProdAltera alteraPreco = new Cad_ProdAltera(con);
                alteraPreco.Show();
            }                
        }

        /// <summary>
        /// Frm_AumentaPrecos opens with Show, like the price editors above, so the handler returns
        /// at once.
        /// </summary>
        private void aumentoDePreçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_AumentaPrecos aumentaPreco = new Frm_AumentaPrecos(con, objDalbetor);
            aumentaPreco.Show();
        }

        /// <summary>
        /// Cons_VendaPeriodo opens modeless, while Cons_ComprasPeriodo, opened by a handler above,
        /// is modal.
        /// </summary>
        private void vendasPorPeríodoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_VendaPeriodo vendaPeriodo = new Cons_VendaPeriodo(con, objDalbetor);
            vendaPeriodo.Show();
        }

        private void geraArquivoLivrosFiscaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_GeraArqLivroFiscal arqLivroFiscal = new Frm_GeraArqLivroFiscal(con);
            arqLivroFiscal.ShowDialog();
        }

        private void comissãoPeríodoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cons_ComissaoVendedor consComissaoVendedor = new Cons_ComissaoVendedor(con);
            consComissaoVendedor.ShowDialog();
        }

        /// <summary>
        /// Frm_ProspeccaoLeads takes only con and opens modally, like most of the query forms here.
        /// </summary>
        private void prospecçãoDeLeadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_ProspeccaoLeads frmProspeccaoLeads = new Frm_ProspeccaoLeads(con);
            frmProspeccaoLeads.ShowDialog();
        }
    }
}
