/*
 * Parameter row with id, code, name and type, loaded from a PostgreSQL reader.
 */
using Npgsql;
using System;
using System.ComponentModel.DataAnnotations;

namespace CLASSE.Plug4Market
{
    public class CL_PlugParametros
    {
        public int pp_id { get; set; }

        [MaxLength(80)]
        public string pp_codigo { get; set; }

        [MaxLength(80)]
        public string pp_nome { get; set; }

        [MaxLength(60)]
        public string pp_tipo { get; set; }
 
        public CL_PlugParametros() { }

        /// <summary>
        /// Reads the row the reader is on; pp_id falls back to 0 when null, and each text column is
        /// trimmed, with null text read as an empty string.
        /// </summary>
        public CL_PlugParametros(NpgsqlDataReader dr)
        {
            pp_id = dr["pp_id"] is DBNull ? 0 : Convert.ToInt32(dr["pp_id"]);
            pp_codigo = dr["pp_codigo"].ToString().Trim();
            pp_nome = dr["pp_nome"].ToString().Trim();
            pp_tipo = dr["pp_tipo"].ToString().Trim();

        }
    }
}
