using System;
using System.Collections.Generic;
using BANCO;
using CLASSE;
using System.Windows.Forms;

namespace NEGOCIO
{
    /// <summary>
    /// Sales, table and tab orders. The calls forward to DB_Pedido, apart from defaulting and the
    /// deletion confirmation.
    /// </summary>
    public class NG_Pedido
    {
        /// <summary>
        /// Busca o último código de pedido
        /// </summary>
        /// <param name="dalbetor"></param>
        /// <param name="vend"></param>
        /// <param name="vend2"></param>
        /// <param name="vend3"></param>
        /// <param name="vend4"></param>
        /// <param name="con"></param>
        /// <returns>Código do pedido</returns>
        public static int buscaCod(string dalbetor, int vend, int vend2, int vend3, int vend4, string con)
        {
            return DB_Pedido.buscaCod(dalbetor, vend, vend2, vend3, vend4, con);
        }

        /// <summary>
        /// Busca se o pedido já foi cadastrado
        /// </summary>
        /// <param name="p_idumov"></param>
        /// <param name="con"></param>
        /// <returns>true se pedido já existe, false caso não exista</returns>
        public static bool conferePedidoApp(long p_idumov, string con)
        {
            return DB_Pedido.conferePedidoApp(p_idumov, con);
        }

        /// <summary>
        /// Busca o pedido de acordo com o IDUmov do app
        /// </summary>
        /// <param name="idUmov"></param>
        /// <param name="con"></param>
        /// <returns>Pedido caso o mesmo exista, pedido null se não existir</returns>
        public static CL_Pedido buscaPedidoIDUmov(int idUmov, string con)
        {
            return DB_Pedido.buscaPedidoIDUmov(idUmov, con);
        }

        /// <summary>
        /// Lista os pedidos de acordo com a mesa enviada
        /// </summary>
        /// <param name="dataI"></param>
        /// <param name="dataF"></param>
        /// <param name="mesas"></param>
        /// <param name="con"></param>
        /// <returns>Lista com os pedidos da mesa</returns>
        public List<CL_Pedido> listarMesas(DateTime dataI, DateTime dataF, string mesas, string con)
        {
            return DB_Pedido.listarMesas(dataI, dataF, mesas, con);
        }

        /// <summary>
        /// Grava os itens dos pedidos da mesa
        /// </summary>
        /// <param name="objPedido"></param>
        /// <param name="objPartHistorico"></param>
        /// <param name="sql"></param>
        /// <param name="con"></param>
        /// <returns>Caso der certo, retorna OK</returns>
        public static string gravaPedido(CL_Pedido objPedido, CL_PartHistorico objPartHistorico, string sql, string con)
        {
            objPedido = NG_Funcoes.AtribuirValorPadrao<CL_Pedido>(objPedido);
            objPartHistorico = NG_Funcoes.AtribuirValorPadrao<CL_PartHistorico>(objPartHistorico);
            // The sql text is passed through to the data layer unchanged.
            return DB_Pedido.alteraPedido(objPedido, objPartHistorico, sql, con);
        }

        /// <summary>
        /// Busca o pedido de acordo com a comanda informada
        /// </summary>
        /// <param name="c_comanda"></param>
        /// <param name="con"></param>
        /// <returns>Class de pedido</returns>
        public CL_Pedido buscaPedidoComanda(int c_comanda, string con)
        {
            return DB_Pedido.buscaPedidoComanda(c_comanda, con);
        }


        /// <summary>
        /// Lista os pedidos
        /// </summary>
        /// <param name="con_cod"></param>
        /// <param name="p_cod"></param>
        /// <param name="pc_codigo"></param>
        /// <param name="situac"></param>
        /// <param name="data"></param>
        /// <param name="pedido"></param>
        /// <param name="dataI"></param>
        /// <param name="dataF"></param>
        /// <param name="p_status"></param>
        /// <param name="ordem"></param>
        /// <param name="filtro"></param>
        /// <param name="p_vend"></param>
        /// <param name="rota"></param>
        /// <param name="delivery"></param>
        /// <param name="status"></param>
        /// <param name="ccondic"></param>
        /// <param name="usuario"></param>
        /// <param name="mesa"></param>
        /// <param name="comanda"></param>
        /// <param name="con"></param>
        /// <returns>List com os pedidos</returns>
        public List<CL_Pedido> listar(int con_cod, int p_cod, int pc_codigo, string situac, string data, int pedido, DateTime dataI, DateTime dataF,
            string p_status, string ordem, int filtro, int p_vend, int rota, string delivery, int status, int ccondic, string usuario, int mesa, int comanda, string con)
        {
            return DB_Pedido.listar(con_cod, p_cod, pc_codigo, situac, data, pedido, dataI, dataF, p_status, ordem, filtro, p_vend, rota,
                delivery, status, ccondic, usuario, mesa, comanda, con);
        }

