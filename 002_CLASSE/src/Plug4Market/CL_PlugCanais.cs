/*
 * Channel row with id, code, name and type, loaded from a PostgreSQL reader.
 */
using Npgsql;
using System;
using System.ComponentModel.DataAnnotations;

namespace CLASSE.Plug4Market
{
    public class CL_PlugCanais
    {
        public int pc_id { get; set; }
        public int pc_codigo { get; set; }

        [MaxLength(30)]
        public string pc_canal { get; set; }

        [MaxLength(30)]
        public string pc_tipo { get; set; }

        public CL_PlugCanais() { }

        /// <summary>
        /// Reads the current row, so Read must already have succeeded; null integers become 0 and
        /// text is trimmed, with null text giving an empty string.
        /// </summary>
        public CL_PlugCanais(NpgsqlDataReader dr)
        {
            pc_id = dr["pc_id"] is DBNull ? 0 : Convert.ToInt32(dr["pc_id"]);
            pc_codigo = dr["pc_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["pc_codigo"]);
            pc_canal = dr["pc_canal"].ToString().Trim();
            pc_tipo = dr["pc_tipo"].ToString().Trim();
        }

    }
}
