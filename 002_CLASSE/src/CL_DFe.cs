/*
 * Holds one row read from PostgreSQL, copied column by column from an open NpgsqlDataReader whose
 * result set must contain every column named in the constructor. Null numeric columns become 0,
 * null date columns become DateTime.MinValue, and text columns are trimmed, with database NULL
 * ending up as an empty string. The parameterless constructor leaves every property at its type
 * default for callers that fill it by hand.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_DFe
    {
        public int d_id { get; set; }
        public string d_veraplic { get; set; }
        public int d_cstat { get; set; }
        public string d_xmotivo { get; set; }
        public DateTime d_dhresp { get; set; }
        public long d_nsuenv { get; set; }
        public long d_ultnsu { get; set; }
        public long d_maxnsu { get; set; }
        public string d_schema { get; set; }
        public long d_nsu { get; set; }
        public int d_orgao { get; set; }
        public string d_cgc { get; set; }
        public string d_chave { get; set; }
        public string d_xnome { get; set; }
        public string d_ie { get; set; }
        public int d_tpnf { get; set; }
        public double d_vnf { get; set; }
        public int d_sitnfe { get; set; }
        public DateTime d_dhevento { get; set; }
        public string d_tpevento { get; set; }
        public int d_seqeven { get; set; }
        public string d_xevento { get; set; }
        public DateTime d_dhrecbto { get; set; }
        public string d_protocol { get; set; }
        public string d_importa { get; set; }

        public CL_DFe() { }
        /// <summary>
        /// Reads the reader's current row, so the caller must already have advanced it with Read();
        /// a result set that lacks any listed column makes the indexer throw.
        /// </summary>
        public CL_DFe(NpgsqlDataReader dr)
        {
            d_id = dr["d_id"] is DBNull ? 0 : Convert.ToInt32(dr["d_id"]);
            d_veraplic = dr["d_veraplic"].ToString().Trim();
            d_cstat = dr["d_cstat"] is DBNull ? 0 : Convert.ToInt32(dr["d_cstat"]);
            d_xmotivo = dr["d_xmotivo"].ToString().Trim();
            // The literal parses to 1 January of year 1 whether the culture reads it day-first or
            // month-first, so a NULL date equals DateTime.MinValue, which callers can test for.
            d_dhresp = dr["d_dhresp"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["d_dhresp"]);
            d_nsuenv = dr["d_nsuenv"] is DBNull ? 0 : Convert.ToInt64(dr["d_nsuenv"]);
            d_ultnsu = dr["d_ultnsu"] is DBNull ? 0 : Convert.ToInt64(dr["d_ultnsu"]);
            d_maxnsu = dr["d_maxnsu"] is DBNull ? 0 : Convert.ToInt64(dr["d_maxnsu"]);
            d_schema = dr["d_schema"].ToString().Trim();
            d_nsu = dr["d_nsu"] is DBNull ? 0 : Convert.ToInt64(dr["d_nsu"]);
            d_orgao = dr["d_orgao"] is DBNull ? 0 : Convert.ToInt32(dr["d_orgao"]);
            d_cgc = dr["d_cgc"].ToString().Trim();
            // Only 14-character values get the mask; shorter or longer values stay as trimmed
            // text. The value must be all digits or ToUInt64 throws, and parsing to a number first
            // lets the zero placeholders restore leading zeros, e.g. 01234567000189 becomes
            // 01.234.567/0001-89.
            if (d_cgc.Length == 14)
                d_cgc = Convert.ToUInt64(d_cgc).ToString(@"00\.000\.000\/0000\-00");
            d_chave = dr["d_chave"].ToString().Trim();
            d_xnome = dr["d_xnome"].ToString().Trim();
            d_ie = dr["d_ie"].ToString().Trim();
            d_tpnf = dr["d_tpnf"] is DBNull ? 0 : Convert.ToInt32(dr["d_tpnf"]);
            // The numeric column is widened or converted to double, so amounts are held in binary
            // floating point, not decimal.
            d_vnf = dr["d_vnf"] is DBNull ? 0 : Convert.ToDouble(dr["d_vnf"]);
            d_sitnfe = dr["d_sitnfe"] is DBNull ? 0 : Convert.ToInt32(dr["d_sitnfe"]);
            d_dhevento = dr["d_dhevento"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["d_dhevento"]);
            d_tpevento = dr["d_tpevento"].ToString().Trim();
            d_seqeven = dr["d_seqeven"] is DBNull ? 0 : Convert.ToInt32(dr["d_seqeven"]);
            d_xevento = dr["d_xevento"].ToString().Trim();
            d_dhrecbto = dr["d_dhrecbto"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["d_dhrecbto"]);
            d_protocol = dr["d_protocol"].ToString().Trim();
            d_importa = dr["d_importa"].ToString().Trim();
        }
    }
}
