/*
 * Loads an XML file into an instance of any class type T through XmlSerializer, returning null
 * instead of throwing when reading fails.
 */
using System;
using System.Xml.Serialization;
using CLASSE.SerializerXmlCTe.ModelSerialization;

namespace CLASSE.SerializerXmlCTe.Serializable
{
    public class CTeSerialization
    {
        public T GetObjectFromFile<T>(string arquivo) where T : class
        {
            // The serializer is built outside the try, so a T that XmlSerializer can't map throws
            // to the caller instead of producing null.
            var serializer = new XmlSerializer(typeof(T));
            try
            {
                // The reader is disposed once the file has been read.
                using (var reader = System.Xml.XmlReader.Create(arquivo))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                string a = e.ToString();
                return null;
            }
        }
    }
}
