/*
 * Holds a row of id, code, name and a start and end date pair, read from an Npgsql reader.
 */
using     System;
using     Npgsql;

namespace   CLASSE
{
    public class CL_Demores
    {
        public int d_id { get; set; }
        public int d_cod { get; set; }
        public string d_nome { get; set; }
        public DateTime d_datai { get; set; }
        public DateTime d_dataf { get; set; }
        public CL_Demores()
        {
        }
        public CL_Demores(NpgsqlDataReader dr)
        {
            d_id = dr["d_id"] is DBNull ? 0 : Convert.ToInt32(dr["d_id"]);
            d_cod = dr["d_cod"] is DBNull ? 0 : Convert.ToInt32(dr["d_cod"]);
            d_nome = dr["d_nome"].ToString().Trim();
            // Null dates become DateTime.MinValue, the same result whether the culture reads day
            // or month first, so callers can test for MinValue to spot a missing date.
            d_datai = dr["d_datai"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["d_datai"]);
            d_dataf = dr["d_dataf"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["d_dataf"]);
        }
    }
}
