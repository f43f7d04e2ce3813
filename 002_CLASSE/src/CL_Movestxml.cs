/*
 * Holds one row of item-level fiscal values and builds it from a PostgreSQL query row. The reader
 * constructor reads each column by name from the current row of an NpgsqlDataReader. Numeric
 * columns that are NULL become 0, and text columns are converted to trimmed strings. A nested
 * CL_Particip is built from that same row. The parameterless constructor leaves every property at
 * its default so callers can fill it by hand.
 */
using Newtonsoft.Json;
using Npgsql;
using System;
using System.ComponentModel.DataAnnotations;

namespace CLASSE
{
    /// <summary>
    /// Plain data holder: every property is a public auto-property with no validation, so any value
    /// a caller or the reader constructor assigns is kept as is.
    /// </summary>
    public class CL_Movestxml
    {
        public int x_id { get; set; }
        public int x_nfid { get; set; }
        public DateTime x_data { get; set; }
        public int x_tipo { get; set; }
        public string x_estcod { get; set; }  
        public string x_tpprod { get; set; }
        public int x_ngrupo { get; set; }
        public int x_nsgrup { get; set; }
        public int x_fornec { get; set; }
        public long x_nfisc { get; set; }        
        public int x_dupl { get; set; }
        public string x_serie { get; set; }
        public int x_nfil { get; set; }
        public string xmodbc { get; set; }
        public double xvbc { get; set; }
        public double xpicms { get; set; }
        public double xvicms { get; set; }
        public string xmodbcst { get; set; }
        public double xpmvast { get; set; }
        public double xvbcst { get; set; }
        public double xpicmsst { get; set; }
        public double xvicmsst { get; set; }
        public double xpredbc { get; set; }
        public double xvicmsop { get; set; }
        public double xpdif { get; set; }
        public double xvicmsdif { get; set; }
        public double xvbcstret { get; set; }
        public double xvicmsstre { get; set; }
        public double xpst { get; set; }
        public double xvicmssubs { get; set; }
        public double xvbcfcpstr { get; set; }
        public double xpfcpstret { get; set; }
        public double xvfcpstret { get; set; }
        public double xvbcstdest { get; set; }
        public double xvicmsstde { get; set; }
        public double xpredbcefe { get; set; }
        public double xvbcefet { get; set; }
        public double xpicmsefet { get; set; }
        public double xvicmsefet { get; set; }
        public double xpredbcst { get; set; }        
        public double xpcredsn { get; set; }
        public double xvcredicms { get; set; }        
        public double xvbcfcpst { get; set; }
        public double xpfcpst { get; set; }
        public double xvfcpst { get; set; }
        /// <summary>
        /// The reader constructor never assigns this property, so it stays 0 unless a caller sets
        /// it.
        /// </summary>
        public int sqtdxml { get; set; }
        public string xcstipi { get; set; }
        public double xbcipi { get; set; }
        public double xpipi { get; set; }
        public double xvipi { get; set; }
        public string xcenqipi { get; set; }
        public string xcstpis { get; set; }
        public double xbcpis { get; set; }
        public double xppis { get; set; }
        public double xvpis { get; set; }
        public double xpcof { get; set; }
        public double xvcof { get; set; }
        public string xcsticms { get; set; }
        public double x_qtdade { get; set; }
        public double xqtdxml { get; set; }
        /// <summary>
        /// Filled only by the reader constructor; after the parameterless constructor it is null,
        /// so code using it must check before dereferencing.
        /// </summary>
        public CL_Particip particip { get; set; }
        /// <summary>
        /// This and the other properties down to xufst are not read from the data reader; they keep
        /// 0 or null unless assigned elsewhere.
        /// </summary>
        public double xadRemICMSRet { get; set; }
        public double xvqbcMonoRet { get; set; }
        public double xvicmsmonoret { get; set; }
        public double xvicmsdeson { get; set; }
        public double xbcop { get; set; }
        public string xufst { get; set; }
        /// <summary>
        /// Kept as text rather than DateTime: the column's string form is stored trimmed, and a
        /// NULL column gives an empty string, not null.
        /// </summary>
        public string x_dthora { get; set; }
        public int nidclstrb { get; set; }
        public string rtcst { get; set; }
        public string  rtclstrb { get; set; }
        public double  rtbasecalc { get; set; }
        public double pibsuf { get; set; }
        public double ibsufpdif { get; set; }
        public double ibsufvdif { get; set; }
        public double ibsufdvtrb { get; set; }
        public double ibsufredal { get; set; }
        public double ibsufalefe { get; set; }
        public double vibsuf { get; set; }
        public double pibsmu { get; set; }
        public double ibsmupdif { get; set; }
        public double ibsmuvdif { get; set; }
        public double ibsmudvtr { get; set; }
        public double ibsmuredal { get; set; }
        public double ibsmualefe { get; set; }
        public double vibsmun { get; set; }
        public double pcbs { get; set; }
        public double cbspdif { get; set; }
        public double cbsvdif { get; set; }
        public double cbsdevtrib { get; set; }
        public double cbspredali { get; set; }
        public double cbspaliefe { get; set; }
        public double vcbs { get; set; }
        public int nitemxml { get; set; }

