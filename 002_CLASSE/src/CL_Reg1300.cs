/*
 * Plain data holder whose values callers set one by one through public setters. Unlike some
 * classes beside it, it has no constructor that reads a database row.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_Reg1300 {

        /// <summary>
        /// Numeric properties default to zero and strings to null. r_data stays at
        /// DateTime.MinValue until a caller sets it.
        /// </summary>
        public int r_id { get; set; } = 0;
        public string r_estcod { get; set; } = null;
        public DateTime r_data { get; set; }
        public double r_abertura { get; set; } = 0;
        public double r_entrada { get; set; } = 0;
        public double r_disponi { get; set; } = 0;
        public double r_saidas { get; set; } = 0;
        public double r_escritu { get; set; } = 0;
        public double r_perda { get; set; } = 0;
        public double r_ganho { get; set; } = 0;
        public double r_fisico { get; set; } = 0;
        public string r_tpprod { get; set; } = null;
        public int r_ngrupo { get; set; } = 0;
        public int r_nsgrup { get; set; } = 0;

        public CL_Reg1300() {

        }

    }
}
