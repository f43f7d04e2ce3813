/*
 * Carries one ICMS tax rule row with an id, a state, rates, base reductions, tax codes and a
 * validity range. It can only be built from a PostgreSQL data reader, since no parameterless
 * constructor exists. Null numeric and date columns become 0 or 01/01/0001, while text columns
 * become trimmed strings.
 */
using System; using Npgsql;

namespace CLASSE
{
    public class CL_RetIcms
    {
        public int i_id { get; set; }
        public int i_idest { get; set; }
        public string i_uf { get; set; }
        public double i_picmspdv { get; set; }
        public string i_simbpdv { get; set; }
        public string i_cst { get; set; }
        public string i_csosn { get; set; }
        public double i_aliqicms { get; set; }
        public double i_reducaobcicms { get; set; }
        public double i_reducaobcicmsst { get; set; }
        public double i_aliqicmsst { get; set; }
        public double i_iva { get; set; }
        public double i_fcp { get; set; }
        public string i_codbenef { get; set; }
        public double i_pdifer { get; set; }
        public string i_antecipado { get; set; }
        public string i_cfopvenda { get; set; }
        public string i_desonerado { get; set; }
        public double i_icmsdeson { get; set; }
        public double i_excecao { get; set; }
        public DateTime i_datavigini { get; set; }
        public DateTime i_datavigfim { get; set; }
        public DateTime i_data { get; set; }

        /// <summary>
        /// Requires a reader positioned on a row that contains every listed column. A missing
        /// column makes the indexer throw, and a non-null value that cannot convert to int, double
        /// or DateTime raises a conversion exception.
        /// </summary>
        public CL_RetIcms(NpgsqlDataReader dr)
        {
            i_id = dr["i_id"] is DBNull ? 0 : Convert.ToInt32(dr["i_id"]);
            i_idest = dr["i_idest"] is DBNull ? 0 : Convert.ToInt32(dr["i_idest"]);
            // Text columns skip the DBNull test because DBNull.ToString returns an empty string,
            // so a null state code yields "" and never null. Trim also strips padding from
            // fixed-width char columns.
            i_uf = dr["i_uf"].ToString().Trim();
            i_picmspdv = dr["i_picmspdv"] is DBNull ? 0 : Convert.ToDouble(dr["i_picmspdv"]);
            i_simbpdv = dr["i_simbpdv"].ToString().Trim();
            i_cst = dr["i_cst"].ToString().Trim();
            i_csosn = dr["i_csosn"].ToString().Trim();
            i_aliqicms = dr["i_aliqicms"] is DBNull ? 0 : Convert.ToDouble(dr["i_aliqicms"]);
            i_reducaobcicms = dr["i_reducaobcicms"] is DBNull ? 0 : Convert.ToDouble(dr["i_reducaobcicms"]);
            i_reducaobcicmsst = dr["i_reducaobcicmsst"] is DBNull ? 0 : Convert.ToDouble(dr["i_reducaobcicmsst"]);
            i_aliqicmsst = dr["i_aliqicmsst"] is DBNull ? 0 : Convert.ToDouble(dr["i_aliqicmsst"]);
            i_iva = dr["i_iva"] is DBNull ? 0 : Convert.ToDouble(dr["i_iva"]);
            i_fcp = dr["i_fcp"] is DBNull ? 0 : Convert.ToDouble(dr["i_fcp"]);
            i_codbenef = dr["i_codbenef"].ToString().Trim();
            i_pdifer = dr["i_pdifer"] is DBNull ? 0 : Convert.ToDouble(dr["i_pdifer"]);
            i_antecipado = dr["i_antecipado"].ToString().Trim();
            i_cfopvenda = dr["i_cfopvenda"].ToString().Trim();
            i_desonerado = dr["i_desonerado"].ToString().Trim();
            i_icmsdeson = dr["i_icmsdeson"] is DBNull ? 0 : Convert.ToDouble(dr["i_icmsdeson"]);
            i_excecao = dr["i_excecao"] is DBNull ? 0 : Convert.ToDouble(dr["i_excecao"]);
            // The validity start and end fall back to 01/01/0001 when null, so a missing bound
            // appears as DateTime.MinValue instead of null.
            i_datavigini = dr["i_datavigini"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["i_datavigini"]);
            i_datavigfim = dr["i_datavigfim"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["i_datavigfim"]);
            i_data = dr["i_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["i_data"]);
        }
    }
}
