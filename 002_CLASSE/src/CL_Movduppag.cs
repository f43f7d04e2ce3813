/*
 * Maps one PostgreSQL row from an NpgsqlDataReader onto a movement record with bank, customer,
 * seller and history fields. The reader constructor first builds a CL_Bancos from the same row so
 * the bank name can be copied at the end. It then converts each mr_ column, using a default when
 * the value is null. The description, balance, debit, credit and report fields are not set by it.
 */
using System;
using System.Data.SqlClient;
using Npgsql;

namespace CLASSE
{
    public class CL_Movduppag
    {
        public int mr_lcto { get; set; }
        public DateTime mr_data { get; set; }
        public int mr_tipo { get; set; }
        public String mr_acumul { get; set; }
        /// <summary>
        /// mr_duplic is 64-bit and is read with Convert.ToInt64, so values beyond the Int32 range
        /// still fit.
        /// </summary>
        public Int64 mr_duplic { get; set; }
        public int mr_parc { get; set; }
        public int mr_codcli { get; set; }
        public String mr_cliente { get; set; }
        public int mr_bco { get; set; }
        public int mr_stit { get; set; }
        public int mr_vend { get; set; }
        public String mr_nomeven { get; set; }
        public int mr_comis { get; set; }
        public double mr_valor { get; set; }
        public int mr_hist { get; set; }
        public String mr_hist1 { get; set; }
        public String mr_hist2 { get; set; }
        public String mr_hist3 { get; set; }
        public String mr_hist4 { get; set; }
        public int mr_situac { get; set; }
        public String mr_conta { get; set; }
        public String mr_dalbetor { get; set; }
        public int mr_usuario { get; set; }
        public DateTime mr_movdig { get; set; }
        public int mr_lclctb { get; set; }
        public String mr_nomebco { get; set; }
        public CL_Bancos banco { get; set; }
        public int mr_recibo { get; set; }
        /// <summary>
        /// After the reader constructor, mr_descricao, mr_somatot, mr_saldoant through
        /// mr_saldoatual, mr_datarel, mr_debito and mr_credito all keep their defaults. Unlike the
        /// credit and debit mappings, no debit/credit split is made here.
        /// </summary>
        public string mr_descricao { get; set; }
        public string mr_somatot { get; set; }
        public double mr_saldoant { get; set; }
        public double mr_credper { get; set; }
        public double mr_debper { get; set; }
        public double mr_saldoatual { get; set; }
        public string mr_datarel { get; set; }
        public double mr_debito { get; set; }
        public double mr_credito { get; set; }

        public CL_Movduppag()
        {
        }

        /// <summary>
        /// Needs a reader on a current row that exposes every column read here. A missing column,
        /// or a non-null value that Convert cannot turn into the target type, throws.
        /// </summary>
        public CL_Movduppag(NpgsqlDataReader dr)
        {
            // Built first so that mr_nomebco can take bco_nome from it once the row has been read.
            banco = new CL_Bancos(dr);
            mr_recibo = dr["mr_recibo"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_recibo"]);
            mr_lcto = dr["mr_lcto"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_lcto"]);
            // Null dates, here and for mr_movdig, become DateTime.MinValue through the parsed
            // "01/01/0001".
            mr_data = dr["mr_data"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mr_data"]);
            mr_tipo = dr["mr_tipo"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_tipo"]);
            // Text columns are not null-checked: DBNull.ToString() returns "", so nulls end up as
            // empty strings after Trim.
            mr_acumul = dr["mr_acumul"].ToString().Trim();
            mr_duplic = dr["mr_duplic"] is System.DBNull ? 0 : Convert.ToInt64(dr["mr_duplic"]);
            mr_parc = dr["mr_parc"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_parc"]);
            mr_codcli = dr["mr_codcli"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_codcli"]);
            mr_cliente = dr["mr_cliente"].ToString().Trim();
            mr_bco = dr["mr_bco"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_bco"]);
            mr_stit = dr["mr_stit"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_stit"]);
            mr_vend = dr["mr_vend"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_vend"]);
            mr_nomeven = dr["mr_nomeven"].ToString().Trim();
            mr_comis = dr["mr_comis"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_comis"]);
            mr_valor = dr["mr_valor"] is System.DBNull ? 0 : Convert.ToDouble(dr["mr_valor"]);
            mr_hist = dr["mr_hist"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_hist"]);
            mr_hist1 = dr["mr_hist1"].ToString().Trim();
            mr_hist2 = dr["mr_hist2"].ToString().Trim();
            mr_hist3 = dr["mr_hist3"].ToString().Trim();
            mr_hist4 = dr["mr_hist4"].ToString().Trim();
            mr_situac = dr["mr_situac"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_situac"]);
            mr_conta = dr["mr_conta"].ToString().Trim();
            mr_dalbetor = dr["mr_dalbetor"].ToString().Trim();
            mr_usuario = dr["mr_usuario"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_usuario"]);
            mr_movdig = dr["mr_movdig"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["mr_movdig"]);
            // The property mr_lclctb is filled from the reader column named mr_lctctb, so the
            // query must supply that spelling.
            mr_lclctb = dr["mr_lctctb"] is System.DBNull ? 0 : Convert.ToInt32(dr["mr_lctctb"]);
            mr_nomebco = banco.bco_nome;
        }
    }
}
