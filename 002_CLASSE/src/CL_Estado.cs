/*
 * Holds one row of figures read from an Npgsql reader: four text fields and a long run of double
 * values. The reader constructor reads every column by name in a fixed list, so the query must
 * return each of these columns or the lookup throws. Nulls become empty strings or zero, so a null
 * cannot be told apart from a stored zero or blank.
 */
using System;
using Npgsql;
using static Npgsql.PostgresTypes.PostgresCompositeType;

namespace CLASSE
{
    public class CL_Estado
    {
        /// <summary>
        /// Leaves every string null and every double zero, unlike the reader constructor, which
        /// never leaves a string null.
        /// </summary>
        public CL_Estado()
        {
        }
        public string est_cod { get; set; }
        public string est_nome { get; set; }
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
        public double est_vebst { get; set; }
        public double est_veist { get; set; }
        public double est_vsbst { get; set; }
        public double est_vsist { get; set; }
        public double est_pcdipi { get; set; }
        public double est_pcdst { get; set; }
        public double est_pcipi2 { get; set; }
        public double est_pcst2 { get; set; }
        public double est_ibsger { get; set; }
        public double est_ibssim { get; set; }
        public double est_ibsmei { get; set; }
        /// <summary>
        /// Reads the current row only, so the reader must already be placed on a row by Read before
        /// this is called.
        /// </summary>
        public CL_Estado(NpgsqlDataReader dr)
        {
            // A DBNull value becomes an empty string through ToString, and Trim removes leading
            // and trailing spaces, so padded values compare equal to their unpadded form.
            est_cod = dr["est_cod"].ToString().Trim();
            est_nome = dr["est_nome"].ToString().Trim();
            // A null becomes 0, and any other value is converted to double, so a decimal column
            // can lose digits beyond double precision; 0.1, for example, is stored as the nearest
            // binary fraction.
            est_aliq = dr["est_aliq"] is DBNull ? 0 : Convert.ToDouble(dr["est_aliq"]);
            est_regiao = dr["est_regiao"].ToString().Trim();
            est_basest = dr["est_basest"] is DBNull ? 0 : Convert.ToDouble(dr["est_basest"]);
            est_icmst = dr["est_icmst"] is DBNull ? 0 : Convert.ToDouble(dr["est_icmst"]);
            est_ibge = dr["est_ibge"].ToString().Trim();
            est_vlrent = dr["est_vlrent"] is DBNull ? 0 : Convert.ToDouble(dr["est_vlrent"]);
            est_vlrsai = dr["est_vlrsai"] is DBNull ? 0 : Convert.ToDouble(dr["est_vlrsai"]);
            // The est_e columns here are mirrored by the est_s columns that follow, and both
            // groups use the same null-to-zero rule.
            est_econt = dr["est_econt"] is DBNull ? 0 : Convert.ToDouble(dr["est_econt"]);
            est_ebase = dr["est_ebase"] is DBNull ? 0 : Convert.ToDouble(dr["est_ebase"]);
            est_ebasei = dr["est_ebasei"] is DBNull ? 0 : Convert.ToDouble(dr["est_ebasei"]);
            est_eimp = dr["est_eimp"] is DBNull ? 0 : Convert.ToDouble(dr["est_eimp"]);
            est_eipi = dr["est_eipi"] is DBNull ? 0 : Convert.ToDouble(dr["est_eipi"]);
            est_eisen = dr["est_eisen"] is DBNull ? 0 : Convert.ToDouble(dr["est_eisen"]);
            est_eiseni = dr["est_eiseni"] is DBNull ? 0 : Convert.ToDouble(dr["est_eiseni"]);
            est_eoutr = dr["est_eoutr"] is DBNull ? 0 : Convert.ToDouble(dr["est_eoutr"]);
            est_eoutri = dr["est_eoutri"] is DBNull ? 0 : Convert.ToDouble(dr["est_eoutri"]);
            est_scont = dr["est_scont"] is DBNull ? 0 : Convert.ToDouble(dr["est_scont"]);
            est_sbase = dr["est_sbase"] is DBNull ? 0 : Convert.ToDouble(dr["est_sbase"]);
            est_sbasei = dr["est_sbasei"] is DBNull ? 0 : Convert.ToDouble(dr["est_sbasei"]);
            est_simp = dr["est_simp"] is DBNull ? 0 : Convert.ToDouble(dr["est_simp"]);
            est_sipi = dr["est_sipi"] is DBNull ? 0 : Convert.ToDouble(dr["est_sipi"]);
            est_sisen = dr["est_sisen"] is DBNull ? 0 : Convert.ToDouble(dr["est_sisen"]);
            est_siseni = dr["est_siseni"] is DBNull ? 0 : Convert.ToDouble(dr["est_siseni"]);
            est_soutr = dr["est_soutr"] is DBNull ? 0 : Convert.ToDouble(dr["est_soutr"]);
            est_soutri = dr["est_soutri"] is DBNull ? 0 : Convert.ToDouble(dr["est_soutri"]);
            // These four and the rate columns after them follow the same rule: a null value reads
            // as 0, not as an error.
            est_vebst = dr["est_vebst"] is DBNull ? 0 : Convert.ToDouble(dr["est_vebst"]);
            est_veist = dr["est_veist"] is DBNull ? 0 : Convert.ToDouble(dr["est_veist"]);
            est_vsbst = dr["est_vsbst"] is DBNull ? 0 : Convert.ToDouble(dr["est_vsbst"]);
            est_vsist = dr["est_vsist"] is DBNull ? 0 : Convert.ToDouble(dr["est_vsist"]);
            est_pcdipi = dr["est_pcdipi"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcdipi"]);
            est_pcdst = dr["est_pcdst"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcdst"]);
            est_pcipi2 = dr["est_pcipi2"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcipi2"]);
            est_pcst2 = dr["est_pcst2"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcst2"]);
            // The last three follow the same null-to-zero rule, and each must still appear in the
            // query's column list.
            est_ibsger = dr["est_ibsger"] is DBNull ? 0 : Convert.ToDouble(dr["est_ibsger"]);
            est_ibssim = dr["est_ibssim"] is DBNull ? 0 : Convert.ToDouble(dr["est_ibssim"]);
            est_ibsmei = dr["est_ibsmei"] is DBNull ? 0 : Convert.ToDouble(dr["est_ibsmei"]);
        }
    }
}
