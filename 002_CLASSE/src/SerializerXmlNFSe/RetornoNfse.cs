/*
 * Turns a response XML string into either an error object or a validated NFSe. FromXml first reads
 * only the root's local name, then passes the whole string to XmlSerializer for the matching type,
 * so the text is parsed twice. Only one of Erro or Validado is filled in, and the other stays
 * null.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CLASSE.SerializerXmlNFSe
{
    public class RetornoNfse
    {
        public RetornoErro Erro { get; set; }
        public NfseValidada Validado { get; set; }

        public static RetornoNfse FromXml(string xml)
        {
            // Null, empty or whitespace-only input is rejected here with ArgumentException before
            // any parsing starts.
            if (string.IsNullOrWhiteSpace(xml))
                throw new ArgumentException("XML vazio.", nameof(xml));

            // Detecta o tipo de XML pelo elemento raiz local
            string rootName;
            // A DOCTYPE or malformed text before the root makes this reader throw XmlException, so
            // such input never reaches the serializer.
            using (var sr = new StringReader(xml))
            using (var reader = XmlReader.Create(sr, new XmlReaderSettings
            {
                IgnoreComments = true,
                IgnoreWhitespace = true,
                DtdProcessing = DtdProcessing.Prohibit
            }))
            {
                reader.MoveToContent();            // vai para o primeiro elemento
                rootName = reader.LocalName;       // "temp" ou "NFSe"
            }

            var result = new RetornoNfse();

            // This match ignores case and namespace, but XmlSerializer requires the exact root
            // name and namespace, so a root such as TEMP passes here and then throws
            // InvalidOperationException in Deserialize.
            if (string.Equals(rootName, "temp", StringComparison.OrdinalIgnoreCase))
            {
                result.Erro = Deserialize<RetornoErro>(xml);
            }
            else if (string.Equals(rootName, "NFSe", StringComparison.OrdinalIgnoreCase))
            {
                result.Validado = Deserialize<NfseValidada>(xml);
            }
            else
            {
                // This throws a plain Exception, so callers that catch only ArgumentException or
                // XmlException won't catch an unknown root.
                throw new Exception("Tipo de XML desconhecido: " + rootName);
            }

            return result;
        }

        /// <summary>
        /// The root XmlSerializer expects comes from the type itself: an unqualified temp for
        /// RetornoErro, or NFSe in the nfse namespace for NfseValidada.
        /// </summary>
        private static T Deserialize<T>(string xml)
        {
            // Não usar XmlRootAttribute("...") aqui; mapeados por tipo já definem o root
            var ser = new XmlSerializer(typeof(T));
            using (var sr = new StringReader(xml))
                return (T)ser.Deserialize(sr);
        }
    }
}
