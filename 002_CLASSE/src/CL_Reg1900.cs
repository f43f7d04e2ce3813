/*
 * Data holder filled property by property. Every property has a public setter, and there is no
 * row-reading constructor.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_Reg1900 {

        public int t_id { get; set; } = 0;
        public string t_reg { get; set; } = null;
        public int t_particip { get; set; } = 0;
        public string t_moddoc { get; set; } = null;
        public string t_serie { get; set; } = null;
        public int t_nota { get; set; } = 0;
        /// <summary>
        /// t_data and t_estcod have no initializer, so they start at DateTime.MinValue and null.
        /// </summary>
        public DateTime t_data { get; set; }
        public string t_estcod { get; set; }
        public int t_ajite { get; set; } = 0;
        public double t_vlricms { get; set; } = 0;
        public int t_tipo { get; set; } = 0;

        public CL_Reg1900() {

        }

    }
}
