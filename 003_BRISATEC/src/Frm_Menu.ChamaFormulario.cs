/*
 * Maps a menu key string to the screen it opens. chamaFormulario compares btn against literal keys
 * in one long if/else chain. On the first match it builds a new form with the shared connection
 * con, usually along with objDalbetor or its u_email, and shows it either modeless with Show or
 * modal with ShowDialog. Some keys pick between two forms, or between modal and modeless, from
 * objEmpresa.emp_emissor or objEmpresa.parametros.p_tppedido, and some first run a gate dialog
 * whose result decides whether anything opens. Keys with a suffix in parentheses, such as
 * Cad_ImportaNFe(1), open the same form with that value as a constructor argument, and any
 * exception escaping a branch is logged through NG_Funcoes.gravaErro and shown to the user.
 */
using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using FontAwesome.Sharp;
using RJCodeUI_M1;

namespace BRISATEC
{
    public partial class Frm_Menu : Form
    {
        /// <summary>
        /// Keys are matched with string ==, which is ordinal and case-sensitive, so callers must
        /// pass them exactly as written here, parentheses included. A null or unknown btn matches
        /// nothing and returns silently. Every match constructs a fresh instance, so calling again
        /// for a modeless screen opens another copy instead of focusing the first. Branches that
        /// read a member of objDalbetor or objEmpresa need those fields assigned first; otherwise a
        /// NullReferenceException reaches the catch below.
        /// </summary>
        private void chamaFormulario(string btn)
        {
            // The handler covers only work done inside this call. Show returns at once, so an
            // exception raised later inside a modeless form happens outside this try. ShowDialog
            // keeps the call open until the dialog closes.
            try
            {
                if (btn == "Cad_Participantes")
                {
                    // Only the u_email string is passed, not the whole objDalbetor. Show returns
                    // immediately, so the menu stays usable while the registration screen is open.
                    BRISATEC.CADASTROS.Cad_Participantes frm = new BRISATEC.CADASTROS.Cad_Participantes(con, objDalbetor.u_email);
                    frm.Show();

                }
                else if (btn == "Cad_Produtos")
                {
                    BRISATEC.CADASTROS.Cad_Produtos frm = new BRISATEC.CADASTROS.Cad_Produtos(con, objDalbetor.u_email);
                    frm.Show();
                   
                }
                else if (btn == "Cons_FichaCliente")
                {
                    // The literal "CONSULTA" is passed as the mode argument. Cons_FichaFornec
                    // below receives the same value, while Cons_ListaCtasPagar gets an empty
                    // string in that position.
                    BRISATEC.CONSULTAS.CONTAS_A_RECEBER.Cons_FichaCliente frm = new BRISATEC.CONSULTAS.CONTAS_A_RECEBER.Cons_FichaCliente(con, "CONSULTA", objDalbetor);
                    frm.Show();
                    
                }
                else if (btn == "Cons_FichaFornec")
                {
                    BRISATEC.CONSULTAS.CONTAS_A_PAGAR.Cons_FichaFornec frm = new BRISATEC.CONSULTAS.CONTAS_A_PAGAR.Cons_FichaFornec(con, "CONSULTA", objDalbetor);
                    frm.Show();
                   
                }
                else if (btn == "Frm_RecebeCliente")
                {
                    BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO.Frm_RecebeCliente frm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO.Frm_RecebeCliente(con, objDalbetor);
                    frm.Show();
                   
                }
                else if (btn == "emite_NFePedido")
                {
                    // The same emite_NFePedido form serves two keys. "P" is passed here and "R"
                    // for emite_NFeRequis, with 0 as the last argument in both. ShowDialog blocks
                    // the menu until the user closes it.
                    BRISATEC.FATURAMENTO.emite_NFePedido frm = new BRISATEC.FATURAMENTO.emite_NFePedido(con, "P", objDalbetor, 0);
                    frm.ShowDialog();
                }
                else if (btn == "emite_NFeRequis")
                {
                    BRISATEC.FATURAMENTO.emite_NFePedido frm = new BRISATEC.FATURAMENTO.emite_NFePedido(con, "R", objDalbetor, 0);
                    frm.ShowDialog();
                }
                else if (btn == "Cad_Pedido")
                {
                    // Only a p_tppedido of exactly "P" triggers the salesperson gate. Any other
                    // value, including null, takes the else branch and opens Cad_Pedido with no
                    // salesperson. If parametros itself is null, the read throws and the catch
                    // reports it.
                    if (objEmpresa.parametros.p_tppedido == "P")
                    {
                        CLASSE.CL_Convenio vendedor = new CLASSE.CL_Convenio();

                        // ShowDialog blocks here, so frm.vendedor is read only after the password
                        // dialog has closed and holds whatever that dialog left in it.
                        BRISATEC.OUTROS.Frm_SenhaVendedor frm = new BRISATEC.OUTROS.Frm_SenhaVendedor(con);
                        frm.ShowDialog();

                        vendedor = frm.vendedor;

                        // A null vendedor, for example after the dialog is cancelled, ends the
                        // branch with no order screen and no message. A non-null one is handed to
                        // Cad_Pedido together with the user's email.
                        if (vendedor != null)
                        {
                            BRISATEC.CADASTROS.Cad_Pedido frmpd = new BRISATEC.CADASTROS.Cad_Pedido(con, vendedor, objDalbetor.u_email);
                            frmpd.Show();
                        }
                    }
                    else
                    {
                        // Without the gate the order screen gets null in the salesperson position,
                        // the same shape as the gated call but with no vendedor.
                        BRISATEC.CADASTROS.Cad_Pedido frm = new BRISATEC.CADASTROS.Cad_Pedido(con, null, objDalbetor.u_email);
                        frm.Show();
                    }
                    
                }
                else if (btn == "Cad_Nfce")
                {
                    // The form is constructed before the decision so that both paths show the same
                    // instance. Only the display mode depends on the emissor.
                    BRISATEC.FATURAMENTO.emite_Nfce frm = new BRISATEC.FATURAMENTO.emite_Nfce(con,objDalbetor,null,"",false);
                    
                    // The nine emissor codes listed open the NFC-e screen modally. Every other
                    // value opens it modeless, including null, because null != "literal" is true
                    // for all nine tests. The emite_Nfce branch repeats this exact list, so both
                    // keys stay consistent only if the two lists are edited together.
                    if (objEmpresa.emp_emissor != "AIRSOFT" && objEmpresa.emp_emissor != "GALBEVEL" && objEmpresa.emp_emissor != "VALTATOR" 
                        && objEmpresa.emp_emissor != "CALTETRA" && objEmpresa.emp_emissor != "MISTER" && objEmpresa.emp_emissor != "PEZINHO" 
                        && objEmpresa.emp_emissor != "ELROLIX" && objEmpresa.emp_emissor != "ALLARIX" && objEmpresa.emp_emissor != "MIVATO")
                    {
                        frm.Show();
                    }
                    else
                    {
                        frm.ShowDialog();
                    }

                }
                else if (btn == "Frm_PesqPedidoData")
                {
                    BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoData frm = new BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoData(con,objDalbetor);
                    frm.Show();

                }
                else if (btn == "Cons_ListaCtasPagar")
                {
                    BRISATEC.CONSULTAS.CONTAS_A_PAGAR.Cons_ListaCtasPagar frm = new BRISATEC.CONSULTAS.CONTAS_A_PAGAR.Cons_ListaCtasPagar(con, "", objDalbetor);
                    frm.Show();
                    
                }
                else if (btn == "Frm_DigCtasPagar")
                {
                    // This branch opens the payables entry screen modally, which matters for the
                    // next step.
                    BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.Frm_DigCtasPagar frm = new BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.Frm_DigCtasPagar(con, objDalbetor);
                    frm.ShowDialog();
                    // This call runs only after the modal payables screen closes, because
                    // ShowDialog blocks until then. Switching to Show would run it immediately,
                    // before the user has entered anything.
                    this.verificaAgenda(true);
                }
                else if (btn == "Cad_ImportaNFe(1)")
                {
                    // Both Cad_ImportaNFe keys open the same import form. The integer in the key's
                    // parentheses, 1 here and 2 below, is passed as the second constructor
                    // argument.
                    BRISATEC.CADASTROS.IMPORTACAO.Cad_ImportaNFe frm = new BRISATEC.CADASTROS.IMPORTACAO.Cad_ImportaNFe(con,1, objDalbetor);
                    frm.Show();
                   
                }
                else if (btn == "Cad_ImportaNFe(2)")
                {
                    BRISATEC.CADASTROS.IMPORTACAO.Cad_ImportaNFe frm = new BRISATEC.CADASTROS.IMPORTACAO.Cad_ImportaNFe(con,2, objDalbetor);
                    frm.Show();
                   
                }
                else if (btn == "Frm_ReimprimeNFe")
                {
                    BRISATEC.OUTROS.Frm_ReimprimeNFe frm = new BRISATEC.OUTROS.Frm_ReimprimeNFe(con, objDalbetor);
                    frm.Show();
                   
                }
                else if (btn == "Frm_EncerraPedido")
                {
                    // One specific emissor code opens Frm_EncerraPedido2 from the RECEBIMENTO
                    // namespace. Every other value opens Frm_EncerraPedido from CONTAS_A_RECEBER.
                    // Both are modal.
                    if (objEmpresa.emp_emissor == "NINFA")
                    {
                        BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO.Frm_EncerraPedido2 frm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO.Frm_EncerraPedido2(con, objDalbetor);
                        frm.ShowDialog();
                    }
                    else
                    {
                        BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.Frm_EncerraPedido frm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.Frm_EncerraPedido(con, objDalbetor);
                        frm.ShowDialog();
                    }
                    
                }
                else if (btn == "Cons_ListaCtasReceb")
                {
                    BRISATEC.CONSULTAS.CONTAS_A_RECEBER.Cons_ListaCtasReceb frm = new BRISATEC.CONSULTAS.CONTAS_A_RECEBER.Cons_ListaCtasReceb(con, objDalbetor);
                    frm.ShowDialog();
                    
                }
                else if (btn == "Frm_CartaCorrecao")
                {
                    BRISATEC.OUTROS.Frm_CartaCorrecao frm = new BRISATEC.OUTROS.Frm_CartaCorrecao(con);
                    frm.ShowDialog();
                    
                }
                else if (btn == "Consulta_NotaFiscal(CNS)")
                {
                    // The "CNS" inside the key's parentheses is passed as the form's mode
                    // argument, following the same pattern as the other suffixed keys.
                    BRISATEC.CONSULTAS.Consulta_NotaFiscal frm = new BRISATEC.CONSULTAS.Consulta_NotaFiscal(con, "CNS", objDalbetor);
                    frm.ShowDialog();
                    
                }
                else if (btn == "emite_MDFe")
                {
                    BRISATEC.TRANSPORTADORA.emite_MDFe frm = new BRISATEC.TRANSPORTADORA.emite_MDFe(con, objDalbetor);
                    frm.ShowDialog();
                }
                else if (btn == "Frm_PesqParticip")
                {
                    BRISATEC.PESQUISAS.Frm_PesqParticip frm = new BRISATEC.PESQUISAS.Frm_PesqParticip(con);
                    frm.ShowDialog();


                }
                else if (btn == "emite_Nfce")
                {
                    BRISATEC.FATURAMENTO.emite_Nfce frm = new BRISATEC.FATURAMENTO.emite_Nfce(con,objDalbetor,null,"",false);
                    // This is the mirror of the Cad_Nfce decision. The same nine codes make the
                    // form modal, and any other emissor, null included, gets a modeless window.
                    if (objEmpresa.emp_emissor != "AIRSOFT" && objEmpresa.emp_emissor != "GALBEVEL" && objEmpresa.emp_emissor != "VALTATOR" && objEmpresa.emp_emissor != "CALTETRA" && objEmpresa.emp_emissor != "MISTER" && objEmpresa.emp_emissor != "PEZINHO" && objEmpresa.emp_emissor != "ELROLIX" && objEmpresa.emp_emissor != "ALLARIX" && objEmpresa.emp_emissor != "MIVATO")
                    {
                        frm.Show();
                    }
                    else
                    {
                        frm.ShowDialog();
                    }
                }
                else if(btn == "Frm_PesqEst")
                {
                    // A single emissor code opens Frm_PesqEstoque and all others open Frm_PesqEst.
                    // Both take the same arguments and both are modeless.
                    if(objEmpresa.emp_emissor == "LIDER")
                    {
                        BRISATEC.PESQUISAS.Frm_PesqEstoque ncfrm = new BRISATEC.PESQUISAS.Frm_PesqEstoque(con, objDalbetor);
                        ncfrm.Show();
                    }
                    else
                    {
                        BRISATEC.PESQUISAS.Frm_PesqEst ncfrm = new BRISATEC.PESQUISAS.Frm_PesqEst(con, objDalbetor);
                        ncfrm.Show();
                    }
                    
                }
                else if (btn == "emite_NFeSaida")
                {
                    
                    // The NF-e output form is opened modeless with the literal "V" and the number
                    // 2 ahead of objDalbetor.
                    BRISATEC.FATURAMENTO.emite_NFeSaida ncfrm = new BRISATEC.FATURAMENTO.emite_NFeSaida(con,"V",2,objDalbetor);
                    ncfrm.Show();
                }
                else if (btn == "Cad_Lote")
                {
                    BRISATEC.CADASTROS.Cad_Lote ncfrm = new BRISATEC.CADASTROS.Cad_Lote(con,objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Cad_ClientePDV")
                {
                    // This constructor takes null first and objEmpresa rather than objDalbetor,
                    // with con last. Check the parameter order when editing it.
                    BRISATEC.CADASTROS.Cad_ClientePDV ncfrm = new BRISATEC.CADASTROS.Cad_ClientePDV(null,objEmpresa,con);
                    ncfrm.ShowDialog();
                }
                else if(btn == "Frm_GeraRemessaBco")
                {
                    // The remittance form receives only the connection, while the bank-return
                    // importer below also gets objDalbetor.
                    BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO.Frm_GeraRemessaBco ncfrm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO.Frm_GeraRemessaBco(con);
                    ncfrm.ShowDialog();
                }else if(btn == "Frm_ImportaRetBanco")
                {
                    BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO.Frm_ImportaRetBanco ncfrm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO.Frm_ImportaRetBanco(con, objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if(btn == "Cad_ProdutosReduzido")
                {
                    BRISATEC.CADASTROS.Cad_ProdutosReduzido ncfrm = new BRISATEC.CADASTROS.Cad_ProdutosReduzido(con, objDalbetor.u_email);
                    ncfrm.Show();
                }
                else if(btn == "Dig_Pedidos")
                {
                    BRISATEC.CADASTROS.Dig_Pedidos ncfrm = new BRISATEC.CADASTROS.Dig_Pedidos(con,objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if(btn == "Frm_ManCtasPagar")
                {
                    BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.Frm_ManCtasPagar ncfrm = new BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.Frm_ManCtasPagar(con,objDalbetor, null);
                    ncfrm.Show();
                }
                else if(btn == "Cad_Oserv_simplificada")
                {
                    BRISATEC.CADASTROS.Cad_Oserv_simplificada ncfrm = new BRISATEC.CADASTROS.Cad_Oserv_simplificada(con, objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if(btn == "Frm_PgtoFornecedor")
                {
                    BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO.Frm_PgtoFornecedor ncfrm = new BRISATEC.FINANCEIRO.CONTAS_A_PAGAR.PAGAMENTO.Frm_PgtoFornecedor(con, objDalbetor);
                    ncfrm.Show();
                }
                else if(btn == "Frm_CadastraBateria")
                {
                    BRISATEC.KART.Frm_CadastraBateria ncfrm = new BRISATEC.KART.Frm_CadastraBateria(con, objDalbetor);
                    ncfrm.Show();
                }
                else if(btn == "Frm_GravadorCartaoKart")
                {
                    // This form is named without a namespace and built with no arguments, so it
                    // resolves from BRISATEC or the imported namespaces and does not receive con.
                    Frm_GravadorCartaoKart ncfrm = new Frm_GravadorCartaoKart();
                    ncfrm.ShowDialog();
                }
                else if(btn == "Frm_RelatorioCorrida")
                {
                    BRISATEC.KART.Frm_RelatorioCorrida ncfrm = new BRISATEC.KART.Frm_RelatorioCorrida(con);
                    ncfrm.Show();
                }
                else if(btn == "Frm_ExibeGridTV")
                {
                    BRISATEC.KART.Frm_ExibeGridTV ncfrm = new BRISATEC.KART.Frm_ExibeGridTV(con);
                    ncfrm.Show();
                }
                else if(btn == "Cons_MelhorVolta(V)")
                {
                    // Both best-lap keys open Cons_MelhorVolta, passing the letter from the key's
                    // parentheses ("V" here, "P" below) as the second argument.
                    BRISATEC.KART.Cons_MelhorVolta ncfrm = new BRISATEC.KART.Cons_MelhorVolta(con,"V");
                    ncfrm.ShowDialog();
                }
                else if(btn == "Cons_MelhorVolta(P)")
                {
                    BRISATEC.KART.Cons_MelhorVolta ncfrm = new BRISATEC.KART.Cons_MelhorVolta(con, "P");
                    ncfrm.ShowDialog();
                }
                else if(btn == "Cad_Orcamento")
                {
                    BRISATEC.CADASTROS.Cad_Orcamento ncfrm = new BRISATEC.CADASTROS.Cad_Orcamento(con, objDalbetor);
                    ncfrm.Show();
                }
                else if(btn == "Cons_PedidoDelivery")
                {
                    BRISATEC.CONSULTAS.Cons_PedidoDelivery ncfrm = new BRISATEC.CONSULTAS.Cons_PedidoDelivery(con, objDalbetor);
                    ncfrm.Show();
                }
                else if (btn == "Cad_DigMovimento")
                {
                    // Cad_DigMovimento receives 0 as a third argument after con and objDalbetor.
                    BRISATEC.CADASTROS.Cad_DigMovimento ncfrm = new BRISATEC.CADASTROS.Cad_DigMovimento(con, objDalbetor,0);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_AddVolta")
                {
                    BRISATEC.KART.Frm_AddVolta ncfrm = new BRISATEC.KART.Frm_AddVolta(con);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_PesqPedidoMesa")
                {
                    BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoMesa ncfrm = new BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoMesa(con);
                    ncfrm.Show();
                }
                else if (btn == "Cad_MovCaixa")
                {
                    // Here objDalbetor comes before con, as it also does for Cad_Garantias,
                    // Frm_RecebeCodigoBarras and Frm_FaturaPedidoTerc. Most other constructors in
                    // this method take con first.
                    BRISATEC.CONTABILIDADE.Cad_MovCaixa ncfrm = new BRISATEC.CONTABILIDADE.Cad_MovCaixa(objDalbetor, con);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_CobrancaMensal")
                {
                    BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO.Frm_CobrancaMensal ncfrm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.BOLETO_BANCARIO.Frm_CobrancaMensal(con, objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_Razao")
                {
                    BRISATEC.CONTABILIDADE.Frm_Razao ncfrm = new BRISATEC.CONTABILIDADE.Frm_Razao(con);
                    ncfrm.Show();
                }
                else if (btn == "Cad_EntSaiValores")
                {
                    BRISATEC.FINANCEIRO.FRENTE_DE_CAIXA.Cad_EntSaiValores ncfrm = new BRISATEC.FINANCEIRO.FRENTE_DE_CAIXA.Cad_EntSaiValores(con, objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Cad_Cupom")
                {
                    BRISATEC.CADASTROS.Cad_Cupom ncfrm = new BRISATEC.CADASTROS.Cad_Cupom(con);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_PesqPedidoParticip")
                {
                    BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoParticip ncfrm = new BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoParticip(con);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Cad_Veiculos_Simples")
                {
                    BRISATEC.CADASTROS.Cad_Veiculos_Simples ncfrm = new BRISATEC.CADASTROS.Cad_Veiculos_Simples(con);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Cad_DigTransferencia")
                {
                    BRISATEC.CADASTROS.Cad_DigTransferencia ncfrm = new BRISATEC.CADASTROS.Cad_DigTransferencia(con, objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_MesasComanda")
                {
                    BRISATEC.COMANDA.Frm_MesasComanda ncfrm = new BRISATEC.COMANDA.Frm_MesasComanda(con, objDalbetor);
                    ncfrm.Show();
                }
                else if (btn == "Frm_AcertaCusto")
                {
                    // This is a three-step gate: Yes/No confirmation, then password, then an audit
                    // insert. The cost form opens only if all three succeed. Any answer other than
                    // Yes ends the branch without opening anything.
                    DialogResult resp = MessageBox.Show("Esta opção quando confirmada alterará TODOS os custos pelo valor informado. Movimentos de ENTRADA e SAIDA dos produtos. Deseja continuar?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (resp == DialogResult.Yes)
                    {
                        BRISATEC.OUTROS.Frm_Senha ncfrm = new BRISATEC.OUTROS.Frm_Senha(con, "N", "N", "N", "N", "S");
                        // The password dialog is modal, so ncfrm.senha is read only after it
                        // closes.
                        ncfrm.ShowDialog();
                        bool liberado = ncfrm.senha;

                        // A false result shows a warning and stops. No history row is written and
                        // the cost form is not opened.
                        if (!liberado)
                        {
                            MessageBox.Show("Não foi possível liberar a alteração", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            //registra histórico de liberação da alteração
                            string strSql = "INSERT INTO hist_usuario (h_data, h_arquivo, h_usuario, h_descrica) VALUES('@h_data', 'Frm_AcertaCusto', '@h_usuario', 'Usuário liberou alteração de custo por senha')";
                            // The placeholders sit inside quoted SQL literals and are replaced as
                            // plain text. The date goes in first, so a user value that happens to
                            // contain "@h_data" is inserted afterwards and left untouched. In this
                            // custom format the slash is the current culture's date separator, not
                            // a literal character, and no time part is included.
                            strSql = strSql.Replace("@h_data", DateTime.Now.ToString("yyyy/MM/dd"));
                            // A null u_email becomes an empty string. Each single quote is doubled
                            // so the value stays inside its quoted literal: a'b becomes a''b.
                            strSql = strSql.Replace("@h_usuario", (objDalbetor.u_email ?? "").Replace("'", "''"));

                            // The code treats the exact string "OK" as success. Any other return
                            // value is treated as error text.
                            string retorno = NEGOCIO.NG_Funcoes.att(strSql, con);

                            // The history row must be saved before the cost form opens. If the
                            // insert fails, its error text is shown and the form stays closed.
                            if (retorno != "OK")
                            {
                                MessageBox.Show("Não foi possível salvar o histórico de liberação. Erro: " + retorno, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            else
                            {
                                BRISATEC.OUTROS.Frm_AcertaCusto frm = new BRISATEC.OUTROS.Frm_AcertaCusto(con, objDalbetor, objEmpresa);
                                frm.ShowDialog();
                            }
                        }
                    }

                }
                else if (btn == "Cad_Oservico")
                {
                    // The ELVIVEL emissor gets Cad_Oserv. All other companies get Cad_Oservico.
                    if (objEmpresa.emp_emissor == "ELVIVEL")
                    {
                        BRISATEC.CADASTROS.Cad_Oserv ncfrm = new BRISATEC.CADASTROS.Cad_Oserv(con, objDalbetor);
                        ncfrm.ShowDialog();
                    }
                    else
                    {
                        BRISATEC.CADASTROS.Cad_Oservico ncfrm = new BRISATEC.CADASTROS.Cad_Oservico(con, objDalbetor);
                        ncfrm.ShowDialog();
                    }
                }
                else if (btn == "Cons_OSEquip")
                {
                    // The equipment service-order lookup gets only the connection and opens
                    // modally.
                    BRISATEC.CONSULTAS.OS_EQUIPAMENTO.Cons_OSEquip ncfrm = new BRISATEC.CONSULTAS.OS_EQUIPAMENTO.Cons_OSEquip(con);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Cad_Equipamentos")
                {
                    BRISATEC.CADASTROS.Cad_Equipamentos  ncfrm = new BRISATEC.CADASTROS.Cad_Equipamentos(con);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_ComandaBalcao")
                {
                    BRISATEC.COMANDA.Frm_ComandaBalcao ncfrm = new BRISATEC.COMANDA.Frm_ComandaBalcao(con, objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Cad_AgendaWeb")
                {
                    BRISATEC.CADASTROS.Cad_AgendaWeb ncfrm = new BRISATEC.CADASTROS.Cad_AgendaWeb(con, objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_FaturaPedidoApp")
                {
                    BRISATEC.FATURAMENTO.Frm_FaturaPedidoApp ncfrm = new BRISATEC.FATURAMENTO.Frm_FaturaPedidoApp(con, objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_PesqOserv")
                {
                    BRISATEC.PESQUISAS.Frm_PesqOserv ncfrm = new BRISATEC.PESQUISAS.Frm_PesqOserv(con);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Cad_Garantias")
                {
                    BRISATEC.CADASTROS.Cad_Garantias ncfrm = new BRISATEC.CADASTROS.Cad_Garantias(objDalbetor,con);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_PesqPedidoCod")
                {
                    BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoCod ncfrm = new BRISATEC.PESQUISAS.PEDIDO.Frm_PesqPedidoCod(con, objDalbetor);
                    ncfrm.ShowDialog();
                }
                else if (btn == "Frm_ImprimeEtiqueta")
                {
                    BRISATEC.OUTROS.Frm_ImprimeEtiqueta ncfrm = new BRISATEC.OUTROS.Frm_ImprimeEtiqueta(con);
                    ncfrm.ShowDialog();
                }
                else
                {
                    // The dispatch continues in a nested if/else chain with no final else. A key
                    // that matches neither chain opens nothing and shows no message.
                    if (btn == "Cons_MovProdutos")
                    {
                        BRISATEC.CONSULTAS.ESTOQUE.Cons_MovProdutos ncfrm = new BRISATEC.CONSULTAS.ESTOQUE.Cons_MovProdutos(con, objDalbetor);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Cad_Categoria")
                    {
                        BRISATEC.CADASTROS.Cad_Categoria ncfrm = new BRISATEC.CADASTROS.Cad_Categoria(con);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Cons_VendasVendedorProduto")
                    {
                        BRISATEC.CONSULTAS.VENDAS.Cons_VendasVendedorProduto ncfrm = new BRISATEC.CONSULTAS.VENDAS.Cons_VendasVendedorProduto(con, objDalbetor);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Frm_TrocaSenhaUsuario")
                    {
                        BRISATEC.OUTROS.Frm_TrocaSenhaUsuario ncfrm = new BRISATEC.OUTROS.Frm_TrocaSenhaUsuario(con, objDalbetor);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Frm_BaixaXML")
                    {
                        BRISATEC.OUTROS.Frm_BaixaXML ncfrm = new BRISATEC.OUTROS.Frm_BaixaXML(con);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Frm_RecebeCodigoBarras")
                    {
                        BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO.Frm_RecebeCodigoBarras ncfrm = new BRISATEC.FINANCEIRO.CONTAS_A_RECEBER.RECEBIMENTO.Frm_RecebeCodigoBarras(objDalbetor, con);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Cad_MovAnimais")
                    {
                        BRISATEC.CADASTROS.Cad_MovAnimais ncfrm = new BRISATEC.CADASTROS.Cad_MovAnimais(con, objDalbetor);
                        ncfrm.Show();
                    }
                    else if (btn == "Cad_Adicionais")
                    {
                        BRISATEC.CADASTROS.Cad_Adicionais ncfrm = new BRISATEC.CADASTROS.Cad_Adicionais(con);
                        ncfrm.Show();
                    }
                    else if (btn == "Cad_AdicionaisProd")
                    {
                        BRISATEC.CADASTROS.Cad_AdicionaisProd ncfrm = new BRISATEC.CADASTROS.Cad_AdicionaisProd(con,objDalbetor);
                        ncfrm.Show();
                    }
                    else if (btn == "SPED")
                    {
                        // This launches a separate executable instead of a form. The returned
                        // Process is not kept, so this method does not wait for it. If the program
                        // cannot be started, for example because the file is absent, Process.Start
                        // throws and the catch below logs and shows the error.
                        ProcessStartInfo NomeCaminho = new ProcessStartInfo(@"C:\\SPED\\fat_fiscal.exe");
                        Process.Start(NomeCaminho);
                    }
                    else if (btn == "Frm_NFCeNaoAutorizada")
                    {
                        // The form for unauthorized NFC-e receives null between con and
                        // objDalbetor.
                        BRISATEC.OUTROS.Frm_NFCeNaoAutorizada ncfrm = new BRISATEC.OUTROS.Frm_NFCeNaoAutorizada(con, null, objDalbetor);
                        ncfrm.ShowDialog();

                    }
                    else if (btn == "Frm_ExportaBalanca")
                    {
                        BRISATEC.OUTROS.Frm_ExportaBalanca ncfrm = new BRISATEC.OUTROS.Frm_ExportaBalanca(con);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Cad_Animais")
                    {
                        BRISATEC.CADASTROS.Cad_Animais ncfrm = new BRISATEC.CADASTROS.Cad_Animais(con);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Cad_ParticipSimples")
                    {
                        BRISATEC.CADASTROS.Cad_ParticipSimples ncfrm = new BRISATEC.CADASTROS.Cad_ParticipSimples(con);
                        ncfrm.ShowDialog();
                    }
                    else if(btn == "Cad_CartaoComanda")
                    {
                        BRISATEC.COMANDA.Cad_CartaoComanda ncfrm = new BRISATEC.COMANDA.Cad_CartaoComanda(con,objDalbetor);
                        ncfrm.ShowDialog();
                    }
                    else if(btn == "Frm_CarregaComanda")
                    {
                        BRISATEC.COMANDA.Frm_CarregaComanda ncfrm = new BRISATEC.COMANDA.Frm_CarregaComanda(con, objDalbetor);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Frm_BaixaItemComanda")
                    {
                        BRISATEC.COMANDA.Frm_BaixaItemComanda ncfrm = new BRISATEC.COMANDA.Frm_BaixaItemComanda(con,objDalbetor);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Frm_ImprimeExtrato")
                    {
                        BRISATEC.COMANDA.Frm_ImprimeExtrato ncfrm = new BRISATEC.COMANDA.Frm_ImprimeExtrato(con);
                        ncfrm.ShowDialog();
                    }
                    else if(btn == "Frm_ExclusaoPedidos")
                    {
                        // For IXVAVIO, a user with u_gersis "S" skips salesperson identification
                        // and opens deletion in mode "S". Other users of that company follow the
                        // same p_tppedido rule used by all other companies.
                        if (objEmpresa.emp_emissor == "IXVAVIO")
                        {
                            // u_gersis is checked before p_tppedido. For this emissor a "S" user
                            // goes straight to mode "S", even when p_tppedido is "P".
                            if (objDalbetor.u_gersis == "S")
                            {
                                BRISATEC.OUTROS.Frm_ExclusaoPedidos ncfrm = new BRISATEC.OUTROS.Frm_ExclusaoPedidos(con, null,objDalbetor,"S");
                                ncfrm.ShowDialog();
                            }
                            else if (objEmpresa.parametros.p_tppedido == "P")
                            {
                                CLASSE.CL_Convenio vendedor = new CLASSE.CL_Convenio();

                                // This is the same gate as in Cad_Pedido. The modal salesperson
                                // dialog must close before its vendedor property is read.
                                BRISATEC.OUTROS.Frm_SenhaVendedor frm = new BRISATEC.OUTROS.Frm_SenhaVendedor(con);
                                frm.ShowDialog();

                                vendedor = frm.vendedor;

                                // A null vendedor ends the branch silently, so no deletion screen
                                // opens.
                                if (vendedor != null)
                                {
                                    // Mode "P" is always paired with a non-null salesperson, and
                                    // mode "S" with null, across all of the exclusion branches.
                                    BRISATEC.OUTROS.Frm_ExclusaoPedidos ncfrm = new BRISATEC.OUTROS.Frm_ExclusaoPedidos(con, vendedor, objDalbetor, "P");
                                    ncfrm.ShowDialog();
                                }
                            }
                            else
                            {
                                BRISATEC.OUTROS.Frm_ExclusaoPedidos ncfrm = new BRISATEC.OUTROS.Frm_ExclusaoPedidos(con, null, objDalbetor,"S");
                                ncfrm.ShowDialog();
                            }
                        }
                        else if (objEmpresa.parametros.p_tppedido == "P")
                        {
                            CLASSE.CL_Convenio vendedor = new CLASSE.CL_Convenio();

                            BRISATEC.OUTROS.Frm_SenhaVendedor frm = new BRISATEC.OUTROS.Frm_SenhaVendedor(con);
                            frm.ShowDialog();

                            vendedor = frm.vendedor;

                            // As above, when no salesperson comes back from the dialog, nothing
                            // opens.
                            if (vendedor != null)
                            {
                                BRISATEC.OUTROS.Frm_ExclusaoPedidos ncfrm = new BRISATEC.OUTROS.Frm_ExclusaoPedidos(con, vendedor, objDalbetor,"P");
                                ncfrm.ShowDialog();
                            }
                        }
                        else
                        {
                            // Deletion without a salesperson opens in mode "S" with null in the
                            // vendedor position.
                            BRISATEC.OUTROS.Frm_ExclusaoPedidos ncfrm = new BRISATEC.OUTROS.Frm_ExclusaoPedidos(con, null, objDalbetor,"S");
                            ncfrm.ShowDialog();
                        }
                    }
                    else if (btn == "Cad_AjustesInvetario")
                    {
                        BRISATEC.CADASTROS.Cad_AjustesInvetario ncfrm = new BRISATEC.CADASTROS.Cad_AjustesInvetario(con);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Frm_FaturaPedidoTerc")
                    {
                        BRISATEC.FATURAMENTO.Frm_FaturaPedidoTerc ncfrm = new BRISATEC.FATURAMENTO.Frm_FaturaPedidoTerc(objDalbetor,con);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Cons_Faturamento")
                    {
                        BRISATEC.CONSULTAS.VENDAS.Cons_Faturamento ncfrm = new BRISATEC.CONSULTAS.VENDAS.Cons_Faturamento(con);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Cons_VendaPeriodo")
                    {
                        BRISATEC.CONSULTAS.VENDAS.Cons_VendaPeriodo ncfrm = new BRISATEC.CONSULTAS.VENDAS.Cons_VendaPeriodo(con, objDalbetor);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "emite_NFeAgrupaPedido")
                    {
                        BRISATEC.FATURAMENTO.emite_NFeAgrupaPedido ncfrm = new BRISATEC.FATURAMENTO.emite_NFeAgrupaPedido(con, objDalbetor);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Cons_VendasTef")
                    {
                        BRISATEC.CONSULTAS.VENDAS.Cons_VendasTef ncfrm = new BRISATEC.CONSULTAS.VENDAS.Cons_VendasTef(con, objDalbetor);
                        ncfrm.ShowDialog();
                    }
                    else if (btn == "Frm_VerificaBiometria")
                    {
                        // This is the last key in the chain. New keys can be added here or
                        // anywhere else, because only the first exact match runs.
                        BRISATEC.OUTROS.BiometriaDigital.Frm_VerificaBiometria ncfrm = new BRISATEC.OUTROS.BiometriaDigital.Frm_VerificaBiometria(con);
                        ncfrm.ShowDialog();
                    }


                }

            }
            catch (Exception erro)
            {
                // The error is logged before the message box so the record exists while the modal
                // box waits. Exception.ToString includes the type, message and stack trace, and
                // the full text is also shown to the user. If gravaErro itself throws, the message
                // box is skipped and that exception leaves chamaFormulario.
                NEGOCIO.NG_Funcoes.gravaErro(erro.ToString(), con);
                MessageBox.Show("ERRO: " + erro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
