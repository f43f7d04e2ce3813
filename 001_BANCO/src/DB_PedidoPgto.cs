/*
 * Reads, deletes and inserts rows of the pedido_pgto table, which links payments to an order. Each
 * static method first passes the con string to DB_Funcoes.DesmontaConexao, then sets
 * Conexao.CONEXAO from Conexao.montaDAO and opens a new NpgsqlConnection stored in the shared
 * static Conn. Errors are passed to DB_Funcoes.gravaErro and reported through the return value
 * instead of being thrown. Each finally block closes Conn only if it is still open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;
using System.Data;
using CLASSE;

namespace BANCO
{
    public class DB_PedidoPgto : Conexao
    {
        /// <summary>
        /// Replaced on every method call, so it holds the connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_PedidoPgto> listarFormasPgtoPedido(int p_cod, String con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // The LEFT JOIN keeps payments whose pp_forma has no matching f_codigo in forma_pgto,
            // and the rows are ordered by pp_id.
            String SQLParams = "SELECT * FROM  pedido_pgto LEFT JOIN forma_pgto ON pp_forma=f_codigo WHERE pp_pedido=@p_cod ORDER BY pp_id";

            List<CL_PedidoPgto> Pedido = new List<CL_PedidoPgto>();

            NpgsqlCommand comm = new NpgsqlCommand(SQLParams, Conn);
            comm.Parameters.AddWithValue("p_cod", p_cod);
            try
            {
                Conn.Open();

                NpgsqlDataReader dr = comm.ExecuteReader(CommandBehavior.Default);

                // An order with no payments yields an empty list rather than null; null comes back
                // only from the catch block.
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        // Each item is built by the CL_PedidoPgto constructor from the reader's
                        // current row.
                        Pedido.Add(new CL_PedidoPgto(dr));
                    }
                    dr.Close();
                    return Pedido;
                }
                else
                {
                    return Pedido;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static String excluiPgto(int pp_id, String con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                //Monta comando SQL
                NpgsqlCommand comm = new NpgsqlCommand("DELETE FROM pedido_pgto WHERE pp_id=@pp_id", Conn);
                comm.Parameters.AddWithValue("pp_id", pp_id);
                // "OK" is returned even when no row has that pp_id, because the number of affected
                // rows is not checked.
                comm.ExecuteScalar();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Callers get the full exception text instead of "OK", so any value other than
                // "OK" means the delete failed.
                return "" + ex;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static String gravaPgto(CL_PedidoPgto objPedidoPgto, String con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                //Monta comando SQL
                NpgsqlCommand comm = new NpgsqlCommand("INSERT INTO pedido_pgto (pp_pedido, pp_forma, pp_valor) VALUES (@pp_pedido, @pp_forma, @pp_valor) RETURNING pp_id", Conn);
                comm.Parameters.AddWithValue("pp_pedido", objPedidoPgto.pp_pedido);
                comm.Parameters.AddWithValue("pp_forma", objPedidoPgto.pp_forma);
                comm.Parameters.AddWithValue("pp_valor", objPedidoPgto.pp_valor);
                // RETURNING pp_id makes the INSERT produce one row holding the new key, which is
                // read below.
                NpgsqlDataReader dr = comm.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows == true)
                {
                    if (dr.Read())
                    {
                        // A DBNull key becomes 0, and a new key of 57 reaches the caller as "OK -
                        // 57".
                        int id_pagamento = dr["pp_id"] is DBNull ? 0 : Convert.ToInt32(dr["pp_id"]);
                        

                        return "OK - " + id_pagamento;
                    }
                    else
                    {
                        return "Não foi possível ler o ID do pagamento";
                    }
                }
                else
                {
                    return "Não foi possível ler o ID do pagamento";
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return "" + ex;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
