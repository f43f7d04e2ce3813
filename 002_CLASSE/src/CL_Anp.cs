/*
 * Maps one row from an NpgsqlDataReader into a CL_Anp, trimming text and turning NULL numbers into
 * 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Npgsql;
using Classcolaborador;

namespace CLASSE
{
    public class CL_Anp
    {
        public int a_id { get; set; }
        public string a_produto { get; set; }
        public string a_codigo { get; set; }
        public string a_unidade { get; set; }
        public double a_pbio { get; set; }
        public double a_adrem { get; set; }
              
        public CL_Anp() { }

        public CL_Anp(NpgsqlDataReader dr)
        {
            a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]);
            a_produto = dr["a_produto"].ToString().Trim();
            a_codigo = dr["a_codigo"].ToString().Trim();
            a_unidade = dr["a_unidade"].ToString().Trim();
            // The reader columns here are a_bio and a_remicms, not the property names. A query
            // must select those names, or the indexer throws IndexOutOfRangeException.
            a_pbio = dr["a_bio"] is DBNull ? 0:Convert.ToDouble(dr["a_bio"]);
            a_adrem = dr["a_remicms"] is DBNull ? 0 : Convert.ToDouble(dr["a_remicms"]);
        }

         
    }
}
