/*
 * Plain holder for one date's money totals. Nothing here fills or computes them, so a new instance
 * has every amount at 0 and m_data at DateTime.MinValue.
 */
using System;
using System.Data.SqlClient;

namespace CLASSE
{
    public class CL_Movdia
    {

        public DateTime m_data { get; set; }
        public Double m_avista { get; set; }
        public Double m_aprazo { get; set; }
        public Double m_receb { get; set; }
        public Double m_pgto { get; set; }

        public Double m_naoreceb { get; set; }
        public Double m_naopg { get; set; }
        public Double m_atrasreceb { get; set; }
        public Double m_atraspg { get; set; }


        public CL_Movdia()
        {

        }

    }
}
