/*
 * Reads and writes rows of the PostgreSQL marketplace table through static methods that each
 * follow the same sequence: hand the caller's connection string to DB_Funcoes.DesmontaConexao,
 * rebuild the inherited CONEXAO with montaDAO, put a new connection into the shared Conn property,
 * run one parameterized command, and close the connection in finally. Errors are logged with
 * DB_Funcoes.gravaErro and are not rethrown. Instead, each method reports failure through its
 * return value: null, 0, or the exception text.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_Marketplace : Conexao
    {
        /// <summary>
        /// Shared by every method below, and each call replaces it with a new connection before
        /// opening it.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        #region listar -- lista de Marketplaces

        /// <summary>
        /// Returns an empty list when no rows match and null when the query throws, so callers can
        /// tell "nothing found" from "failed".
        /// </summary>
        public static List<CL_Marketplace> listar(string con, String m_nome)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The always-true m_id>=0 condition lets the optional name filter be appended with AND
            // without checking whether a WHERE already exists.
            string strSql = "SELECT * FROM marketplace WHERE m_id>=0";
            // Only the empty string skips the filter. A null m_nome still adds it, and "%" + null
            // + "%" becomes "%%", which matches every non-null name.
            if (m_nome != "") { strSql += " AND m_nome LIKE @m_nome"; }
            strSql += " ORDER BY m_nome";
            List<CL_Marketplace> LstMarketplace = new List<CL_Marketplace>();
            NpgsqlCommand comm = new NpgsqlCommand(strSql, Conn);
            // Wraps the text for a substring match, so "ab" is bound as "%ab%". Matching is
            // case-sensitive under plain LIKE.
            if (m_nome != "") { comm.Parameters.AddWithValue("m_nome", "%" + m_nome + "%"); }
            try
            {
                Conn.Open();
                NpgsqlDataReader oReader = comm.ExecuteReader();
                if (oReader.HasRows)
                {
                    while (oReader.Read())
                    {
                        LstMarketplace.Add(new CL_Marketplace(oReader));
                    }
                    oReader.Close();
                    return LstMarketplace;
                }
                else
                {
                    return LstMarketplace;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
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

        #endregion

        #region BuscaCodigo - retorna o código
        /// <summary>
        /// Derives the next id from the highest stored m_id: a top id of 7 returns 8. An empty
        /// table returns 1. A read that fails after HasRows, or any exception, returns 0, so
        /// callers should treat 0 as "no id".
        /// </summary>
        public static Int32 buscaCod(String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand comm = new NpgsqlCommand("SELECT m_id FROM marketplace ORDER BY m_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader oReader = comm.ExecuteReader();
                if (oReader.HasRows)
                {
                    if (oReader.Read())
                    {
                        return Convert.ToInt32(oReader["m_id"]) + 1;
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
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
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
        #endregion

        #region méthodos
        /// <summary>
        /// Returns the single row with this m_id, or null when none exists or the query throws.
        /// </summary>
        public static CL_Marketplace buscaMarketplace(Int32 m_id,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string strSql = "SELECT * FROM marketplace WHERE m_id=@m_id";
            NpgsqlCommand comm = new NpgsqlCommand(strSql, Conn);
            comm.Parameters.AddWithValue("m_id", m_id);
            try
            {
                Conn.Open();
                NpgsqlDataReader oReader = comm.ExecuteReader();
                if (oReader.HasRows)
                {
                    if (oReader.Read())
                    {
                        return new CL_Marketplace(oReader);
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
                DB_Funcoes.gravaErro(Convert.ToString(ex));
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
        /// m_id is not sent, so the new row gets whatever the database assigns. The method returns
        /// "OK" on success or the full exception text on failure.
        /// </summary>
        public static String gravaMarketplace(CL_Marketplace objMarketplace,string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO  marketplace (m_nome, m_idplug) VALUES (@m_nome, @m_idplug)", Conn);
                cmd.Parameters.AddWithValue("m_nome", objMarketplace.m_nome);
                cmd.Parameters.AddWithValue("m_idplug", objMarketplace.m_idplug);
                // ExecuteScalar runs the INSERT, and its result is ignored.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
                return Convert.ToString(ex);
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
        /// Overwrites m_nome and m_idplug of the row whose m_id matches. It returns "OK" even when
        /// no row has that id, because the affected-row count is never read.
        /// </summary>
        public static String alteraMarketplace(CL_Marketplace objMarketplace, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand(@"UPDATE marketplace SET m_nome=@m_nome, m_idplug=@m_idplug
                                                        WHERE m_id=@m_id", Conn);
                cmd.Parameters.AddWithValue("m_id", objMarketplace.m_id);
                cmd.Parameters.AddWithValue("m_nome", objMarketplace.m_nome);
                cmd.Parameters.AddWithValue("m_idplug", objMarketplace.m_idplug);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
                return Convert.ToString(ex);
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
        /// Deletes by objMarketplace.m_id only; the other fields are ignored. Like the update, it
        /// returns "OK" whether or not a row was removed.
        /// </summary>
        public static String excluiMarketplace(CL_Marketplace objMarketplace, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM marketplace WHERE m_id=@m_id", Conn);
                cmd.Parameters.AddWithValue("m_id", objMarketplace.m_id);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(Convert.ToString(ex));
                return Convert.ToString(ex);
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        #endregion
    }
}
