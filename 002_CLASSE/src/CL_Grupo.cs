/*
 * Maps one row of a grupo query into a CL_Grupo. The reader constructor copies each named column,
 * trimming text and turning NULL numbers into 0. The empty constructor leaves every string null,
 * for code that fills the fields itself.
 */
using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// One CFOP (fiscal operation) row of the grupo table, as edited in Cad_CFOP.
    /// </summary>
    public class CL_Grupo
    {
        public string gru_cod { get; set; }
        public string gru_nome { get; set; }
        public string gru_cfisc { get; set; }
        public string gru_cfxml { get; set; }
        public string gru_ctbil { get; set; }
        public string gru_tipo { get; set; }
        public int gru_linicm { get; set; }
        public int gru_linipi { get; set; }
        public int gru_lingia { get; set; }
        public string gru_fatur { get; set; }
        public string gru_tplct { get; set; }
        public string gru_cdcof { get; set; }
        public string gru_cdpis { get; set; }

        public CL_Grupo()
        {
        }

        public CL_Grupo(NpgsqlDataReader dr)
        {
            // DBNull.ToString() is "", so a NULL text column becomes "" rather than null. A column
            // missing from the query's select list makes the indexer throw, so every gru_* column
            // must be selected.
            gru_cod = dr["gru_cod"].ToString().Trim();
            gru_nome = dr["gru_nome"].ToString().Trim();
            gru_cfisc = dr["gru_cfisc"].ToString().Trim();
            gru_cfxml = dr["gru_cfxml"].ToString().Trim();
            gru_ctbil = dr["gru_ctbil"].ToString().Trim();
            gru_tipo = dr["gru_tipo"].ToString().Trim();
            // Convert.ToInt32 rounds a fractional numeric to the nearest even integer, so 2.5
            // gives 2 and 3.5 gives 4. NULL gives 0, so a stored 0 and a missing value look the
            // same.
            gru_linicm = dr["gru_linicm"] is DBNull ? 0 : Convert.ToInt32(dr["gru_linicm"]);
            gru_linipi = dr["gru_linipi"] is DBNull ? 0 : Convert.ToInt32(dr["gru_linipi"]);
            gru_lingia = dr["gru_lingia"] is DBNull ? 0 : Convert.ToInt32(dr["gru_lingia"]);
            gru_fatur = dr["gru_fatur"].ToString().Trim();
            gru_tplct = dr["gru_tplct"].ToString().Trim();
            gru_cdcof = dr["gru_cdcof"].ToString().Trim();
            gru_cdpis = dr["gru_cdpis"].ToString().Trim();
        }
    }
}
