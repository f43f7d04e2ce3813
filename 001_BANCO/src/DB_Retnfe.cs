/*
 * Maintains the retnfe table with a read by r_id, an insert, an update, a delete and a lookup of
 * the next free r_id. Each method opens a fresh connection in the shared static Conn from
 * connString and closes it in finally. Errors are logged through DB_Funcoes.gravaErro. After an
 * error, reads return null or 0 and writes return the exception text. Writes return "OK" on
 * success.
 */
using CLASSE;
using System;
using System.Windows.Forms;
using System.Data;
using Npgsql;

namespace BANCO
{
    /// <summary>
    /// Reads and writes the retnfe table of electronic-invoice return codes. It uses connString, built from
    /// the current connection settings, not the per-call connection used by the other classes.
    /// </summary>
    public class DB_Retnfe : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Evaluated on every access: montaDAO is applied to the current CONEXAO, and the result is
        /// not stored back into CONEXAO.
        /// </summary>
        public static string connString { get { return montaDAO(CONEXAO); } }

        #region manutencao
        /// <summary>
        /// Returns the row whose r_id equals id. It returns null both when no such row exists and
        /// when the query fails.
        /// </summary>
        public static CL_Retnfe buscaRetnfe(int id)
        {
            Conn = new NpgsqlConnection(connString);
            var cmd = new NpgsqlCommand("SELECT * FROM retnfe WHERE r_id=@r_id", Conn);
            cmd.Parameters.AddWithValue("r_id", id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Retnfe(dr);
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
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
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
        /// Only r_id of objRetnfe is used. The result is "OK" whenever the statement runs, even
        /// when no row had that r_id.
        /// </summary>
        public static string excluiRetnfe(CL_Retnfe objRetnfe)
        {
            Conn = new NpgsqlConnection(connString);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM retnfe WHERE r_id=@r_id", Conn);
                cmd.Parameters.AddWithValue("r_id", objRetnfe.r_id);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
                return exp.ToString();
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
        /// Overwrites r_codigo, r_retorno and r_tipoerro of the row keyed by r_id. When no row
        /// matches, it still returns "OK".
        /// </summary>
        public static string alteraRetnfe(CL_Retnfe objRetnfe)
        {
            Conn = new NpgsqlConnection(connString);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE retnfe SET r_codigo=@r_codigo, r_retorno=@r_retorno, r_tipoerro=@r_tipoerro WHERE r_id=@r_id", Conn);
                cmd.Parameters.AddWithValue("r_id", objRetnfe.r_id);
                cmd.Parameters.AddWithValue("r_codigo", objRetnfe.r_codigo);
                cmd.Parameters.AddWithValue("r_retorno", objRetnfe.r_retorno);
                cmd.Parameters.AddWithValue("r_tipoerro", objRetnfe.r_tipoerro);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
                return exp.ToString();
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
        /// r_id comes from the caller rather than from the database, and all four columns are
        /// written exactly as given; buscaCodigo computes a candidate id.
        /// </summary>
        public static string cadastraRetnfe(CL_Retnfe objRetnfe)
        {
            Conn = new NpgsqlConnection(connString);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO retnfe (r_id, r_codigo, r_retorno, r_tipoerro) VALUES (@r_id, @r_codigo, @r_retorno, @r_tipoerro)", Conn);
                cmd.Parameters.AddWithValue("r_id", objRetnfe.r_id);
                cmd.Parameters.AddWithValue("r_codigo", objRetnfe.r_codigo);
                cmd.Parameters.AddWithValue("r_retorno", objRetnfe.r_retorno);
                cmd.Parameters.AddWithValue("r_tipoerro", objRetnfe.r_tipoerro);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
                return exp.ToString();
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
        #region buscaCodigo
        /// <summary>
        /// Returns the highest r_id plus one, for example 42 when the largest is 41, and 1 for an
        /// empty table. It returns 0 when the row cannot be read or the query errors, so a 0 result
        /// means no code was produced.
        /// </summary>
        public static int buscaCodigo()
        {
            Conn = new NpgsqlConnection(connString);
            var cmd = new NpgsqlCommand("SELECT r_id FROM retnfe ORDER BY r_id DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["r_id"]) + 1;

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
            catch (Exception exp)
            {
                DB_Funcoes.gravaErro(exp.ToString());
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
    }
}
