/*
 * Holds one record of date, p_turno, duration, quantity and a p_idlavoura link. It has no reader
 * constructor, so callers set every property themselves.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CLASSE
{
    public class CL_Pluviometro
    {
		public int p_id { get; set; }
        public DateTime p_data { get; set; }
        public string p_turno { get; set; }
        public Double p_duracao { get; set; }
        public Double p_qtdade { get; set; }
        public int p_idlavoura { get; set; }
        public CL_Pluviometro()
        {
        }

    }
}
