/*
 * Holds a code and a name, built either empty or from the current reader row.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_Reparo {
        public int r_cod { get; set; } = 0;
        public string r_nome { get; set; } = null;

        public CL_Reparo() { }

        /// <summary>
        /// A DBNull r_cod becomes 0. r_nome goes through ToString and Trim, so DBNull gives an
        /// empty string instead of the default null.
        /// </summary>
        public CL_Reparo(NpgsqlDataReader dr) {
            r_cod = dr["r_cod"] is DBNull ? 0 : Convert.ToInt32(dr["r_cod"]);
            r_nome = dr["r_nome"].ToString().Trim();
        }
    }
}
