/*
 * Flat data holder that pairs integer codes with name strings: r_clicod with r_clinome,
 * r_formapgto with r_nomeformapgto, r_ccusto with r_nomeccusto, r_vend with r_nomevend, and
 * r_repres with r_nomerepres.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_RelRecebiveis {

        /// <summary>
        /// No name is looked up from its code here. Each is filled on its own and defaults to 0 or
        /// null.
        /// </summary>
        public int r_clicod { get; set; } = 0;
        public string r_clinome { get; set; }
        public DateTime r_data { get; set; }
        public int r_idmovduprec { get; set; } = 0;
        public int r_idmovcred { get; set; } = 0;
        public double r_valor { get; set; } = 0;
        public int r_formapgto { get; set; } = 0;
        public string r_nomeformapgto { get; set; }
        public int r_ccusto { get; set; } = 0;
        public string r_nomeccusto { get; set; }
        public string r_descricao { get; set; }
        public string r_obs { get; set; }
        public int r_vend { get; set; } = 0;
        public string r_nomevend { get; set; }
        public int r_idchq { get; set; } = 0;
        public int r_dupvend { get; set; } = 0;
        public int r_repres { get; set; } = 0;
        public string r_nomerepres { get; set; }


        public CL_RelRecebiveis() {

        }
    }
}
