/*
 * Declares empty XmlSerializer types in the NF-e namespace, one for each group under infNFe.
 * Having no members, each type serializes to an empty element. On deserialization every child
 * element of its group is skipped, so the data inside those groups is not kept. AnonymousType=true
 * makes each the inline type of its parent's element rather than a named schema type.
 * DesignerCategory("code") makes the designer open the file as code.
 */
namespace CLASSE
{
    /// <summary>
    /// Child groups of NFeInfNFe (ide, emit, dest, det, total, transp, cobr, pag, infAdic). No
    /// element inside them is read or written by the program yet, so each only binds its element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class NFeInfNFeIde {
    }

    /// <summary>
    /// NFeInfNFeEmit and the classes after it follow the same pattern as NFeInfNFeIde: the same
    /// attributes and no members.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class NFeInfNFeEmit {
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class NFeInfNFeDest {
    }

    /// <summary>
    /// Because NFeInfNFeDet has no members, the item data inside each det element is dropped on
    /// read, however many det elements the document contains.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class NFeInfNFeDet {
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class NFeInfNFeTotal {
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class NFeInfNFeTransp {
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class NFeInfNFeCobr {
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class NFeInfNFePag {
    }

    /// <summary>
    /// Properties added to any of these classes take this Namespace for their elements by default,
    /// which lets them match the NF-e child elements without an extra attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe")]
    public class NFeInfNFeInfAdic {
    }
}
