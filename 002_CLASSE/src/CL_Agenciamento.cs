/*
 * Maps one row from an NpgsqlDataReader into a CL_Agenciamento plus a CL_Particip built from the
 * same row. NULL integers and values become 0, a NULL start date becomes year 1, January 1, and
 * text columns are trimmed, with DBNull reading as an empty string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Npgsql;
using Classcolaborador;

namespace CLASSE
{
    public class CL_Agenciamento
    {
        public int a_agenc { get; set; }
        public string a_nomeagenc { get; set; }
        public string a_fim { get; set; }
        public int a_id { get; set; }
        public System.DateTime a_inicio { get; set; }
        public string a_modalidade { get; set; }
        public string a_obs { get; set; }
        public string a_situac { get; set; }
        public double a_valor { get; set; }
        public string a_cliente { get; set; }
        public string a_imovel { get; set; }
        public int a_codimovel { get; set; }
        public int a_clicod { get; set; }
        public string a_tipo { get; set; }
        public string a_endereco { get; set; }
        public string a_apto { get; set; }

        public CL_Particip particip { get; set; }

        public CL_Agenciamento(NpgsqlDataReader dr)
        {
            // Built first from the same current row, so the reader must already be positioned on a
            // row whose result set also carries whatever columns CL_Particip reads.
            particip = new CL_Particip(dr);
            a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]);
            a_agenc = dr["a_agenc"] is DBNull ? 0 : Convert.ToInt32(dr["a_agenc"]);
            // The end date stays as text. Its string form loses a midnight "00:00:00" and is
            // trimmed, so a date-only value shows just its date. Any other time of day is kept,
            // and NULL gives an empty string.
            a_fim = dr["a_fim"].ToString().Replace("00:00:00", "").Trim();
            a_inicio = dr["a_inicio"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_inicio"]);
            a_modalidade = dr["a_modalidade"].ToString().Trim();
            a_obs = dr["a_obs"].ToString().Trim();
            a_situac = dr["a_situac"].ToString().Trim();
            a_valor = dr["a_valor"] is DBNull ? 0 : Convert.ToDouble(dr["a_valor"]);
            a_cliente = dr["a_cliente"].ToString().Trim();
            a_imovel = dr["a_imovel"].ToString().Trim();
            a_codimovel = dr["a_codimovel"] is DBNull ? 0 : Convert.ToInt32(dr["a_codimovel"]);
            a_clicod = dr["a_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["a_clicod"]);
            a_tipo = dr["a_tipo"].ToString().Trim();
        }
        public CL_Agenciamento() { }
    }
}
