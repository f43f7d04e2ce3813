/*
 * Builds a CL_Condic from one Npgsql reader row that holds both the condition columns and the
 * tribut columns. The constructor first hands the same reader to CL_Tribut and then reads its own
 * fields by name. The row is copied once: NULL numbers become 0, NULL text becomes "" and a NULL
 * c_dtafixa becomes the earliest DateTime. c_codNome is derived last from the code and the name
 * for display. The 24 instalment terms are separate properties, each read on its own.
 */
using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// A sales/purchase condition (condic table): CFOP, stock and receivable flags and up to 24
    /// instalment terms in days (c_cond1..c_cond24). The row must also carry the tribut columns
    /// (joined on c_tribut), because tribut is built from it.
    /// </summary>
    public class CL_Condic
    {
        public int c_cod { get; set; }
        public string c_nome { get; set; }
        public string c_cfisc { get; set; }
        public string c_cfiscuf { get; set; }
        public string c_venda { get; set; }
        public string c_movest { get; set; }
        public string c_dupl { get; set; }
        public string c_boleto { get; set; }
        public int c_tab { get; set; }
        /// <summary>
        /// The key the joined tribut columns came from. The tribut object is built only in the
        /// constructor, so changing this value later does not rebuild it.
        /// </summary>
        public int c_tribut { get; set; }
        public double c_taxa { get; set; }
        public string c_ipi { get; set; }
        public string c_ipidupl { get; set; }
        public string c_modxml { get; set; }
        public string c_usacfop { get; set; }
        public string c_notaref { get; set; }
        public string c_tipoopr { get; set; }
        public string c_complem { get; set; }
        public string c_impctb { get; set; }
        public string c_ctadeb { get; set; }
        public string c_ctacre { get; set; }
        public DateTime c_dtafixa { get; set; }
        public string c_bloqpraz { get; set; }
        /// <summary>
        /// Read on its own. Nothing in this class derives it from, or checks it against, the
        /// c_condN terms.
        /// </summary>
        public int c_nparcela { get; set; }
        public string c_geracred { get; set; }
        /// <summary>
        /// The terms are separate properties rather than an array, so code that walks through them
        /// must name all 24.
        /// </summary>
        public int c_cond1 { get; set; }
        public int c_cond2 { get; set; }
        public int c_cond3 { get; set; }
        public int c_cond4 { get; set; }
        public int c_cond5 { get; set; }
        public int c_cond6 { get; set; }
        public int c_cond7 { get; set; }
        public int c_cond8 { get; set; }
        public int c_cond9 { get; set; }
        public int c_cond10 { get; set; }
        public int c_cond11 { get; set; }
        public int c_cond12 { get; set; }
        public int c_cond13 { get; set; }
        public int c_cond14 { get; set; }
        public int c_cond15 { get; set; }
        public int c_cond16 { get; set; }
        public int c_cond17 { get; set; }
        public int c_cond18 { get; set; }
        public int c_cond19 { get; set; }
        public int c_cond20 { get; set; }
        public int c_cond21 { get; set; }
        public int c_cond22 { get; set; }
        public int c_cond23 { get; set; }
        public int c_cond24 { get; set; }
        public string c_codNome { get; set; }
        /// <summary>
        /// Only the reader constructor sets it; after the parameterless constructor it is null.
        /// </summary>
        public CL_Tribut tribut { get; set; }

        /// <summary>
        /// Leaves tribut null, text null and every c_condN at 0.
        /// </summary>
        public CL_Condic()
        {
        }

        public CL_Condic(NpgsqlDataReader dr)
        {
            // Built before the condition's own fields and from the same current row. An exception
            // here means no CL_Condic is built.
            tribut = new CL_Tribut(dr);
            c_cod = dr["c_cod"] is DBNull ? 0 : Convert.ToInt32(dr["c_cod"]);
            c_nome = dr["c_nome"].ToString().Trim();
            c_cfisc = dr["c_cfisc"].ToString().Trim();
            c_cfiscuf = dr["c_cfiscuf"].ToString().Trim();
            c_venda = dr["c_venda"].ToString().Trim();
            c_movest = dr["c_movest"].ToString().Trim();
            c_dupl = dr["c_dupl"].ToString().Trim();
            c_boleto = dr["c_boleto"].ToString().Trim();
            c_tab = dr["c_tab"] is DBNull ? 0 : Convert.ToInt32(dr["c_tab"]);
            c_tribut = dr["c_tribut"] is DBNull ? 0 : Convert.ToInt32(dr["c_tribut"]);
            c_taxa = dr["c_taxa"] is DBNull ? 0 : Convert.ToDouble(dr["c_taxa"]);
            c_ipi = dr["c_ipi"].ToString().Trim();
            c_ipidupl = dr["c_ipidupl"].ToString().Trim();
            c_modxml = dr["c_modxml"].ToString().Trim();
            c_usacfop = dr["c_usacfop"].ToString().Trim();
            c_notaref = dr["c_notaref"].ToString().Trim();
            c_tipoopr = dr["c_tipoopr"].ToString().Trim();
            c_complem = dr["c_complem"].ToString().Trim();
            c_impctb = dr["c_impctb"].ToString().Trim();
            c_ctadeb = dr["c_ctadeb"].ToString().Trim();
            c_ctacre = dr["c_ctacre"].ToString().Trim();
            // Same "01/01/0001" fallback as the other classes, which equals DateTime.MinValue
            // under a day-first or a month-first culture.
            c_dtafixa = dr["c_dtafixa"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["c_dtafixa"]);
            c_bloqpraz = dr["c_bloqpraz"].ToString().Trim();
            c_nparcela = dr["c_nparcela"] is DBNull ? 0 : Convert.ToInt32(dr["c_nparcela"]);
            c_geracred = dr["c_geracred"].ToString().Trim();
            // A NULL term and an unused term both read as 0, so the object cannot tell them apart.
            c_cond1 = dr["c_cond1"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond1"]);
            c_cond2 = dr["c_cond2"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond2"]);
            c_cond3 = dr["c_cond3"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond3"]);
            c_cond4 = dr["c_cond4"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond4"]);
            c_cond5 = dr["c_cond5"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond5"]);
            c_cond6 = dr["c_cond6"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond6"]);
            c_cond7 = dr["c_cond7"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond7"]);
            c_cond8 = dr["c_cond8"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond8"]);
            c_cond9 = dr["c_cond9"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond9"]);
            c_cond10 = dr["c_cond10"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond10"]);
            c_cond11 = dr["c_cond11"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond11"]);
            c_cond12 = dr["c_cond12"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond12"]);
            c_cond13 = dr["c_cond13"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond13"]);
            c_cond14 = dr["c_cond14"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond14"]);
            c_cond15 = dr["c_cond15"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond15"]);
            c_cond16 = dr["c_cond16"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond16"]);
            c_cond17 = dr["c_cond17"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond17"]);
            c_cond18 = dr["c_cond18"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond18"]);
            c_cond19 = dr["c_cond19"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond19"]);
            c_cond20 = dr["c_cond20"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond20"]);
            c_cond21 = dr["c_cond21"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond21"]);
            c_cond22 = dr["c_cond22"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond22"]);
            c_cond23 = dr["c_cond23"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond23"]);
            c_cond24 = dr["c_cond24"] is DBNull ? 0 : Convert.ToInt32(dr["c_cond24"]);
            // Example: c_cod 5 and c_nome "30/60 DIAS" give "5 - 30/60 DIAS". The text is fixed
            // here and not updated if either field changes.
            c_codNome = c_cod.ToString() + " - " + c_nome;
        }
    }
}
