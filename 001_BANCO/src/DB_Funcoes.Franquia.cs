using System;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public partial class DB_Funcoes : Conexao
    {
        /// <summary>
        /// Looks up the product's group/subgroup (est_ngrupo/est_nsgrup) in the composic table of
        /// the franchisor's database (conFranq) and copies the names into est_grupo/est_sgrupo.
        /// Returns the product, or null when the pair is not there or the query fails.
        /// </summary>
        public static CL_Est buscaGrupoFranq(CL_Est objEstAux, string conFranq)
        {
            DesmontaConexao(conFranq);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT com_nome, com_famil FROM composic WHERE com_cod=@com_cod AND com_codf=@com_codf", Conn);
            cmd.Parameters.AddWithValue("com_cod", objEstAux.est_ngrupo);
            cmd.Parameters.AddWithValue("com_codf", objEstAux.est_nsgrup);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    objEstAux.est_grupo = dr["com_nome"].ToString().Trim();
                    objEstAux.est_sgrupo = dr["com_famil"].ToString().Trim();
                    return objEstAux;
                }
                return null;
            }
            catch (Exception ex)
            {
                gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
