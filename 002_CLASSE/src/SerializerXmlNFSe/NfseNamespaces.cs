/*
 * XML namespace URIs for NFS-e documents and XML digital signature elements.
 */
namespace CLASSE.SerializerXmlNFSe
{
    public static class NfseNamespaces
    {
        public const string Nfse = "http://www.sped.fazenda.gov.br/nfse";
        public const string Ds = "http://www.w3.org/2000/09/xmldsig#";
    }
}
