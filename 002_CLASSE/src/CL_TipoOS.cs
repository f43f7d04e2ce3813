/*
 * Maps one database row into an id, a trimmed name and three integer fields, reading NULL as 0 or
 * an empty string. The parameterless constructor, declared after the reader constructor, sets
 * nothing.
 */
namespace CLASSE
{
    using Npgsql;
    using System;
    using System.Data.Common;
    using System.Runtime.CompilerServices;

    public class CL_TipoOS
    {
        public CL_TipoOS(NpgsqlDataReader dr)
        {
            this.t_id = (dr["t_id"] is DBNull) ? 0 : Convert.ToInt32(dr["t_id"]);
            this.t_nome = dr["t_nome"].ToString().Trim();
            this.t_clideved = (dr["t_clideved"] is DBNull) ? 0 : Convert.ToInt32(dr["t_clideved"]);
            this.t_fatserv = (dr["t_fatserv"] is DBNull) ? 0 : Convert.ToInt32(dr["t_fatserv"]);
            this.t_mod = (dr["t_mod"] is DBNull) ? 0 : Convert.ToInt32(dr["t_mod"]);
        }

        public CL_TipoOS()
        {
        }

        public int t_clideved { get; set; }

        public int t_fatserv { get; set; }

        public int t_id { get; set; }

        public int t_mod { get; set; }

        public string t_nome { get; set; }
    }
}
