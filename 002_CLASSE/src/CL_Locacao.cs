using System;

namespace CLASSE
{
    /// <summary>
    /// An equipment rental contract as printed on the rental report: tenant, contract number and
    /// period (l_tempo units of l_dmy: D days, M months, Y or A years, from l_emis to l_dev).
    /// </summary>
    public class CL_Locacao
    {
        public int l_cod { get; set; }
        public int l_contr { get; set; }
        public DateTime l_emis { get; set; }
        public DateTime l_dev { get; set; }
        public int l_tempo { get; set; }
        public string l_dmy { get; set; }
        public CL_Particip particip { get; set; }

        public CL_Locacao()
        {
        }
    }
}
