/*
 * Maps a PostgreSQL row to an id and description, taken from the columns r_cod and r_nome, whose
 * names differ from the properties.
 */
using System; using Npgsql;

namespace CLASSE
{
    public class CL_Rota
    {
        public int r_id { get; set; }
        public string r_descri { get; set; }

        public CL_Rota() { }

        public CL_Rota(NpgsqlDataReader dr)
        {
            r_id = dr["r_cod"] is DBNull ? 0 : Convert.ToInt32(dr["r_cod"]);
            r_descri = dr["r_nome"].ToString().Trim();
        }
    }
}
