/*
 * Flat data holder mixing p_, est_ and mov_ properties in one object, filled by callers through
 * setters. There is no row-reading constructor.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_RelPgtoNotaNfe {

        public int p_nota { get; set; } = 0;
        public string p_serie { get; set; }
        public DateTime p_data { get; set; }
        public int p_forma { get; set; } = 0;
        /// <summary>
        /// p_formadescri and the later p_formas are separate strings beside the integer p_forma.
        /// Nothing in this class derives one from another.
        /// </summary>
        public string p_formadescri { get; set; }
        public double p_valor { get; set; } = 0;
        public double p_troco { get; set; } = 0;
        public string est_cod { get; set; }
        public string est_nome { get; set; }
        public double mov_qtdade { get; set; } = 0;
        public double mov_valor { get; set; } = 0;
        public double mov_valor1 { get; set; } = 0;
        public int mov_nfid { get; set; } = 0;
        public string p_formas { get; set; }

        public CL_RelPgtoNotaNfe() {

        }


    }
}
