/*
 * Groups the three COFINS variants as optional children; XmlSerializer fills whichever of
 * COFINSOutr, COFINSNT or COFINSAliq appears and leaves the others null.
 */
using System.ComponentModel.DataAnnotations;

namespace CLASSE.SerializerXmlNFe.ModelSerialization
{
    public class COFINS
    {

        [System.Xml.Serialization.XmlElementAttribute("COFINSOutr")]
        public COFINSOutr? cofinsOutr { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("COFINSNT")]
        public COFINSNT? confisNt { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("COFINSAliq")]
        public COFINSAliq? cofinsAliq { get; set; }

    }
}
