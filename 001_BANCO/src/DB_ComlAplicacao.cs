/*
 * Reads and writes the coml_aplicacao table in PostgreSQL through Npgsql: it lists rows by name,
 * looks one up by code or name, inserts, renames, deletes, and computes the next code. Each method
 * first passes its con argument to DB_Funcoes.DesmontaConexao, rebuilds CONEXAO with montaDAO, and
 * puts a fresh connection in the shared static Conn, which its finally block closes if it is open.
 * Failures are written with DB_Funcoes.gravaErro. Query methods then return null or 0, while write
 * methods return the exception text instead of "OK". Deletion is refused while any row in est
 * references the code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using Npgsql;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Every member is static, so the class is used without an instance and keeps no per-call state
    /// except Conn.
    /// </summary>
    public class DB_ComlAplicacao : Conexao
    {
        /// <summary>
        /// Every method overwrites this with a new connection at its start, so after a call it
        /// holds only the last connection used, closed by that method's finally block if it had
        /// been opened.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_ComlAplicacao> listar(string pesq, string con)
        {
            // The con argument goes to DesmontaConexao before montaDAO turns CONEXAO into the
            // connection string used below, and the same three steps open every method.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            String SQL;
            SQL = "SELECT * FROM coml_aplicacao";
            // An empty pesq lists every row, and any other value filters by substring: "eixo"
            // becomes the parameter "%eixo%". LIKE in PostgreSQL is case-sensitive. A null pesq
            // also passes this test and concatenates to "%%", which matches every non-null name.
            if(pesq != "")
            {
                SQL = SQL + " WHERE c_nome LIKE @pesq";
            }
            SQL = SQL + " ORDER BY c_nome";

            List<CL_ComlAplicacao> acoes = new List<CL_ComlAplicacao>();
            NpgsqlCommand command = new NpgsqlCommand(SQL, Conn);
            if (pesq != "")
            {
                command.Parameters.AddWithValue("pesq", "%" + pesq + "%");
            }
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
                // No rows gives an empty list while an exception gives null, so callers can tell
                // "nothing found" from a failure.
                if (!dr.HasRows)
                {
                    return acoes;
                }
                else
                {
                    while (dr.Read())
                    {
                        acoes.Add(new CL_ComlAplicacao(dr));
                    }
                    dr.Close();
                    return acoes;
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

        public static string excluiAplicacao(CL_ComlAplicacao objComlAplicacao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Any product in est whose est_aplica equals this code blocks the delete, and the
            // refusal message is returned without touching coml_aplicacao.
            NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM est WHERE est_aplica=@est_aplica", Conn);
            command.Parameters.AddWithValue("est_aplica", objComlAplicacao.c_codigo);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr1 = command.ExecuteReader(CommandBehavior.Default);
                if (dr1.HasRows)
                {
                    return "Não foi possível excluir aplicação, existe produto utilizando o cadastro";
                }
                else
                {
                    // The reader is closed before the DELETE runs because Npgsql allows only one
                    // active command at a time on a connection.
                    dr1.Close();
                    NpgsqlCommand command1 = new NpgsqlCommand("DELETE FROM coml_aplicacao WHERE c_codigo=@c_codigo", Conn);
                    command1.Parameters.AddWithValue("c_codigo", objComlAplicacao.c_codigo);
                    // "OK" is returned whether or not a row matched c_codigo.
                    command1.ExecuteScalar();
                    return "OK";
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static string alteraAplicacao(CL_ComlAplicacao objComlAplicacao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                // A c_codigo with no matching row updates nothing and still returns "OK".
                NpgsqlCommand command = new NpgsqlCommand("UPDATE coml_aplicacao SET c_nome=@c_nome WHERE c_codigo=@c_codigo", Conn);
                command.Parameters.AddWithValue("c_nome", objComlAplicacao.c_nome);
                command.Parameters.AddWithValue("c_codigo", objComlAplicacao.c_codigo);
                Conn.Open();
                command.ExecuteScalar();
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
                {
                    Conn.Close();
                }
            }
        }

        public static string cadAplicacao(CL_ComlAplicacao objComlAplicacao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // The code is inserted as supplied in the object, and buscaCod is the method here
                // that computes the value after the highest one. Npgsql matches parameters by
                // name, so adding c_nome before c_codigo does not matter.
                NpgsqlCommand command1 = new NpgsqlCommand("INSERT INTO coml_aplicacao (c_codigo, c_nome) VALUES" +
                   " (@c_codigo, @c_nome)", Conn);

                command1.Parameters.AddWithValue("c_nome", objComlAplicacao.c_nome);
                command1.Parameters.AddWithValue("c_codigo", objComlAplicacao.c_codigo);

                Conn.Open();
                command1.ExecuteScalar();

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
                {
                    Conn.Close();
                }
            }
        }

        public static CL_ComlAplicacao buscaComlAplicacao(string codigo, int filtro, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL;
            SQL = "SELECT * FROM coml_aplicacao";
            // filtro 1 searches by numeric code, while any other value compares the text exactly
            // with c_nome, not with LIKE, although the parameter is still named c_codigo.
            if (filtro == 1)
            {
                SQL = SQL + " WHERE c_codigo=@c_codigo ORDER BY c_codigo";
            }
            else
            {
                SQL = SQL + " WHERE c_nome=@c_codigo ORDER BY c_codigo";
            }
            NpgsqlCommand command = new NpgsqlCommand(SQL, Conn);
            if (filtro == 1)
            {
                // Convert.ToInt32 runs outside the try, so a non-numeric codigo with filtro 1
                // throws FormatException to the caller without being logged.
                command.Parameters.AddWithValue("c_codigo", Convert.ToInt32(codigo));
            }
            else
            {
                command.Parameters.AddWithValue("c_codigo", codigo);
            }
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
                if (!dr.HasRows)
                {
                    return null;
                }
                else
                {
                    // Only the first matching row is returned, even when several rows share the
                    // same name.
                    if (dr.Read())
                    {
                        return new CL_ComlAplicacao(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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

        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // If the highest code is 7, the method returns 8. An empty table returns 1, and a NULL
            // top value or an error returns 0. PostgreSQL sorts NULLs first in descending order,
            // so a single row with a NULL c_codigo makes the method return 0.
            NpgsqlCommand command = new NpgsqlCommand("SELECT c_codigo FROM coml_aplicacao ORDER BY c_codigo DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
                if (!dr.HasRows)
                {
                    return 1;
                }
                else
                {
                    if (dr.Read())
                    {
                        if (dr["c_codigo"] is DBNull)
                        {
                            return 0;
                        }
                        else
                        {
                            return Convert.ToInt32(dr["c_codigo"]) + 1;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
    }
}
