namespace CLASSE
{
    /// <summary>
    /// The infProt group of an authorization protocol (protNFe, protCTe), shared by the NF-e and
    /// CT-e models. cStat 100 means authorized; dhRecbto keeps the text as received.
    /// </summary>
    public class InfProt
    {
        public string chNFe { get; set; }
        public string dhRecbto { get; set; }
        public string nProt { get; set; }
        public int cStat { get; set; }
        public string xMotivo { get; set; }
    }
}
