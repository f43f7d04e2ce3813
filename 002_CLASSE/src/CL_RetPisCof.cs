/*
 * Holds one PIS, COFINS and IPI rule row, with an id, an NCM code, entry and exit CSTs, rates and
 * a date, built from a PostgreSQL reader. Text codes are trimmed and come back as empty strings
 * when null, rates default to 0 and the date to 01/01/0001.
 */
using System; using Npgsql;

namespace CLASSE
{
    public class CL_RetPisCof
    {
        public int r_id { get; set; }
        public int r_idest { get; set; }
        public string r_ncm { get; set; }
        public string r_cst { get; set; }
        public string r_cstentpiscof { get; set; }
        public string r_cstsaipiscof { get; set; }
        public double r_aliqpis { get; set; }
        public double r_aliqcof { get; set; }
        public string r_cstentipi { get; set; }
        public string r_cstsaiipi { get; set; }
        public double r_aliqipi { get; set; }
        public string r_codenqipi { get; set; }
        public string r_cest { get; set; }
        public DateTime r_data { get; set; }

        /// <summary>
        /// Reads only the current row of dr, so it must run after Read returned true. r_id and
        /// r_idest become 0 when null, but a column absent from the query makes the indexer throw.
        /// </summary>
        public CL_RetPisCof(NpgsqlDataReader dr)
        {
            r_id = dr["r_id"] is DBNull ? 0 : Convert.ToInt32(dr["r_id"]);
            r_idest = dr["r_idest"] is DBNull ? 0 : Convert.ToInt32(dr["r_idest"]);
            r_ncm = dr["r_ncm"].ToString().Trim();
            r_cst = dr["r_cst"].ToString().Trim();
            r_cstentpiscof = dr["r_cstentpiscof"].ToString().Trim();
            r_cstsaipiscof = dr["r_cstsaipiscof"].ToString().Trim();
            r_aliqpis = dr["r_aliqpis"] is DBNull ? 0 : Convert.ToDouble(dr["r_aliqpis"]);
            r_aliqcof = dr["r_aliqcof"] is DBNull ? 0 : Convert.ToDouble(dr["r_aliqcof"]);
            r_cstentipi = dr["r_cstentipi"].ToString().Trim();
            r_cstsaiipi = dr["r_cstsaiipi"].ToString().Trim();
            r_aliqipi = dr["r_aliqipi"] is DBNull ? 0 : Convert.ToDouble(dr["r_aliqipi"]);
            r_codenqipi = dr["r_codenqipi"].ToString().Trim();
            r_cest = dr["r_cest"].ToString().Trim();
            r_data = dr["r_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["r_data"]);
        }
    }
}
