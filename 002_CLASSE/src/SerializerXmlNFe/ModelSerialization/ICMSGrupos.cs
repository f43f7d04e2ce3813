/*
 * Plain data holders for the ICMS groups of an NF-e item, one class per group, each made only of
 * auto-properties with no behaviour. Each field keeps one fixed type: orig and the mod fields are
 * int, CST, CSOSN and UFST are strings, and every amount or rate is double. The classes share no
 * base type or interface. Code that reads them must therefore handle each group by its own type,
 * even where two property sets match.
 */
namespace CLASSE.SerializerXmlNFe.ModelSerialization
{
    /// <summary>
    /// ICMS groups of an NF-e item (imposto/ICMS/ICMSxx). Property names are the XML element names;
    /// only the elements the import reads are mapped.
    /// </summary>
    public class ICMS00
    {
        public int orig { get; set; }
        /// <summary>
        /// CST is a string, so a code with a leading zero keeps both digits. Read as an int, a code
        /// such as "00" would come back as 0.
        /// </summary>
        public string CST { get; set; }
        public int modBC { get; set; }
        /// <summary>
        /// Amounts are binary doubles, so a value in cents may be held a tiny fraction off. Adding
        /// several of them can show that fraction.
        /// </summary>
        public double vBC { get; set; }
        public double pICMS { get; set; }
        public double vICMS { get; set; }
    }

    /// <summary>
    /// This is the only group here with the three FCP ST fields. It carries the own-operation
    /// fields of ICMS00 plus the ST fields.
    /// </summary>
    public class ICMS10
    {
        public int orig { get; set; }
        public string CST { get; set; }
        public int modBC { get; set; }
        public double vBC { get; set; }
        public double pICMS { get; set; }
        public double vICMS { get; set; }
        public int modBCST { get; set; }
        public double pMVAST { get; set; }
        public double pRedBCST { get; set; }
        public double vBCST { get; set; }
        public double pICMSST { get; set; }
        public double vICMSST { get; set; }
        public double vBCFCPST { get; set; }
        public double pFCPST { get; set; }
        public double vFCPST { get; set; }
    }

    /// <summary>
    /// The property set is identical to ICMS00, yet the two types are unrelated, so an instance of
    /// one cannot be passed where the other is expected.
    /// </summary>
    public class ICMS20
    {
        public int orig { get; set; }
        public string CST { get; set; }
        public int modBC { get; set; }
        public double vBC { get; set; }
        public double pICMS { get; set; }
        public double vICMS { get; set; }
    }

    /// <summary>
    /// There is no own-operation base or amount here, only orig, CST and the ST fields.
    /// </summary>
    public class ICMS30
    {
        public int orig { get; set; }
        public string CST { get; set; }
        public int modBCST { get; set; }
        public double pMVAST { get; set; }
        public double pRedBCST { get; set; }
        public double vBCST { get; set; }
        public double pICMSST { get; set; }
        public double vICMSST { get; set; }
    }

    /// <summary>
    /// vICMSOp, vICMSDif and vICMS are held side by side, and nothing here relates them. pMVAST
    /// appears without any other ST field.
    /// </summary>
    public class ICMS51
    {
        public int orig { get; set; }
        public string CST { get; set; }
        public int modBC { get; set; }
        public double pRedBC { get; set; }
        public double vBC { get; set; }
        public double pICMS { get; set; }
        public double vICMSOp { get; set; }
        public double vICMSDif { get; set; }
        public double vICMS { get; set; }
        public double pMVAST { get; set; }
    }

    /// <summary>
    /// Only the retained ST base and amount are kept beside orig and CST.
    /// </summary>
    public class ICMS60
    {
        public int orig { get; set; }
        public string CST { get; set; }
        public double vBCSTRet { get; set; }
        public double vICMSSTRet { get; set; }
    }

