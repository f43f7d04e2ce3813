/*
 * Classes that XmlSerializer fills from invoice XML: fuel, payment, import, tax, reference, total
 * and transport data. Tax data is nested, with Imposto holding ICMS, IPI, II, PIS, COFINS and
 * ISSQN. ICMS and PIS each declare one property per possible group element, and only the groups
 * present in the XML are filled. Value types such as int, double and DateTime stay at their
 * defaults (0 or DateTime.MinValue) when their element is absent. A field with malformed text
 * makes the whole load fail.
 */
using CLASSE.SerializerXmlDFe.ModelSerialization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace CLASSE.SerializerXmlNFe.ModelSerialization
{
    public class comb
    {
        public string cProdANP { get; set; }

        public string descANP { get; set; }

        /// <summary>
        /// qTemp is parsed culture-invariantly, with a period as the decimal point.
        /// </summary>
        public double qTemp { get; set; }

        public string UFCons { get; set; }
    }

    public class DetPag
    {
        /// <summary>
        /// tPag is a string, so a code written as "01" keeps its leading zero instead of becoming
        /// 1.
        /// </summary>
        public string tPag { get; set; }

        public double vPag { get; set; } 
    }

    public class DI
    {
        public string nDI { get; set; }

        /// <summary>
        /// dDI and dDesemb are non-nullable, so an absent date becomes DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime dDI { get; set; }

        public string xLocDesemb { get; set; }

        public string UFDesemb { get; set; }

        public DateTime dDesemb { get; set; }

        /// <summary>
        /// tpViaTransp and tpIntermedio are ints, so their text must be purely numeric or the
        /// document fails to load.
        /// </summary>
        public int tpViaTransp { get; set; }

        public double vAFRMM { get; set; }

        public int tpIntermedio { get; set; }

        public string CNPJ { get; set; }

        public string UFTerceiro { get; set; }

        public string cExportador { get; set; }

        /// <summary>
        /// adi is a single property, mapped to the element named adi.
        /// </summary>
        [XmlElement("adi")]
        public adi adi { get; set; }
    }

    /// <summary>
    /// Each ICMS group element maps to its own property. A consumer finds the group in use by
    /// checking which property is non-null, since groups absent from the XML stay null.
    /// </summary>
    public class ICMS
    {
        [XmlElement("ICMS00")]
        public ICMS00 icms00 { get; set; }

        [XmlElement("ICMS10")]
        public ICMS10 icms10 { get; set; }

        [XmlElement("ICMS20")]
        public ICMS20 icms20 { get; set; }

        [XmlElement("ICMS30")]
        public ICMS30 icms30 { get; set; }

        [XmlElement("ICMS40")]
        public ICMS40 icms40 { get; set; }

        [XmlElement("ICMS45")]
        public ICMS45 icms45 { get; set; }

        [XmlElement("ICMS51")]
        public ICMS51 icms51 { get; set; }

        [XmlElement("ICMS60")]
        public ICMS60 icms60 { get; set; }

        [XmlElement("ICMS61")]
        public ICMS61 icms61 { get; set; }

        [XmlElement("ICMS70")]
        public ICMS70 icms70 { get; set; }

        [XmlElement("ICMS90")]
        public ICMS90 icms90 { get; set; }

        [XmlElement("ICMSPart")]
        public ICMSPart ICMSPart { get; set; }

        [XmlElement("ICMSST")]
        public ICMSST ICMSST { get; set; }

        [XmlElement("ICMSSN101")]
        public ICMSSN101 ICMSSN101 { get; set; }

        [XmlElement("ICMSSN102")]
        public ICMSSN102 ICMSSN102 { get; set; }

        [XmlElement("ICMSSN201")]
        public ICMSSN201 ICMSSN201 { get; set; }

        [XmlElement("ICMSSN202")]
        public ICMSSN202 ICMSSN202 { get; set; }

        [XmlElement("ICMSSN500")]
        public ICMSSN500 ICMSSN500 { get; set; }

        [XmlElement("ICMSSN900")]
        public ICMSSN900 ICMSSN900 { get; set; }

        [XmlElement("ICMSSN")]
        public ICMSSN ICMSSN { get; set; }
    }

    public class ICMS40
    {
        public int orig { get; set; }

        public string CST { get; set; }

        /// <summary>
        /// vICMSDeson and vICMS both read as 0 when missing, which can't be told apart from an
        /// explicit zero.
        /// </summary>
        public double vICMSDeson { get; set; }

        public double vICMS { get; set; }

        /// <summary>
        /// motDesICMS is 0 when the element is absent.
        /// </summary>
        public int motDesICMS { get; set; }
    }

    public class ICMS45
    {
        public string CST { get; set; }
    }

    public class ICMS61
    {
        public int orig { get; set; }

        public string CST { get; set; }

        public double qBCMonoRet { get; set; }

        public double adRemICMSRet { get; set; }

        public double vICMSMonoRet { get; set; }
    }

    /// <summary>
    /// CST stays text while indSN is an int, so only indSN has to be numeric.
    /// </summary>
    public class ICMSSN
    {
        public string CST { get; set; }

        public int indSN { get; set; }
    }

    public class ICMSSN102
    {
        public int orig { get; set; }

        /// <summary>
        /// CSOSN is kept as text, exactly as written in the XML.
        /// </summary>
        public string CSOSN { get; set; }

    }

    public class ICMSSN500
    {
        public int orig { get; set; }

        public string CSOSN { get; set; }

        public double vBCSTRet { get; set; }

        public double vICMSSTRet { get; set; }
    }

    public class Imposto
    {
        /// <summary>
        /// vTotTrib has no attribute, so it binds to an element of the same name.
        /// </summary>
        public double vTotTrib { get; set; }

        /// <summary>
        /// Each tax element name is uppercase while its property is lowercase; only these attribute
        /// strings tie them together.
        /// </summary>
        [XmlElement("ICMS")]
        public ICMS icms { get; set; }

        [XmlElement("IPI")]
        public IPI ipi { get; set; }

        [XmlElement("II")]
        public II ii { get; set; }

        [XmlElement("PIS")]
        public PIS pis { get; set; }

        [XmlElement("COFINS")]
        public COFINS cofins { get; set; }

        [XmlElement("ISSQN")]
        public ISSQN issqn { get; set; }

    }

    public class InfAdic
    {
        public string infCpl { get; set; }

        public string infAdFisco { get; set; }
    }

    public class IPINT
    {
        public string CST { get; set; }
    }

    public class NFref
    {
        public string refNFe { get; set; }
    }

    public class Pag
    {
        /// <summary>
        /// Each detPag sibling becomes one list entry, in document order.
        /// </summary>
        [XmlElement("detPag")]
        public List<DetPag> detPag {get;set;}
  
    }

    public class PIS
    {
        /// <summary>
        /// PISOutr, PISNT and PISAliq each map to a separate property, and only the ones present in
        /// the XML are set.
        /// </summary>
        [XmlElement("PISOutr")]
        public PISOutr pisOutr { get; set; }

        [XmlElement("PISNT")]
        public PISNT pisNt { get; set; }

        [XmlElement("PISAliq")]
        public PISAliq pisAliq { get; set; }

    }

    public class PISNT
    {
        public string CST { get; set; }
    }

    public class ProtNFe
    {
        /// <summary>
        /// The class contains a property of its own type bound to a child protNFe element, so one
        /// class serves both the outer element and the nested one, and each level can carry versao
        /// and infProt.
        /// </summary>
        [XmlElement(ElementName = "protNFe")]
        public ProtNFe protNFe { get; set; }

        [XmlAttribute("versao")]
        public string versao { get; set; }

        [XmlElement("infProt")]
        public InfProt infProt { get; set; }
    }

    public class rastro
    {
        public string nLote { get; set; }

        public double qLote { get; set; }

        /// <summary>
        /// dFab and dVal default to DateTime.MinValue when absent.
        /// </summary>
        public DateTime dFab { get; set; }

        public DateTime dVal { get; set; }
    }

    public class refNFe
    {
        /// <summary>
        /// The refNF child element is bound to the RefNF property.
        /// </summary>
        [XmlElement("refNF")]
        public refNF RefNF { get; set; }
    }

    public class Total
    {
        [XmlElement("ICMSTot")]
        public ICMSTot icmsTot { get; set; }
    }

    public class Transp
    {
        /// <summary>
        /// modFrete is read as an int, and a missing element gives 0.
        /// </summary>
        public int modFrete { get; set; }

        [XmlElement("transporta")]
        public Transporta transporta { get; set; }

        /// <summary>
        /// vol is one object; the element name vol is bound by the attribute.
        /// </summary>
        [XmlElement("vol")]
        public Vol vol { get; set; }
    }
}
