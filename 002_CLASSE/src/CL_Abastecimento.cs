using System;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// One closed fueling read from the pump controller and kept in the abastecimentos table,
    /// until it is billed on a fiscal note (a_nota, a_serie, a_datanf).
    /// </summary>
    public class CL_Abastecimento
    {
        public int a_id { get; set; }
        public int a_bico { get; set; }
        public DateTime a_data { get; set; }
        public DateTime a_dataconc { get; set; }
        public string a_endereco { get; set; }
        public int a_idabast { get; set; }
        public double a_litros { get; set; }
        public double a_valor { get; set; }
        public double a_total { get; set; }
        public double a_encerrai { get; set; }
        public double a_encerraf { get; set; }
        public string a_estcod { get; set; }
        public int a_nota { get; set; }
        public string a_serie { get; set; }
        public DateTime a_datanf { get; set; }
        /// <summary>
        /// Product name; not an abastecimentos column, the list query fills it from est.
        /// </summary>
        public string a_estnome { get; set; }
        /// <summary>
        /// Ticked in the grid to bill the fueling; never read from the row.
        /// </summary>
        public bool a_faturar { get; set; }

        public CL_Abastecimento()
        {
        }

        /// <summary>
        /// Reads the abastecimentos columns of the current row. NULL numbers become 0, NULL text ""
        /// and NULL dates 01/01/0001.
        /// </summary>
        public CL_Abastecimento(NpgsqlDataReader dr)
        {
            a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]);
            a_bico = dr["a_bico"] is DBNull ? 0 : Convert.ToInt32(dr["a_bico"]);
            a_data = dr["a_data"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["a_data"]);
            a_dataconc = dr["a_dataconc"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["a_dataconc"]);
            a_endereco = dr["a_endereco"].ToString().Trim();
            a_idabast = dr["a_idabast"] is DBNull ? 0 : Convert.ToInt32(dr["a_idabast"]);
            a_litros = dr["a_litros"] is DBNull ? 0 : Convert.ToDouble(dr["a_litros"]);
            a_valor = dr["a_valor"] is DBNull ? 0 : Convert.ToDouble(dr["a_valor"]);
            a_total = dr["a_total"] is DBNull ? 0 : Convert.ToDouble(dr["a_total"]);
            a_encerrai = dr["a_encerrai"] is DBNull ? 0 : Convert.ToDouble(dr["a_encerrai"]);
            a_encerraf = dr["a_encerraf"] is DBNull ? 0 : Convert.ToDouble(dr["a_encerraf"]);
            a_estcod = dr["a_estcod"].ToString().Trim();
            a_nota = dr["a_nota"] is DBNull ? 0 : Convert.ToInt32(dr["a_nota"]);
            a_serie = dr["a_serie"].ToString().Trim();
            a_datanf = dr["a_datanf"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["a_datanf"]);
        }
    }
}
