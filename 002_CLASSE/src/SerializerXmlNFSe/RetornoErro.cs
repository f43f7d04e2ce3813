/*
 * Maps an error response whose root is an unqualified temp element, holding processing metadata
 * and a single erros block with code, description and complement.
 */
using System;
using System.Xml.Serialization;

namespace CLASSE.SerializerXmlNFSe
{
    [XmlRoot("temp")]
    public class RetornoErro
    {
        [XmlElement("versaoAplicativo")]
        public string VersaoAplicativo { get; set; }

        /// <summary>
        /// A missing element leaves DateTime.MinValue, and text that isn't a valid xs:dateTime
        /// makes deserialization throw.
        /// </summary>
        [XmlElement("dataHoraProcessamento")]
        public DateTime DataHoraProcessamento { get; set; }

        [XmlElement("idDPS")]
        public string IdDps { get; set; }

        [XmlElement("erros")]
        public ErroDetalhe Erros { get; set; }
    }

    public class ErroDetalhe
    {
        [XmlElement("Codigo")]
        public string Codigo { get; set; }

        [XmlElement("Descricao")]
        public string Descricao { get; set; }

        [XmlElement("Complemento")]
        public string Complemento { get; set; }
    }
}
