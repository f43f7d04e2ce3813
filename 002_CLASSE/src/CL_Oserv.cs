using System;
using System.Collections.Generic;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// A service order (oserv): customer, equipment, technician, the services asked for and done,
    /// its requisitions (requis) and photos, and the note it was billed on (o_nota, o_serienf).
    /// </summary>
    public class CL_Oserv
    {
        public int o_cod { get; set; }
        public DateTime o_emis { get; set; }
        public DateTime o_apr { get; set; }
        public int o_clicod { get; set; }
        public int o_codend { get; set; }
        public int o_vend { get; set; }
        public int o_condic { get; set; }
        public double o_valor { get; set; }
        public string o_serv { get; set; }
        public string o_servexec { get; set; }
        public string o_nexec { get; set; }
        public string o_aparelho { get; set; }
        public string o_aces { get; set; }
        public string o_obs { get; set; }
        public string o_obsentrada { get; set; }
        public string o_assina { get; set; }
        public string o_dtprev { get; set; }
        public string o_hrprev { get; set; }
        public string o_impfoto { get; set; }
        public string o_imprequis { get; set; }
        public string o_nomeMecanic { get; set; }
        public int o_nota { get; set; }
        public string o_serienf { get; set; }
        /// <summary>
        /// Ticked in the grid to bill the order.
        /// </summary>
        public bool o_faturar { get; set; }
        public CL_Particip particip { get; set; }
        public CL_Equipamento equip { get; set; }
        public CL_Mecanico tecnico { get; set; }
        public List<CL_Requis> requis { get; set; }
        public List<CL_Oserv_fotos> fotos { get; set; }

        public CL_Oserv()
        {
        }

        /// <summary>
        /// Reads an oserv row joined with its customer (particip, on o_clicod). The invoice series
        /// is the o_serie column.
        /// </summary>
        public CL_Oserv(NpgsqlDataReader dr)
        {
            o_cod = dr["o_cod"] is DBNull ? 0 : Convert.ToInt32(dr["o_cod"]);
            o_emis = dr["o_emis"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["o_emis"]);
            o_clicod = dr["o_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["o_clicod"]);
            o_codend = dr["o_codend"] is DBNull ? 0 : Convert.ToInt32(dr["o_codend"]);
            o_vend = dr["o_vend"] is DBNull ? 0 : Convert.ToInt32(dr["o_vend"]);
            o_condic = dr["o_condic"] is DBNull ? 0 : Convert.ToInt32(dr["o_condic"]);
            o_valor = dr["o_valor"] is DBNull ? 0 : Convert.ToDouble(dr["o_valor"]);
            o_aparelho = dr["o_aparelho"].ToString().Trim();
            o_serv = dr["o_serv"].ToString().Trim();
            o_obs = dr["o_obs"].ToString().Trim();
            o_nota = dr["o_nota"] is DBNull ? 0 : Convert.ToInt32(dr["o_nota"]);
            o_serienf = dr["o_serie"].ToString().Trim();
            particip = new CL_Particip(dr);
        }
    }
}
