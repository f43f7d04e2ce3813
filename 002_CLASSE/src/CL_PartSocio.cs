/*
 * Holds a person record tied to p_clicod, with documents, contact data and three dates, filled by
 * hand or from the reader's current row.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_PartSocio
    {
        public int p_id { get; set; }
        public int p_clicod { get; set; }
        public string p_nome { get; set; }
        public string p_cpf { get; set; }
        public string p_obs { get; set; }
        public string p_tipo { get; set; }
        /// <summary>
        /// The date properties are plain DateTime, not nullable, so null columns need a sentinel
        /// value.
        /// </summary>
        public DateTime p_data { get; set; }
        public string p_rg { get; set; }
        public string p_orgaorg { get; set; }
        public DateTime p_dtnasc { get; set; }
        public string p_telefone { get; set; }
        public DateTime p_dtemisrg { get; set; }
        public string p_email { get; set; }
        public string p_ende { get; set; }

        /// <summary>
        /// Integers default to 0 on null, and text columns become empty, trimmed strings. Any
        /// missing column name makes the reader indexer throw.
        /// </summary>
        public CL_PartSocio(NpgsqlDataReader dr)
        {
            p_id = dr["p_id"] is DBNull ? 0 : Convert.ToInt32(dr["p_id"]);
            p_clicod = dr["p_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["p_clicod"]);
            p_nome = dr["p_nome"].ToString().Trim();
            p_cpf = dr["p_cpf"].ToString().Trim();
            p_obs = dr["p_obs"].ToString().Trim();
            p_tipo = dr["p_tipo"].ToString().Trim();
            // A null date becomes 01/01/0001, equal to DateTime.MinValue, so a null can be
            // recognised by comparing with that value. The same rule applies to p_dtnasc and
            // p_dtemisrg.
            p_data = dr["p_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_data"]);
            p_rg = dr["p_rg"].ToString().Trim();
            p_orgaorg = dr["p_orgaorg"].ToString().Trim();
            p_dtnasc = dr["p_dtnasc"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_dtnasc"]);
            p_telefone = dr["p_telefone"].ToString().Trim();
            p_dtemisrg = dr["p_dtemisrg"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_dtemisrg"]);
            p_email = dr["p_email"].ToString().Trim();
            p_ende = dr["p_ende"].ToString().Trim();
        }

        public CL_PartSocio()
        {

        }
    }
}
