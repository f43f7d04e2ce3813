/*
 * Builds one object from a joined reader row. The est_ columns are copied both into a nested
 * CL_Est and into flat properties of its own, and the same reader is also passed to CL_Particip.
 * The reader constructor never sets mecanico, veiculo, servico, est_tpprod, est_ngrupo,
 * est_nsgrup, req_codend or req_delete, so they keep their defaults.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using System.Data.SqlClient;
using System.Net.Sockets;
using Microsoft.Win32;

namespace CLASSE {
    public class CL_Reqdel {
        public CL_Est req_est { get; set; }
        public CL_Particip particip { get; set; }
        public CL_Mecanico mecanico { get; set; }
        public CL_Veiculos veiculo { get; set; }
        public CL_Servico servico { get; set; }
        public int req_cod { get; set; } = 0;
        public int req_codcli { get; set; } = 0;
        public DateTime req_data { get; set; }
        public string req_estcod { get; set; } = null;
        public string req_estnome { get; set; } = null;
        public string est_tpprod { get; set; } = null;
        public int est_ngrupo { get; set; } = 0;
        public int est_nsgrup { get; set; } = 0;
        public double req_qtdade { get; set; } = 0;
        public double req_preco { get; set; } = 0;
        public string req_imp { get; set; }
        public int req_codend { get; set; } = 0;
        public string req_delete { get; set; } = null;

        /// <summary>
        /// The reader must sit on a row holding the req_ and est_ columns read here, plus whatever
        /// CL_Particip reads from it. A missing column throws.
        /// </summary>
        public CL_Reqdel(NpgsqlDataReader dr) {

            particip = new CL_Particip(dr);
            // req_est starts empty, and only its code, name, tpprod, ngrupo and nsgrup are filled
            // below.
            req_est = new CL_Est();
            req_cod = dr["req_cod"] is DBNull ? 0 : Convert.ToInt32(dr["req_cod"]);
            req_codcli = dr["req_codcli"] is DBNull ? 0 : Convert.ToInt32(dr["req_codcli"]);
            // A DBNull date parses "01/01/0001", which gives 1 January of year 1, the value of
            // DateTime.MinValue, whichever order the culture puts day and month in.
            req_data = dr["req_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["req_data"]);
            req_est.est_cod = dr["est_cod"].ToString().Trim();
            req_est.est_nome = dr["est_nome"].ToString().Trim();
            // These repeat est_cod and est_nome, so right after construction req_estcod equals
            // req_est.est_cod and req_estnome equals req_est.est_nome. Changing one copy later
            // does not change the other.
            req_estcod = dr["est_cod"].ToString().Trim();
            req_estnome = dr["est_nome"].ToString().Trim();
            req_est.est_tpprod = dr["est_tpprod"].ToString().Trim();
            req_est.est_ngrupo = dr["est_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["est_ngrupo"]);
            req_est.est_nsgrup = dr["est_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["est_nsgrup"]);
            req_qtdade = dr["req_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["req_qtdade"]);
            req_preco = dr["req_preco"] is DBNull ? 0 : Convert.ToDouble(dr["req_preco"]);
            req_imp = dr["req_imp"].ToString().Trim();

        }


        /// <summary>
        /// This constructor leaves req_est and particip null, so reading req_est.est_cod without a
        /// null check throws.
        /// </summary>
        public CL_Reqdel() { }

    }
}
