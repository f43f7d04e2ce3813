/*
 * Maps one row from an Npgsql reader into a plain object whose f_nome comes from a CL_Dalbetor
 * built from the same row. NULL amounts become 0, NULL text becomes an empty trimmed string and
 * NULL dates become DateTime.MinValue.
 */
using Npgsql;
using System;
using System.Data.OleDb;
namespace CLASSE
{
    public class CL_FechamentoCaixa
    {
        public int f_id { get; set; }
        public DateTime f_data { get; set; }
        public int f_usuario { get; set; }
        public int f_formapgt { get; set; }
        public string f_formades { get; set; }
        public double f_abertura { get; set; }
        public double f_entrada { get; set; }
        public double f_saida { get; set; }
        public string f_situac { get; set; }
        public string f_nome { get; set; }
        public CL_Dalbetor dalbetor { get; set; }
        public DateTime f_dataaber { get; set; }
        public DateTime f_datafec { get; set; }

        /// <summary>
        /// The row must carry the columns read by CL_Dalbetor, built first because f_nome copies its
        /// u_nome at the end.
        /// </summary>
        public CL_FechamentoCaixa(NpgsqlDataReader dr)
        {
            dalbetor = new CL_Dalbetor(dr);

            f_id = dr["f_id"] is DBNull ? 0 : Convert.ToInt32(dr["f_id"]);
            // Parsing "01/01/0001" yields DateTime.MinValue whatever the culture's day/month
            // order, so callers can test f_data, f_dataaber or f_datafec against MinValue to
            // detect a NULL.
            f_data = dr["f_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["f_data"]);
            f_usuario = dr["f_usuario"] is DBNull ? 0 : Convert.ToInt32(dr["f_usuario"]);
            f_formapgt = dr["f_formapgt"] is DBNull ? 0 : Convert.ToInt32(dr["f_formapgt"]);
            f_formades = dr["f_formades"].ToString().Trim();
            // f_abertura, f_entrada and f_saida are stored as read; no balance is computed from
            // them here.
            f_abertura = dr["f_abertura"] is DBNull ? 0 : Convert.ToDouble(dr["f_abertura"]);
            f_entrada = dr["f_entrada"] is DBNull ? 0 : Convert.ToDouble(dr["f_entrada"]);
            f_saida = dr["f_saida"] is DBNull ? 0 : Convert.ToDouble(dr["f_saida"]);
            f_situac = dr["f_situac"].ToString().Trim();
            f_dataaber = dr["f_dataaber"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["f_dataaber"]);
            f_datafec = dr["f_datafec"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["f_datafec"]);
            f_nome = dalbetor.u_nome;
        }

        /// <summary>
        /// Leaves dalbetor null, so f_nome must be set directly.
        /// </summary>
        public CL_FechamentoCaixa()
        {
        }
    }
}
