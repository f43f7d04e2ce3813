/*
 * A generic loader for the DFe models: XmlSerializer reads the file named by arquivo into T, and
 * any exception during reading becomes a null result.
 */
using System;
using System.Xml.Serialization;
using CLASSE.SerializerXmlDFe.ModelSerialization;

namespace CLASSE.SerializerXmlDFe.Serializable
{
    public class DFeSerialization
    {
        public T GetObjectFromFile<T>(string arquivo) where T : class
        {
            var serializer = new XmlSerializer(typeof(T));
            try
            {
                // The reader is disposed once reading ends, releasing the file handle.
                using (var reader = System.Xml.XmlReader.Create(arquivo))
                    return (T)serializer.Deserialize(reader);
            }
            catch(Exception e)
            {
                string a = e.ToString();
                // Every read failure ends here, from a missing file to an unexpected root, so
                // callers must test for null.
                return null;
            }
        }
    }
}
