/*
 * Maps one product line of a transfer from a reader row: ids, date, p_estcod, group codes,
 * quantity, prices, IPI, freight, royalty and supplier. A CL_Est is built from the same row first,
 * but p_estnome is read from its own column rather than from that object. Null numbers read as 0,
 * null dates as the minimum date and null text as "". p_total is not set here and stays 0.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_ProdTransferencia
    {
		public CL_ProdTransferencia()
        {


        }

        public int p_id { get; set; }
        public int p_idtransf { get; set; }
        public DateTime p_data { get; set; }
        public string p_estcod { get; set; }
        public string p_tpprod { get; set; }
        public int p_ngrupo { get; set; }
        public int p_nsgrup { get; set; }
        public Double p_qtdade { get; set; }
        public Double p_preco { get; set; }
        public Double p_unitario { get; set; }
        public int p_usuario { get; set; }
        public CL_Est est { get; set; }
        public string p_estnome { get; set; }
        public string p_estcodfab { get; set; }
        /// <summary>
        /// The reader constructor does not assign this, and it is not computed from p_qtdade and
        /// p_unitario. It stays 0 unless other code sets it.
        /// </summary>
        public Double p_total { get; set; }
        public Double p_ipi { get; set; }
        public Double p_frete { get; set; }
        public Double p_royalty { get; set; }
        public int p_fornec { get; set; }
        public string p_nomefornec { get; set; }

        public CL_ProdTransferencia(Npgsql.NpgsqlDataReader dr)
        {
            // est is built from the same row as the other fields, so the reader must be positioned
            // on a row that also holds the columns CL_Est reads.
            this.est = new CL_Est(dr);
            this.p_id = dr["p_id"] is DBNull ? 0 : Convert.ToInt32(dr["p_id"]);
            this.p_idtransf = dr["p_idtransf"] is DBNull ? 0 : Convert.ToInt32(dr["p_idtransf"]);
            // A null date becomes 1 January of year 1, equal to DateTime.MinValue.
            this.p_data = dr["p_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_data"]);
            this.p_estcod = dr["p_estcod"].ToString().Trim();
            this.p_tpprod = dr["p_tpprod"].ToString().Trim();
            this.p_ngrupo = dr["p_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["p_ngrupo"]);
            this.p_nsgrup = dr["p_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["p_nsgrup"]);
            this.p_qtdade = dr["p_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["p_qtdade"]);
            this.p_preco = dr["p_preco"] is DBNull ? 0 : Convert.ToDouble(dr["p_preco"]);
            // p_preco and p_unitario are read from separate columns; neither is derived from the
            // other or from p_qtdade.
            this.p_unitario = dr["p_unitario"] is DBNull ? 0 : Convert.ToDouble(dr["p_unitario"]);
            this.p_ipi = dr["p_ipi"] is DBNull ? 0 : Convert.ToDouble(dr["p_ipi"]);
            this.p_frete = dr["p_frete"] is DBNull ? 0 : Convert.ToDouble(dr["p_frete"]);
            this.p_usuario = dr["p_usuario"] is DBNull ? 0 : Convert.ToInt32(dr["p_usuario"]);
            this.p_estcodfab = dr["p_estcodfab"].ToString().Trim();
            this.p_royalty = dr["p_royalty"] is DBNull ? 0 : Convert.ToDouble(dr["p_royalty"]);
            this.p_estnome = dr["p_estnome"].ToString().Trim();
            this.p_fornec = dr["p_fornec"] is DBNull ? 0 : Convert.ToInt32(dr["p_fornec"]);
            this.p_nomefornec = dr["p_nomefornec"].ToString().Trim();
        }
    }
}
