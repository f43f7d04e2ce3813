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
    }
}
