/*
 * Runs queries over product tax data: the ret_icms and ret_piscof tables and the est product list,
 * plus att, which executes whatever SQL text it is given. Each method builds a new connection from
 * connString into the shared static Conn, opens it, runs one statement and closes it in finally.
 * The read methods log failures with DB_Funcoes.gravaErro and return null or false. att instead
 * returns the exception text, or "OK" on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using CLASSE;
using System.Windows.Forms;

namespace BANCO
{
    /// <summary>
    /// Every method here uses connString, built from the current connection settings. None of them takes the con argument the other
    /// classes use.
    /// </summary>
    public class DB_EstRF : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Recomputed from CONEXAO through montaDAO on every read. Unlike the other classes, the
        /// result is not written back to CONEXAO, so these methods use whatever settings the last
        /// caller left there.
        /// </summary>
        public static string connString { get { return montaDAO(CONEXAO); } }

        /// <summary>
        /// Runs sql exactly as given, with no parameters, and discards any result. Open is called
        /// before the try, so a connection failure is thrown to the caller rather than returned as
        /// text. Errors inside the try are returned but are not passed to gravaErro.
        /// </summary>
        public static string att(string sql)
        {
            Conn = new NpgsqlConnection(connString);
            Conn.Open();

            try
            {
                NpgsqlCommand comando = new NpgsqlCommand(sql, Conn);
                comando.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Returns the ret_icms rows of one product id ordered by i_uf. The list is empty when the
        /// product has none, and the result is null when the query fails.
        /// </summary>
        public static List<CL_RetIcms> buscaRetornoIcms(int est_id)
        {
            Conn = new NpgsqlConnection(connString);

            String cmd = "SELECT * FROM ret_icms WHERE i_idest=@est_id ORDER BY i_uf";

            List<CL_RetIcms> ListRetIcms = new List<CL_RetIcms>();
            NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);
            comando.Parameters.AddWithValue("est_id", est_id);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                        ListRetIcms.Add(new CL_RetIcms(dr));
                    dr.Close();
                    return ListRetIcms;
                }
                else
                    return ListRetIcms;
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

        /// <summary>
        /// Returns true when at least one ret_icms row exists for the product id and UF. objProduto
        /// is converted before the try, so a non-numeric string throws to the caller instead of
        /// returning false. A null string converts to 0.
        /// </summary>
        public static bool existeIcms(string objProduto, string uf)
        {
            Conn = new NpgsqlConnection(connString);

            String cmd = "SELECT * FROM ret_icms WHERE i_idest = @produto AND i_uf=@uf";

            NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);
            comando.Parameters.AddWithValue("produto", Convert.ToInt32(objProduto));
            comando.Parameters.AddWithValue("uf", uf);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return false;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Makes the same check as existeIcms against ret_piscof, by product id only. A non-numeric
        /// objProduto likewise throws before the try.
        /// </summary>
        public static bool existePisCof(string objProduto)
        {
            Conn = new NpgsqlConnection(connString);

            String cmd = "SELECT * FROM ret_piscof WHERE r_idest = @produto";

            NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);
            comando.Parameters.AddWithValue("produto", Convert.ToInt32(objProduto));

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return false;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// tipo "D" keeps products whose est_dtacons date differs from today's date. "R" keeps
        /// products with est_retorno set. Any other value adds no filter. The result is capped at
        /// 2000 rows ordered by est_id.
        /// </summary>
        public static List<CL_EstRF> listar(string sufixo, string tipo)
        {
            Conn = new NpgsqlConnection(connString);

            // The LEFT JOIN yields one row per matching ret_piscof row. A product with two such
            // rows therefore appears twice and counts twice toward the 2000-row limit. Products
            // with none still appear, with null ret_piscof columns.
            String cmd = "SELECT * FROM est LEFT JOIN ret_piscof ON est_id=r_idest WHERE est_id > 0";

            if (tipo == "D")
                cmd += " AND est_dtacons <> @data";
            else if (tipo == "R")
                cmd += " AND est_retorno IS NOT NULL";

            // An empty sufixo adds no filter.
            if (sufixo != "")
                cmd += " AND est_sulfix=@sufixo";

            cmd += " ORDER BY est_id LIMIT 2000";

            List<CL_EstRF> ListProdutos = new List<CL_EstRF>();

            NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);
            comando.Parameters.AddWithValue("sufixo", sufixo);
            // DateTime.Today carries no time of day, so the comparison is by date only.
            comando.Parameters.AddWithValue("data", DateTime.Today);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                        ListProdutos.Add(new CL_EstRF(dr));
                    dr.Close();
                    return ListProdutos;
                }
                else
                    return ListProdutos;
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
