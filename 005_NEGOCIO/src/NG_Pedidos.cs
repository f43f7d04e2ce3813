/*
 * Order business layer: every method forwards to DB_Pedidos together with the connection string
 * con. Before each insert or update, the objects pass through NG_Funcoes.AtribuirValorPadrao, and
 * its return value replaces the reference handed on. DB_Pedidos therefore receives what that call
 * returns, not the caller's original object. Reads and the item delete are forwarded unchanged,
 * and results come back from DB_Pedidos untouched. The instance methods use no fields, so a fresh
 * NG_Pedidos per call behaves the same.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using BANCO;

namespace NEGOCIO
{
    public class NG_Pedidos
    {
        public List<CL_Pedidos> buscaPedidos(int p_cod, string con)
        {
            return DB_Pedidos.buscaPedidos(p_cod, con);
        }

        /// <summary>
        /// Only objPedidos is normalized. c_cod, p_clicod and codend go to DB_Pedidos exactly as
        /// given.
        /// </summary>
        public static string gravaPedidos(CL_Pedidos objPedidos, int c_cod, int p_clicod, int codend, string con)
        {
            objPedidos = NG_Funcoes.AtribuirValorPadrao(objPedidos);
            return DB_Pedidos.gravaPedidos(objPedidos, c_cod, p_clicod, codend, con);
        }

        /// <summary>
        /// No normalization happens here. All six arguments, including hist, are forwarded as they
        /// arrive.
        /// </summary>
        public static string excluiProdutoPedidos(string est_cod, int ped_cod, string dalbetor, int ped_id, string hist, string con)
        {
            return DB_Pedidos.excluiProdutoPedidos(est_cod, ped_cod, dalbetor, ped_id, hist, con);
        }

        public List<CL_Pedidos> buscaPedidosNaoFaturados(string est_cod, string con)
        {
            return DB_Pedidos.buscaPedidosNaoFaturados(est_cod, con);
        }

        /// <summary>
        /// Forwards q_estcod, q_cor and q_tamanho to DB_Pedidos.BuscaQtdGradePendete and returns
        /// its number unchanged.
        /// </summary>
        public static double BuscaQtdGradePendente(string q_estcod, int q_cor, int q_tamanho, string con)
        {
            return DB_Pedidos.BuscaQtdGradePendete(q_estcod, q_cor, q_tamanho, con);
        }

        /// <summary>
        /// Both objects are normalized separately before the update: the CL_Pedidos and the
        /// CL_Pedido.
        /// </summary>
        public static string atualizaAutorizacao(CL_Pedidos objPedidos, CL_Pedido objPedido, string con)
        {
            objPedidos = NG_Funcoes.AtribuirValorPadrao(objPedidos);
            objPedido = NG_Funcoes.AtribuirValorPadrao(objPedido);
            return DB_Pedidos.atualizaAutorizacao(objPedidos, objPedido, con);
        }

        /// <summary>
        /// The thirty filters and con are passed positionally in the same order. Many are adjacent
        /// strings or ints, so adding or reordering one means changing both signatures together;
        /// otherwise values swap without a compile error.
        /// </summary>
        public List<CL_Pedidos> buscaVendasPedidos(string datai, string dataf, int grupoi, int sgrupoi, int grupof, int sgrupof, int vend, string tipo, int clicod, string est_cod, string agrup, string data, string uf, string tipoCfop, string tipoParticip, int grupoExclui, int vendParticip, int idstatus, int p_nidecli, int statusExcluir, string ignoraStatusInterno, int filial, int codfornec, string notaFab, string tpParticip, int condic, string promo, string bonif, string showroom, string homologados, string con)
        {
            return DB_Pedidos.buscaVendasPedidos(datai, dataf, grupoi, sgrupoi, grupof, sgrupof, vend, tipo, clicod, est_cod, agrup, data, uf, tipoCfop, tipoParticip, grupoExclui, vendParticip, idstatus, p_nidecli, statusExcluir, ignoraStatusInterno, filial, codfornec, notaFab, tpParticip, condic, promo, bonif, showroom, homologados, con);
        }

        /// <summary>
        /// internal limits this lookup to code in the same assembly.
        /// </summary>
        internal List<CL_Pedidos> buscaPedidosParticip(int p_clicod, string con)
        {
            return DB_Pedidos.buscaPedidosParticip(p_clicod, con);
        }

        public static double buscaUltimoPreco(string est_cod, int p_clicod, string con)
        {
            return DB_Pedidos.buscaUltimoPreco(est_cod, p_clicod, con);
        }

        public static string atualizaComisVend(CL_Pedidos objPedidos, string con)
        {
            objPedidos = NG_Funcoes.AtribuirValorPadrao(objPedidos);
            return DB_Pedidos.atualizaComisVend(objPedidos, con);
        }
        public List<CL_Pedidos> listarPedidosMesa(DateTime dataI, DateTime dataF, int ped_cod, int mesa, string impressora, int p_comanda, string emissor, string con)
        {
            return DB_Pedidos.listarPedidosMesa(dataI, dataF, ped_cod, mesa, impressora, p_comanda, emissor, con);
        }

        /// <summary>
        /// A null list goes to DB_Pedidos as null. Otherwise each element is replaced in place by
        /// its normalized result, so the caller's own list is changed. With three items, indexes 0,
        /// 1 and 2 are each reassigned before the export call.
        /// </summary>
        public static string atualizaExporta(List<CL_Pedidos> objListPedidos, string con)
        {
            if (objListPedidos != null)
            {
                for (int q = 0; q < objListPedidos.Count; q++)
                {
                    objListPedidos[q] = NG_Funcoes.AtribuirValorPadrao(objListPedidos[q]);
                }
            }
            return DB_Pedidos.atualizaExporta(objListPedidos, con);
        }

        public static string alteraPedidosNinfa(CL_Pedidos objPedidos, string tipo, string con)
        {
            objPedidos = NG_Funcoes.AtribuirValorPadrao(objPedidos);
            return DB_Pedidos.alteraPedidosNinfa(objPedidos, tipo, con);
        }

        public static string atualizaVlrOp(CL_Pedidos objPedidos, string con)
        {
            objPedidos = NG_Funcoes.AtribuirValorPadrao(objPedidos);
            return DB_Pedidos.atualizaVlrOp(objPedidos, con);
        }

        /// <summary>
        /// The header is normalized first, and objPedido.pedidos is read afterwards. Unlike
        /// atualizaExporta there is no null check, so a null pedidos list throws
        /// NullReferenceException here. Each item is replaced in place before
        /// DB_Pedidos.gravaComanda receives the whole object.
        /// </summary>
        public static string gravaComanda(CL_Pedido objPedido, string con)
        {
            objPedido = NG_Funcoes.AtribuirValorPadrao(objPedido);
            for (int q = 0; q < objPedido.pedidos.Count; q++)
            {
                objPedido.pedidos[q] = NG_Funcoes.AtribuirValorPadrao(objPedido.pedidos[q]);
            }
            return DB_Pedidos.gravaComanda(objPedido, con);
        }

        public static string buscaCodigoItemID(int mov_pedid, long pedido, string con)
        {
            return DB_Pedidos.buscaCodigoItemID(mov_pedid, pedido, con);
        }

        public static double buscaTotalDevolvidos(string dataI, string dataF, string con)
        {
            return DB_Pedidos.buscaTotalDevolvidos(dataI, dataF, con);
        }

        /// <summary>
        /// Static, unlike most list readers here. It forwards the twelve filters and con in order.
        /// </summary>
        public static List<CL_Pedidos> buscaTotalPedidosDevolvidos(string dataI, string dataF, int clicod, int filial, int grupoi, int sgrupoi, int grupof, int sgrupof, int grupoExclui, string est_cod, string homologados, int codFornecHomol, string con)
        {
            return DB_Pedidos.buscaTotalPedidosDevolvidos(dataI, dataF, clicod, filial, grupoi, sgrupoi, grupof, sgrupof, grupoExclui, est_cod, homologados, codFornecHomol, con);
        }

        /// <summary>
        /// The object is normalized before the quantity update, as in the other write methods.
        /// </summary>
        public static string atualizaQtde(CL_Pedidos objPedidos, string con)
        {
            objPedidos = NG_Funcoes.AtribuirValorPadrao(objPedidos);
            return DB_Pedidos.atualizaQtde(objPedidos, con);
        }

        public CL_Pedidos buscaPedidosID(int ped_id, string con)
        {
            return DB_Pedidos.buscaPedidosID(ped_id, con);
        }

        public List<CL_Pedidos> buscaPedidosVendCliente(DateTime datai, DateTime dataf, int clicod, int vencod, string modelo, string con)
        {
            return DB_Pedidos.buscaPedidosVendCliente(datai, dataf, clicod, vencod, modelo, con);        
        }
    }

}
