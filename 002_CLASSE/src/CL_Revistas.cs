/*
 * Holds an id, name and value read from a PostgreSQL row, plus a combined id-and-name label.
 */
using System; using Npgsql;

namespace CLASSE
{
    public class CL_Revistas
    {
        public int r_id { get; set; }
        public string r_nome { get; set; }
        public string r_idnome { get; set; }
        public double r_valor { get; set; }

        public CL_Revistas() { }

        public CL_Revistas(NpgsqlDataReader dr)
        {
            r_id = dr["r_id"] is DBNull ? 0 : Convert.ToInt32(dr["r_id"]);
            r_nome = dr["r_nome"].ToString().Trim();
            // Built only after r_id and r_nome are set; id 7 with name "Anual" gives "7 - Anual".
            r_idnome = r_id.ToString().Trim() + " - " + r_nome.Trim();
            r_valor = dr["r_valor"] is DBNull ? 0 : Convert.ToDouble(dr["r_valor"]);
        }
    }
}
