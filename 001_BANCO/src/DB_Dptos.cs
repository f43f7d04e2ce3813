/*
 * Looks up one row of the dptos table by its dp_cod string and maps it to CL_Dptos. It rebuilds
 * the connection string from con through DesmontaConexao and montaDAO, opens a new static Conn,
 * and closes it in finally.
 */
using System;
using System.Data;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_Dptos : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the first row read for cod. It returns null when no row matches, or when the
        /// query throws after gravaErro has logged the exception.
        /// </summary>
        public static CL_Dptos buscaDptos(string cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string strs = string.Concat("SELECT * FROM dptos", " WHERE dp_cod=@dp_cod ORDER BY dp_cod");
            NpgsqlCommand cmd = new NpgsqlCommand(strs, Conn);
            cmd.Parameters.AddWithValue("dp_cod", cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader rd = cmd.ExecuteReader(CommandBehavior.Default);
                if (rd.HasRows)
                {
                    if (rd.Read())
                    {
                        return new CL_Dptos(rd);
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
    }
}
