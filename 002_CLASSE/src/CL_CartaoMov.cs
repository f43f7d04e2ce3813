/*
 * A plain property holder with only a parameterless constructor, so every value, including m_data,
 * has to be assigned by the caller; unset numbers read as 0 and unset strings as null.
 */
using System;

namespace CLASSE
{    
    public class CL_CartaoMov
    {
        public int m_id { get; set; }
        public int m_cartao { get; set; }
        public int m_tipo { get; set; }
        public double m_valor { get; set; }
        public string m_estcod { get; set; }
        public double m_qtde { get; set; }
        public double m_unit { get; set; }
        public int m_forma { get; set; }
        public DateTime m_data { get; set; }
        public int m_dalbetor { get; set; }
        public string m_estnome { get; set; }
        public string m_nomeforma { get; set; }
        public string m_usuario { get; set; }
        public double m_saldo { get; set; }
        
        public CL_CartaoMov()
        {
        }
    }
}
