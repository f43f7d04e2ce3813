/*
 * Deserializes an XML file or URI into the requested class with XmlSerializer, and the reader is
 * disposed whether or not reading succeeds.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CLASSE.SerializerXmlNFe.Serializable
{
    public class NFeSerialization
    {
        public T? GetObjectFromFile<T>(string? arquivo) where T : class
        {
            var serializador = new XmlSerializer(typeof(T));
            XmlReader? leitor = null;

            try
            {
                leitor = XmlReader.Create(arquivo);
                return (T)serializador.Deserialize(leitor)!;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return default;
            }
            finally
            {
                leitor?.Dispose();
            }
        }
    }
}
