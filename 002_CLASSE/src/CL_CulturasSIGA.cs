/*
 * Wraps one row of id, code and description, turning DBNull ids into 0.
 */
using System;
using Npgsql;


namespace CLASSE
{
    public class CL_CulturasSIGA
    {
        public int cul_id { get; set; }
        public int cul_cod { get; set; }
        public string cul_descri { get; set; }
        public CL_CulturasSIGA()
        {
        }
        public CL_CulturasSIGA(NpgsqlDataReader dr)
        {
            cul_id = dr["cul_id"] is DBNull ? 0 : Convert.ToInt32(dr["cul_id"]);
            cul_cod = dr["cul_cod"] is DBNull ? 0 : Convert.ToInt32(dr["cul_cod"]);
            // Kept untrimmed, unlike the other text fields in these row classes; DBNull yields an
            // empty string.
            cul_descri = dr["cul_descri"].ToString();
        }
    }
}
