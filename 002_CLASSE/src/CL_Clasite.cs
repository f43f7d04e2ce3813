/*
 * Copies one clasite row from an Npgsql reader into a CL_Clasite object, column by column by name,
 * and does so only in the constructor. Text columns keep their text form, so codes such as
 * cf_codigo, cf_cest and the CST fields keep any leading zeros. Rate and base columns become
 * doubles with NULL read as 0. A rate left blank in the table therefore reads as a zero rate in
 * any calculation that uses it.
 */
using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// One NCM row of the clasite table: ST bases/rates, PIS/COFINS settings and the approximate
    /// tax rates (cf_aliqnac, cf_aliqimp, cf_aliqest, cf_aliqmun) used for the tax-burden text.
    /// </summary>
    public class CL_Clasite
    {
        /// <summary>
        /// The lookup key, read as trimmed text and never as a number.
        /// </summary>
        public string cf_codigo { get; set; }
        public string cf_descri { get; set; }
        public double cf_bsstint { get; set; }
        public double cf_alstint { get; set; }
        public double cf_bsstext { get; set; }
        public double cf_alstext { get; set; }
        public string cf_tipopro { get; set; }
        public string cf_venda { get; set; }
        public string cf_cstpise { get; set; }
        public string cf_cstpiss { get; set; }
        public string cf_incpis { get; set; }
        public double cf_basepis { get; set; }
        public double cf_aliqpis { get; set; }
        public double cf_basecof { get; set; }
        public double cf_aliqcof { get; set; }
        public string cf_tabpis { get; set; }
        public double cf_aliqnac { get; set; }
        public double cf_aliqimp { get; set; }
        public string cf_incentr { get; set; }
        public double cf_aliqest { get; set; }
        public double cf_aliqmun { get; set; }
        public string cf_cest { get; set; }
        public string cf_utrib { get; set; }
        public string cf_cstimp { get; set; }
        public double cf_bpisimp { get; set; }
        public double cf_ppisimp { get; set; }
        public double cf_bcofimp { get; set; }
        public double cf_pcofimp { get; set; }

        /// <summary>
        /// Strings stay null and numbers stay 0 until they are set. Code that expects "" for blanks
        /// can rely on it only for rows read through the other constructor.
        /// </summary>
        public CL_Clasite()
        {
        }

        /// <summary>
        /// The reader must hold every column listed below. A missing name makes the indexer throw,
        /// and then no object is built.
        /// </summary>
        public CL_Clasite(NpgsqlDataReader dr)
        {
            cf_codigo = dr["cf_codigo"].ToString().Trim();
            cf_descri = dr["cf_descri"].ToString().Trim();
            cf_bsstint = dr["cf_bsstint"] is DBNull ? 0 : Convert.ToDouble(dr["cf_bsstint"]);
            cf_alstint = dr["cf_alstint"] is DBNull ? 0 : Convert.ToDouble(dr["cf_alstint"]);
            cf_bsstext = dr["cf_bsstext"] is DBNull ? 0 : Convert.ToDouble(dr["cf_bsstext"]);
            cf_alstext = dr["cf_alstext"] is DBNull ? 0 : Convert.ToDouble(dr["cf_alstext"]);
            cf_tipopro = dr["cf_tipopro"].ToString().Trim();
            cf_venda = dr["cf_venda"].ToString().Trim();
            cf_cstpise = dr["cf_cstpise"].ToString().Trim();
            cf_cstpiss = dr["cf_cstpiss"].ToString().Trim();
            cf_incpis = dr["cf_incpis"].ToString().Trim();
            cf_basepis = dr["cf_basepis"] is DBNull ? 0 : Convert.ToDouble(dr["cf_basepis"]);
            cf_aliqpis = dr["cf_aliqpis"] is DBNull ? 0 : Convert.ToDouble(dr["cf_aliqpis"]);
            cf_basecof = dr["cf_basecof"] is DBNull ? 0 : Convert.ToDouble(dr["cf_basecof"]);
            cf_aliqcof = dr["cf_aliqcof"] is DBNull ? 0 : Convert.ToDouble(dr["cf_aliqcof"]);
            cf_tabpis = dr["cf_tabpis"].ToString().Trim();
            cf_aliqnac = dr["cf_aliqnac"] is DBNull ? 0 : Convert.ToDouble(dr["cf_aliqnac"]);
            cf_aliqimp = dr["cf_aliqimp"] is DBNull ? 0 : Convert.ToDouble(dr["cf_aliqimp"]);
            cf_incentr = dr["cf_incentr"].ToString().Trim();
            cf_aliqest = dr["cf_aliqest"] is DBNull ? 0 : Convert.ToDouble(dr["cf_aliqest"]);
            cf_aliqmun = dr["cf_aliqmun"] is DBNull ? 0 : Convert.ToDouble(dr["cf_aliqmun"]);
            cf_cest = dr["cf_cest"].ToString().Trim();
            cf_utrib = dr["cf_utrib"].ToString().Trim();
            cf_cstimp = dr["cf_cstimp"].ToString().Trim();
            cf_bpisimp = dr["cf_bpisimp"] is DBNull ? 0 : Convert.ToDouble(dr["cf_bpisimp"]);
            cf_ppisimp = dr["cf_ppisimp"] is DBNull ? 0 : Convert.ToDouble(dr["cf_ppisimp"]);
            cf_bcofimp = dr["cf_bcofimp"] is DBNull ? 0 : Convert.ToDouble(dr["cf_bcofimp"]);
            cf_pcofimp = dr["cf_pcofimp"] is DBNull ? 0 : Convert.ToDouble(dr["cf_pcofimp"]);
        }
    }
}