        /// <summary>
        /// Busca a quantidade de pedido lançados pelo usuário naquele dia
        /// </summary>
        /// <param name="data"></param>
        /// <param name="con"></param>
        /// <returns>Quantidade de pedido</returns>
        public static int buscaQtdePedidoDia(DateTime data, string con)
        {
            return DB_Pedido.buscaQtdePedidoDia(data, con);
        }

        /// <summary>
        /// Busca o pedido de acordo com o número da nota
        /// </summary>
        /// <param name="p_cod"></param>
        /// <param name="emissor"></param>
        /// <param name="con"></param>
        /// <returns>Class de pedido</returns>
        public CL_Pedido buscaPedido(int p_cod, string emissor, string con)
        {
            return DB_Pedido.buscaPedido(p_cod, emissor, con);
        }


        /// <summary>
        /// Lista os pedidos da comanda
        /// </summary>
        /// <param name="dataI"></param>
        /// <param name="dataF"></param>
        /// <param name="p_mesa"></param>
        /// <param name="con"></param>
        /// <returns>list com os pedidos</returns>
        public List<CL_Pedido> listarMesasComanda(DateTime dataI, DateTime dataF, int p_mesa, string con)
        {
            return DB_Pedido.listarMesasComanda(dataI, dataF, p_mesa, con);
        }

        /// <summary>
        /// Exclui o pedido
        /// </summary>
        /// <param name="u_email"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string excluiPedido(string u_email, string con)
        {
            return DB_Pedido.excluiPedido(u_email, con);
        }


