/*
 * SKU row linking a product code to its SKU number and names, loaded from a PostgreSQL reader.
 */
using System.Collections.Generic;
using Npgsql;
using System;
using System.ComponentModel.DataAnnotations;

namespace CLASSE.Plug4Market
{
    public class CL_PlugSKU
    {
        public int s_id { get; set; }
        public int s_sku { get; set; }

        [MaxLength(20)]
        public string s_estcod { get; set; }

        [MaxLength(80)]
        public string s_nome { get; set; }

        [MaxLength(50)]
        public string s_nomesku { get; set; }
        /// <summary>
        /// The reader constructor sets neither est nor ProdutosVenda; both stay null until a caller
        /// assigns them, so code walking ProdutosVenda must check for null.
        /// </summary>
        public CL_Est est { get; set; }
        public List<CL_PlugProdutosVenda> ProdutosVenda { get; set; }

        public CL_PlugSKU() { }

        public CL_PlugSKU(NpgsqlDataReader dr)
        {
            s_id = dr["s_id"] is DBNull ? 0 : Convert.ToInt32(dr["s_id"]);
            s_sku = dr["s_sku"] is DBNull ? 0 : Convert.ToInt32(dr["s_sku"]);
            s_estcod = dr["s_estcod"].ToString().Trim();
            s_nome = dr["s_nome"].ToString().Trim();
            s_nomesku = dr["s_nomesku"].ToString().Trim();

        }
    }
}
