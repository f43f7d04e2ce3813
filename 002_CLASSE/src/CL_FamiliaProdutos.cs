/*
 * Maps one row from an Npgsql reader into a plain object, or leaves an empty object from the
 * parameterless constructor. NULL numeric columns become 0 and NULL text becomes an empty trimmed
 * string, so a missing value cannot be told apart from a stored zero.
 */
using System;
using Npgsql;
namespace CLASSE
{
    public class CL_FamiliaProdutos
    {
        public int f_id { get; set; }
        public string f_nome { get; set; }
        public double f_lucro { get; set; }
        public double f_comis { get; set; }
        public double f_comispro { get; set; }
        public double f_per_st { get; set; }
        public double f_pcv1 { get; set; }
        public double f_pcv2 { get; set; }
        public double f_pcv3 { get; set; }
        public double f_pcv4 { get; set; }
        public double f_pcv5 { get; set; }
        public double f_pcv6 { get; set; }
        public string f_ativo { get; set; }
        public int f_ordem { get; set; }

        /// <summary>
        /// The reader must be on a row that selects every column named below. Lookups are by name,
        /// so column order in the query does not matter, but a column absent from the result makes
        /// the indexer throw.
        /// </summary>
        public CL_FamiliaProdutos(NpgsqlDataReader dr)
        {
            f_id = dr["f_id"] is DBNull ? 0 : Convert.ToInt32(dr["f_id"]);
            f_nome = dr["f_nome"].ToString().Trim();
            f_lucro = dr["f_lucro"] is DBNull ? 0 : Convert.ToDouble(dr["f_lucro"]);
            f_comis = dr["f_comis"] is DBNull ? 0 : Convert.ToDouble(dr["f_comis"]);
            f_comispro = dr["f_comispro"] is DBNull ? 0 : Convert.ToDouble(dr["f_comispro"]);
            f_per_st = dr["f_per_st"] is DBNull ? 0 : Convert.ToDouble(dr["f_per_st"]);
            // f_pcv1 to f_pcv6 are read independently, so a NULL in one sets only that slot to 0.
            f_pcv1 = dr["f_pcv1"] is DBNull ? 0 : Convert.ToDouble(dr["f_pcv1"]);
            f_pcv2 = dr["f_pcv2"] is DBNull ? 0 : Convert.ToDouble(dr["f_pcv2"]);
            f_pcv3 = dr["f_pcv3"] is DBNull ? 0 : Convert.ToDouble(dr["f_pcv3"]);
            f_pcv4 = dr["f_pcv4"] is DBNull ? 0 : Convert.ToDouble(dr["f_pcv4"]);
            f_pcv5 = dr["f_pcv5"] is DBNull ? 0 : Convert.ToDouble(dr["f_pcv5"]);
            f_pcv6 = dr["f_pcv6"] is DBNull ? 0 : Convert.ToDouble(dr["f_pcv6"]);
            f_ordem = dr["f_ordem"] is DBNull ? 0 : Convert.ToInt32(dr["f_ordem"]);
            f_ativo = dr["f_ativo"].ToString().Trim();
        }

        public CL_FamiliaProdutos()
        {
        }
    }
}
