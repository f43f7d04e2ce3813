/*
 * Classes that XmlSerializer fills from distribution XML. loteDistDFeInt gathers docZip entries,
 * reading only their schema and NSU attributes. resEvento and resNFe are roots in the nfe
 * namespace holding event and invoice summaries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CLASSE.SerializerXmlDFe.ModelSerialization
{
    public class docZip
    {
        [XmlAttribute("schema")]
        public string schema { get; set; }

        [XmlAttribute("NSU")]
        public string NSU { get; set; }

    }

    public class loteDistDFeInt
    {
        /// <summary>
        /// Each docZip sibling is added as one entry, in order, with no wrapper element.
        /// </summary>
        [XmlElement("docZip")]
        public List<docZip> docZip {get;set;}
    }

    [XmlRoot(ElementName = "resEvento", Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class resEvento
    {
        public int cOrgao { get; set; }

        public string CNPJ { get; set; }

        public string chNFe { get; set; }

        /// <summary>
        /// Both timestamps are non-nullable, so a missing element leaves DateTime.MinValue.
        /// </summary>
        public DateTime dhEvento { get; set; }

        public string tpEvento { get; set; }

        public int nSeqEvento { get; set; }

        public string xEvento { get; set; }

        public DateTime dhRecbto { get; set; }

        public string nProt { get; set; }
    }

    [XmlRoot(ElementName = "resNFe", Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class resNFe
    {
        public string chNFe { get; set; }

        public string CNPJ { get; set; }

        public string xNome { get; set; }

        public string IE { get; set; }

        public DateTime dhEmi { get; set; }

        public int tpNF { get; set; }

        /// <summary>
        /// vNF is read culture-invariantly, so "1500.50" becomes 1500.5.
        /// </summary>
        public double vNF { get; set; }

        public string digVal { get; set; }

        public DateTime dhRecbto { get; set; }

        public string nProt { get; set; }

        public int cSitNFe { get; set; }
    }



}
