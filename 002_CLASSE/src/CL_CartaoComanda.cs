/*
 * Maps one row into id, link and status fields; cm_clinome and the properties after it are not
 * read from the row and stay null or 0 until assigned.
 */
using System;

namespace CLASSE
{
    public class CL_CartaoComanda
    {
        public int cm_id { get; set; }
        public int cm_cartao { get; set; }
        public DateTime cm_dtcad { get; set; }
        public int cm_clicod { get; set; }
        public int cm_dalbetor { get; set; }
        /// <summary>
        /// Kept as the stored text, trimmed, rather than converted to bool; NULL becomes an empty
        /// string.
        /// </summary>
        public string cm_ativo { get; set; }
        public string cm_clinome { get; set; }
        public double cm_saldo { get; set; }
        public string cm_fone { get; set; }
        public double cm_saida { get; set; }
        public double cm_entrada { get; set; }

        public CL_CartaoComanda()
        {
        }

        public CL_CartaoComanda(Npgsql.NpgsqlDataReader dr)
        {
            cm_id = dr["cm_id"] is DBNull ? 0 : Convert.ToInt32(dr["cm_id"]);
            cm_cartao = dr["cm_cartao"] is DBNull ? 0 : Convert.ToInt32(dr["cm_cartao"]);
            // NULL becomes January 1 of year 1, which callers can compare with DateTime.MinValue.
            cm_dtcad = dr["cm_dtcad"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["cm_dtcad"]);
            cm_clicod = dr["cm_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["cm_clicod"]);
            cm_dalbetor = dr["cm_dalbetor"] is DBNull ? 0 : Convert.ToInt32(dr["cm_dalbetor"]);
            cm_ativo = dr["cm_ativo"].ToString().Trim();
        }
    }
}
