/*
 * Maps one row into an integer id and three trimmed strings. A NULL id becomes 0 and NULL text
 * becomes an empty string, and all four columns must be present in the row.
 */
using System;

namespace CLASSE
{
    public class CL_Categoria
    {
        public int c_id { get; set; }
        public string c_nome { get; set; }
        public string c_foto { get; set; }
        public string c_idplug { get; set; }

        public CL_Categoria()
        {
        }

        public CL_Categoria(Npgsql.NpgsqlDataReader dr)
        {
            c_id = dr["c_id"] is DBNull ? 0 : Convert.ToInt32(dr["c_id"]);
            c_nome = dr["c_nome"].ToString().Trim();
            c_foto = dr["c_foto"].ToString().Trim();
            c_idplug = dr["c_idplug"].ToString().Trim();
        }
    }
}
