/*
 * Reads and writes rows of the PostgreSQL table grupos_politicapreco through Npgsql. Each row ties
 * a group and subgroup pair to a sales policy, joined from politica_vendas on read, and a
 * discount. Every method runs the same sequence: hand the caller's con string to
 * DB_Funcoes.DesmontaConexao, rebuild Conexao.CONEXAO with montaDAO, put a new connection in the
 * static Conn, run one parameterized command, and close Conn in finally if it is open. Failures
 * are logged through DB_Funcoes.gravaErro. Reads then return null or 0, and writes return the
 * exception text in place of "OK".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using CLASSE;

namespace BANCO
{
    public class DB_GruposPoliticapreco : Conexao
    {
        /// <summary>
        /// Static and shared by every method. Each call assigns a fresh connection here, replacing
        /// whatever an earlier call left.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        //FUNCAO LISTAR
        public static List<CL_GruposPoliticapreco> listar(int nngrupo, int nnsgrup,string con)
        {
            // The order matters: montaDAO takes the current Conexao.CONEXAO and its result is
            // written back, so it works from whatever state DesmontaConexao leaves after receiving
            // con.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // The inner join drops any group row whose g_politica has no matching p_cod in
            // politica_vendas. Results are ordered by policy code.
            string sql = "SELECT * FROM grupos_politicapreco "+
            "join politica_vendas on p_cod=g_politica "+
            "WHERE g_grupo=@g_grupo and g_sgrupo=@g_sgrupo "+
                         "order by g_politica";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("g_grupo", nngrupo);
            cmd.Parameters.AddWithValue("g_sgrupo", nnsgrup);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                List<CL_GruposPoliticapreco> lista = new List<CL_GruposPoliticapreco>();

                // With no rows the empty list is returned rather than null, so a caller can tell
                // "nothing configured" apart from the null returned on error.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each CL_GruposPoliticapreco is built from the reader's current row, so
                        // it must be created inside the loop before the next Read moves on.
                        lista.Add(new CL_GruposPoliticapreco(dr));
                    }
                    dr.Close();
                    return lista;

                }else
                    return lista;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // Null here means the query failed, unlike the empty list above.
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


        /**
         * 
         * FUNCAO DB_GruposPoliticapreco.excluiGruposPoliticapreco()
         * 
         */ 
        public static string excluiGruposPoliticapreco(CL_GruposPoliticapreco objGruposPoliticapreco, string con)

        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql;
            NpgsqlCommand cmd;

            try
            {
                Conn.Open();
                sql = "DELETE FROM grupos_politicapreco " +
                      "WHERE g_id=@g_id";
                cmd = new NpgsqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("g_id", objGruposPoliticapreco.g_id);
                // ExecuteScalar runs a statement that has no result set. "OK" is returned whether
                // or not a row with that g_id existed, so deleting a missing id still reports
                // "OK".
                cmd.ExecuteScalar();
                return "OK";


            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // The caller gets the full exception text and must compare the result with "OK" to
                // detect failure.
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /**
         * 
         * FUNCAO DB_GruposPoliticapreco.alteraGruposPoliticapreco()
         * 
         */
        public static string alteraGruposPoliticapreco(CL_GruposPoliticapreco objGruposPoliticapreco, string con)

        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql;
            NpgsqlCommand cmd;

            try
            {
                Conn.Open();

                // All four data columns are overwritten from the object, and g_id only selects the
                // row. A field left unset on the object is written as whatever value it holds.
                sql = "UPDATE grupos_politicapreco " +
                      "SET g_grupo=@g_grupo, " +
                          "g_sgrupo=@g_sgrupo, "+
                          "g_politica=@g_politica, "+
                          "g_desconto=@g_desconto " +
                      "WHERE g_id=@g_id";
                cmd = new NpgsqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("g_id", objGruposPoliticapreco.g_id);
                cmd.Parameters.AddWithValue("g_grupo", objGruposPoliticapreco.g_grupo);
                cmd.Parameters.AddWithValue("g_sgrupo", objGruposPoliticapreco.g_sgrupo);
                cmd.Parameters.AddWithValue("g_politica", objGruposPoliticapreco.g_politica);
                cmd.Parameters.AddWithValue("g_desconto", objGruposPoliticapreco.g_desconto);
                // As with the delete, "OK" does not show that any row matched g_id.
                cmd.ExecuteScalar();
                return "OK";


            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /**
         * FUNCAO DB_GruposPoliticapreco.cadastraGruposPoliticapreco()
         * 
         */
        public static string cadastraGruposPoliticapreco(CL_GruposPoliticapreco objGruposPoliticapreco, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql;
            NpgsqlCommand cmd;
            try
            {
                Conn.Open();

                // g_id is not in the column list, so its value is not taken from the object.
                sql = "INSERT INTO grupos_politicapreco (g_grupo, g_sgrupo, " +
                        "g_politica, g_desconto) " +
                    "VALUES ( @g_grupo, @g_sgrupo, @g_politica, @g_desconto)";

                cmd = new NpgsqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("g_grupo", objGruposPoliticapreco.g_grupo);
                cmd.Parameters.AddWithValue("g_sgrupo", objGruposPoliticapreco.g_sgrupo);
                cmd.Parameters.AddWithValue("g_politica", objGruposPoliticapreco.g_politica);
                cmd.Parameters.AddWithValue("g_desconto", objGruposPoliticapreco.g_desconto);

                // "OK" only means the statement ran without an exception.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }



        //FUNCAO BUSCA
        public static CL_GruposPoliticapreco buscaGruposPoliticapreco(int gid, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Because of the inner join, an id whose policy is missing from politica_vendas gives
            // null, the same as an id that does not exist.
            string sql = "SELECT * FROM grupos_politicapreco "+
            "join politica_vendas on g_politica=p_cod "+
            "WHERE g_id=@gid";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("gid", gid);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    // Only the first row read is used.
                    if (dr.Read())
                    {
                        return new CL_GruposPoliticapreco(dr);
                    }
                    else
                        return null;
                }else 
                    return null;


            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // Null is returned both for a failure and for "not found", so callers cannot tell
                // the two apart from the result.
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
        /// Proposes the next id as the highest g_id plus one. For example, if the top g_id is 41
        /// the result is 42. An empty table gives 1 and an exception gives 0. The value comes from
        /// a read that happens before any insert, and cadastraGruposPoliticapreco does not use it.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Sorting descending with LIMIT 1 returns just the largest g_id.
            string sql = "SELECT g_id "+
                         "FROM grupos_politicapreco "+
                         "ORDER BY g_id DESC LIMIT 1";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Convert.ToInt32 turns the column value into an int before 1 is added.
                        return Convert.ToInt32(dr["g_id"]) + 1;
                    }
                    else
                    {
                        // This is reached only when the reader reports rows but Read returns
                        // false, and it gives 0 like the error path.
                        return 0;
                    }
                }else
                {
                    // With no rows, numbering starts at 1.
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
