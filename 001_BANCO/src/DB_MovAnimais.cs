/*
 * Reads and writes rows of the PostgreSQL table mov_animais through Npgsql: it finds the next
 * movement number, deletes one movement, lists movements and inserts a batch in one transaction.
 * Every method first hands its string argument to DB_Funcoes.DesmontaConexao, then rebuilds the
 * static Conexao.CONEXAO with montaDAO, opens a new connection held in the static Conn, and closes
 * it in finally. Errors are logged through DB_Funcoes.gravaErro and reported through the return
 * value rather than thrown.
 */
using System;
using System.Collections.Generic;
using Npgsql;

using CLASSE;

namespace BANCO
{
    public class DB_MovAnimais : Conexao
    {
        /// <summary>
        /// Static and reassigned by every method, so all callers share this one connection
        /// reference.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        #region BUSCA O PROXIMO CÓDIGO DE MOVIMENTO ANIMAL
        /// <summary>
        /// Returns the highest m_numero plus one, for example 42 when the largest stored number is
        /// 41, and 1 when the table has no rows.
        /// </summary>
        public static int buscaCodigo(string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Descending order with LIMIT 1 reads only the single highest number.
            NpgsqlCommand SQL = new NpgsqlCommand("SELECT m_numero FROM mov_animais ORDER BY m_numero DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = SQL.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["m_numero"]) + 1;
                    }
                    else
                    {
                        // Reached only if the reader reports rows but Read fails, and it gives the
                        // same 0 that signals an exception.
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
                DB_Funcoes.gravaErro(ex.ToString());
                // 0 tells the caller the lookup failed, which stays distinct from 1 for an empty
                // table.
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

        #region EXCLUI MOVIMENTO
        /// <summary>
        /// Deletes the row matching m_id and returns "OK" on success or the exception text on
        /// failure.
        /// </summary>
        public static string excluiMovimento(CL_MovAnimais objMovAnimais, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Opened before the try, so an open failure escapes as an exception instead of being
            // logged and returned.
            Conn.Open();

            try
            {
                NpgsqlCommand SQL = new NpgsqlCommand("DELETE FROM mov_animais WHERE m_id=@m_id", Conn);
                SQL.Parameters.AddWithValue("m_id", objMovAnimais.m_id);
                // The result is ignored, so "OK" is returned even when no row matched m_id.
                SQL.ExecuteScalar();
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
        #endregion

        #region LISTAGEM DE MOVIMENTOS DE ANIMAIS
        /// <summary>
        /// A positive a_codigo limits rows to that m_animal value, while zero or less returns every
        /// row with m_id above 0, sorted by m_data. Yields an empty list when nothing matches and
        /// null on error.
        /// </summary>
        public static List<CL_MovAnimais> listar(int a_codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            String str = "SELECT * FROM mov_animais WHERE m_id > 0";

            if (a_codigo > 0)
            {
                str += " AND m_animal=@a_codigo";
            }

            str += " ORDER BY m_data";

            List<CL_MovAnimais> lista = new List<CL_MovAnimais>();

            NpgsqlCommand SQL = new NpgsqlCommand(str, Conn);
            // Always added, but the query uses it only when the animal filter was appended.
            SQL.Parameters.AddWithValue("a_codigo", a_codigo);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = SQL.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lista.Add(new CL_MovAnimais(dr));
                    }
                    // The reader is closed only after rows were read, and the connection is closed
                    // in finally either way.
                    dr.Close();
                    return lista;
                }
                return lista;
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
        #endregion

        #region GRAVA OS MOVIMENTOS
        /// <summary>
        /// Inserts every movement in the list inside one transaction, so either all rows are stored
        /// or none are. An empty list commits nothing and still returns "OK".
        /// </summary>
        public static string gravaMovimento(List<CL_MovAnimais> objListMovAnimais, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();

            // The open and the transaction start sit outside the try, so their failures are
            // neither logged nor rolled back here.
            NpgsqlTransaction tr = Conn.BeginTransaction();

            try
            {
                string str = "INSERT INTO mov_animais(m_numero, m_data, m_animal, m_nomanim, m_estcod, m_descri, m_qtdade, m_unitario, m_vlrtot, m_cliente, m_clinome, m_hora) VALUES (@m_numero, @m_data, @m_animal, @m_nomanim, @m_estcod, @m_descri,@m_qtdade, @m_unitario, @m_vlrtot, @m_cliente, @m_clinome, @m_hora)";

                foreach (CL_MovAnimais objMovAnimais in objListMovAnimais)
                {

                    // Passing tr ties each insert to the transaction, so a later rollback covers
                    // it.
                    NpgsqlCommand SQL = new NpgsqlCommand(str, Conn, tr);
                    SQL.Parameters.AddWithValue("m_numero", objMovAnimais.m_numero);
                    SQL.Parameters.AddWithValue("m_data", objMovAnimais.m_data);
                    SQL.Parameters.AddWithValue("m_animal", objMovAnimais.m_animal);
                    SQL.Parameters.AddWithValue("m_nomanim", objMovAnimais.m_nomanim);
                    SQL.Parameters.AddWithValue("m_estcod", objMovAnimais.m_estcod);
                    SQL.Parameters.AddWithValue("m_descri", objMovAnimais.m_descri);
                    SQL.Parameters.AddWithValue("m_qtdade", objMovAnimais.m_qtdade);
                    SQL.Parameters.AddWithValue("m_unitario", objMovAnimais.m_unitario);
                    SQL.Parameters.AddWithValue("m_vlrtot", objMovAnimais.m_vlrtot);
                    SQL.Parameters.AddWithValue("m_cliente", objMovAnimais.m_cliente);
                    SQL.Parameters.AddWithValue("m_clinome", objMovAnimais.m_clinome);
                    SQL.Parameters.AddWithValue("m_hora", objMovAnimais.m_hora);
                    SQL.ExecuteScalar();
                }

                tr.Commit();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Undoes any rows already inserted for this batch before the exception text is
                // returned.
                tr.Rollback();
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
        #endregion
    }
}
