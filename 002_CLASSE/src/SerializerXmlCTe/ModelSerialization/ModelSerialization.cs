/*
 * XmlSerializer models for parts of a CT-e document: load quantity, protocol, road RNTRC and
 * service values; properties without attributes map to child elements of the same name.
 */
using System.Xml.Serialization;

namespace CLASSE.SerializerXmlCTe.ModelSerialization
{
    public class infQ
    {
        public string cUnid { get; set; }
        public string tpMed { get; set; }
        public double qCarga { get; set; }
    }

    public class ProtCTe
    {
        /// <summary>
        /// The type contains itself, so a protCTe element can hold a nested protCTe element.
        /// </summary>
        [XmlElement(ElementName = "protCTe")]
        public ProtCTe protCTe { get; set; }
        [XmlAttribute("versao")]
        public string versao { get; set; }

        [XmlElement("infProt")]
        public InfProt infProt { get; set; }
    }

    public class rodo
    {
        public string RNTRC { get; set; }
    }

    public class vPrest
    {
        public double vTPrest { get; set; }
        public double vRec { get; set; }

        [XmlElement("Comp")]
        public Comp Comp { get; set; }
    }
}
