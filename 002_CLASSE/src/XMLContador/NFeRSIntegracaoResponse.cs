/*
 * Holds the parsed status, NSU values and raw and decompressed XML of one query; Sucesso means
 * only cStat 118, NenhumDocumento only 117.
 */
namespace CLASSE.XMLContador
{
    public sealed class NFeRSIntegracaoResponse
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public long ultNSUInformado { get; set; }
        public long ultNSURet { get; set; }
        public string XmlBrutoRetorno { get; set; }
        public string XmlLoteDecompresso { get; set; }

        public bool Sucesso => cStat == 118;
        public bool NenhumDocumento => cStat == 117;
    }
}
