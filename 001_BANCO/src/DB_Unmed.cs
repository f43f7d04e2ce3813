using CLASSE;
using Npgsql;
using System;

namespace BANCO
{
    /// <summary>
    /// Data access for the units of measure (unmedida table, read into CL_Unmed).
    /// </summary>
    public class DB_Unmed : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the unit with this code (compared trimmed and in upper case), or null when there
        /// is none or the query fails.
        /// </summary>
        public static CL_Unmed buscaUnmed(string u_unid, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM unmedida WHERE UPPER(TRIM(u_unid))=@u_unid", Conn);
            cmd.Parameters.AddWithValue("u_unid", (u_unid ?? "").Trim().ToUpper());
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return new CL_Unmed(dr);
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
    }
}
