/*
 * Maps one row of a PostgreSQL query into a record that also carries a CL_Veiculos and a
 * CL_Convenio built from the same row, so the query must supply their columns as well as this
 * class's own. Null numbers become 0, null dates become DateTime.MinValue, and text is trimmed,
 * with NULL read as an empty string. The parameterless constructor leaves every property at its
 * default, which leaves veiculo and convenio null.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_DespViagem
    {
        public int d_lcto { get; set; }
        public int d_viagem { get; set; }
        public int d_vend { get; set; }
        public string d_nomeven { get; set; }
        public string d_chassi { get; set; }
        public DateTime d_data { get; set; }
        public string d_localid { get; set; }
        public string d_finalida { get; set; }
        public double d_adiant { get; set; }
        public double d_totdesp { get; set; }
        public double d_saldo { get; set; }
        public string d_conf { get; set; }
        public DateTime d_finaliz { get; set; }
        public string d_obs { get; set; }
        public int d_kmi { get; set; }
        public int d_kmf { get; set; }
        public double d_rembolso { get; set; }
        /// <summary>
        /// Filled only by the reader constructor; after the empty constructor it stays null until a
        /// caller assigns it.
        /// </summary>
        public CL_Veiculos veiculo { get; set; }
        public double d_frete { get; set; }
        /// <summary>
        /// Source of d_nomeven when the object comes from a reader, so it must be built before that
        /// property is set.
        /// </summary>
        public CL_Convenio convenio { get; set; }
        public string d_tipo { get; set; }
        public string d_urlkmi { get; set; }
        public string d_latkmi { get; set; }
        public string d_longkmi { get; set; }
        public string d_urlkmf { get; set; }
        public string d_longkmf { get; set; }
        public string d_latkmf { get; set; }
        public string d_ctaadtodeb { get; set; }
        public string d_ctaadtocre { get; set; }
        public int d_lclvct { get; set; }
        public int d_ccusto { get; set; }
        public string d_lctcontab { get; set; }
        public int d_qtdoxigparede { get; set; }
        public int d_qtdoxigtorpedo { get; set; }
        public int d_enfermeira { get; set; }
        public int d_medico { get; set; }
        public int d_condutor { get; set; }

        /// <summary>
        /// Expects the reader positioned on a row; every column named here and in the two nested
        /// constructors must be present in the result set or the indexer throws.
        /// </summary>
        public CL_DespViagem(NpgsqlDataReader dr)/// SELECT
        {
            // The nested objects read from the same current row, so this class's columns and
            // theirs must come back together in one joined result set.
            veiculo = new CL_Veiculos(dr);
            convenio = new CL_Convenio(dr);
            d_lcto = dr["d_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["d_lcto"]);
            d_adiant = dr["d_adiant"] is DBNull ? 0 : Convert.ToDouble(dr["d_adiant"]);
            d_chassi = dr["d_chassi"].ToString().Trim();
            d_tipo = dr["d_tipo"].ToString().Trim();
            d_conf = dr["d_conf"].ToString().Trim();
            // The literal parses to DateTime.MinValue in any day-first or month-first culture,
            // marking a missing date.
            d_data = dr["d_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["d_data"]);
            d_finalida = dr["d_finalida"].ToString().Trim();
            d_finaliz = dr["d_finaliz"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["d_finaliz"]);
            d_kmf = dr["d_kmf"] is DBNull ? 0 : Convert.ToInt32(dr["d_kmf"]);
            d_kmi = dr["d_kmi"] is DBNull ? 0 : Convert.ToInt32(dr["d_kmi"]);
            d_localid = dr["d_localid"].ToString().Trim();
            // Not read from a column of its own: the name is copied from the convenio built above,
            // so moving this line before that construction would throw a NullReferenceException.
            d_nomeven = convenio.con_nome;
            d_obs = dr["d_obs"].ToString().Trim();
            d_rembolso = dr["d_rembolso"] is DBNull ? 0 : Convert.ToDouble(dr["d_rembolso"]);
            d_saldo = dr["d_saldo"] is DBNull ? 0 : Convert.ToDouble(dr["d_saldo"]);
            d_totdesp = dr["d_totdesp"] is DBNull ? 0 : Convert.ToDouble(dr["d_totdesp"]);
            d_vend = dr["d_vend"] is DBNull ? 0 : Convert.ToInt32(dr["d_vend"]);
            d_viagem = dr["d_viagem"] is DBNull ? 0 : Convert.ToInt32(dr["d_viagem"]);
            d_frete = dr["d_frete"] is DBNull ? 0 : Convert.ToDouble(dr["d_frete"]);
            // The location fields are kept as trimmed text exactly as stored, with no numeric
            // parsing.
            d_urlkmi = dr["d_urlkmi"].ToString().Trim();
            d_latkmi = dr["d_latkmi"].ToString().Trim();
            d_longkmi = dr["d_longkmi"].ToString().Trim();
            d_urlkmf = dr["d_urlkmf"].ToString().Trim();
            d_longkmf = dr["d_longkmf"].ToString().Trim();
            d_latkmf = dr["d_latkmf"].ToString().Trim();
            d_ctaadtodeb = dr["d_ctaadtodeb"].ToString().Trim();
            d_ctaadtocre = dr["d_ctaadtocre"].ToString().Trim();
            d_lclvct = dr["d_lclvct"] is DBNull ? 0 : Convert.ToInt32(dr["d_lclvct"]);
            d_ccusto = dr["d_ccusto"] is DBNull ? 0 : Convert.ToInt32(dr["d_ccusto"]);
            d_lctcontab = dr["d_lctcontab"].ToString().Trim();
            d_qtdoxigparede = dr["d_qtdoxigparede"] is DBNull ? 0 : Convert.ToInt32(dr["d_qtdoxigparede"]);
            d_qtdoxigtorpedo = dr["d_qtdoxigtorpedo"] is DBNull ? 0 : Convert.ToInt32(dr["d_qtdoxigtorpedo"]);
            d_enfermeira = dr["d_enfermeira"] is DBNull ? 0 : Convert.ToInt32(dr["d_enfermeira"]);
            d_medico = dr["d_medico"] is DBNull ? 0 : Convert.ToInt32(dr["d_medico"]);
            d_condutor = dr["d_condutor"] is DBNull ? 0 : Convert.ToInt32(dr["d_condutor"]);
        }
        /// <summary>
        /// Leaves numbers at zero, strings and nested objects null, and dates at DateTime.MinValue,
        /// for code that fills the record itself.
        /// </summary>
        public CL_DespViagem()
        {
        }
    }
}
