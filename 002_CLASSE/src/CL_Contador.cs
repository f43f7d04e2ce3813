/*
 * Holds one contact record of text fields (name, tax ids, phone, registration, address, email)
 * loaded from a PostgreSQL query row. The reader constructor copies each column by name into the
 * matching property. The empty constructor leaves every property null, for code that fills them
 * itself.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Contador
    {
        public string c_nome { get; set; }
        public string c_cpf { get; set; }
        public string c_cnpj { get; set; }
        public string c_fone { get; set; }
        public string c_crc { get; set; }
        public string c_cep { get; set; }
        public string c_nr { get; set; }
        public string c_ende { get; set; }
        public string c_compl { get; set; }
        public string c_bairro { get; set; }
        public string c_ufcrc { get; set; }
        public string c_uf { get; set; }
        public string c_ibge { get; set; }
        public string c_cida { get; set; }
        public string c_email { get; set; }
        public CL_Contador()
        {
        }

        /// <summary>
        /// Every value goes through ToString().Trim(), so a DBNull column becomes an empty string
        /// rather than null, and padding from fixed-width char columns is removed. A column missing
        /// from the result set makes the indexer throw.
        /// </summary>
        public CL_Contador(NpgsqlDataReader dr)
        {
            c_nome = dr["c_nome"].ToString().Trim();
            c_cpf = dr["c_cpf"].ToString().Trim();
            c_cnpj = dr["c_cnpj"].ToString().Trim();
            c_fone = dr["c_fone"].ToString().Trim();
            c_crc = dr["c_crc"].ToString().Trim();
            c_cep = dr["c_cep"].ToString().Trim();
            c_nr = dr["c_nr"].ToString().Trim();
            c_ende = dr["c_ende"].ToString().Trim();
            c_compl = dr["c_compl"].ToString().Trim();
            c_bairro = dr["c_bairro"].ToString().Trim();
            c_ufcrc = dr["c_ufcrc"].ToString().Trim();
            c_uf = dr["c_uf"].ToString().Trim();
            c_ibge = dr["c_ibge"].ToString().Trim();
            c_cida = dr["c_cida"].ToString().Trim();
            c_email = dr["c_email"].ToString().Trim();
        }
    }
}
