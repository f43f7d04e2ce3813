/*
 * Holds one project record read from PostgreSQL, with its client and responsible party attached.
 * The reader constructor first builds a CL_Particip and a CL_Convenio from the same current row.
 * It then copies each prj_ column, turning nulls into fixed defaults: 0 for numbers, the
 * "01/01/0001" date, and an empty string for text. Last, it fills the prj_cli* and prj_respnome
 * fields from those two objects rather than from columns. The caller must position the reader on a
 * row before calling, and that row must contain every column named here and in the two nested
 * constructors.
 */
using System;
using Npgsql;

namespace CLASSE
{
    public class CL_Projeto
    {
        /// <summary>
        /// Zero means the column was null when loaded from a reader, so zero cannot be told apart
        /// from a stored 0.
        /// </summary>
        public int prj_id { get; set; }
        public int prj_cod { get; set; }
        public string prj_nome { get; set; }
        public string prj_tpobra { get; set; }
        /// <summary>
        /// Set only by the reader constructor. It is the source of prj_clinome, prj_cliend,
        /// prj_clicida, prj_clicgc and prj_clifone, which are copies taken at load time and do not
        /// track later changes to this object.
        /// </summary>
        public CL_Particip particip { set; get; }
        /// <summary>
        /// Set only by the reader constructor. It supplies prj_respnome, while prj_resptec keeps
        /// just the numeric code read from the row.
        /// </summary>
        public CL_Convenio convenio { set; get; }
        public int prj_clicod { get; set; }
        public int prj_resptec { get; set; }
        /// <summary>
        /// Null in the database loads as 0, so a zero area may mean either "unknown" or a real
        /// zero.
        /// </summary>
        public Double prj_area { get; set; }
        public string prj_tpproj { get; set; }
        public int prj_pavim { get; set; }
        public Double prj_vlracert { get; set; }
        /// <summary>
        /// The date fields in this class get Convert.ToDateTime("01/01/0001") when the column is
        /// null. Under the Gregorian calendar that equals default(DateTime), so the parameterless
        /// constructor and a null column give the same value.
        /// </summary>
        public DateTime prj_dtorc { get; set; }
        public DateTime prj_dtaprov { get; set; }
        public string prj_fpgto { get; set; }
        public DateTime prj_dtprazo { get; set; }
        public DateTime prj_dtinicio { get; set; }
        public DateTime prj_dtfim { get; set; }
        public string prj_situac { get; set; }
        public string prj_cep { get; set; }
        public string prj_nr { get; set; }
        public string prj_uf { get; set; }
        public string prj_ende { get; set; }
        public string prj_cida { get; set; }
        public string prj_bairro { get; set; }
        public string prj_insccad { get; set; }
        public string prj_setor { get; set; }
        public string prj_quadra { get; set; }
        public string prj_lote { get; set; }
        public string prj_cno { get; set; }
        public string prj_matricula { get; set; }
        public string prj_alvara { get; set; }
        public string prj_habite { get; set; }
        public string prj_obsadc { get; set; }

        /// <summary>
        /// This block mixes doubles (areas such as recepcao, admin, copa) with ints (counts such as
        /// banheiroc, salas). Assigning a fractional value to the int fields needs a conversion at
        /// the call site.
        /// </summary>
        public double prj_recepcao { get; set; }
        public int prj_banheiroc { get; set; }
        public int prj_escritorioc { get; set; }
        public int prj_salas { get; set; }
        public int prj_reuniao { get; set; }
        public double prj_admin { get; set; }
        public double prj_financeiro { get; set; }
        public double prj_copa { get; set; }
        public double prj_refeitorio { get; set; }
        public double prj_auditorio { get; set; }
        public double prj_arquivo { get; set; }
        public double prj_depositoc { get; set; }
        public string prj_obsrecep { get; set; }
        public string prj_obsbanheiroc { get; set; }
        public string prj_obsescritc { get; set; }
        public string prj_obssala { get; set; }
        public string prj_obsreuniao { get; set; }
        public string prj_obsadmin { get; set; }
        public string prj_obsfinanc { get; set; }
        public string prj_obscopa { get; set; }
        public string prj_obsrefeit { get; set; }
        public string prj_obsaudit { get; set; }
        public string prj_obsdepositoc { get; set; }
        public string prj_obsarquivo { get; set; }

