using System;
using System.IO;
using System.Xml.Serialization;
using CLASSE.SerializerXmlNFe.ModelSerialization;

namespace CLASSE.ValidacaoDFe
{
    /// <summary>
    /// The authorized NF-e file (nfeProc) that the NF-e service writes back: the note and its
    /// authorization protocol. Only the protocol is read.
    /// </summary>
    [XmlRoot("nfeProc", Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class CL_NFeProc
    {
        [XmlElement("protNFe")]
        public ProtNFe protNFe { get; set; }

        /// <summary>
        /// Returns null when the file cannot be read, is not an nfeProc, or carries no protocol,
        /// so the caller can fall back to the batch files.
        /// </summary>
        public static CL_NFeProc Ler(string caminho)
        {
            try
            {
                using (FileStream arquivo = new FileStream(caminho, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializador = new XmlSerializer(typeof(CL_NFeProc), "http://www.portalfiscal.inf.br/nfe");
                    CL_NFeProc nfeProc = (CL_NFeProc)serializador.Deserialize(arquivo);
                    return nfeProc.protNFe?.infProt == null ? null : nfeProc;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
