/*
 * Reads and writes rows of the PostgreSQL status table for a code (s_id) and a set of CL_Status
 * objects. Every public method begins the same way: it passes the con string to
 * DB_Funcoes.DesmontaConexao, runs the inherited CONEXAO value through montaDAO, and opens a fresh
 * NpgsqlConnection on the result. The new connection is stored in the static Conn property and
 * closed in a finally block. Failures are logged through DB_Funcoes.gravaErro. Lookups then return
 * null or 0, and writes return the exception text instead of "OK".
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data-access class for the status table; it inherits CONEXAO and montaDAO from Conexao and
    /// exposes only static methods.
    /// </summary>
    public class DB_Status : Conexao
    {
        /// <summary>
        /// Every method below replaces this connection with a new one and closes it before
        /// returning, so it holds no open connection between calls.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the next free status code: one above the highest s_id, 1 when the table is
        /// empty, and 0 when the query fails. For example, if the highest s_id is 7, it returns 8.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            // The connection string used below is whatever montaDAO returns for CONEXAO after
            // DesmontaConexao has processed con, so this pair must run before the NpgsqlConnection
            // is built.
            CONEXAO = montaDAO(CONEXAO);
            
            Conn = new NpgsqlConnection(CONEXAO);
            // Descending order with LIMIT 1 makes the single returned row the highest s_id, so no
            // MAX aggregate or row loop is needed.
            string sql = "SELECT s_id FROM status ORDER BY s_id DESC LIMIT 1";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();
                //executa sql
                NpgsqlDataReader result = cmd.ExecuteReader();
                //verifica se os dados foram retornados do banco
                if (result.HasRows)
                {
                    // A Read failing after HasRows was true yields 0, the same value as the error
                    // path. Callers therefore see 0 for any failure and never for a valid code.
                    if (result.Read()){ return Convert.ToInt32(result["s_id"]) + 1; }
                    else { return 0; }
                }
                else { return 1; }

            }
            catch (Exception ex)
            {
                // The exception is logged, and 0 is returned rather than rethrown.
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open){Conn.Close(); }
            }
        }

        /// <summary>
        /// Deletes the row whose s_id equals objStatus.s_id; only s_id is read from the object.
        /// </summary>
        public static string excluiStatus(CL_Status objStatus, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            //monta a conexao com o conector postgre
            Conn = new NpgsqlConnection(CONEXAO);

            string sql;

            try
            {
                //gera a conexao
                Conn.Open();

                //monta o comando
                sql = "DELETE FROM status WHERE s_id=@s_id";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // The parameter name matches the @s_id placeholder without the @ prefix, which
                // Npgsql accepts.
                cmd.Parameters.AddWithValue("s_id", objStatus.s_id);

                //executa comando sql
                cmd.ExecuteScalar();

                // "OK" comes back whether or not a row matched, because ExecuteScalar's result is
                // discarded and no affected-row count is checked.
                return "OK";

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The full exception text is both logged and returned, so callers must treat any
                // value other than "OK" as an error message.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open){Conn.Close();}
            }
        }

		/// <summary>
		/// Looks up a status by its s_idtray value and builds a CL_Status from the first matching
		/// row. It returns null both when nothing matches and when the query throws.
		/// </summary>
		public static CL_Status buscaStatusTray(long id_tray, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            //monta a conexao com o conector postgre
            Conn = new NpgsqlConnection(CONEXAO);

            //monta o comando
            string sql = "SELECT * FROM status WHERE s_idtray=@s_idtray";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("s_idtray", id_tray);

            try
            {
                //gera a conexao
                Conn.Open();

                //executa comando sql
                NpgsqlDataReader result = cmd.ExecuteReader();

                //inicializa a classe
                if (result.HasRows)
                { 
                    // Only the first row is used; if several rows share the same s_idtray, the
                    // others are ignored, and no ORDER BY makes the choice predictable.
                    if (result.Read())
                    {
                        return new CL_Status(result);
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
                // Because the error path also yields null, callers cannot tell a missing row from
                // a failed query without checking the error log.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open){Conn.Close();}
            }
        }
		
		/// <summary>
		/// Returns every status whose s_tipo equals tipo, in whatever order PostgreSQL produces,
		/// since the query has no ORDER BY.
		/// </summary>
		public static List<CL_Status> listarTipo(string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            //monta a conexao com o conector postgre
            Conn = new NpgsqlConnection(CONEXAO);
            
            //monta o comando
            string sql = "SELECT * FROM status WHERE s_tipo=@tipo ";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("tipo", tipo);
            NpgsqlDataReader result;

            // The list is created before the try, so the no-rows branch returns it empty rather
            // than null.
            List<CL_Status> lista = new List<CL_Status>();
            CL_Status status = null;

            try
            {
                //gera a conexao
                Conn.Open();

                //executa comando sql
                result = cmd.ExecuteReader();

                //inicializa a classe
                if (result.HasRows)
                { 
                    while (result.Read())
                    {
                        // Each CL_Status is built from the reader while it is positioned on the
                        // current row, so it must be created inside the loop before the next Read.
                        status = new CL_Status(result);
                        lista.Add(status);
                    }
                    result.Close();
                    
                    return lista;
                }
                else
                {
                    return lista;
                }

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null here, versus an empty list for no matches, is the only signal that the
                // query failed.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open){Conn.Close();}
            }
        }

        /// <summary>
        /// Fetches a single status that matches both the code and the type. A row with the right
        /// s_id but a different s_tipo yields null.
        /// </summary>
        public static CL_Status buscaStatusTipo(int nstatus, string tipostatus, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            //monta a conexao com o conector postgre
            Conn = new NpgsqlConnection(CONEXAO);

            //monta o comando
            string sql = "SELECT * FROM status WHERE s_id=@s_id and s_tipo=@s_tipo";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("s_id", nstatus);
            cmd.Parameters.AddWithValue("s_tipo", tipostatus);

            try
            {
                //gera a conexao
                Conn.Open();

                //executa comando sql
                NpgsqlDataReader result = cmd.ExecuteReader();

                //inicializa a classe
                if (result.HasRows)
                { 
                    if (result.Read())
                    {
                        return new CL_Status(result);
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
                if (Conn.State == ConnectionState.Open){Conn.Close();}
            }
        }

        /// <summary>
        /// Overwrites every column except s_id for the row identified by objStatus.s_id. Any
        /// property left unset on the object is written as whatever value it holds.
        /// </summary>
        public static string alteraStatus(CL_Status objStatus, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            //monta a conexao com o conector postgre
            Conn = new NpgsqlConnection(CONEXAO);

            string sql;

            try
            {
                //gera a conexao
                Conn.Open();

                //monta o comando
                sql = "UPDATE status SET s_nome=@s_nome, s_tipo=@s_tipo, s_situac=@s_situac, s_idtray=@s_idtray, s_cor=@s_cor WHERE s_id=@s_id";
                // All six placeholders must have a parameter added below, or PostgreSQL rejects
                // the statement and the exception text is returned.
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("s_id", objStatus.s_id);
                cmd.Parameters.AddWithValue("s_nome", objStatus.s_nome);
                cmd.Parameters.AddWithValue("s_tipo", objStatus.s_tipo);
                cmd.Parameters.AddWithValue("s_situac", objStatus.s_situac);
                cmd.Parameters.AddWithValue("s_idtray", objStatus.s_idtray);
                cmd.Parameters.AddWithValue("s_cor", objStatus.s_cor);

                //executa comando sql
                cmd.ExecuteScalar();

                // As with the delete, "OK" does not confirm a row was changed; an s_id that
                // matches nothing still reports success.
                return "OK";

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open){Conn.Close();}
            }
        }

        /// <summary>
        /// Inserts a new status using the s_id already set on the object. This method does not
        /// generate the code; buscaCod can supply the next one above the current highest.
        /// </summary>
        public static string cadastraStatus(CL_Status objStatus, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            //monta a conexao com o conector postgre
            Conn = new NpgsqlConnection(CONEXAO);

            string sql;

            try
            {
                //gera a conexao
                Conn.Open();

                //monta o comando
                sql = "INSERT INTO status (s_id, s_nome, s_tipo, s_situac, s_idtray, s_cor) VALUES (@s_id, @s_nome, @s_tipo, @s_situac, @s_idtray, @s_cor)";
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // A duplicate s_id reaches the catch block only if the table enforces uniqueness
                // on that column, and then the error text is returned instead of "OK".
                cmd.Parameters.AddWithValue("s_id", objStatus.s_id);
                cmd.Parameters.AddWithValue("s_nome", objStatus.s_nome);
                cmd.Parameters.AddWithValue("s_tipo", objStatus.s_tipo);
                cmd.Parameters.AddWithValue("s_situac", objStatus.s_situac);
                cmd.Parameters.AddWithValue("s_idtray", objStatus.s_idtray);
                cmd.Parameters.AddWithValue("s_cor", objStatus.s_cor);

                //executa comando sql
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
                if (Conn.State == ConnectionState.Open){Conn.Close();}
            }
        }

        /// <summary>
        /// Lists statuses ordered by name. An empty tipostatus returns all types; any other value
        /// filters on s_tipo.
        /// </summary>
        public static List<CL_Status> listar(string tipostatus, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            //monta a conexao com o conector postgre
            Conn = new NpgsqlConnection(CONEXAO);

            //monta o comando sql 
            string sql = "SELECT * FROM status WHERE s_id >= 0 ";
            // For example, tipostatus "" gives "... WHERE s_id >= 0 ORDER BY s_nome", while any
            // other value produces "... WHERE s_id >= 0 AND s_tipo = @tipostatus ORDER BY s_nome".
            if (tipostatus != "")
            {
                sql = sql + "AND s_tipo = @tipostatus ";
            }
            sql = sql + "ORDER BY s_nome";
                        
            List<CL_Status> lista = new List<CL_Status>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // The parameter is added in both cases; when the AND clause was not appended, the SQL
            // simply never references it.
            cmd.Parameters.AddWithValue("tipostatus", tipostatus);

            try
            {
                //gera a conexao
                Conn.Open();

                //executa comando sql
                NpgsqlDataReader result = cmd.ExecuteReader();
                
                //executa sql
                if (result.HasRows)
                {
                    while(result.Read())
                    {
                        lista.Add(new CL_Status(result));
                    }

                    result.Close();
                                        
                    return lista;
                }
                else
                {
                    return lista;
                }

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // As in listarTipo, null means failure and an empty list means no matching rows.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open){Conn.Close();}
            }
        }
		
		/// <summary>
		/// Fetches one status by its code alone, returning null when it is absent or when the query
		/// fails.
		/// </summary>
		public static CL_Status buscaStatus(int id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            //monta a conexao com o conector postgre
            Conn = new NpgsqlConnection(CONEXAO);

            //monta o comando
            string sql = "SELECT * FROM status WHERE s_id=@s_id";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("s_id", id);

            try
            {
                //gera a conexao
                Conn.Open();

                //executa comando sql
                NpgsqlDataReader result = cmd.ExecuteReader();

                //inicializa a classe
                if (result.HasRows)
                { 
                    if (result.Read())
                    {
                        return new CL_Status(result);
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
                // The failure is logged before null is returned, matching the single-row lookups
                // above.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open){Conn.Close();}
            }
        }
		
    }
}
