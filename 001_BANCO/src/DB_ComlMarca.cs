/*
 * Reads and writes the coml_marca table through Npgsql, and each public method opens its own
 * short-lived connection and closes it in a finally block. Every call first hands con to
 * DB_Funcoes.DesmontaConexao, then replaces the inherited static CONEXAO with montaDAO's result
 * and puts a new connection in the static Conn, so Conn always holds the latest call's connection.
 * Lookups log any exception through DB_Funcoes.gravaErro and answer 0 or null. Insert, update and
 * delete all go through executa, which binds the brand fields and answers "OK" or the exception
 * text. excluiMarca first counts the products and models that use the brand.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data access for coml_marca rows (product brands), written like DB_ComlAplicacao.
    /// </summary>
    public class DB_ComlMarca : Conexao
    {
        /// <summary>
        /// Static, so every method and every caller of this class share it. Each method assigns a
        /// new connection to it before use and closes that connection in its finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the highest code plus one; 1 for an empty table and 0 on failure.
        /// </summary>
        public static int buscaCod(string con)
        {
            // Every method opens with these three steps, in this order: con goes to
            // DB_Funcoes.DesmontaConexao, then montaDAO turns the static CONEXAO into the string
            // that the new connection is built from.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The descending sort with LIMIT 1 reads only the highest code. With codes 3, 7 and 12
            // the row holds 12 and the method answers 13.
            NpgsqlCommand command = new NpgsqlCommand("SELECT ma_codigo FROM coml_marca ORDER BY ma_codigo DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
                // An empty table yields no rows, so the first brand ever saved gets code 1.
                if (!dr.HasRows) return 1;
                // In PostgreSQL a descending sort puts NULLs first, so a single row with a NULL
                // ma_codigo becomes the top row and the method falls through to 0. That is the
                // same value it returns on failure.
                if (dr.Read() && !(dr["ma_codigo"] is DBNull)) return Convert.ToInt32(dr["ma_codigo"]) + 1;
                return 0;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return 0;
            }
            finally
            {
                // Close runs only on a connection that actually opened. When Open itself throws,
                // the state is not Open and the call is skipped.
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// filtro 1 matches by code (m_codigo must be numeric); any other value matches the exact
        /// name. Null when nothing matches or the query fails.
        /// </summary>
        public static CL_ComlMarca buscaMarca(string m_codigo, int filtro, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Only the column name is spliced into the text; the value always travels as @codigo.
            // For filtro 1 the query ends "WHERE ma_codigo=@codigo ORDER BY ma_codigo", and for
            // any other filtro it compares ma_nome.
            string SQL = "SELECT * FROM coml_marca WHERE " + (filtro == 1 ? "ma_codigo=@codigo" : "ma_nome=@codigo") + " ORDER BY ma_codigo";
            NpgsqlCommand command = new NpgsqlCommand(SQL, Conn);
            try
            {
                // The conversion sits inside the try, so a non-numeric code such as "A1" throws a
                // FormatException that is logged and becomes null. A null string converts to 0 and
                // looks up code 0.
                if (filtro == 1) command.Parameters.AddWithValue("codigo", Convert.ToInt32(m_codigo));
                else command.Parameters.AddWithValue("codigo", m_codigo);
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
                // Only the first row is used. When several brands share a name, the ORDER BY makes
                // the one with the lowest code win.
                if (dr.Read()) return new CL_ComlMarca(dr);
                return null;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Lists brands whose name contains pesquisa (all when it is empty), by name. Empty list
        /// when none match, null on failure.
        /// </summary>
        public static List<CL_ComlMarca> listar(string pesquisa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL = "SELECT * FROM coml_marca";
            // LIKE in PostgreSQL is case-sensitive, so "fiat" does not find "FIAT". A % or _ typed
            // into pesquisa acts as a wildcard.
            if (!string.IsNullOrEmpty(pesquisa)) SQL += " WHERE ma_nome LIKE @pesq";
            SQL += " ORDER BY ma_nome";
            NpgsqlCommand command = new NpgsqlCommand(SQL, Conn);
            // The search text is wrapped in % on both sides, so "ok" becomes "%ok%" and matches
            // "Tokai" and "Bloko". A null pesquisa gives "%%". The parameter is bound on both
            // paths, and the query without WHERE simply does not name it.
            command.Parameters.AddWithValue("pesq", "%" + pesquisa + "%");
            List<CL_ComlMarca> lista = new List<CL_ComlMarca>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
                while (dr.Read()) lista.Add(new CL_ComlMarca(dr));
                dr.Close();
                return lista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // A failed query returns null, not an empty list, so a caller that iterates the
                // result has to check for null first.
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// The code is not generated here: objMarca.ma_codigo must already be set, for example from
        /// buscaCod, before the insert.
        /// </summary>
        public static string cadMarca(CL_ComlMarca objMarca, string con)
        {
            return executa("INSERT INTO coml_marca (ma_codigo, ma_nome, ma_ativo, ma_ordem, ma_situac) VALUES (@ma_codigo, @ma_nome, @ma_ativo, @ma_ordem, @ma_situac)", objMarca, con);
        }

        /// <summary>
        /// ma_codigo is not in the SET list; it only selects the row, so a brand's code cannot be
        /// changed through this call.
        /// </summary>
        public static string alteraMarca(CL_ComlMarca objMarca, string con)
        {
            return executa("UPDATE coml_marca SET ma_nome=@ma_nome, ma_ativo=@ma_ativo, ma_ordem=@ma_ordem, ma_situac=@ma_situac WHERE ma_codigo=@ma_codigo", objMarca, con);
        }

        /// <summary>
        /// A brand used by a product (est_marca) or a model (mo_marca) is not deleted; the message
        /// says why.
        /// </summary>
        public static string excluiMarca(CL_ComlMarca objMarca, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // One round trip adds the two counts. Two products plus one model give 3, which blocks
            // the deletion; only a total of 0 lets the DELETE run.
            NpgsqlCommand command = new NpgsqlCommand("SELECT (SELECT COUNT(*) FROM est WHERE est_marca=@ma_codigo) + (SELECT COUNT(*) FROM coml_modelo WHERE mo_marca=@ma_codigo)", Conn);
            command.Parameters.AddWithValue("ma_codigo", objMarca.ma_codigo);
            try
            {
                Conn.Open();
                if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                    return "Não foi possível excluir a marca, existe produto ou modelo utilizando o cadastro";
                // The check's connection is closed here, before executa replaces Conn with a new
                // one for the DELETE.
                Conn.Close();
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // A failed check returns the exception text and never reaches the DELETE.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
            // This line is reached only when the count was 0. executa opens its own connection and
            // binds all the brand fields, though the DELETE names only ma_codigo.
            return executa("DELETE FROM coml_marca WHERE ma_codigo=@ma_codigo", objMarca, con);
        }

        /// <summary>
        /// Runs one statement with the brand's fields as parameters; "OK" or the exception text.
        /// </summary>
        private static string executa(string sql, CL_ComlMarca objMarca, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                // The INSERT, UPDATE and DELETE share this one set of five bindings. Each
                // statement names only the parameters it needs among them.
                command.Parameters.AddWithValue("ma_codigo", objMarca.ma_codigo);
                // Null strings are sent as empty text, not NULL, so a brand saved without a name
                // stores ''.
                command.Parameters.AddWithValue("ma_nome", objMarca.ma_nome ?? "");
                command.Parameters.AddWithValue("ma_ativo", objMarca.ma_ativo ?? "");
                command.Parameters.AddWithValue("ma_ordem", objMarca.ma_ordem);
                command.Parameters.AddWithValue("ma_situac", objMarca.ma_situac ?? "");
                Conn.Open();
                command.ExecuteNonQuery();
                // The affected-row count is not read, so an UPDATE or DELETE whose code matches no
                // row still answers "OK".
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
