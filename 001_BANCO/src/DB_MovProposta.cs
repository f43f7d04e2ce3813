/*
 * Loads the mov_proposta rows of one proposal from PostgreSQL through Npgsql and turns each row
 * into a CL_MovProposta. A null result means either no rows or a failure that was logged through
 * DB_Funcoes.gravaErro; callers cannot tell these two cases apart.
 */
using System;
using System.Collections.Generic;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_MovProposta : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Resolves the shared Conexao.CONEXAO from con before opening a new connection. The list
        /// it returns always has at least one item; when there are no rows it returns null instead
        /// of an empty list.
        /// </summary>
        public static List<CL_MovProposta> buscaProposta(int p_id, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand comando = new NpgsqlCommand(@"SELECT * FROM mov_proposta WHERE mp_proposta=@p_id", Conn);
            comando.Parameters.AddWithValue("p_id", p_id);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    List<CL_MovProposta> lista = new List<CL_MovProposta>();
                    while (dr.Read())
                    {
                        lista.Add(new CL_MovProposta(dr));
                    }

                    dr.Close();

                    return lista;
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
