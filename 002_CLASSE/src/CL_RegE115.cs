/*
 * Data holder with one integer, one double and four string properties, all set by callers. Without
 * using System, any DateTime or Convert use added here needs that import.
 */
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_RegE115 {

        public int e_id { get; set; } = 0;
        public string e_reg { get; set; } = null;
        public string e_codinf { get; set; } = null;
        public double e_valor { get; set; } = 0;
        public string e_cfop { get; set; } = null;
        public string e_descompl { get; set; } = null;

        public CL_RegE115() {

        }

    }
}
