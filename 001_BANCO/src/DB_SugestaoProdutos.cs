/*
 * Reads the product lines of one purchase suggestion from sugestao_produtos in p_id order. It uses
 * the same connection setup as the other classes here: the caller's text goes through
 * DB_Funcoes.DesmontaConexao and Conexao.montaDAO into a new static Conn, which is closed in
 * finally.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_SugestaoProdutos : Conexao
    {
        private static NpgsqlConnection conn;
        public static NpgsqlConnection Conn
        {
            get { return DB_SugestaoProdutos.conn; }
            set { DB_SugestaoProdutos.conn = value; }
        }

        /// <summary>
        /// Returns an empty list when idsug has no rows, for example an unknown or replaced
        /// suggestion, and null after a logged error, so callers must check for both.
        /// </summary>
        public static List<CL_SugestaoProdutos> buscarListSugestaoCompra(int idsug, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            String sql = "SELECT * FROM sugestao_produtos WHERE p_idsug=@p_idsug "
                        + " ORDER BY p_id";
            List<CL_SugestaoProdutos> List = new List<CL_SugestaoProdutos>();

            NpgsqlCommand comand = new NpgsqlCommand(sql, Conn);

            comand.Parameters.AddWithValue("p_idsug", idsug);

            try
            {
                Conn.Open();
                NpgsqlDataReader Res = comand.ExecuteReader();

                if (Res.HasRows)
                {
                    while (Res.Read())
                    {
                        List.Add(new CL_SugestaoProdutos(Res));
                    }

                    Res.Close();
                    return List;
                }
                else
                {
                    return List;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
