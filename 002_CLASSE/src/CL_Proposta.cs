using System;

namespace CLASSE
{
    /// <summary>
    /// A crop insurance proposal as listed on the proposals report; the report turns the crop and
    /// insurer codes into names and works out the commissions.
    /// </summary>
    public class CL_Proposta
    {
        public DateTime p_data { get; set; }
        public int p_safra { get; set; }
        public string p_cultura { get; set; }
        public string p_seguradora { get; set; }
        public string p_corretor { get; set; }
        public double p_area { get; set; }
        public double p_impSegurado { get; set; }
        public double p_premioSegurado { get; set; }
        public double p_premioTotal { get; set; }
        public double p_perseguradora { get; set; }
        public double p_comissaoBruta { get; set; }
        public double p_imposto { get; set; }
        public double p_comissaoLiquida { get; set; }
        public double p_parccomis { get; set; }
        public double p_vlrparceiro { get; set; }

        public CL_Proposta()
        {
        }
    }
}
