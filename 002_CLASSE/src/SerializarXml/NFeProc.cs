using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CLASSE.SerializerXmlNFe.ModelSerialization;

namespace SerializarXml.ModelSerialization
{
    // Outer groups of an authorised NF-e file (nfeProc) as the import screen reads them. The inner
    // groups (ide, emit, dest, imposto, total, transp, pag, infAdic, protNFe) are the CLASSE NF-e
    // model types. Element names follow the NF-e layout; the file's namespace is given to the
    // XmlSerializer as its default namespace.

    /// <summary>nfeProc: the signed note and its authorisation protocol.</summary>
    [XmlRoot("nfeProc")]
    public class NFeProc
    {
        [XmlElement("NFe")]
        public NFe NotaFiscalEletronica { get; set; }

        [XmlElement("protNFe")]
        public ProtNFe protNFe { get; set; }
    }

    public class NFe
    {
        [XmlElement("infNFe")]
        public InfNFe InformacoesNFe { get; set; }
    }

    public class InfNFe
    {
        [XmlElement("ide")]
        public Identificacao Identificacao { get; set; }

        [XmlElement("emit")]
        public Emitente Emitente { get; set; }

        [XmlElement("dest")]
        public Destinatario Destinatario { get; set; }

        [XmlElement("det")]
        public List<Detalhe> Produtos { get; set; }

        [XmlElement("total")]
        public Total total { get; set; }

        [XmlElement("transp")]
        public Transp transp { get; set; }

        [XmlElement("cobr")]
        public Cobranca Duplicatas { get; set; }

        [XmlElement("pag")]
        public Pag pag { get; set; }

        [XmlElement("infAdic")]
        public InfAdic infAdic { get; set; }
    }

    /// <summary>det: one item of the note, numbered by nItem.</summary>
    public class Detalhe
    {
        [XmlAttribute("nItem")]
        public int nItem { get; set; }

        [XmlElement("prod")]
        public Produto Produto { get; set; }

        [XmlElement("imposto")]
        public Imposto imposto { get; set; }
    }

    /// <summary>prod: the item as the supplier describes it.</summary>
    public class Produto
    {
        public string cProd { get; set; }
        public string cEAN { get; set; }
        public string xProd { get; set; }
        public string NCM { get; set; }
        public string CFOP { get; set; }
        public string uCom { get; set; }
        public double qCom { get; set; }
        public double vUnCom { get; set; }
        public double vProd { get; set; }
        public string cEANTrib { get; set; }
        public double vFrete { get; set; }
        public double vSeg { get; set; }
        public double vDesc { get; set; }
        public double vOutro { get; set; }
        public string xPed { get; set; }
        public string nFCI { get; set; }

        [XmlElement("rastro")]
        public rastro rastro { get; set; }

        [XmlElement("comb")]
        public comb comb { get; set; }

        [XmlElement("arma")]
        public Arma arma { get; set; }
    }

    /// <summary>arma: a firearm item; the serial number goes with the stock entry.</summary>
    public class Arma
    {
        public string nSerie { get; set; }
    }

    /// <summary>cobr: the invoice (fat) and its instalments (dup).</summary>
    public class Cobranca
    {
        [XmlElement("fat")]
        public Fatura fatura { get; set; }

        [XmlElement("dup")]
        public List<Prazos> prazos { get; set; }
    }

    public class Fatura
    {
        public string nFat { get; set; }
    }

    /// <summary>dup: one instalment, due date and amount.</summary>
    public class Prazos
    {
        [XmlElement(DataType = "date")]
        public DateTime dVenc { get; set; }

        public double vDup { get; set; }
    }
}
