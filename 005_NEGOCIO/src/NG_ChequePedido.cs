/*
 * Links cheques to orders: reads the links for one cheque code and saves a list of links after
 * normalising each one.
 */
using BANCO;
using CLASSE;
using System.Collections.Generic;

namespace NEGOCIO
{
    public class NG_ChequePedido
    {
        public List<CL_ChequePedido> buscaChequesPedidos(int ch_cod, string con) { return DB_ChequePedido.buscaChequesPedidos(ch_cod, con); }

        /// <summary>
        /// A null list skips normalisation but is still passed to the data layer.
        /// </summary>
        public static string gravaChequesPedido(List<CL_ChequePedido> chequepedidos, string con)
        {
            if (chequepedidos != null)
            {
                for (int i = 0; i < chequepedidos.Count; i++)
                {
                    chequepedidos[i] = NG_Funcoes.AtribuirValorPadrao(chequepedidos[i]);
                }
            }
            return DB_ChequePedido.gravaChequesPedido(chequepedidos, con);
        }
    }
}
