/*
 * Reads and writes rows of the filial table in PostgreSQL through static methods. Each method
 * rebuilds the connection string, opens a fresh connection, runs one statement and closes it in a
 * finally block. Every method first passes its con argument to DB_Funcoes.DesmontaConexao and then
 * replaces the inherited CONEXAO with montaDAO's result, so the two calls must stay in that order.
 * The static Conn property is shared by all methods and replaced on each call. Failures are logged
 * through DB_Funcoes.gravaErro and turned into return values: null, 0, or the exception text
 * instead of "OK".
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_Filial : Conexao
    {
        /// <summary>
        /// Holds the connection of the most recent call; every method assigns a new
        /// NpgsqlConnection here before opening it, and the finally blocks close whatever this
        /// property points at.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns every branch ordered by f_codigo, with one CL_Filial built from each reader row.
        /// An empty table yields an empty list while any exception yields null, so callers must
        /// tell the two apart.
        /// </summary>
        public static List<CL_Filial> listar(string con)
        {
            // DesmontaConexao must run before montaDAO, because montaDAO takes the inherited
            // CONEXAO value and its result becomes the connection string used below.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            string sql = "SELECT * FROM filial ORDER BY f_codigo";
            List<CL_Filial> lstFilial = new List<CL_Filial>();

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lstFilial.Add(new CL_Filial(dr));
                    }

                    dr.Close();

                    return lstFilial;
                }
                else
                {
                    return lstFilial;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                // Open can throw before the connection is open, so Close runs only when the state
                // is Open; closing the connection also ends the reader left on it.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the row with objFilial.f_codigo. The affected row count isn't read, so "OK"
        /// comes back even when no row had that code; the exception's text is returned instead on
        /// failure.
        /// </summary>
        public static string excluiFilial(CL_Filial objFilial, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "DELETE FROM filial WHERE f_codigo=@f_codigo";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("f_codigo", objFilial.f_codigo);

            try
            {
                Conn.Open();
                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites the name, host, port, database, password and user of the row whose f_codigo
        /// matches. f_codigo itself is only the key and is not changed. Returns "OK" or the
        /// exception text.
        /// </summary>
        public static string alteraFilial(CL_Filial objFilial, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                string sql = "UPDATE filial SET f_nome=@f_nome, f_host=@f_host, f_porta=@f_porta, f_bd=@f_bd, f_senhadb=@f_senhadb, f_user=@f_user WHERE f_codigo=@f_codigo";

                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

                cmd.Parameters.AddWithValue("f_nome", objFilial.f_nome);
                cmd.Parameters.AddWithValue("f_host", objFilial.f_host);
                cmd.Parameters.AddWithValue("f_porta", objFilial.f_porta);
                cmd.Parameters.AddWithValue("f_bd", objFilial.f_bd);
                cmd.Parameters.AddWithValue("f_senhadb", objFilial.f_senhadb);
                cmd.Parameters.AddWithValue("f_user", objFilial.f_user);
                cmd.Parameters.AddWithValue("f_codigo", objFilial.f_codigo);

                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }


        }

        /// <summary>
        /// Inserts a new row with f_codigo taken from the object, so the caller must supply an
        /// unused code; buscaCod returns one above the current highest.
        /// </summary>
        public static string cadastraFilial(CL_Filial objFilial, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                string sql = "INSERT INTO filial (f_nome, f_host, f_porta, f_bd, f_senhadb, f_user, f_codigo) VALUES (@f_nome, @f_host, @f_porta, @f_bd, @f_senhadb, @f_user, @f_codigo)";

                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

                cmd.Parameters.AddWithValue("f_nome", objFilial.f_nome);
                cmd.Parameters.AddWithValue("f_host", objFilial.f_host);
                cmd.Parameters.AddWithValue("f_porta", objFilial.f_porta);
                cmd.Parameters.AddWithValue("f_bd", objFilial.f_bd);
                cmd.Parameters.AddWithValue("f_senhadb", objFilial.f_senhadb);
                cmd.Parameters.AddWithValue("f_user", objFilial.f_user);
                cmd.Parameters.AddWithValue("f_codigo", objFilial.f_codigo);

                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return e.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Returns the next branch code: the query takes the highest f_codigo and adds one, so a
        /// highest code of 7 gives 8. An empty table gives 1, and 0 comes back when the row can't
        /// be read or an exception is logged.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT f_codigo FROM filial ORDER BY f_codigo DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["f_codigo"]) + 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Loads the branch with the given code, or null when no row matches or the query throws.
        /// Only the first row read is used, so f_codigo is expected to identify a single row.
        /// </summary>
        public static CL_Filial buscaFilial(int f_codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM filial  WHERE f_codigo=@f_codigo";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("f_codigo", f_codigo);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Filial(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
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
    }
}
