/*
 * Maps the current Npgsql reader row into r_id, r_nome and r_tipo; the empty constructor leaves
 * them unset.
 */
using Npgsql;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_Raca
    {
        public int r_id { get; set; }
        public string r_nome { get; set; }
        public string r_tipo { get; set; }

        public CL_Raca() { }

        public CL_Raca(NpgsqlDataReader dr)
        {
            // A NULL id becomes 0; NULL text becomes an empty string before trimming.
            r_id = dr["r_id"] is DBNull ? 0 : Convert.ToInt32(dr["r_id"]);
            r_nome = dr["r_nome"].ToString().Trim();
            r_tipo = dr["r_tipo"].ToString().Trim();
        }
    }
}