        /// <summary>
        /// Room counts here are ints and room measures are Double. Each numeric field has a
        /// matching prj_obs* string that holds free text and is never parsed.
        /// </summary>
        public int prj_suite { get; set; }
        public int prj_suitem { get; set; }
        public int prj_demisuite { get; set; }
        public int prj_quartos { get; set; }
        public int prj_banheiror { get; set; }
        public string prj_obsquartos { get; set; }
        public string prj_obsbanheiror { get; set; }
        public Double prj_cozinha { get; set; }
        public string prj_tpcozinha { get; set; }
        public string prj_obscozinha { get; set; }
        public Double prj_jantar { get; set; }
        public string prj_tpjantar { get; set; }
        public string prj_obsjantar { get; set; }
        public Double prj_estar { get; set; }
        public string prj_obsestar { get; set; }
        public Double prj_servico { get; set; }
        public string prj_tpservico { get; set; }
        public string prj_obsservico { get; set; }
        public Double prj_garagem { get; set; }
        public string prj_tpgaragem { get; set; }
        public string prj_obsgaragem { get; set; }
        public Double prj_salao { get; set; }
        public string prj_obssalao { get; set; }
        public Double prj_depositor { get; set; }
        public string prj_obsdepositor { get; set; }
        public Double prj_escritorior { get; set; }
        public string prj_obsescritr { get; set; }
        public Double prj_sacada { get; set; }
        public string prj_obssacada { get; set; }
        public Double prj_varanda { get; set; }
        public string prj_obsvaranda { get; set; }
        /// <summary>
        /// These kitchen and finishing fields are stored as raw trimmed text. No code here
        /// restricts them to a fixed set of values.
        /// </summary>
        public string prj_churras { get; set; }
        public string prj_fogao { get; set; }
        public string prj_pia { get; set; }
        public string prj_forno { get; set; }
        public string prj_bancada { get; set; }
        public string prj_teto { get; set; }
        public string prj_piso { get; set; }
        public string prj_cobertura { get; set; }
        public string prj_beiras { get; set; }
        public string prj_esquadrias { get; set; }
        public string prj_obsteto { get; set; }
        public string prj_obspiso { get; set; }
        public string prj_obscobertura { get; set; }
        public string prj_obsbeira { get; set; }
        public string prj_obsesquadria { get; set; }
        public string prj_obsgeral { get; set; }
        public Double prj_pe { get; set; }
        public string prj_obspe { get; set; }

        /// <summary>
        /// The fields from here to prj_respnome are filled from particip and convenio, not read
        /// from prj_ columns. Setting them directly does not write back to those objects.
        /// </summary>
        public string prj_clinome { get; set; }
        public string prj_cliend { get; set; }
        public string prj_clicida { get; set; }
        public string prj_clicgc { get; set; }
        public string prj_clifone { get; set; }
        public string prj_respnome { get; set; }
        public string prj_art { get; set; }
        public string prj_cadmun { get; set; }
        public string prj_banco { get; set; }
        public string prj_modalid { get; set; }
        public string prj_capital { get; set; }
        public double prj_vlrconstr { get; set; }
        public double prj_vlracertproj { get; set; }
        public double prj_vlrterreno { get; set; }
        public DateTime prj_dtorcproj { get; set; }
        public DateTime prj_dtaprovproj { get; set; }
        public string prj_fpgtoproj { get; set; }
        public DateTime prj_dtprazoproj { get; set; }
        public string prj_situacproj { get; set; }
        public DateTime prj_dtinicioproj { get; set; }
        public DateTime prj_dtfimproj { get; set; }
        public string prj_visita { get; set; }
        public string prj_construtor { get; set; }



        /// <summary>
        /// Leaves every member at its language default: ints and doubles 0, dates
        /// default(DateTime), and strings, particip and convenio null. The reader constructor
        /// differs, because it yields empty strings, not nulls, for missing text.
        /// </summary>
        public CL_Projeto() { }

