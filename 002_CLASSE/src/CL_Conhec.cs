/*
 * Represents one record whose properties match the cn_* columns and tax-reform columns of a
 * database row, plus several linked objects. The reader constructor copies every listed column and
 * turns database nulls into 0, an empty string or DateTime.MinValue. It also builds the linked
 * CL_Grupo, CL_Unmed and CL_Movnf objects from the same row. calculaReformaTrib takes cn_total as
 * the base, picks state, municipal and CBS rates from the company and the destination participant,
 * applies the classification's reduction percentages and writes the results into the reform-tax
 * properties. The static calchavecte builds a 43-digit string from company and record data and
 * appends a modulo-11 check digit; it reads destinatario, which neither constructor assigns.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using System.Windows.Forms;


namespace CLASSE
{
    /// <summary>
    /// Property names mirror the column names one for one. A column added to the query therefore
    /// needs both a property here and a line in the reader constructor to be loaded.
    /// </summary>
    public class CL_Conhec
    {
        public int cn_id { get; set; }
        /// <summary>
        /// calchavecte uses this number twice: padded to nine digits as the number block, and added
        /// into the eight-digit cDV block.
        /// </summary>
        public int cn_cod { get; set; }
        /// <summary>
        /// The reader stores this trimmed, never null. calchavecte left-pads a one- or
        /// two-character series with zeros to three characters, so "7" becomes "007".
        /// </summary>
        public string cn_serie { get; set; }
        public int cn_viagem { get; set; }
        /// <summary>
        /// calchavecte takes the last two digits of the year and the two-digit month from this date
        /// for the key.
        /// </summary>
        public DateTime cn_data { get; set; }
        public string cn_cfisc { get; set; } 
        public int cn_remet { get; set; } 
        public int cn_destin { get; set; } 
        public int cn_vend { get; set; } 
        public double cn_qtdade { get; set; } 
        public string cn_espec { get; set; } 
        public double cn_peso { get; set; } 
        public string cn_mercad { get; set; } 
        public double cn_vlmerc { get; set; } 
        public int cn_nf1 { get; set; } 
        public int cn_nf2 { get; set; } 
        public double cn_vlunit { get; set; } 
        public double cn_fpv { get; set; } 
        public double cn_frtvlr { get; set; } 
        public double cn_sec { get; set; } 
        public double cn_outro { get; set; } 
        /// <summary>
        /// calculaReformaTrib uses this value unchanged as the base for all three reform taxes and
        /// copies it into rtbasecalc.
        /// </summary>
        public double cn_total { get; set; } 
        public int cn_tribut { get; set; } 
        public string cn_csticm { get; set; } 
        public double cn_icmbase { get; set; } 
        public double cn_icmaliq { get; set; } 
        public double cn_icm { get; set; } 
        public string cn_coleta { get; set; } 
        public string cn_entrega { get; set; } 
        public string cn_propvei { get; set; } 
        public string cn_motoris { get; set; } 
        public string cn_mcaveic { get; set; } 
        public string cn_placa1 { get; set; } 
        public string cn_placa2 { get; set; } 
        public string cn_placa3 { get; set; } 
        public string cn_local { get; set; } 
        public string cn_estado { get; set; } 
        public string cn_cgc { get; set; } 
        public string cn_apolice { get; set; } 
        public string cn_ciaseg { get; set; } 
        public string cn_tipofre { get; set; } 
        public string cn_obs1 { get; set; } 
        public string cn_obs2 { get; set; } 
        public int cn_duplic { get; set; } 
        public string cn_marca { get; set; } 
        public string cn_obs3 { get; set; } 
        public string cn_obs4 { get; set; } 
        public string cn_obs5 { get; set; } 
        public string cn_obs6 { get; set; } 
        public double cn_despac { get; set; } 
        public double cn_pedag { get; set; } 
        public string cn_chavect { get; set; } 
        public string cn_cfopnf { get; set; } 
        public string cn_serienf { get; set; } 
        public DateTime cn_emisnf { get; set; } 
        public double cn_bsicmnf { get; set; } 
        public double cn_icmsnf { get; set; } 
        public double cn_prodnf { get; set; } 
        public DateTime cn_prvent { get; set; } 
        public string cn_ufveic { get; set; } 
        public string cn_consig { get; set; } 
        public string cn_redesp { get; set; } 
        public string cn_modnf { get; set; } 
        public string cn_forpgt { get; set; } 
        public string cn_tpser { get; set; } 
        public string cn_unid { get; set; } 
        public string cn_rspseg { get; set; } 
        public string cn_rntrc { get; set; } 
        public DateTime cn_dprev { get; set; } 
        public string cn_chvnfe { get; set; } 
        public string cn_just1 { get; set; } 
        public string cn_just2 { get; set; } 
        public string cn_just3 { get; set; } 
        public string cn_sitdoc { get; set; } 
        public string cn_protoc { get; set; } 
        public string cn_r_cnpj { get; set; } 
        public string cn_r_iest { get; set; } 
        public int cn_r_coden { get; set; } 
        public string cn_d_cnpj { get; set; } 
        public string cn_d_iest { get; set; } 
        public int cn_d_coden { get; set; } 
        public string cn_chvnfe2 { get; set; } 
        public string cn_chvnfe3 { get; set; } 
        public string cn_chvnfe4 { get; set; } 
        public string cn_chvnfe5 { get; set; } 
        public int cn_codmot { get; set; } 
        public string cn_nremet { get; set; } 
        public string cn_ndest { get; set; } 
        public double cn_vlrpis { get; set; } 
        public double cn_vlrcof { get; set; } 
        public int cn_corret { get; set; } 
        public double cn_vlrcorr { get; set; } 
        public double cn_reccorr { get; set; } 
        public int cn_agenc { get; set; } 
        public double cn_vlragen { get; set; } 
        public double cn_recagen { get; set; } 
        public int cn_diasent { get; set; } 
        public double cn_vlrmot { get; set; } 
        public double cn_vlsubct { get; set; } 
        public double cn_liqrece { get; set; } 
        public double cn_lucliq { get; set; } 
        public double cn_liqempr { get; set; } 
        public string cn_modalid { get; set; } 
        public double cn_frttone { get; set; } 
        public string cn_efd { get; set; } 
        public double cn_credpis { get; set; } 
        public double cn_credcof { get; set; } 
        public int cn_codcole { get; set; } 
        public int cn_tomador { get; set; } 
        public string cn_tptoma { get; set; } 
        public string cn_pedido { get; set; } 
        public string cn_comped { get; set; } 
        public string cn_moddoc { get; set; } 
        public string cn_serdoc { get; set; } 
        public int cn_nrdoc { get; set; } 
        public DateTime cn_emidoc { get; set; } 
        public double cn_bcdoc { get; set; } 
        public double cn_icmdoc { get; set; } 
        public double cn_bcstdoc { get; set; } 
        public double cn_vstdoc { get; set; } 
        public double cn_proddoc { get; set; } 
        public double cn_vnfdoc { get; set; } 
        public string cn_cfopdoc { get; set; } 
        public string cn_tpveic { get; set; } 
        public string cn_chvnfe6 { get; set; } 
        public string cn_chvnfe7 { get; set; } 
        public string cn_chvnfe8 { get; set; } 
        public string cn_chvnfe9 { get; set; } 
        public string cn_chvnf10 { get; set; } 
        public double cn_icmpaut { get; set; } 
        public string cn_cidacol { get; set; } 
        public string cn_ciot { get; set; } 
        public double cn_acesso { get; set; } 
        public string cn_modelo { get; set; } 
        public string cn_renavam { get; set; } 
        public int cn_codveic { get; set; }


        /// <summary>
        /// Of these linked objects, the reader constructor builds only movnf, cfop and unmedida.
        /// duprec and the CL_Particip properties stay null until other code assigns them, and
        /// calchavecte dereferences destinatario.
        /// </summary>
        public CL_Movnf movnf { get; set; }
        public List<CL_Duprec> duprec { get; set; }
        public CL_Particip coleta { get; set; }
        public CL_Particip destinatario { get; set; }
        public CL_Particip remetente { get; set; }
        public CL_Particip tomador { get; set; }
        public CL_Particip motorista { get; set; }
        public CL_Grupo cfop { get; set; }
        public CL_Unmed unmedida { get; set; }


        public int cn_codseg { get; set; } 
        public CL_Particip seguradora { get; set; }
        public string cn_averb { get; set; } 
        public string cn_ibgeini { get; set; } 
        public string cn_ibgefim { get; set; } 
        /// <summary>
        /// The reader constructor does not read cn_ufp1 through cn_ufp15, the start and end
        /// municipality and state, cn_inss, cn_nregest or cn_irrf, so these keep their defaults on
        /// a loaded object.
        /// </summary>
        public string cn_ufp1 { get; set; } 
        public string cn_ufp2 { get; set; } 
        public string cn_ufp3 { get; set; } 
        public string cn_ufp4 { get; set; } 
        public string cn_ufp5 { get; set; } 
        public string cn_ufp6 { get; set; } 
        public string cn_ufp7 { get; set; } 
        public string cn_ufp8 { get; set; } 
        public string cn_ufp9 { get; set; } 
        public string cn_ufp10 { get; set; } 
        public string cn_ufp11 { get; set; } 
        public string cn_ufp12 { get; set; } 
        public string cn_ufp13 { get; set; } 
        public string cn_ufp14 { get; set; } 
        public string cn_ufp15 { get; set; } 
        public string cn_munini { get; set; } 
        public string cn_ufini { get; set; } 
        public string cn_munfim { get; set; } 
        public string cn_uffim { get; set; } 
        public double cn_inss { get; set; } 
        public string cn_nregest { get; set; } 
        public double cn_irrf { get; set; } 
        public int cn_banco { get; set; } 
        public string cn_pix { get; set; } 
        /// <summary>
        /// calculaReformaTrib assigns this object; the reader constructor leaves it null even
        /// though nidclstrb is loaded.
        /// </summary>
        public CL_ClassifTributaria classiftribut { get; set; }


        #region Campos da Reforma Tributária
        /// <summary>
        /// The reader fills these fields, and calculaReformaTrib overwrites them all. That call
        /// always sets the deferral and devolution amounts to 0, whatever was loaded.
        /// </summary>
        public int nidclstrb { get; set; }
        public string rtcst { get; set; }
        public string rtclstrb { get; set; }
        /// <summary>
        /// Equals cn_total at the moment calculaReformaTrib ran; later edits to cn_total do not
        /// update it.
        /// </summary>
        public double rtbasecalc { get; set; }
        public double pibsuf { get; set; }
        public double ibsufpdif { get; set; }
        public double ibsufvdif { get; set; }
        public double ibsufdvtrb { get; set; }
        public double ibsufredal { get; set; }
        /// <summary>
        /// This effective rate is 0 after calculaReformaTrib when both reduction percentages are 0,
        /// because the full-rate path never fills it.
        /// </summary>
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
        #endregion

        /// <summary>
        /// Leaves every reference and string property null, numbers at 0 and dates at
        /// DateTime.MinValue, so calculaReformaTrib and calchavecte need their inputs assigned
        /// first.
        /// </summary>
        public CL_Conhec()
        {

        }

        /// <summary>
        /// Expects the reader positioned on a row that holds every column named below, plus
        /// whatever CL_Grupo, CL_Unmed and CL_Movnf read. A missing column makes the indexer throw.
        /// There is no try block here, so the exception reaches the caller.
        /// </summary>
        public CL_Conhec(NpgsqlDataReader dr)
        {
            // The three linked objects are built from the same current row before any scalar
            // field. The query feeding this constructor must join their columns in too.
            cfop = new CL_Grupo(dr);
            unmedida = new CL_Unmed(dr);
            movnf = new CL_Movnf(dr);
            // Numeric columns follow one pattern: a database null becomes 0, and otherwise Convert
            // changes the value to int or double.
            cn_id = dr["cn_id"] is DBNull ? 0 : Convert.ToInt32(dr["cn_id"]);
            cn_cod = dr["cn_cod"] is DBNull ? 0 : Convert.ToInt32(dr["cn_cod"]);
            // DBNull.ToString() returns an empty string, so string properties loaded here are
            // never null, only empty or trimmed text.
            cn_serie = dr["cn_serie"].ToString().Trim();
            cn_viagem = dr["cn_viagem"] is DBNull ? 0 : Convert.ToInt32(dr["cn_viagem"]);
            // A null date is stored as the parsed literal, which equals DateTime.MinValue. Code
            // testing for "no date" must compare against that value.
            cn_data = dr["cn_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["cn_data"]);
            cn_cfisc = dr["cn_cfisc"].ToString().Trim();
            cn_remet = dr["cn_remet"] is DBNull ? 0 : Convert.ToInt32(dr["cn_remet"]);
            cn_destin = dr["cn_destin"] is DBNull ? 0 : Convert.ToInt32(dr["cn_destin"]);
            cn_vend = dr["cn_vend"] is DBNull ? 0 : Convert.ToInt32(dr["cn_vend"]);
            cn_qtdade = dr["cn_qtdade"] is DBNull ? 0 : Convert.ToDouble(dr["cn_qtdade"]);
            cn_espec = dr["cn_espec"].ToString().Trim();
            cn_peso = dr["cn_peso"] is DBNull ? 0 : Convert.ToDouble(dr["cn_peso"]);
            cn_mercad = dr["cn_mercad"].ToString().Trim();
            cn_vlmerc = dr["cn_vlmerc"] is DBNull ? 0 : Convert.ToDouble(dr["cn_vlmerc"]);
            cn_nf1 = dr["cn_nf1"] is DBNull ? 0 : Convert.ToInt32(dr["cn_nf1"]);
            cn_nf2 = dr["cn_nf2"] is DBNull ? 0 : Convert.ToInt32(dr["cn_nf2"]);
            cn_vlunit = dr["cn_vlunit"] is DBNull ? 0 : Convert.ToDouble(dr["cn_vlunit"]);
            cn_fpv = dr["cn_fpv"] is DBNull ? 0 : Convert.ToDouble(dr["cn_fpv"]);
            cn_frtvlr = dr["cn_frtvlr"] is DBNull ? 0 : Convert.ToDouble(dr["cn_frtvlr"]);
            cn_sec = dr["cn_sec"] is DBNull ? 0 : Convert.ToDouble(dr["cn_sec"]);
            cn_outro = dr["cn_outro"] is DBNull ? 0 : Convert.ToDouble(dr["cn_outro"]);
            cn_total = dr["cn_total"] is DBNull ? 0 : Convert.ToDouble(dr["cn_total"]);
            cn_tribut = dr["cn_tribut"] is DBNull ? 0 : Convert.ToInt32(dr["cn_tribut"]);
            cn_csticm = dr["cn_csticm"].ToString().Trim();
            cn_icmbase = dr["cn_icmbase"] is DBNull ? 0 : Convert.ToDouble(dr["cn_icmbase"]);
            cn_icmaliq = dr["cn_icmaliq"] is DBNull ? 0 : Convert.ToDouble(dr["cn_icmaliq"]);
            cn_icm = dr["cn_icm"] is DBNull ? 0 : Convert.ToDouble(dr["cn_icm"]);
            cn_coleta = dr["cn_coleta"].ToString().Trim();
            cn_entrega = dr["cn_entrega"].ToString().Trim();
            cn_propvei = dr["cn_propvei"].ToString().Trim();
            cn_motoris = dr["cn_motoris"].ToString().Trim();
            cn_mcaveic = dr["cn_mcaveic"].ToString().Trim();
            cn_placa1 = dr["cn_placa1"].ToString().Trim();
            cn_placa2 = dr["cn_placa2"].ToString().Trim();
            cn_placa3 = dr["cn_placa3"].ToString().Trim();
            cn_local = dr["cn_local"].ToString().Trim();
            cn_estado = dr["cn_estado"].ToString().Trim();
            cn_cgc = dr["cn_cgc"].ToString().Trim();
            cn_apolice = dr["cn_apolice"].ToString().Trim();
            cn_ciaseg = dr["cn_ciaseg"].ToString().Trim();
            cn_tipofre = dr["cn_tipofre"].ToString().Trim();
            cn_obs1 = dr["cn_obs1"].ToString().Trim();
            cn_obs2 = dr["cn_obs2"].ToString().Trim();
            cn_duplic = dr["cn_duplic"] is DBNull ? 0 : Convert.ToInt32(dr["cn_duplic"]);
            cn_marca = dr["cn_marca"].ToString().Trim();
            cn_obs3 = dr["cn_obs3"].ToString().Trim();
            cn_obs4 = dr["cn_obs4"].ToString().Trim();
            cn_obs5 = dr["cn_obs5"].ToString().Trim();
            cn_obs6 = dr["cn_obs6"].ToString().Trim();
            cn_despac = dr["cn_despac"] is DBNull ? 0 : Convert.ToDouble(dr["cn_despac"]);
            cn_pedag = dr["cn_pedag"] is DBNull ? 0 : Convert.ToDouble(dr["cn_pedag"]);
            cn_chavect = dr["cn_chavect"].ToString().Trim();
            cn_cfopnf = dr["cn_cfopnf"].ToString().Trim();
            cn_serienf = dr["cn_serienf"].ToString().Trim();
            cn_emisnf = dr["cn_emisnf"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["cn_emisnf"]);
            cn_bsicmnf = dr["cn_bsicmnf"] is DBNull ? 0 : Convert.ToDouble(dr["cn_bsicmnf"]);
            cn_icmsnf = dr["cn_icmsnf"] is DBNull ? 0 : Convert.ToDouble(dr["cn_icmsnf"]);
            cn_prodnf = dr["cn_prodnf"] is DBNull ? 0 : Convert.ToDouble(dr["cn_prodnf"]);
            cn_prvent = dr["cn_prvent"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["cn_prvent"]);
            cn_ufveic = dr["cn_ufveic"].ToString().Trim();
            cn_consig = dr["cn_consig"].ToString().Trim();
            cn_redesp = dr["cn_redesp"].ToString().Trim();
            cn_modnf = dr["cn_modnf"].ToString().Trim();
            cn_forpgt = dr["cn_forpgt"].ToString().Trim();
            cn_tpser = dr["cn_tpser"].ToString().Trim();
            cn_unid = dr["cn_unid"].ToString().Trim();
            cn_rspseg = dr["cn_rspseg"].ToString().Trim();
            cn_rntrc = dr["cn_rntrc"].ToString().Trim();
            cn_dprev = dr["cn_dprev"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["cn_dprev"]);
            cn_chvnfe = dr["cn_chvnfe"].ToString().Trim();
            cn_just1 = dr["cn_just1"].ToString().Trim();
            cn_just2 = dr["cn_just2"].ToString().Trim();
            cn_just3 = dr["cn_just3"].ToString().Trim();
            cn_sitdoc = dr["cn_sitdoc"].ToString().Trim();
            cn_protoc = dr["cn_protoc"].ToString().Trim();
            cn_r_cnpj = dr["cn_r_cnpj"].ToString().Trim();
            cn_r_iest = dr["cn_r_iest"].ToString().Trim();
            cn_r_coden = dr["cn_r_coden"] is DBNull ? 0 : Convert.ToInt32(dr["cn_r_coden"]);
            cn_d_cnpj = dr["cn_d_cnpj"].ToString().Trim();
            cn_d_iest = dr["cn_d_iest"].ToString().Trim();
            cn_d_coden = dr["cn_d_coden"] is DBNull ? 0 : Convert.ToInt32(dr["cn_d_coden"]);
            cn_chvnfe2 = dr["cn_chvnfe2"].ToString().Trim();
            cn_chvnfe3 = dr["cn_chvnfe3"].ToString().Trim();
            cn_chvnfe4 = dr["cn_chvnfe4"].ToString().Trim();
            cn_chvnfe5 = dr["cn_chvnfe5"].ToString().Trim();
            cn_codmot = dr["cn_codmot"] is DBNull ? 0 : Convert.ToInt32(dr["cn_codmot"]);
            cn_nremet = dr["cn_nremet"].ToString().Trim();
            cn_ndest = dr["cn_ndest"].ToString().Trim();
            cn_vlrpis = dr["cn_vlrpis"] is DBNull ? 0 : Convert.ToDouble(dr["cn_vlrpis"]);
            cn_vlrcof = dr["cn_vlrcof"] is DBNull ? 0 : Convert.ToDouble(dr["cn_vlrcof"]);
            cn_corret = dr["cn_corret"] is DBNull ? 0 : Convert.ToInt32(dr["cn_corret"]);
            cn_vlrcorr = dr["cn_vlrcorr"] is DBNull ? 0 : Convert.ToDouble(dr["cn_vlrcorr"]);
            cn_reccorr = dr["cn_reccorr"] is DBNull ? 0 : Convert.ToDouble(dr["cn_reccorr"]);
            cn_agenc = dr["cn_agenc"] is DBNull ? 0 : Convert.ToInt32(dr["cn_agenc"]);
            cn_vlragen = dr["cn_vlragen"] is DBNull ? 0 : Convert.ToDouble(dr["cn_vlragen"]);
            cn_recagen = dr["cn_recagen"] is DBNull ? 0 : Convert.ToDouble(dr["cn_recagen"]);
            cn_diasent = dr["cn_diasent"] is DBNull ? 0 : Convert.ToInt32(dr["cn_diasent"]);
            cn_vlrmot = dr["cn_vlrmot"] is DBNull ? 0 : Convert.ToDouble(dr["cn_vlrmot"]);
            cn_vlsubct = dr["cn_vlsubct"] is DBNull ? 0 : Convert.ToDouble(dr["cn_vlsubct"]);
            cn_liqrece = dr["cn_liqrece"] is DBNull ? 0 : Convert.ToDouble(dr["cn_liqrece"]);
            cn_lucliq = dr["cn_lucliq"] is DBNull ? 0 : Convert.ToDouble(dr["cn_lucliq"]);
            cn_liqempr = dr["cn_liqempr"] is DBNull ? 0 : Convert.ToDouble(dr["cn_liqempr"]);
            cn_modalid = dr["cn_modalid"].ToString().Trim();
            cn_frttone = dr["cn_frttone"] is DBNull ? 0 : Convert.ToDouble(dr["cn_frttone"]);
            cn_efd = dr["cn_efd"].ToString().Trim();
            cn_credpis = dr["cn_credpis"] is DBNull ? 0 : Convert.ToDouble(dr["cn_credpis"]);
            cn_credcof = dr["cn_credcof"] is DBNull ? 0 : Convert.ToDouble(dr["cn_credcof"]);
            cn_codcole = dr["cn_codcole"] is DBNull ? 0 : Convert.ToInt32(dr["cn_codcole"]);
            cn_tomador = dr["cn_tomador"] is DBNull ? 0 : Convert.ToInt32(dr["cn_tomador"]);
            cn_tptoma = dr["cn_tptoma"].ToString().Trim();
            cn_pedido = dr["cn_pedido"].ToString().Trim();
            cn_comped = dr["cn_comped"].ToString().Trim();
            cn_moddoc = dr["cn_moddoc"].ToString().Trim();
            cn_serdoc = dr["cn_serdoc"].ToString().Trim();
            cn_nrdoc = dr["cn_nrdoc"] is DBNull ? 0 : Convert.ToInt32(dr["cn_nrdoc"]);
            cn_emidoc = dr["cn_emidoc"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["cn_emidoc"]);
            cn_bcdoc = dr["cn_bcdoc"] is DBNull ? 0 : Convert.ToDouble(dr["cn_bcdoc"]);
            cn_icmdoc = dr["cn_icmdoc"] is DBNull ? 0 : Convert.ToDouble(dr["cn_icmdoc"]);
            cn_bcstdoc = dr["cn_bcstdoc"] is DBNull ? 0 : Convert.ToDouble(dr["cn_bcstdoc"]);
            cn_vstdoc = dr["cn_vstdoc"] is DBNull ? 0 : Convert.ToDouble(dr["cn_vstdoc"]);
            cn_proddoc = dr["cn_proddoc"] is DBNull ? 0 : Convert.ToDouble(dr["cn_proddoc"]);
            cn_vnfdoc = dr["cn_vnfdoc"] is DBNull ? 0 : Convert.ToDouble(dr["cn_vnfdoc"]);
            cn_cfopdoc = dr["cn_cfopdoc"].ToString().Trim();
            cn_tpveic = dr["cn_tpveic"].ToString().Trim();
            cn_chvnfe6 = dr["cn_chvnfe6"].ToString().Trim();
            cn_chvnfe7 = dr["cn_chvnfe7"].ToString().Trim();
            cn_chvnfe8 = dr["cn_chvnfe8"].ToString().Trim();
            cn_chvnfe9 = dr["cn_chvnfe9"].ToString().Trim();
            cn_chvnf10 = dr["cn_chvnf10"].ToString().Trim();
            cn_icmpaut = dr["cn_icmpaut"] is DBNull ? 0 : Convert.ToDouble(dr["cn_icmpaut"]);
            cn_cidacol = dr["cn_cidacol"].ToString().Trim();
            cn_ciot = dr["cn_ciot"].ToString().Trim();
            cn_acesso = dr["cn_acesso"] is DBNull ? 0 : Convert.ToDouble(dr["cn_acesso"]);
            cn_modelo = dr["cn_modelo"].ToString().Trim();
            cn_renavam = dr["cn_renavam"].ToString().Trim();
            cn_codveic = dr["cn_codveic"] is DBNull ? 0 : Convert.ToInt32(dr["cn_codveic"]);

            // cn_codseg is loaded, but the seguradora object it relates to is not built here.
            cn_codseg = dr["cn_codseg"] is DBNull ? 0 : Convert.ToInt32(dr["cn_codseg"]);
            cn_averb = dr["cn_averb"].ToString().Trim();
            cn_ibgeini = dr["cn_ibgeini"].ToString().Trim();
            cn_ibgefim = dr["cn_ibgefim"].ToString().Trim();
            cn_banco = dr["cn_banco"] is DBNull ? 0 : Convert.ToInt32(dr["cn_banco"]);
            cn_pix = dr["cn_pix"].ToString().Trim();

            #region Campos da Reforma Tributária
            // The reform-tax columns use the same null rules as the fields above: 0 for numbers
            // and empty strings for text.
            nidclstrb = dr["nidclstrb"] is DBNull ? 0 : Convert.ToInt32(dr["nidclstrb"]);
            rtcst = dr["rtcst"].ToString().Trim();
            rtclstrb = dr["rtclstrb"].ToString().Trim();
            rtbasecalc = dr["rtbasecalc"] is DBNull ? 0 : Convert.ToDouble(dr["rtbasecalc"]);
            pibsuf = dr["pibsuf"] is DBNull ? 0 : Convert.ToDouble(dr["pibsuf"]);
            ibsufpdif = dr["ibsufpdif"] is DBNull ? 0 : Convert.ToDouble(dr["ibsufpdif"]);
            ibsufvdif = dr["ibsufvdif"] is DBNull ? 0 : Convert.ToDouble(dr["ibsufvdif"]);
            ibsufdvtrb = dr["ibsufdvtrb"] is DBNull ? 0 : Convert.ToDouble(dr["ibsufdvtrb"]);
            ibsufredal = dr["ibsufredal"] is DBNull ? 0 : Convert.ToDouble(dr["ibsufredal"]);
            ibsufalefe = dr["ibsufalefe"] is DBNull ? 0 : Convert.ToDouble(dr["ibsufalefe"]);
            vibsuf = dr["vibsuf"] is DBNull ? 0 : Convert.ToDouble(dr["vibsuf"]);
            pibsmu = dr["pibsmu"] is DBNull ? 0 : Convert.ToDouble(dr["pibsmu"]);
            ibsmupdif = dr["ibsmupdif"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmupdif"]);
            ibsmuvdif = dr["ibsmuvdif"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmuvdif"]);
            ibsmudvtr = dr["ibsmudvtr"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmudvtr"]);
            ibsmuredal = dr["ibsmuredal"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmuredal"]);
            ibsmualefe = dr["ibsmualefe"] is DBNull ? 0 : Convert.ToDouble(dr["ibsmualefe"]);
            vibsmun = dr["vibsmun"] is DBNull ? 0 : Convert.ToDouble(dr["vibsmun"]);
            pcbs = dr["pcbs"] is DBNull ? 0 : Convert.ToDouble(dr["pcbs"]);
            cbspdif = dr["cbspdif"] is DBNull ? 0 : Convert.ToDouble(dr["cbspdif"]);
            cbsvdif = dr["cbsvdif"] is DBNull ? 0 : Convert.ToDouble(dr["cbsvdif"]);
            cbsdevtrib = dr["cbsdevtrib"] is DBNull ? 0 : Convert.ToDouble(dr["cbsdevtrib"]);
            cbspredali = dr["cbspredali"] is DBNull ? 0 : Convert.ToDouble(dr["cbspredali"]);
            cbspaliefe = dr["cbspaliefe"] is DBNull ? 0 : Convert.ToDouble(dr["cbspaliefe"]);
            vcbs = dr["vcbs"] is DBNull ? 0 : Convert.ToDouble(dr["vcbs"]);
            #endregion
        }

        /// <summary>
        /// Computes IBS for the state, IBS for the municipality and CBS on cn_total, then stores
        /// rates, reductions, effective rates and amounts in the reform-tax properties.
        /// objDestinatario must have estado and cadmun set, and none of the three arguments may be
        /// null. Any null dereference happens while the rates are being read, before the first
        /// property write, so on failure the object keeps its previous values and only a message
        /// box appears.
        /// </summary>
        public void calculaReformaTrib(CL_Empresa objEmpresa, CL_Particip objDestinatario, CL_ClassifTributaria objClassifTrib)
        {
            try
            {
                // All rates are percentages, so amounts are base × rate / 100. The effective-rate
                // locals start at 0 and remain 0 on the full-rate path.
                double valorBase = 0, iBSUF = 0, iBSMun = 0, cBS = 0, pBSUF = 0, pBSMun = 0;
                double pCBS = 0, vBC = 0, iBSUFAliqEfetiva = 0, iBSMunAliqEfetiva = 0, cBSAliqEfetiva = 0;

                // Valor Base da Nota Fiscal
                valorBase = cn_total;

                // ALIMENTAÇÃO DAS ALIQUITOAS BASE DO DESTINATÁRIO E EMPRESA
                pCBS = objEmpresa.emp_percbs;
                // The company's emp_tpest picks which rate column to read from the destination's
                // state and municipality: "G" picks one pair, "S" another. Any other value,
                // including null or empty, falls through to the third pair.
                if (objEmpresa.emp_tpest == "G")
                {
                    // The state rate comes from the destination participant's estado and the
                    // municipal rate from its cadmun, so both must be loaded on objDestinatario.
                    pBSUF = objDestinatario.estado.est_ibsger;
                    pBSMun = objDestinatario.cadmun.ibsger;
                }
                else if (objEmpresa.emp_tpest == "S")
                {
                    pBSUF = objDestinatario.estado.est_ibssim;
                    pBSMun = objDestinatario.cadmun.ibssimp;
                }
                else
                {
                    // Fallback branch for every emp_tpest other than "G" and "S".
                    pBSUF = objDestinatario.estado.est_ibsmei;
                    pBSMun = objDestinatario.cadmun.ibsmei;
                }
                //CALCULA VALOR DE COMPRA SE TIVER REDUÇÃO (INDÚSTRIA, COMÉRCIO, ETC.) SE TIVER CONSIDERA 100%
                if (objClassifTrib.t_redibs == 0 && objClassifTrib.t_redcbs == 0)
                {
                    // Taken only when both reduction percentages are 0. The full rates apply
                    // directly; for example, a base of 1000 at 0.1% gives an IBS UF amount of
                    // 1.00.
                    iBSUF = Math.Round((valorBase * pBSUF) / 100, 2);
                    iBSMun = Math.Round((valorBase * pBSMun) / 100, 2);
                    cBS = Math.Round((valorBase * pCBS) / 100, 2);
                }
                else
                {
                    // Entered when either reduction is nonzero. Each rate is cut by its own
                    // percentage, and a zero reduction leaves that rate whole. Example: pBSUF 0.1
                    // with t_redibs 60 gives 0.1 − 0.06 = 0.04, and a base of 1000 then yields
                    // 0.40. The single t_redibs value reduces both IBS rates.
                    iBSUFAliqEfetiva = pBSUF - ((pBSUF * objClassifTrib.t_redibs) / 100);
                    iBSMunAliqEfetiva = pBSMun - ((pBSMun * objClassifTrib.t_redibs) / 100);
                    cBSAliqEfetiva = pCBS - ((pCBS * objClassifTrib.t_redcbs) / 100);
                    // Math.Round to two places uses .NET's default midpoint rounding to even, so
                    // an exact midpoint goes to the even cent.
                    iBSUF = Math.Round((valorBase * iBSUFAliqEfetiva) / 100, 2);
                    iBSMun = Math.Round((valorBase * iBSMunAliqEfetiva) / 100, 2);
                    cBS = Math.Round((valorBase * cBSAliqEfetiva) / 100, 2);
                }
                //FVI CLASSIFICAÇÃO TRIBUTÁRIA

                nidclstrb = objClassifTrib.t_id;
                // Classification codes are copied from objClassifTrib so the stored fields match
                // the classification used for the rates.
                rtcst = objClassifTrib.t_cst;
                rtclstrb = objClassifTrib.t_clastrib;
                rtbasecalc = valorBase;
                pibsuf = pBSUF;
                // Deferral and devolution values are never computed here; each call resets them to
                // 0 for IBS UF, IBS municipal and CBS alike.
                ibsufpdif = 0;
                ibsufvdif = 0;
                ibsufdvtrb = 0;
                ibsufredal = objClassifTrib.t_redibs;
                // This holds 0, not the full rate, whenever both reductions were 0 (see the branch
                // above).
                ibsufalefe = iBSUFAliqEfetiva;
                vibsuf = iBSUF;
                pibsmu = pBSMun;
                ibsmupdif = 0;
                ibsmuvdif = 0;
                ibsmudvtr = 0;
                ibsmuredal = objClassifTrib.t_redibs;
                ibsmualefe = iBSMunAliqEfetiva;
                vibsmun = iBSMun;
                pcbs = pCBS;
                cbspdif = 0;
                cbsvdif = 0;
                cbsdevtrib = 0;
                cbspredali = objClassifTrib.t_redcbs;
                cbspaliefe = cBSAliqEfetiva;
                vcbs = cBS;
                // Keeps a reference to the classification object itself; later changes to that
                // object show through this property.
                classiftribut = objClassifTrib;

            }
            catch (Exception oErro)
            {
                // Errors are reported to the user through a message box and not rethrown, so the
                // caller cannot tell from the return that the calculation failed.
                MessageBox.Show("ERRO: " + oErro.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Returns the 43 concatenated digits followed by one check digit, or a string starting
        /// with "ERRO - " if anything throws. Requires objConhec.destinatario to be set, emp_ibge
        /// to have at least two characters and every assembled part to contain only digits. The
        /// modelo argument "M" selects "57"; any other value selects "67".
        /// </summary>
        public static string calchavecte(CL_Empresa objEmpresa, CL_Conhec objConhec, string modelo)
        {
            try
            {
                // Digit-by-digit weight string: the character at each position i multiplies the
                // digit at the same position of the assembled key.
                string Chv44 = "4329876543298765432987654329876543298765432";
                string Str1 = "";
                int nTot = 0;
                // The first two characters of the company's emp_ibge code form the leading block
                // of the key.
                string cUF = objEmpresa.emp_ibge.Substring(0, 2);
                // The year and month come from the document's cn_data, so a key rebuilt later
                // still carries the document's YYMM.
                string AAMM = objConhec.cn_data.Year.ToString("0000").Substring(2, 2) + objConhec.cn_data.Month.ToString("00");
                // Strips dots, slashes, hyphens and commas from emp_cgc; any other non-digit left
                // in it makes the weighting loop throw.
                string CNPJ = objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Replace(",", "");
                string Mod = modelo == "M" ? "57" : "67";
                string Serie = objConhec.cn_serie;
                // Pads to three characters only when the series has one or two characters. An
                // empty series stays empty and shortens the key, and a null series throws on
                // Length.
                if (Serie.Length == 1)
                    Serie = "00" + Serie;
                else
                    if (Serie.Length == 2)
                        Serie = "0" + Serie;
                // The number is converted back to int and formatted to nine digits, so 150 becomes
                // "000000150".
                string nNF = objConhec.cn_cod.ToString();
                // Used as is, with no padding. Its length shifts every later position and sets the
                // total length.
                string Codigo = objEmpresa.emp_eminfe;
                // The destination's p_clicod is multiplied by 2.331, so a p_clicod of 10 gives
                // 23.31.
                double scs = objConhec.destinatario.p_clicod * 2.331;
                // Adds cn_cod to the result of ObtemValorCampoDecimalTruncado(scs, 0) and pads it
                // to at least eight digits. If that call yields 23 and cn_cod is 150, cDV is
                // "00000173". A sum above 99,999,999 produces more than eight digits. The trailing
                // empty statement has no effect.
                string cDV = (objConhec.cn_cod + CL_Funcoes.ObtemValorCampoDecimalTruncado(scs, 0)).ToString("00000000"); ;
                // With a 14-digit CNPJ, the blocks give 2 + 4 + 14 + 2 + 3 + 9 + 8 = 42 characters
                // before Codigo. Codigo must therefore be one character for the weighted part to
                // be exactly 43.
                Str1 = cUF + AAMM + CNPJ + Mod + Serie + Convert.ToInt32(nNF).ToString("000000000") + Codigo + cDV;
                // Only the first 43 characters are weighted. If the string is shorter, the index
                // throws and the catch returns the error text.
                for (int i = 0; i < 43; i++)
                {
                    // Each character is parsed as a single digit and multiplied by its weight, so
                    // a letter or sign in the key throws here.
                    nTot = nTot + (Convert.ToInt32(Str1[i].ToString().Substring(0, 1)) * Convert.ToInt32(Chv44[i].ToString().Substring(0, 1)));
                }
                // Modulo-11 check digit: a sum leaving remainder 4 gives 11 − 4 = 7. Remainders 0
                // and 1 give 11 and 10, and both become 0 by the next test.
                nTot = 11 - (nTot % 11);
                if (nTot > 9)
                    nTot = 0;
                // Appends the single check digit, making a 44-character key when the assembled
                // string had exactly 43 characters.
                Str1 = Str1 + (nTot.ToString()).Substring(0, 1);
                return Str1;
            }
            catch (Exception oErro)
            {
                // The failure is logged and then returned as text rather than thrown, so callers
                // must check for the "ERRO - " prefix before using the result as a key.
                CL_Funcoes.gravaErro(oErro.ToString());
                return "ERRO - " + oErro.ToString();
            }
        }
    }
}
