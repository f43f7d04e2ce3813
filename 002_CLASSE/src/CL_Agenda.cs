/*
 * Maps one row from an NpgsqlDataReader into a CL_Agenda entry and a CL_Particip built from the
 * same row. NULL integers become 0, and NULL date columns fall back to year 1, January 1, which is
 * DateTime's minimum, so an unset date shows as that value. Text columns are trimmed, with DBNull
 * reading as an empty string. The client name is not read from a column of its own but copied from
 * the participant, so the participant has to be constructed before it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Npgsql;
using CLASSE;

namespace CLASSE
{
    public class CL_Agenda
    {
        public int a_id { get; set; }
        public System.DateTime a_dtalcto { get; set; }
        public System.DateTime a_data { get; set; }
        public System.DateTime a_hora { get; set; }
        public int a_usuario { get; set; }
        public string a_assunto { get; set; }
        public string a_avisar { get; set; }
        public string a_obs { get; set; }
        public int a_clicod { get; set; }
        public string a_cliente { get; set; }
        public string a_localid { get; set; }
        public string a_equipa { get; set; }
        public string a_mecanico { get; set; }
        public int a_os { get; set; }
        public string a_tipo { get; set; }
        public string a_modelo { get; set; }
        public string a_leitura { get; set; }
        public DateTime a_movdig { get; set; }
        public DateTime a_dataf { get; set; }
        public string a_cor { get; set; }
        public string a_usucad { get; set; }
        public int a_dupid { get; set; }
        public CL_Particip particip { get; set; }
       
        public CL_Agenda() { }
        /// <summary>
        /// The parameterless constructor leaves every field at its default, including a null
        /// particip.
        /// </summary>
        public CL_Agenda(NpgsqlDataReader dr)
        {
            particip = new CL_Particip(dr);
            a_id = dr["a_id"] is DBNull ? 0 : Convert.ToInt32(dr["a_id"]);
            // Parsing "01/01/0001" yields the same date whether the culture reads day or month
            // first, because both parts are 1.
            a_dtalcto = dr["a_dtalcto"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_dtalcto"]);
            a_data = dr["a_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_data"]);
            a_hora = dr["a_hora"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_hora"]);
            a_usuario = dr["a_usuario"] is DBNull ? 0 : Convert.ToInt32(dr["a_usuario"]);
            a_assunto = dr["a_assunto"].ToString().Trim();
            a_avisar = dr["a_avisar"].ToString().Trim();
            a_obs = dr["a_obs"].ToString().Trim();
            a_clicod = dr["a_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["a_clicod"]);
            // Depends on particip having been set at the top of the constructor; moving that
            // assignment below this line would throw a NullReferenceException.
            a_cliente = particip.p_nome;
            a_localid = dr["a_localid"].ToString().Trim();
            a_equipa = dr["a_equipa"].ToString().Trim();
            a_mecanico = dr["a_mecanico"].ToString().Trim();
            a_os = dr["a_os"] is DBNull ? 0 : Convert.ToInt32(dr["a_os"]);
            a_tipo = dr["a_tipo"].ToString().Trim();
            a_modelo = dr["a_modelo"].ToString().Trim();
            a_leitura = dr["a_leitura"].ToString().Trim();
            a_movdig = dr["a_movdig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_movdig"]);
            a_usucad = dr["a_usucad"].ToString().Trim();
            a_dataf = dr["a_dataf"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["a_dataf"]);
            a_cor = dr["a_cor"].ToString().Trim();
            a_dupid = dr["a_dupid"] is DBNull? 0 : Convert.ToInt32(dr["a_dupid"]);
        }
    }
}