        /// <summary>
        /// Leaves all numbers at 0, strings and particip at null, and x_data at DateTime.MinValue.
        /// </summary>
        public CL_Movestxml()
        {

        }
        /// <summary>
        /// Expects the reader to be positioned on a row, with Read already returning true, and
        /// expects the query to return every column named below. A column missing from the result
        /// set makes the indexer throw, and construction stops at that point.
        /// </summary>
        public CL_Movestxml(NpgsqlDataReader dr)
        {
            // Runs before any of this object's columns are read, so if CL_Particip fails on this
            // row, no field here is assigned.
            particip = new CL_Particip(dr);

            // The DBNull test is needed because Convert.ToInt32 throws InvalidCastException on
            // DBNull.Value; a NULL becomes 0, which cannot be told apart from a stored 0. A
            // decimal column value is rounded to nearest even: 2.5 gives 2 and 3.5 gives 4.
            this.x_id = dr["x_id"] is DBNull ? 0 : Convert.ToInt32(dr["x_id"]);
            this.x_nfid = dr["x_nfid"] is DBNull ? 0 : Convert.ToInt32(dr["x_nfid"]);
            this.nitemxml = dr["nitemxml"] is DBNull ? 0 : Convert.ToInt32(dr["nitemxml"]);
            this.xbcipi = dr["xbcipi"] is DBNull ? 0 : Convert.ToDouble(dr["xbcipi"]);
            this.xbcpis = dr["xbcpis"] is DBNull ? 0 : Convert.ToDouble(dr["xbcpis"]);
            // Text columns need no DBNull test, since DBNull.Value.ToString() returns an empty
            // string; Trim strips padding so a value read as "AB  " is stored as "AB".
            this.xcenqipi = dr["xcenqipi"].ToString( ).Trim( );
            this.xcsticms = dr["xcsticms"].ToString( ).Trim( );
            this.xcstipi = dr["xcstipi"].ToString( ).Trim( );
            this.xcstpis = dr["xcstpis"].ToString( ).Trim( );
            this.xmodbc = dr["xmodbc"].ToString( ).Trim( );
            this.xmodbcst = dr["xmodbcst"].ToString( ).Trim( );
            // The assignments run in a different order from the property declarations; the order
            // does not matter, because each one reads its own column by name and depends on no
            // other field.
            this.xpcof = dr["xpcof"] is DBNull ? 0 : Convert.ToDouble(dr["xpcof"]);
            this.xpcredsn = dr["xpcredsn"] is DBNull ? 0 : Convert.ToDouble(dr["xpcredsn"]);
            this.xpdif = dr["xpdif"] is DBNull ? 0 : Convert.ToDouble(dr["xpdif"]);
            this.xpfcpst = dr["xpfcpst"] is DBNull ? 0 : Convert.ToDouble(dr["xpfcpst"]);
            this.xpfcpstret = dr["xpfcpstret"] is DBNull ? 0 : Convert.ToDouble(dr["xpfcpstret"]);
            this.xpicms = dr["xpicms"] is DBNull ? 0 : Convert.ToDouble(dr["xpicms"]);
            this.xpicmsefet = dr["xpicmsefet"] is DBNull ? 0 : Convert.ToDouble(dr["xpicmsefet"]);
            this.xpicmsst = dr["xpicmsst"] is DBNull ? 0 : Convert.ToDouble(dr["xpicmsst"]);
            this.xpipi = dr["xpipi"] is DBNull ? 0 : Convert.ToDouble(dr["xpipi"]);
            this.xpmvast = dr["xpmvast"] is DBNull ? 0 : Convert.ToDouble(dr["xpmvast"]);
            this.xppis = dr["xppis"] is DBNull ? 0 : Convert.ToDouble(dr["xppis"]);
            this.xpredbc = dr["xpredbc"] is DBNull ? 0 : Convert.ToDouble(dr["xpredbc"]);
            this.xpredbcefe = dr["xpredbcefe"] is DBNull ? 0 : Convert.ToDouble(dr["xpredbcefe"]);
            this.xpredbcst = dr["xpredbcst"] is DBNull ? 0 : Convert.ToDouble(dr["xpredbcst"]);
            this.xpst = dr["xpst"] is DBNull ? 0 : Convert.ToDouble(dr["xpst"]);
            this.xvbc = dr["xvbc"] is DBNull ? 0 : Convert.ToDouble(dr["xvbc"]);
            this.xvbcefet = dr["xvbcefet"] is DBNull ? 0 : Convert.ToDouble(dr["xvbcefet"]);
            this.xvbcfcpst = dr["xvbcfcpst"] is DBNull ? 0 : Convert.ToDouble(dr["xvbcfcpst"]);
            this.xvbcfcpstr = dr["xvbcfcpstr"] is DBNull ? 0 : Convert.ToDouble(dr["xvbcfcpstr"]);
            this.xvbcst = dr["xvbcst"] is DBNull ? 0 : Convert.ToDouble(dr["xvbcst"]);
            this.xvbcstdest = dr["xvbcstdest"] is DBNull ? 0 : Convert.ToDouble(dr["xvbcstdest"]);
            this.xvbcstret = dr["xvbcstret"] is DBNull ? 0 : Convert.ToDouble(dr["xvbcstret"]);
            this.xvcof = dr["xvcof"] is DBNull ? 0 : Convert.ToDouble(dr["xvcof"]);
            this.xvcredicms = dr["xvcredicms"] is DBNull ? 0 : Convert.ToDouble(dr["xvcredicms"]);
            this.xvfcpst = dr["xvfcpst"] is DBNull ? 0 : Convert.ToDouble(dr["xvfcpst"]);
            this.xvfcpstret = dr["xvfcpstret"] is DBNull ? 0 : Convert.ToDouble(dr["xvfcpstret"]);
            this.xvicms = dr["xvicms"] is DBNull ? 0 : Convert.ToDouble(dr["xvicms"]);
            this.xvicmsdif = dr["xvicmsdif"] is DBNull ? 0 : Convert.ToDouble(dr["xvicmsdif"]);
            this.xvicmsefet = dr["xvicmsefet"] is DBNull ? 0 : Convert.ToDouble(dr["xvicmsefet"]);
            this.xvicmsop = dr["xvicmsop"] is DBNull ? 0 : Convert.ToDouble(dr["xvicmsop"]);
            this.xvicmsst = dr["xvicmsst"] is DBNull ? 0 : Convert.ToDouble(dr["xvicmsst"]);
            this.xvicmsstde = dr["xvicmsstde"] is DBNull ? 0 : Convert.ToDouble(dr["xvicmsstde"]);
            this.xvicmsstre = dr["xvicmsstre"] is DBNull ? 0 : Convert.ToDouble(dr["xvicmsstre"]);
            this.xvicmssubs = dr["xvicmssubs"] is DBNull ? 0 : Convert.ToDouble(dr["xvicmssubs"]);
            this.xvipi = dr["xvipi"] is DBNull ? 0 : Convert.ToDouble(dr["xvipi"]);
            this.xvpis = dr["xvpis"] is DBNull ? 0 : Convert.ToDouble(dr["xvpis"]);
            // A NULL date becomes Convert.ToDateTime("01/01/0001"), parsed with the current
            // culture; day and month are both 1, so the result is DateTime.MinValue whether the
            // culture reads day or month first.
            this.x_data = dr["x_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["x_data"]);
            this.x_dupl = dr["x_dupl"] is DBNull ? 0 : Convert.ToInt32(dr["x_dupl"]);
            this.x_estcod = dr["x_estcod"].ToString( ).Trim( );
            this.x_fornec = dr["x_fornec"] is DBNull ? 0 : Convert.ToInt32(dr["x_fornec"]);
            this.x_nfil = dr["x_nfil"] is DBNull ? 0 : Convert.ToInt32(dr["x_nfil"]);
            this.x_nfisc = dr["x_nfisc"] is DBNull ? 0 : Convert.ToInt32(dr["x_nfisc"]);
            this.x_ngrupo = dr["x_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["x_ngrupo"]);
            this.x_nsgrup = dr["x_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["x_nsgrup"]);
            // Two quantities are read side by side: x_qtdade from its own column and, further
            // down, xqtdxml from its own, with neither derived from the other.
            this.x_qtdade = dr["x_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["x_qtdade"]);
            this.x_serie = dr["x_serie"].ToString( ).Trim( );
            this.x_tipo = dr["x_tipo"] is DBNull ? 0 : Convert.ToInt32(dr["x_tipo"]);
            // Like the other string fields, this is empty rather than null when the column is
            // NULL, so string checks should test for empty.
            this.x_tpprod = dr["x_tpprod"].ToString( ).Trim( );            
            this.xqtdxml = dr["xqtdxml"] is DBNull ? 0 : Convert.ToDouble(dr["xqtdxml"]);
            // The text form of this column depends on the column type and on how Npgsql turns it
            // into a string; code that parses it must match that format.
            this.x_dthora = dr["x_dthora"].ToString( ).Trim( );
            // Integer identifier: NULL maps to 0, so 0 here means either no link or a stored 0.
            this.nidclstrb = dr["nidclstrb"] is DBNull ? 0 : Convert.ToInt32(dr["nidclstrb"]);
            // The two rt codes are trimmed text, while rtbasecalc after them is a double
            // defaulting to 0.
            this.rtcst = dr["rtcst"].ToString( ).Trim( );
            this.rtclstrb = dr["rtclstrb"].ToString( ).Trim( );
            this.rtbasecalc = dr["rtbasecalc"] is DBNull ? 0 : Convert.ToDouble(dr["rtbasecalc"]);
            // From here to the end, three blocks follow the same layout: pibsuf to vibsuf, pibsmu
            // to vibsmun, and pcbs to vcbs. Each reads a rate, two dif values, a dev value, a red
            // value, an efe value and a final amount, each with NULL mapped to 0.
            this.pibsuf = dr["pibsuf"] is DBNull ? 0 : Convert.ToDouble(dr["pibsuf"]);
            this.ibsufpdif = dr["ibsufpdif"] is DBNull ? 0 : Convert.ToDouble(dr["ibsufpdif"]);
            this.ibsufvdif = dr["ibsufvdif"] is DBNull ? 0 : Convert.ToDouble(dr["ibsufvdif"]);
            this.ibsufdvtrb = dr["ibsufdvtrb"] is DBNull ? 0 : Convert.ToDouble(dr["ibsufdvtrb"]);
            this.ibsufredal = dr["ibsufredal"] is DBNull ? 0 : Convert.ToDouble(dr["ibsufredal"]);
            this.ibsufalefe = dr["ibsufalefe"] is DBNull ? 0 : Convert.ToDouble(dr["ibsufalefe"]);
            this.vibsuf = dr["vibsuf"] is DBNull ? 0 : Convert.ToDouble(dr["vibsuf"]);
            // Second block, mirroring the first column for column; adding a column to one block
            // without the others leaves the missing one at 0.
            this.pibsmu = dr["pibsmu"] is DBNull ? 0 : Convert.ToDouble(dr["pibsmu"]);
            this.ibsmupdif = dr["ibsmupdif"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmupdif"]);
            this.ibsmuvdif = dr["ibsmuvdif"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmuvdif"]);
            this.ibsmudvtr = dr["ibsmudvtr"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmudvtr"]);
            this.ibsmuredal = dr["ibsmuredal"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmuredal"]);
            this.ibsmualefe = dr["ibsmualefe"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmualefe"]);
            this.vibsmun = dr["vibsmun"] is DBNull ? 0 : Convert.ToDouble(dr["vibsmun"]);
            // Last block; vcbs is the final assignment, so when the constructor returns normally,
            // every property read from the reader has been set.
            this.pcbs = dr["pcbs"] is DBNull ? 0 : Convert.ToDouble(dr["pcbs"]);
            this.cbspdif = dr["cbspdif"] is DBNull ? 0 : Convert.ToDouble(dr["cbspdif"]);
            this.cbsvdif = dr["cbsvdif"] is DBNull ? 0 : Convert.ToDouble(dr["cbsvdif"]);
            this.cbsdevtrib = dr["cbsdevtrib"] is DBNull ? 0 : Convert.ToDouble(dr["cbsdevtrib"]);
            this.cbspredali = dr["cbspredali"] is DBNull ? 0 : Convert.ToDouble(dr["cbspredali"]);
            this.cbspaliefe = dr["cbspaliefe"] is DBNull ? 0 : Convert.ToDouble(dr["cbspaliefe"]);
            this.vcbs = dr["vcbs"] is DBNull ? 0 : Convert.ToDouble(dr["vcbs"]);
        }
    }
}
