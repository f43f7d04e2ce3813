/*
 * Data holder for one report line: a date, three double amounts and a name. Nothing here computes
 * saldo from pagar and receber; callers set all of them.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_RelFluxoCaixa {

        public DateTime vcto { get; set; }
        public double pagar { get; set; } = 0;
        public double receber { get; set; } = 0;
        public double saldo { get; set; } = 0;
        public string nome { get; set; }

        public CL_RelFluxoCaixa() {

        }

    }
}
