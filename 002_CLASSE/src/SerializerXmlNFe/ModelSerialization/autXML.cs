/*
 * CNPJ and CPF map to same-named elements, and null ones are omitted.
 */
using System.ComponentModel.DataAnnotations;

namespace CLASSE.SerializerXmlNFe.ModelSerialization
{
    public class autXML


    {
        public string? CNPJ { get; set; }
        public string? CPF { get; set; }
    }
}
