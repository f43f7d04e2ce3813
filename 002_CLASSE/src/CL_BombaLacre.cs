/*
 * Pairs an integer, a trimmed string and a date read from one row: a NULL integer becomes 0, NULL
 * text becomes "", and a NULL date becomes January 1 of year 1.
 */
using System;

namespace CLASSE
{
    public class CL_BombaLacre
    {
        public string l_lacre { get; set; }
        public int l_bomba { get; set; }
        public DateTime l_data { get; set; }
               
        public CL_BombaLacre()
        {
        }

        public CL_BombaLacre(Npgsql.NpgsqlDataReader dr)
        {
            l_bomba = dr["l_bomba"] is DBNull ? 0 : Convert.ToInt32(dr["l_bomba"]);
            l_lacre = dr["l_lacre"].ToString().Trim();
            l_data = dr["l_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["l_data"]);
        }
    }
}
