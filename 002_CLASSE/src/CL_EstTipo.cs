/*
 * Maps a two-column reader row to trimmed id and name strings; a null column becomes an empty
 * string.
 */
using System;
using Npgsql;
using static Npgsql.PostgresTypes.PostgresCompositeType;

namespace CLASSE
{
    public class CL_EstTipo
    {
        public string t_id { get; set; }
        public string t_nome { get; set; }

        public CL_EstTipo()
        {
        }
        public CL_EstTipo(NpgsqlDataReader dr)
        {
            t_id = dr["t_id"].ToString().Trim();
            t_nome = dr["t_nome"].ToString().Trim();
        }
    }
}
