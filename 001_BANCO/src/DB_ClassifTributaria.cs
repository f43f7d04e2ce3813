/*
 * Reads and writes rows of the classif_tributaria table through Npgsql, turning each row read into
 * a CL_ClassifTributaria. Every method first passes con to DB_Funcoes.DesmontaConexao, then
 * rebuilds the shared Conexao.CONEXAO string with Conexao.montaDAO and opens a fresh connection
 * held in the static Conn, which its finally block closes. Failures are logged through
 * DB_Funcoes.gravaErro and reported through the return value instead of an exception: null for
 * queries, the exception text for writes and 0 for buscaCod. buscaCod gives the next value after
 * the highest stored t_id, while cadastraClassifTributaria inserts whatever t_id the object
 * already carries.
 */
using System;
using CLASSE;
using Npgsql;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_ClassifTributaria : Conexao
    {
        /// <summary>
        /// Static, so one connection slot serves every method of the class; each method overwrites
        /// it at the start and closes it in its finally block, so it refers only to the connection
        /// of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// O Método que da Lista ClassifTributaria
        /// </summary>
        public static List<CL_ClassifTributaria> listar(string con, string tipo, int id)
        {
            // Matches rows with t_id above zero, narrowed to one t_id when id is positive, and
            // sorts them by t_clastrib; for example id 5 gives "SELECT * FROM classif_tributaria
            // WHERE t_id > 0 AND t_id=@id ORDER BY t_clastrib", while id 0 or below lists every
            // row with a positive t_id.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string sql_select = "SELECT * FROM classif_tributaria WHERE t_id > 0";
            if (id > 0)
            {
                sql_select += " AND t_id=@id";
            }
            sql_select += " ORDER BY t_clastrib";
            List<CL_ClassifTributaria> itens = new List<CL_ClassifTributaria>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql_select, Conn);
            // @id is bound in every case; when id is zero or below the SQL has no @id placeholder,
            // so the value plays no part in the query.
            cmd.Parameters.AddWithValue("id", id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();
                // With no matching rows the list comes back empty rather than null, so a caller
                // can tell an empty result from a failure, which returns null.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each row is handed to the CL_ClassifTributaria constructor while the
                        // reader is positioned on it.
                        itens.Add(new CL_ClassifTributaria(dr));
                    }
                    dr.Close();
                    return itens;
                }
                else
                {
                    return itens;
                }

            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                // The state check skips Close when Open itself threw and the connection never
                // opened.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        
        /// <summary>
        /// Lists rows with t_id above zero sorted by t_id, keeping only those whose t_clastrib
        /// equals clstrb unless clstrb is the empty string. A null clstrb is not equal to "", so it
        /// still adds the filter. Returns an empty list when nothing matches and null after a
        /// logged failure.
        /// </summary>
        public static List<CL_ClassifTributaria> listar(String clstrb, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql_select = "SELECT * FROM classif_tributaria WHERE t_id > 0";
            if (clstrb != "")
            {
                sql_select += " AND t_clastrib=@clstrb";
            }
            sql_select += " ORDER BY t_id";

            List<CL_ClassifTributaria> itens = new List<CL_ClassifTributaria>();
            CL_ClassifTributaria objClasstrb = null;

            NpgsqlCommand cmd = new NpgsqlCommand(sql_select, Conn);

            cmd.Parameters.AddWithValue("clstrb", clstrb);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        objClasstrb = new CL_ClassifTributaria(dr);
                        itens.Add(objClasstrb);
                    }
                }
                dr.Close();
                return itens;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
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
        /// <summary>
        /// excluir registro do Banco de dados
        /// </summary>
        public static string excluiClassifTributaria(CL_ClassifTributaria objClassifTributaria, string con)
        {
            // Deletes by t_id only; no other field of the object is read. ExecuteScalar runs the
            // statement and its result is discarded, so a t_id that matches no row still yields
            // "OK"; only an exception changes the return value, to the logged exception text.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM classif_tributaria WHERE t_id=@t_id", Conn);
                cmd.Parameters.AddWithValue("t_id", objClassifTributaria.t_id);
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
        public static string alteraClassifTributaria(CL_ClassifTributaria objClassifTributaria, string con)
        {
            // All nine non-key columns are written from the object, so each must hold the wanted
            // value, not only the changed ones. Parameters are matched by name, so the order of
            // the AddWithValue calls need not follow the SQL. A t_id with no row still returns
            // "OK", since the affected-row count is not read.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE classif_tributaria SET t_clastrib=@t_clastrib, t_nome=@t_nome, t_descri=@t_descri, t_redacao=@t_redacao, t_artigo=@t_artigo, t_cst=@t_cst, t_nomecst=@t_nomecst, t_redibs=@t_redibs, t_redcbs=@t_redcbs WHERE t_id=@t_id", Conn);
                cmd.Parameters.AddWithValue("t_id", objClassifTributaria.t_id);
                cmd.Parameters.AddWithValue("t_clastrib", objClassifTributaria.t_clastrib);
                cmd.Parameters.AddWithValue("t_artigo", objClassifTributaria.t_artigo);
                cmd.Parameters.AddWithValue("t_descri", objClassifTributaria.t_descri);
                cmd.Parameters.AddWithValue("t_nome", objClassifTributaria.t_nome);
                cmd.Parameters.AddWithValue("t_redacao", objClassifTributaria.t_redacao);
                cmd.Parameters.AddWithValue("t_cst", objClassifTributaria.t_cst);
                cmd.Parameters.AddWithValue("t_nomecst", objClassifTributaria.t_nomecst);
                cmd.Parameters.AddWithValue("t_redibs", objClassifTributaria.t_redibs);
                cmd.Parameters.AddWithValue("t_redcbs", objClassifTributaria.t_redcbs);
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
        public static string cadastraClassifTributaria(CL_ClassifTributaria objClassifTributaria, string con)
        {
            // Inserts the object with its own t_id; buscaCod returns the next value after the
            // highest stored t_id. Any database error is logged and its text returned instead of
            // "OK".
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO classif_tributaria (t_id, t_clastrib, t_nome, t_descri, t_redacao, t_artigo, t_cst, t_nomecst, t_redibs, t_redcbs)" +
                                                      "VALUES (@t_id, @t_clastrib, @t_nome, @t_descri, @t_redacao, @t_artigo, @t_cst, @t_nomecst, @t_redibs, @t_redcbs)", Conn);
                cmd.Parameters.AddWithValue("t_id", objClassifTributaria.t_id);
                cmd.Parameters.AddWithValue("t_clastrib", objClassifTributaria.t_clastrib);
                cmd.Parameters.AddWithValue("t_artigo", objClassifTributaria.t_artigo);
                cmd.Parameters.AddWithValue("t_descri", objClassifTributaria.t_descri);
                cmd.Parameters.AddWithValue("t_nome", objClassifTributaria.t_nome);
                cmd.Parameters.AddWithValue("t_redacao", objClassifTributaria.t_redacao);
                cmd.Parameters.AddWithValue("t_cst", objClassifTributaria.t_cst);
                cmd.Parameters.AddWithValue("t_nomecst", objClassifTributaria.t_nomecst);
                cmd.Parameters.AddWithValue("t_redibs", objClassifTributaria.t_redibs);
                cmd.Parameters.AddWithValue("t_redcbs", objClassifTributaria.t_redcbs);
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
        //***********************************************BUSCA CLASSIFICAÇAO TRIBUTARIA
        public static CL_ClassifTributaria buscaClasTrib(int id,string con)
        {
            // Returns a CL_ClassifTributaria built from the first row whose t_id equals id, or
            // null when no row matches or the query fails, so null alone does not tell those two
            // cases apart.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM classif_tributaria WHERE" +
                                                  " t_id=@id", Conn);
            cmd.Parameters.AddWithValue("id", id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr;
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_ClassifTributaria(dr);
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
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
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
        /// <summary>
        /// BUSCAR ULTIMO CÓDIGO
        /// </summary>
        public static int buscaCod(string con)
        {
            // Reads the highest t_id and returns it plus one: with 41 stored it returns 42, with
            // an empty table 1, and after a logged failure 0. Unlike listar, rows with t_id of
            // zero or below are not excluded, so a table holding only t_id 0 gives 1.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT t_id FROM classif_tributaria ORDER BY t_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["t_id"]) + 1;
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
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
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
