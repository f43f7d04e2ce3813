/*
 * Maps one database row into an object holding one integer, eight doubles, a date and two trimmed
 * strings. The reader constructor turns NULL into 0, 0.0, DateTime.MinValue or an empty string,
 * and the parameterless constructor leaves defaults for manual filling.
 */
namespace CLASSE
{
    using Npgsql;
    using System;
    using System.Data.Common;
    using System.Runtime.CompilerServices;

    public class CL_Tanque
    {
        public CL_Tanque()
        {
        }

        public CL_Tanque(NpgsqlDataReader dr)
        {
            this.t_tanque = (dr["t_tanque"] is DBNull) ? 0 : Convert.ToInt32(dr["t_tanque"]);
            this.t_estcod = dr["t_estcod"].ToString().Trim();
            // Each double is read on its own, and nothing here checks the eight figures against
            // one another. A NULL in one becomes 0.0 without changing the rest.
            this.t_abertura = (dr["t_abertura"] is DBNull) ? 0.0 : Convert.ToDouble(dr["t_abertura"]);
            this.t_entrada = (dr["t_entrada"] is DBNull) ? 0.0 : Convert.ToDouble(dr["t_entrada"]);
            this.t_disponi = (dr["t_disponi"] is DBNull) ? 0.0 : Convert.ToDouble(dr["t_disponi"]);
            this.t_saida = (dr["t_saida"] is DBNull) ? 0.0 : Convert.ToDouble(dr["t_saida"]);
            this.t_escrit = (dr["t_escrit"] is DBNull) ? 0.0 : Convert.ToDouble(dr["t_escrit"]);
            this.t_perda = (dr["t_perda"] is DBNull) ? 0.0 : Convert.ToDouble(dr["t_perda"]);
            this.t_ganho = (dr["t_ganho"] is DBNull) ? 0.0 : Convert.ToDouble(dr["t_ganho"]);
            this.t_fechafis = (dr["t_fechafis"] is DBNull) ? 0.0 : Convert.ToDouble(dr["t_fechafis"]);
            // Day and month are both 1, so the literal parses to DateTime.MinValue whether the
            // current culture reads the day or the month first.
            this.t_data = (dr["t_data"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["t_data"]);
            this.t_gerado = dr["t_gerado"].ToString().Trim();
        }

        public double t_abertura { get; set; }

        public double t_disponi { get; set; }

        public DateTime t_data { get; set; }

        public double t_entrada { get; set; }

        public double t_escrit { get; set; }

        public double t_fechafis { get; set; }

        public double t_ganho { get; set; }

        public string t_gerado { get; set; }

        public string t_estcod { get; set; }

        public double t_perda { get; set; }

        public double t_saida { get; set; }

        public int t_tanque { get; set; }
    }
}
