/*
 * Manages rows of the anp table, which are keyed by the text column a_codigo, using the same
 * per-call pattern as the other data classes: build the connection string, assign a new connection
 * to the shared static Conn, run one parameterized statement, and close Conn in finally. Lookups
 * return null when nothing matches or an error occurs. Writes log failures with
 * DB_Funcoes.gravaErro and return either "OK" or the exception text.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_Anp : Conexao
    {

        /// <summary>
        /// Shared by all methods; each call replaces it with a new connection and closes that
        /// connection in its finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static CL_Anp buscaAnp(string anp, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The code is matched exactly as text, and only the first matching row is turned into
            // a CL_Anp.
            const string sql = "SELECT * FROM anp WHERE a_codigo=@anp";

            var cmd = new NpgsqlCommand(sql, Conn);

            cmd.Parameters.AddWithValue("anp", anp);

            try
            {
                Conn.Open();

                var dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {

                    if (dr.Read())
                    {
                        return new CL_Anp(dr);
                    }
                    return null;
                }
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
                {
                    Conn.Close();
                }
            }

        }

        public static string excluiAnp(CL_Anp objAnp, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            const string sql = "DELETE FROM anp WHERE a_codigo=@a_codigo";

            try
            {
                Conn.Open();

                var cmd = new NpgsqlCommand(sql, Conn);

                cmd.Parameters.AddWithValue("a_codigo", objAnp.a_codigo);

                // The result is discarded, so "OK" is returned whether or not a row was deleted.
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
                {
                    Conn.Close();
                }
            }
        }

        public static string alteraAnp(CL_Anp objAnp, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The parameter names differ from the property and column names: a_unidade is bound as
            // @a_unid, a_pbio goes into column a_bio, and a_adrem goes into column a_remicms.
            // a_codigo only selects the row, so this update cannot change it.
            const string sql = "UPDATE anp SET a_produto=@a_produto, a_unidade=@a_unid, a_bio=@a_bio, a_remicms=@a_remicms WHERE a_codigo=@a_codigo";

            try
            {
                Conn.Open();

                var cmd = new NpgsqlCommand(sql, Conn);

                cmd.Parameters.AddWithValue("a_produto", objAnp.a_produto);
                cmd.Parameters.AddWithValue("a_codigo", objAnp.a_codigo);
                cmd.Parameters.AddWithValue("a_unid", objAnp.a_unidade);
                cmd.Parameters.AddWithValue("a_bio", objAnp.a_pbio);
                cmd.Parameters.AddWithValue("a_remicms", objAnp.a_adrem);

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
                {
                    Conn.Close();
                }
            }
        }

        public static string gravaAnp(CL_Anp objAnp, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The caller supplies a_codigo; the insert generates no code, and the
            // property-to-column mapping matches alteraAnp.
            const string sql = "INSERT INTO anp (a_produto, a_codigo, a_unidade, a_remicms, a_bio) VALUES (@a_produto, @a_codigo, @a_unid, @a_remicms, @a_bio)";

            try
            {
                Conn.Open();

                var cmd = new NpgsqlCommand(sql, Conn);

                cmd.Parameters.AddWithValue("a_produto", objAnp.a_produto);
                cmd.Parameters.AddWithValue("a_codigo", objAnp.a_codigo);
                cmd.Parameters.AddWithValue("a_unid", objAnp.a_unidade);
                cmd.Parameters.AddWithValue("a_bio", objAnp.a_pbio);
                cmd.Parameters.AddWithValue("a_remicms", objAnp.a_adrem);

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
                {
                    Conn.Close();
                }
            }
        }

        public static List<CL_Anp> listar(string codigo, string descricao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // a_id>=0 serves as a base condition so that the optional filters can be appended with
            // AND.
            var sql = "SELECT * FROM anp WHERE a_id>=0";

            // An empty argument skips its filter; a non-empty one becomes a case-sensitive
            // substring match.
            if (codigo != "")
            {
                sql += " AND a_codigo LIKE @codigo";
            }

            if (descricao != "")
            {
                sql += " AND a_produto LIKE @descricao";
            }

            sql += " ORDER BY a_produto";

            var listaAnp = new List<CL_Anp>();

            var cmd = new NpgsqlCommand(sql, Conn);

            // Both patterns are always bound, for example codigo "32" becomes "%32%" and matches
            // any code containing 32; the patterns go unused when their filter was skipped.
            cmd.Parameters.AddWithValue("codigo", "%" + codigo + "%");
            cmd.Parameters.AddWithValue("descricao", "%" + descricao + "%");

            try
            {
                Conn.Open();

                var dr = cmd.ExecuteReader();

                // No matching rows gives an empty list; null is returned only after an exception.
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        var objAnp = new CL_Anp(dr);
                        listaAnp.Add(objAnp);
                    }

                    dr.Close();

                    return listaAnp;
                }

                return listaAnp;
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
