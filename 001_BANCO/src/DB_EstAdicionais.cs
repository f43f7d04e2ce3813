/*
 * Reads and writes the est_adicionais table, where each row links a product code (ea_estcod) to an
 * adicionais entry (ea_adicional) and is keyed by ea_id. Every method follows the same sequence:
 * hand con to DB_Funcoes.DesmontaConexao, rebuild CONEXAO with montaDAO, open a new connection
 * held in the static Conn, run one statement, then close Conn in finally. Failures are logged
 * through DB_Funcoes.gravaErro and turned into a sentinel: 0 from buscaCod, null from the readers,
 * and the exception text from the writers, which return "OK" on success. Since Conn and CONEXAO
 * are static, each call replaces what the previous call left there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using CLASSE;
using System.Windows.Forms;

namespace BANCO
{
    public class DB_EstAdicionais : Conexao
    {
        /// <summary>
        /// Shared by all methods of the class and reassigned by each call, so it only refers to the
        /// connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Predicts the next ea_id as the highest existing ea_id plus one. For example, if the
        /// highest is 41 it returns 42, and on an empty table it returns 1. A return of 0 means the
        /// query failed or no row could be read. The value is only a reading taken now;
        /// cadastraEstAdic does not send ea_id.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            // montaDAO reads CONEXAO after DesmontaConexao has received con, and its result is
            // stored back into CONEXAO, where later calls will see it.
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand comando = new NpgsqlCommand("SELECT ea_id FROM est_adicionais ORDER BY ea_id DESC LIMIT 1", Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    // If HasRows is true but Read is false, this returns 0, the same value a
                    // failure gives.
                    if (dr.Read())
                        return Convert.ToInt32(dr["ea_id"]) + 1;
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
        /// Loads one link by ea_id, together with the columns of the joined adicionais, est,
        /// clasite, composic and unmedida tables, and passes them all to the CL_EstAdicionais
        /// reader constructor. The LEFT JOINs keep the link even when a joined row is absent; its
        /// columns then come back null. It returns null both when nothing matches and when the
        /// query fails.
        /// </summary>
        public static CL_EstAdicionais buscaEstAdic(int codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand comando = new NpgsqlCommand("SELECT * " +
                                                      "FROM est_adicionais " +
                                                      "LEFT JOIN adicionais ON ea_adicional=a_id " +
                                                      "LEFT JOIN est ON ea_estcod=est_cod " +
                                                      "LEFT JOIN clasite ON est_cfisc=cf_codigo " +
                                                      "LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup " +
                                                      "LEFT JOIN unmedida ON est_unid=u_unid " +
                                                      "WHERE ea_id=@ea_id", Conn);
            comando.Parameters.AddWithValue("ea_id", codigo);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                        return new CL_EstAdicionais(dr);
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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Lists the links of one product when est_cod is not empty, or of all products when it is
        /// "". Rows are sorted by product name, then a_categoria, then a_nome. It returns an empty
        /// list when nothing matches and null when the query fails. The ea_id&gt;=0 condition gives
        /// the WHERE clause a first term, so the optional filter can be appended with AND.
        /// </summary>
        public static List<CL_EstAdicionais> listar(string con,string est_cod)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            String cmd = "SELECT * " +
                         "FROM est_adicionais " +
                         "LEFT JOIN adicionais ON ea_adicional=a_id " +
                         "LEFT JOIN est ON ea_estcod=est_cod " +
                         "LEFT JOIN clasite ON est_cfisc=cf_codigo " +
                         "LEFT JOIN composic ON com_cod=est_ngrupo AND com_codf=est_nsgrup " +
                         "LEFT JOIN unmedida ON est_unid=u_unid " +
                         "WHERE ea_id>=0";

            if (est_cod != "")
                cmd += " AND ea_estcod=@est_cod";

            // The sort keys come from the joined tables. Rows missing those joins have nulls
            // there, which PostgreSQL places last in ascending order.
            cmd += " ORDER BY est_nome, a_categoria, a_nome";

            List<CL_EstAdicionais> ListEstAdic = new List<CL_EstAdicionais>();
            NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);
            comando.Parameters.AddWithValue("est_cod", est_cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                        ListEstAdic.Add(new CL_EstAdicionais(dr));
                    dr.Close();
                    return ListEstAdic;
                }
                else
                    return ListEstAdic;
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
        /// Rewrites ea_estcod and ea_adicional of the row whose ea_id equals objEstAdic.ea_id. The
        /// affected row count is not checked, so an ea_id that matches nothing still returns "OK".
        /// </summary>
        public static string alteraEstAdic(CL_EstAdicionais objEstAdic, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand comando = new NpgsqlCommand("UPDATE est_adicionais " +
                                                          "SET ea_estcod=@ea_estcod, ea_adicional=@ea_adicional " +
                                                          "WHERE ea_id=@ea_id", Conn);
                comando.Parameters.AddWithValue("ea_id", objEstAdic.ea_id);
                comando.Parameters.AddWithValue("ea_estcod", objEstAdic.ea_estcod);
                comando.Parameters.AddWithValue("ea_adicional", objEstAdic.ea_adicional);
                comando.ExecuteScalar();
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
        /// Inserts a new link. ea_id is not in the column list, so its value comes from the
        /// column's default in the database. Nothing checks whether the same pair already exists.
        /// </summary>
        public static string cadastraEstAdic(CL_EstAdicionais objEstAdic, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand comando = new NpgsqlCommand("INSERT INTO est_adicionais " +
                                                          "(ea_estcod, ea_adicional) " +
                                                          "VALUES " +
                                                          "(@ea_estcod, @ea_adicional)", Conn);
                comando.Parameters.AddWithValue("ea_estcod", objEstAdic.ea_estcod);
                comando.Parameters.AddWithValue("ea_adicional", objEstAdic.ea_adicional);
                comando.ExecuteScalar();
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
        /// Deletes by ea_id alone; the other fields of objEstAdic are ignored. It returns "OK" even
        /// when no row matched.
        /// </summary>
        public static string excluiEstAdic(CL_EstAdicionais objEstAdic, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                NpgsqlCommand comando = new NpgsqlCommand("DELETE FROM est_adicionais WHERE ea_id=@ea_id", Conn);
                comando.Parameters.AddWithValue("ea_id", objEstAdic.ea_id);
                comando.ExecuteScalar();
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
    }
    
}
