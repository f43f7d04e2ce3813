/*
 * Reads and writes rows of satisfacao_pesquisa, the survey headers whose questions are stored in
 * satisfacao_pergunta. It uses the same per-call connection steps as DB_SatisfacaoPergunta:
 * DesmontaConexao, then montaDAO on the inherited CONEXAO, then a new NpgsqlConnection stored in
 * the static Conn. Failures are logged with DB_Funcoes.gravaErro and reported through the return
 * value instead of being thrown. Creating a survey returns its new id inside a string. Deleting a
 * survey also removes its questions, inside one transaction.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_SatisfacaoPesquisa : Conexao
    {
        /// <summary>
        /// Compartilhar a conexão do banco decartiva
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the highest p_id plus one, so a highest of 7 gives 8. It returns 1 when there
        /// are no surveys and 0 on error.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand comm = new NpgsqlCommand(@"SELECT p_id FROM satisfacao_pesquisa ORDER BY p_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader rs = comm.ExecuteReader();
                if (rs.HasRows)
                {
                    if (rs.Read())
                    {
                        return Convert.ToInt32(rs["p_id"]) + 1;
                    }
                    else
                        return 0;
                }
                else
                    return 1;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Returns null both when no survey has this p_id and when the query fails.
        /// </summary>
        public static CL_SatisfacaoPesquisa buscaPesquisa(int codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);


            NpgsqlCommand comm = new NpgsqlCommand(@"SELECT * FROM satisfacao_pesquisa WHERE p_id=@p_id", Conn);
            comm.Parameters.AddWithValue("p_id", codigo);

            try
            {
                Conn.Open();
                NpgsqlDataReader rs = comm.ExecuteReader();
                if (rs.HasRows)
                {
                    if (rs.Read())
                    {
                        return new CL_SatisfacaoPesquisa(rs);
                    }
                    else
                        return null;
                }
                else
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
                    Conn.Close();
            }
        }

        /// <summary>
        /// Only the title and description change, and p_data keeps the value written at insert
        /// time.
        /// </summary>
        public static string alteraPesquisa(CL_SatisfacaoPesquisa objPesquisaSatisfacao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand comm = new NpgsqlCommand(@"UPDATE satisfacao_pesquisa SET p_titulo=@p_titulo, p_descricao=@p_descricao" +
                                                               " WHERE p_id=@p_id", Conn);

                comm.Parameters.AddWithValue("p_titulo", objPesquisaSatisfacao.p_titulo);
                comm.Parameters.AddWithValue("p_descricao", objPesquisaSatisfacao.p_descricao);
                comm.Parameters.AddWithValue("p_id", objPesquisaSatisfacao.p_id);

                comm.ExecuteScalar();

                return "OK";

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Deletes the survey and its questions (satisfacao_pergunta) in one transaction. Returns
        /// "OK" or the exception text.
        /// </summary>
        public static string excluiPesquisa(CL_SatisfacaoPesquisa objPesquisaSatisfacao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            // tran starts as null so the catch block knows whether BeginTransaction was reached.
            // If Open throws, there is nothing to roll back.
            NpgsqlTransaction tran = null;
            try
            {
                Conn.Open();
                tran = Conn.BeginTransaction();

                // Both statements share the single @p_id parameter. The questions are deleted
                // first, so no question row is left pointing at a survey id that has already been
                // removed.
                NpgsqlCommand comm = new NpgsqlCommand(@"DELETE FROM satisfacao_pergunta WHERE pg_pesquisa=@p_id; DELETE FROM satisfacao_pesquisa WHERE p_id=@p_id", Conn, tran);
                comm.Parameters.AddWithValue("p_id", objPesquisaSatisfacao.p_id);
                comm.ExecuteNonQuery();

                // The commit happens only after both deletes succeed. Without the transaction, a
                // failure in the second delete would leave the questions gone while the survey
                // remains.
                tran.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // Rollback has its own try block, so a failed rollback cannot replace the original
                // exception. That original exception is still the one logged and returned.
                if (tran != null) try { tran.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// p_id is not supplied. The RETURNING clause hands back the value the database assigned to
        /// it.
        /// </summary>
        public static string gravaPesquisa(CL_SatisfacaoPesquisa objPesquisaSatisfacao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            string sql = "";
            try
            {
                Conn.Open();

                sql = @"INSERT INTO satisfacao_pesquisa (p_titulo, p_descricao, p_data) VALUES (@p_titulo, @p_descricao, @p_data) RETURNING p_id";

                NpgsqlCommand comm = new NpgsqlCommand(sql, Conn);

                comm.Parameters.AddWithValue("p_titulo", objPesquisaSatisfacao.p_titulo);
                comm.Parameters.AddWithValue("p_descricao", objPesquisaSatisfacao.p_descricao);
                // p_data comes from the application's clock at insert time, not from the object.
                comm.Parameters.AddWithValue("p_data", DateTime.Now);

                NpgsqlDataReader rs = comm.ExecuteReader();
                if (rs.HasRows)
                {
                    if (rs.Read())
                    {
                        // On success the result is "OK" followed by the new id, so id 42 gives
                        // "OK42". Callers must check the prefix and strip it to get the id, unlike
                        // the other write methods, which return plain "OK".
                        return "OK" + rs["p_id"].ToString().Trim();
                    }
                    else
                        return "Erro ao gravar a pesquisa";
                }
                else
                    return "Erro";

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Returns all surveys ordered by p_id. It returns an empty list when there are none and
        /// null on error.
        /// </summary>
        public static List<CL_SatisfacaoPesquisa> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            string sql = @"SELECT * FROM satisfacao_pesquisa ORDER BY p_id";
            List<CL_SatisfacaoPesquisa> Lista = new List<CL_SatisfacaoPesquisa>();
            NpgsqlCommand dCmd = new NpgsqlCommand(sql, Conn);
            
            try
            {
                Conn.Open();
                NpgsqlDataReader rs = dCmd.ExecuteReader();
                if (rs.HasRows)
                {
                    while (rs.Read())
                    {
                        Lista.Add(new CL_SatisfacaoPesquisa(rs));
                    }
                    rs.Close();
                    return Lista;
                }
                else
                    return Lista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
    }
}
