/*
 * Maps one payment row read through Npgsql into an order payment entry: numeric columns that are
 * NULL become 0, and the description is copied from the payment form built from the same row.
 */
using Npgsql;
using System;

namespace CLASSE
{
    public class CL_PedidoPgto
    {
        public int pp_id { get; set; }
        public int pp_pedido { get; set; }
        public int pp_forma { get; set; }
        public double pp_valor { get; set; }
        public CL_FormaPgto formaPgto { get; set; }
        public string pp_descri { get; set; }
        public string pp_tokenpgto { get; set; }
        
        public CL_PedidoPgto() { }

        public CL_PedidoPgto(NpgsqlDataReader dr) 
        {
            // Built first because pp_descri is copied from its f_descri at the end; the row must
            // therefore also carry the columns CL_FormaPgto reads.
            formaPgto = new CL_FormaPgto(dr);
            this.pp_id = (dr["pp_id"] is System.DBNull) ? 0 : Convert.ToInt32(dr["pp_id"]);
            this.pp_pedido = (dr["pp_pedido"] is System.DBNull) ? 0 : Convert.ToInt32(dr["pp_pedido"]);
            this.pp_forma = (dr["pp_forma"] is System.DBNull) ? 0 : Convert.ToInt32(dr["pp_forma"]);
            this.pp_valor = (dr["pp_valor"] is System.DBNull) ? 0 : Convert.ToDouble(dr["pp_valor"]);
            this.pp_tokenpgto = dr["pp_tokenpgto"].ToString().Trim();
            this.pp_descri = formaPgto.f_descri;
        }
    }
}
