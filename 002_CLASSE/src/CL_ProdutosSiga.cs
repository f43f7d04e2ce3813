/*
 * Maps one reader row of ps_id, ps_nome and ps_mapa. A null id reads as 0 and null text as an
 * empty trimmed string, while the empty constructor leaves all three unset.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_ProdutosSiga
    {
        public int ps_id { get; set; }
        public string ps_nome { get; set; }
        public string ps_mapa { get; set; }

        public CL_ProdutosSiga(Npgsql.NpgsqlDataReader dr)
        {
            this.ps_id = dr["ps_id"] is DBNull ? 0 : Convert.ToInt32(dr["ps_id"]);
            this.ps_nome = dr["ps_nome"].ToString().Trim();
            this.ps_mapa = dr["ps_mapa"].ToString().Trim();
        }

        public CL_ProdutosSiga()
        {

        }

    }
}
