/*
 * Category row with id, category identifier, name and full name, loaded from a PostgreSQL reader.
 */
using Npgsql;
using System;
using System.ComponentModel.DataAnnotations;

namespace CLASSE.Plug4Market
{
    public class CL_PlugCategoria
    {
        public int c_id { get; set; }

        [MaxLength(50)]
        public string c_idcategoria { get; set; }

        [MaxLength(50)]
        public string c_nome { get; set; }

        public string c_nomecompl { get; set; }

        public CL_PlugCategoria() { }

        /// <summary>
        /// Uses the reader's current row; a null c_id becomes 0, while text columns are trimmed,
        /// with null ones turning into empty strings.
        /// </summary>
        public CL_PlugCategoria(NpgsqlDataReader dr)
        {
            c_id = dr["c_id"] is DBNull ? 0 : Convert.ToInt32(dr["c_id"]);
            c_idcategoria = dr["c_idcategoria"].ToString().Trim();
            c_nome = dr["c_nome"].ToString().Trim();
            c_nomecompl = dr["c_nomecompl"].ToString().Trim();

        }
    }
}
