using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for part_compl, the extra addresses of participants.
    /// </summary>
    public class DB_Partcomplende : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the address with this pc_codigo, or null when there is none or the query fails.
        /// </summary>
        public static CL_Partcomplende buscaPartComplende(int pc_codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM part_compl WHERE pc_codigo=@pc_codigo", Conn);
            cmd.Parameters.AddWithValue("pc_codigo", pc_codigo);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return new CL_Partcomplende(dr);
                }
                return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Lists the addresses of participant pc_codpart, or of every participant when it is 0,
        /// ordered by participant and code. Empty when there are none, null when the query fails.
        /// </summary>
        public static List<CL_Partcomplende> buscaComplendes(int pc_codpart, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM part_compl";
            if (pc_codpart > 0) sql += " WHERE pc_codpart=@pc_codpart";
            sql += " ORDER BY pc_codpart, pc_codigo";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("pc_codpart", pc_codpart);
            List<CL_Partcomplende> list = new List<CL_Partcomplende>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                    list.Add(new CL_Partcomplende(dr));
                return list;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