    /// <summary>
    /// Neither modBC nor modBCST is mapped, so this group keeps no base-mode code.
    /// </summary>
    public class ICMS70
    {
        public int orig { get; set; }
        public string CST { get; set; }
        public double vBC { get; set; }
        public double pICMS { get; set; }
        public double vICMS { get; set; }
        public double pMVAST { get; set; }
        public double pRedBCST { get; set; }
        public double vBCST { get; set; }
        public double pICMSST { get; set; }
        public double vICMSST { get; set; }
    }

    /// <summary>
    /// This is the only group with vICMSDeson. Unlike ICMSSN900, it has no pMVAST.
    /// </summary>
    public class ICMS90
    {
        public int orig { get; set; }
        public string CST { get; set; }
        public int modBC { get; set; }
        public double vBC { get; set; }
        public double pRedBC { get; set; }
        public double pICMS { get; set; }
        public double vICMS { get; set; }
        public int modBCST { get; set; }
        public double pRedBCST { get; set; }
        public double vBCST { get; set; }
        public double pICMSST { get; set; }
        public double vICMSST { get; set; }
        public double vICMSDeson { get; set; }
    }

    /// <summary>
    /// Besides the ICMS90-style fields, this group adds pMVAST, pBCOp and the UFST string.
    /// </summary>
    public class ICMSPart
    {
        public int orig { get; set; }
        public string CST { get; set; }
        public int modBC { get; set; }
        public double vBC { get; set; }
        public double pRedBC { get; set; }
        public double pICMS { get; set; }
        public double vICMS { get; set; }
        public int modBCST { get; set; }
        public double pMVAST { get; set; }
        public double pRedBCST { get; set; }
        public double vBCST { get; set; }
        public double pICMSST { get; set; }
        public double vICMSST { get; set; }
        public double pBCOp { get; set; }
        public string UFST { get; set; }
    }

    /// <summary>
    /// Only orig and CST are mapped, so no amount from this group is kept.
    /// </summary>
    public class ICMSST
    {
        public int orig { get; set; }
        public string CST { get; set; }
    }

    /// <summary>
    /// The ICMSSN classes carry CSOSN in place of CST, so code looking for a CST finds none on
    /// them.
    /// </summary>
    public class ICMSSN101
    {
        public int orig { get; set; }
        public string CSOSN { get; set; }
        public double pCredSN { get; set; }
        public double vCredICMSSN { get; set; }
    }

    public class ICMSSN201
    {
        public int orig { get; set; }
        public string CSOSN { get; set; }
        public int modBCST { get; set; }
        public double pMVAST { get; set; }
        public double pRedBCST { get; set; }
        public double vBCST { get; set; }
        public double pICMSST { get; set; }
        public double vICMSST { get; set; }
        public double pCredSN { get; set; }
        public double vCredICMSSN { get; set; }
    }

    /// <summary>
    /// It has the same ST fields as ICMSSN201 but without pCredSN and vCredICMSSN.
    /// </summary>
    public class ICMSSN202
    {
        public int orig { get; set; }
        public string CSOSN { get; set; }
        public int modBCST { get; set; }
        public double pMVAST { get; set; }
        public double pRedBCST { get; set; }
        public double vBCST { get; set; }
        public double pICMSST { get; set; }
        public double vICMSST { get; set; }
    }

    /// <summary>
    /// This is the widest ICMSSN group, combining own-operation, ST and credit fields.
    /// </summary>
    public class ICMSSN900
    {
        public int orig { get; set; }
        public string CSOSN { get; set; }
        public int modBC { get; set; }
        public double vBC { get; set; }
        public double pRedBC { get; set; }
        public double pICMS { get; set; }
        public double vICMS { get; set; }
        public int modBCST { get; set; }
        public double pMVAST { get; set; }
        public double pRedBCST { get; set; }
        public double vBCST { get; set; }
        public double pICMSST { get; set; }
        public double vICMSST { get; set; }
        public double pCredSN { get; set; }
        public double vCredICMSSN { get; set; }
    }
}
