/*
 * Holds one visit row together with CL_Particip, CL_Convenio, CL_Partcomplende and CL_Status
 * objects built from the same Npgsql row. The reader constructor builds those four objects first.
 * It then copies names from them into the flat fields v_nomevend, v_clinome and v_descproblema,
 * and maps the visit's own columns, turning NULL into 0, "" or DateTime.MinValue. The
 * parameterless constructor creates empty nested objects instead, so none of the four is null on
 * either path. The reader must already sit on a row, and the query must supply both the visit
 * columns and the columns the four nested types read.
 */
using System;
using Npgsql;
using System.ComponentModel.DataAnnotations;

namespace CLASSE
{
    public class CL_Visita
    {
        public CL_Particip particip { get; set; }
        public CL_Convenio vendedor { get; set; }
        public CL_Partcomplende partcompl { get; set; }
        public CL_Status status { get; set; }

        public int v_lcto { get; set; }
        public int v_clicod { get; set; }
        public DateTime v_ultvisit { get; set; }
        public DateTime v_prvvda { get; set; }
        public DateTime v_venda { get; set; }
        public int v_pedido { get; set; }
        public Int32 v_vend { get; set; }
        public string v_desc { get; set; }
        public DateTime v_prxvis { get; set; }
        public string v_hist1 { get; set; }
        public string v_hist2 { get; set; }
        public string v_hist3 { get; set; }
        public string v_hist4 { get; set; }
        public string v_hist5 { get; set; }
        public string v_hist6 { get; set; }
        public string v_hora { get; set; }
        public DateTime v_atendido { get; set; }
        public string v_dthoraat { get; set; }
        public string v_gerado { get; set; }
        public int v_codend { get; set; }
        public int v_idumov { get; set; } 
        public string v_situac { get; set; } 
        public string v_foto { get; set; }
        public string v_ahora { get; set; }
        public string v_conclui { get; set; }
        public string v_motivo { get; set; }
        public string v_assina { get; set; }
        public string v_nomevend { get; set; }
        public string v_clinome { get; set; }
        public string v_turno { get; set; }
        public string v_versao { get; set; }
        public string v_canal { get; set; }
        public int v_status { get; set; }
        public string v_descricao { get; set; }
        public string v_descproblema { get; set; }

        /// <summary>
        /// With the nested objects created up front, callers can set fields such as particip.p_nome
        /// directly, without a null check first.
        /// </summary>
        public CL_Visita()
        {
            particip = new CL_Particip();
            vendedor = new CL_Convenio();
            partcompl = new CL_Partcomplende();
            status = new CL_Status();
        }

        public CL_Visita(NpgsqlDataReader dr)
        {
            // All four objects share the reader and read from its current row. They must exist
            // before the name copies below, which dereference them.
            particip = new CL_Particip(dr);
            vendedor = new CL_Convenio(dr);
            partcompl = new CL_Partcomplende(dr);
            status = new CL_Status(dr);

            // Each name is copied once, so later reassigning vendedor.con_nome or particip.p_nome
            // does not change v_nomevend or v_clinome.
            v_nomevend = vendedor.con_nome;
            v_clinome = particip.p_nome;
            v_lcto = dr["v_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["v_lcto"]);
            v_clicod = dr["v_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["v_clicod"]);
            // A NULL date becomes Convert.ToDateTime("01/01/0001"), which is DateTime.MinValue,
            // the same as default(DateTime). Day and month are both 1, so the result does not
            // depend on the culture's date order.
            v_ultvisit = dr["v_ultvisit"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["v_ultvisit"]);
            v_prvvda = dr["v_prvvda"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["v_prvvda"]);
            v_venda = dr["v_venda"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["v_venda"]);
            v_pedido = dr["v_pedido"] is DBNull ? 0 : Convert.ToInt32(dr["v_pedido"]);
            v_vend = dr["v_vend"] is DBNull ? 0 : Convert.ToInt32(dr["v_vend"]);
            v_desc = dr["v_desc"].ToString().Trim();
            v_prxvis = dr["v_prxvis"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["v_prxvis"]);
            v_hist1 = dr["v_hist1"].ToString().Trim();
            v_hist2 = dr["v_hist2"].ToString().Trim();
            v_hist3 = dr["v_hist3"].ToString().Trim();
            v_hist4 = dr["v_hist4"].ToString().Trim();
            v_hist5 = dr["v_hist5"].ToString().Trim();
            v_hist6 = dr["v_hist6"].ToString().Trim();
            v_hora = dr["v_hora"].ToString().Trim();
            v_atendido = dr["v_atendido"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["v_atendido"]);
            // Kept as text, so NULL gives "" here, whereas the date field v_atendido gets
            // DateTime.MinValue.
            v_dthoraat = dr["v_dthoraat"].ToString().Trim();
            v_gerado = dr["v_gerado"].ToString().Trim();
            v_codend = dr["v_codend"] is DBNull ? 0 : Convert.ToInt32(dr["v_codend"]);
            v_idumov = dr["v_idumov"] is DBNull ? 0 : Convert.ToInt32(dr["v_idumov"]);
            v_situac = dr["v_situac"].ToString().Trim();
            v_foto = dr["v_foto"].ToString().Trim();
            v_ahora = dr["v_ahora"].ToString().Trim();
            v_conclui = dr["v_conclui"].ToString().Trim();
            v_motivo = dr["v_motivo"].ToString().Trim();
            v_assina = dr["v_assina"].ToString().Trim();
            v_turno = dr["v_turno"].ToString().Trim();
            v_versao = dr["v_versao"].ToString().Trim();
            v_canal = dr["v_canal"].ToString().Trim();
            v_status = dr["v_status"] is DBNull ? 0 : Convert.ToInt32(dr["v_status"]);

            v_descricao = dr["v_descricao"].ToString().Trim();
            // Takes the name from the status object built out of this row, so v_status holds the
            // number and v_descproblema holds status text.
            v_descproblema = status.s_nome;
        }
    }
}
