/*
 * Maps one PostgreSQL result row into a mechanic work-hour record. The reader constructor first
 * builds the related CL_Particip, CL_Tpserv and CL_Mecanico objects from the same row. It then
 * reads this record's own columns, turning database nulls into 0, the first day of year 1, or an
 * empty string. Finally it copies display names from the related objects and recomputes the
 * service value when the time is positive.
 */
using System;
using Npgsql;
using System.Data.Common;

namespace CLASSE
{
    public class CL_Horamec
    {
        public int h_cod { get; set; }
        public DateTime h_data { get; set; }
        public int h_meccod { get; set; }
        public String h_codserv { get; set; }
        public String h_modelo { get; set; }
        public double h_tempopd { get; set; }
        public int h_oserv { get; set; }
        public int h_requis { get; set; }
        public double h_inicio { get; set; }
        public double h_fim { get; set; }
        public DateTime h_datainic { get; set; }
        public DateTime h_datafim { get; set; }
        public double h_tempore { get; set; }
        public int h_codcli { get; set; }
        public String h_tpserv { get; set; }
        public int h_cliant { get; set; }
        public String h_finaliz { get; set; }
        public String h_usuar { get; set; }
        public DateTime h_dtafinal { get; set; }
        public String h_marcar { get; set; }
        public double h_hextra { get; set; }
        public double h_produ { get; set; }
        public double h_vlrreal { get; set; }
        public double h_vlrcobr { get; set; }
        public int h_tarefa { get; set; }
        public String h_tipotare { get; set; }
        public double h_vlserv { get; set; }

        public String h_mecnome { get; set; }
        public String h_nomeserv { get; set; }
        public String h_clinome { get; set; }

        /// <summary>
        /// These are built from the same reader row as the record, so the query feeding the reader
        /// constructor must also supply their columns.
        /// </summary>
        public CL_Particip particip { get; set; }
        public CL_Tpserv tpserv { get; set; }
        public CL_Mecanico mecanico { get; set; }

        /// <summary>
        /// The reader constructor does not set these five values, so they stay at zero until
        /// something assigns them.
        /// </summary>
        public double carga_horaria { get; set; }
        public double tempo_parado { get; set; }
        public double perc_produtivo { get; set; }
        public double perc_parado { get; set; }
        public double perc_hextra { get; set; }

        /// <summary>
        /// Leaves every property at its default: zero for numbers, DateTime.MinValue for dates, and
        /// null for strings and related objects.
        /// </summary>
        public CL_Horamec()
        {

        }
        public CL_Horamec(NpgsqlDataReader dr)
        {
           // The related objects are created before the scalar columns because the name copies and
           // the value calculation at the end read from them.
           particip = new CL_Particip(dr);
           tpserv = new CL_Tpserv(dr);
           mecanico = new CL_Mecanico(dr);

           h_cod = dr["h_cod"] is DBNull ? 0 : Convert.ToInt32(dr["h_cod"]);
           h_cliant = dr["h_cliant"] is DBNull ? 0 : Convert.ToInt32(dr["h_cliant"]);
           h_codcli = dr["h_codcli"] is DBNull ? 0 : Convert.ToInt32(dr["h_codcli"]);
           // Text columns skip the DBNull check because DBNull.ToString() yields an empty string,
           // so a null column ends up as "" after Trim.
           h_codserv = (dr["h_codserv"]).ToString().Trim();
           // A null date becomes January 1 of year 1, the same value as DateTime.MinValue.
           h_data = dr["h_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["h_data"]);
           h_datafim = dr["h_datafim"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["h_datafim"]);
           h_datainic = dr["h_datainic"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["h_datainic"]);
           h_dtafinal = dr["h_dtafinal"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["h_dtafinal"]);
           h_fim = dr["h_fim"] is DBNull ? 0 : Convert.ToDouble(dr["h_fim"]);
           h_finaliz = (dr["h_finaliz"]).ToString().Trim();
           h_hextra = dr["h_hextra"] is DBNull ? 0 : Convert.ToDouble(dr["h_hextra"]);
           h_inicio = dr["h_inicio"] is DBNull ? 0 : Convert.ToDouble(dr["h_inicio"]);
           h_marcar = (dr["h_marcar"]).ToString().Trim();
           h_meccod = dr["h_meccod"] is DBNull ? 0 : Convert.ToInt32(dr["h_meccod"]);
           h_modelo = (dr["h_modelo"]).ToString().Trim();
           h_oserv = dr["h_oserv"] is DBNull ? 0 : Convert.ToInt32(dr["h_oserv"]);
           h_produ = dr["h_produ"] is DBNull ? 0 : Convert.ToDouble(dr["h_produ"]);
           h_requis = dr["h_requis"] is DBNull ? 0 : Convert.ToInt32(dr["h_requis"]);
           h_tarefa = dr["h_tarefa"] is DBNull ? 0 : Convert.ToInt32(dr["h_tarefa"]);
           h_tempopd = dr["h_tempopd"] is DBNull ? 0 : Convert.ToDouble(dr["h_tempopd"]);
           h_tempore = dr["h_tempore"] is DBNull ? 0 : Convert.ToDouble(dr["h_tempore"]);
           h_tipotare = (dr["h_tipotare"]).ToString().Trim();
           h_tpserv = (dr["h_tpserv"]).ToString().Trim();
           h_usuar = (dr["h_usuar"]).ToString().Trim();
           h_vlrcobr = dr["h_vlrcobr"] is DBNull ? 0 : Convert.ToDouble(dr["h_vlrcobr"]);
           h_vlrreal = dr["h_vlrreal"] is DBNull ? 0 : Convert.ToDouble(dr["h_vlrreal"]);
           h_vlserv = dr["h_vlserv"] is DBNull ? 0 : Convert.ToDouble(dr["h_vlserv"]);

            h_mecnome = mecanico.mec_nome;
            h_nomeserv = tpserv.ts_nome;
            h_clinome = particip.p_nome;

            // A positive h_tempore replaces the h_vlserv read above with time times the service
            // type's unit price, rounded to two decimals. For example, 2.5 times 33.333 gives
            // 83.3325, which is stored as 83.33. When the time is zero or negative, the database
            // value is kept.
            if (h_tempore > 0)
            {
                h_vlserv = Math.Round(h_tempore * tpserv.ts_vlrunit,2);
            }
        }
    }

}
