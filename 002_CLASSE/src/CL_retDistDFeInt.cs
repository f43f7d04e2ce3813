/*
 * Defines shapes that XmlSerializer fills from NF-e distribution XML in the portalfiscal
 * namespace. CL_retDistDFeInt models a retDistDFeInt response with status, reason, response time
 * and a lot holding one docZip. CL_retDistDFeIntRetorno models a resNFe summary of one invoice.
 */
using System; using System.Xml.Serialization;

namespace CLASSE
{
    [XmlRootAttribute(ElementName = "retDistDFeInt", Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class CL_retDistDFeInt
    {
        public int tpAmb { get; set; }
        public string verAplic { get; set; }
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public string chave { get; set; }
        public DateTime dhResp { get; set; }
        public LoteDistDFeInt loteDistDFeInt { get; set; }

        public class LoteDistDFeInt
        {
            public docZip docZip { get; set; }
        }

        public class docZip
        {
            /// <summary>
            /// schema and NSU are read from attributes of the docZip element, not from child
            /// elements; the element's own text content is not mapped by this class.
            /// </summary>
            [XmlAttribute("schema")]
            public string schema { get; set; }
            [XmlAttribute("NSU")]
            public string NSU { get; set; }
        }
    }

    [XmlRootAttribute(ElementName = "resNFe", Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class CL_retDistDFeIntRetorno
    {
        public string chNFe { get; set; }
        public string CNPJ { get; set; }
        public string xNome { get; set; }
        public string IE { get; set; }
        public DateTime dhEmi { get; set; }
        public int tpNF { get; set; }
        public double vNF { get; set; }
        public string digVal { get; set; }
        public DateTime dhRecbto { get; set; }
        public string nProt { get; set; }
        public int cSitNFe { get; set; }
    }
}
