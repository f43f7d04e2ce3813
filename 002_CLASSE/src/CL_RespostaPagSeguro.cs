/*
 * Holds every response field as a string, date and time included, filled by callers through
 * setters. Nothing here parses or checks the values, and only the string keyword is used, so no
 * using System is needed.
 */
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_RespostaPagSeguro {

        public string xMotivo { get; set; }
        public string bin { get; set; }
        public string cardBrand { get; set; }
        public string date { get; set; }
        public string holder { get; set; }
        public string hostNsu { get; set; }
        public string message { get; set; }
        public string rawBuffer { get; set; }
        public string terminalSerialNumber { get; set; }
        public string time { get; set; }
        public string transactionCode { get; set; }
        public string userReference { get; set; }


        public CL_RespostaPagSeguro() {

        }
    }
}
