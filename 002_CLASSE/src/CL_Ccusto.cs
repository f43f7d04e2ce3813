/*
 * Maps one row into an id and four trimmed strings; c_valor is not read, so a reader-built
 * instance has it at 0 until it is assigned.
 */
using System;

namespace CLASSE
{
    public class CL_Ccusto
    {
        public int c_id { get; set; }
        public string c_descri { get; set; }
        public string c_tipo { get; set; }
        public string c_tipodesc { get; set; }
        public string c_modelo { get; set; }
        public double c_valor { get; set; }

        /// <summary>
        /// The order of the reads here does not matter, since each column is fetched by name.
        /// </summary>
        public CL_Ccusto(Npgsql.NpgsqlDataReader dr)
        {
            c_descri = dr["c_descri"].ToString().Trim();
            c_modelo = dr["c_modelo"].ToString().Trim();
            c_tipo = dr["c_tipo"].ToString().Trim();
            c_tipodesc = dr["c_tipodesc"].ToString().Trim();
            c_id = dr["c_id"] is DBNull ? 0 : Convert.ToInt32(dr["c_id"]);
        }

        public CL_Ccusto()
        {
        }
    }
}
