/*
 * Reads and writes the sittitulo table through static methods that each build their own PostgreSQL
 * connection. The con text goes to DB_Funcoes.DesmontaConexao, then montaDAO turns CONEXAO into
 * the string the new connection uses. Every method opens the connection only inside its try and
 * logs any exception with DB_Funcoes.gravaErro. It closes the connection in finally. A failure
 * comes back as a return value rather than an exception: 0 from buscaCod, null from the two reads
 * and the exception text from the writes.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;

namespace BANCO
{
    /// <summary>
    /// Data access for the sittitulo table (situations a receivable or payable title can be in).
    /// </summary>
    public class DB_Sittitulo : Conexao
    {
        /// <summary>
        /// Static and replaced on every call, so after a call it holds that call's connection,
        /// already closed by the finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Highest s_codigo plus one; 1 for an empty table and 0 on failure.
        /// </summary>
        public static int buscaCod(string con)
        {
            // DesmontaConexao must run before montaDAO, because montaDAO is handed CONEXAO as it
            // stands after con has been passed in.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Example: codes 1, 2 and 7 give 8, so gaps are never reused. COALESCE turns the NULL
            // MAX of an empty table into 0, which gives 1.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(s_codigo), 0) + 1 FROM sittitulo", Conn);
            try
            {
                Conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                // If Open threw, the state is not Open and Close is skipped, so the finally block
                // only closes a connection that actually opened.
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// The situation with this code, or null when missing or on failure.
        /// </summary>
        public static CL_Sittitulo buscaSit(int cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM sittitulo WHERE s_codigo=@s_codigo", Conn);
            // The code is bound as a parameter, not pasted into the SQL text.
            cmd.Parameters.AddWithValue("s_codigo", cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // Only the first matching row is read, and the whole row goes to the CL_Sittitulo
                // constructor. No row gives null, the same as a failure.
                if (dr.Read()) return new CL_Sittitulo(dr);
                return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// All situations by code; empty list when none, null on failure.
        /// </summary>
        public static List<CL_Sittitulo> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM sittitulo ORDER BY s_codigo", Conn);
            List<CL_Sittitulo> lista = new List<CL_Sittitulo>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read()) lista.Add(new CL_Sittitulo(dr));
                dr.Close();
                return lista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Inserts a row with every field taken from the object, s_codigo included, so the caller
        /// must set the code first; buscaCod gives the next one above the current maximum.
        /// </summary>
        public static string cadSit(CL_Sittitulo objSittitulo, string con)
        {
            return executa("INSERT INTO sittitulo (s_codigo, s_descri, s_tipo, s_acumul, s_valor) VALUES (@s_codigo, @s_descri, @s_tipo, @s_acumul, @s_valor)", objSittitulo, con);
        }

        /// <summary>
        /// Updates the row whose s_codigo matches. If none does, nothing changes and the result is
        /// still "OK", because the affected-row count is not checked.
        /// </summary>
        public static string alteraSit(CL_Sittitulo objSittitulo, string con)
        {
            return executa("UPDATE sittitulo SET s_descri=@s_descri, s_tipo=@s_tipo, s_acumul=@s_acumul, s_valor=@s_valor WHERE s_codigo=@s_codigo", objSittitulo, con);
        }

        /// <summary>
        /// Deletes by s_codigo alone. The other fields are still bound but this statement does not
        /// use them.
        /// </summary>
        public static string excluiSit(CL_Sittitulo objSittitulo, string con)
        {
            return executa("DELETE FROM sittitulo WHERE s_codigo=@s_codigo", objSittitulo, con);
        }

        /// <summary>
        /// Runs one statement with the situation's fields as parameters; "OK" or the exception
        /// text.
        /// </summary>
        private static string executa(string sql, CL_Sittitulo objSittitulo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // All five parameters are bound for every statement, which lets one method serve
                // the insert, the update and the delete.
                cmd.Parameters.AddWithValue("s_codigo", objSittitulo.s_codigo);
                // Null text fields are written as empty strings, never as NULL.
                cmd.Parameters.AddWithValue("s_descri", objSittitulo.s_descri ?? "");
                cmd.Parameters.AddWithValue("s_tipo", objSittitulo.s_tipo ?? "");
                cmd.Parameters.AddWithValue("s_acumul", objSittitulo.s_acumul ?? "");
                cmd.Parameters.AddWithValue("s_valor", objSittitulo.s_valor);
                Conn.Open();
                cmd.ExecuteNonQuery();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Callers compare the result with "OK". Anything else is the full exception text,
                // which has also been logged just above.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
