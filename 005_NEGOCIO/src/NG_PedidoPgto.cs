using System.Collections.Generic;
using CLASSE;
using BANCO;
using System.Windows.Forms;

namespace NEGOCIO
{
    /// <summary>
    /// Payment methods of a table order. Unlike most writes in this layer, gravaPgto saves without
    /// filling defaults.
    /// </summary>
    public class NG_PedidoPgto
    {
        /// <summary>
        /// Lista as formas de pagamento da mesa
        /// </summary>
        /// <param name="p_cod"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public List<CL_PedidoPgto> listarFormasPgtoPedido(int p_cod, string con)
        {
            return DB_PedidoPgto.listarFormasPgtoPedido(p_cod, con);
        }

        /// <summary>
        /// Grava a forma de pagamento da mesa
        /// </summary>
        /// <param name="objPedidoPgto"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string gravaPgto(CL_PedidoPgto objPedidoPgto, string con)
        {
            // No defaults are filled here, so the object reaches the data layer exactly as the
            // caller built it.
            return DB_PedidoPgto.gravaPgto(objPedidoPgto, con);
        }

        /// <summary>
        /// Exclui a forma de pagamento da mesa
        /// </summary>
        /// <param name="pp_id"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string excluiPgto(int pp_id, string con)
        {
            return DB_PedidoPgto.excluiPgto(pp_id, con);
        }
    }
}
