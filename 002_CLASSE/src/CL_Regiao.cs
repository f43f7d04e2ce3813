/*
 * Holds a code, name and note, built either empty or from the current row of an NpgsqlDataReader.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_Regiao {

        public int r_codigo { get; set; } = 0;
        public string r_nome { get; set; }
        public string r_obs { get; set; }

        /// <summary>
        /// The reader must already sit on a row. A DBNull code becomes 0, and DBNull text becomes
        /// an empty trimmed string.
        /// </summary>
        public CL_Regiao(NpgsqlDataReader dr) {
            r_codigo = dr["r_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["r_codigo"]);
            r_nome = dr["r_nome"].ToString().Trim();
            r_obs = dr["r_obs"].ToString().Trim();
        }

        public CL_Regiao() {

        }

    }
}
