namespace CLASSE.SerializerXmlNFSe
{
    /// <summary>
    /// The XML-DSig Signature element of an NFS-e or DPS. Its content is not read, so the element
    /// is only bound, keeping the name from resolving to a non-public type of the framework.
    /// </summary>
    public class Signature
    {
    }
}
