/*
 * Maps one row into integer identifiers, a series string, two key strings, a description and a
 * date. NULL values become 0, an empty string, or January 1 of year 1.
 */
using System;

namespace CLASSE
{
    public class CL_CartaCorrecao
    {
        public int c_id { get; set; }
        public int c_nfe { get; set; }
        public string c_serie { get; set; }
        public int c_numero { get; set; }
        public DateTime c_data { get; set; }
        public string c_chavenfe { get; set; }
        public string c_chavecta { get; set; }
        public string c_desc { get; set; }
        /// <summary>
        /// Not read by the reader constructor, so it stays null unless assigned.
        /// </summary>
        public string c_nome { get; set; }

        public CL_CartaCorrecao()
        {
        }

        /// <summary>
        /// The query must return all eight columns read here; c_nome is not among them.
        /// </summary>
        public CL_CartaCorrecao(Npgsql.NpgsqlDataReader dr)
        {
            c_id = dr["c_id"] is DBNull ? 0 : Convert.ToInt32(dr["c_id"]);
            c_nfe = dr["c_nfe"] is DBNull ? 0 : Convert.ToInt32(dr["c_nfe"]);
            c_serie = dr["c_serie"].ToString().Trim();
            c_numero = dr["c_numero"] is DBNull ? 0 : Convert.ToInt32(dr["c_numero"]);
            c_data = dr["c_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_data"]);
            c_chavenfe = dr["c_chavenfe"].ToString().Trim();
            c_chavecta = dr["c_chavecta"].ToString().Trim();
            c_desc = dr["c_desc"].ToString().Trim();
        }
    }
}
