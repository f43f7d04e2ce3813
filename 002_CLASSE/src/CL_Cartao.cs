/*
 * Holds one row as properties. Two columns are read through Convert.ToInt64 so values beyond the
 * int range fit, and two date-like columns are kept as text. The reader constructor also sets
 * c_baixar to false and never reads c_clinome, c_usupgt or c_desc, so those hold null, null and 0
 * until other code assigns them.
 */
using System;

namespace CLASSE
{
    public class CL_Cartao
    {
        public int c_id { get; set; }
        /// <summary>
        /// Declared long, not int, because values over 2,147,483,647 would overflow
        /// Convert.ToInt32.
        /// </summary>
        public long c_nsu { get; set; }
        public long c_autoriza { get; set; }
        public int c_clicod { get; set; }
        public string c_clinome { get; set; }
        public string c_operadora { get; set; }
        public string c_bandeira { get; set; }
        public string c_transac { get; set; }
        public int c_nparcelas { get; set; }
        public int c_codigo { get; set; }
        public int c_parcela { get; set; }
        public int c_pedido { get; set; }
        public double c_valortotal { get; set; }
        public double c_valorparc { get; set; }
        public DateTime c_emis { get; set; }
        public string c_pgto { get; set; }
        public string c_vcto { get; set; }
        public string c_hist { get; set; }
        public string c_obs { get; set; }
        public string c_dalbetor { get; set; }
        /// <summary>
        /// Not a column; the reader constructor always starts it at false.
        /// </summary>
        public bool c_baixar { get; set; }
        public string c_usupgt { get; set; }
        public double c_desc { get; set; }
        public int c_lclvct { get; set; }

        public CL_Cartao()
        {
        }
        
        public CL_Cartao(Npgsql.NpgsqlDataReader dr)
        {
            c_id = dr["c_id"]  is DBNull ? 0 : Convert.ToInt32(dr["c_id"]);
            c_nsu = dr["c_nsu"]  is DBNull ? 0 : Convert.ToInt64(dr["c_nsu"]);
            c_autoriza = dr["c_autoriza"]  is DBNull ? 0 : Convert.ToInt64(dr["c_autoriza"]);
            c_clicod = dr["c_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["c_clicod"]);
            c_operadora = dr["c_operadora"].ToString().Trim();
            c_bandeira = dr["c_bandeira"].ToString().Trim();
            c_transac = dr["c_transac"].ToString().Trim();
            c_nparcelas = dr["c_nparcelas"] is DBNull ? 0 : Convert.ToInt32(dr["c_nparcelas"]);
            c_codigo = dr["c_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["c_codigo"]);
            c_parcela = dr["c_parcela"] is DBNull ? 0 : Convert.ToInt32(dr["c_parcela"]);
            c_pedido = dr["c_pedido"] is DBNull ? 0 : Convert.ToInt32(dr["c_pedido"]);
            c_valortotal = dr["c_valortotal"] is DBNull ? 0 : Convert.ToDouble(dr["c_valortotal"]);
            c_valorparc = dr["c_valorparc"] is DBNull ? 0 : Convert.ToDouble(dr["c_valorparc"]);
            c_emis = dr["c_emis"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_emis"]);
            // The text form of a date-time value includes a time. Replace drops a midnight
            // "00:00:00" and Trim removes the space left before it, so a midnight value keeps only
            // its date text while other times stay intact. NULL gives an empty string.
            c_pgto = dr["c_pgto"].ToString().Replace("00:00:00", "").Trim();
            c_vcto = dr["c_vcto"].ToString().Replace("00:00:00", "").Trim();
            c_hist = dr["c_hist"].ToString().Trim();
            c_obs = dr["c_obs"].ToString().Trim();
            c_dalbetor = dr["c_dalbetor"].ToString().Trim();
            c_baixar = false;
            c_lclvct = dr["c_lclvct"] is DBNull ? 0 : Convert.ToInt32(dr["c_lclvct"]);
        }
    }
}
