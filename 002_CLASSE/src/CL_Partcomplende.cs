/*
 * Copies one part_compl row into an object. The reader constructor trims every text column, with
 * NULL text becoming "", and turns NULL codes into 0. The empty constructor leaves the strings
 * null and both codes 0, for code that fills the fields itself. pc_codpart is the only link to the
 * participant; no CL_Particip is loaded here.
 */
using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// An extra address of a participant (part_compl table): delivery/pick-up place with its own
    /// name, document numbers and contact. pc_codpart is the participant's code.
    /// </summary>
    public class CL_Partcomplende
    {
        /// <summary>
        /// This is 0 both after the empty constructor and when the column is NULL, so 0 marks an
        /// address whose code was not read.
        /// </summary>
        public int pc_codigo { get; set; }
        public int pc_codpart { get; set; }
        public string pc_nome { get; set; }
        public string pc_ende { get; set; }
        public string pc_nr { get; set; }
        public string pc_compl { get; set; }
        public string pc_bairro { get; set; }
        public string pc_cida { get; set; }
        public string pc_uf { get; set; }
        public string pc_cep { get; set; }
        public string pc_ibge { get; set; }
        public string pc_fone { get; set; }
        public string pc_email { get; set; }
        /// <summary>
        /// pc_cnpj and pc_iest hold the trimmed column text as stored, with any punctuation it
        /// carries; nothing here strips or checks it.
        /// </summary>
        public string pc_cnpj { get; set; }
        public string pc_iest { get; set; }
        public string pc_respons { get; set; }

        public CL_Partcomplende()
        {
        }

        public CL_Partcomplende(NpgsqlDataReader dr)
        {
            // pc_codigo and pc_codpart must be in the select list even when unused, because the
            // indexer throws on a column missing from the row.
            pc_codigo = dr["pc_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["pc_codigo"]);
            pc_codpart = dr["pc_codpart"] is DBNull ? 0 : Convert.ToInt32(dr["pc_codpart"]);
            pc_nome = dr["pc_nome"].ToString().Trim();
            pc_ende = dr["pc_ende"].ToString().Trim();
            pc_nr = dr["pc_nr"].ToString().Trim();
            pc_compl = dr["pc_compl"].ToString().Trim();
            pc_bairro = dr["pc_bairro"].ToString().Trim();
            pc_cida = dr["pc_cida"].ToString().Trim();
            pc_uf = dr["pc_uf"].ToString().Trim();
            pc_cep = dr["pc_cep"].ToString().Trim();
            pc_ibge = dr["pc_ibge"].ToString().Trim();
            pc_fone = dr["pc_fone"].ToString().Trim();
            pc_email = dr["pc_email"].ToString().Trim();
            pc_cnpj = dr["pc_cnpj"].ToString().Trim();
            pc_iest = dr["pc_iest"].ToString().Trim();
            pc_respons = dr["pc_respons"].ToString().Trim();
        }
    }
}
