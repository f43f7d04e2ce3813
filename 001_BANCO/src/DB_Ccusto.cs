/*
 * Reads and writes the ccusto table in PostgreSQL, one connection per call, following the same
 * connect, run, log and close pattern used for the heat tables. Lists and lookups answer null on
 * failure, buscaCod answers 0, and the insert, update and delete all go through executa, which
 * answers "OK" or the exception text.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data access for the ccusto table (cost-centre entries described by type and model).
    /// </summary>
    public class DB_Ccusto : Conexao
    {
        /// <summary>
        /// Replaced at the start of every call and closed in its finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// All entries by c_id; empty list when none, null on failure.
        /// </summary>
        public static List<CL_Ccusto> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Each row becomes one CL_Ccusto built from the reader, in c_id order.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM ccusto ORDER BY c_id", Conn);
            List<CL_Ccusto> lista = new List<CL_Ccusto>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read()) lista.Add(new CL_Ccusto(dr));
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
        /// The entry with this c_id, or null when missing or on failure.
        /// </summary>
        public static CL_Ccusto buscaCcusto(int c_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM ccusto WHERE c_id=@c_id", Conn);
            cmd.Parameters.AddWithValue("c_id", c_id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                // Only the first matching row is read; the reader is left to close with the
                // connection in finally.
                if (dr.Read()) return new CL_Ccusto(dr);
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

        public static string cadCcusto(CL_Ccusto objCcusto, string con)
        {
            // Unlike the heat insert, c_id is written exactly as given, so callers take it from
            // buscaCod first.
            return executa("INSERT INTO ccusto (c_id, c_descri, c_tipo, c_tipodesc, c_modelo) VALUES (@c_id, @c_descri, @c_tipo, @c_tipodesc, @c_modelo)", objCcusto, con);
        }

        public static string alteraCcusto(CL_Ccusto objCcusto, string con)
        {
            return executa("UPDATE ccusto SET c_descri=@c_descri, c_tipo=@c_tipo, c_tipodesc=@c_tipodesc, c_modelo=@c_modelo WHERE c_id=@c_id", objCcusto, con);
        }

        public static string excluiCcusto(CL_Ccusto objCcusto, string con)
        {
            // The number of deleted rows is not checked, so a missing c_id still answers "OK".
            return executa("DELETE FROM ccusto WHERE c_id=@c_id", objCcusto, con);
        }

        /// <summary>
        /// Highest c_id plus one; 1 for an empty table and 0 on failure.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Example: highest c_id 12 gives 13; on an empty table COALESCE makes it 1.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(c_id), 0) + 1 FROM ccusto", Conn);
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
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Runs one statement with the entry's fields as parameters; "OK" or the exception text.
        /// </summary>
        private static string executa(string sql, CL_Ccusto objCcusto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // All five parameters are bound for every statement, and each SQL text uses only
                // the names it contains. Null texts are stored as empty strings.
                cmd.Parameters.AddWithValue("c_id", objCcusto.c_id);
                cmd.Parameters.AddWithValue("c_descri", objCcusto.c_descri ?? "");
                cmd.Parameters.AddWithValue("c_tipo", objCcusto.c_tipo ?? "");
                cmd.Parameters.AddWithValue("c_tipodesc", objCcusto.c_tipodesc ?? "");
                cmd.Parameters.AddWithValue("c_modelo", objCcusto.c_modelo ?? "");
                Conn.Open();
                cmd.ExecuteNonQuery();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
