/*
 * Holds only CST, which maps by default to an element named CST.
 */
using System.ComponentModel.DataAnnotations;

namespace CLASSE.SerializerXmlNFe.ModelSerialization
{
    public class COFINSNT
    {
        public string? CST { get; set; }
    }
}
