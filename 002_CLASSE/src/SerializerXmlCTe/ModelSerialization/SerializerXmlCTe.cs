/*
 * Classes that XmlSerializer fills from a processed transport-document XML. The root cteProc holds
 * the document and its protocol, and the document holds infCte. infCte branches into
 * identification, parties, service value, taxes, cargo and billing data, and authorised readers.
 * None of these classes runs any logic: XmlElement and XmlRoot attributes bind element names to
 * properties, and any property without one is matched by its own name. Tax content reuses the ICMS
 * group model from the NFe namespace.
 */
using CLASSE.SerializerXmlDFe.ModelSerialization;
using CLASSE.SerializerXmlNFe.ModelSerialization;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CLASSE.SerializerXmlCTe.ModelSerialization
{
    public class autXML
    {
        public string CNPJ { get; set; }

        public string CPF { get; set; }
    }

    public class cobr
    {
        /// <summary>
        /// The element names fat and dup differ from the property names, so only these attribute
        /// strings bind them; the properties can be renamed, but the strings must match the XML.
        /// </summary>
        [XmlElement("fat")]
        public fat fatura { get; set; }

        [XmlElement("dup")]
        public dup duplicata { get; set; }
    }

    public class Comp
    {
        public string xNome { get; set; }

        /// <summary>
        /// The value is parsed culture-invariantly, so "125.40" becomes 125.4. An absent element
        /// leaves 0, which looks the same as an explicit zero.
        /// </summary>
        public double vComp { get; set; }
    }

    public class CTe
    {
        /// <summary>
        /// The attribute binds the lowercase-e element infCte to the nested InfCTe type.
        /// </summary>
        [XmlElement(ElementName = "infCte")]
        public InfCTe InformacoesCTe{ get; set; }

        public class InfCTe
        {
            [XmlElement("ide")]
            public Identificacao Identificacao { get; set; }

            [XmlElement("emit")]
            public Emitente Emitente { get; set; }

            [XmlElement("rem")]
            public Remetente Remetente { get; set; }

            [XmlElement("dest")]
            public Destinatario Destinatario { get; set; }

            [XmlElement("vPrest")]
            public vPrest vPrest { get; set; }

            [XmlElement("imp")]
            public imp imposto { get; set; }

            [XmlElement("infCTeNorm")]
            public infCTeNorm infCTeNorm { get; set; }

            /// <summary>
            /// With XmlElement on a list, each autXML sibling becomes one entry in document order,
            /// with no wrapper element expected.
            /// </summary>
            [XmlElement("autXML")]
            public List<autXML> autXML { get; set; }

            [XmlElement("infRespTec")]
            public infRespTec infRespTec { get; set; }
        }
    }

    /// <summary>
    /// The file's root must be cteProc in this namespace; any other root makes deserialization
    /// fail, and the loaders turn that failure into null.
    /// </summary>
    [XmlRoot(ElementName = "cteProc", Namespace = "http://www.portalfiscal.inf.br/cte")]
    public class CTeProc
    {
        [XmlAttribute("versao")]
        public string versao { get; set; }

        [XmlAttribute("Id")]
        public string Id { get; set; }

        /// <summary>
        /// The namespace is stated again on the child element so the CTe element is matched in the
        /// same namespace as the root.
        /// </summary>
        [XmlElement("CTe", Namespace = "http://www.portalfiscal.inf.br/cte")]
        public CTe ConhecimentoTransporteEletronico { get; set; }

        [XmlElement("protCTe")]
        public ProtCTe protCTe { get; set; }
    }

    public class dup
    {
        public string nDup { get; set; }

        /// <summary>
        /// If dVenc is missing, the property stays at DateTime.MinValue rather than null.
        /// </summary>
        public DateTime dVenc { get; set; }

        public double vDup { get; set; }
    }

    public class fat
    {
        /// <summary>
        /// If nFat holds non-numeric text such as "A12", the whole document fails to load, not just
        /// this field.
        /// </summary>
        public int nFat { get; set; }

        public double vLiq { get; set; }
    }

    public class imp
    {
        [XmlElement("ICMS")]
        public CLASSE.SerializerXmlNFe.ModelSerialization.ICMS ICMS { get; set; }

        public double vTotTrib { get; set; }
    }

    public class infCarga
    {
        public double vCarga { get; set; }

        public string proPred { get; set; }

        public string xOutCat { get; set; }

        [XmlElement("infQ")]
        public infQ infQ { get; set; }
    }

    public class infCTeNorm
    {
        [XmlElement("infCarga")]
        public infCarga infCarga { get; set; }

        /// <summary>
        /// Each infDoc element becomes one entry in document order.
        /// </summary>
        [XmlElement("infDoc")]
        public List<infDoc> infDoc { get; set; }

        [XmlElement("infModal")]
        public infModal infModal { get; set; }

        [XmlElement("cobr")]
        public cobr cobranca { get; set; }
    }

    public class infDoc
    {
        [XmlElement("infNFe")]
        public infNFe infNFe { get; set; }
    }

    public class infModal
    {
        [XmlElement("rodo")]
        public rodo rodo { get; set; }
    }

    public class infNFe
    {
        public string chave { get; set; }
    }

}
