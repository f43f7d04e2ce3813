/*
 * Maps one result row of a product query onto a CL_Est object, or creates an empty one through the
 * parameterless constructor. The reader constructor first passes the same NpgsqlDataReader to
 * CL_Clasite and CL_Composic. It then copies every est_ column by name, so the caller must have
 * moved the reader onto a row and selected all of those columns. Text columns become trimmed
 * strings, numeric columns become double or int with 0 for SQL NULL, and date columns become
 * DateTime with January 1 of year 1 for NULL. Properties that are not read here keep their
 * defaults until other code assigns them.
 */
using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// A product (est table), with its NCM row (clasite) and its group/subgroup (composic), which are
    /// built from the same row, so the query must join clasite and composic. The stock-suggestion
    /// figures, the chosen batch (est_nrlote, est_fablote, est_vallote), est_modelonome and bico are
    /// not columns of est; the code that computes them sets them.
    /// </summary>
    public class CL_Est
    {
        /// <summary>
        /// Text properties filled by the reader constructor are never null. A SQL NULL becomes an
        /// empty string because DBNull.ToString() returns one, and Trim removes surrounding spaces
        /// such as the padding of a fixed-width char column. After the parameterless constructor
        /// these properties are null instead.
        /// </summary>
        public string est_anp { get; set; }
        public string est_bloq { get; set; }
        /// <summary>
        /// DateTime properties use January 1 of year 1 (DateTime.MinValue) to mean no date. This
        /// holds when the reader constructor meets a NULL and when the object is built empty, so
        /// one comparison with DateTime.MinValue covers both cases.
        /// </summary>
        public DateTime est_cadast { get; set; }
        public string est_situac { get; set; }
        /// <summary>
        /// Numeric properties read from the row hold 0 when the column is NULL, so after loading a
        /// stored zero and a missing value look the same.
        /// </summary>
        public double est_campo { get; set; }
        public string est_cdPesq { get; set; }
        public string est_cfisc { get; set; }
        public string est_codant { get; set; }
        public string est_cod { get; set; }
        public string est_codgen { get; set; }
        public string est_codser { get; set; }
        public double est_comis { get; set; }
        public double est_compr { get; set; }
        public string est_ctaCre { get; set; }
        public string est_ctaDeb { get; set; }
        public string est_dimens { get; set; }
        /// <summary>
        /// Integer properties are filled with Convert.ToInt32, which throws OverflowException for a
        /// value outside the Int32 range. It rounds a fractional decimal to the nearest integer,
        /// with halves going to the even neighbour: 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public int est_divis { get; set; }
        public DateTime est_dtped { get; set; }
        public string est_ean { get; set; }
        public string est_eanTri { get; set; }
        public string est_elbai { get; set; }
        public string est_elcid { get; set; }
        public string est_elend { get; set; }
        public string est_elnr { get; set; }
        public int est_famil { get; set; }
        public string est_app { get; set; }
        public int est_fornec { get; set; }
        public string est_grupo { get; set; }
        public double est_inicio { get; set; }
        public double est_ipivlr { get; set; }
        public string est_local { get; set; }
        public string est_locbai { get; set; }
        public string est_loccid { get; set; }
        public string est_locdep { get; set; }
        public string est_locend { get; set; }
        public string est_locnr { get; set; }
        public string est_lote { get; set; }
        public double est_lucro { get; set; }
        public double est_maximo { get; set; }
        public double est_medio { get; set; }
        public double est_medioi { get; set; }
        public double est_minimo { get; set; }
        public int est_ngrupo { get; set; }
        public string est_nome { get; set; }
        public string est_nome2 { get; set; }
        public string est_nome3 { get; set; }
        public string est_nome4 { get; set; }
        public int est_nsgrup { get; set; }
        public string est_obs { get; set; }
        public double est_oficin { get; set; }
        public string est_origem { get; set; }
        public string est_pcfixo { get; set; }
        /// <summary>
        /// The six price fields are read independently, so a NULL in one of them gives 0 there
        /// without affecting the others.
        /// </summary>
        public double est_pcven { get; set; }
        public double est_pcven2 { get; set; }
        public double est_pcven3 { get; set; }
        public double est_pcven4 { get; set; }
        public double est_pcven5 { get; set; }
        public double est_pcven6 { get; set; }
        public double est_penden { get; set; }
        public double est_peso { get; set; }
        public double est_pratel { get; set; }
        public string est_qfraci { get; set; }
        public double est_qtde { get; set; }
        public double est_qtdped { get; set; }
        public double est_qtseg { get; set; }
        public double est_indust { get; set; }
        public string est_sgrupo { get; set; }
        public string est_strib { get; set; }
        public string est_subtri { get; set; }
        public int est_tanque { get; set; }
        public string est_tipi { get; set; }
        public int est_tipitem { get; set; }
        public string est_tpprod { get; set; }
        public int est_trbent { get; set; }
        public int est_tribut { get; set; }
        public DateTime est_ulten { get; set; }
        public string est_unest { get; set; }
        public string est_unid { get; set; }
        public double est_unmov { get; set; }
        public double est_vdanet { get; set; }
        public double est_vlqtd { get; set; }
        public double est_vulten { get; set; }
        public string est_dalbetor { get; set; }
        public DateTime est_movdig { get; set; }
        public double est_largura { get; set; }
        public double est_altura { get; set; }
        public double est_profund { get; set; }
        public int est_trimun { get; set; }
        public double est_basest { get; set; }
        public double est_ultest { get; set; }
        public double est_ticmst { get; set; }
        public double est_bcst { get; set; }
        public double est_mva { get; set; }
        public double est_aliqst { get; set; }
        /// <summary>
        /// This is kept as text, not DateTime. The reader constructor stores the column's
        /// ToString() result, trimmed, so a date-typed column would be rendered in the current
        /// culture's format, and NULL gives an empty string rather than DateTime.MinValue.
        /// </summary>
        public string est_dtuest { get; set; }
        public double est_icmsst { get; set; }
        public double est_rdst { get; set; }
        public string est_onu { get; set; }
        public int est_ordem { get; set; }
        public int est_reccpa { get; set; }
        public int est_trbdevc { get; set; }
        public int est_trbdevv { get; set; }
        public double est_frete { get; set; }
        public string est_cfopimp { get; set; }
        public string est_cfopimpout { get; set; }
        public string est_foto { get; set; }
        public string est_codfab { get; set; }
        public int est_cobs { get; set; }
        public double est_royalt { get; set; }
        public int est_tribcf { get; set; }
        public double est_basestpauta { get; set; }
        public int est_multiplo { get; set; }
        public string est_cest { get; set; }
        public double est_desconto { get; set; }
        public DateTime est_dtdesci { get; set; }
        public DateTime est_dtdescf { get; set; }
        public int est_forhomol { get; set; }
        public int est_categoria { get; set; }
        public double est_qtrib { get; set; }
        public string est_codsim { get; set; }
        public string est_codsub { get; set; }
        public string est_codop1 { get; set; }
        public string est_codop2 { get; set; }
        public double est_cusinv { get; set; }
        public int est_marca { get; set; }
        public int est_modelo { get; set; }
        public double est_comprovlr { get; set; }
        public int est_tribtransf { get; set; }
        public int est_cor { get; set; }
        public int est_tamanho { get; set; }
        public int est_voltagem { get; set; }
        public int est_sabor { get; set; }
        public int est_idpotencia { get; set; }
        public string est_plugcateg { get; set; }
        public double est_pcmkt { get; set; }
        public double est_qtdmkt { get; set; }
        public double est_qtdvmkt { get; set; }
        public int est_mktenvio { get; set; }
        public int est_mktgarantia { get; set; }
        public string est_foto1 { get; set; }
        public string est_foto2 { get; set; }
        public string est_foto3 { get; set; }
        public string est_foto4 { get; set; }
        public string est_foto5 { get; set; }
        public string est_foto6 { get; set; }
        public string est_foto7 { get; set; }
        public string est_foto8 { get; set; }
        public string est_foto9 { get; set; }
        public string est_foto10 { get; set; }
        public string est_ativomkt { get; set; }
        public string est_motor { get; set; }
        public string est_potencia { get; set; }
        public string est_tensao { get; set; }
        public string est_genero { get; set; }
        public DateTime est_dtupreco { get; set; }
        public int est_for1 { get; set; }
        public int est_for2 { get; set; }
        public int est_for3 { get; set; }
        public int est_for4 { get; set; }
        public double est_pis { get; set; }
        public double est_cofins { get; set; }
        public string est_codcnae { get; set; }
        public string est_codif { get; set; }
        public DateTime est_mktcadast { get; set; }
        /// <summary>
        /// The reader constructor never touches this property, so after loading it is null rather
        /// than an empty string like the text columns. The two DateTime properties that follow stay
        /// at DateTime.MinValue until they are set.
        /// </summary>
        public string est_nrlote { get; set; }
        public DateTime est_fablote { get; set; }
        public DateTime est_vallote { get; set; }
        public string est_modelonome { get; set; }
        /// <summary>
        /// These figures and the twelve monthly values below are never read from the row. They
        /// start at 0 under both constructors and hold data only once they are assigned.
        /// </summary>
        public double est_qtddisponivel { get; set; }
        public double est_qtdecompra { get; set; }
        public double est_qtdetransferencia { get; set; }
        public double est_sugestao { get; set; }
        public double est_totalvendas { get; set; }
        /// <summary>
        /// Unlike the text columns, this stays null after loading until it is assigned, so string
        /// operations on it need a null check.
        /// </summary>
        public string est_curva { get; set; }
        public double est_vendames1 { get; set; }
        public double est_vendames2 { get; set; }
        public double est_vendames3 { get; set; }
        public double est_vendames4 { get; set; }
        public double est_vendames5 { get; set; }
        public double est_vendames6 { get; set; }
        public double est_vendames7 { get; set; }
        public double est_vendames8 { get; set; }
        public double est_vendames9 { get; set; }
        public double est_vendames10 { get; set; }
        public double est_vendames11 { get; set; }
        public double est_vendames12 { get; set; }
        /// <summary>
        /// The reader constructor builds this from the current row of the same reader. It is null
        /// when the object comes from the parameterless constructor.
        /// </summary>
        public CL_Clasite clasite { get; set; }
        public CL_Composic composic { get; set; }
        /// <summary>
        /// Neither constructor assigns this, so it is null until set and must be checked before its
        /// members are used.
        /// </summary>
        public CL_Bico bico { get; set; }

        /// <summary>
        /// Leaves every string and reference property null, every number 0 and every date at
        /// DateTime.MinValue, for code that fills the object by hand.
        /// </summary>
        public CL_Est()
        {
        }

        /// <summary>
        /// Expects dr to be on a row, meaning Read returned true. The query must return every est_
        /// column named below plus the columns CL_Clasite and CL_Composic read; a missing column
        /// makes the indexer throw and no object is produced. The reader is only read, never
        /// advanced or closed, so the caller keeps ownership and decides when to move to the next
        /// row.
        /// </summary>
        public CL_Est(NpgsqlDataReader dr)
        {
            // The related objects are built before any est_ column is copied, so a problem with
            // their columns surfaces first. Both read from the reader's current row.
            clasite = new CL_Clasite(dr);
            composic = new CL_Composic(dr);
            // The indexer returns DBNull.Value for a SQL NULL, and its ToString() is empty, so
            // this pattern needs no null test: a NULL est_anp ends up as an empty string.
            est_anp = dr["est_anp"].ToString().Trim();
            est_bloq = dr["est_bloq"].ToString().Trim();
            // A NULL is replaced by parsing the text "01/01/0001", which gives January 1 of year
            // 1, the same value as DateTime.MinValue. Otherwise Convert.ToDateTime accepts the
            // DateTime the reader returns for a date or timestamp column.
            est_cadast = dr["est_cadast"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_cadast"]);
            est_situac = dr["est_situac"].ToString().Trim();
            est_campo = dr["est_campo"] is DBNull ? 0 : Convert.ToDouble(dr["est_campo"]);
            // The lookup is by name. If PostgreSQL returns this column in lower case, the match
            // relies on Npgsql falling back to a case-insensitive search when no column has the
            // exact case. The same applies to est_ctaCre, est_ctaDeb and est_eanTri.
            est_cdPesq = dr["est_cdPesq"].ToString().Trim();
            est_cfisc = dr["est_cfisc"].ToString().Trim();
            est_codant = dr["est_codant"].ToString().Trim();
            est_cod = dr["est_cod"].ToString().Trim();
            est_codgen = dr["est_codgen"].ToString().Trim();
            est_codser = dr["est_codser"].ToString().Trim();
            est_comis = dr["est_comis"] is DBNull ? 0 : Convert.ToDouble(dr["est_comis"]);
            est_compr = dr["est_compr"] is DBNull ? 0 : Convert.ToDouble(dr["est_compr"]);
            est_ctaCre = dr["est_ctaCre"].ToString().Trim();
            est_ctaDeb = dr["est_ctaDeb"].ToString().Trim();
            est_dimens = dr["est_dimens"].ToString().Trim();
            est_divis = dr["est_divis"] is DBNull ? 0 : Convert.ToInt32(dr["est_divis"]);
            // Follows the same NULL-to-MinValue rule as est_cadast. A non-NULL column holding text
            // rather than a date would be parsed with the current culture and throw
            // FormatException if it cannot be read.
            est_dtped = dr["est_dtped"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_dtped"]);
            est_ean = dr["est_ean"].ToString().Trim();
            est_eanTri = dr["est_eanTri"].ToString().Trim();
            est_elbai = dr["est_elbai"].ToString().Trim();
            est_elcid = dr["est_elcid"].ToString().Trim();
            est_elend = dr["est_elend"].ToString().Trim();
            est_elnr = dr["est_elnr"].ToString().Trim();
            est_famil = dr["est_famil"] is DBNull ? 0 : Convert.ToInt32(dr["est_famil"]);
            est_app = dr["est_app"].ToString().Trim();
            est_fornec = dr["est_fornec"] is DBNull ? 0 : Convert.ToInt32(dr["est_fornec"]);
            est_grupo = dr["est_grupo"].ToString().Trim();
            est_inicio = dr["est_inicio"] is DBNull ? 0 : Convert.ToDouble(dr["est_inicio"]);
            est_ipivlr = dr["est_ipivlr"] is DBNull ? 0 : Convert.ToDouble(dr["est_ipivlr"]);
            est_local = dr["est_local"].ToString().Trim();
            est_locbai = dr["est_locbai"].ToString().Trim();
            est_loccid = dr["est_loccid"].ToString().Trim();
            est_locdep = dr["est_locdep"].ToString().Trim();
            est_locend = dr["est_locend"].ToString().Trim();
            est_locnr = dr["est_locnr"].ToString().Trim();
            est_lote = dr["est_lote"].ToString().Trim();
            est_lucro = dr["est_lucro"] is DBNull ? 0 : Convert.ToDouble(dr["est_lucro"]);
            est_maximo = dr["est_maximo"] is DBNull ? 0 : Convert.ToDouble(dr["est_maximo"]);
            est_medio = dr["est_medio"] is DBNull ? 0 : Convert.ToDouble(dr["est_medio"]);
            est_medioi = dr["est_medioi"] is DBNull ? 0 : Convert.ToDouble(dr["est_medioi"]);
            est_minimo = dr["est_minimo"] is DBNull ? 0 : Convert.ToDouble(dr["est_minimo"]);
            est_ngrupo = dr["est_ngrupo"] is DBNull ? 0 : Convert.ToInt32(dr["est_ngrupo"]);
            // The four name fields are separate columns, copied as they are apart from trimming;
            // no joining or fallback between them happens here.
            est_nome = dr["est_nome"].ToString().Trim();
            est_nome2 = dr["est_nome2"].ToString().Trim();
            est_nome3 = dr["est_nome3"].ToString().Trim();
            est_nome4 = dr["est_nome4"].ToString().Trim();
            est_nsgrup = dr["est_nsgrup"] is DBNull ? 0 : Convert.ToInt32(dr["est_nsgrup"]);
            est_obs = dr["est_obs"].ToString().Trim();
            est_oficin = dr["est_oficin"] is DBNull ? 0 : Convert.ToDouble(dr["est_oficin"]);
            est_origem = dr["est_origem"].ToString().Trim();
            est_pcfixo = dr["est_pcfixo"].ToString().Trim();
            est_pcven = dr["est_pcven"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcven"]);
            est_pcven2 = dr["est_pcven2"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcven2"]);
            est_pcven3 = dr["est_pcven3"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcven3"]);
            est_pcven4 = dr["est_pcven4"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcven4"]);
            est_pcven5 = dr["est_pcven5"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcven5"]);
            est_pcven6 = dr["est_pcven6"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcven6"]);
            est_penden = dr["est_penden"] is DBNull ? 0 : Convert.ToDouble(dr["est_penden"]);
            est_peso = dr["est_peso"] is DBNull ? 0 : Convert.ToDouble(dr["est_peso"]);
            est_pratel = dr["est_pratel"] is DBNull ? 0 : Convert.ToDouble(dr["est_pratel"]);
            est_qfraci = dr["est_qfraci"].ToString().Trim();
            // A NULL here gives 0, the same as a stored zero, and the value is not rounded.
            est_qtde = dr["est_qtde"] is DBNull ? 0 : Convert.ToDouble(dr["est_qtde"]);
            est_qtdped = dr["est_qtdped"] is DBNull ? 0 : Convert.ToDouble(dr["est_qtdped"]);
            est_qtseg = dr["est_qtseg"] is DBNull ? 0 : Convert.ToDouble(dr["est_qtseg"]);
            est_indust = dr["est_indust"] is DBNull ? 0 : Convert.ToDouble(dr["est_indust"]);
            est_sgrupo = dr["est_sgrupo"].ToString().Trim();
            est_strib = dr["est_strib"].ToString().Trim();
            est_subtri = dr["est_subtri"].ToString().Trim();
            est_tanque = dr["est_tanque"] is DBNull ? 0 : Convert.ToInt32(dr["est_tanque"]);
            est_tipi = dr["est_tipi"].ToString().Trim();
            est_tipitem = dr["est_tipitem"] is DBNull ? 0 : Convert.ToInt32(dr["est_tipitem"]);
            est_tpprod = dr["est_tpprod"].ToString().Trim();
            est_trbent = dr["est_trbent"] is DBNull ? 0 : Convert.ToInt32(dr["est_trbent"]);
            est_tribut = dr["est_tribut"] is DBNull ? 0 : Convert.ToInt32(dr["est_tribut"]);
            est_ulten = dr["est_ulten"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_ulten"]);
            est_unest = dr["est_unest"].ToString().Trim();
            est_unid = dr["est_unid"].ToString().Trim();
            est_unmov = dr["est_unmov"] is DBNull ? 0 : Convert.ToDouble(dr["est_unmov"]);
            est_vdanet = dr["est_vdanet"] is DBNull ? 0 : Convert.ToDouble(dr["est_vdanet"]);
            est_vlqtd = dr["est_vlqtd"] is DBNull ? 0 : Convert.ToDouble(dr["est_vlqtd"]);
            est_vulten = dr["est_vulten"] is DBNull ? 0 : Convert.ToDouble(dr["est_vulten"]);
            est_dalbetor = dr["est_dalbetor"].ToString().Trim();
            est_movdig = dr["est_movdig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_movdig"]);
            est_largura = dr["est_largura"] is DBNull ? 0 : Convert.ToDouble(dr["est_largura"]);
            est_altura = dr["est_altura"] is DBNull ? 0 : Convert.ToDouble(dr["est_altura"]);
            est_profund = dr["est_profund"] is DBNull ? 0 : Convert.ToDouble(dr["est_profund"]);
            est_trimun = dr["est_trimun"] is DBNull ? 0 : Convert.ToInt32(dr["est_trimun"]);
            est_basest = dr["est_basest"] is DBNull ? 0 : Convert.ToDouble(dr["est_basest"]);
            est_ultest = dr["est_ultest"] is DBNull ? 0 : Convert.ToDouble(dr["est_ultest"]);
            est_ticmst = dr["est_ticmst"] is DBNull ? 0 : Convert.ToDouble(dr["est_ticmst"]);
            est_bcst = dr["est_bcst"] is DBNull ? 0 : Convert.ToDouble(dr["est_bcst"]);
            est_mva = dr["est_mva"] is DBNull ? 0 : Convert.ToDouble(dr["est_mva"]);
            est_aliqst = dr["est_aliqst"] is DBNull ? 0 : Convert.ToDouble(dr["est_aliqst"]);
            // Copied as trimmed text like the other string columns, even though the property is
            // not a DateTime.
            est_dtuest = dr["est_dtuest"].ToString().Trim();
            est_icmsst = dr["est_icmsst"] is DBNull ? 0 : Convert.ToDouble(dr["est_icmsst"]);
            est_rdst = dr["est_rdst"] is DBNull ? 0 : Convert.ToDouble(dr["est_rdst"]);
            est_onu = dr["est_onu"].ToString().Trim();
            est_ordem = dr["est_ordem"] is DBNull ? 0 : Convert.ToInt32(dr["est_ordem"]);
            est_reccpa = dr["est_reccpa"] is DBNull ? 0 : Convert.ToInt32(dr["est_reccpa"]);
            est_trbdevc = dr["est_trbdevc"] is DBNull ? 0 : Convert.ToInt32(dr["est_trbdevc"]);
            est_trbdevv = dr["est_trbdevv"] is DBNull ? 0 : Convert.ToInt32(dr["est_trbdevv"]);
            est_frete = dr["est_frete"] is DBNull ? 0 : Convert.ToDouble(dr["est_frete"]);
            est_cfopimp = dr["est_cfopimp"].ToString().Trim();
            est_cfopimpout = dr["est_cfopimpout"].ToString().Trim();
            // Only the stored text is copied and no file or path is checked, so an empty string
            // means the column was NULL or blank.
            est_foto = dr["est_foto"].ToString().Trim();
            est_codfab = dr["est_codfab"].ToString().Trim();
            est_cobs = dr["est_cobs"] is DBNull ? 0 : Convert.ToInt32(dr["est_cobs"]);
            est_royalt = dr["est_royalt"] is DBNull ? 0 : Convert.ToDouble(dr["est_royalt"]);
            est_tribcf = dr["est_tribcf"] is DBNull ? 0 : Convert.ToInt32(dr["est_tribcf"]);
            est_basestpauta = dr["est_basestpauta"] is DBNull ? 0 : Convert.ToDouble(dr["est_basestpauta"]);
            // Converted to int like the other integer columns, with a NULL becoming 0, so any
            // division or remainder by this value must handle 0.
            est_multiplo = dr["est_multiplo"] is DBNull ? 0 : Convert.ToInt32(dr["est_multiplo"]);
            est_cest = dr["est_cest"].ToString().Trim();
            est_desconto = dr["est_desconto"] is DBNull ? 0 : Convert.ToDouble(dr["est_desconto"]);
            est_dtdesci = dr["est_dtdesci"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_dtdesci"]);
            est_dtdescf = dr["est_dtdescf"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_dtdescf"]);
            est_forhomol = dr["est_forhomol"] is DBNull ? 0 : Convert.ToInt32(dr["est_forhomol"]);
            est_categoria = dr["est_categoria"] is DBNull ? 0 : Convert.ToInt32(dr["est_categoria"]);
            est_qtrib = dr["est_qtrib"] is DBNull ? 0 : Convert.ToDouble(dr["est_qtrib"]);
            est_codsim = dr["est_codsim"].ToString().Trim();
            est_codsub = dr["est_codsub"].ToString().Trim();
            est_codop1 = dr["est_codop1"].ToString().Trim();
            est_codop2 = dr["est_codop2"].ToString().Trim();
            est_cusinv = dr["est_cusinv"] is DBNull ? 0 : Convert.ToDouble(dr["est_cusinv"]);
            est_marca = dr["est_marca"] is DBNull ? 0 : Convert.ToInt32(dr["est_marca"]);
            est_modelo = dr["est_modelo"] is DBNull ? 0 : Convert.ToInt32(dr["est_modelo"]);
            est_comprovlr = dr["est_comprovlr"] is DBNull ? 0 : Convert.ToDouble(dr["est_comprovlr"]);
            est_tribtransf = dr["est_tribtransf"] is DBNull ? 0 : Convert.ToInt32(dr["est_tribtransf"]);
            est_cor = dr["est_cor"] is DBNull ? 0 : Convert.ToInt32(dr["est_cor"]);
            est_tamanho = dr["est_tamanho"] is DBNull ? 0 : Convert.ToInt32(dr["est_tamanho"]);
            est_voltagem = dr["est_voltagem"] is DBNull ? 0 : Convert.ToInt32(dr["est_voltagem"]);
            est_sabor = dr["est_sabor"] is DBNull ? 0 : Convert.ToInt32(dr["est_sabor"]);
            est_idpotencia = dr["est_idpotencia"] is DBNull ? 0 : Convert.ToInt32(dr["est_idpotencia"]);
            est_plugcateg = dr["est_plugcateg"].ToString().Trim();
            est_pcmkt = dr["est_pcmkt"] is DBNull ? 0 : Convert.ToDouble(dr["est_pcmkt"]);
            est_qtdmkt = dr["est_qtdmkt"] is DBNull ? 0 : Convert.ToDouble(dr["est_qtdmkt"]);
            est_qtdvmkt = dr["est_qtdvmkt"] is DBNull ? 0 : Convert.ToDouble(dr["est_qtdvmkt"]);
            est_mktenvio = dr["est_mktenvio"] is DBNull ? 0 : Convert.ToInt32(dr["est_mktenvio"]);
            est_mktgarantia = dr["est_mktgarantia"] is DBNull ? 0 : Convert.ToInt32(dr["est_mktgarantia"]);
            // The ten photo slots are copied one at a time. An unused slot is an empty string, not
            // null, so emptiness tests should use string.IsNullOrEmpty or a length check.
            est_foto1 = dr["est_foto1"].ToString().Trim();
            est_foto2 = dr["est_foto2"].ToString().Trim();
            est_foto3 = dr["est_foto3"].ToString().Trim();
            est_foto4 = dr["est_foto4"].ToString().Trim();
            est_foto5 = dr["est_foto5"].ToString().Trim();
            est_foto6 = dr["est_foto6"].ToString().Trim();
            est_foto7 = dr["est_foto7"].ToString().Trim();
            est_foto8 = dr["est_foto8"].ToString().Trim();
            est_foto9 = dr["est_foto9"].ToString().Trim();
            est_foto10 = dr["est_foto10"].ToString().Trim();
            est_ativomkt = dr["est_ativomkt"].ToString().Trim();
            est_motor = dr["est_motor"].ToString().Trim();
            est_potencia = dr["est_potencia"].ToString().Trim();
            est_tensao = dr["est_tensao"].ToString().Trim();
            est_genero = dr["est_genero"].ToString().Trim();
            // Follows the same NULL-to-MinValue rule as the other date columns.
            est_dtupreco = dr["est_dtupreco"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_dtupreco"]);
            est_for1 = dr["est_for1"] is DBNull ? 0 : Convert.ToInt32(dr["est_for1"]);
            est_for2 = dr["est_for2"] is DBNull ? 0 : Convert.ToInt32(dr["est_for2"]);
            est_for3 = dr["est_for3"] is DBNull ? 0 : Convert.ToInt32(dr["est_for3"]);
            est_for4 = dr["est_for4"] is DBNull ? 0 : Convert.ToInt32(dr["est_for4"]);
            est_pis = dr["est_pis"] is DBNull ? 0 : Convert.ToDouble(dr["est_pis"]);
            est_cofins = dr["est_cofins"] is DBNull ? 0 : Convert.ToDouble(dr["est_cofins"]);
            est_codcnae = dr["est_codcnae"].ToString().Trim();
            est_codif = dr["est_codif"].ToString().Trim();
            // This is the last column read. The batch fields, est_modelonome, the stock and
            // monthly figures and bico keep their defaults here, so a freshly loaded object
            // carries none of them.
            est_mktcadast = dr["est_mktcadast"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["est_mktcadast"]);
        }
    }
}
