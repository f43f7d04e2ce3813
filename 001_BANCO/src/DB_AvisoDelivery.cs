/*
 * Reads and updates the aviso_delivery table in PostgreSQL: listar returns the rows whose a_envio
 * is 'N' in a_id order, and atualizaEnvio marks one row as sent with the current time. Each call
 * first passes its con string to DB_Funcoes.DesmontaConexao, then rebuilds Conexao.CONEXAO with
 * montaDAO and opens a new connection kept in the static Conn, closing it in finally. Failures are
 * logged through DB_Funcoes.gravaErro.
 */
using System;
using System.Data;
using Npgsql;
using System.Collections.Generic;
using CLASSE;
using System.Windows.Forms;

namespace BANCO
{
    public class DB_AvisoDelivery : Conexao
    {
        /// <summary>
        /// Replaced at the start of each method and closed in that method's finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static string atualizaEnvio(Int32 a_id, string con)
        {
            // Runs before montaDAO, which builds the connection string from the current
            // Conexao.CONEXAO.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            DB_AvisoDelivery.Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                DB_AvisoDelivery.Conn.Open();

                NpgsqlCommand comm = new NpgsqlCommand("UPDATE aviso_delivery " +
                                                                   "SET a_envio='S', " +
                                                                   "a_dtenv=@data " +
                                                                   "WHERE a_id=@a_id", DB_AvisoDelivery.Conn);

                comm.Parameters.AddWithValue("a_id", a_id);
                // Stores the local time of the update in a_dtenv alongside the 'S' flag.
                comm.Parameters.AddWithValue("data", DateTime.Now);
                comm.ExecuteNonQuery();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // Callers get the exception text instead of "OK", so success means the result
                // equals "OK".
                return erro.ToString();
            }
            finally
            {
                if (DB_AvisoDelivery.Conn.State == ConnectionState.Open)
                {
                    DB_AvisoDelivery.Conn.Close();
                }
            }
        }

        public static List<CL_AvisoDelivery> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            DB_AvisoDelivery.Conn = new NpgsqlConnection(Conexao.CONEXAO);

            String SQL = "SELECT * FROM aviso_delivery WHERE a_envio='N' ORDER BY a_id";

            List<CL_AvisoDelivery> lst = new List<CL_AvisoDelivery>();
            NpgsqlCommand comm = new NpgsqlCommand(SQL, DB_AvisoDelivery.Conn);

            try
            {
                DB_AvisoDelivery.Conn.Open();

                NpgsqlDataReader dr = comm.ExecuteReader();

                // With no rows the empty list comes back, so an empty list means nothing is
                // pending while null means the query failed.
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        lst.Add(new CL_AvisoDelivery(dr));
                    }
                    dr.Close();
                    return lst;
                }
                else
                {
                    return lst;
                }

            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (DB_AvisoDelivery.Conn.State == ConnectionState.Open)
                {
                    DB_AvisoDelivery.Conn.Close();
                }
            }
        }
    }
}
