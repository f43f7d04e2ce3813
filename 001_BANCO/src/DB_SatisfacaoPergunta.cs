/*
 * Reads and writes rows of satisfacao_pergunta, the questions of a satisfaction survey, through
 * static methods that each open and close their own PostgreSQL connection. Every method runs the
 * same steps first. DB_Funcoes.DesmontaConexao receives the caller's con string, montaDAO rewrites
 * the inherited CONEXAO, and a new NpgsqlConnection built from that value replaces the static Conn
 * before the command runs. Errors go to DB_Funcoes.gravaErro and become return values instead of
 * being thrown: null for reads, the exception text for writes and 0 for the number lookups.
 * buscaCodPergunta and buscaCod derive a next value from the current highest one in the table.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_SatisfacaoPergunta : Conexao
    {
        /// <summary>
        /// Compartilhar a conexão do banco decartiva
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_SatisfacaoPergunta> listar(int pesquisa, string con)
        {
            // This call, montaDAO and the new connection come in the same order in every method,
            // and montaDAO's result is written back into the shared CONEXAO that later calls read
            // again.
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            // pg_pesquisa picks the survey, and ordering by pg_nrpergunta returns its questions in
            // their numbered sequence.
            string sql = @"SELECT * FROM satisfacao_pergunta WHERE pg_pesquisa=@pesquisa ORDER BY pg_nrpergunta";
            List<CL_SatisfacaoPergunta> Lista = new List<CL_SatisfacaoPergunta>();
            NpgsqlCommand dCmd = new NpgsqlCommand(sql, Conn);
            dCmd.Parameters.AddWithValue("pesquisa", pesquisa);

            try
            {
                Conn.Open();
                NpgsqlDataReader rs = dCmd.ExecuteReader();
                // With no rows the empty list is returned. Callers can therefore tell "no
                // questions" (an empty list) from a failure (null).
                if (rs.HasRows)
                {
                    while (rs.Read())
                    {
                        // Each CL_SatisfacaoPergunta is built from the reader's current row.
                        Lista.Add(new CL_SatisfacaoPergunta(rs));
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
                // The connection is closed only if it is open, because Open itself may have
                // thrown.
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }


        /// <summary>
        /// Looks up one question by pg_id. It returns null both when no row matches and when the
        /// query fails, so a caller cannot tell those two cases apart.
        /// </summary>
        public static CL_SatisfacaoPergunta buscaPergunta(int codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);


            NpgsqlCommand comm = new NpgsqlCommand(@"SELECT * FROM satisfacao_pergunta WHERE pg_id=@pg_id", Conn);
            comm.Parameters.AddWithValue("pg_id", codigo);

            try
            {
                Conn.Open();
                NpgsqlDataReader rs = comm.ExecuteReader();
                if (rs.HasRows)
                {
                    if (rs.Read())
                    {
                        return new CL_SatisfacaoPergunta(rs);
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
        /// Only pg_id is read from the object. The method returns "OK" even when no row matched,
        /// because the number of deleted rows is not checked.
        /// </summary>
        public static string excluiPergunta(CL_SatisfacaoPergunta objSatisfacaoPergunta, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand comm = new NpgsqlCommand(@"DELETE FROM satisfacao_pergunta WHERE pg_id=@pg_id", Conn);
                comm.Parameters.AddWithValue("pg_id", objSatisfacaoPergunta.pg_id);
                // ExecuteScalar runs the statement here, and its result is discarded.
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
        /// Only the text pg_pergunta changes. The question's survey and its number stay as stored.
        /// </summary>
        public static string alteraPergunta(CL_SatisfacaoPergunta objSatisfacaoPergunta, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand comm = new NpgsqlCommand(@"UPDATE satisfacao_pergunta SET pg_pergunta=@pg_pergunta WHERE pg_id=@pg_id", Conn);
                comm.Parameters.AddWithValue("pg_id", objSatisfacaoPergunta.pg_id);
                comm.Parameters.AddWithValue("pg_pergunta", objSatisfacaoPergunta.pg_pergunta);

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
        /// pg_id is not in the column list, so its value is left to the database. The caller
        /// supplies pg_nrpergunta, which buscaCodPergunta can compute.
        /// </summary>
        public static string gravaPergunta(CL_SatisfacaoPergunta objSatisfacaoPergunta, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand comm = new NpgsqlCommand(@"INSERT INTO satisfacao_pergunta (pg_pesquisa, pg_pergunta, pg_nrpergunta)" +
                                                               " VALUES (@pg_pesquisa, @pg_pergunta, @pg_nrpergunta)", Conn);

                comm.Parameters.AddWithValue("pg_pesquisa", objSatisfacaoPergunta.pg_pesquisa);
                comm.Parameters.AddWithValue("pg_pergunta", objSatisfacaoPergunta.pg_pergunta);
                comm.Parameters.AddWithValue("pg_nrpergunta", objSatisfacaoPergunta.pg_nrpergunta);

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
        /// Returns the next question number for one survey. It takes the highest pg_nrpergunta plus
        /// one, so a highest of 3 gives 4. It returns 1 when the survey has no questions and 0 on
        /// error.
        /// </summary>
        public static int buscaCodPergunta(int pesquisa, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            // Sorting descending with LIMIT 1 reads only the current maximum for this survey.
            NpgsqlCommand comm = new NpgsqlCommand(@"SELECT pg_nrpergunta FROM satisfacao_pergunta WHERE pg_pesquisa=@pg_pesquisa ORDER BY pg_nrpergunta DESC LIMIT 1", Conn);
            comm.Parameters.AddWithValue("pg_pesquisa", pesquisa);
            try
            {
                Conn.Open();
                NpgsqlDataReader rs = comm.ExecuteReader();
                if (rs.HasRows)
                {
                    if (rs.Read())
                    {
                        return Convert.ToInt32(rs["pg_nrpergunta"]) + 1;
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
        /// Returns the highest pg_id in the whole table plus one, 1 when the table is empty and 0
        /// on error. It only reads the current maximum and reserves nothing.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand comm = new NpgsqlCommand(@"SELECT pg_id FROM satisfacao_pergunta ORDER BY pg_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader rs = comm.ExecuteReader();
                if (rs.HasRows)
                {
                    if (rs.Read())
                    {
                        return Convert.ToInt32(rs["pg_id"]) + 1;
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
    }
}
