using System;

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
    }
}
