/*
 * Reads and writes rows of the grupo table, one per fiscal operation code. Every method first
 * passes con to DB_Funcoes.DesmontaConexao, rebuilds the inherited CONEXAO with montaDAO and puts
 * a new connection in the static Conn, closing it in a finally block. The reads log failures
 * through DB_Funcoes.gravaErro and return null. The three writes share executa, which strips dots
 * from the code, so stored keys and every WHERE on gru_cod use the dot-less form.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for the grupo table: one row per CFOP (fiscal operation), keyed by gru_cod
    /// stored without dots (other queries join it with REPLACE(mov_ntoper,'.','')).
    /// </summary>
    public class DB_Grupo : Conexao
    {
        /// <summary>
        /// Set to a new connection at the start of each method and closed in that method's finally
        /// block, so between calls it holds only a closed connection.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// The CFOP row; cfop may be typed with or without the dot ("5.102" or "5102"). Null when
        /// missing or on failure.
        /// </summary>
        public static CL_Grupo buscaGrupo(string cfop, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Both forms are tried. For "5.102" the first test compares "5.102" and the second
            // compares "5102", so a code stored either way is found. ORDER BY with LIMIT 1 yields
            // a single row and picks the same one each time if both forms exist.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM grupo WHERE gru_cod=@cfop OR gru_cod=REPLACE(@cfop, '.', '') ORDER BY gru_cod LIMIT 1", Conn);
            // A null cfop becomes an empty string, and Trim drops surrounding blanks, so " 5102 "
            // looks up "5102".
            cmd.Parameters.AddWithValue("cfop", (cfop ?? "").Trim());
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read()) return new CL_Grupo(dr);
                return null;
            }
            catch (Exception ex)
            {
                // A failure is logged and mapped to null, the same result as a missing code.
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Every CFOP by code; empty list when none, null on failure.
        /// </summary>
        public static List<CL_Grupo> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM grupo ORDER BY gru_cod", Conn);
            List<CL_Grupo> lista = new List<CL_Grupo>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read()) lista.Add(new CL_Grupo(dr));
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

        public static string cadastraGrupo(CL_Grupo objGrupo, string con)
        {
            return executa("INSERT INTO grupo (gru_cod, gru_nome, gru_cfisc, gru_cfxml, gru_ctbil, gru_tipo, gru_linicm, gru_linipi, gru_lingia, gru_fatur, gru_tplct, gru_cdcof, gru_cdpis) " +
                "VALUES (@gru_cod, @gru_nome, @gru_cfisc, @gru_cfxml, @gru_ctbil, @gru_tipo, @gru_linicm, @gru_linipi, @gru_lingia, @gru_fatur, @gru_tplct, @gru_cdcof, @gru_cdpis)", objGrupo, con);
        }

        /// <summary>
        /// Rewrites every column except the key, found by the dot-less gru_cod. The affected row
        /// count is not checked, so a code with no row still returns "OK".
        /// </summary>
        public static string alteraGrupo(CL_Grupo objGrupo, string con)
        {
            return executa("UPDATE grupo SET gru_nome=@gru_nome, gru_cfisc=@gru_cfisc, gru_cfxml=@gru_cfxml, gru_ctbil=@gru_ctbil, gru_tipo=@gru_tipo, gru_linicm=@gru_linicm, " +
                "gru_linipi=@gru_linipi, gru_lingia=@gru_lingia, gru_fatur=@gru_fatur, gru_tplct=@gru_tplct, gru_cdcof=@gru_cdcof, gru_cdpis=@gru_cdpis WHERE gru_cod=@gru_cod", objGrupo, con);
        }

        /// <summary>
        /// Deletes by the dot-less gru_cod. Like the update, it returns "OK" even when no row
        /// matched.
        /// </summary>
        public static string excluiGrupo(CL_Grupo objGrupo, string con)
        {
            return executa("DELETE FROM grupo WHERE gru_cod=@gru_cod", objGrupo, con);
        }

        /// <summary>
        /// Runs one statement with the CFOP's fields as parameters (the code without dots);
        /// "OK" or the exception text.
        /// </summary>
        private static string executa(string sql, CL_Grupo objGrupo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // Dots are removed before binding, so "5.102" is stored, updated or deleted as
                // "5102". A null code becomes an empty key.
                cmd.Parameters.AddWithValue("gru_cod", (objGrupo.gru_cod ?? "").Replace(".", "").Trim());
                // Text fields fall back to "" so that null properties are not sent as SQL NULL.
                // All thirteen parameters are bound for every statement, which lets the delete
                // reuse this helper although its SQL names only gru_cod.
                cmd.Parameters.AddWithValue("gru_nome", objGrupo.gru_nome ?? "");
                cmd.Parameters.AddWithValue("gru_cfisc", objGrupo.gru_cfisc ?? "");
                cmd.Parameters.AddWithValue("gru_cfxml", objGrupo.gru_cfxml ?? "");
                cmd.Parameters.AddWithValue("gru_ctbil", objGrupo.gru_ctbil ?? "");
                cmd.Parameters.AddWithValue("gru_tipo", objGrupo.gru_tipo ?? "");
                cmd.Parameters.AddWithValue("gru_linicm", objGrupo.gru_linicm);
                cmd.Parameters.AddWithValue("gru_linipi", objGrupo.gru_linipi);
                cmd.Parameters.AddWithValue("gru_lingia", objGrupo.gru_lingia);
                cmd.Parameters.AddWithValue("gru_fatur", objGrupo.gru_fatur ?? "");
                cmd.Parameters.AddWithValue("gru_tplct", objGrupo.gru_tplct ?? "");
                cmd.Parameters.AddWithValue("gru_cdcof", objGrupo.gru_cdcof ?? "");
                cmd.Parameters.AddWithValue("gru_cdpis", objGrupo.gru_cdpis ?? "");
                Conn.Open();
                cmd.ExecuteNonQuery();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The same full exception text is logged and returned, so any result other than
                // "OK" means the statement failed.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
