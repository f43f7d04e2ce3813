/*
 * Loads a participant from one reader row and offers helpers for documents and screens. The reader
 * constructor copies every named column, turning NULL text into "", NULL numbers into 0 and NULL
 * dates into DateTime.MinValue. It then builds p_codNome from the code and name it has just read.
 * The empty constructor leaves the strings null and the three related objects null. The helper
 * methods only read fields or their argument and change nothing; acertaCel, acertaTel and trocaNum
 * share soDigitos to strip formatting.
 */
using Npgsql;
using System;

namespace CLASSE
{
    /// <summary>
    /// A participant (particip table): customer, supplier, carrier or other party, with its main,
    /// billing (p_*cob) and personal/spouse data. p_clicod holds the table's key column p_cod.
    /// estado, cadmun and identificacao are not read from the row; the callers that need them
    /// load them.
    /// </summary>
    public class CL_Particip
    {
        /// <summary>
        /// A NULL p_cod gives 0, which then shows as "0 - name" in p_codNome.
        /// </summary>
        public int p_clicod { get; set; }
        public string p_nome { get; set; }
        public string p_fantas { get; set; }
        public string p_ende { get; set; }
        public string p_nr { get; set; }
        public string p_comend { get; set; }
        public string p_bairro { get; set; }
        public string p_cida { get; set; }
        public string p_est { get; set; }
        public string p_cep { get; set; }
        public string p_pais { get; set; }
        public string p_ibge { get; set; }
        public string p_fone { get; set; }
        public string p_celul { get; set; }
        public string p_email { get; set; }
        public string p_email2 { get; set; }
        public string p_contat { get; set; }
        public string p_cgc { get; set; }
        public string p_iest { get; set; }
        public string p_imunic { get; set; }
        public string p_sufra { get; set; }
        public string p_passapor { get; set; }
        public string p_ident { get; set; }
        public string p_orgemi { get; set; }
        /// <summary>
        /// DateTime fields cannot hold null, so a missing date can only be recognised by comparing
        /// it with DateTime.MinValue.
        /// </summary>
        public DateTime p_emirg { get; set; }
        public DateTime p_nasc { get; set; }
        public string p_sexo { get; set; }
        public string p_civil { get; set; }
        public string p_pai { get; set; }
        public string p_mae { get; set; }
        public string p_profi { get; set; }
        public string p_espos { get; set; }
        public DateTime p_nasesp { get; set; }
        public string p_conjcpf { get; set; }
        public string p_conjrg { get; set; }
        public string p_conjorge { get; set; }
        public DateTime p_conjdtrg { get; set; }
        public string p_conjie { get; set; }
        public string p_conjfone { get; set; }
        public string p_conjprof { get; set; }
        public double p_conjrem { get; set; }
        public string p_conjir { get; set; }
        public string p_conjiran { get; set; }
        public double p_orden { get; set; }
        public string p_outativ { get; set; }
        public double p_outsalar { get; set; }
        public string p_decir { get; set; }
        public string p_anoir { get; set; }
        public string p_endcob { get; set; }
        public string p_nrcob { get; set; }
        public string p_complcob { get; set; }
        public string p_bairocob { get; set; }
        public string p_cidcob { get; set; }
        public string p_estcob { get; set; }
        public string p_cepcob { get; set; }
        public string p_cxacob { get; set; }
        public string p_agcorcob { get; set; }
        public string p_obs { get; set; }
        public string p_info1 { get; set; }
        public string p_info2 { get; set; }
        public string p_info3 { get; set; }
        public string p_cliente { get; set; }
        public string p_fornec { get; set; }
        public string p_transp { get; set; }
        public string p_consumid { get; set; }
        public string p_ativo { get; set; }
        public string p_situac { get; set; }
        public string p_ramo { get; set; }
        public int p_nidecli { get; set; }
        public string p_idecli { get; set; }
        public string p_tipo { get; set; }
        public string p_refer1 { get; set; }
        public string p_refer2 { get; set; }
        public string p_bens1 { get; set; }
        public string p_bens2 { get; set; }
        public int p_rota { get; set; }
        public double p_lcred { get; set; }
        public string p_ctadeb { get; set; }
        public string p_ctacre { get; set; }
        public string p_ctaadia { get; set; }
        public string p_idenfunc { get; set; }
        public string p_idenval { get; set; }
        public DateTime p_dtativo { get; set; }
        public DateTime p_dtatu { get; set; }
        public DateTime p_movdig { get; set; }
        /// <summary>
        /// Derived only in the reader constructor, so changing p_clicod or p_nome later does not
        /// refresh it. The empty constructor leaves it null.
        /// </summary>
        public string p_codNome { get; set; }
        public int p_idEntregador { get; set; }
        /// <summary>
        /// Neither constructor sets this; it stays null until a caller assigns it, as do cadmun and
        /// identificacao.
        /// </summary>
        public CL_Estado estado { get; set; }
        public CL_Cadmun cadmun { get; set; }
        public CL_PartIdentificacao identificacao { get; set; }

