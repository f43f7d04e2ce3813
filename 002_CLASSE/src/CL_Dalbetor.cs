/*
 * Maps one row of a PostgreSQL query result, read through Npgsql, onto a flat object of
 * user-record fields. The reader constructor pulls each value by column name from the reader's
 * current row. The caller must run a query that selects all these columns and advance the reader
 * onto a row before passing it in; the class never opens, advances or closes the reader. Text
 * columns are trimmed and a null becomes an empty string, integer columns fall back to 0, and date
 * columns fall back to January 1 of year 1. The parameterless constructor instead leaves each
 * property at its type default, so objects built that way have null strings and no u_conectou
 * value.
 */
using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// One user account record. The reader constructor fills most properties from a single row.
    /// u_financeiro, u_dalbetor and u_aux are never assigned there and stay null unless a caller
    /// sets them.
    /// </summary>
    public class CL_Dalbetor
    {
        /// <summary>
        /// Integer properties such as this one are filled with a DBNull check followed by
        /// Convert.ToInt32. A null column therefore becomes 0, and after construction a stored 0
        /// cannot be told apart from a missing value.
        /// </summary>
        public int u_codigo { get; set; }
        public string u_nome { get; set; }
        public string u_senha { get; set; }
        public string u_filial { get; set; }
        public string u_mempresa { get; set; }
        public string u_mgrupo { get; set; }
        public string u_mitens { get; set; }
        public string u_mmovim { get; set; }
        public string u_mcliente { get; set; }
        public string u_mvend { get; set; }
        public string u_mfornec { get; set; }
        public string u_mtribut { get; set; }
        public string u_mtransp { get; set; }
        public string u_mpedidos { get; set; }
        public string u_morca { get; set; }
        public string u_mnotaent { get; set; }
        public string u_mnotasai { get; set; }
        public string u_mecf { get; set; }
        public string u_mbancos { get; set; }
        public string u_mctarec { get; set; }
        public string u_mctapag { get; set; }
        public string u_mcheques { get; set; }
        public string u_cestoque { get; set; }
        public string u_ccontpg { get; set; }
        public string u_cvendas { get; set; }
        public string u_ccompras { get; set; }
        public string u_cpesquis { get; set; }
        public string u_cresumo { get; set; }
        public string u_mfiliais { get; set; }
        public string u_iestoque { get; set; }
        public string u_ifatura { get; set; }
        public string u_idiverso { get; set; }
        public string u_igerenci { get; set; }
        public string u_sorga { get; set; }
        public string u_sgerainv { get; set; }
        public string u_sacerta { get; set; }
        public string u_sgerapre { get; set; }
        public string u_mnotas { get; set; }
        public string u_usuario { get; set; }
        public string u_ccontrc { get; set; }
        public string u_icontpg { get; set; }
        public string u_icontrc { get; set; }
        public string u_gersis { get; set; }
        public string u_gerest { get; set; }
        public string u_gerfin { get; set; }
        public string u_gerven { get; set; }
        public string u_mveicu { get; set; }
        public string u_mos { get; set; }
        public string u_requis { get; set; }
        public string u_mecan { get; set; }
        public string u_tpserv { get; set; }
        public string u_tpadra { get; set; }
        public string u_horame { get; set; }
        public string u_relofi { get; set; }
        public string u_contas { get; set; }
        public string u_oficina { get; set; }
        public string u_livros { get; set; }
        public string u_visita { get; set; }
        public string u_equipa { get; set; }
        public string u_produtor { get; set; }
        public string u_indust { get; set; }
        public string u_arma { get; set; }
        public string u_email { get; set; }
        public string u_pop { get; set; }
        public string u_smtp { get; set; }
        public string u_seneml { get; set; }
        public string u_caixa { get; set; }
        public string u_envmsg { get; set; }
        public string u_log { get; set; }
        public string u_contab { get; set; }
        public int u_psmtp { get; set; }
        public string u_agrupa { get; set; }
        public string u_fcaixa { get; set; }
        public string u_lfiscal { get; set; }
        public string u_diverso { get; set; }
        public string u_terminal { get; set; }
        /// <summary>
        /// These three DateTime properties, and u_dtaviso and u_ultaces further down, hold January
        /// 1 of year 1 when their column is null. That equals DateTime.MinValue, which is also the
        /// default a DateTime gets from the parameterless constructor.
        /// </summary>
        public DateTime u_diadigit { get; set; }
        public DateTime u_ultredz { get; set; }
        public DateTime u_movatual { get; set; }
        /// <summary>
        /// Twenty numbered groups follow, each made of an exbt string, an imbt integer and an lgbt
        /// string sharing a suffix from 1 to 20. The constructor fills every group in this same
        /// order and with the same null rules, so adding another group takes three properties and
        /// three matching reads.
        /// </summary>
        public string u_exbt1 { get; set; }
        public int u_imbt1 { get; set; }
        public string u_lgbt1 { get; set; }
        public string u_exbt2 { get; set; }
        public int u_imbt2 { get; set; }
        public string u_lgbt2 { get; set; }
        public string u_exbt3 { get; set; }
        public int u_imbt3 { get; set; }
        public string u_lgbt3 { get; set; }
        public string u_exbt4 { get; set; }
        public int u_imbt4 { get; set; }
        public string u_lgbt4 { get; set; }
        public string u_exbt5 { get; set; }
        public int u_imbt5 { get; set; }
        public string u_lgbt5 { get; set; }
        public string u_exbt6 { get; set; }
        public int u_imbt6 { get; set; }
        public string u_lgbt6 { get; set; }
        public string u_exbt7 { get; set; }
        public int u_imbt7 { get; set; }
        public string u_lgbt7 { get; set; }
        public string u_exbt8 { get; set; }
        public int u_imbt8 { get; set; }
        public string u_lgbt8 { get; set; }
        public string u_exbt9 { get; set; }
        public int u_imbt9 { get; set; }
        public string u_lgbt9 { get; set; }
        public string u_exbt10 { get; set; }
        public int u_imbt10 { get; set; }
        public string u_lgbt10 { get; set; }
        public string u_exbt11 { get; set; }
        public int u_imbt11 { get; set; }
        public string u_lgbt11 { get; set; }
        public string u_exbt12 { get; set; }
        public int u_imbt12 { get; set; }
        public string u_lgbt12 { get; set; }
        public string u_exbt13 { get; set; }
        public int u_imbt13 { get; set; }
        public string u_lgbt13 { get; set; }
        public string u_exbt14 { get; set; }
        public int u_imbt14 { get; set; }
        public string u_lgbt14 { get; set; }
        public string u_exbt15 { get; set; }
        public int u_imbt15 { get; set; }
        public string u_lgbt15 { get; set; }
        public string u_exbt16 { get; set; }
        public int u_imbt16 { get; set; }
        public string u_lgbt16 { get; set; }
        public string u_exbt17 { get; set; }
        public int u_imbt17 { get; set; }
        public string u_lgbt17 { get; set; }
        public string u_exbt18 { get; set; }
        public int u_imbt18 { get; set; }
        public string u_lgbt18 { get; set; }
        public string u_exbt19 { get; set; }
        public int u_imbt19 { get; set; }
        public string u_lgbt19 { get; set; }
        public string u_exbt20 { get; set; }
        public int u_imbt20 { get; set; }
        public string u_lgbt20 { get; set; }
        public string u_transp { get; set; }
        public string u_serieusa { get; set; }
        public int u_ostrab { get; set; }
        public int u_codpart { get; set; }
        public string u_server { get; set; }
        public int u_porta { get; set; }
        public string u_user { get; set; }
        public string u_bd { get; set; }
        public string u_senhadb { get; set; }
        public string u_host { get; set; }
        public string u_url { get; set; }
        public string u_namespac { get; set; }
        public string u_tipoaces { get; set; }
        public string u_financeiro { get; set; }
        public string u_sinistro { get; set; }
        /// <summary>
        /// Filled from the u_mempresa column, the same source as u_mempresa, so both hold identical
        /// text right after construction. The constructor reads no column named u_empresa.
        /// </summary>
        public string u_empresa { get; set; }
        public string u_proposta { get; set; }
        public string u_dalbetor { get; set; }
        /// <summary>
        /// The constructor reads this from a column named u_conssin rather than one matching the
        /// property name, so the query must return a column under that shorter name.
        /// </summary>
        public string u_conssinistro { get; set; }
        public string u_ipritur { get; set; }
        public string u_fpritur { get; set; }
        public string u_isegtur { get; set; }
        public string u_fsegtur { get; set; }
        public int u_tposinc { get; set; }
        public string u_nfceser { get; set; }
        public string u_imob { get; set; }
        public string u_host2 { get; set; }
        public string u_aux { get; set; }
        public string u_gerctb { get; set; }
        /// <summary>
        /// Only the reader constructor sets this, and it always sets it to "OK". After the
        /// parameterless constructor it is null, so the two ways of building the object differ
        /// here.
        /// </summary>
        public string u_conectou { get; set; }
        public string u_agenda { get; set; }
        public string u_valtrans { get; set; }
        public string u_terminalmob { get; set; }
        public int u_codven { get; set; }
        public string u_mdfeser { get; set; }
        public string u_tpaviso { get; set; }
        public string u_aviso { get; set; }
        public DateTime u_dtaviso { get; set; }
        public int u_codmec { get; set; }
        public DateTime u_ultaces { get; set; }
        public int u_tempo { get; set; }
        public string u_comanda { get; set; }
        public string u_germkt { get; set; }
        public string u_cor { get; set; }
        public string u_foto { get; set; }
        public string u_cormenu { get; set; }
        public string u_pastatef { get; set; }
        public string u_imptef { get; set; }
        public string u_prtpagseg { get; set; }
        public int u_ordem { get; set; }
        public int u_codfil { get; set; }
        public string u_ativo { get; set; }
        /// <summary>
        /// Requires a reader already positioned on a row. Every named column must exist in the
        /// result; asking for an absent name makes the reader throw, and no object is returned to
        /// the caller. Each assignment depends on no other, so their order only decides which
        /// missing or unconvertible column raises the error first. Nothing is cached, so building
        /// one object per row means calling this once after each successful read.
        /// </summary>
        public CL_Dalbetor(NpgsqlDataReader dr)
        {
            // The column is indexed twice, once for the null test and once for the conversion.
            // Convert.ToInt32 throws OverflowException for values outside the int range. It rounds
            // fractional numbers to the nearest even integer, so 2.5 becomes 2 and 3.5 becomes 4.
            u_codigo = dr["u_codigo"] is DBNull ? 0 : Convert.ToInt32(dr["u_codigo"]);
            // For text columns, DBNull.ToString returns an empty string, so a null column ends up
            // as "" rather than null. Trim then strips leading and trailing whitespace, so "  ADM
            // " becomes "ADM" and a value made only of spaces becomes "".
            u_nome = dr["u_nome"].ToString().Trim();
            u_email = dr["u_email"].ToString().Trim();
            u_senha = dr["u_senha"].ToString().Trim();
            u_tipoaces = dr["u_tipoaces"].ToString().Trim();
            u_usuario = dr["u_usuario"].ToString().Trim();
            // Reads the same column as the u_mempresa assignment a few lines below. The two
            // properties are separate afterwards, so assigning one later does not change the
            // other.
            u_empresa = dr["u_mempresa"].ToString().Trim();
            u_mvend = dr["u_mvend"].ToString().Trim();
            u_proposta = dr["u_proposta"].ToString().Trim();
            u_sinistro = dr["u_sinistro"].ToString().Trim();
            u_conssinistro = dr["u_conssin"].ToString().Trim();
            u_filial = dr["u_filial"].ToString().Trim();
            u_mempresa = dr["u_mempresa"].ToString().Trim();
            u_mgrupo = dr["u_mgrupo"].ToString().Trim();
            u_mitens = dr["u_mitens"].ToString().Trim();
            u_mmovim = dr["u_mmovim"].ToString().Trim();
            u_mcliente = dr["u_mcliente"].ToString().Trim();
            u_mfornec = dr["u_mfornec"].ToString().Trim();
            u_mtribut = dr["u_mtribut"].ToString().Trim();
            u_mtransp = dr["u_mtransp"].ToString().Trim();
            u_mpedidos = dr["u_mpedidos"].ToString().Trim();
            u_morca = dr["u_morca"].ToString().Trim();
            u_mnotaent = dr["u_mnotaent"].ToString().Trim();
            u_mnotasai = dr["u_mnotasai"].ToString().Trim();
            u_mecf = dr["u_mecf"].ToString().Trim();
            u_mbancos = dr["u_mbancos"].ToString().Trim();
            u_mctarec = dr["u_mctarec"].ToString().Trim();
            u_mctapag = dr["u_mctapag"].ToString().Trim();
            u_mcheques = dr["u_mcheques"].ToString().Trim();
            u_cestoque = dr["u_cestoque"].ToString().Trim();
            u_ccontpg = dr["u_ccontpg"].ToString().Trim();
            u_cvendas = dr["u_cvendas"].ToString().Trim();
            u_ccompras = dr["u_ccompras"].ToString().Trim();
            u_cpesquis = dr["u_cpesquis"].ToString().Trim();
            u_cresumo = dr["u_cresumo"].ToString().Trim();
            u_mfiliais = dr["u_mfiliais"].ToString().Trim();
            u_iestoque = dr["u_iestoque"].ToString().Trim();
            u_ifatura = dr["u_ifatura"].ToString().Trim();
            u_idiverso = dr["u_idiverso"].ToString().Trim();
            u_igerenci = dr["u_igerenci"].ToString().Trim();
            u_sorga = dr["u_sorga"].ToString().Trim();
            u_sgerainv = dr["u_sgerainv"].ToString().Trim();
            u_sacerta = dr["u_sacerta"].ToString().Trim();
            u_sgerapre = dr["u_sgerapre"].ToString().Trim();
            u_mnotas = dr["u_mnotas"].ToString().Trim();
            u_ccontrc = dr["u_ccontrc"].ToString().Trim();
            u_icontpg = dr["u_icontpg"].ToString().Trim();
            u_icontrc = dr["u_icontrc"].ToString().Trim();
            u_gersis = dr["u_gersis"].ToString().Trim();
            u_gerest = dr["u_gerest"].ToString().Trim();
            u_gerfin = dr["u_gerfin"].ToString().Trim();
            u_gerven = dr["u_gerven"].ToString().Trim();
            u_mveicu = dr["u_mveicu"].ToString().Trim();
            u_arma = dr["u_arma"].ToString().Trim();
            u_log = dr["u_log"].ToString().Trim();
            u_contab = dr["u_contab"].ToString().Trim();
            u_mos = dr["u_mos"].ToString().Trim();
            u_requis = dr["u_requis"].ToString().Trim();
            u_mecan = dr["u_mecan"].ToString().Trim();
            u_tpserv = dr["u_tpserv"].ToString().Trim();
            u_tpadra = dr["u_tpadra"].ToString().Trim();
            u_horame = dr["u_horame"].ToString().Trim();
            u_relofi = dr["u_relofi"].ToString().Trim();
            u_contas = dr["u_contas"].ToString().Trim();
            u_oficina = dr["u_oficina"].ToString().Trim();
            u_livros = dr["u_livros"].ToString().Trim();
            u_visita = dr["u_visita"].ToString().Trim();
            u_equipa = dr["u_equipa"].ToString().Trim();
            u_produtor = dr["u_produtor"].ToString().Trim();
            u_indust = dr["u_indust"].ToString().Trim();
            u_pop = dr["u_pop"].ToString().Trim();
            u_smtp = dr["u_smtp"].ToString().Trim();
            u_seneml = dr["u_seneml"].ToString().Trim();
            u_caixa = dr["u_caixa"].ToString().Trim();
            u_envmsg = dr["u_envmsg"].ToString().Trim();
            u_psmtp = dr["u_psmtp"] is DBNull ? 0 : Convert.ToInt32(dr["u_psmtp"]);
            u_agrupa = dr["u_agrupa"].ToString().Trim();
            u_fcaixa = dr["u_fcaixa"].ToString().Trim();
            u_lfiscal = dr["u_lfiscal"].ToString().Trim();
            u_diverso = dr["u_diverso"].ToString().Trim();
            u_terminal = dr["u_terminal"].ToString().Trim();
            // Convert.ToDateTime parses the literal with the current culture. Because day and
            // month are both 01, day-first and month-first orders give the same January 1 of year
            // 1. A non-null value goes straight to Convert.ToDateTime, which returns a DateTime
            // argument unchanged and would parse a text value under the current culture.
            u_diadigit = dr["u_diadigit"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["u_diadigit"]);
            u_ultredz = dr["u_ultredz"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["u_ultredz"]);
            u_movatual = dr["u_movatual"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["u_movatual"]);
            // A null exbt or lgbt column gives an empty string while a null imbt column gives 0.
            // For a group whose three columns are all null, the values are therefore "", 0 and "".
            u_exbt1 = dr["u_exbt1"].ToString().Trim();
            u_imbt1 = dr["u_imbt1"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt1"]);
            u_lgbt1 = dr["u_lgbt1"].ToString().Trim();
            u_exbt2 = dr["u_exbt2"].ToString().Trim();
            u_imbt2 = dr["u_imbt2"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt2"]);
            u_lgbt2 = dr["u_lgbt2"].ToString().Trim();
            u_exbt3 = dr["u_exbt3"].ToString().Trim();
            u_imbt3 = dr["u_imbt3"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt3"]);
            u_lgbt3 = dr["u_lgbt3"].ToString().Trim();
            u_exbt4 = dr["u_exbt4"].ToString().Trim();
            u_imbt4 = dr["u_imbt4"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt4"]);
            u_lgbt4 = dr["u_lgbt4"].ToString().Trim();
            u_exbt5 = dr["u_exbt5"].ToString().Trim();
            u_imbt5 = dr["u_imbt5"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt5"]);
            u_lgbt5 = dr["u_lgbt5"].ToString().Trim();
            u_exbt6 = dr["u_exbt6"].ToString().Trim();
            u_imbt6 = dr["u_imbt6"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt6"]);
            u_lgbt6 = dr["u_lgbt6"].ToString().Trim();
            u_exbt7 = dr["u_exbt7"].ToString().Trim();
            u_imbt7 = dr["u_imbt7"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt7"]);
            u_lgbt7 = dr["u_lgbt7"].ToString().Trim();
            u_exbt8 = dr["u_exbt8"].ToString().Trim();
            u_imbt8 = dr["u_imbt8"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt8"]);
            u_lgbt8 = dr["u_lgbt8"].ToString().Trim();
            u_exbt9 = dr["u_exbt9"].ToString().Trim();
            u_imbt9 = dr["u_imbt9"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt9"]);
            u_lgbt9 = dr["u_lgbt9"].ToString().Trim();
            u_exbt10 = dr["u_exbt10"].ToString().Trim();
            u_imbt10 = dr["u_imbt10"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt10"]);
            u_lgbt10 = dr["u_lgbt10"].ToString().Trim();
            u_exbt11 = dr["u_exbt11"].ToString().Trim();
            u_imbt11 = dr["u_imbt11"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt11"]);
            u_lgbt11 = dr["u_lgbt11"].ToString().Trim();
            u_exbt12 = dr["u_exbt12"].ToString().Trim();
            u_imbt12 = dr["u_imbt12"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt12"]);
            u_lgbt12 = dr["u_lgbt12"].ToString().Trim();
            u_exbt13 = dr["u_exbt13"].ToString().Trim();
            u_imbt13 = dr["u_imbt13"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt13"]);
            u_lgbt13 = dr["u_lgbt13"].ToString().Trim();
            u_exbt14 = dr["u_exbt14"].ToString().Trim();
            u_imbt14 = dr["u_imbt14"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt14"]);
            u_lgbt14 = dr["u_lgbt14"].ToString().Trim();
            u_exbt15 = dr["u_exbt15"].ToString().Trim();
            u_imbt15 = dr["u_imbt15"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt15"]);
            u_lgbt15 = dr["u_lgbt15"].ToString().Trim();
            u_exbt16 = dr["u_exbt16"].ToString().Trim();
            u_imbt16 = dr["u_imbt16"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt16"]);
            u_lgbt16 = dr["u_lgbt16"].ToString().Trim();
            u_exbt17 = dr["u_exbt17"].ToString().Trim();
            u_imbt17 = dr["u_imbt17"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt17"]);
            u_lgbt17 = dr["u_lgbt17"].ToString().Trim();
            u_exbt18 = dr["u_exbt18"].ToString().Trim();
            u_imbt18 = dr["u_imbt18"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt18"]);
            u_lgbt18 = dr["u_lgbt18"].ToString().Trim();
            u_exbt19 = dr["u_exbt19"].ToString().Trim();
            u_imbt19 = dr["u_imbt19"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt19"]);
            u_lgbt19 = dr["u_lgbt19"].ToString().Trim();
            u_exbt20 = dr["u_exbt20"].ToString().Trim();
            u_imbt20 = dr["u_imbt20"] is DBNull ? 0 : Convert.ToInt32(dr["u_imbt20"]);
            u_lgbt20 = dr["u_lgbt20"].ToString().Trim();
            u_transp = dr["u_transp"].ToString().Trim();
            u_serieusa = dr["u_serieusa"].ToString().Trim();
            u_ostrab = dr["u_ostrab"] is DBNull ? 0 : Convert.ToInt32(dr["u_ostrab"]);
            u_codpart = dr["u_codpart"] is DBNull ? 0 : Convert.ToInt32(dr["u_codpart"]);
            u_server = dr["u_server"].ToString().Trim();
            // Follows the same null-to-zero rule as the other integer fields, so a null column
            // yields a port value of 0 rather than leaving the property unset.
            u_porta = dr["u_porta"] is DBNull ? 0 : Convert.ToInt32(dr["u_porta"]);
            u_user = dr["u_user"].ToString().Trim();
            u_bd = dr["u_bd"].ToString().Trim();
            u_senhadb = dr["u_senhadb"].ToString().Trim();
            u_host = dr["u_host"].ToString().Trim();
            u_url = dr["u_url"].ToString().Trim();
            u_namespac = dr["u_namespac"].ToString().Trim();
            u_ipritur = dr["u_ipritur"].ToString().Trim();
            u_fpritur = dr["u_fpritur"].ToString().Trim();
            u_isegtur = dr["u_isegtur"].ToString().Trim();
            u_fsegtur = dr["u_fsegtur"].ToString().Trim();
            u_tposinc = dr["u_tposinc"] is DBNull ? 0 : Convert.ToInt32(dr["u_tposinc"]);
            u_nfceser = dr["u_nfceser"].ToString().Trim();
            u_imob = dr["u_imob"].ToString().Trim();
            u_host2 = dr["u_host2"].ToString().Trim();
            u_gerctb = dr["u_gerctb"].ToString().Trim();
            u_agenda = dr["u_agenda"].ToString().Trim();
            u_valtrans = dr["u_valtrans"].ToString().Trim();
            u_terminalmob = dr["u_terminalmob"].ToString().Trim();
            u_codven = dr["u_codven"] is DBNull ? 0 : Convert.ToInt32(dr["u_codven"]);
            u_mdfeser = dr["u_mdfeser"].ToString().Trim();
            u_tpaviso = dr["u_tpaviso"].ToString().Trim();
            u_aviso = dr["u_aviso"].ToString().Trim();
            // Uses the same year-one fallback as the earlier dates. A comparison with any other
            // DateTime will never find this fallback to be the later value.
            u_dtaviso = dr["u_dtaviso"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["u_dtaviso"]);
            u_codmec = dr["u_codmec"] is DBNull ? 0 : Convert.ToInt32(dr["u_codmec"]);
            u_ultaces = dr["u_ultaces"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["u_ultaces"]);
            u_tempo = dr["u_tempo"] is DBNull ? 0 : Convert.ToInt32(dr["u_tempo"]);
            u_comanda = dr["u_comanda"].ToString().Trim();
            u_germkt = dr["u_germkt"].ToString().Trim();
            u_cor = dr["u_cor"].ToString().Trim();
            u_foto = dr["u_foto"].ToString().Trim();
            u_cormenu = dr["u_cormenu"].ToString().Trim();
            u_pastatef = dr["u_pastatef"].ToString().Trim();
            u_imptef = dr["u_imptef"].ToString().Trim();
            u_prtpagseg = dr["u_prtpagseg"].ToString().Trim();
            u_ordem = dr["u_ordem"] is DBNull ? 0 : Convert.ToInt32(dr["u_ordem"]);
            u_codfil = dr["u_codfil"] is DBNull ? 0 : Convert.ToInt32(dr["u_codfil"]);
            // Last column read from the row. From here on, every string property the constructor
            // fills is non-null, because of the ToString conversion on each one.
            u_ativo = dr["u_ativo"].ToString().Trim();

            // Runs only after every read above has succeeded, so reaching it means each listed
            // column was found and converted. If any read or conversion throws, the constructor
            // ends before this line and no object is returned.
            u_conectou = "OK";
        }
        /// <summary>
        /// Leaves strings null, integers 0 and dates at DateTime.MinValue, and u_conectou stays
        /// null. Callers that will trim text or that expect "" instead of null must set those
        /// properties themselves.
        /// </summary>
        public CL_Dalbetor()
        { }


    }
}
