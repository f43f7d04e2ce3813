/*
 * Loads one row with id, code, line, name, sign, value, order and a date range. It also carries a
 * list of CL_Democta objects, which the constructor does not load.
 */
using     System;
using     System.Collections.Generic;
using     Npgsql;

namespace   CLASSE
{
    public class CL_Demonst
    {
        public int dm_id { get; set; }
        public int dm_cod { get; set; }
        public int dm_linha { get; set; }
        public string dm_nome { get; set; }
        public string dm_sinal { get; set; }
        public double dm_valor { get; set; }
        public int dm_ordem { get; set; }
        public DateTime dm_datai { get; set; }
        public DateTime dm_dataf { get; set; }
        /// <summary>
        /// Stays null after either constructor, so code reading it must assign a list first or
        /// check for null.
        /// </summary>
        public List<CL_Democta> democta { get; set; }

        public CL_Demonst()
        {
        }

        public CL_Demonst(NpgsqlDataReader dr)
        {
            dm_id = dr["dm_id"] is DBNull ? 0 : Convert.ToInt32(dr["dm_id"]);
            dm_cod = dr["dm_cod"] is DBNull ? 0 : Convert.ToInt32(dr["dm_cod"]);
            dm_linha = dr["dm_linha"] is DBNull ? 0 : Convert.ToInt32(dr["dm_linha"]);
            dm_nome = dr["dm_nome"].ToString().Trim();
            dm_sinal = dr["dm_sinal"].ToString().Trim();
            dm_valor = dr["dm_valor"] is DBNull ? 0 : Convert.ToDouble(dr["dm_valor"]);
            dm_ordem = dr["dm_ordem"] is DBNull ? 0 : Convert.ToInt32(dr["dm_ordem"]);
            // DBNull dates become DateTime.MinValue, parsed from "01/01/0001".
            dm_datai = dr["dm_datai"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["dm_datai"]);
            dm_dataf = dr["dm_dataf"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["dm_dataf"]);
        }
    }
}
