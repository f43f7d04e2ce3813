/*
 * Maps a returned NFSe document in the nfse namespace for XmlSerializer; RetornoNfse.FromXml uses
 * it whenever the root's local name is NFSe. NfseValidada is the only class in this file with an
 * XmlRoot, so it is the entry point. Its infNFSe holds status and date fields, emit, valores and
 * an embedded DPS that reuses the DPS model classes. On reading, missing value-typed elements come
 * back as 0 or DateTime.MinValue, and missing strings and objects as null.
 */
using System;
using System.Xml.Serialization;

namespace CLASSE.SerializerXmlNFSe
{
    /// <summary>
    /// XmlSerializer accepts only a root named exactly NFSe in the nfse namespace; a different case
    /// or a missing namespace makes Deserialize throw InvalidOperationException.
    /// </summary>
    [XmlRoot("NFSe", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class NfseValidada
    {
        [XmlAttribute("versao")]
        public string Versao { get; set; }

        [XmlElement("infNFSe", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public InfNFSe InfNFSe { get; set; }

        /// <summary>
        /// This Signature belongs to the NFSe root and is separate from the one the embedded DPS
        /// element can carry.
        /// </summary>
        [XmlElement("Signature", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public Signature Signature { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class InfNFSe
    {
        [XmlAttribute("Id")]
        public string Id { get; set; }

        [XmlElement("xLocEmi", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XLocEmi { get; set; }

        [XmlElement("xLocPrestacao", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XLocPrestacao { get; set; }

        /// <summary>
        /// Unlike the string nDPS, nNFSe is a long, so leading zeros are dropped (000123 reads as
        /// 123) and non-digit text makes deserialization throw.
        /// </summary>
        [XmlElement("nNFSe", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public long NNFSe { get; set; }

        [XmlElement("cLocIncid", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CLocIncid { get; set; }

        [XmlElement("xLocIncid", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XLocIncid { get; set; }

        [XmlElement("xTribNac", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XTribNac { get; set; }

        [XmlElement("xNBS", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XNBS { get; set; }

        [XmlElement("verAplic", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string VerAplic { get; set; }

        /// <summary>
        /// These integer codes read as 0 when their element is absent.
        /// </summary>
        [XmlElement("ambGer", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public int AmbGer { get; set; }

        [XmlElement("tpEmis", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public int TpEmis { get; set; }

        [XmlElement("procEmi", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public int ProcEmi { get; set; }

        /// <summary>
        /// cStat stays a string, so its text is kept exactly as received, leading zeros included.
        /// </summary>
        [XmlElement("cStat", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CStat { get; set; }

        /// <summary>
        /// Parsed as xs:dateTime; text carrying a UTC offset is converted to local time with Kind
        /// Local, so the original offset is not kept.
        /// </summary>
        [XmlElement("dhProc", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public DateTime DhProc { get; set; }

        [XmlElement("nDFSe", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string NDFSe { get; set; }

        [XmlElement("emit", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public Emit Emit { get; set; }

        [XmlElement("valores", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public ValoresNfse Valores { get; set; }

        /// <summary>
        /// This reuses the DPS classes, so the embedded element follows DPS's own mapping, and any
        /// change there changes this too.
        /// </summary>
        [XmlElement("DPS", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public DPS DPS { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class Emit
    {
        [XmlElement("CNPJ", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CNPJ { get; set; }

        [XmlElement("xNome", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XNome { get; set; }

        /// <summary>
        /// EnderNac is flat, with cMun, UF and CEP beside the street fields, not the nested endNac
        /// layout that Toma's End uses.
        /// </summary>
        [XmlElement("enderNac", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public EnderNac EnderNac { get; set; }

        [XmlElement("fone", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string Fone { get; set; }

        [XmlElement("email", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string Email { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class EnderNac
    {
        [XmlElement("xLgr", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XLgr { get; set; }

        [XmlElement("nro", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string Nro { get; set; }

        [XmlElement("xBairro", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string XBairro { get; set; }

        [XmlElement("cMun", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CMun { get; set; }

        [XmlElement("UF", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string UF { get; set; }

        [XmlElement("CEP", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public string CEP { get; set; }
    }

    [XmlType(Namespace = "http://www.sped.fazenda.gov.br/nfse")]
    public class ValoresNfse
    {
        /// <summary>
        /// Amounts parse in invariant culture, so 1500.00 reads as 1500.00m while 1500,00 makes
        /// deserialization throw; absent amounts read as 0.
        /// </summary>
        [XmlElement("vBC", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public decimal VBC { get; set; }

        [XmlElement("pAliqAplic", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public decimal PAliqAplic { get; set; }

        [XmlElement("vISSQN", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public decimal VISSQN { get; set; }

        [XmlElement("vLiq", Namespace = "http://www.sped.fazenda.gov.br/nfse")]
        public decimal VLiq { get; set; }
    }
}
