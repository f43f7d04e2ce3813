/*
 * Holds one delivery notice row read from PostgreSQL. The reader constructor copies the current
 * row, so Read must already have returned true.
 */
using Hiro;
using Operacoes;
using Npgsql;

using System;

namespace CLASSE
{
    public class CL_AvisoDelivery
    {
        public int a_id { get; set; }
        public DateTime a_datacad { get; set; }
        public string a_nome { get; set; }
        public string a_fone { get; set; }
        public string a_envio  { get; set; }
        public DateTime a_dtenv { get; set; }

        public CL_AvisoDelivery() { }

        public CL_AvisoDelivery(NpgsqlDataReader dr)
        {
            a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]);
            // A null date becomes 01/01/0001. Whether that text is parsed day-first or
            // month-first, it is January 1 of year 1, which is DateTime.MinValue.
            a_datacad = dr["a_datacad"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_datacad"]);
            a_nome = dr["a_nome"].ToString().Trim();
            a_fone = dr["a_fone"].ToString().Trim();
            a_envio = dr["a_envio"].ToString().Trim();
            a_dtenv = dr["a_dtenv"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_dtenv"]);
        }

    }
}
