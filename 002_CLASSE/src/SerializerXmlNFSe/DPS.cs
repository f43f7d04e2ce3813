/*
 * Maps the DPS document in the nfse namespace onto XmlSerializer classes, with one class per
 * nested element. DPS holds the versao attribute, the infDPS body and a sibling Signature. InfDPS
 * branches into the prest, toma, serv and valores subtrees, and each ends in strings, integers,
 * dates and decimals. Int, DateTime and decimal leaves are always written, even at their defaults,
 * while null strings and null child objects are left out. NfseValidada's infNFSe reuses the same
 * DPS type, so a change here also changes how a returned NFSe is read.
 */
using System;
using System.Xml.Serialization;

namespace CLASSE.SerializerXmlNFSe
{
    /// <summary>
    /// No XmlRoot is declared; when DPS is nested, as inside infNFSe, the element name and
    /// namespace come from the XmlElement attribute on the referencing property.
    /// </summary>
    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class DPS
    {
        /// <summary>
        /// XmlAttribute without a Namespace gives an unqualified versao attribute, even though the
        /// element itself is namespaced; a null value drops the attribute entirely.
        /// </summary>
        [XmlAttribute("versao")]
        public string Versao { get; set; }

        [XmlElement("infDPS", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public InfDPS InfDPS { get; set; }

        /// <summary>
        /// Signature uses the XML-DSig namespace and sits beside infDPS, not inside it; when it is
        /// null, no Signature element is written.
        /// </summary>
        [XmlElement("Signature", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public Signature Signature { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class InfDPS
    {
        /// <summary>
        /// Id is an unqualified attribute on infDPS and is stored exactly as given; nothing here
        /// checks its format.
        /// </summary>
        [XmlAttribute("Id")]
        public string Id { get; set; }

        /// <summary>
        /// Integer codes are written as plain digits; a missing element on reading leaves 0, which
        /// looks the same as an explicit 0.
        /// </summary>
        [XmlElement("tpAmb", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public int TpAmb { get; set; }

        /// <summary>
        /// With no DataType set, this reads and writes as a full xs:dateTime, and Kind decides the
        /// suffix: a Utc value gets Z, a Local value gets the machine's offset and an Unspecified
        /// value gets none.
        /// </summary>
        [XmlElement("dhEmi", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public DateTime DhEmi { get; set; }

        [XmlElement("verAplic", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string VerAplic { get; set; }

        [XmlElement("serie", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string Serie { get; set; }

        /// <summary>
        /// Number-like fields kept as strings (serie, nDPS and codes such as cLocEmi, CNPJ and CEP)
        /// keep their leading zeros, so "00001" round-trips unchanged instead of becoming 1.
        /// </summary>
        [XmlElement("nDPS", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string NDPS { get; set; }

        /// <summary>
        /// dCompet is also a DateTime without a DataType, so it too is written with a time part
        /// rather than as a bare date.
        /// </summary>
        [XmlElement("dCompet", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public DateTime DCompet { get; set; }

        [XmlElement("tpEmit", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public int TpEmit { get; set; }

        [XmlElement("cLocEmi", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CLocEmi { get; set; }

        /// <summary>
        /// Child objects are omitted on writing when null and stay null after reading when their
        /// element is absent, so code that walks paths like Prest.RegTrib must check each level.
        /// </summary>
        [XmlElement("prest", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public Prest Prest { get; set; }

        [XmlElement("toma", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public Toma Toma { get; set; }

        [XmlElement("serv", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public Serv Serv { get; set; }

        [XmlElement("valores", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public ValoresDps Valores { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class Prest
    {
        [XmlElement("CNPJ", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CNPJ { get; set; }

        [XmlElement("regTrib", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public RegTrib RegTrib { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class RegTrib
    {
        [XmlElement("opSimpNac", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public int OpSimpNac { get; set; }

        [XmlElement("regEspTrib", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public int RegEspTrib { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class Toma
    {
        [XmlElement("CNPJ", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CNPJ { get; set; }

        [XmlElement("xNome", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XNome { get; set; }

        /// <summary>
        /// Toma's address nests cMun and CEP one level deeper inside endNac, unlike EnderNac in the
        /// NFSe model, which keeps them beside the street fields.
        /// </summary>
        [XmlElement("end", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public End End { get; set; }

        [XmlElement("fone", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string Fone { get; set; }

        [XmlElement("email", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string Email { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class End
    {
        [XmlElement("endNac", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public EndNac EndNac { get; set; }

        [XmlElement("xLgr", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XLgr { get; set; }

        [XmlElement("nro", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string Nro { get; set; }

        [XmlElement("xBairro", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XBairro { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class EndNac
    {
        [XmlElement("cMun", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CMun { get; set; }

        [XmlElement("CEP", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CEP { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class Serv
    {
        [XmlElement("locPrest", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public LocPrest LocPrest { get; set; }

        [XmlElement("cServ", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public CServ CServ { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class LocPrest
    {
        [XmlElement("cLocPrestacao", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CLocPrestacao { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class CServ
    {
        [XmlElement("cTribNac", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CTribNac { get; set; }

        [XmlElement("xDescServ", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XDescServ { get; set; }

        [XmlElement("cNBS", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CNBS { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class ValoresDps
    {
        [XmlElement("vServPrest", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public VServPrest VServPrest { get; set; }

        [XmlElement("trib", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public Trib Trib { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class VServPrest
    {
        /// <summary>
        /// Decimals are written in invariant culture at their stored scale, so 150.5m becomes 150.5
        /// and 150.50m becomes 150.50; reading accepts only a dot separator, so 150,50 makes
        /// deserialization throw.
        /// </summary>
        [XmlElement("vServ", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public decimal VServ { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class Trib
    {
        [XmlElement("tribMun", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public TribMun TribMun { get; set; }

        [XmlElement("totTrib", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public TotTrib TotTrib { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class TribMun
    {
        /// <summary>
        /// Both ISSQN codes are ints and are always emitted, 0 included, because no ...Specified
        /// properties are declared to suppress them.
        /// </summary>
        [XmlElement("tribISSQN", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public int TribISSQN { get; set; }

        [XmlElement("tpRetISSQN", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public int TpRetISSQN { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class TotTrib
    {
        [XmlElement("vTotTrib", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public VTotTrib VTotTrib { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class VTotTrib
    {
        /// <summary>
        /// All three totals are always written, and any left untouched appear as 0.
        /// </summary>
        [XmlElement("vTotTribFed", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public decimal VTotTribFed { get; set; }

        [XmlElement("vTotTribEst", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public decimal VTotTribEst { get; set; }

        [XmlElement("vTotTribMun", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public decimal VTotTribMun { get; set; }
    }
}