        /// <summary>
        /// Reads only the current row and does not advance the reader. Indexing by a column name
        /// the row lacks makes the indexer throw, and a non-null value the conversion cannot handle
        /// makes the Convert call throw, so the object is left unfinished.
        /// </summary>
        public CL_Projeto(NpgsqlDataReader dr)
        {
            // Both nested objects must be built before the derived client and responsible fields
            // further down read p_nome, p_ende, con_nome and the others. Moving these two lines
            // below those assignments would dereference null.
            particip = new CL_Particip(dr);
            convenio = new CL_Convenio(dr);
            // Integer pattern: DBNull becomes 0, otherwise Convert.ToInt32. A value outside the
            // int range throws OverflowException. A fractional numeric value is rounded to the
            // nearest even integer, so 2.5 becomes 2 and 3.5 becomes 4.
            prj_id = dr["prj_id"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_id"]);
            prj_cod = dr["prj_cod"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_cod"]);
            // Text pattern: DBNull.ToString() returns an empty string, so a null column yields ""
            // instead of throwing. Trim removes surrounding whitespace, so "  Casa  " loads as
            // "Casa".
            prj_nome = dr["prj_nome"].ToString().Trim();
            prj_tpobra = dr["prj_tpobra"].ToString().Trim();
            prj_clicod = dr["prj_clicod"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_clicod"]);
            prj_resptec = dr["prj_resptec"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_resptec"]);
            prj_area = dr["prj_area"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_area"]);
            prj_tpproj = dr["prj_tpproj"].ToString().Trim();
            prj_pavim = dr["prj_pavim"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_pavim"]);
            prj_vlracert = dr["prj_vlracert"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_vlracert"]);
            // The sentinel string is parsed with the current culture on every null. Day and month
            // are both 01, so day-first and month-first formats give the same date.
            prj_dtorc = dr["prj_dtorc"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["prj_dtorc"]);
            prj_dtaprov = dr["prj_dtaprov"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["prj_dtaprov"]);
            prj_fpgto = dr["prj_fpgto"].ToString().Trim();
            prj_dtprazo = dr["prj_dtprazo"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["prj_dtprazo"]);
            prj_dtinicio = dr["prj_dtinicio"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["prj_dtinicio"]);
            prj_dtfim = dr["prj_dtfim"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["prj_dtfim"]);
            prj_situac = dr["prj_situac"].ToString().Trim();
            prj_cep = dr["prj_cep"].ToString().Trim();
            prj_nr = dr["prj_nr"].ToString().Trim();
            prj_uf = dr["prj_uf"].ToString().Trim();
            prj_ende = dr["prj_ende"].ToString().Trim();
            prj_cida = dr["prj_cida"].ToString().Trim();
            prj_bairro = dr["prj_bairro"].ToString().Trim();
            prj_insccad = dr["prj_insccad"].ToString().Trim();
            prj_setor = dr["prj_setor"].ToString().Trim();
            prj_quadra = dr["prj_quadra"].ToString().Trim();
            prj_lote = dr["prj_lote"].ToString().Trim();
            prj_cno = dr["prj_cno"].ToString().Trim();
            prj_matricula = dr["prj_matricula"].ToString().Trim();
            prj_alvara = dr["prj_alvara"].ToString().Trim();
            prj_habite = dr["prj_habite"].ToString().Trim();
            prj_obsadc = dr["prj_obsadc"].ToString().Trim();

            prj_recepcao = dr["prj_recepcao"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_recepcao"]);
            prj_banheiroc = dr["prj_banheiroc"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_banheiroc"]);
            prj_escritorioc = dr["prj_escritorioc"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_escritorioc"]);
            prj_salas = dr["prj_salas"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_salas"]);
            prj_reuniao = dr["prj_reuniao"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_reuniao"]);
            prj_admin = dr["prj_admin"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_admin"]);
            prj_financeiro = dr["prj_financeiro"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_financeiro"]);
            prj_copa = dr["prj_copa"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_copa"]);
            prj_refeitorio = dr["prj_refeitorio"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_refeitorio"]);
            prj_auditorio = dr["prj_auditorio"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_auditorio"]);
            prj_arquivo = dr["prj_arquivo"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_arquivo"]);
            prj_depositoc = dr["prj_depositoc"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_depositoc"]);
            prj_obsrecep = dr["prj_obsrecep"].ToString().Trim();
            prj_obsbanheiroc = dr["prj_obsbanheiroc"].ToString().Trim();
            prj_obsescritc = dr["prj_obsescritc"].ToString().Trim();
            prj_obssala = dr["prj_obssala"].ToString().Trim();
            prj_obsreuniao = dr["prj_obsreuniao"].ToString().Trim();
            prj_obsadmin = dr["prj_obsadmin"].ToString().Trim();
            prj_obsfinanc = dr["prj_obsfinanc"].ToString().Trim();
            prj_obscopa = dr["prj_obscopa"].ToString().Trim();
            prj_obsrefeit = dr["prj_obsrefeit"].ToString().Trim();
            prj_obsaudit = dr["prj_obsaudit"].ToString().Trim();
            prj_obsdepositoc = dr["prj_obsdepositoc"].ToString().Trim();
            prj_obsarquivo = dr["prj_obsarquivo"].ToString().Trim();

            // Residential rooms use the same patterns. A null count loads as 0 rooms, and a null
            // observation loads as "".
            prj_suite = dr["prj_suite"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_suite"]);
            prj_suitem = dr["prj_suitem"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_suitem"]);
            prj_demisuite = dr["prj_demisuite"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_demisuite"]);
            prj_quartos = dr["prj_quartos"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_quartos"]);
            prj_banheiror = dr["prj_banheiror"] is System.DBNull ? 0 : Convert.ToInt32(dr["prj_banheiror"]);
            prj_obsquartos = dr["prj_obsquartos"].ToString().Trim();
            prj_obsbanheiror = dr["prj_obsbanheiror"].ToString().Trim();
            prj_cozinha = dr["prj_cozinha"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_cozinha"]);
            prj_tpcozinha = dr["prj_tpcozinha"].ToString().Trim();
            prj_obscozinha = dr["prj_obscozinha"].ToString().Trim();
            prj_jantar = dr["prj_jantar"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_jantar"]);
            prj_tpjantar = dr["prj_tpjantar"].ToString().Trim();
            prj_obsjantar = dr["prj_obsjantar"].ToString().Trim();
            prj_estar = dr["prj_estar"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_estar"]);
            prj_obsestar = dr["prj_obsestar"].ToString().Trim();
            prj_servico = dr["prj_servico"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_servico"]);
            prj_tpservico = dr["prj_tpservico"].ToString().Trim();
            prj_obsservico = dr["prj_obsservico"].ToString().Trim();
            prj_garagem = dr["prj_garagem"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_garagem"]);
            prj_tpgaragem = dr["prj_tpgaragem"].ToString().Trim();
            prj_obsgaragem = dr["prj_obsgaragem"].ToString().Trim();
            prj_salao = dr["prj_salao"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_salao"]);
            prj_obssalao = dr["prj_obssalao"].ToString().Trim();
            prj_depositor = dr["prj_depositor"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_depositor"]);
            prj_obsdepositor = dr["prj_obsdepositor"].ToString().Trim();
            prj_escritorior = dr["prj_escritorior"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_escritorior"]);
            prj_obsescritr = dr["prj_obsescritr"].ToString().Trim();
            prj_sacada = dr["prj_sacada"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_sacada"]);
            prj_obssacada = dr["prj_obssacada"].ToString().Trim();
            prj_varanda = dr["prj_varanda"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_varanda"]);
            prj_obsvaranda = dr["prj_obsvaranda"].ToString().Trim();
            // Kitchen, roof, floor and frame descriptions are plain trimmed text. A null column
            // becomes "", never null.
            prj_churras = dr["prj_churras"].ToString().Trim();
            prj_fogao = dr["prj_fogao"].ToString().Trim();
            prj_pia = dr["prj_pia"].ToString().Trim();
            prj_forno = dr["prj_forno"].ToString().Trim();
            prj_bancada = dr["prj_bancada"].ToString().Trim();
            prj_teto = dr["prj_teto"].ToString().Trim();
            prj_piso = dr["prj_piso"].ToString().Trim();
            prj_cobertura = dr["prj_cobertura"].ToString().Trim();
            prj_beiras = dr["prj_beiras"].ToString().Trim();
            prj_esquadrias = dr["prj_esquadrias"].ToString().Trim();
            prj_obsteto = dr["prj_obsteto"].ToString().Trim();
            prj_obspiso = dr["prj_obspiso"].ToString().Trim();
            prj_obscobertura = dr["prj_obscobertura"].ToString().Trim();
            prj_obsbeira = dr["prj_obsbeira"].ToString().Trim();
            prj_obsesquadria = dr["prj_obsesquadria"].ToString().Trim();
            prj_obsgeral = dr["prj_obsgeral"].ToString().Trim();
            prj_obspe = dr["prj_obspe"].ToString().Trim();
            // prj_pe follows the double pattern even though it is read after its observation text.
            // The order of these independent column reads has no effect on the result.
            prj_pe = dr["prj_pe"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_pe"]);
            // prj_cadmun and prj_art are read from their own columns, unlike the neighbouring
            // client fields that come from particip.
            prj_cadmun = dr["prj_cadmun"].ToString().Trim();
            prj_art = dr["prj_art"].ToString().Trim();

            // prj_clinome is copied straight from the participant built at the top of this
            // constructor.
            prj_clinome = particip.p_nome;
            // Joins address, number and district with fixed separators. For example "Rua A", "10"
            // and "Centro" give "Rua A, 10 - Centro". Null parts concatenate as empty, so
            // all-empty parts give ",  - ".
            prj_cliend = particip.p_ende + ", " + particip.p_nr + " - " + particip.p_bairro;
            // Joins city and state as "city - state". For example "Campinas" and "SP" give
            // "Campinas - SP", and two empty parts give " - ".
            prj_clicida = particip.p_cida + " - " + particip.p_est;
            prj_clicgc = particip.p_cgc;
            prj_clifone = particip.p_fone;
            // The responsible party's name comes from convenio, while prj_resptec above holds only
            // the numeric code from the project row.
            prj_respnome = convenio.con_nome;
            // Financing fields are stored as trimmed text. Null becomes "", so checks for "no
            // bank" should test for an empty string, not null.
            prj_banco = dr["prj_banco"].ToString().Trim();
            prj_modalid = dr["prj_modalid"].ToString().Trim();
            prj_capital = dr["prj_capital"].ToString().Trim();
            // Construction, design and land values follow the double pattern, so a null amount is
            // indistinguishable from a stored 0.
            prj_vlrconstr = dr["prj_vlrconstr"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_vlrconstr"]);
            prj_vlracertproj = dr["prj_vlracertproj"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_vlracertproj"]);
            prj_vlrterreno = dr["prj_vlrterreno"] is System.DBNull ? 0 : Convert.ToDouble(dr["prj_vlrterreno"]);
            // The design-phase dates mirror the construction-phase dates above and use the same
            // "01/01/0001" sentinel for null.
            prj_dtorcproj = dr["prj_dtorcproj"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["prj_dtorcproj"]);
            prj_dtaprovproj = dr["prj_dtaprovproj"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["prj_dtaprovproj"]);
            prj_fpgtoproj = dr["prj_fpgtoproj"].ToString().Trim();
            prj_dtprazoproj = dr["prj_dtprazoproj"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["prj_dtprazoproj"]);
            prj_situacproj = dr["prj_situacproj"].ToString().Trim();
            prj_dtinicioproj = dr["prj_dtinicioproj"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["prj_dtinicioproj"]);
            prj_dtfimproj = dr["prj_dtfimproj"] is System.DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["prj_dtfimproj"]);
            // The last two text columns use the same trim-to-empty handling as every other string
            // field in the row.
            prj_visita = dr["prj_visita"].ToString().Trim();
            prj_construtor = dr["prj_construtor"].ToString().Trim();
        }
    }
}
