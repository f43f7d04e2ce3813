/*
 * Loads one row of an open Npgsql reader into a wide record of text, integer and double fields,
 * one per column. Text columns are trimmed and a NULL becomes an empty string, while integer and
 * double columns become 0 when NULL. The query must return every column the constructor names,
 * including tri_credit and tri_retiss, whose names differ from their properties. The parameterless
 * constructor leaves strings null and numbers 0 for code that fills the fields by hand.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_Tribut
    {
        public int tri_histc { get; set; }
        public string tri_rcsl { get; set; }
        public string tri_rpis { get; set; }
        public double tri_prcof { get; set; }
        public double tri_prpis { get; set; }
        public double tri_prcsl { get; set; }
        public double tri_perirr { get; set; }
        /// <summary>
        /// tri_cod, like the other int fields, is read with Convert.ToInt32. A fractional numeric
        /// is rounded half to even (7.5 gives 8, 6.5 gives 6), and a value beyond the int range
        /// throws OverflowException rather than being clipped.
        /// </summary>
        public int tri_cod { get; set; }
        public string tri_nome { get; set; }      
        public string tri_cfisc { get; set; }       
        public string tri_cfouf { get; set; }
        public double tri_ctbil { get; set; }
        public double tri_basei { get; set; }
        public double tri_isenti { get; set; }
        public double tri_outrai { get; set; }
        public string tri_obs1 { get; set; }
        public string tri_obs2 { get; set; }
        public string tri_period { get; set; }
        public string tri_prazo { get; set; }
        public string tri_pis { get; set; }
        public string tri_cofins { get; set; }
        public string tri_csoc { get; set; }
        public string tri_ir { get; set; }
        public string tri_issqn { get; set; }
        public string tri_cae { get; set; }
        public double tri_pcissq { get; set; }
        public string tri_irr { get; set; }
        public string tri_custo { get; set; }
        public string tri_isimp { get; set; }
        public double tri_hist { get; set; }
        public double tri_debito { get; set; }
        public double tri_credito { get; set; }
        /// <summary>
        /// tri_histn is text, tri_hist is a double and tri_hiscn is an int, and each is read with
        /// the conversion that matches its declared type. Changing a property's type therefore
        /// means changing its line in the constructor too.
        /// </summary>
        public string tri_histn { get; set; }
        public int tri_hiscn { get; set; }
        public double tri_vlrdes { get; set; }
        public string tri_strib { get; set; }
        public string tri_nsecf { get; set; }
        public double tri_noecf { get; set; }
        public string tri_mdecf { get; set; }
        public double tri_cvicms { get; set; }
        public double tri_tipolc { get; set; }
        public string tri_tbecf { get; set; }
        public string tri_frural { get; set; }
        public double tri_pcrura { get; set; }
        public string tri_stipi { get; set; }
        public string tri_stpis { get; set; }
        public string tri_stcof { get; set; }
        public double tri_vlrtot { get; set; }
        public double tri_bssimp { get; set; }
        public double tri_icmsim { get; set; }
        public string tri_spisef { get; set; }
        public string tri_scofef { get; set; }
        public string tri_usada { get; set; }
        public double tri_icmecf { get; set; }
        public string tri_rcof { get; set; }
        public string tri_retssq { get; set; }
        public int tri_modbc { get; set; }
        public string tri_enqipi { get; set; }
        public string tri_trbiss { get; set; }
        public int tri_idoper { get; set; }

        /// <summary>
        /// The later assignments are grouped apart but follow the same NULL rules. Their order does
        /// not matter, because each reads a column directly and no property is computed from
        /// another.
        /// </summary>
        public CL_Tribut(NpgsqlDataReader dr)
        {
            tri_basei = dr["tri_basei"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_basei"]);
            tri_bssimp = dr["tri_bssimp"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_bssimp"]);
            // ToString on a NULL value gives an empty string, and Trim then strips padding. So a
            // char(3) value 'AB ' is stored as "AB", and a blank or NULL column as "".
            tri_cae = dr["tri_cae"].ToString().Trim();
            tri_cod = dr["tri_cod"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["tri_cod"]);
            tri_cofins = dr["tri_cofins"].ToString().Trim();
            // The column read is tri_credit, not tri_credito, so renaming either the column or the
            // property must keep this pairing.
            tri_credito = dr["tri_credit"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_credit"]);
            tri_csoc = dr["tri_csoc"].ToString().Trim();
            tri_ctbil = dr["tri_ctbil"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_ctbil"]);
            tri_custo = dr["tri_custo"].ToString().Trim();
            tri_cvicms = dr["tri_cvicms"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_cvicms"]);
            tri_cfisc = dr["tri_cfisc"].ToString().Trim();
            tri_cfouf = dr["tri_cfouf"].ToString().Trim();
            tri_debito = dr["tri_debito"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_debito"]);
            tri_frural = dr["tri_frural"].ToString().Trim();
            tri_hiscn = dr["tri_hiscn"] is System.DBNull ? 0 : System.Convert.ToInt32(dr["tri_hiscn"]);
            tri_hist = dr["tri_hist"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_hist"]);
            tri_histn = dr["tri_histn"].ToString().Trim();
            tri_icmecf = dr["tri_icmecf"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_icmecf"]);
            tri_icmsim = dr["tri_icmsim"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_icmsim"]);
            tri_ir = dr["tri_ir"].ToString().Trim();
            tri_irr = dr["tri_irr"].ToString().Trim();
            tri_isenti = dr["tri_isenti"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_isenti"]);
            tri_isimp = dr["tri_isimp"].ToString().Trim();
            tri_issqn = dr["tri_issqn"].ToString().Trim();
            tri_mdecf = dr["tri_mdecf"].ToString().Trim();
            tri_noecf = dr["tri_noecf"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_noecf"]);
            tri_nome = dr["tri_nome"].ToString().Trim();
            tri_nsecf = dr["tri_nsecf"].ToString().Trim();
            tri_obs1 = dr["tri_obs1"].ToString().Trim();
            tri_obs2 = dr["tri_obs2"].ToString().Trim();
            tri_outrai = dr["tri_outrai"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_outrai"]);
            tri_pcissq = dr["tri_pcissq"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_pcissq"]);
            tri_pcrura = dr["tri_pcrura"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_pcrura"]);
            tri_period = dr["tri_period"].ToString().Trim();
            tri_pis = dr["tri_pis"].ToString().Trim();
            tri_prazo = dr["tri_prazo"].ToString().Trim();
            tri_scofef = dr["tri_scofef"].ToString().Trim();
            tri_spisef = dr["tri_spisef"].ToString().Trim();
            tri_stcof = dr["tri_stcof"].ToString().Trim();
            tri_stipi = dr["tri_stipi"].ToString().Trim();
            tri_stpis = dr["tri_stpis"].ToString().Trim();
            tri_strib = dr["tri_strib"].ToString().Trim();
            tri_tbecf = dr["tri_tbecf"].ToString().Trim();
            tri_tipolc = dr["tri_tipolc"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_tipolc"]);
            tri_usada = dr["tri_usada"].ToString().Trim();
            tri_vlrdes = dr["tri_vlrdes"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_vlrdes"]);
            tri_vlrtot = dr["tri_vlrtot"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_vlrtot"]);


            tri_rcsl = dr["tri_rcsl"].ToString().Trim();
            tri_rpis = dr["tri_rpis"].ToString().Trim();
            tri_rcof = dr["tri_rcof"].ToString().Trim();
            // The property is tri_retssq but the column read is tri_retiss, so a search for one
            // name will not find the other.
            tri_retssq = dr["tri_retiss"].ToString().Trim();

            // NULLs in tri_prcof, tri_prpis, tri_prcsl and tri_perirr become 0, so any product
            // with them is 0 rather than an error when the column is empty.
            tri_prcof = dr["tri_prcof"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_prcof"]);
            tri_prpis = dr["tri_prpis"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_prpis"]);
            tri_prcsl = dr["tri_prcsl"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_prcsl"]);
            tri_perirr = dr["tri_perirr"] is System.DBNull ? 0 : System.Convert.ToDouble(dr["tri_perirr"]);
            tri_histc = dr["tri_hiscn"] is System.DBNull ? 0 : Convert.ToInt32(dr["tri_hiscn"]);

            // tri_modbc and tri_idoper also go through Convert.ToInt32, so a text column holding a
            // non-numeric value would throw FormatException here.
            tri_modbc= dr["tri_modbc"] is System.DBNull ? 0 : Convert.ToInt32(dr["tri_modbc"]);
            tri_enqipi = dr["tri_enqipi"].ToString().Trim();
            tri_trbiss = dr["tri_trbiss"].ToString().Trim();
            tri_idoper = dr["tri_idoper"] is System.DBNull ? 0 : Convert.ToInt32(dr["tri_idoper"]);
        }

        /// <summary>
        /// Leaves every string null rather than empty, unlike the reader constructor, so callers
        /// comparing with "" must handle both.
        /// </summary>
        public CL_Tribut() { }
    }
}
