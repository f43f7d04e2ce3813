/*
 * Holds one row with a text code, name, start and end dates, value, sign and an integer d_grau,
 * read column by column from an Npgsql reader.
 */
using     System;
using     Npgsql;

namespace   CLASSE
{
    public  class   CL_Demoext
    {
        public      string        d_cod               { get; set; }
        public      string        d_nome              { get; set; }
        public      DateTime      d_datai             { get; set; }
        public      DateTime      d_dataf             { get; set; }
        public      double        d_valor             { get; set; }
        public      string        d_sinal             { get; set; }
        public      int           d_grau              { get; set; }
        public CL_Demoext()
        {
        }
        public CL_Demoext(NpgsqlDataReader dr)
        {
            d_cod               = dr["d_cod"].ToString().Trim();
            d_nome              = dr["d_nome"].ToString().Trim();
            // A DBNull date parses to DateTime.MinValue. Unlike the expiry in CL_Cupom, d_dataf is
            // kept exactly as stored, with no end-of-day time added.
            d_datai             = dr["d_datai"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["d_datai"]);
            d_dataf             = dr["d_dataf"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["d_dataf"]);
            d_valor             = dr["d_valor"] is DBNull ? 0 : Convert.ToDouble(dr["d_valor"]);
            d_sinal             = dr["d_sinal"].ToString().Trim();
            // A DBNull d_grau becomes 0, the same value a stored zero gives.
            d_grau              = dr["d_grau"] is DBNull ? 0 : Convert.ToInt32(dr["d_grau"]);
        }
    }
}
