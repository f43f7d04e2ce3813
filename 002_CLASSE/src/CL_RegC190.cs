/*
 * Data holder that callers fill through setters, with no database constructor. It has no using
 * System, and only the built-in keywords int, double and string appear, so adding DateTime or
 * Convert here would need that import.
 */
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_RegC190 {

        public int c_id { get; set; } = 0;
        /// <summary>
        /// String properties have no initializer and start as null, while numeric ones start at
        /// zero. c_obs, c_nota, c_tpmov and c_clicod are integers, not text.
        /// </summary>
        public string c_cst { get; set; }
        public string c_cfop { get; set; }
        public double c_alicm { get; set; } = 0;
        public double c_vloper { get; set; } = 0;
        public double c_bsicm { get; set; } = 0;
        public double c_vlicm { get; set; } = 0;
        public double c_vlbasest { get; set; } = 0;
        public double c_vlicmsst { get; set; } = 0;
        public double c_redbase { get; set; } = 0;
        public double c_ipi { get; set; } = 0;
        public int c_obs { get; set; } = 0 ;
        public string c_tipo { get; set; }
        public string c_gerado { get; set; }
        public string c_imposto { get; set; }
        public int c_nota { get; set; } = 0;
        public string c_serie { get; set; }
        public int c_tpmov { get; set; } = 0;
        public int c_clicod { get; set; } = 0;

        public CL_RegC190() {

        }

    }
}
