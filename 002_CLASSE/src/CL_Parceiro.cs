/*
 * Maps one Npgsql result row to a plain object, or offers an empty one for callers to fill.
 */
using System;
using Npgsql;



namespace CLASSE
{
    public class CL_Parceiro
    {

        public string p_token { get; set; }
        public int p_id { get; set; }
        public string p_nome { get; set; }
        public string p_cida { get; set; }
        public string p_logo { get; set; }
        public string p_ativo { get; set; }
        public string p_link { get; set; }
        public string p_obs { get; set; }
        public int p_ordem { get; set; }

        public CL_Parceiro()
        {
        }

        /// <summary>
        /// Reads columns by name, so the row must include every column used below. p_token is left
        /// null. Null int columns become 0, and null text columns become empty strings before
        /// trimming.
        /// </summary>
        public CL_Parceiro(NpgsqlDataReader dr)
        {
            p_id = dr["p_id"] is DBNull ? 0 : Convert.ToInt32(dr["p_id"]);
            p_nome = dr["p_nome"].ToString().Trim();
            p_cida = dr["p_cida"].ToString().Trim();
            p_logo = dr["p_logo"].ToString().Trim();
            p_ativo = dr["p_ativo"].ToString().Trim();
            p_link = dr["p_link"].ToString().Trim();
            p_obs = dr["p_obs"].ToString().Trim();
            p_ordem = dr["p_ordem"] is DBNull ? 0 : Convert.ToInt32(dr["p_ordem"]);

        }


    }
}
