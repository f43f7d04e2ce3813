/*
 * Reads and writes rows of the prod_cor table through static methods that each take a connection
 * argument `con`. Every method repeats the same setup: it passes `con` to
 * DB_Funcoes.DesmontaConexao, rebuilds the shared static Conexao.CONEXAO with Conexao.montaDAO,
 * and opens a fresh NpgsqlConnection in the static Conn. It then runs one command and closes Conn
 * in a finally block. Errors never propagate. They are logged through DB_Funcoes.gravaErro and
 * turned into a return value: 0 for buscaCod, null for the readers, or the exception text for the
 * writers, which otherwise return "OK".
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;



namespace BANCO
{
    /// <summary>
    /// Although it derives from Conexao, every member is static and reaches the connection string
    /// through Conexao.CONEXAO instead of instance state.
    /// </summary>
    public class DB_ProdCor : Conexao
    {
        /// <summary>
        /// Every method overwrites this with a new connection, so after a call it still refers to
        /// that call's closed connection; no method reuses a previous value.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Suggests the next id by adding 1 to the highest c_id. It returns 1 when the table is
        /// empty and 0 when anything fails, so callers must treat 0 as an error, not as an id.
        /// </summary>
        public static int buscaCod(string con)
        {
             // DesmontaConexao must run before montaDAO, because montaDAO reads Conexao.CONEXAO
             // and its result replaces that shared value that every other method also uses.
             DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            string stSQL = "SELECT c_id FROM prod_cor ORDER BY c_id DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(stSQL, Conn);
            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // With rows whose c_id values are 3, 7 and 5, the descending order with
                        // LIMIT 1 yields 7, so the method returns 8.
                        return Convert.ToInt32(dr["c_id"]) + 1;
                    }
                    else
                        return 0;
                }
                else
                    return 1;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The 0 sentinel stays distinct from the empty-table result of 1.
                return 0;
            }
            finally
            {
                // The state check is needed because Open itself may have thrown, leaving nothing
                // to close.
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }


        /// <summary>
        /// Returns all colours ordered by name, or an empty list when there are none. It returns
        /// null only on an error, so callers can tell "no rows" from "failed".
        /// </summary>
        public static List<CL_ProdCor> listar(string con)
        {
              DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string stSQL = @"SELECT * FROM prod_cor ORDER BY c_nome";
            List<CL_ProdCor> lstProdCor = new List<CL_ProdCor>();
            NpgsqlCommand cmd = new NpgsqlCommand(stSQL, Conn);
            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The CL_ProdCor constructor reads the reader's current row, so it must be
                        // called only after a successful Read.
                        lstProdCor.Add(new CL_ProdCor(dr));
                    }
                    dr.Close();
                    return lstProdCor;
                }
                else
                {

                    return lstProdCor;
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
                    Conn.Close();
            }
        }

        /// <summary>
        /// Inserts one colour from objProdCor. c_id is left out of the column list, so the row gets
        /// that column's default value rather than objProdCor.c_id.
        /// </summary>
        public static String gravaProdCor(CL_ProdCor objProdCor, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(@"INSERT INTO prod_cor 
                                                    (c_nome, c_codigo, c_idplug) 
                                                    VALUES (@c_nome, @c_codigo, @c_idplug)", Conn);

                cmd.Parameters.AddWithValue("c_nome", objProdCor.c_nome);
                cmd.Parameters.AddWithValue("c_codigo", objProdCor.c_codigo);
                cmd.Parameters.AddWithValue("c_idplug", objProdCor.c_idplug);

                // ExecuteScalar's result is discarded, and "OK" only means no exception was
                // raised.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The full exception text, including the stack trace, is both logged and returned
                // to the caller.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Returns the colour whose c_id matches, or null when no row matches or the query fails.
        /// The two cases cannot be told apart.
        /// </summary>
        public static CL_ProdCor buscaCor(Int32 c_id, string con)
        {
             DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            string stSQL = @"SELECT * FROM prod_cor WHERE c_id=@c_id";

            NpgsqlCommand cmd = new NpgsqlCommand(stSQL, Conn);
            cmd.Parameters.AddWithValue("c_id", c_id);
            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_ProdCor(dr);
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Overwrites c_nome, c_codigo and c_idplug of the row keyed by objProdCor.c_id. An id that
        /// matches no row still returns "OK", because the affected row count is never checked.
        /// </summary>
        public static String alteraProdCor(CL_ProdCor objProdCor, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(@"UPDATE prod_cor SET c_nome=@c_nome, 
                                                    c_codigo=@c_codigo , c_idplug=@c_idplug WHERE c_id=@c_id", Conn);

                cmd.Parameters.AddWithValue("c_id", objProdCor.c_id);
                cmd.Parameters.AddWithValue("c_nome", objProdCor.c_nome);
                cmd.Parameters.AddWithValue("c_codigo", objProdCor.c_codigo);
                cmd.Parameters.AddWithValue("c_idplug", objProdCor.c_idplug);

                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Only objProdCor.c_id is used. As with the update, deleting an id that does not exist
        /// still returns "OK".
        /// </summary>
        public static String excluiProdCor(CL_ProdCor objProdCor, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(@"DELETE FROM prod_cor WHERE c_id=@c_id", Conn);

                cmd.Parameters.AddWithValue("c_id", objProdCor.c_id);

                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                    Conn.Close();
            }
        }
    }
}
