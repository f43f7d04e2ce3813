/*
 * Holds one row of a PostgreSQL query as a flat set of public properties and converts that row
 * from an NpgsqlDataReader. The reader constructor copies each named column into its property,
 * turning database nulls into 0 for numbers and into an empty string for text, and trimming every
 * text value. The parameterless constructor builds an empty instance whose properties the caller
 * sets by hand. The class keeps no connection and runs no query, so the caller owns the reader and
 * its lifetime.
 */
using Npgsql;
using System;
using System.Windows.Forms;

namespace CLASSE {
    /// <summary>
    /// Every property is a plain auto-property with no checks, so any value can be assigned after
    /// construction, and nothing keeps numeric and text fields consistent with each other.
    /// </summary>
    public class CL_Composic {
        public int com_cod { get; set; }

        public string com_nome { get; set; }

        public int com_codf { get; set; }

        public string com_famil { get; set; }

        public string com_tipo { get; set; }

        /// <summary>
        /// The reader constructor does not load com_inicio, com_entrad, com_saidas, com_vendas,
        /// com_compra or com_custo, so after reading a row they stay 0 unless set elsewhere; only
        /// com_atual in this group comes from the row.
        /// </summary>
        public double com_inicio { get; set; }


        public double com_entrad { get; set; }

        public double com_saidas { get; set; }

        public double com_atual { get; set; }

        public double com_vendas { get; set; }

        public double com_compra { get; set; }

        public double com_custo { get; set; }
        
        /// <summary>
        /// com_outent and com_outsai are also not read from the row and default to 0.
        /// </summary>
        public double com_outent { get; set; }
        
        public double com_outsai { get; set; }
        
        public string com_linha { get; set; }
        
        public string com_modelo { get; set; }
        
        public string com_vda { get; set; }
        
        public string com_cpa { get; set; }

        public string com_devvda { get; set; }

        public string com_devcpa { get; set; }

        public int com_hisvda { get; set; }

        public int com_hiscpa { get; set; }

        public int com_hdvvda { get; set; }

        public int com_hdvcpa { get; set; }

        public string com_jurpg { get; set; }

        public string com_jurrc { get; set; }

        public string com_despg { get; set; }

        public string com_desrc { get; set; }

        public int com_hjurpg { get; set; }

        public int com_hjurrc { get; set; }

        public int com_hdespg { get; set; }

        public int com_hdesrc { get; set; }

        /// <summary>
        /// com_evlpis, com_evlcof, com_svlpis and com_svlcof are not filled by the reader
        /// constructor and stay 0 after it.
        /// </summary>
        public double com_evlpis { get; set; }

        public double com_evlcof { get; set; }

        public double com_svlpis { get; set; }

        public double com_svlcof { get; set; }

        public string com_genuin { get; set; }

        public double com_limvl1 { get; set; }

        public double com_bsvl11 { get; set; }

        public double com_bsvl12 { get; set; }

        public double com_bsvl13 { get; set; }

        public double com_bsvl14 { get; set; }

        public double com_limvl2 { get; set; }

        public double com_bsvl21 { get; set; }

        public double com_bsvl22 { get; set; }
        
        public double com_bsvl23 { get; set; }

        public double com_bsvl24 { get; set; }

        public string com_limdes { get; set; }

        public double com_perdes { get; set; }

        public string com_mgmin { get; set; }

        public string com_situac { get; set; }

        public string com_eoutct { get; set; }

        public string com_soutct { get; set; }

        public string com_ccvda { get; set; }

        public string com_inven { get; set; }

        public string com_integra { get; set; }

        public int com_shoutc { get; set; }

        public string c_dicmvda { get; set; }

        public string c_cicmvda { get; set; }

        public string c_dpisvda { get; set; }

        public string c_cpisvda { get; set; }

        public string c_dpiscpa { get; set; }

        public string c_dcofvda { get; set; }

        public string c_ccofvda { get; set; }

        public string c_dcofcpa { get; set; }

        public int c_hicmvda { get; set; }

        public int c_hicmcpa { get; set; }

        public int c_hpisvda { get; set; }

        public int c_hpiscpa { get; set; }

        public int c_hcofvda { get; set; }

        public int c_hcofcpa { get; set; }

        public string c_dissqn { get; set; }

        public int c_hissqn { get; set; }

        public string c_dipicpa { get; set; }

        public int c_hipicpa { get; set; }


        public string c_dipivda { get; set; }

        public int c_hipivda { get; set; }

        /// <summary>
        /// c_dicmcpa and c_cicmcpa are not read by the reader constructor, so they stay null,
        /// unlike the text properties it does load, which are never null.
        /// </summary>
        public string c_dicmcpa { get; set; }

        public string c_cicmcpa { get; set; }

        public string c_cpiscpa { get; set; }

        public string c_ccofcpa { get; set; }

        public string c_cissqn { get; set; }

        public string c_cipicpa { get; set; }

        public string c_cipivda { get; set; }

        public string com_etrans { get; set; }

        public string com_strans { get; set; }

        public string com_frtcpa { get; set; }

        public long com_idtray { get; set; }

