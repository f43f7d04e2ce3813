/*
 * Copies one PostgreSQL row into four properties, turning NULL integers into 0 and trimming text
 * columns, with NULL read as an empty string.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_DiagnosticoSIGA
    {
        public int d_id { get; set; }
        public int d_codigo { get; set; }
        public string d_diagnost { get; set; }// SELECT
        public string d_nome { get; set; }// SELECT
        /// <summary>
        /// The reader must be on a current row that has all four columns.
        /// </summary>
        public CL_DiagnosticoSIGA(NpgsqlDataReader dr)/// SELECT
        {
            d_id = dr["d_id"] is DBNull ? 0 : Convert.ToInt32(dr["d_id"]);
            d_codigo = dr["d_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["d_codigo"]);
            d_diagnost = dr["d_diagnost"].ToString().Trim();
            d_nome = dr["d_nome"].ToString().Trim();
        }
        public CL_DiagnosticoSIGA() { }
    }
}
