using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// An insurance claim on a proposal (sinistro table): its code, the proposal, the claim
    /// number, date, loss and situation ("E" once closed). Only NG_Sinistro passes it through to
    /// DB_Sinistro, which reads and writes these members.
    /// </summary>
    public class CL_Sinistro
    {
        public int si_codigo { get; set; }
        public int si_proposta { get; set; }
        public string si_numero { get; set; }
        public DateTime si_data { get; set; }
        public double si_perda { get; set; }
        public string si_situac { get; set; }

        public CL_Sinistro()
        {
        }

        public CL_Sinistro(NpgsqlDataReader dr)
        {
            si_codigo = dr["si_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["si_codigo"]);
            si_proposta = dr["si_proposta"] is DBNull ? 0 : Convert.ToInt32(dr["si_proposta"]);
            si_numero = dr["si_numero"].ToString().Trim();
            si_data = dr["si_data"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["si_data"]);
            si_perda = dr["si_perda"] is DBNull ? 0 : Convert.ToDouble(dr["si_perda"]);
            si_situac = dr["si_situac"].ToString().Trim();
        }
    }
}
