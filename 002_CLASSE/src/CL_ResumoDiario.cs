/*
 * Holds one day's summary figures read from a PostgreSQL row. The reader constructor copies a date
 * and sixteen numeric totals, turning null columns into zero or the 01/01/0001 date. The
 * parameterless constructor leaves every property at its default. The id, name, realized value,
 * week number and week description are never read from the reader, so code that needs them must
 * set them after construction.
 */
using System; using Npgsql;

namespace CLASSE
{
    public class CL_ResumoDiario
    {
        public CL_ResumoDiario() { }
        public CL_ResumoDiario(NpgsqlDataReader dr)
        {
            // A null date falls back to 01/01/0001, which equals DateTime.MinValue, so an unset
            // date shows up as that value rather than as null.
            r_data = dr["r_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["r_data"]);
            r_vda_avista = dr["r_vda_avista"] is DBNull ? 0 : Convert.ToDouble(dr["r_vda_avista"]);
            r_vda_aprazo = dr["r_vda_aprazo"] is DBNull ? 0 : Convert.ToDouble(dr["r_vda_aprazo"]);
            r_recebimentos = dr["r_recebimentos"] is DBNull ? 0 : Convert.ToDouble(dr["r_recebimentos"]);
            r_nao_recebido = dr["r_nao_recebido"] is DBNull ? 0 : Convert.ToDouble(dr["r_nao_recebido"]);
            r_pagamentos = dr["r_pagamentos"] is DBNull ? 0 : Convert.ToDouble(dr["r_pagamentos"]);
            r_nao_pago = dr["r_nao_pago"] is DBNull ? 0 : Convert.ToDouble(dr["r_nao_pago"]);
            r_pedidos = dr["r_pedidos"] is DBNull ? 0 : Convert.ToDouble(dr["r_pedidos"]);
            r_ordemservico = dr["r_ordemservico"] is DBNull ? 0 : Convert.ToDouble(dr["r_ordemservico"]);
            r_cpa_avista = dr["r_cpa_avista"] is DBNull ? 0 : Convert.ToDouble(dr["r_cpa_avista"]);
            r_cpa_aprazo = dr["r_cpa_aprazo"] is DBNull ? 0 : Convert.ToDouble(dr["r_cpa_aprazo"]);
            r_inventario = dr["r_inventario"] is DBNull ? 0 : Convert.ToDouble(dr["r_inventario"]);
            r_est_parado12 = dr["r_est_parado12"] is DBNull ? 0 : Convert.ToDouble(dr["r_est_parado12"]);
            r_est_parado_12m = dr["r_est_parado_12m"] is DBNull ? 0 : Convert.ToDouble(dr["r_est_parado_12m"]);
            r_ticket_medio = dr["r_ticket_medio"] is DBNull ? 0 : Convert.ToDouble(dr["r_ticket_medio"]);
            r_a_receber = dr["r_a_receber"] is DBNull ? 0 : Convert.ToDouble(dr["r_a_receber"]);
            r_a_pagar = dr["r_a_pagar"] is DBNull ? 0 : Convert.ToDouble(dr["r_a_pagar"]);
        }

        /// <summary>
        /// Not set by the reader constructor; it stays 0 unless assigned afterwards.
        /// </summary>
        public int r_id { get; set; }
        public DateTime r_data { get; set; }
        public double r_vda_avista { get; set; }
        public double r_vda_aprazo { get; set; }
        public double r_recebimentos { get; set; }
        public double r_nao_recebido { get; set; }
        public double r_pagamentos { get; set; }
        public double r_nao_pago { get; set; }
        public double r_pedidos { get; set; }
        public double r_ordemservico { get; set; }
        public double r_cpa_avista { get; set; }
        public double r_cpa_aprazo { get; set; }
        public double r_inventario { get; set; }
        public double r_est_parado12 { get; set; }
        public double r_est_parado_12m { get; set; }
        public double r_ticket_medio { get; set; }
        public double r_a_receber { get; set; }
        public double r_a_pagar { get; set; }
        public string r_nome { get; set; }
        public double r_realizado { get; set; }
        public int r_semana { get; set; }
        public string r_descsem { get; set; }
    }
}
