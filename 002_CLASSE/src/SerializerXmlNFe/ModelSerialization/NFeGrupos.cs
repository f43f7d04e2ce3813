using System;
using System.Xml.Serialization;

namespace CLASSE.SerializerXmlNFe.ModelSerialization
{
    /// <summary>
    /// The ide group (NF-e and CT-e). Property names are the element names.
    /// </summary>
    public class Identificacao
    {
        public string mod { get; set; }
        public int serie { get; set; }
        public long nNF { get; set; }
        public DateTime dhEmi { get; set; }
        public DateTime dhSaiEnt { get; set; }
    }

    /// <summary>
    /// The emit group; its address is the enderEmit element.
    /// </summary>
    public class Emitente
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public string xFant { get; set; }

        [XmlElement("enderEmit")]
        public Endereco Endereco { get; set; }

        public string IE { get; set; }
    }

    /// <summary>
    /// The dest group; its address is the enderDest element.
    /// </summary>
    public class Destinatario
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public string xFant { get; set; }

        [XmlElement("enderDest")]
        public Endereco Endereco { get; set; }

        public string IE { get; set; }
        public string IM { get; set; }
    }

    /// <summary>
    /// Address of emit or dest. An absent cPais stays 0.
    /// </summary>
    public class Endereco
    {
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xBairro { get; set; }
        public string cMun { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public int cPais { get; set; }
        public string fone { get; set; }
    }

    public class ICMSTot
    {
        public double vBC { get; set; }
        public double vICMS { get; set; }
        public double vBCST { get; set; }
        public double vST { get; set; }
        public double vProd { get; set; }
        public double vFrete { get; set; }
        public double vSeg { get; set; }
        public double vDesc { get; set; }
        public double vIPI { get; set; }
        public double vIPIDevol { get; set; }
        public double vPIS { get; set; }
        public double vCOFINS { get; set; }
        public double vOutro { get; set; }
        public double vNF { get; set; }
    }

    public class Transporta
    {
        public string xNome { get; set; }
        public string xMun { get; set; }
    }

    public class Vol
    {
        public double qVol { get; set; }
        public string nVol { get; set; }
        public double pesoL { get; set; }
        public double pesoB { get; set; }
    }

    /// <summary>
    /// A referenced paper note (NFref/refNF); no element of it is read.
    /// </summary>
    public class refNF
    {
    }

    /// <summary>
    /// An addition of an import declaration (DI/adi); no element of it is read.
    /// </summary>
    public class adi
    {
    }
}
