/*
 * Maps a return code, its message text and an error type from a PostgreSQL row, trimming text and
 * using 0 for a null id. The empty constructor lets callers fill it by hand.
 */
using System; using Npgsql;

namespace CLASSE
{
    public class CL_Retnfe
    {
        public int r_id { get; set; }
        public string r_codigo { get; set; }
        public string r_retorno { get; set; }
        public string r_tipoerro { get; set; }

        public CL_Retnfe() { }

        public CL_Retnfe(NpgsqlDataReader dr)
        {
            r_id = dr["r_id"] is DBNull ? 0 : Convert.ToInt32(dr["r_id"]);
            r_codigo = dr["r_codigo"].ToString().Trim();
            r_retorno = dr["r_retorno"].ToString().Trim();
            r_tipoerro = dr["r_tipoerro"].ToString().Trim();
        }
    }
}
