using System;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// One part or labour line requested for a service order (req_oserv); the pending quantity
    /// (req_qtpend) is what an invoice still has to bill.
    /// </summary>
    public class CL_Requis
    {
        public int req_cod { get; set; }
        public int req_lcto { get; set; }
        public int req_oserv { get; set; }
        public string req_estcod { get; set; }
        public string req_estnome { get; set; }
        public double req_qtdade { get; set; }
        public double req_qtpend { get; set; }
        public double req_qtfat { get; set; }
        public double req_preco { get; set; }
        public double req_desc { get; set; }
        public double req_vldesc { get; set; }
        public double req_total { get; set; }
        public int req_tribut { get; set; }
        public CL_Particip particip { get; set; }

        public CL_Requis()
        {
        }

        /// <summary>
        /// Reads a requis row. The pending quantity is what was requested less what was already
        /// invoiced (req_qtfat), and the total is quantity times price less the discount.
        /// </summary>
        public CL_Requis(NpgsqlDataReader dr)
        {
            req_cod = dr["req_cod"] is DBNull ? 0 : Convert.ToInt32(dr["req_cod"]);
            req_lcto = dr["req_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["req_lcto"]);
            req_oserv = dr["req_oserv"] is DBNull ? 0 : Convert.ToInt32(dr["req_oserv"]);
            req_estcod = dr["req_estcod"].ToString().Trim();
            req_estnome = dr["req_estnome"].ToString().Trim();
            req_qtdade = dr["req_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["req_qtdade"]);
            req_qtfat = dr["req_qtfat"] is DBNull ? 0 : Convert.ToDouble(dr["req_qtfat"]);
            req_preco = dr["req_preco"] is DBNull ? 0 : Convert.ToDouble(dr["req_preco"]);
            req_desc = dr["req_desc"] is DBNull ? 0 : Convert.ToDouble(dr["req_desc"]);
            req_vldesc = dr["req_vldesc"] is DBNull ? 0 : Convert.ToDouble(dr["req_vldesc"]);
            req_tribut = dr["req_tribut"] is DBNull ? 0 : Convert.ToInt32(dr["req_tribut"]);
            req_qtpend = req_qtdade - req_qtfat;
            req_total = Math.Round(req_qtdade * req_preco - req_vldesc, 2);
        }
    }
}