        /// <summary>
        /// com_id is the first column the reader constructor reads; a null id becomes 0, which
        /// cannot be told apart from a stored 0.
        /// </summary>
        public int com_id { get; set; }

        /// <summary>
        /// com_idpai and com_marcar are not read from the row, so they keep 0 and false.
        /// </summary>
        public long com_idpai { get; set; }

        public string com_mensagem { get; set; }

        public string com_vend { get; set; }

        public bool com_marcar { get; set; }


        /// <summary>
        /// Reads the row the reader is currently on and does not advance it, so the caller must
        /// have called Read and got true first. Every column named below must be in the query's
        /// result set, because the name indexer throws when a column is missing.
        /// </summary>
        public CL_Composic(NpgsqlDataReader dr) {
            // Integer columns use this pattern: DBNull gives 0, anything else goes through
            // Convert.ToInt32, which throws OverflowException for values outside the int range.
            com_id = dr["com_id"] is DBNull ? 0 : Convert.ToInt32(dr["com_id"]);

            com_cod = dr["com_cod"] is DBNull ? 0 : Convert.ToInt32(dr["com_cod"]);

            com_codf = dr["com_codf"] is DBNull ? 0 : Convert.ToInt32(dr["com_codf"]);

            // Text columns use this pattern: DBNull.ToString returns an empty string, so a null
            // column becomes "" rather than null. Trim then strips padding, so a fixed-width char
            // value "AB   " is stored as "AB".
            com_famil = dr["com_famil"].ToString().Trim();

            com_nome = dr["com_nome"].ToString().Trim();

            com_situac = dr["com_situac"].ToString().Trim();

            com_linha = dr["com_linha"].ToString().Trim();

            com_modelo = dr["com_modelo"].ToString().Trim();

            com_tipo = dr["com_tipo"].ToString().Trim();

            com_vda = dr["com_vda"].ToString().Trim();

            com_cpa = dr["com_cpa"].ToString().Trim();

            com_devvda = dr["com_devvda"].ToString().Trim();

            com_devcpa = dr["com_devcpa"].ToString().Trim();

            // Convert.ToInt32 rounds fractional numbers to the nearest even integer, so a numeric
            // column holding 7.5 gives 8 and 6.5 gives 6.
            com_hisvda = dr["com_hisvda"] is DBNull ? 0 : Convert.ToInt32(dr["com_hisvda"]);

            com_hiscpa = dr["com_hiscpa"] is DBNull ? 0 : Convert.ToInt32(dr["com_hiscpa"]);

            com_hdvvda = dr["com_hdvvda"] is DBNull ? 0 : Convert.ToInt32(dr["com_hdvvda"]);

            com_hdvcpa = dr["com_hdvcpa"] is DBNull ? 0 : Convert.ToInt32(dr["com_hdvcpa"]);

            com_jurpg = dr["com_jurpg"].ToString().Trim();

            com_jurrc = dr["com_jurrc"].ToString().Trim();

            com_despg = dr["com_despg"].ToString().Trim();

            com_desrc = dr["com_desrc"].ToString().Trim();

            com_hjurpg = dr["com_hjurpg"] is DBNull ? 0 : Convert.ToInt32(dr["com_hjurpg"]);

            com_hjurrc = dr["com_hjurrc"] is DBNull ? 0 : Convert.ToInt32(dr["com_hjurrc"]);

            com_hdespg = dr["com_hdespg"] is DBNull ? 0 : Convert.ToInt32(dr["com_hdespg"]);

            com_hdesrc = dr["com_hdesrc"] is DBNull ? 0 : Convert.ToInt32(dr["com_hdesrc"]);

            com_genuin = dr["com_genuin"].ToString().Trim();

            com_limvl1 = dr["com_limvl1"] is DBNull ? 0 : Convert.ToDouble(dr["com_limvl1"]);

            com_bsvl11 = dr["com_bsvl11"] is DBNull ? 0 : Convert.ToDouble(dr["com_bsvl11"]);

            com_bsvl12 = dr["com_bsvl12"] is DBNull ? 0 : Convert.ToDouble(dr["com_bsvl12"]);

            com_bsvl13 = dr["com_bsvl13"] is DBNull ? 0 : Convert.ToDouble(dr["com_bsvl13"]);

            com_bsvl14 = dr["com_bsvl14"] is DBNull ? 0 : Convert.ToDouble(dr["com_bsvl14"]);

            com_limvl2 = dr["com_limvl2"] is DBNull ? 0 : Convert.ToDouble(dr["com_limvl2"]);

            com_bsvl21 = dr["com_bsvl21"] is DBNull ? 0 : Convert.ToDouble(dr["com_bsvl21"]);

            com_bsvl22 = dr["com_bsvl22"] is DBNull ? 0 : Convert.ToDouble(dr["com_bsvl22"]);

            com_bsvl23 = dr["com_bsvl23"] is DBNull ? 0 : Convert.ToDouble(dr["com_bsvl23"]);

            com_bsvl24 = dr["com_bsvl24"] is DBNull ? 0 : Convert.ToDouble(dr["com_bsvl24"]);

            // com_limdes is read as trimmed text, while com_perdes next to it is numeric and
            // defaults to 0 on null.
            com_limdes = dr["com_limdes"].ToString().Trim();

            com_perdes = dr["com_perdes"] is DBNull ? 0 : Convert.ToDouble(dr["com_perdes"]);

            // com_shoutc is read here as an integer, out of its declaration order; the read order
            // has no effect on the result because each property is assigned independently.
            com_shoutc = dr["com_shoutc"] is DBNull ? 0 : Convert.ToInt32(dr["com_shoutc"]);

            com_mgmin = dr["com_mgmin"].ToString().Trim();

            com_situac = dr["com_situac"].ToString().Trim();

            com_eoutct = dr["com_eoutct"].ToString().Trim();

            com_soutct = dr["com_soutct"].ToString().Trim();

            com_ccvda = dr["com_ccvda"].ToString().Trim();

            com_inven = dr["com_inven"].ToString().Trim();

            com_integra = dr["com_integra"].ToString().Trim();

            // This property is a long, and the value is read through Convert.ToInt64.
            com_idtray = dr["com_idtray"] is DBNull ? 0 : Convert.ToInt64(dr["com_idtray"]);

            // com_atual is the only numeric stock-style property in its declared group that the
            // constructor loads; null gives 0.
            com_atual = dr["com_atual"] is DBNull ? 0 : Convert.ToDouble(dr["com_atual"]);

            com_etrans = dr["com_etrans"].ToString().Trim();

            com_strans = dr["com_strans"].ToString().Trim();

            com_frtcpa = dr["com_frtcpa"].ToString().Trim();

            com_mensagem = dr["com_mensagem"].ToString().Trim();

            // The c_ columns follow the same split as the com_ columns: text ones are trimmed with
            // null becoming "", integer ones use the DBNull-to-0 conversion.
            c_dicmvda = dr["c_dicmvda"].ToString().Trim();

            c_cicmvda = dr["c_cicmvda"].ToString().Trim();

            c_dpisvda = dr["c_dpisvda"].ToString().Trim();

            c_cpisvda = dr["c_cpisvda"].ToString().Trim();

            c_dpiscpa = dr["c_dpiscpa"].ToString().Trim();

            c_dcofvda = dr["c_dcofvda"].ToString().Trim();

            c_ccofvda = dr["c_ccofvda"].ToString().Trim();

            c_dcofcpa = dr["c_dcofcpa"].ToString().Trim();

            // Integer c_ columns go through Convert.ToInt32, so fractional values round as
            // described above and out-of-range values throw.
            c_hicmvda = dr["c_hicmvda"] is DBNull ? 0 : Convert.ToInt32(dr["c_hicmvda"]);

            c_hicmcpa = dr["c_hicmcpa"] is DBNull ? 0 : Convert.ToInt32(dr["c_hicmcpa"]);

            c_hpisvda = dr["c_hpisvda"] is DBNull ? 0 : Convert.ToInt32(dr["c_hpisvda"]);        
            
            c_hpiscpa = dr["c_hpiscpa"] is DBNull ? 0 : Convert.ToInt32(dr["c_hpiscpa"]);
            
            c_hcofvda = dr["c_hcofvda"] is DBNull ? 0 : Convert.ToInt32(dr["c_hcofvda"]);

            c_hcofcpa = dr["c_hcofcpa"] is DBNull ? 0 : Convert.ToInt32(dr["c_hcofcpa"]);

            c_dissqn = dr["c_dissqn"].ToString().Trim();

            c_hissqn = dr["c_hissqn"] is DBNull ? 0 : Convert.ToInt32(dr["c_hissqn"]);

            c_dipicpa = dr["c_dipicpa"].ToString().Trim();

            c_hipicpa = dr["c_hipicpa"] is DBNull ? 0 : Convert.ToInt32(dr["c_hipicpa"]);

            c_dipivda = dr["c_dipivda"].ToString().Trim();

            c_hipivda = dr["c_hipivda"] is DBNull ? 0 : Convert.ToInt32(dr["c_hipivda"]);

            // These later text reads fill c_cpiscpa, c_ccofcpa, c_cissqn, c_cipicpa and c_cipivda,
            // whose declarations come after the integer fields above.
            c_cpiscpa = dr["c_cpiscpa"].ToString().Trim();

            c_ccofcpa = dr["c_ccofcpa"].ToString().Trim();

            c_cissqn = dr["c_cissqn"].ToString().Trim();

            c_cipicpa = dr["c_cipicpa"].ToString().Trim();

            c_cipivda = dr["c_cipivda"].ToString().Trim();

            // com_vend is the last column read; after it, every property the constructor assigns
            // holds a non-null string or a number.
            com_vend = dr["com_vend"].ToString().Trim();

        }

        /// <summary>
        /// Creates an instance without a reader: ints, longs and doubles start at 0, com_marcar is
        /// false, and every string is null rather than the empty string the reader constructor
        /// would give, so code that calls string methods on these properties must set them first.
        /// </summary>
        public CL_Composic() {
        }
    }
}
