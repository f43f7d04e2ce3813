/*
 * Holds one record as plain settable properties: text lines, block and code fields, identifiers, a
 * date, quantities, amounts and ordering numbers. No constructor reads a database row, and the
 * empty constructor sets nothing. Each value is whatever a caller assigns; until then numbers are
 * 0, strings are null and s_data is DateTime.MinValue.
 */
using System;
namespace CLASSE {
    public class CL_Sped {
        public int s_id { get; set; }
        public string s_ln1 { get; set; }
        public string s_ln2 { get; set; }
        public string s_ln3 { get; set; }
        public string s_ln4 { get; set; }
        public string s_bloco { get; set; }
        public string s_codigo { get; set; }
        public int s_totbloq { get; set; }
        public string s_contag { get; set; }
        public string s_cnpj { get; set; }
        public DateTime s_data { get; set; }
        public int s_particip { get; set; }
        public int s_nf { get; set; }
        public string s_serie { get; set; }
        public int s_tipo { get; set; }
        /// <summary>
        /// The double fields use binary floating point, so adding them can leave small residues;
        /// for example, 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        public double s_totnf { get; set; }
        public double s_basepis { get; set; }
        public double s_vlrpis { get; set; }
        public double s_vlrcof { get; set; }
        public string s_estcod { get; set; }
        public double s_qtdade { get; set; }
        public double s_vlrprod { get; set; }
        public string s_cfop { get; set; }
        public string s_csticm { get; set; }
        public string s_cstipi { get; set; }
        public string s_cstpis { get; set; }
        public string s_cstcof { get; set; }
        public double s_bspispro { get; set; }
        public double s_vlpispro { get; set; }
        public double s_vlcofpro { get; set; }
        public double s_alpis { get; set; }
        public double s_alcof { get; set; }
        public double s_baseicm { get; set; }
        public double s_vlricm { get; set; }
        public double s_basest { get; set; }
        public double s_icmst { get; set; }
        public double s_vlripi { get; set; }
        public int s_lclvct { get; set; }
        public string s_codctb { get; set; }
        public string s_conctb { get; set; }
        /// <summary>
        /// Kept exactly as assigned, since nothing here checks its range or uniqueness.
        /// </summary>
        public int s_ordem { get; set; }
        public CL_Sped() {
        }
    }
}
