/*
 * Loads one row of recibo_duplp by its r_codigo and wraps it in a CL_ReciboDuplp. It follows the
 * same connection setup, logging and close-in-finally pattern as DB_ReciboDupl.buscaRecibo, with
 * its own static Conn.
 */
using CLASSE;
using System;
using Npgsql;


namespace BANCO
{

    public class DB_ReciboDuplp : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        public static CL_ReciboDuplp buscaRecibo(int mr_recibo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The placeholder is named mr_recibo but is compared with r_codigo; the name passed to
            // AddWithValue must match it.
            NpgsqlCommand comm = new NpgsqlCommand("SELECT * FROM recibo_duplp WHERE r_codigo=@mr_recibo", Conn);
            comm.Parameters.AddWithValue("mr_recibo", mr_recibo);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = comm.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return new CL_ReciboDuplp(reader);

                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // A missing row and a logged failure both return null, so callers cannot tell them
                // apart.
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

    }
}
