/*
 * Turns one row from an Npgsql reader into a CL_Bancos object and reads every column by name, so
 * the query feeding it must return all of them or the reader's indexer throws. The values are
 * copied once in the constructor, and nothing ties the object back to the row afterwards.
 * bco_codNome is the only derived property and is built last, after bco_cod and bco_nome have been
 * read.
 */
using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// One row of the bancos table (bank accounts and their boleto settings). Text columns are
    /// trimmed and a NULL one becomes ""; a NULL number becomes 0.
    /// </summary>
    public class CL_Bancos
    {
        public int bco_cod { get; set; }
        public string bco_nome { get; set; }
        public int bco_numero { get; set; }
        public string bco_agenc { get; set; }
        public string bco_nagen { get; set; }
        public string bco_conta { get; set; }
        public string bco_ende { get; set; }
        public string bco_bairro { get; set; }
        public string bco_cxpost { get; set; }
        public string bco_cida { get; set; }
        public string bco_fone { get; set; }
        public string bco_ctadeb { get; set; }
        public string bco_ctacre { get; set; }
        public int bco_hisdeb { get; set; }
        public int bco_hiscre { get; set; }
        public string bco_ctades { get; set; }
        public string bco_inscri { get; set; }
        public string bco_conven { get; set; }
        public string bco_posto { get; set; }
        public string bco_cedent { get; set; }
        public string bco_nrcede { get; set; }
        public string bco_boleto { get; set; }
        public int bco_remesa { get; set; }
        public string bco_coop { get; set; }
        public int bco_dprot { get; set; }
        public double bco_multa { get; set; }
        public string bco_operc { get; set; }
        public double bco_mora { get; set; }
        public string bco_tpjuros { get; set; }
        public string bco_carne { get; set; }
        public string bco_conv2 { get; set; }
        public string bco_nrced2 { get; set; }
        public string bco_tipo { get; set; }
        public string bco_pgto { get; set; }
        public string bco_cnpj { get; set; }
        /// <summary>
        /// Not a column. Only the reader constructor sets it, so it is null on an object built with
        /// the parameterless constructor, and it is not refreshed when bco_cod or bco_nome change
        /// later.
        /// </summary>
        public string bco_codNome { get; set; }

        /// <summary>
        /// Leaves every string null and every number 0. The rule that NULL text becomes "" holds
        /// only for objects read from the database.
        /// </summary>
        public CL_Bancos()
        {
        }

        public CL_Bancos(NpgsqlDataReader dr)
        {
            // Integer columns go through Convert.ToInt32, which rounds a fractional numeric value
            // to the nearest whole number with halves going to even. It throws when the value is
            // outside the int range.
            bco_cod = dr["bco_cod"] is DBNull ? 0 : Convert.ToInt32(dr["bco_cod"]);
            // A NULL text column arrives as DBNull, whose ToString is empty, so it becomes ""
            // without a separate check; Trim then drops any padding of fixed-width columns.
            bco_nome = dr["bco_nome"].ToString().Trim();
            bco_numero = dr["bco_numero"] is DBNull ? 0 : Convert.ToInt32(dr["bco_numero"]);
            bco_agenc = dr["bco_agenc"].ToString().Trim();
            bco_nagen = dr["bco_nagen"].ToString().Trim();
            bco_conta = dr["bco_conta"].ToString().Trim();
            bco_ende = dr["bco_ende"].ToString().Trim();
            bco_bairro = dr["bco_bairro"].ToString().Trim();
            bco_cxpost = dr["bco_cxpost"].ToString().Trim();
            bco_cida = dr["bco_cida"].ToString().Trim();
            bco_fone = dr["bco_fone"].ToString().Trim();
            bco_ctadeb = dr["bco_ctadeb"].ToString().Trim();
            bco_ctacre = dr["bco_ctacre"].ToString().Trim();
            bco_hisdeb = dr["bco_hisdeb"] is DBNull ? 0 : Convert.ToInt32(dr["bco_hisdeb"]);
            bco_hiscre = dr["bco_hiscre"] is DBNull ? 0 : Convert.ToInt32(dr["bco_hiscre"]);
            bco_ctades = dr["bco_ctades"].ToString().Trim();
            bco_inscri = dr["bco_inscri"].ToString().Trim();
            bco_conven = dr["bco_conven"].ToString().Trim();
            bco_posto = dr["bco_posto"].ToString().Trim();
            bco_cedent = dr["bco_cedent"].ToString().Trim();
            bco_nrcede = dr["bco_nrcede"].ToString().Trim();
            bco_boleto = dr["bco_boleto"].ToString().Trim();
            bco_remesa = dr["bco_remesa"] is DBNull ? 0 : Convert.ToInt32(dr["bco_remesa"]);
            bco_coop = dr["bco_coop"].ToString().Trim();
            bco_dprot = dr["bco_dprot"] is DBNull ? 0 : Convert.ToInt32(dr["bco_dprot"]);
            // bco_multa and bco_mora are read as doubles. A NULL becomes 0, so a blank fine or
            // interest rate reads the same as a zero rate.
            bco_multa = dr["bco_multa"] is DBNull ? 0 : Convert.ToDouble(dr["bco_multa"]);
            bco_operc = dr["bco_operc"].ToString().Trim();
            bco_mora = dr["bco_mora"] is DBNull ? 0 : Convert.ToDouble(dr["bco_mora"]);
            bco_tpjuros = dr["bco_tpjuros"].ToString().Trim();
            bco_carne = dr["bco_carne"].ToString().Trim();
            bco_conv2 = dr["bco_conv2"].ToString().Trim();
            bco_nrced2 = dr["bco_nrced2"].ToString().Trim();
            bco_tipo = dr["bco_tipo"].ToString().Trim();
            bco_pgto = dr["bco_pgto"].ToString().Trim();
            bco_cnpj = dr["bco_cnpj"].ToString().Trim();
            // Text shown in the bank combo boxes, e.g. "3 - BANCO DO BRASIL".
            bco_codNome = bco_cod.ToString() + " - " + bco_nome;
        }
    }
}
