using System;
using System.Collections.Generic;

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
    }
}
