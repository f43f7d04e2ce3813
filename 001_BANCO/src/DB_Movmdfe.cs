/*
 * Inserts, lists and deletes rows of the PostgreSQL table mov_mdfe through Npgsql. Each method
 * builds its connection the same way: it passes the caller's string con to
 * DB_Funcoes.DesmontaConexao, replaces Conexao.CONEXAO with the result of montaDAO, and opens a
 * new connection stored in the shared static Conn. Because each call overwrites Conn, the field
 * only refers to the connection of the latest call. Every exception is written through
 * DB_Funcoes.gravaErro before a failure value is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using Npgsql;
using CLASSE;
using System.Windows.Forms;

namespace BANCO
{

    /// <summary>
    /// Metodos de manipulação de dados relacionados à Movimentação de MDF-e
    /// </summary>
    public class DB_Movmdfe : Conexao
    {
        /// <summary>
        /// Objeto com dados da conexão
        /// </summary> 
        public static NpgsqlConnection Conn { get; set; }


        #region Grava Movimentacao MDF-e


        /// <summary>
        /// Inserts one row built from the eight mv_ fields of objMovmdfe. It returns "OK" on
        /// success, or otherwise the full exception text, so callers must compare the result with
        /// "OK".
        /// </summary>
        public static string gravaMovmdfe(CL_Movmdfe objMovmdfe,  String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            // The order matters. DesmontaConexao runs first with con, then montaDAO rewrites
            // Conexao.CONEXAO, and only then is the connection built from that value.
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comandoDataReader1 = new NpgsqlCommand("INSERT INTO mov_mdfe (mv_codigo, mv_serie,"+
                "mv_data,mv_tpdoc, mv_chave, mv_totnota, mv_peso, mv_moddoc) VALUES(@mv_codigo, @mv_serie,"+
                "@mv_data, @mv_tpdoc, @mv_chave, @mv_totnota,@mv_peso, @mv_moddoc)", Conn);

                comandoDataReader1.Parameters.AddWithValue("mv_codigo", objMovmdfe.mv_codigo);
                comandoDataReader1.Parameters.AddWithValue("mv_serie", objMovmdfe.mv_serie);
                comandoDataReader1.Parameters.AddWithValue("mv_data", objMovmdfe.mv_data);
                comandoDataReader1.Parameters.AddWithValue("mv_tpdoc", objMovmdfe.mv_tpdoc);
                comandoDataReader1.Parameters.AddWithValue("mv_chave", objMovmdfe.mv_chave);
                comandoDataReader1.Parameters.AddWithValue("mv_totnota", objMovmdfe.mv_totnota);
                comandoDataReader1.Parameters.AddWithValue("mv_peso", objMovmdfe.mv_peso);
                comandoDataReader1.Parameters.AddWithValue("mv_moddoc", objMovmdfe.mv_moddoc);

                // The value of ExecuteScalar is discarded. Success means only that no exception
                // was thrown.
                comandoDataReader1.ExecuteScalar();
                return "OK"; 

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                // The state is checked before Close, so when Open itself failed the finally block
                // does not act on a connection that never opened.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
        #endregion

        #region Busca Movimentacao MDF-e
        /// <summary>
        /// Returns the rows whose mv_codigo and mv_serie both match, ordered by mv_id. It returns
        /// an empty list when nothing matches and null when an exception occurs, so callers must
        /// handle both cases.
        /// </summary>
        public static List<CL_Movmdfe> buscaNotas(Int32 m_codigo, string m_serie, String con)
        {

            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            string nSql = "SELECT * FROM mov_mdfe WHERE mv_codigo=@mv_codigo AND mv_serie=@mv_serie ORDER BY mv_id";

            List<CL_Movmdfe> Lobj = new List<CL_Movmdfe>();

            NpgsqlCommand comandoDataReader1 = new NpgsqlCommand(nSql, Conn);

            comandoDataReader1.Parameters.AddWithValue("mv_codigo", m_codigo);
            comandoDataReader1.Parameters.AddWithValue("mv_serie", m_serie);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comandoDataReader1.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each row is turned into an object by the CL_Movmdfe constructor, which
                        // reads the current position of the reader.
                        Lobj.Add(new CL_Movmdfe(dr));
                    }
                    dr.Close();
                    return Lobj;
                }
                else
                {
                    return Lobj;
                }
            }

            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes by mv_codigo and mv_chave only; mv_serie is not part of the filter, so every row
        /// matching that pair is removed.
        /// </summary>
        public static string excluiMovmdfe(CL_Movmdfe objMovmdfe, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comandoDataReader1 = new NpgsqlCommand("DELETE FROM mov_mdfe WHERE mv_codigo=@mv_codigo AND mv_chave=@mv_chave", Conn);

                comandoDataReader1.Parameters.AddWithValue("mv_codigo", objMovmdfe.mv_codigo);
                comandoDataReader1.Parameters.AddWithValue("mv_chave", objMovmdfe.mv_chave);

                // The number of affected rows is not checked. A key that matches nothing still
                // returns "OK".
                comandoDataReader1.ExecuteScalar();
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
                {
                    Conn.Close();
                }
            }

        }

 
        #endregion

    }
}