        public CL_Particip()
        {
        }

        public CL_Particip(NpgsqlDataReader dr)
        {
            // Convert.ToInt32 rounds a fractional numeric to the nearest even integer and throws
            // for values outside the int range.
            p_clicod = dr["p_cod"] is DBNull ? 0 : Convert.ToInt32(dr["p_cod"]);
            p_nome = dr["p_nome"].ToString().Trim();
            p_fantas = dr["p_fantas"].ToString().Trim();
            p_ende = dr["p_ende"].ToString().Trim();
            p_nr = dr["p_nr"].ToString().Trim();
            p_comend = dr["p_comend"].ToString().Trim();
            p_bairro = dr["p_bairro"].ToString().Trim();
            p_cida = dr["p_cida"].ToString().Trim();
            p_est = dr["p_est"].ToString().Trim();
            p_cep = dr["p_cep"].ToString().Trim();
            p_pais = dr["p_pais"].ToString().Trim();
            p_ibge = dr["p_ibge"].ToString().Trim();
            p_fone = dr["p_fone"].ToString().Trim();
            p_celul = dr["p_celul"].ToString().Trim();
            p_email = dr["p_email"].ToString().Trim();
            p_email2 = dr["p_email2"].ToString().Trim();
            p_contat = dr["p_contat"].ToString().Trim();
            p_cgc = dr["p_cgc"].ToString().Trim();
            p_iest = dr["p_iest"].ToString().Trim();
            p_imunic = dr["p_imunic"].ToString().Trim();
            p_sufra = dr["p_sufra"].ToString().Trim();
            p_passapor = dr["p_passapor"].ToString().Trim();
            p_ident = dr["p_ident"].ToString().Trim();
            p_orgemi = dr["p_orgemi"].ToString().Trim();
            // Convert.ToDateTime parses "01/01/0001" with the current culture. Day-first and
            // month-first readings agree, so the result is DateTime.MinValue either way.
            p_emirg = dr["p_emirg"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_emirg"]);
            p_nasc = dr["p_nasc"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_nasc"]);
            p_sexo = dr["p_sexo"].ToString().Trim();
            p_civil = dr["p_civil"].ToString().Trim();
            p_pai = dr["p_pai"].ToString().Trim();
            p_mae = dr["p_mae"].ToString().Trim();
            p_profi = dr["p_profi"].ToString().Trim();
            p_espos = dr["p_espos"].ToString().Trim();
            p_nasesp = dr["p_nasesp"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_nasesp"]);
            p_conjcpf = dr["p_conjcpf"].ToString().Trim();
            p_conjrg = dr["p_conjrg"].ToString().Trim();
            p_conjorge = dr["p_conjorge"].ToString().Trim();
            p_conjdtrg = dr["p_conjdtrg"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_conjdtrg"]);
            p_conjie = dr["p_conjie"].ToString().Trim();
            p_conjfone = dr["p_conjfone"].ToString().Trim();
            p_conjprof = dr["p_conjprof"].ToString().Trim();
            // NULL becomes 0, so a zero amount and a missing amount look the same; the same holds
            // for p_orden, p_outsalar and p_lcred.
            p_conjrem = dr["p_conjrem"] is DBNull ? 0 : Convert.ToDouble(dr["p_conjrem"]);
            p_conjir = dr["p_conjir"].ToString().Trim();
            p_conjiran = dr["p_conjiran"].ToString().Trim();
            p_orden = dr["p_orden"] is DBNull ? 0 : Convert.ToDouble(dr["p_orden"]);
            p_outativ = dr["p_outativ"].ToString().Trim();
            p_outsalar = dr["p_outsalar"] is DBNull ? 0 : Convert.ToDouble(dr["p_outsalar"]);
            p_decir = dr["p_decir"].ToString().Trim();
            p_anoir = dr["p_anoir"].ToString().Trim();
            p_endcob = dr["p_endcob"].ToString().Trim();
            p_nrcob = dr["p_nrcob"].ToString().Trim();
            p_complcob = dr["p_complcob"].ToString().Trim();
            p_bairocob = dr["p_bairocob"].ToString().Trim();
            p_cidcob = dr["p_cidcob"].ToString().Trim();
            p_estcob = dr["p_estcob"].ToString().Trim();
            p_cepcob = dr["p_cepcob"].ToString().Trim();
            p_cxacob = dr["p_cxacob"].ToString().Trim();
            p_agcorcob = dr["p_agcorcob"].ToString().Trim();
            p_obs = dr["p_obs"].ToString().Trim();
            p_info1 = dr["p_info1"].ToString().Trim();
            p_info2 = dr["p_info2"].ToString().Trim();
            p_info3 = dr["p_info3"].ToString().Trim();
            p_cliente = dr["p_cliente"].ToString().Trim();
            p_fornec = dr["p_fornec"].ToString().Trim();
            p_transp = dr["p_transp"].ToString().Trim();
            p_consumid = dr["p_consumid"].ToString().Trim();
            p_ativo = dr["p_ativo"].ToString().Trim();
            p_situac = dr["p_situac"].ToString().Trim();
            p_ramo = dr["p_ramo"].ToString().Trim();
            p_nidecli = dr["p_nidecli"] is DBNull ? 0 : Convert.ToInt32(dr["p_nidecli"]);
            p_idecli = dr["p_idecli"].ToString().Trim();
            p_tipo = dr["p_tipo"].ToString().Trim();
            p_refer1 = dr["p_refer1"].ToString().Trim();
            p_refer2 = dr["p_refer2"].ToString().Trim();
            p_bens1 = dr["p_bens1"].ToString().Trim();
            p_bens2 = dr["p_bens2"].ToString().Trim();
            p_rota = dr["p_rota"] is DBNull ? 0 : Convert.ToInt32(dr["p_rota"]);
            p_lcred = dr["p_lcred"] is DBNull ? 0 : Convert.ToDouble(dr["p_lcred"]);
            p_ctadeb = dr["p_ctadeb"].ToString().Trim();
            p_ctacre = dr["p_ctacre"].ToString().Trim();
            p_ctaadia = dr["p_ctaadia"].ToString().Trim();
            p_idenfunc = dr["p_idenfunc"].ToString().Trim();
            p_idenval = dr["p_idenval"].ToString().Trim();
            p_dtativo = dr["p_dtativo"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_dtativo"]);
            p_dtatu = dr["p_dtatu"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_dtatu"]);
            p_movdig = dr["p_movdig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["p_movdig"]);
            // "code - name", the text the participant fields of the screens show.
            p_codNome = p_clicod.ToString() + " - " + p_nome;
        }

        /// <summary>
        /// Marital status word for the texts of documents, from the one-letter p_civil code; the
        /// feminine form unless p_sexo is "M". An unknown code gives "".
        /// </summary>
        public string civil()
        {
            // Any p_sexo other than exactly "M" gives the feminine form, including "F", "", null
            // and a lowercase "m".
            bool m = p_sexo == "M";
            // The cases match exact uppercase letters, so a lowercase code falls to the default
            // and returns "". For example, p_civil "V" with p_sexo "M" returns "VIÚVO".
            switch (p_civil)
            {
                case "C": return m ? "CASADO" : "CASADA";
                case "S": return m ? "SOLTEIRO" : "SOLTEIRA";
                case "D": return m ? "DIVORCIADO" : "DIVORCIADA";
                case "X": return m ? "SEPARADO" : "SEPARADA";
                // This status has a single form for both sexes, so p_sexo is not consulted.
                case "U": return "UNIÃO ESTÁVEL";
                case "V": return m ? "VIÚVO" : "VIÚVA";
                default: return "";
            }
        }

        /// <summary>
        /// Checks the registration fields a document for this participant needs. Returns "OK", or
        /// the message listing the empty fields. The state registration (I.E) is not asked for
        /// an NFS-e (tipo "NFSE").
        /// </summary>
        public string validaParticip(string tipo)
        {
            // Each missing field appends a space and its label, so labels follow the order of the
            // checks below. For example, empty p_cep and p_iest with tipo "NFE" make the result
            // end in "correções:  CEP I.E", with two spaces after the colon.
            string campos = "";
            // IsNullOrEmpty treats null (from the empty constructor) and "" (a NULL column) as
            // missing. A value set to spaces outside the constructor passes the check.
            if (string.IsNullOrEmpty(p_nome)) campos += " NOME";
            if (string.IsNullOrEmpty(p_ende)) campos += " ENDEREÇO";
            if (string.IsNullOrEmpty(p_bairro)) campos += " BAIRRO";
            if (string.IsNullOrEmpty(p_cep)) campos += " CEP";
            if (string.IsNullOrEmpty(p_cida)) campos += " CIDADE";
            if (string.IsNullOrEmpty(p_cgc)) campos += " CGC";
            if (string.IsNullOrEmpty(p_ibge)) campos += " IBGE";
            // Only the exact string "NFSE" skips this check; "nfse" or "NFS-e" still require I.E.
            if (tipo != "NFSE" && string.IsNullOrEmpty(p_iest)) campos += " I.E";
            if (string.IsNullOrEmpty(p_nr)) campos += " NÚMERO";
            if (string.IsNullOrEmpty(p_est)) campos += " ESTADO";
            // The result is exactly "OK" only when nothing is missing; the message form always
            // starts with other text, so it can never equal "OK".
            return campos == "" ? "OK" : "Cadastro do participante incompleto. Faça as seguintes correções: " + campos;
        }

        /// <summary>Cell phone with digits only.</summary>
        public string acertaCel()
        {
            // For example, "(11) 98765-4321" gives "11987654321"; null or blank gives "".
            return soDigitos(p_celul);
        }

        /// <summary>Phone with digits only.</summary>
        public string acertaTel()
        {
            return soDigitos(p_fone);
        }

        /// <summary>
        /// Street number as digits only; a number without digits ("S/N", blank) becomes "0".
        /// </summary>
        public string trocaNum(string numero)
        {
            // Digits from anywhere in the text are joined. "S/N" and "" give "0", "123-A" gives
            // "123", "KM 5" gives "5" and "12 B 3" gives "123".
            string nr = soDigitos(numero);
            return nr == "" ? "0" : nr;
        }

        /// <summary>
        /// Country name for the country code: blank or 1058 (the BACEN code of Brazil) is "Brasil";
        /// any other value is returned as it is.
        /// </summary>
        public string trocaPais(string pais)
        {
            // Trimming first lets " 1058 " match, and a null argument becomes "", which maps to
            // "Brasil".
            pais = (pais ?? "").Trim();
            // Only these three exact values map to "Brasil"; "1058.0", "105" or "Brazil" are
            // returned unchanged.
            return pais == "" || pais == "1058" || pais == "01058" ? "Brasil" : pais;
        }

        /// <summary>
        /// Keeps every character that char.IsDigit accepts and drops the rest; null gives "".
        /// char.IsDigit also accepts decimal digits of other Unicode scripts, not only 0-9.
        /// </summary>
        private static string soDigitos(string texto)
        {
            string r = "";
            foreach (char ch in texto ?? "")
                if (char.IsDigit(ch)) r += ch;
            return r;
        }
    }
}
