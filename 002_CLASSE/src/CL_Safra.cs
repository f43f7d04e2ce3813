/*
 * Maps a PostgreSQL row to an id and a trimmed description, with 0 for a null id and an empty
 * string for a null description.
 */
using Npgsql;

namespace CLASSE
{
    public class CL_Safra
    {
        public string s_descricao { get; set; }
        public int s_id { get; set; }

        public CL_Safra() { }

        public CL_Safra(NpgsqlDataReader dr)
        {
            s_id = dr["s_id"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["s_id"]);
            s_descricao = dr["s_descricao"].ToString().Trim();
        }
    }
}
