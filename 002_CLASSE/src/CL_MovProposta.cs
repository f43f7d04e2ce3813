/*
 * Maps one Npgsql result row into an object with an id, a name, two doubles and two text fields.
 * The parameterless constructor leaves every property at its default for callers that fill it by
 * hand.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_MovProposta
    {
        public double mp_area { get; set; }

        public int mp_id { get; set; }

        public string mp_nome { get; set; }

        public string mp_numsinistro { get; set; }

        public double mp_perda { get; set; }

        public string mp_coord { get; set; }

        public CL_MovProposta()
        {

        }

        public CL_MovProposta(NpgsqlDataReader dr)
        {
            mp_id = dr["mp_id"] is DBNull ? 0 : Convert.ToInt32(dr["mp_id"]);
            mp_perda = dr["mp_perda"] is DBNull ? 0 : Convert.ToDouble(dr["mp_perda"]);
            mp_area = dr["mp_area"] is DBNull ? 0 : Convert.ToDouble(dr["mp_area"]);                        
            // Only the name is trimmed; mp_numsinistro and mp_coord keep any padding, and a NULL
            // in any of the three becomes an empty string.
            mp_nome = dr["mp_nome"].ToString().Trim();
            mp_numsinistro = dr["mp_numsinistro"].ToString();
            mp_coord = dr["mp_coord"].ToString();
        }
    }
}
