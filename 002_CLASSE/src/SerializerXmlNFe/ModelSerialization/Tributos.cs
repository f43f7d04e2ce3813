using System.Xml.Serialization;

namespace CLASSE.SerializerXmlNFe.ModelSerialization
{
    /// <summary>
    /// IPI of an item: the taxed group IPITrib or the untaxed IPINT; the one absent stays null.
    /// </summary>
    public class IPI
    {
        [XmlElement("IPITrib")]
        public IPITrib ipiTrib { get; set; }

        [XmlElement("IPINT")]
        public IPINT IPINT { get; set; }
    }

    public class IPITrib
    {
        public string CST { get; set; }
        public double vBC { get; set; }
        public double pIPI { get; set; }
        public double vIPI { get; set; }
    }

    /// <summary>
    /// Import tax group; no element of it is read.
    /// </summary>
    public class II
    {
    }

    public class ISSQN
    {
        public double vAliq { get; set; }
        public double vISSQN { get; set; }
    }

    public class PISAliq
    {
        public double vBC { get; set; }
    }

    public class PISOutr
    {
        public double vBC { get; set; }
    }

    public class COFINSAliq
    {
        public double vBC { get; set; }
    }

    public class COFINSOutr
    {
        public double vBC { get; set; }
    }
}
