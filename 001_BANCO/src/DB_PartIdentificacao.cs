/*
 * Reads and writes rows of the part_identificacao table in PostgreSQL, with one static method per
 * operation: next-code lookup, list, fetch by code, insert, update and delete. Every method
 * follows the same path. It passes its con argument to DB_Funcoes.DesmontaConexao, rebuilds the
 * shared static Conexao.CONEXAO string through Conexao.montaDAO, and opens a new NpgsqlConnection
 * held in the static Conn. It then runs one command and closes the connection in finally.
 * Exceptions are not rethrown: they are logged through DB_Funcoes.gravaErro and reported as 0,
 * null or the exception text, depending on the return type.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using CLASSE;


namespace BANCO
{
    public class DB_PartIdentificacao : Conexao
    {
        /// <summary>
        /// Static, so one property is shared by every method of this class and replaced with a new
        /// connection at the start of each call; each finally block closes whatever connection it
        /// holds when it runs.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Predicts the next code as the highest i_codigo plus one: a top row of 41 gives 42, and
        /// an empty table gives 1. A result of 0 comes from the logged-exception path or from
        /// HasRows being true while Read returns false.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Descending order with LIMIT 1 brings back only the largest existing code, so no
            // other rows are read.
            NpgsqlCommand vComando = new NpgsqlCommand("SELECT i_codigo FROM part_identificacao ORDER BY i_codigo DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader vdr = vComando.ExecuteReader();
                if (vdr.HasRows == true)
                {
                    if (vdr.Read())
                    {
                        // If the stored value does not fit in an int, Convert.ToInt32 throws
                        // OverflowException, which the catch turns into 0; the finally block still
                        // closes the connection after this return value is computed.
                        return Convert.ToInt32(vdr["i_codigo"]) + 1;
                    }
                    return 0;
                }
                else return 1;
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
        } // fim função buscaCod 
		
		/// <summary>
		/// Returns every row with i_codigo of zero or more, sorted by i_nome. No rows gives an
		/// empty list, while a logged failure gives null, so callers must test for null before
		/// iterating.
		/// </summary>
		public static List<CL_PartIdentificacao> listar(String pesquisa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            String query = "SELECT * FROM part_identificacao "
                + "WHERE i_codigo >= 0 "
                + "ORDER BY i_nome";

            List<CL_PartIdentificacao> vLista = new List<CL_PartIdentificacao>();
            NpgsqlCommand vComando = new NpgsqlCommand(query, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader vdr = vComando.ExecuteReader();
                if (vdr.HasRows == true)
                {
                    while (vdr.Read())
                    {
                        vLista.Add(new CL_PartIdentificacao(vdr));
                    }
                    vdr.Close();
                    return vLista;
                }
                else return vLista;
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
        }//fim do listar

        /// <summary>
        /// Looks up one row by its i_codigo, bound as a parameter. It returns null both when no row
        /// matches and when the query fails, so null alone does not tell the two apart.
        /// </summary>
        public static CL_PartIdentificacao buscaPartIdent(int codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand vComando = new NpgsqlCommand("SELECT * FROM part_identificacao "
                + "WHERE i_codigo=@i_codigo",
                Conn);
            vComando.Parameters.AddWithValue("i_codigo", codigo);
            try
            {
                Conn.Open();
                NpgsqlDataReader vdr = vComando.ExecuteReader();
                if (vdr.HasRows == true)
                {
                    if (vdr.Read())
                    {
                        return new CL_PartIdentificacao(vdr);
                    }
                    return null;
                }
                else return null;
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
        }//fim buscaPartIdent

        /// <summary>
        /// Inserts only i_nome and i_ramo. i_codigo is left out of the column list, so its value
        /// comes from the table and not from objPartIdent.i_codigo. The result is "OK" on success
        /// or the full exception text on failure, so callers compare against "OK".
        /// </summary>
        public static String gravaPartIdent(CL_PartIdentificacao objPartIdent, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            
            try
            {
                Conn.Open();
                NpgsqlCommand vComando = new NpgsqlCommand("INSERT INTO part_identificacao "
                    + "(i_nome, i_ramo) "
                    + "VALUES "
                    + "(@i_nome, @i_ramo)",
                    Conn);
                vComando.Parameters.AddWithValue("i_nome", objPartIdent.i_nome);
                vComando.Parameters.AddWithValue("i_ramo", objPartIdent.i_ramo);
                // ExecuteScalar runs a statement that returns no rows, and its result is
                // discarded.
                vComando.ExecuteScalar();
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
        }//fim do gravaPartIdent

        /// <summary>
        /// Overwrites i_nome and i_ramo of the row whose i_codigo equals objPartIdent.i_codigo. The
        /// affected-row count is not read, so a code that matches nothing still returns "OK".
        /// </summary>
        public static String alteraPartIdent(CL_PartIdentificacao objPartIdent, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand vComando = new NpgsqlCommand("UPDATE part_identificacao "
                    + "SET i_nome=@i_nome, i_ramo=@i_ramo "
                    + "WHERE i_codigo=@i_codigo", Conn);
                vComando.Parameters.AddWithValue("i_codigo", objPartIdent.i_codigo);
                vComando.Parameters.AddWithValue("i_nome", objPartIdent.i_nome);
                vComando.Parameters.AddWithValue("i_ramo", objPartIdent.i_ramo);
                vComando.ExecuteScalar();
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
        }//fim alteraPartIdent

        /// <summary>
        /// Deletes by objPartIdent.i_codigo alone and ignores the object's other fields; a code
        /// matching no row still yields "OK".
        /// </summary>
        public static String excluiPartIdent(CL_PartIdentificacao objPartIdent, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand vComando = new NpgsqlCommand("DELETE FROM part_identificacao"
                    + " WHERE i_codigo=@i_codigo", Conn);
                vComando.Parameters.AddWithValue("i_codigo", objPartIdent.i_codigo);
                vComando.ExecuteScalar();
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
        }//fim excluiPartIdent
	}
	
}
