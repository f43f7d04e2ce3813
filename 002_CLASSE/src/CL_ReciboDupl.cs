using System;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// A receipt from the recibo_dupl table: the payment of a receivable title (r_tipo
    /// "RECEBER") or of a payable one ("PAGAR"). Unlike CL_ReciboDuplp (the payables receipt with
    /// r_fornec), it keeps the client (r_cliente), three history lines and the date as text.
    /// </summary>
    public class CL_ReciboDupl
    {
        public int r_codigo { get; set; }
        /// <summary>
        /// Date as text (dd/MM/yyyy); "" or "01/01/0001" means none.
        /// </summary>
        public string r_data { get; set; }
        public long r_titulo { get; set; }
        public int r_parc { get; set; }
        public int r_cliente { get; set; }
        public double r_vlrtot { get; set; }
        public double r_vlrtit { get; set; }
        public double r_vlrjur { get; set; }
        public double r_vlrdesc { get; set; }
        public string r_hist1 { get; set; }
        public string r_hist2 { get; set; }
        public string r_hist3 { get; set; }
        public string r_email { get; set; }
        public string r_tipo { get; set; }
        public string r_descricao { get; set; }
        public string r_cnpj { get; set; }
        public string r_iest { get; set; }
        public int r_codend { get; set; }
        public int r_cheque { get; set; }
        /// <summary>
        /// Name printed on the receipt; not a recibo_dupl column.
        /// </summary>
        public string r_codnome { get; set; }

        public CL_ReciboDupl()
        {
        }

        /// <summary>
        /// Reads one recibo_dupl row. NULL numbers become 0, NULL text ""; the date is kept as its
        /// short date text, or "" when NULL.
        /// </summary>
        public CL_ReciboDupl(NpgsqlDataReader dr)
        {
            r_codigo = dr["r_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["r_codigo"]);
            r_data = dr["r_data"] is DBNull ? "" : Convert.ToDateTime(dr["r_data"]).ToShortDateString();
            r_titulo = dr["r_titulo"] is DBNull ? 0 : Convert.ToInt64(dr["r_titulo"]);
            r_parc = dr["r_parc"] is DBNull ? 0 : Convert.ToInt32(dr["r_parc"]);
            r_cliente = dr["r_cliente"] is DBNull ? 0 : Convert.ToInt32(dr["r_cliente"]);
            r_vlrtot = dr["r_vlrtot"] is DBNull ? 0 : Convert.ToDouble(dr["r_vlrtot"]);
            r_vlrtit = dr["r_vlrtit"] is DBNull ? 0 : Convert.ToDouble(dr["r_vlrtit"]);
            r_vlrjur = dr["r_vlrjur"] is DBNull ? 0 : Convert.ToDouble(dr["r_vlrjur"]);
            r_vlrdesc = dr["r_vlrdesc"] is DBNull ? 0 : Convert.ToDouble(dr["r_vlrdesc"]);
            r_hist1 = dr["r_hist1"].ToString().Trim();
            r_hist2 = dr["r_hist2"].ToString().Trim();
            r_hist3 = dr["r_hist3"].ToString().Trim();
            r_email = dr["r_email"].ToString().Trim();
            r_tipo = dr["r_tipo"].ToString().Trim();
            r_descricao = dr["r_descricao"].ToString().Trim();
            r_cnpj = dr["r_cnpj"].ToString().Trim();
            r_iest = dr["r_iest"].ToString().Trim();
            r_codend = dr["r_codend"] is DBNull ? 0 : Convert.ToInt32(dr["r_codend"]);
            r_cheque = dr["r_cheque"] is DBNull ? 0 : Convert.ToInt32(dr["r_cheque"]);
        }
    }
}
