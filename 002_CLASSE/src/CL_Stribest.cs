/*
 * Builds an ICMS rule object from a single reader row. The constructor first hands the same reader
 * to CL_Grupo, so the CFOP's gru_* columns are read before any s_* column. It then copies the
 * stribest columns, turning NULL numbers into 0 and NULL text into "". After the reader
 * constructor grupo is never null, while tribut stays null until a caller assigns it; the empty
 * constructor leaves both null.
 */
using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// ICMS rule of a tax situation for one pair of states (stribest table). The row must also carry
    /// the CFOP's grupo columns (joined on s_cfop), because grupo is built from it; tribut is not
    /// read here and is set by the callers that need it.
    /// </summary>
    public class CL_Stribest
    {
        public int s_cod { get; set; }
        /// <summary>
        /// The tax-situation code as a plain number; it is read from the row, separately from the
        /// tribut object.
        /// </summary>
        public int s_tribut { get; set; }
        public string s_cfop { get; set; }
        public string s_cst { get; set; }
        public string s_st { get; set; }
        public string s_gia { get; set; }
        public int s_modbc { get; set; }
        public int s_histnf { get; set; }
        public double s_aliq { get; set; }
        public double s_base { get; set; }
        public double s_isent { get; set; }
        public double s_outra { get; set; }
        public double s_basest { get; set; }
        public double s_icmst { get; set; }
        public double s_basestvar { get; set; }
        public double s_icmsstvar { get; set; }
        public double s_basestatac { get; set; }
        public double s_icmsstatac { get; set; }
        public double s_basedst { get; set; }
        public double s_fcp { get; set; }
        public double s_icmdst { get; set; }
        public CL_Grupo grupo { get; set; }
        public CL_Tribut tribut { get; set; }

        public CL_Stribest()
        {
        }

        public CL_Stribest(NpgsqlDataReader dr)
        {
            // If the join finds no grupo row, every gru_* column is NULL and grupo holds "" and 0
            // values instead of being null. A missing gru_* column throws here, before s_cod is
            // set.
            grupo = new CL_Grupo(dr);
            s_cod = dr["s_cod"] is DBNull ? 0 : Convert.ToInt32(dr["s_cod"]);
            s_tribut = dr["s_tribut"] is DBNull ? 0 : Convert.ToInt32(dr["s_tribut"]);
            s_cfop = dr["s_cfop"].ToString().Trim();
            s_cst = dr["s_cst"].ToString().Trim();
            s_st = dr["s_st"].ToString().Trim();
            s_gia = dr["s_gia"].ToString().Trim();
            s_modbc = dr["s_modbc"] is DBNull ? 0 : Convert.ToInt32(dr["s_modbc"]);
            s_histnf = dr["s_histnf"] is DBNull ? 0 : Convert.ToInt32(dr["s_histnf"]);
            // Rates and bases arrive as double, so a numeric column such as 18.00 becomes 18,
            // carrying the usual binary rounding of double into later arithmetic.
            s_aliq = dr["s_aliq"] is DBNull ? 0 : Convert.ToDouble(dr["s_aliq"]);
            s_base = dr["s_base"] is DBNull ? 0 : Convert.ToDouble(dr["s_base"]);
            s_isent = dr["s_isent"] is DBNull ? 0 : Convert.ToDouble(dr["s_isent"]);
            s_outra = dr["s_outra"] is DBNull ? 0 : Convert.ToDouble(dr["s_outra"]);
            s_basest = dr["s_basest"] is DBNull ? 0 : Convert.ToDouble(dr["s_basest"]);
            s_icmst = dr["s_icmst"] is DBNull ? 0 : Convert.ToDouble(dr["s_icmst"]);
            s_basestvar = dr["s_basestvar"] is DBNull ? 0 : Convert.ToDouble(dr["s_basestvar"]);
            s_icmsstvar = dr["s_icmsstvar"] is DBNull ? 0 : Convert.ToDouble(dr["s_icmsstvar"]);
            s_basestatac = dr["s_basestatac"] is DBNull ? 0 : Convert.ToDouble(dr["s_basestatac"]);
            s_icmsstatac = dr["s_icmsstatac"] is DBNull ? 0 : Convert.ToDouble(dr["s_icmsstatac"]);
            s_basedst = dr["s_basedst"] is DBNull ? 0 : Convert.ToDouble(dr["s_basedst"]);
            s_fcp = dr["s_fcp"] is DBNull ? 0 : Convert.ToDouble(dr["s_fcp"]);
            s_icmdst = dr["s_icmdst"] is DBNull ? 0 : Convert.ToDouble(dr["s_icmdst"]);
        }
    }
}