        /// <summary>
        /// Exclui pedido não confirmado pelo vendedor
        /// </summary>
        /// <param name="pedido"></param>
        /// <param name="pergunta"></param>
        /// <param name="tipo"></param>
        /// <param name="u_email"></param>
        /// <param name="data"></param>
        /// <param name="nome"></param>
        /// <param name="hist"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string ExcluiPedidoVendedor(int pedido, string pergunta, int tipo, string u_email, string data, string nome, string hist, string con)
        {
            try
            {
                if (pergunta == "S")
                {
                    if (MessageBox.Show("Tem certeza que deseja excluir o pedido " + pedido + " ?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        return DB_Pedido.ExcluiPedidoVendedor(pedido, tipo, u_email, data, nome, hist, con);
                    }
                    else
                    {
                        return "OK";
                    }
                }
                else
                {
                    // Any other value of pergunta deletes without asking.
                    return DB_Pedido.ExcluiPedidoVendedor(pedido, tipo, u_email, data, nome, hist, con);
                }

            }
            catch (Exception e)
            {
                // On failure the full exception text is returned instead of "OK", and the error is
                // logged.
                NG_Funcoes.gravaErro(e.ToString(), con);
                return e.ToString();
            }
        }

        /// <summary>
        /// Busca o código do próximo pedido
        /// </summary>
        /// <param name="con"></param>
        /// <returns>código do próximo pedido</returns>
        public static int buscaProxCod(string con)
        {
            return DB_Pedido.buscaProxCod(con);
        }


        /// <summary>
        /// Busca o código do último pedido
        /// </summary>
        /// <param name="p_clicod"></param>
        /// <param name="con"></param>
        /// <returns>código do último pedido</returns>
        public static int codigoUltimoPedido(int p_clicod, string con)
        {
            return DB_Pedido.codigoUltimoPedido(p_clicod, con);
        }

        /// <summary>
        /// Exclui o pedido de acordo com a lista informada
        /// </summary>
        /// <param name="objListPedido"></param>
        /// <param name="objDalbetor"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha tenha dado errado</returns>
        public static string ExcluiPedidoNaoFat(List<CL_Pedido> objListPedido, CL_Dalbetor objDalbetor, string con)
        {
            return DB_Pedido.ExcluiPedidoNaoFat(objListPedido, objDalbetor, con);
        }


        /// <summary>
        /// Conta a quantidade de cupom já utilizado
        /// </summary>
        /// <param name="cupom"></param>
        /// <param name="clicod"></param>
        /// <param name="con"></param>
        /// <returns>Quantidade de cupom utilizado</returns>
        public static int contaTotalPedidosCupom(string cupom, int clicod, string con)
        {
            return DB_Pedido.contaTotalPedidosCupom(cupom, clicod, con);
        }

        /// <summary>
        /// Busca os pedidos do relatório de NFE
        /// </summary>
        /// <param name="dataI"></param>
        /// <param name="dataF"></param>
        /// <param name="nota"></param>
        /// <param name="pedido"></param>
        /// <param name="clicod"></param>
        /// <param name="con"></param>
        /// <returns>List com os pedidos</returns>
        public List<CL_Pedido> listarNfe(DateTime dataI, DateTime dataF, int nota, int pedido, int clicod, string con)
        {
            return DB_Pedido.listarNfe(dataI, dataF, nota, pedido, clicod, con);
        }

        /// <summary>
        /// Busca o saldo da negociação
        /// </summary>
        /// <param name="dataI"></param>
        /// <param name="dataF"></param>
        /// <param name="vend"></param>
        /// <param name="con"></param>
        /// <returns>Valor do saldo negociação</returns>
        public static double buscaSaldoNegociacao(DateTime dataI, DateTime dataF, int vend, string con)
        {
            return DB_Pedido.buscaSaldoNegociacao(dataI, dataF, vend, con);
        }

        /// <summary>
        /// Baixa os itens dos pedidos
        /// </summary>
        /// <param name="objListPedidos"></param>
        /// <param name="sql"></param>
        /// <param name="nota"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string baixaPedido(List<CL_Pedidos> objListPedidos, string sql, long nota, string con)
        {
            if (objListPedidos != null)
            {
                for (int i = 0; i < objListPedidos.Count; i++)
                {
                    // Each element is replaced by the defaulted instance returned, so the caller's
                    // list holds the defaulted items afterwards.
                    objListPedidos[i] = NG_Funcoes.AtribuirValorPadrao<CL_Pedidos>(objListPedidos[i]);
                }
            }
            return DB_Pedidos.baixaPedido(objListPedidos, sql, nota, con);
        }

        /// <summary>
        /// Lista comissão simplificada dos participantes
        /// </summary>
        /// <param name="dataI"></param>
        /// <param name="dataF"></param>
        /// <param name="vendI"></param>
        /// <param name="comis"></param>
        /// <param name="data"></param>
        /// <param name="con"></param>
        /// <returns>List com os pedidos</returns>
        public List<CL_Pedido> getComissaoSimplificada(DateTime dataI, DateTime dataF, int vendI, double comis, string data, string con)
        {
            return DB_Pedido.getComissaoSimplificada(dataI, dataF, vendI, comis, data, con);
        }

        /// <summary>
        /// Atualiza o status do pedido
        /// </summary>
        /// <param name="objPedido"></param>
        /// <param name="tipo"></param>
        /// <param name="con"></param>
        /// <returns>OK se deu certo ou o erro caso tenha dado errado</returns>
        public static string attStatus(CL_Pedido objPedido, int tipo, string con)
        {
            objPedido = NG_Funcoes.AtribuirValorPadrao<CL_Pedido>(objPedido);
            return DB_Pedido.attStatus(objPedido, tipo, con);
        }

        /// <summary>
        /// Busca o valor da duplicata de acordo com o código do pedido
        /// </summary>
        /// <param name="p_cod"></param>
        /// <param name="con"></param>
        /// <returns>Valor da duplicata</returns>
        public static double buscaValorDuplicata(int p_cod, string con)
        {
            return DB_Pedido.buscaValorDuplicata(p_cod, con);
        }

        /// <summary>
        /// Busca o valor dos cheques de acordo com o código do pedido
        /// </summary>
        /// <param name="p_cod"></param>
        /// <param name="con"></param>
        /// <returns>Valor do cheque</returns>
        public static double buscaValorCheques(int p_cod, string con)
        {
            return DB_Pedido.buscaValorCheques(p_cod, con);
        }

        /// <summary>
        /// Lista os pedidos depois de buscar no banco de dados
        /// </summary>
        /// <param name="con"></param>
        /// <param name="draw"></param>
        /// <param name="row"></param>
        /// <param name="rowerperpage"></param>
        /// <param name="columnIndex"></param>
        /// <param name="columnName"></param>
        /// <param name="columnSortOrder"></param>
        /// <param name="searchValue"></param>
        /// <param name="vend"></param>
        /// <returns>List com os pedidos</returns>
        public List<CL_Pedido> listarApp(string con, int draw, int row, int rowerperpage, int columnIndex, string columnName, 
            string columnSortOrder, string searchValue, int vend)
        {
            return DB_Pedido.listarApp(con, draw, row, rowerperpage, columnIndex, columnName, columnSortOrder, searchValue, vend);
        }

        /// <summary>
        /// Conta a quantidade de pedidos cadastrados
        /// </summary>
        /// <param name="con"></param>
        /// <param name="searchValue"></param>
        /// <param name="vend"></param>
        /// <returns>Quantidade de pedidos</returns>
        public static long contaTotalPedidosCadastrados(string con, string searchValue, int vend)
        {
            return DB_Pedido.contaTotalPedidosCadastrados(con, searchValue, vend);
        }

        /// <summary>
        /// Grava o pedido de solicitação de compra
        /// </summary>
        /// <param name="objListPedido"></param>
        /// <param name="con"></param>
        /// <returns>Code após a solicitação</returns>
        public static string gravaPedidoSolicitacaoCompra(List<CL_Pedido> objListPedido, string con)
        {
            if (objListPedido != null)
            {
                for (int i = 0; i < objListPedido.Count; i++)
                {
                    objListPedido[i] = NG_Funcoes.AtribuirValorPadrao<CL_Pedido>(objListPedido[i]);
                }
            }
            return DB_Pedido.gravaPedidoSolicitacaoCompra(objListPedido, con);
        }

        /// <summary>
        /// Busca o pedido de acordo com o ID da Tray
        /// </summary>
        /// <param name="p_idtray"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public CL_Pedido buscaPedidoTray(long p_idtray, string con)
        {
            return DB_Pedido.buscaPedidoTray(p_idtray, con);
        }

        /// <summary>
        /// atualiza pedido para enviar para o fornecedor na loja virtual
        /// </summary>
        /// <param name="objListMovest"></param>
        /// <param name="objListDuprec"></param>
        /// <param name="objEmpresa"></param>
        /// <param name="objDalbetor"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string attPedidoFornecHomol(List<CL_Movest> objListMovest, List<CL_Duprec> objListDuprec, CL_Empresa objEmpresa, CL_Dalbetor objDalbetor, string con)
        {
            if (objListMovest != null)
            {
                for (int i = 0; i < objListMovest.Count; i++)
                {
                    objListMovest[i] = NG_Funcoes.AtribuirValorPadrao<CL_Movest>(objListMovest[i]);
                }
            }
            if (objListDuprec != null)
            {
                for (int i = 0; i < objListDuprec.Count; i++)
                {
                    objListDuprec[i] = NG_Funcoes.AtribuirValorPadrao<CL_Duprec>(objListDuprec[i]);
                }
            }
            objEmpresa = NG_Funcoes.AtribuirValorPadrao<CL_Empresa>(objEmpresa);
            objDalbetor = NG_Funcoes.AtribuirValorPadrao<CL_Dalbetor>(objDalbetor);
            return DB_Pedido.attPedidoFornecHomol(objListMovest, objListDuprec, objEmpresa, objDalbetor, con);

        }

        /// <summary>
        /// Verifica se tem identificador existente
        /// </summary>
        /// <param name="identificador"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static bool verificaExistenciaIdentificado(string identificador, string con)
        {
            return DB_Pedido.verificaExistenciaIdentificado(identificador, con);
        }

        /// <summary>
        /// Busca o código 2 de acordo com a filial
        /// </summary>
        /// <param name="codigo"></param>
        /// <param name="tipo"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static double buscaCodigoFilial(int codigo, string tipo, string con)
        {
            return DB_Pedido.buscaCodigoFilial(codigo, tipo, con);
        }
        /// <summary>
        /// Busca pedido de acordo com o IdPlug4Market
        /// </summary>
        /// <param name="idPlug4Market"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public CL_Pedido buscaPedidoPlug4Market(string idPlug4Market, string con)
        {
            return DB_Pedido.buscaPedidoPlug4Market(idPlug4Market, con);
        }
    }
}
