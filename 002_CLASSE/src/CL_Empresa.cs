/*
 * Holds one company's configuration record and builds it from a PostgreSQL row. The reader
 * constructor copies each column by name into a property. SQL nulls become empty strings, zero or
 * the year-1 date, depending on the property's type. It also fills two attached objects, timporta
 * and parametros, from other columns of the same row, so the query behind the reader has to return
 * all of those columns together. Both constructors create those two objects first, so they are not
 * null when either constructor returns, and validarTamanhoCampos reads one MaxLength attribute by
 * reflection to check emp_tprodu.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace CLASSE
{
    /// <summary>
    /// Plain data holder: every property is a public auto-property with get and set, so any value
    /// can be changed after loading. The only behaviour is in the two constructors and the single
    /// length check.
    /// </summary>
    public class CL_Empresa
    {
        /// <summary>
        /// Has no MaxLength and is not read by the reader constructor, so an instance built from a
        /// row keeps 0 here unless the caller assigns it.
        /// </summary>
        public int emp_cod { get; set; }

        /// <summary>
        /// MaxLength(60) is declared metadata and the setter accepts longer strings. Within this
        /// class only emp_tprodu's limit is checked in code, by validarTamanhoCampos.
        /// </summary>
        [MaxLength(60)]
        public string emp_nome { get; set; }

        /// <summary>
        /// Filled from the column emp_end, not emp_ende, so renaming this property does not change
        /// which column it is read from.
        /// </summary>
        [MaxLength(40)]
        public string emp_ende { get; set; }

        [MaxLength(60)]
        public string emp_comend { get; set; }

        /// <summary>
        /// The reader constructor fills this from emp_nr with a DBNull test, so a missing street
        /// number and a stored 0 both end up as 0.
        /// </summary>
        public int emp_nr { get; set; }

        [MaxLength(15)]
        public string emp_bairro { get; set; }

        [MaxLength(40)]
        public string emp_cida { get; set; }

        [MaxLength(9)]
        public string emp_cep { get; set; }

        [MaxLength(2)]
        public string emp_est { get; set; }

        [MaxLength(15)]
        public string emp_fone { get; set; }

        [MaxLength(30)]
        public string emp_dirt { get; set; }

        /// <summary>
        /// The 18-character limits here and on emp_iscest and emp_imunic are only read through
        /// reflection; no code in this class measures these strings.
        /// </summary>
        [MaxLength(18)]
        public string emp_cgc { get; set; }

        [MaxLength(18)]
        public string emp_iscest { get; set; }

        [MaxLength(7)]
        public string emp_ibge { get; set; }

        [MaxLength(45)]
        public string emp_fantas { get; set; }

        [MaxLength(18)]
        public string emp_imunic { get; set; }

        [MaxLength(50)]
        public string emp_email { get; set; }

        [MaxLength(200)]
        public string emp_site { get; set; }

        [MaxLength(40)]
        public string emp_foto { get; set; }

        /// <summary>
        /// Integer settings such as this one are read with Convert.ToInt32, so a stored value
        /// outside the int range makes loading throw rather than wrap.
        /// </summary>
        public int emp_receit { get; set; }

        public int emp_nota { get; set; }

        [MaxLength(3)]
        public string emp_serie { get; set; }

        /// <summary>
        /// This is a long, unlike the other properties that carry MaxLength. It is loaded with
        /// Convert.ToInt64, and validarTamanhoCampos never reads this attribute.
        /// </summary>
        [MaxLength(40)]
        public long emp_dupl { get; set; }

        [MaxLength(3)]
        public string emp_series { get; set; }

        public int emp_notas { get; set; }

        /// <summary>
        /// One-character flag; the reader constructor trims it, so a padded single character still
        /// has length 1.
        /// </summary>
        [MaxLength(1)]
        public string emp_cusipi { get; set; }

        [MaxLength(1)]
        public string emp_cusicm { get; set; }

        public int emp_pont1 { get; set; }

        public int emp_pont2 { get; set; }

        /// <summary>
        /// Doubles hold values in binary floating point, so a decimal column value such as 0.1 is
        /// kept as the nearest double, not exactly.
        /// </summary>
        public double emp_cdicm { get; set; }

        public double emp_cdipi { get; set; }

        [MaxLength(1)]
        public string emp_tipo { get; set; }

        public double emp_cofins { get; set; }

        public double emp_pis { get; set; }

        public double emp_csoc { get; set; }

        public double emp_ir { get; set; }

        public double emp_irven { get; set; }

        public double emp_ircom { get; set; }

        /// <summary>
        /// No MaxLength attribute here or on most properties declared below, so nothing in this
        /// class records a length limit for them.
        /// </summary>
        public string emp_tpfed { get; set; }

        public string emp_saida { get; set; }

        public double emp_limest { get; set; }

        public double emp_limfed { get; set; }

        [MaxLength(1)]
        public string emp_tpemis { get; set; }

        /// <summary>
        /// Read from the column emp_emisor, spelled with one s, which differs from this property's
        /// name.
        /// </summary>
        [MaxLength(15)]
        public string emp_emissor { get; set; }

        [MaxLength(10)]
        public string emp_filial { get; set; }

        public int emp_linnf { get; set; }

        [MaxLength(1)]
        public string emp_intcon { get; set; }

        [MaxLength(1)]
        public string emp_caljur { get; set; }

        public double emp_perjur { get; set; }

        public double emp_isimp { get; set; }

        [MaxLength(1)]
        public string emp_forger { get; set; }

        [MaxLength(12)]
        public string emp_clipro { get; set; }

        [MaxLength(12)]
        public string emp_forpro { get; set; }

        [MaxLength(1)]
        public string emp_pesnom { get; set; }

        public double emp_vlpis { get; set; }

        public double emp_vlcof { get; set; }

        public double emp_vlsimp { get; set; }

        public double emp_vlcsoc { get; set; }

        public double emp_vlir { get; set; }

        public double emp_vlicm { get; set; }

        [MaxLength(1)]
        public string emp_triger { get; set; }

        [MaxLength(1)]
        public string emp_forcta { get; set; }

        [MaxLength(3)]
        public string emp_serie3 { get; set; }

        public int emp_nota3 { get; set; }

        [MaxLength(10)]
        public string emp_ecf { get; set; }

        /// <summary>
        /// The only property whose MaxLength is checked in code. A value longer than one character,
        /// such as "AB", makes validarTamanhoCampos return false.
        /// </summary>
        [MaxLength(1)]
        public string emp_tprodu { get; set; }

        public int emp_nrconh { get; set; }

        [MaxLength(1)]
        public string emp_ptacup { get; set; }

        [MaxLength(5)]
        public string emp_indice { get; set; }

        public double emp_vlind { get; set; }

        [MaxLength(1)]
        public string emp_tpdupl { get; set; }

        public string emp_digit { get; set; }

        public string emp_tplcli { get; set; }

        public string emp_cadest { get; set; }

        public string emp_tpdigi { get; set; }

        public string emp_calclc { get; set; }

        public string emp_tlcecf { get; set; }

        public string emp_cadcli { get; set; }

        public int emp_prxcli { get; set; }

        public string emp_video { get; set; }

        public string emp_ntacup { get; set; }

        public int emp_prxite { get; set; }

        public string emp_piscof { get; set; }

        public string emp_pasta { get; set; }

        public int emp_lclvct { get; set; }

        public string emp_sped { get; set; }

        /// <summary>
        /// DateTime is a value type, so it cannot be null. A null column gives the year-1 date,
        /// which is also the value the default constructor leaves here.
        /// </summary>
        public DateTime emp_dataf { get; set; }

        public DateTime emp_data { get; set; }

        public string emp_tipnfe { get; set; }

        public string emp_nrvias { get; set; }

        public int emp_relrcb { get; set; }

        public string emp_isufra { get; set; }

        public string emp_fax { get; set; }

        public string emp_cnae { get; set; }

        public string emp_pstnfe { get; set; }

        public string emp_crt { get; set; }

        public string emp_usaean { get; set; }

        public string emp_efdpis { get; set; }

        public string emp_tecnic { get; set; }

        public string emp_crea { get; set; }

        public string emp_cpftec { get; set; }

        public string emp_endtec { get; set; }

        public DateTime emp_lmcdta { get; set; }

        public int emp_lmcpag { get; set; }

        public string emp_eminfe { get; set; }

        public string emp_justif { get; set; }

        public string emp_versao { get; set; }

        public int emp_ctacor { get; set; }

        /// <summary>
        /// emp_dvda1 to emp_dvda5 are each read from the column of the same name. emp_dvda6,
        /// declared further down, is read right after them.
        /// </summary>
        public string emp_dvda1 { get; set; }
        public string emp_dvda2 { get; set; }
        public string emp_dvda3 { get; set; }
        public string emp_dvda4 { get; set; }
        public string emp_dvda5 { get; set; }
        public int emp_diaped { get; set; }
        public double emp_lucro { get; set; }
        public int emp_conhec { get; set; }
        public string emp_sercon { get; set; }
        public double emp_dscven { get; set; }
        public string emp_ecfii { get; set; }
        public string emp_pstcte { get; set; }
        public string emp_pstecf { get; set; }
        public string emp_pstctb { get; set; }
        public string emp_ativid { get; set; }
        public string emp_limcpf { get; set; }
        /// <summary>
        /// Filled from the column emp_horari, which is one letter shorter than the property name.
        /// </summary>
        public string emp_horario { get; set; }
        public int emp_nrmdfe { get; set; }
        public string emp_srmdfe { get; set; }
        public int emp_dealer { get; set; }
        public string emp_tpemnf { get; set; }
        public string emp_tpest { get; set; }
        public string emp_tpctas { get; set; }
        public string emp_visnfe { get; set; }
        public string emp_scte2 { get; set; }
        public int emp_ncte2 { get; set; }
        /// <summary>
        /// Filled from the column emp_androi, which is one letter shorter than the property name.
        /// </summary>
        public string emp_android { get; set; }
        public int emp_nrart { get; set; }
        public string emp_token { get; set; }
        public DateTime emp_dtazer { get; set; }
        public string emp_cadpar { get; set; }
        public string emp_tpntse { get; set; }
        public int emp_ntaser { get; set; }
        public string emp_srserv { get; set; }
        public string emp_mdnfse { get; set; }
        public int emp_conspr { get; set; }
        /// <summary>
        /// Each emp_nfceN integer has a matching emp_nfceNs string. The reader constructor loads
        /// both for N from 2 to 6, giving 0 and "" when the columns are null.
        /// </summary>
        public int emp_nfce2 { get; set; }
        public string emp_nfce2s { get; set; }
        public int emp_nfce3 { get; set; }
        public string emp_nfce3s { get; set; }
        public int emp_nfce4 { get; set; }
        public string emp_nfce4s { get; set; }
        public int emp_nfce5 { get; set; }
        public string emp_nfce5s { get; set; }
        public int emp_nfce6 { get; set; }
        public string emp_nfce6s { get; set; }
        public string emp_cnaese { get; set; }

        /// <summary>
        /// Filled from the t_ columns of the same reader row. Both constructors create it, so its
        /// fields can be written without a null check.
        /// </summary>
        public CL_Timporta timporta { get; set; }
        /// <summary>
        /// Filled from the p_ columns of the same reader row, and created by both constructors like
        /// timporta.
        /// </summary>
        public CL_Parametros parametros { get; set; }
        
        /// <summary>
        /// A long like emp_dupl, and also read with Convert.ToInt64.
        /// </summary>
        public long emp_duplpg { get; set; }
        public string emp_verxml { get; set; }
        public int emp_nota4 { get; set; }
        public string emp_serie4 { get; set; }
        public int emp_nota5 { get; set; }
        public string emp_serie5 { get; set; }
        public int emp_ntout { get; set; }
        public string emp_srout { get; set; }
        public DateTime emp_emiscert { get; set; }
        public DateTime emp_vctocert { get; set; }
        public string emp_dgnfce { get; set; }
        public string emp_tpdesc { get; set; }
        public string emp_tokenws { get; set; }
        public DateTime emp_dtversao { get; set; }
        /// <summary>
        /// Not assigned by the reader constructor, so it stays null after loading from a row.
        /// </summary>
        public string emp_trimun { get; set; }
        public DateTime emp_envxml { get; set; }
        public string emp_srmdfe2 { get; set; }
        public int emp_nrmdfe2 { get; set; }
        public string emp_srmdfe3 { get; set; }
        public int emp_nrmdfe3 { get; set; }
        public string emp_fatped { get; set; }
        /// <summary>
        /// Not assigned by the reader constructor, so it stays null after loading; only emp_fatped
        /// is read from the row.
        /// </summary>
        public string emp_fatpedAnt { get; set; }
        /// <summary>
        /// Not assigned by the reader constructor, so it stays null after loading from a row.
        /// </summary>
        public string emp_emailusuadc { get; set; }
        public string emp_status { get; set; }

        public string emp_teleentrega { get; set; }
        public int emp_tempotele { get; set; }
        public double emp_valortele { get; set; }
        public string emp_retirada { get; set; }
        public int emp_temporetira { get; set; }
        public string emp_cupom { get; set; }
        public string emp_whats { get; set; }

        public string emp_bandcred { get; set; }
        public string emp_banddeb { get; set; }
        public string emp_manisf { get; set; }
        public string emp_dvda6 { get; set; }
        public string emp_motoboy { get; set; }
        public string emp_calpis { get; set; }
        public string emp_pstnfeint { get; set; }

        public string emp_sereco { get; set; }
        public int emp_nfecom { get; set; }
        public double emp_percbs { get; set; }
        public string emp_reftri { get; set; }
        public string emp_modwhats { get; set; }

        /// <summary>
        /// Returns false when emp_tprodu is longer than the MaxLength declared on that property,
        /// and true otherwise; no other property is checked. The limit is looked up through
        /// reflection on every call, so changing the number in the attribute changes the check.
        /// emp_tprodu must not be null, because its Length is read without a null test and a null
        /// value throws NullReferenceException.
        /// </summary>
        public bool validarTamanhoCampos()
        {
            Type t = typeof(CL_Empresa);
            PropertyInfo propInfo = null;
            // GetProperty finds the property by its exact name string. If the property were
            // renamed, this would return null and the next line would throw.
            propInfo = t.GetProperty("emp_tprodu");
            // FirstOrDefault yields null when the property has no MaxLength attribute. The false
            // argument stops the search from looking at inherited attributes.
            MaxLengthAttribute attr = (MaxLengthAttribute)propInfo.GetCustomAttributes(typeof(MaxLengthAttribute), false).FirstOrDefault();
            // With no attribute, max is -1, so every string exceeds it, even an empty one of
            // length 0, and the method returns false.
            var max = attr != null ? attr.Length : -1;

            // With the declared limit of 1, "" and "S" pass and "SN" (length 2) fails. Values
            // loaded by the reader constructor are already trimmed, so they are measured without
            // surrounding spaces.
            if (emp_tprodu.Length > max) return false;

            return true;
        }

        /// <summary>
        /// Leaves every scalar property at its type default: null for strings, 0 for numbers and
        /// the year-1 date for DateTime. It only creates the two nested objects, so their fields
        /// can be set directly.
        /// </summary>
        public CL_Empresa()
        {
            timporta = new CL_Timporta();
            parametros = new CL_Parametros();
        }

        /// <summary>
        /// Builds the instance from the reader's current row, so Read must already have moved the
        /// reader onto a row. Every column named below must exist in that row, including the t_ and
        /// p_ columns. Columns are looked up by name, so their order in the query does not matter.
        /// A missing column or a failed conversion throws out of the constructor, and the caller
        /// receives no instance.
        /// </summary>
        public CL_Empresa(Npgsql.NpgsqlDataReader dr)
        {
            // Created before the assignments below, which write into the fields of these two
            // objects.
            this.timporta = new CL_Timporta();
            this.parametros = new CL_Parametros();
            // String columns use ToString().Trim(). A SQL null arrives as DBNull, whose ToString
            // is the empty string, so null columns become "" rather than null. Surrounding
            // whitespace is removed, e.g. "  abc " becomes "abc".
            this.emp_bairro = dr["emp_bairro"].ToString().Trim();
            this.emp_cep = dr["emp_cep"].ToString().Trim();
            this.emp_cgc = dr["emp_cgc"].ToString().Trim();
            this.emp_cida = dr["emp_cida"].ToString().Trim();
            this.emp_dirt = dr["emp_dirt"].ToString().Trim();
            this.emp_email = dr["emp_email"].ToString().Trim();
            this.emp_ende = dr["emp_end"].ToString().Trim();
            this.emp_est = dr["emp_est"].ToString().Trim();
            this.emp_fantas = dr["emp_fantas"].ToString().Trim();
            this.emp_fone = dr["emp_fone"].ToString().Trim();
            this.emp_ibge = dr["emp_ibge"].ToString().Trim();
            this.emp_imunic = dr["emp_imunic"].ToString().Trim();
            this.emp_iscest = dr["emp_iscest"].ToString().Trim();
            this.emp_nome = dr["emp_nome"].ToString().Trim();
            // emp_verxml is read here among the text fields; the position has no effect, since
            // each line writes a different property.
            this.emp_verxml = dr["emp_verxml"].ToString().Trim();
            this.emp_comend = dr["emp_comend"].ToString().Trim();
            this.emp_site = dr["emp_site"].ToString().Trim();
            this.emp_foto = dr["emp_foto"].ToString().Trim();

            // Numeric columns are tested for DBNull first, because converting DBNull to Int32
            // throws InvalidCastException. Null becomes 0, so a stored 0 and a null cannot be told
            // apart afterwards. A fractional value is rounded to the nearest integer with ties to
            // even, e.g. 2.5 becomes 2.
            this.emp_nr = (dr["emp_nr"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nr"]);
            this.emp_receit = (dr["emp_receit"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_receit"]);
            this.emp_nota = (dr["emp_nota"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nota"]);
            // emp_serie is text even though it sits among the numeric fields, so a null series
            // becomes "" rather than 0.
            this.emp_serie = dr["emp_serie"].ToString().Trim();
            // Int64 conversion, here and for emp_duplpg on the next line, so values above
            // 2,147,483,647 load without overflow.
            this.emp_dupl = (dr["emp_dupl"] is DBNull) ? 0 : Convert.ToInt64(dr["emp_dupl"]);
            this.emp_duplpg = (dr["emp_duplpg"] is DBNull) ? 0 : Convert.ToInt64(dr["emp_duplpg"]);
            this.emp_series = dr["emp_series"].ToString().Trim();
            this.emp_notas = (dr["emp_notas"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_notas"]);
            this.emp_cusipi = dr["emp_cusipi"].ToString().Trim();
            this.emp_cusicm = dr["emp_cusicm"].ToString().Trim();
            this.emp_pont1 = (dr["emp_pont1"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_pont1"]);
            this.emp_pont2 = (dr["emp_pont2"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_pont2"]);
            this.emp_cdicm = (dr["emp_cdicm"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_cdicm"]);
            this.emp_cdipi = (dr["emp_cdipi"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_cdipi"]);
            this.emp_tipo = dr["emp_tipo"].ToString().Trim();
            this.emp_cofins = (dr["emp_cofins"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_cofins"]);
            this.emp_pis = (dr["emp_pis"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_pis"]);
            this.emp_csoc = (dr["emp_csoc"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_csoc"]);
            this.emp_ir = (dr["emp_ir"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_ir"]);
            this.emp_irven = (dr["emp_irven"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_irven"]);
            this.emp_ircom = (dr["emp_ircom"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_ircom"]);
            this.emp_tpfed = dr["emp_tpfed"].ToString().Trim();
            this.emp_saida = dr["emp_saida"].ToString().Trim();
            this.emp_limest = (dr["emp_limest"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_limest"]);
            this.emp_limfed = (dr["emp_limfed"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_limfed"]);
            this.emp_tpemis = dr["emp_tpemis"].ToString().Trim();
            // The column name is emp_emisor, while the property is emp_emissor, so the two names
            // must be kept apart when either one changes.
            this.emp_emissor = dr["emp_emisor"].ToString().Trim();
            this.emp_filial = dr["emp_filial"].ToString().Trim();
            this.emp_linnf = (dr["emp_linnf"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_linnf"]);
            this.emp_intcon = dr["emp_intcon"].ToString().Trim();
            this.emp_caljur = dr["emp_caljur"].ToString().Trim();
            this.emp_perjur = (dr["emp_perjur"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_perjur"]);
            this.emp_isimp = (dr["emp_isimp"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_isimp"]);
            this.emp_forger = dr["emp_forger"].ToString().Trim();
            this.emp_clipro = dr["emp_clipro"].ToString().Trim();
            this.emp_forpro = dr["emp_forpro"].ToString().Trim();
            this.emp_pesnom = dr["emp_pesnom"].ToString().Trim();
            this.emp_vlpis = (dr["emp_vlpis"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_vlpis"]);
            this.emp_vlcof = (dr["emp_vlcof"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_vlcof"]);
            this.emp_vlsimp = (dr["emp_vlsimp"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_vlsimp"]);
            this.emp_vlcsoc = (dr["emp_vlcsoc"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_vlcsoc"]);
            this.emp_vlir = (dr["emp_vlir"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_vlir"]);
            this.emp_vlicm = (dr["emp_vlicm"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_vlicm"]);
            this.emp_triger = dr["emp_triger"].ToString().Trim();
            this.emp_forcta = dr["emp_forcta"].ToString().Trim();
            this.emp_serie3 = dr["emp_serie3"].ToString().Trim();
            this.emp_nota3 = (dr["emp_nota3"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nota3"]);
            this.emp_ecf = dr["emp_ecf"].ToString().Trim();
            // Because this value is trimmed, validarTamanhoCampos measures the trimmed length: a
            // stored "S " counts as 1 and passes.
            this.emp_tprodu = dr["emp_tprodu"].ToString().Trim();
            this.emp_nrconh = (dr["emp_nrconh"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nrconh"]);
            this.emp_ptacup = dr["emp_ptacup"].ToString().Trim();
            this.emp_indice = dr["emp_indice"].ToString().Trim();
            this.emp_vlind = (dr["emp_vlind"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_vlind"]);
            this.emp_tpdupl = dr["emp_tpdupl"].ToString().Trim();
            this.emp_digit = dr["emp_digit"].ToString().Trim();
            this.emp_tplcli = dr["emp_tplcli"].ToString().Trim();
            this.emp_cadest = dr["emp_cadest"].ToString().Trim();
            this.emp_tpdigi = dr["emp_tpdigi"].ToString().Trim();
            this.emp_calclc = dr["emp_calclc"].ToString().Trim();
            this.emp_tlcecf = dr["emp_tlcecf"].ToString().Trim();
            this.emp_cadcli = dr["emp_cadcli"].ToString().Trim();
            // emp_prxcli and emp_prxite on the lines that follow are plain integers here, and a
            // null column gives 0.
            this.emp_prxcli = (dr["emp_prxcli"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_prxcli"]);
            this.emp_video = dr["emp_video"].ToString().Trim();
            this.emp_ntacup = dr["emp_ntacup"].ToString().Trim();
            this.emp_prxite = (dr["emp_prxite"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_prxite"]);
            this.emp_piscof = dr["emp_piscof"].ToString().Trim();
            this.emp_pasta = dr["emp_pasta"].ToString().Trim();
            this.emp_lclvct = (dr["emp_lclvct"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_lclvct"]);
            this.emp_sped = dr["emp_sped"].ToString().Trim();
            this.emp_tipnfe = dr["emp_tipnfe"].ToString().Trim();
            // emp_nrvias is a string property, so whatever the column holds is kept as its
            // ToString text, e.g. an integer 2 becomes "2".
            this.emp_nrvias = dr["emp_nrvias"].ToString().Trim();
            this.emp_relrcb = (dr["emp_relrcb"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_relrcb"]);
            this.emp_isufra = dr["emp_isufra"].ToString().Trim();
            this.emp_fax = dr["emp_fax"].ToString().Trim();
            this.emp_cnae = dr["emp_cnae"].ToString().Trim();
            this.emp_pstnfe = dr["emp_pstnfe"].ToString().Trim();
            this.emp_crt = dr["emp_crt"].ToString().Trim();
            this.emp_usaean = dr["emp_usaean"].ToString().Trim();
            this.emp_efdpis = dr["emp_efdpis"].ToString().Trim();
            this.emp_tecnic = dr["emp_tecnic"].ToString().Trim();
            this.emp_crea = dr["emp_crea"].ToString().Trim();
            this.emp_cpftec = dr["emp_cpftec"].ToString().Trim();
            this.emp_endtec = dr["emp_endtec"].ToString().Trim();
            // Date columns map null to Convert.ToDateTime("01/01/0001"), which is January 1 of
            // year 1 at midnight. That equals DateTime.MinValue and default(DateTime), so an unset
            // date from the database and one from the default constructor compare equal.
            this.emp_lmcdta = (dr["emp_lmcdta"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["emp_lmcdta"]);
            this.emp_lmcpag = (dr["emp_lmcpag"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_lmcpag"]);
            this.emp_eminfe = dr["emp_eminfe"].ToString().Trim();
            this.emp_justif = dr["emp_justif"].ToString().Trim();
            this.emp_versao = dr["emp_versao"].ToString().Trim();
            this.emp_ctacor = (dr["emp_ctacor"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_ctacor"]);
            this.emp_dvda1 = dr["emp_dvda1"].ToString().Trim();
            this.emp_dvda2 = dr["emp_dvda2"].ToString().Trim();
            this.emp_dvda3 = dr["emp_dvda3"].ToString().Trim();
            this.emp_dvda4 = dr["emp_dvda4"].ToString().Trim();
            this.emp_dvda5 = dr["emp_dvda5"].ToString().Trim();
            // emp_dvda6 is read here next to the other dvda columns even though its property is
            // declared much later.
            this.emp_dvda6 = dr["emp_dvda6"].ToString().Trim();
            this.emp_diaped = (dr["emp_diaped"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_diaped"]);
            this.emp_lucro = (dr["emp_lucro"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_lucro"]);
            this.emp_conhec = (dr["emp_conhec"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_conhec"]);
            this.emp_sercon = dr["emp_sercon"].ToString().Trim();
            this.emp_dscven = (dr["emp_dscven"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_dscven"]);
            this.emp_ecfii = dr["emp_ecfii"].ToString().Trim();
            this.emp_pstcte = dr["emp_pstcte"].ToString().Trim();
            this.emp_pstecf = dr["emp_pstecf"].ToString().Trim();
            this.emp_pstctb = dr["emp_pstctb"].ToString().Trim();
            this.emp_ativid = dr["emp_ativid"].ToString().Trim();
            this.emp_tpest = dr["emp_tpest"].ToString().Trim();
            this.emp_limcpf = dr["emp_limcpf"].ToString().Trim();
            // The column emp_horari, one letter short of the property name, fills emp_horario.
            this.emp_horario = dr["emp_horari"].ToString().Trim();
            this.emp_nrmdfe = (dr["emp_nrmdfe"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nrmdfe"]);
            this.emp_srmdfe = dr["emp_srmdfe"].ToString().Trim();
            this.emp_dealer = (dr["emp_dealer"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_dealer"]);
            this.emp_tpemnf = dr["emp_tpemnf"].ToString().Trim();
            this.emp_tpctas = dr["emp_tpctas"].ToString().Trim();
            this.emp_visnfe = dr["emp_visnfe"].ToString().Trim();
            this.emp_scte2 = dr["emp_scte2"].ToString().Trim();
            this.emp_ncte2 = (dr["emp_ncte2"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_ncte2"]);
            // The column emp_androi, one letter short of the property name, fills emp_android.
            this.emp_android = dr["emp_androi"].ToString().Trim();
            this.emp_nrart = (dr["emp_nrart"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nrart"]);
            this.emp_token = dr["emp_token"].ToString().Trim();
            // emp_dtazer follows the same year-1 default as the other dates, so a null compares
            // earlier than any real date.
            this.emp_dtazer = (dr["emp_dtazer"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["emp_dtazer"]);
            this.emp_cadpar = dr["emp_cadpar"].ToString().Trim();
            this.emp_tpntse = dr["emp_tpntse"].ToString().Trim();
            this.emp_ntaser = (dr["emp_ntaser"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_ntaser"]);
            this.emp_srserv = dr["emp_srserv"].ToString().Trim();
            this.emp_mdnfse = dr["emp_mdnfse"].ToString().Trim();
            this.emp_conspr = (dr["emp_conspr"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_conspr"]);
            // Each number and series pair is loaded together: the int column falls back to 0 and
            // the matching s column to "" when null.
            this.emp_nfce2 = (dr["emp_nfce2"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nfce2"]);
            this.emp_nfce2s = dr["emp_nfce2s"].ToString().Trim();
            this.emp_nfce3 = (dr["emp_nfce3"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nfce3"]);
            this.emp_nfce3s = dr["emp_nfce3s"].ToString().Trim();
            this.emp_nfce4 = (dr["emp_nfce4"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nfce4"]);
            this.emp_nfce4s = dr["emp_nfce4s"].ToString().Trim();
            this.emp_nfce5 = (dr["emp_nfce5"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nfce5"]);
            this.emp_nfce5s = dr["emp_nfce5s"].ToString().Trim();
            this.emp_nfce6 = (dr["emp_nfce6"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nfce6"]);
            this.emp_nfce6s = dr["emp_nfce6s"].ToString().Trim();
            // emp_nota4 and emp_nota5, with their series, follow the same int and text pattern as
            // the numbered NFC-e pairs above.
            this.emp_nota4 = (dr["emp_nota4"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nota4"]);
            this.emp_serie4 = dr["emp_serie4"].ToString().Trim();
            this.emp_nota5 = (dr["emp_nota5"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nota5"]);
            this.emp_serie5 = dr["emp_serie5"].ToString().Trim();
            this.emp_cnaese = dr["emp_cnaese"].ToString().Trim();
            // emp_data and emp_dataf are both read here with the year-1 default. Neither one is
            // checked against the other, so a null start and an end date can coexist.
            this.emp_data = (dr["emp_data"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["emp_data"]);
            this.emp_dataf = (dr["emp_dataf"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["emp_dataf"]);
            // A null emp_emiscert or emp_vctocert gives the year-1 date, so any date comparison on
            // them treats a missing value as already in the past.
            this.emp_emiscert = (dr["emp_emiscert"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["emp_emiscert"]);
            this.emp_vctocert = (dr["emp_vctocert"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["emp_vctocert"]);
            this.emp_dtversao = (dr["emp_dtversao"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["emp_dtversao"]);
            this.emp_dgnfce = dr["emp_dgnfce"].ToString().Trim();
            this.emp_tpdesc = dr["emp_tpdesc"].ToString().Trim();
            this.emp_srout = dr["emp_srout"].ToString().Trim();
            // emp_ntout is read after its series emp_srout; each takes its own null default, 0 and
            // "".
            this.emp_ntout = (dr["emp_ntout"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_ntout"]);
            this.emp_envxml = (dr["emp_envxml"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["emp_envxml"]);
            this.emp_tokenws = dr["emp_tokenws"].ToString().Trim();
            this.emp_srmdfe2 = dr["emp_srmdfe2"].ToString().Trim();
            this.emp_srmdfe3 = dr["emp_srmdfe3"].ToString().Trim();
            // emp_nrmdfe2 and emp_nrmdfe3 are read after their series strings, matching the
            // earlier emp_nrmdfe and emp_srmdfe pair.
            this.emp_nrmdfe2 = (dr["emp_nrmdfe2"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nrmdfe2"]);
            this.emp_nrmdfe3 = (dr["emp_nrmdfe3"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nrmdfe3"]);
            this.emp_fatped = dr["emp_fatped"].ToString().Trim();
            // emp_status is trimmed like the other strings, so a padded value arrives without
            // surrounding spaces.
            this.emp_status = dr["emp_status"].ToString().Trim();

            // This group follows the same rules by type: text becomes "" on null, and integer and
            // double columns become 0.
            this.emp_teleentrega = dr["emp_teleentrega"].ToString().Trim();
            this.emp_tempotele = (dr["emp_tempotele"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_tempotele"]);
            this.emp_valortele = (dr["emp_valortele"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_valortele"]);
            this.emp_retirada = dr["emp_retirada"].ToString().Trim();
            this.emp_temporetira = (dr["emp_temporetira"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_temporetira"]);
            this.emp_cupom = dr["emp_cupom"].ToString().Trim();
            this.emp_whats = dr["emp_whats"].ToString().Trim();
            this.emp_bandcred = dr["emp_bandcred"].ToString().Trim();
            this.emp_banddeb = dr["emp_banddeb"].ToString().Trim();
            this.emp_manisf = dr["emp_manisf"].ToString().Trim();
            this.emp_motoboy = dr["emp_motoboy"].ToString().Trim();
            this.emp_calpis = dr["emp_calpis"].ToString().Trim();
            this.emp_pstnfeint = dr["emp_pstnfeint"].ToString().Trim();
            this.emp_sereco = dr["emp_sereco"].ToString().Trim();
            // emp_nfecom is an integer column loaded with the DBNull test, while emp_sereco, read
            // just before it, is a string.
            this.emp_nfecom = (dr["emp_nfecom"] is DBNull) ? 0 : Convert.ToInt32(dr["emp_nfecom"]);
            this.emp_percbs = (dr["emp_percbs"] is DBNull) ? 0 : Convert.ToDouble(dr["emp_percbs"]);
            this.emp_reftri = dr["emp_reftri"].ToString().Trim();
            this.emp_modwhats = dr["emp_modwhats"].ToString().Trim();

            // From here the nested timporta object is filled from t_ columns, which must come back
            // in the same row as the emp_ columns.
            this.timporta.t_ctacxa = dr["t_ctacxa"].ToString().Trim();
            this.timporta.t_jurcli = dr["t_jurcli"].ToString().Trim();
            this.timporta.t_descli = dr["t_descli"].ToString().Trim();
            this.timporta.t_jurfor = dr["t_jurfor"].ToString().Trim();
            this.timporta.t_desfor = dr["t_desfor"].ToString().Trim();
            this.timporta.t_compra = dr["t_compra"].ToString().Trim();
            this.timporta.t_cpaav = dr["t_cpaav"].ToString().Trim();
            this.timporta.t_vdaav = dr["t_vdaav"].ToString().Trim();
            this.timporta.t_venda = dr["t_venda"].ToString().Trim();
            this.timporta.t_frtcpa = dr["t_frtcpa"].ToString().Trim();
            this.timporta.t_cpicmdb = dr["t_cpicmdb"].ToString().Trim();
            this.timporta.t_cpicmcr = dr["t_cpicmcr"].ToString().Trim();

            // The fields ending in his are integers, so their nulls become 0, while the
            // neighbouring string columns become "".
            this.timporta.t_cpicmhis = (dr["t_cpicmhis"] is DBNull) ? 0 : Convert.ToInt32(dr["t_cpicmhis"]);
            this.timporta.t_vdicmdb = dr["t_vdicmdb"].ToString().Trim();
            this.timporta.t_vdicmcr = dr["t_vdicmcr"].ToString().Trim();
            this.timporta.t_vdicmhis = (dr["t_vdicmhis"] is DBNull) ? 0 : Convert.ToInt32(dr["t_vdicmhis"]);
            this.timporta.t_cpipidb = dr["t_cpipidb"].ToString().Trim();
            this.timporta.t_cpipicr = dr["t_cpipicr"].ToString().Trim();
            this.timporta.t_cpipihis = (dr["t_cpipihis"] is DBNull) ? 0 : Convert.ToInt32(dr["t_cpipihis"]);
            this.timporta.t_vdipidb = dr["t_vdipidb"].ToString().Trim();
            this.timporta.t_vdipicr = dr["t_vdipicr"].ToString().Trim();
            this.timporta.t_vdipihis = (dr["t_vdipihis"] is DBNull) ? 0 : Convert.ToInt32(dr["t_vdipihis"]);
            this.timporta.t_vdpisdb = dr["t_vdpisdb"].ToString().Trim();
            this.timporta.t_vdpiscr = dr["t_vdpiscr"].ToString().Trim();
            this.timporta.t_vdpishis = (dr["t_vdpishis"] is DBNull) ? 0 : Convert.ToInt32(dr["t_vdpishis"]);
            this.timporta.t_vdcofdb = dr["t_vdcofdb"].ToString().Trim();
            this.timporta.t_vdcofcr = dr["t_vdcofcr"].ToString().Trim();
            this.timporta.t_vdcofhis = (dr["t_vdcofhis"] is DBNull) ? 0 : Convert.ToInt32(dr["t_vdcofhis"]);
            this.timporta.t_arenddeb = dr["t_arenddeb"].ToString().Trim();
            this.timporta.t_arendcre = dr["t_arendcre"].ToString().Trim();
            this.timporta.t_arendhis = (dr["t_arendhis"] is DBNull) ? 0 : Convert.ToInt32(dr["t_arendhis"]);
            // t_vdafatur is a string and t_vdafthis, on the next line, is an integer with the 0
            // default.
            this.timporta.t_vdafatur = dr["t_vdafatur"].ToString().Trim();
            this.timporta.t_vdafthis = (dr["t_vdafthis"] is DBNull) ? 0 : Convert.ToInt32(dr["t_vdafthis"]);
            this.timporta.t_devvda = dr["t_devvda"].ToString().Trim();
            this.timporta.t_devcpa = dr["t_devcpa"].ToString().Trim();
            this.timporta.t_adiatchq = dr["t_adiatchq"].ToString().Trim();
            // timporta's two dates use the same year-1 default as the company dates.
            this.timporta.t_envdados = (dr["t_envdados"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["t_envdados"]);
            this.timporta.t_bscdados = (dr["t_bscdados"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["t_bscdados"]);
            this.timporta.t_intgdomi = dr["t_intgdomi"].ToString().Trim();
            this.timporta.t_xintdomi = dr["t_xintdomi"].ToString().Trim();

            // The nested parametros object is filled last, from p_ columns in the same row, with
            // the same null rules by type.
            this.parametros.p_bsvl11 = (dr["p_bsvl11"] is DBNull) ? 0 : Convert.ToDouble(dr["p_bsvl11"]);
            this.parametros.p_bsvl12 = (dr["p_bsvl12"] is DBNull) ? 0 : Convert.ToDouble(dr["p_bsvl12"]);
            this.parametros.p_bsvl13 = (dr["p_bsvl13"] is DBNull) ? 0 : Convert.ToDouble(dr["p_bsvl13"]);
            this.parametros.p_bsvl14 = (dr["p_bsvl14"] is DBNull) ? 0 : Convert.ToDouble(dr["p_bsvl14"]);
            this.parametros.p_bsvl21 = (dr["p_bsvl21"] is DBNull) ? 0 : Convert.ToDouble(dr["p_bsvl21"]);
            this.parametros.p_bsvl22 = (dr["p_bsvl22"] is DBNull) ? 0 : Convert.ToDouble(dr["p_bsvl22"]);
            this.parametros.p_bsvl23 = (dr["p_bsvl23"] is DBNull) ? 0 : Convert.ToDouble(dr["p_bsvl23"]);
            this.parametros.p_bsvl24 = (dr["p_bsvl24"] is DBNull) ? 0 : Convert.ToDouble(dr["p_bsvl24"]);
            this.parametros.p_calcpre = dr["p_calcpre"].ToString().Trim();
            // p_lcmpag is an integer like emp_lmcpag but is a separate column; both are read, and
            // neither overwrites the other.
            this.parametros.p_lcmpag = (dr["p_lcmpag"] is DBNull) ? 0 : Convert.ToInt32(dr["p_lcmpag"]);
            this.parametros.p_limvlr1 = (dr["p_limvlr1"] is DBNull) ? 0 : Convert.ToDouble(dr["p_limvlr1"]);
            this.parametros.p_limvlr2 = (dr["p_limvlr2"] is DBNull) ? 0 : Convert.ToDouble(dr["p_limvlr2"]);
            // p_lmcdta and emp_lmcdta are separate columns in the same row, each stored in its own
            // object.
            this.parametros.p_lmcdta = (dr["p_lmcdta"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_lmcdta"]);
            this.parametros.p_ancredit = dr["p_ancredit"].ToString().Trim();
            this.parametros.p_ancredof = dr["p_ancredof"].ToString().Trim();
            this.parametros.p_boletopa = dr["p_boletopa"].ToString().Trim();
            this.parametros.p_gercobca = dr["p_gercobca"].ToString().Trim();
            this.parametros.p_gradvest = dr["p_gradvest"].ToString().Trim();
            this.parametros.p_impcarne = dr["p_impcarne"].ToString().Trim();
            this.parametros.p_unidanfe = dr["p_unidanfe"].ToString().Trim();
            this.parametros.p_modcreof = dr["p_modcreof"].ToString().Trim();
            this.parametros.p_modrecib = dr["p_modrecib"].ToString().Trim();
            this.parametros.p_nfceemis = dr["p_nfceemis"].ToString().Trim();
            this.parametros.p_tppedido = dr["p_tppedido"].ToString().Trim();
            // p_tempoesp is an integer; null gives 0 and fractional values are rounded with ties
            // to even.
            this.parametros.p_tempoesp = (dr["p_tempoesp"] is DBNull) ? 0 : Convert.ToInt32(dr["p_tempoesp"]);
            this.parametros.p_modpedido = dr["p_modpedido"].ToString().Trim();
            this.parametros.p_despfixa = (dr["p_despfixa"] is DBNull) ? 0 : Convert.ToDouble(dr["p_despfixa"]);
            this.parametros.p_impped = dr["p_impped"].ToString().Trim();
            this.parametros.p_modinven = dr["p_modinven"].ToString().Trim();
            this.parametros.p_tipoinve = dr["p_tipoinve"].ToString().Trim();
            this.parametros.p_altvalor = dr["p_altvalor"].ToString().Trim();
            this.parametros.p_bxaxml1 = dr["p_bxaxml1"].ToString().Trim();
            this.parametros.p_bxaxml2 = dr["p_bxaxml2"].ToString().Trim();
            this.parametros.p_bxaxml3 = dr["p_bxaxml3"].ToString().Trim();
            this.parametros.p_bxaxml4 = dr["p_bxaxml4"].ToString().Trim();
            this.parametros.p_bxaxml5 = dr["p_bxaxml5"].ToString().Trim();
            this.parametros.p_modos = dr["p_modos"].ToString().Trim();
            this.parametros.p_segvianfce = dr["p_segvianfce"].ToString().Trim();
            this.parametros.p_codfab = dr["p_codfab"].ToString().Trim();
            // p_condped, p_codfil and p_vend are integer columns loaded with the DBNull test, so
            // each is 0 when absent.
            this.parametros.p_condped = (dr["p_condped"] is DBNull) ? 0 : Convert.ToInt32(dr["p_condped"]);
            this.parametros.p_codfil = (dr["p_codfil"] is DBNull) ? 0 : Convert.ToInt32(dr["p_codfil"]);
            this.parametros.p_vend = (dr["p_vend"] is DBNull) ? 0 : Convert.ToInt32(dr["p_vend"]);
            this.parametros.p_urlbalanca = dr["p_urlbalanca"].ToString().Trim();
            this.parametros.p_tokenbalanca = dr["p_tokenbalanca"].ToString().Trim();
            this.parametros.p_rodadadupl = dr["p_rodadadupl"].ToString().Trim();
            // p_prodadadupl is a double, while p_rodadadupl just before it is a string; the two
            // columns differ by one letter.
            this.parametros.p_prodadadupl = (dr["p_prodadadupl"] is DBNull) ? 0 : Convert.ToDouble(dr["p_prodadadupl"]);
            this.parametros.p_polvenda = (dr["p_polvenda"] is DBNull) ? 0 : Convert.ToInt32(dr["p_polvenda"]);
            this.parametros.p_poldata = (dr["p_poldata"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_poldata"]);
            this.parametros.p_impautapp = dr["p_impautapp"].ToString().Trim();
            this.parametros.p_tipoos = dr["p_tipoos"].ToString().Trim();
            this.parametros.p_marcacao = dr["p_marcacao"].ToString().Trim();
            this.parametros.p_impostofixo = (dr["p_impostofixo"] is DBNull) ? 0 : Convert.ToDouble(dr["p_impostofixo"]);
            this.parametros.p_despesafixa = (dr["p_despesafixa"] is DBNull) ? 0 : Convert.ToDouble(dr["p_despesafixa"]);
            // p_nsu and p_maxnsu are read as int, so a stored value above the int range throws
            // OverflowException during loading.
            this.parametros.p_nsu = (dr["p_nsu"] is DBNull) ? 0 : Convert.ToInt32(dr["p_nsu"]);
            this.parametros.p_maxnsu = (dr["p_maxnsu"] is DBNull) ? 0 : Convert.ToInt32(dr["p_maxnsu"]);
            this.parametros.p_dtultnsu = (dr["p_dtultnsu"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_dtultnsu"]);
            // These string values are kept trimmed, so leading or trailing spaces stored in the
            // database are lost, and null becomes "".
            this.parametros.p_conskey = dr["p_conskey"].ToString().Trim();
            this.parametros.p_conssec = dr["p_conssec"].ToString().Trim();
            this.parametros.p_code = dr["p_code"].ToString().Trim();
            this.parametros.p_apiadress = dr["p_apiadress"].ToString().Trim();
            this.parametros.p_access = dr["p_access"].ToString().Trim();
            this.parametros.p_refresh = dr["p_refresh"].ToString().Trim();
            
            // The access and refresh expiry dates fall back to the year-1 date when null, which
            // compares earlier than any real date.
            this.parametros.p_expacess = (dr["p_expacess"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_expacess"]);
            this.parametros.p_exprefresh = (dr["p_exprefresh"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_exprefresh"]);            
            this.parametros.p_ativacao = (dr["p_ativacao"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_ativacao"]);
            this.parametros.p_prodpadrao = dr["p_prodpadrao"].ToString().Trim();
            this.parametros.p_tempopadrao = (dr["p_tempopadrao"] is DBNull) ? 0 : Convert.ToInt32(dr["p_tempopadrao"]);
            this.parametros.p_tempoacresc = (dr["p_tempoacresc"] is DBNull) ? 0 : Convert.ToInt32(dr["p_tempoacresc"]);
            this.parametros.p_valoracresc = (dr["p_valoracresc"] is DBNull) ? 0 : Convert.ToDouble(dr["p_valoracresc"]);
            // The IRPJ and CSLL base and rate values are all doubles with a 0 default; no relation
            // between base and rate is checked here.
            this.parametros.p_baseirpj = (dr["p_baseirpj"] is DBNull) ? 0 : Convert.ToDouble(dr["p_baseirpj"]);
            this.parametros.p_aliqirpj = (dr["p_aliqirpj"] is DBNull) ? 0 : Convert.ToDouble(dr["p_aliqirpj"]);
            this.parametros.p_basecsll = (dr["p_basecsll"] is DBNull) ? 0 : Convert.ToDouble(dr["p_basecsll"]);
            this.parametros.p_aliqcsll = (dr["p_aliqcsll"] is DBNull) ? 0 : Convert.ToDouble(dr["p_aliqcsll"]);
            this.parametros.p_borda = dr["p_borda"].ToString().Trim();
            this.parametros.p_descpix = (dr["p_descpix"] is DBNull) ? 0 : Convert.ToDouble(dr["p_descpix"]);
            this.parametros.p_tef = dr["p_tef"].ToString().Trim();
            this.parametros.p_excluinf = dr["p_excluinf"].ToString().Trim();
            this.parametros.p_tpbomba = dr["p_tpbomba"].ToString().Trim();
            this.parametros.p_dtdominio = (dr["p_dtdominio"] is DBNull) ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_dtdominio"]);
            this.parametros.p_modtef = dr["p_modtef"].ToString().Trim();
            this.parametros.p_imptef = dr["p_imptef"].ToString().Trim();
            this.parametros.p_tokenwhats = dr["p_tokenwhats"].ToString().Trim();
            this.parametros.p_instwhats = dr["p_instwhats"].ToString().Trim();
            this.parametros.p_clitokwhats = dr["p_clitokwhats"].ToString().Trim();
            // The column is looked up by the exact string p_tokenML, which has mixed case, unlike
            // the other column names in this constructor.
            this.parametros.p_tokenML = dr["p_tokenML"].ToString().Trim();
            this.parametros.p_usuario = dr["p_usuario"].ToString().Trim();
            this.parametros.p_dominio = dr["p_dominio"].ToString().Trim();
            this.parametros.p_senhadom = dr["p_senhadom"].ToString().Trim();
            this.parametros.p_minnfce = dr["p_minnfce"].ToString().Trim();
            this.parametros.p_pdvtoken = dr["p_pdvtoken"].ToString().Trim();
            this.parametros.p_devicetoken = dr["p_devicetoken"].ToString().Trim();
            this.parametros.p_validacao = dr["p_validacao"].ToString().Trim();
            this.parametros.p_tiprgsn = dr["p_tiprgsn"].ToString().Trim();
            this.parametros.p_tiprgesp = dr["p_tiprgesp"].ToString().Trim();
            // Last assignment. If any earlier lookup or conversion threw, control never reaches
            // here and no object reaches the caller.
            this.parametros.p_envim = dr["p_envim"].ToString().Trim();
        }

    }
}
