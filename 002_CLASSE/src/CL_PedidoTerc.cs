/*
 * Maps one third-party order row read through Npgsql into a CL_PedidoTerc, building the linked
 * CL_Filial from the same row and taking p_empresa from its f_nome. NULL numbers become 0, NULL
 * text becomes an empty string and NULL dates become 1 January of year 1.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_PedidoTerc
    {
        public int p_id { get; set; }
        public int p_pedido { get; set; }
        public int p_filial { get; set; }
        public long p_nota { get; set; }
        public string p_serie { get; set; }
        public string p_status { get; set; }
        public string p_retorno { get; set; }
        public DateTime p_dtcad { get; set; }
        public DateTime p_dttent { get; set; }
        public string p_empresa { get; set; }
        public string p_tipo { get; set; }
        public CL_Filial filial { get; set; }
        public string p_correcao { get; set; }
        public CL_PedidoTerc() { }
        public CL_PedidoTerc(NpgsqlDataReader dr)
        {
            // Constructed first because p_empresa is read from it after all the columns are
            // copied.
            filial = new CL_Filial(dr);
            this.p_id = (dr["p_id"] is System.DBNull) ? 0 : Convert.ToInt32(dr["p_id"]);
            this.p_pedido = (dr["p_pedido"] is System.DBNull) ? 0 : Convert.ToInt32(dr["p_pedido"]);
            this.p_filial = (dr["p_filial"] is System.DBNull) ? 0 : Convert.ToInt32(dr["p_filial"]);
            this.p_nota = (dr["p_nota"] is System.DBNull) ? 0 : Convert.ToInt32(dr["p_nota"]);
            this.p_serie = dr["p_serie"].ToString().Trim();
            this.p_status = dr["p_status"].ToString().Trim();
            this.p_retorno = dr["p_retorno"].ToString().Trim();
            // Under a day/month or month/day culture the fallback text parses to 1 January of year
            // 1, equal to DateTime.MinValue, so a missing date can be detected by comparing with
            // it.
            this.p_dtcad = (dr["p_dtcad"] is System.DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_dtcad"]);
            this.p_dttent = (dr["p_dttent"] is System.DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_dttent"]);
            this.p_tipo = dr["p_tipo"].ToString().Trim();
            this.p_correcao = dr["p_correcao"].ToString().Trim();
            this.p_empresa = this.filial.f_nome;
        }
    }
}
