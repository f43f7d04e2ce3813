/*
 * Holds the data of one invoice manifest event: the invoice number, series, supplier, issue date
 * and access key, plus the event's reason, justification, protocol and description. The
 * constructor sets nothing.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CLASSE
{
    public class CL_ManisfestoNf
    {
        public int m_id { get; set; }
        public int m_nfid { get; set; }
        public Int64 m_nota { get; set; }
        public String m_serie { get; set; }
        public int m_fornec { get; set; }
        public DateTime m_emissao { get; set; }
        public String m_chavenf { get; set; }
        public String m_motivo { get; set; }
        public String m_justific { get; set; }
        public String m_protocol { get; set; }
        public String m_descevent { get; set; }

        public CL_ManisfestoNf()
        {

        }
    }
}
