/*
 * Holds one condominium row read from PostgreSQL, building the linked participant and development
 * from the same row and copying their names into read-only properties.
 */
using Hiro;
using Npgsql;
using Operacoes;
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Newtonsoft.Json;
using System.Data.SqlTypes;

namespace CLASSE {
    public class CL_Condominio {

        public CL_Particip particip { get; set; }
        public CL_Empreendimento empreend { get; set; }
         public int c_id { get; set; }
        public int c_condomi { get; set; }
        public int c_diavcto { get; set; }
        public int c_clicod { get; set; }
        public string c_nomecond { get; private set; }
        public string c_nomepart { get; private set; }
        public bool c_gera { get; set; }
        public int c_txbol { get; set; }
        public string c_ultatuliz { get; set; }
        public double c_valor { get; set; }
        public double c_funres { get; set; }
        public string c_obs { get; set; }
        public string c_dtavcto { get; set; }
        public CL_Condominio() { }


        /// <summary>
        /// Reads the current row of dr, which must expose c_id, c_condomi, c_diavcto and c_clicod
        /// plus the columns the two nested constructors read.
        /// </summary>
        public CL_Condominio(NpgsqlDataReader dr) {
            particip = new CL_Particip(dr);
            empreend = new CL_Empreendimento(dr);
            // SQL NULL maps to 0, so a null id looks like id 0.
            c_id = dr["c_id"] is DBNull ? 0 : System.Convert.ToInt32(dr["c_id"]);
            c_condomi = dr["c_condomi"] is DBNull ? 0 : System.Convert.ToInt32(dr["c_condomi"]);
            c_diavcto = dr["c_diavcto"] is DBNull ? 0 : System.Convert.ToInt32(dr["c_diavcto"]);
            c_clicod = dr["c_clicod"] is DBNull ? 0 : System.Convert.ToInt32(dr["c_clicod"]);
            // Copied once; later changes to empreend or particip leave these names unchanged.
            c_nomecond = empreend.emp_nome;
            c_nomepart = particip.p_nome;
            // Every reader-built row gets c_gera true; the remaining fields keep defaults.
            c_gera = true;
        }



    }
}
