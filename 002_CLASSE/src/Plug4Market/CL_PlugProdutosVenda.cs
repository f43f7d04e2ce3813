/*
 * Product-per-channel sale row with price, promotional price and window, and creation date, loaded
 * from a PostgreSQL reader; the name fields and the linked est and Canais objects are not filled
 * by the reader constructor and stay unset until a caller assigns them.
 */
using Npgsql;
using System;
using System.ComponentModel.DataAnnotations;

namespace CLASSE.Plug4Market
{
    public class CL_PlugProdutosVenda
    {
        public int p_id { get; set; }
        public int p_canal { get; set; }

        [MaxLength(20)]
        public string p_estcod { get; set; }
        public double p_preco { get; set; }
        public double p_precopromo { get; set; }
        public DateTime p_iniciopromo { get; set; }
        public DateTime p_fimpromo { get; set; }
        public DateTime p_datacadastro { get; set; }
        public string p_estnome { get; set; }
        public string p_nomecanal { get; set; }
        public CL_Est est { get; set; }
        public CL_PlugCanais Canais { get; set; }


        public CL_PlugProdutosVenda() { }

        public CL_PlugProdutosVenda(NpgsqlDataReader dr)
        {
            p_id = dr["p_id"] is DBNull ? 0 : Convert.ToInt32(dr["p_id"]);
            p_canal = dr["p_canal"] is DBNull ? 0 : Convert.ToInt32(dr["p_canal"]);
            // Null dates fall back to parsing "01/01/0001", which is 1 January of year 1 in
            // day-first or month-first cultures, the same value as DateTime.MinValue; null prices
            // become 0.
            p_datacadastro = dr["p_datacadastro"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_datacadastro"]);
            p_estcod = dr["p_estcod"].ToString().Trim();
            p_fimpromo = dr["p_fimpromo"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_fimpromo"]);
            p_iniciopromo = dr["p_iniciopromo"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_iniciopromo"]);
            p_preco = dr["p_preco"] is DBNull ? 0 : Convert.ToDouble(dr["p_preco"]);
            p_precopromo = dr["p_precopromo"] is DBNull ? 0 : Convert.ToDouble(dr["p_precopromo"]);

        }
    }
}
