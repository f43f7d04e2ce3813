/*
 * Fills a status entry from the reader's current row, mapping null numbers to 0 and null text to
 * empty strings, then builds a combined label.
 */
using System;
using Npgsql;
namespace CLASSE {
    public class CL_Status {
        public int s_id { get; set; }
        public string s_nome { get; set; }
        public string s_tipo { get; set; }
        public string s_situac { get; set; }
        public string s_codnome { get; set; }
        public int s_idtray { get; set; }
        public string s_cor { get; set; }
        public CL_Status() { }

        public CL_Status(NpgsqlDataReader dr) {
            s_id = dr["s_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["s_id"]);
            s_nome = dr["s_nome"].ToString().Trim();
            s_tipo = dr["s_tipo"].ToString().Trim();
            s_situac = dr["s_situac"].ToString().Trim();
            s_idtray = dr["s_idtray"] is System.DBNull ? 0 : Convert.ToInt32(dr["s_idtray"]);
            s_cor = dr["s_cor"].ToString().Trim();
            // Must run after s_id and s_nome are set; id 7 with name "Open" gives "7 - Open".
            s_codnome = s_id.ToString().Trim() + " - " + s_nome.Trim();
        }
    }
}
