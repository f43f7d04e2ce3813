/*
 * Reads and writes the coml_modelo table through Npgsql with one short-lived connection per call,
 * kept in the shared static Conn and closed in each finally block. Reads join coml_marca with a
 * LEFT JOIN on mo_marca=ma_codigo and copy the trimmed brand name into mo_marcaNome, which is
 * empty when the brand row is missing. Failures are logged through DB_Funcoes.gravaErro and become
 * 0, null or the exception text. All writes go through executa, which binds the four model fields.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data access for coml_modelo rows (product models, each under a brand of coml_marca).
    /// </summary>
    public class DB_ComlModelo : Conexao
    {
        /// <summary>
        /// Static and shared by every method and caller; each call overwrites it with a new
        /// connection before using it.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the highest code plus one; 1 for an empty table and 0 on failure.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // PostgreSQL puts NULLs first in a descending sort, so a NULL mo_codigo anywhere makes
            // the answer 0. Otherwise a top code of 8 gives 9.
            NpgsqlCommand command = new NpgsqlCommand("SELECT mo_codigo FROM coml_modelo ORDER BY mo_codigo DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
                // An empty table has no rows, so the first model gets code 1.
                if (!dr.HasRows) return 1;
                if (dr.Read() && !(dr["mo_codigo"] is DBNull)) return Convert.ToInt32(dr["mo_codigo"]) + 1;
                return 0;
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// filtro 1 matches by code (m_codigo must be numeric); any other value matches the exact
        /// name. The brand name fills mo_marcaNome. Null when nothing matches or on failure.
        /// </summary>
        public static CL_ComlModelo buscaModelo(string m_codigo, int filtro, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // SELECT * over both tables also returns the brand columns, which is why ma_nome can
            // be read after CL_ComlModelo has loaded the model's own fields.
            string SQL = "SELECT * FROM coml_modelo LEFT JOIN coml_marca ON mo_marca=ma_codigo WHERE " + (filtro == 1 ? "mo_codigo=@codigo" : "mo_nome=@codigo") + " ORDER BY mo_codigo";
            NpgsqlCommand command = new NpgsqlCommand(SQL, Conn);
            try
            {
                // With filtro 1 a non-numeric code throws inside the try and ends as null; a null
                // code converts to 0.
                if (filtro == 1) command.Parameters.AddWithValue("codigo", Convert.ToInt32(m_codigo));
                else command.Parameters.AddWithValue("codigo", m_codigo);
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
                if (dr.Read())
                {
                    CL_ComlModelo objModelo = new CL_ComlModelo(dr);
                    // With no matching brand the LEFT JOIN leaves ma_nome NULL. DBNull's ToString
                    // gives "", so mo_marcaNome becomes empty rather than null.
                    objModelo.mo_marcaNome = dr["ma_nome"].ToString().Trim();
                    return objModelo;
                }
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
        /// Lists models whose name contains pesquisa (all when empty); a numeric filtro above 0
        /// keeps only that brand's models. Empty list when none match, null on failure.
        /// </summary>
        public static List<CL_ComlModelo> listar(string pesquisa, string filtro, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            int marca;
            // TryParse leaves marca at 0 for null, empty or non-numeric text, and 0 turns the
            // brand filter off: "12" keeps brand 12 only, while "x" keeps every brand.
            int.TryParse(filtro, out marca);
            // The base condition mo_codigo>=0 lets each optional filter be appended with AND. It
            // also leaves out any model with a negative code.
            string SQL = "SELECT * FROM coml_modelo LEFT JOIN coml_marca ON mo_marca=ma_codigo WHERE mo_codigo>=0";
            // The pattern is "%"+pesquisa+"%" and LIKE is case-sensitive, so "ol" finds "Gol" and
            // "Polo" but "GOL" does not find "Gol".
            if (!string.IsNullOrEmpty(pesquisa)) SQL += " AND mo_nome LIKE @pesq";
            if (marca > 0) SQL += " AND mo_marca=@mo_marca";
            SQL += " ORDER BY mo_nome";
            NpgsqlCommand command = new NpgsqlCommand(SQL, Conn);
            command.Parameters.AddWithValue("pesq", "%" + pesquisa + "%");
            // Both parameters are bound whether or not their clauses were appended.
            command.Parameters.AddWithValue("mo_marca", marca);
            List<CL_ComlModelo> lista = new List<CL_ComlModelo>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default);
                while (dr.Read())
                {
                    CL_ComlModelo objModelo = new CL_ComlModelo(dr);
                    // Filled for each row from the joined brand name, trimmed; it is empty when
                    // the brand is missing.
                    objModelo.mo_marcaNome = dr["ma_nome"].ToString().Trim();
                    lista.Add(objModelo);
                }
                dr.Close();
                // No matching model gives an empty list. Null is kept for a failed query.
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
        /// mo_codigo must already be set by the caller, for example from buscaCod; nothing here
        /// assigns it.
        /// </summary>
        public static string cadModelo(CL_ComlModelo objModelo, string con)
        {
            return executa("INSERT INTO coml_modelo (mo_codigo, mo_nome, mo_infor, mo_marca) VALUES (@mo_codigo, @mo_nome, @mo_infor, @mo_marca)", objModelo, con);
        }

        /// <summary>
        /// mo_codigo only selects the row, so a model's code cannot be changed through this call.
        /// </summary>
        public static string alteraModelo(CL_ComlModelo objModelo, string con)
        {
            return executa("UPDATE coml_modelo SET mo_nome=@mo_nome, mo_infor=@mo_infor, mo_marca=@mo_marca WHERE mo_codigo=@mo_codigo", objModelo, con);
        }

        /// <summary>
        /// Deletes by code alone; the other bound fields play no part in the WHERE.
        /// </summary>
        public static string excluiModelo(CL_ComlModelo objModelo, string con)
        {
            return executa("DELETE FROM coml_modelo WHERE mo_codigo=@mo_codigo", objModelo, con);
        }

        /// <summary>
        /// Runs one statement with the model's fields as parameters; "OK" or the exception text.
        /// </summary>
        private static string executa(string sql, CL_ComlModelo objModelo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                // The insert, update and delete share these four bindings, and each statement
                // names only the ones it contains.
                command.Parameters.AddWithValue("mo_codigo", objModelo.mo_codigo);
                // Null text fields are stored as empty strings, not NULL.
                command.Parameters.AddWithValue("mo_nome", objModelo.mo_nome ?? "");
                command.Parameters.AddWithValue("mo_infor", objModelo.mo_infor ?? "");
                command.Parameters.AddWithValue("mo_marca", objModelo.mo_marca);
                Conn.Open();
                command.ExecuteNonQuery();
                // The affected-row count is not read, so a code that matches no row still answers
                // "OK".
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
