using CLASSE;
using Npgsql;
using System;

namespace BANCO
{
    /// <summary>
    /// Data access for stribest: the ICMS rule of a tax situation (s_tribut) for one origin state
    /// (s_ufori) and one destination state (s_ufdes). The row is read with the CFOP's grupo row,
    /// joined on s_cfop without its dots.
    /// </summary>
    public class DB_Stribest : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the rule of tax situation s_tribut from state ufOrigem to state ufDestino, or null
        /// when none is registered or the query fails.
        /// </summary>
        public static CL_Stribest buscaStribest(int s_tribut, string ufOrigem, string ufDestino, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM stribest LEFT JOIN grupo ON REPLACE(s_cfop,'.','')=gru_cod " +
                                                  "WHERE s_tribut=@s_tribut AND s_ufori=@s_ufori AND s_ufdes=@s_ufdes", Conn);
            cmd.Parameters.AddWithValue("s_tribut", s_tribut);
            cmd.Parameters.AddWithValue("s_ufori", (ufOrigem ?? "").Trim());
            cmd.Parameters.AddWithValue("s_ufdes", (ufDestino ?? "").Trim());
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    return new CL_Stribest(dr);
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
