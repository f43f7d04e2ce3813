/*
 * Holds an address-and-contact record, keyed by o_id and linked through o_particip. It is filled
 * either by hand or from the reader's current row, which the caller must already have moved onto
 * with Read.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_PartObras
    {
        public int o_id { get; set; }
        public int o_particip { get; set; }
        public string o_descricao { get; set; }
        public string o_cep { get; set; }
        public string o_endereco { get; set; }
        public string o_numero { get; set; }
        public string o_bairro { get; set; }
        public string o_cidade { get; set; }
        public string o_telefone { get; set; }
        public string o_responsavel { get; set; }
        public string o_celular { get; set; }
        public string o_obs { get; set; }
        public string o_uf { get; set; }
        /// <summary>
        /// Not filled by the reader constructor; it stays null unless the caller sets it.
        /// </summary>
        public string o_nome { get; set; }

        public CL_PartObras()
        {

        }
        /// <summary>
        /// Null integer columns become 0 and null text columns become empty strings, since
        /// DBNull.ToString returns an empty string. All text is trimmed of surrounding spaces.
        /// </summary>
        public CL_PartObras(NpgsqlDataReader dr)
        {
            o_id = dr["o_id"] is DBNull ? 0 : Convert.ToInt32(dr["o_id"]);
            o_particip = dr["o_particip"] is DBNull ? 0 : Convert.ToInt32(dr["o_particip"]);
            o_descricao = dr["o_descricao"].ToString().Trim();
            o_cep = dr["o_cep"].ToString().Trim();
            o_endereco = dr["o_endereco"].ToString().Trim();
            o_numero = dr["o_numero"].ToString().Trim();
            o_bairro = dr["o_bairro"].ToString().Trim();
            o_cidade = dr["o_cidade"].ToString().Trim();
            o_telefone = dr["o_telefone"].ToString().Trim();
            o_responsavel = dr["o_responsavel"].ToString().Trim();
            o_celular = dr["o_celular"].ToString().Trim();
            o_obs = dr["o_obs"].ToString().Trim();
            o_uf = dr["o_uf"].ToString().Trim();
        }
    }
}
