/*
 * Holds a code and a name read from a PostgreSQL row, with NULL codes becoming 0 and names
 * trimmed.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Dptos
    {
        public int dp_cod { get; set; }
        public string dp_nome { get; set; }

        public CL_Dptos()
        {
        }
        public CL_Dptos(NpgsqlDataReader dr)
        {
            dp_cod = dr["dp_cod"] is DBNull ? 0 : Convert.ToInt32(dr["dp_cod"]);
            dp_nome = dr["dp_nome"].ToString().Trim();
        }
    }
}
