/*
 * Holds the values of one row read through Npgsql, with one property per column. The parameterless
 * constructor builds an empty instance to fill by hand. The reader constructor copies every column
 * of the reader's current row by name. Text columns are trimmed, and numeric columns become
 * doubles, with a database null turned into 0. No method shares state or needs calls in a set
 * order, so each instance stands alone once built.
 */
using Npgsql;
namespace CLASSE
{
    public class CL_UnidadeFederacao
    {
        /// <summary>
        /// Leaves string properties null and doubles at 0. The reader constructor differs: it turns
        /// a null text column into an empty string, so code that checks for null sees the two paths
        /// differently.
        /// </summary>
        public CL_UnidadeFederacao()
        {

        }
        /// <summary>
        /// Filled from the est_cod column after trimming, so surrounding spaces stored in the
        /// column are not part of the value.
        /// </summary>
        public string est_cod { get; set; }
        public string est_nome { get; set; }
        /// <summary>
        /// Like the other double properties, this stays 0 both when the column holds 0 and when it
        /// is null, because the reader constructor maps DBNull to 0.
        /// </summary>
        public double est_aliq { get; set; }
        public string est_regiao { get; set; }
        public double est_basest { get; set; }
        public double est_icmst { get; set; }
        public string est_ibge { get; set; }
        public double est_vlrent { get; set; }
        public double est_vlrsai { get; set; }
        public double est_econt { get; set; }
        public double est_ebase { get; set; }
        public double est_ebasei { get; set; }
        public double est_eimp { get; set; }
        public double est_eipi { get; set; }
        public double est_eisen { get; set; }
        public double est_eiseni { get; set; }
        public double est_eoutr { get; set; }
        public double est_eoutri { get; set; }
        public double est_scont { get; set; }
        public double est_sbase { get; set; }
        public double est_sbasei { get; set; }
        public double est_simp { get; set; }
        public double est_sipi { get; set; }
        public double est_sisen { get; set; }
        public double est_siseni { get; set; }
        public double est_soutr { get; set; }
        public double est_soutri { get; set; }
        public double est_vebst { get; set; }   //Valore Entrada ICMS ST
        public double est_veist { get; set; }   //Valore Entrada ICMS ST Isencao
        public double est_vsbst { get; set; }   //Valore Saida ICMS ST
        public double est_vsist { get; set; }   //Valore Saida ICMS ST Isencao
        public double est_pcdipi { get; set; }      //Percentual Carga dividida para Percentual IPI
        public double est_pcdst { get; set; }   //Percentual Carga dividida para Percentual ICMS ST
        public double est_pcipi2 { get; set; }  //Percentual Carga dividida para Percentual IPI 2(mova para direita uma casa decimal)
        public double est_pcst2 { get; set; }       //Percentual Carga dividida para Percentual ICMS ST 2(mova para direita uma casa decimal)
        public double est_ibsger { get; set; }      //IBS Geral
        public double est_ibssim { get; set; }      //IBS Similares
        public double est_ibsmei { get; set; }      //IBS MEI        
        //Montando o Construtor
        public CL_UnidadeFederacao(NpgsqlDataReader dr)
        {           
            // The reader must already sit on a row, with Read having returned true, and the query
            // must return every column named below. The lookup is by name, so the order of columns
            // in the query does not matter. DBNull.ToString() gives an empty string, so a null
            // code becomes "" rather than null.
            est_cod = dr["est_cod"].ToString().Trim();
            est_aliq = dr["est_aliq"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_aliq"]);
            est_basest = dr["est_basest"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_basest"]);
            est_ebase = dr["est_ebase"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_ebase"]);
            est_ebasei = dr["est_ebasei"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_ebasei"]);
            est_econt = dr["est_econt"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_econt"]);
            est_eimp = dr["est_eimp"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_eimp"]);
            est_eipi = dr["est_eipi"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_eipi"]);
            est_eisen = dr["est_eisen"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_eisen"]);
            est_eiseni = dr["est_eiseni"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_eiseni"]);
            est_eoutr = dr["est_eoutr"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_eoutr"]);
            est_eoutri = dr["est_eoutri"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_eoutri"]);
            // Kept as trimmed text rather than converted to a number, so the value is stored
            // exactly as the column spells it.
            est_ibge = dr["est_ibge"].ToString().Trim();
            est_icmst = dr["est_icmst"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_icmst"]);
            est_nome = dr["est_nome"].ToString().Trim();
            est_pcdipi = dr["est_pcdipi"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_pcdipi"]);
            est_pcdst = dr["est_pcdst"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_pcdst"]);
            est_pcipi2 = dr["est_pcipi2"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_pcipi2"]);
            est_pcst2 = dr["est_pcst2"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_pcst2"]);
            // A null region becomes "", the same as an empty stored value.
            est_regiao = dr["est_regiao"].ToString().Trim();
            est_sbase = dr["est_sbase"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_sbase"]);
            est_sbasei = dr["est_sbasei"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_sbasei"]);
            est_scont = dr["est_scont"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_scont"]);
            est_simp = dr["est_simp"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_simp"]);
            est_sipi = dr["est_sipi"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_sipi"]);
            est_sisen = dr["est_sisen"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_sisen"]);
            est_siseni = dr["est_siseni"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_siseni"]);
            est_soutr = dr["est_soutr"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_soutr"]);
            est_soutri = dr["est_soutri"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_soutri"]);
            est_vebst = dr["est_vebst"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_vebst"]);
            est_veist = dr["est_veist"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_veist"]);
            est_vlrent = dr["est_vlrent"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_vlrent"]);
            est_vlrsai = dr["est_vlrsai"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_vlrsai"]);
            est_vsbst = dr["est_vsbst"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_vsbst"]);
            est_vsist = dr["est_vsist"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_vsist"]);
            // These three columns follow the same null-to-0 rule. If a query omits any of them,
            // the name lookup throws and the whole constructor fails, even though earlier
            // assignments have already run. The exception leaves the caller with no instance.
            est_ibsger = dr["est_ibsger"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_ibsger"]);
            est_ibssim  = dr["est_ibssim"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_ibssim"]);
            // Every assignment stands alone, so the statements can be reordered or extended
            // without affecting each other. A new column needs a matching property and one line
            // here.
            est_ibsmei = dr["est_ibsmei"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["est_ibsmei"]);

        }
    }
}
