/*
 * Maps one row into an integer code, five trimmed strings and a date, with the same NULL handling
 * as the other reader-built classes: 0 for the integer, an empty string for text, and January 1 of
 * year 1 for the date.
 */
using System;

namespace CLASSE
{
    public class CL_Bomba
    {
        public int bb_codigo { get; set; }
        public string bb_serie { get; set; }
        public string bb_fabric { get; set; }
        public string bb_modelo { get; set; }
        public string bb_medicao { get; set; }
        public string bb_lacre { get; set; }
        public DateTime bb_dtlacre { get; set; }

        public CL_Bomba()
        {
        }

        /// <summary>
        /// Every property is filled from the row, so the query must return all seven columns.
        /// </summary>
        public CL_Bomba(Npgsql.NpgsqlDataReader dr)
        {
            bb_codigo = dr["bb_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["bb_codigo"]);
            bb_serie = dr["bb_serie"].ToString().Trim();
            bb_fabric = dr["bb_fabric"].ToString().Trim();
            bb_modelo = dr["bb_modelo"].ToString().Trim();
            bb_medicao = dr["bb_medicao"].ToString().Trim();
            bb_lacre = dr["bb_lacre"].ToString().Trim();
            bb_dtlacre = dr["bb_dtlacre"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["bb_dtlacre"]);
        }
    }
}
