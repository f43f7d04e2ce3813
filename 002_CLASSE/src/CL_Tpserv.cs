/*
 * Maps one reader row onto a record: text columns are trimmed, with a NULL becoming an empty
 * string, and ts_vlrunit becomes 0 when NULL. The parameterless constructor builds an empty
 * instance.
 */
using Npgsql;

namespace CLASSE
{
    public class CL_Tpserv
    {
        public string ts_cod { get; set; }
        public string ts_nome { get; set; }
        public double ts_vlrunit { get; set; }
        public string ts_estcod { get; set; }
        public string ts_faturar { get; set; }

        public CL_Tpserv() { }
        public CL_Tpserv(NpgsqlDataReader dr)
        {
            ts_cod = dr["ts_cod"].ToString().Trim();
            ts_nome = dr["ts_nome"].ToString().Trim();
            ts_vlrunit = dr["ts_vlrunit"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["ts_vlrunit"]);
            ts_estcod = dr["ts_estcod"].ToString().Trim();
            ts_faturar = dr["ts_faturar"].ToString().Trim();
        }
    }
}
