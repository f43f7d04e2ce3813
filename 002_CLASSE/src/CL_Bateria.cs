/*
 * Holds one heat of a race with its kart and participant, built from a single reader row that must
 * also carry the participant columns. The constructor first builds a CL_Particip from the same
 * row. It then copies that object's p_nome, p_nasc, p_cgc and p_fone values into flat string
 * properties.
 */
using Hiro;
using Operacoes;
using Npgsql;

using System;

namespace CLASSE
{
    public class CL_Bateria
    {
        public CL_Bateria() { }

        public int b_id { get; set; }
        public int b_corrida { get; set; }
        public int b_bateria { get; set; }
        public DateTime b_data { get; set; }
        public string b_horai { get; set; }
        public string b_horaf { get; set; }
        public int b_kart { get; set; }
        public int b_particip { get; set; }
        public int b_responsavel { get; set; }

        public string b_nomepart { get; set; }
        public string b_nomeresp { get; set; }

         public CL_Particip particip { get; set; }
        public CL_Particip responsavel { get; set; }
        public string b_dtnasc { get; set; }
        public string b_cgc { get; set; }
        public string b_dtnascresp { get; set; }
        public string b_cgcresp { get; set; }
        public string b_fone { get; set; }
        public string b_foneresp { get; set; }

        public CL_Bateria(NpgsqlDataReader dr)
        {
            // This is built from the same reader, so it reads the current row. The query must
            // therefore include the columns that CL_Particip reads.
            particip = new CL_Particip(dr);
            b_id = dr["b_id"] is DBNull ? 0 : Convert.ToInt32(dr["b_id"]);
            b_corrida = dr["b_corrida"] is DBNull ? 0 : Convert.ToInt32(dr["b_corrida"]);
            b_bateria = dr["b_bateria"] is DBNull ? 0 : Convert.ToInt32(dr["b_bateria"]);
            b_data = dr["b_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["b_data"]);
            b_horai = dr["b_horai"].ToString().Trim();
            b_horaf = dr["b_horaf"].ToString().Trim();
            b_kart = dr["b_kart"] is DBNull ? 0 : Convert.ToInt32(dr["b_kart"]);
            b_particip = dr["b_particip"] is DBNull ? 0 : Convert.ToInt32(dr["b_particip"]);
            b_responsavel = dr["b_responsavel"] is DBNull ? 0 : Convert.ToInt32(dr["b_responsavel"]);

            b_nomepart = particip.p_nome;
            
            // An unset birth date shows as empty text. The check matches only when the current
            // culture's short date format renders year 1 as 01/01/0001.
            b_dtnasc = particip.p_nasc.ToShortDateString() == "01/01/0001" ? "" : particip.p_nasc.ToShortDateString();
            b_cgc = particip.p_cgc;
            b_fone = particip.p_fone;

            responsavel = new CL_Particip();

        }

    }
}
