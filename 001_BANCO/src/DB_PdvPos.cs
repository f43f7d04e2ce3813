/*
 * Loads every row of the pdv_pos table, sorted by p_nome, into a list of CL_PdvPos objects. It
 * follows the same pattern as the other data classes: DesmontaConexao, then montaDAO on the
 * inherited CONEXAO, then a new connection in the shared static Conn that is closed in finally.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;

namespace BANCO
{
    public class DB_PdvPos : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// An empty table gives an empty list, while an exception is logged through gravaErro and
        /// gives null.
        /// </summary>
        public static List<CL_PdvPos> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL = @"SELECT * FROM pdv_pos ORDER BY p_nome";
            List<CL_PdvPos> lista = new List<CL_PdvPos>();
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        lista.Add(new CL_PdvPos(dr));
                    }
                    dr.Close();
                    return lista;
                }
                else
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
                    Conn.Close();
            }

        }
    }


}
