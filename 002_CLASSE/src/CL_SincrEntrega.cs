using System;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// One delivery event read back from the field app during synchronization (attempt, delivery
    /// or failure), with the receiver's data, the reason and the photo link, as the
    /// synchronization grid shows it.
    /// </summary>
    public class CL_SincrEntrega
    {
        public int e_id { get; set; }
        public int e_idapp { get; set; }
        public long e_identreg { get; set; }
        public DateTime e_data { get; set; }
        public string e_status { get; set; }
        public int e_tentat { get; set; }
        public string e_motivo { get; set; }
        public string e_obs { get; set; }
        public string e_recebedor { get; set; }
        public string e_tpdoc { get; set; }
        public string e_doc { get; set; }
        public string e_tpreceb { get; set; }
        public string e_foto { get; set; }

        public CL_SincrEntrega()
        {
        }

        /// <summary>
        /// Reads a sincr_entrega row (an event already recorded); NULL numbers become 0.
        /// </summary>
        public CL_SincrEntrega(NpgsqlDataReader dr)
        {
            e_id = dr["e_id"] is DBNull ? 0 : Convert.ToInt32(dr["e_id"]);
            e_idapp = dr["e_idapp"] is DBNull ? 0 : Convert.ToInt32(dr["e_idapp"]);
            e_identreg = dr["e_identreg"] is DBNull ? 0 : Convert.ToInt64(dr["e_identreg"]);
            e_data = dr["e_data"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["e_data"]);
            e_status = dr["e_status"].ToString().Trim();
            e_tentat = dr["e_tentat"] is DBNull ? 0 : Convert.ToInt32(dr["e_tentat"]);
            e_motivo = dr["e_motivo"].ToString().Trim();
            e_obs = dr["e_obs"].ToString().Trim();
            e_recebedor = dr["e_recebedor"].ToString().Trim();
            e_tpdoc = dr["e_tpdoc"].ToString().Trim();
            e_doc = dr["e_doc"].ToString().Trim();
            e_tpreceb = dr["e_tpreceb"].ToString().Trim();
            e_foto = dr["e_foto"].ToString().Trim();
        }
    }
}
