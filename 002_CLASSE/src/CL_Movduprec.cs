using System;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// One movement of a receivable title (movduprec): the title's issue (mr_acumul "D"), a
    /// payment or credit ("C"), interest or fees, with the seller's commission. The receivable
    /// twin of CL_Movduppag; the fields below mr_vlrcomis are filled by the screens, not read from
    /// the row.
    /// </summary>
    public class CL_Movduprec
    {
        public int mr_lcto { get; set; }
        public DateTime mr_data { get; set; }
        public int mr_tipo { get; set; }
        public string mr_acumul { get; set; }
        public long mr_duplic { get; set; }
        public int mr_parc { get; set; }
        public int mr_codcli { get; set; }
        public string mr_cliente { get; set; }
        public int mr_bco { get; set; }
        public int mr_stit { get; set; }
        public int mr_vend { get; set; }
        public string mr_nomeven { get; set; }
        public double mr_comis { get; set; }
        public double mr_valor { get; set; }
        public string mr_hist1 { get; set; }
        public string mr_hist2 { get; set; }
        public string mr_hist3 { get; set; }
        public string mr_dalbetor { get; set; }
        public int mr_recibo { get; set; }
        public double mr_vlrcomis { get; set; }
        public DateTime mr_movdig { get; set; }
        public int mr_hist { get; set; }
        public int mr_situac { get; set; }
        /// <summary>
        /// Credit record (movcreditos) that paid this movement.
        /// </summary>
        public int mr_crid { get; set; }
        public int mr_filial { get; set; }
        public string mr_nomefil { get; set; }
        public double mr_vlrnota { get; set; }
        public double mr_saldodup { get; set; }
        public string mr_descricao { get; set; }
        public string mr_somatot { get; set; }
        public string mr_datarel { get; set; }
        public double mr_debito { get; set; }
        public double mr_credito { get; set; }

        public CL_Movduprec()
        {
        }

        /// <summary>
        /// Reads the movduprec columns of the current row. NULL numbers become 0, NULL text "" and
        /// NULL dates 01/01/0001.
        /// </summary>
        public CL_Movduprec(NpgsqlDataReader dr)
        {
            mr_lcto = dr["mr_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["mr_lcto"]);
            mr_data = dr["mr_data"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mr_data"]);
            mr_tipo = dr["mr_tipo"] is DBNull ? 0 : Convert.ToInt32(dr["mr_tipo"]);
            mr_acumul = dr["mr_acumul"].ToString().Trim();
            mr_duplic = dr["mr_duplic"] is DBNull ? 0 : Convert.ToInt64(dr["mr_duplic"]);
            mr_parc = dr["mr_parc"] is DBNull ? 0 : Convert.ToInt32(dr["mr_parc"]);
            mr_codcli = dr["mr_codcli"] is DBNull ? 0 : Convert.ToInt32(dr["mr_codcli"]);
            mr_cliente = dr["mr_cliente"].ToString().Trim();
            mr_bco = dr["mr_bco"] is DBNull ? 0 : Convert.ToInt32(dr["mr_bco"]);
            mr_stit = dr["mr_stit"] is DBNull ? 0 : Convert.ToInt32(dr["mr_stit"]);
            mr_vend = dr["mr_vend"] is DBNull ? 0 : Convert.ToInt32(dr["mr_vend"]);
            mr_nomeven = dr["mr_nomeven"].ToString().Trim();
            mr_comis = dr["mr_comis"] is DBNull ? 0 : Convert.ToDouble(dr["mr_comis"]);
            mr_valor = dr["mr_valor"] is DBNull ? 0 : Convert.ToDouble(dr["mr_valor"]);
            mr_hist1 = dr["mr_hist1"].ToString().Trim();
            mr_hist2 = dr["mr_hist2"].ToString().Trim();
            mr_hist3 = dr["mr_hist3"].ToString().Trim();
            mr_dalbetor = dr["mr_dalbetor"].ToString().Trim();
            mr_recibo = dr["mr_recibo"] is DBNull ? 0 : Convert.ToInt32(dr["mr_recibo"]);
            mr_vlrcomis = dr["mr_vlrcomis"] is DBNull ? 0 : Convert.ToDouble(dr["mr_vlrcomis"]);
            mr_movdig = dr["mr_movdig"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["mr_movdig"]);
        }
    }
}
