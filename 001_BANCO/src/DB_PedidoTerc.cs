using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data access for third-party orders that are still waiting to be invoiced.
    /// </summary>
    public class DB_PedidoTerc : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        public static string connString { get { return montaDAO(CONEXAO); } }

        

        /// <summary>
        /// Returns the orders whose status is 'AGUARDANDO FATURAMENTO', newest p_id first, with
        /// their branch columns. Returns an empty list when none match and null when the query
        /// fails, so callers must check for null. con names the database holding the orders.
        /// </summary>
        public static List<CL_PedidoTerc> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conn = new NpgsqlConnection(connString);
            string Sql;
            List<CL_PedidoTerc> listaObjCL_PedidoTerc = new List<CL_PedidoTerc>();

            // The LEFT JOIN keeps an order even when its p_filial has no matching filial row. The
            // filial columns are then null.
            Sql = "SELECT * FROM pedido_terc LEFT JOIN filial ON f_codigo=p_filial WHERE p_status = 'AGUARDANDO FATURAMENTO' ORDER BY p_id DESC";

            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listaObjCL_PedidoTerc.Add(new CL_PedidoTerc(dr));
                    }
                    dr.Close();
                    return listaObjCL_PedidoTerc;
                }
                else
                {
                    return listaObjCL_PedidoTerc;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
