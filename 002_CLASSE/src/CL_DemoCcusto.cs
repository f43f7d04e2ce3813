/*
 * Row object for a named, ordered line with a sign, plus d_ccusto, d_ccustonome and d_valor slots.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_DemoCcusto
    {
        public int d_id { get; set; }
        public string d_nome { get; set; }
        public string d_sinal { get; set; }
        public int d_ordem { get; set; }
        public int d_ccusto { get; set; }
        public string d_ccustonome { get; set; }
        public double d_valor { get; set; }

        /// <summary>
        /// Fills only id, name, order and sign. d_ccusto, d_ccustonome and d_valor keep their
        /// defaults (0, null, 0) until the caller sets them.
        /// </summary>
        public CL_DemoCcusto(NpgsqlDataReader dr)
        {
            d_id = dr["d_id"] is DBNull ? 0 : Convert.ToInt32(dr["d_id"]);
            d_nome = dr["d_nome"].ToString().Trim();
            d_ordem = dr["d_ordem"] is DBNull ? 0 : Convert.ToInt32(dr["d_ordem"]);
            d_sinal = dr["d_sinal"].ToString().Trim();
        }

        public CL_DemoCcusto()
        {
        }
    }
}
