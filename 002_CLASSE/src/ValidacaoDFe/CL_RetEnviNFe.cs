using System.IO;
using System.Xml.Serialization;
using CLASSE.SerializerXmlNFe.ModelSerialization;

namespace CLASSE.ValidacaoDFe
{
    /// <summary>
    /// The answer to a batch send (retEnviNFe): the batch status message and, when the batch was
    /// processed at once, the note's protocol (protNFe).
    /// </summary>
    [XmlRoot("retEnviNFe", Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class CL_RetEnviNFe
    {
        public string xMotivo { get; set; }

        [XmlElement("protNFe")]
        public ProtNFe protNFe { get; set; }

        /// <summary>
        /// Like CL_Avalidar.Ler, a missing or malformed file throws.
        /// </summary>
        public static CL_RetEnviNFe Ler(string caminho)
        {
            using (FileStream arquivo = new FileStream(caminho, FileMode.Open, FileAccess.Read))
            {
                XmlSerializer serializador = new XmlSerializer(typeof(CL_RetEnviNFe), "http://www.portalfiscal.inf.br/nfe");
                return (CL_RetEnviNFe)serializador.Deserialize(arquivo);
            }
        }
    }
}
