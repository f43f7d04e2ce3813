/*
 * Holds a survey's id, title and description read from a PostgreSQL row, trimming text, turning
 * null text into empty strings and a null id into 0.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_SatisfacaoPesquisa
    {
        public int p_id { get; set; }
        public string p_titulo { get; set; }
        public string p_descricao { get; set; }

        public CL_SatisfacaoPesquisa() { }

        public CL_SatisfacaoPesquisa(NpgsqlDataReader dr)
        {
            p_id = dr["p_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["p_id"]);
            p_titulo = dr["p_titulo"].ToString().Trim();
            p_descricao = dr["p_descricao"].ToString().Trim();
        }
    }
}
