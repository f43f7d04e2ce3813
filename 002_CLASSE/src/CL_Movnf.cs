/*
 * Holds one invoice header as a flat set of properties, with attached participant, condition, item
 * and payment objects, and builds the invoice access key. An instance is filled in one of two
 * ways. The reader constructor loads a database row and turns NULL columns into zero, empty text
 * or DateTime.MinValue. convertePedido and converteOserv copy and default fields from an order or
 * a service order, and they pick the fiscal group by comparing the company's state with the
 * participant's. The two static key builders join company, date, model, series and number parts
 * into a 43-character base and append a mod-11 check digit. On any exception they log it and
 * return text starting with "ERRO - " instead of throwing.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CLASSE
{
    public class CL_Movnf
    {
        #region "Modelo de campos"
        public DateTime nf_data { get; set; }
        public Int64 nf_nota { get; set; }
        public String nf_chavenf { get; set; }
        public String nf_empresa { get; set; }
        public String nf_nrlote { get; set; }
        public String nf_nrrecib { get; set; }
        public String nf_codrec { get; set; }
        public String nf_nrproto { get; set; }
        public int nf_statimp { get; set; }
        public String nf_statcan { get; set; }
        public String nf_retcan { get; set; }
        public String nf_dtcan { get; set; }
        public String nf_protcan { get; set; }
        public String nf_serie { get; set; }
        public String nf_grupo { get; set; }
        public String nf_desc { get; set; }
        public int nf_tpfrete { get; set; }
        /// <summary>
        /// Declared as double, but the reader constructor fills it through Convert.ToInt32, so a
        /// fractional stored value arrives rounded to a whole number.
        /// </summary>
        public double nf_qtdvol { get; set; }
        public int nf_nrvol { get; set; }
        public double nf_bruto { get; set; }
        public double nf_liq { get; set; }
        public String nf_transp { get; set; }
        public String nf_trcida { get; set; }
        public String nf_obs1 { get; set; }
        public String nf_obs2 { get; set; }
        public String nf_obs3 { get; set; }
        public String nf_obs4 { get; set; }
        public String nf_obs5 { get; set; }
        public String nf_placa1 { get; set; }
        public String nf_placa2 { get; set; }
        public String nf_trest { get; set; }
        public String nf_trestv { get; set; }
        public String nf_trcgc { get; set; }
        public String nf_triest { get; set; }
        public String nf_trend { get; set; }
        public String nf_trespec { get; set; }
        public String nf_trmarca { get; set; }
        public int nf_clicod { get; set; }
        public int nf_vend { get; set; }
        public Int64 nf_dupl { get; set; }
        public int nf_tipo { get; set; }
        public int nf_emitida { get; set; }
        public double nf_totiten { get; set; }
        public double nf_totnota { get; set; }
        public double nf_totserv { get; set; }
        public double nf_baseicm { get; set; }
        public double nf_baseicmefet { get; set; }
        public double nf_toticm { get; set; }
        public double nf_totipi { get; set; }
        public double nf_totcom { get; set; }
        public double nf_totdesc { get; set; }
        public double nf_subtri { get; set; }
        public double nf_icmsub { get; set; }
        public DateTime nf_saida { get; set; }
        public String nf_hora { get; set; }
        public double nf_aliq { get; set; }
        public double nf_frete { get; set; }
        public double nf_seguro { get; set; }
        public int nf_redesp { get; set; }
        public double nf_acesso { get; set; }
        public double nf_tnfc { get; set; }
        public double nf_titec { get; set; }
        public double nf_ticmc { get; set; }
        public double nf_tipic { get; set; }
        public double nf_tfretec { get; set; }
        public double nf_ticmfrc { get; set; }
        public double nf_tdescc { get; set; }
        public int nf_conven { get; set; }
        public String nf_voltag { get; set; }
        public String nf_venda { get; set; }
        public String nf_clnome { get; set; }
        public String nf_cgc { get; set; }
        public String nf_iest { get; set; }
        public double nf_funru { get; set; }
        public int nf_condic { get; set; }
        public int nf_pedido { get; set; }
        public String nf_lctoctb { get; set; }
        public int nf_lclvct { get; set; }
        public String nf_dalbetor { get; set; }
        public DateTime nf_movdig { get; set; }
        public double nf_totpis { get; set; }
        public double nf_totcof { get; set; }
        public double nf_totissq { get; set; }
        public double nf_baseiss { get; set; }
        public double nf_aliqiss { get; set; }
        public double nf_ttpisis { get; set; }
        public double nf_ttcofis { get; set; }
        public String nf_linha1 { get; set; }
        public String nf_linha2 { get; set; }
        public String nf_linha3 { get; set; }
        public String nf_linha4 { get; set; }
        public String nf_linha5 { get; set; }
        public String nf_linha6 { get; set; }
        public String nf_linha7 { get; set; }
        public String nf_linha8 { get; set; }
        public String nf_linha9 { get; set; }
        public String nf_linha10 { get; set; }
        public String nf_linha11 { get; set; }
        public String nf_linha12 { get; set; }
        public String nf_linha13 { get; set; }
        public int nf_cliant { get; set; }
        /// <summary>
        /// Declared as Int64, but the reader constructor converts it with Convert.ToInt32, so a
        /// stored value outside the Int32 range throws OverflowException there.
        /// </summary>
        public Int64 nf_notaref { get; set; }
        public String nf_chvref { get; set; }
        public String nf_serref { get; set; }
        public int nf_tiporef { get; set; }
        public double nf_bcirrf { get; set; }
        public double nf_irrf { get; set; }
        public int nf_trcod { get; set; }
        public String nf_moddoc { get; set; }
        public String nf_sitdoc { get; set; }
        public double nf_frtcom { get; set; }

        public double nf_percom { get; set; }

        public double nf_perroy { get; set; }

        public int nf_dupdev { get; set; }

        public int nf_codobs { get; set; }

        public String nf_coleta { get; set; }

        public int nf_codend { get; set; }
        public double nf_pisret { get; set; }
        public double nf_cofret { get; set; }

        public DateTime nf_emissao { get; set; }

        public int nf_hiscod { get; set; }

        public String nf_modref { get; set; }

        public String nf_efd { get; set; }

        public int nf_usuario { get; set; }
        public String nf_nfg { get; set; }
        public String nf_dhemi { get; set; }
        public String nf_dhsaien { get; set; }

        public int nf_formpgt { get; set; }

        public String nf_indpres { get; set; }
        public String nf_tpemnfe { get; set; }
        public String nf_tpdigit { get; set; }
        public String nf_rntc { get; set; }
        public double nf_cslret { get; set; }
        public double nf_tfcp { get; set; }
        public double nf_ticmds { get; set; }
        public double nf_ticmorg { get; set; }
        public int nf_ctrnota { get; set; }
        public Int32 nf_id { get; set; }
        public DateTime nf_dthora { get; set; }
        /// <summary>
        /// After a row is loaded this holds the stored text plus a suffix with the invoice number
        /// and issue date, built at the end of the reader constructor.
        /// </summary>
        public String nf_guia { get; set; }
        public string nf_clicida { get; set; }
        public string nf_vendnome { get; set; }
        /// <summary>
        /// particip is the only reference property that both constructors give an object. condic,
        /// movest, duprec, notaref, entrega, retirada, cartao and pgtoNota stay null until set from
        /// outside.
        /// </summary>
        public CL_Particip particip { get; set; }
        public CL_Condic condic { get; set; }
        public List<CL_Movest> movest { get; set; }
        public List<CL_Duprec> duprec { get; set; }
        /// <summary>
        /// Declared as long but read with Convert.ToInt32, so the same Int32 range limit applies
        /// when loading from a row.
        /// </summary>
        public long nf_rpc { get; set; }
        public String nf_tplcto { get; set; }
        public int nf_notacte { get; set; }
        public double nf_vlrnfcte { get; set; }
        public String nf_nomecondic { get; set; }

        public double nf_tfcpst { get; set; }
        public List<CL_Movnf> notaref { get; set; }
        public double nf_issqret { get; set; }
        public int nf_oc { get; set; }
        public String nf_ibgeser { get; set; }
        public CL_Partcomplende entrega { get; set; }
        public CL_Partcomplende retirada { get; set; }
        public String nf_obsadfisco { get; set; }

        public int nf_ccusto { get; set; }
        public String nf_importa { get; set; }
        public String nf_locemis { get; set; }
        public String nf_pedidos { get; set; }
        public double nf_troco { get; set; }
        public double nf_entrada { get; set; }
        public String nf_lacre { get; set; }
        public int nf_tef { get; set; }
        public int nf_obra { get; set; }
        public int nf_autcompra { get; set; }
        public string nf_autcompranome { get; set; }
        public int nf_cartao { get; set; }
        public Boolean nf_marcar { get; set; }
        public CL_CartaoComanda cartao { get; set; }
        /// <summary>
        /// nf_statdomi holds the stored code, and nf_statusdomi is the readable text derived from
        /// it in the reader constructor.
        /// </summary>
        public string nf_statdomi { get; set; }
        public string nf_statusdomi { get; set; }
        public string nf_iddomi { get; set; }
        public string nf_placa3 { get; set; }
        public string nf_dps { get; set; }

        public List<CL_PagamentoNota> pgtoNota { get; set; }
        #endregion

        #region "Construtor"
        /// <summary>
        /// Creates only the participant, so code reading particip fields on a fresh instance does
        /// not hit null. Every string and the other reference properties start as null.
        /// </summary>
        public CL_Movnf()
        {
            particip = new CL_Particip();
        }
        #endregion

        /// <summary>
        /// Returns the 43-character base plus one check digit. It works only from its arguments and
        /// touches no instance state. Any exception is logged through CL_Funcoes.gravaErro and
        /// turned into a returned "ERRO - " string, so callers must test the result's prefix rather
        /// than catch.
        /// </summary>
        public static String calculaChaveNFe(CL_Empresa objEmpresa, CL_Particip objParticip, String moddoc, Int64 nota, String serie, DateTime data)
        {
            try
            {
                // Takes the first two characters of emp_ibge. A null or shorter value throws, and
                // the call ends in the catch.
                var estadoIbge = objEmpresa.emp_ibge.Substring(0, 2);
                // Two-digit year followed by two-digit month.
                var aaMm = data.ToString("yyMM");
                // Keeps only letters and digits, uppercases them and left-pads with zeros to 14.
                // For example "1.234/5-6" becomes "00000000123456". A longer value is not cut and
                // later fails the 43-character check.
                var cnpj = Regex.Replace(objEmpresa.emp_cgc ?? "", "[^0-9A-Za-z]", "").ToUpperInvariant().PadLeft(14, '0');
                // A null or blank model becomes "55". Any other value is used untrimmed, so it
                // must already be exactly two characters for the length check to pass.
                var modelo = String.IsNullOrWhiteSpace(moddoc) ? "55" : moddoc;
                var serieNf = serie;
                // Series is brought to three characters. "DANFE" becomes "001", "1" becomes "001"
                // and "12" becomes "012"; three or more characters are kept as they are. A null
                // series throws at the Length read.
                if (serieNf == "DANFE") serieNf = "001";
                else
                {
                    if (serieNf.Length == 1) serieNf = "00" + serieNf;
                    else if (serieNf.Length == 2) serieNf = "0" + serieNf;
                }
                // Inserted as is. The other parts add up to 2+4+14+2+3+9+8 = 42 characters, so
                // this value must be exactly one character for the base to reach 43.
                var codigo = objEmpresa.emp_eminfe;
                // Nine digits with leading zeros, so nota 123 gives "000000123". A number above
                // nine digits yields a longer string and fails the length check.
                var notaNf = (nota).ToString("000000000");
                // The participant code is scaled by 2.331, so p_clicod 10 gives 23.31 before the
                // helper is applied.
                var conNota = objParticip.p_clicod * 2.331;
                // The numeric code is nota plus the helper's result, shown with at least eight
                // digits. With nota 123 and a helper result of 23 it is "00000146". A sum above
                // eight digits lengthens the base.
                var cod = (nota + CL_Funcoes.ObtemValorCampoDecimalTruncado(conNota, 0)).ToString("00000000");
                var chaveNF = estadoIbge + aaMm + cnpj + modelo + serieNf + notaNf + codigo + cod;

                // Guards the weighting loop, which reads exactly 43 positions; a wrong length ends
                // in the catch with this message.
                if (chaveNF.Length != 43)
                    throw new Exception("Erro interno: chave base deve ter 43 caracteres.");

                // The weights run 4,3,2 and then repeat 9 down to 2, with one weight per base
                // position.
                var pesos = "4329876543298765432987654329876543298765432";
                var soma = 0;
                for (int i = 0; i < 43; i++)
                {
                    char chaveNF_char = chaveNF[i];
                    // A digit's value is its offset from '0'. A letter kept from the company code
                    // counts its character offset instead, so 'A' contributes 17.
                    var chaveNF_int = chaveNF_char - '0';

                    var pesos_int = pesos[i] - '0';

                    soma += chaveNF_int * pesos_int;
                }
                // The check digit is 11 minus the remainder. Remainders 0 and 1 give 11 and 10,
                // which are clamped to 0, and a remainder of 4 gives 7.
                soma = (11 - (soma % 11));
                if (soma > 9)
                    soma = 0;
                // The int is appended as its text. It is always a single digit here, so the key
                // ends with 44 characters.
                chaveNF += soma;
                return chaveNF;
            }
            catch (Exception ex)
            {
                // Logs the full exception and returns it as text, so a failed key is a non-empty
                // string rather than null or an exception.
                CL_Funcoes.gravaErro(ex.ToString());
                return "ERRO - " + ex.ToString();
            }
        }

        /// <summary>
        /// Builds the same key layout as calculaChaveNFe, with a stricter input format. Only the
        /// characters . / - and , are stripped from the company code, and the model must be 55, 65
        /// or 62 to get the code part. The invoice number must fit an Int32, and every base
        /// character must be a digit. There is no length guard, so a base longer than 43 has only
        /// its first 43 characters weighted. Errors are logged and returned as "ERRO - " text.
        /// </summary>
        public static String calchavenfe200(CL_Empresa objEmpresa, CL_Particip objParticip, String moddoc, Int64 nota, String serie, DateTime data)
        {
            try
            {
                // Same weight sequence as in calculaChaveNFe, one weight per base position.
                var fix = "4329876543298765432987654329876543298765432";
                var chave = "";
                var ii = 0;

                var est = objEmpresa.emp_ibge.Substring(0, 2);
                // Last two digits of a four-digit year plus the zero-padded month, giving the same
                // four characters as the "yyMM" format.
                var ano = data.Year.ToString().Substring(2, 2) + data.Month.ToString("00");
                // Only these four separator characters are removed, with no uppercasing. Spaces or
                // other symbols stay and then fail the digit parsing below. A null emp_cgc throws.
                var car = objEmpresa.emp_cgc.Replace(".", "").Replace("/", "").Replace("-", "").Replace(",", "").PadLeft(14, '0');
                // The model is trimmed before use, and blank becomes "55". A null moddoc throws
                // here.
                var mod = (moddoc.Trim() == "" ? "55" : moddoc.Trim());
                var ss = serie;
                var codigo = "";
                if (ss == "DANFE") ss = "001";
                else
                {
                    if (ss.Length == 1) ss = "00" + ss;
                    else if (ss.Length == 2) ss = "0" + ss;
                }
                var numnot = nota.ToString();
                // The code part is set only when the untrimmed moddoc is exactly "55", "65" or
                // "62". For any other value, including blank, codigo stays empty and the base is
                // normally 42 characters, so the loop below throws and the catch returns the error
                // text.
                if (moddoc == "55")
                    codigo = objEmpresa.emp_eminfe;
                else
                {
                    if (moddoc == "65" || moddoc == "62")
                        codigo = objEmpresa.emp_eminfe;
                }
                var conNota = objParticip.p_clicod * 2.331;
                var cod = (nota + CL_Funcoes.ObtemValorCampoDecimalTruncado(conNota, 0)).ToString("00000000");
                // numnot goes back through Convert.ToInt32, so a nota above Int32.MaxValue throws
                // OverflowException and ends in the catch. The number is then padded to nine
                // digits.
                chave = est + ano + car + mod + ss + (Convert.ToInt32(numnot)).ToString("000000000") + codigo + cod;
                for (int i = 0; i < 43; i++)
                {
                    // Each character is parsed as a one-digit number, so any letter or symbol in
                    // the base throws FormatException and ends in the catch.
                    ii += Convert.ToInt32(chave[i].ToString().Substring(0, 1)) * Convert.ToInt32(fix[i].ToString().Substring(0, 1));
                }
                // The check digit is 11 minus the remainder, and values 10 and 11 become 0. For
                // example a remainder of 3 gives 8.
                ii = 11 - (ii % 11);
                if (ii > 9)
                    ii = 0;
                // ii is already 0 to 9 here, so taking the first character appends exactly one
                // digit.
                chave += ii.ToString().Substring(0, 1);
                return chave;
            }
            catch (Exception ex)
            {
                // Same error contract as calculaChaveNFe: the exception is logged and returned as
                // text starting with "ERRO - ".
                CL_Funcoes.gravaErro(ex.ToString());
                return "ERRO - " + ex.ToString();
            }
        }


        /// <summary>
        /// Loads one row that must carry every column read below plus those read by the CL_Particip
        /// row constructor. A missing column makes the reader's indexer throw, and nothing here
        /// catches it. Properties that are not read, such as nf_dthora, nf_clicida, nf_vendnome,
        /// nf_tplcto and nf_troco, keep their defaults.
        /// </summary>
        public CL_Movnf(NpgsqlDataReader dr)
        {
            #region "carrega dados da particip"
            // The participant is built from the same row first, so participant and invoice columns
            // come from one joined result.
            particip = new CL_Particip(dr);
            #endregion
            #region "Carrega dados da movnf"
            // A NULL date becomes the parse of "01/01/0001", which is DateTime.MinValue in either
            // day-month order. Callers test for that value instead of null.
            nf_data = dr["nf_data"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["nf_data"]);
            nf_id = dr["nf_id"] is DBNull ? 0 : Convert.ToInt32(dr["nf_id"]);
            nf_nota = dr["nf_nota"] is DBNull ? 0 : Convert.ToInt64(dr["nf_nota"]);
            // DBNull.ToString() gives an empty string, so every text column read this way is never
            // null after loading, only empty or trimmed text.
            nf_chavenf = dr["nf_chavenf"].ToString().Trim();
            nf_empresa = dr["nf_empresa"].ToString().Trim();
            nf_nrlote = dr["nf_nrlote"].ToString().Trim();
            nf_nrrecib = dr["nf_nrrecib"].ToString().Trim();
            nf_codrec = dr["nf_codrec"].ToString().Trim();
            nf_nrproto = dr["nf_nrproto"].ToString().Trim();
            nf_statimp = dr["nf_statimp"] is DBNull ? 0 : Convert.ToInt32(dr["nf_statimp"]);
            nf_statcan = dr["nf_statcan"].ToString().Trim();
            nf_retcan = dr["nf_retcan"].ToString().Trim();
            nf_dtcan = dr["nf_dtcan"].ToString().Trim();
            nf_protcan = dr["nf_protcan"].ToString().Trim();
            nf_serie = dr["nf_serie"].ToString().Trim();
            nf_grupo = dr["nf_grupo"].ToString().Trim();
            nf_desc = dr["nf_desc"].ToString().Trim();
            nf_tpfrete = dr["nf_tpfrete"] is DBNull ? 0 : Convert.ToInt32(dr["nf_tpfrete"]);
            // Converted through Int32 although the property is double, so the fractional part is
            // rounded away.
            nf_qtdvol = dr["nf_qtdvol"] is DBNull ? 0 : Convert.ToInt32(dr["nf_qtdvol"]);
            nf_nrvol = dr["nf_nrvol"] is DBNull ? 0 : Convert.ToInt32(dr["nf_nrvol"]);
            nf_bruto = dr["nf_bruto"] is DBNull ? 0 : Convert.ToDouble(dr["nf_bruto"]);
            nf_liq = dr["nf_liq"] is DBNull ? 0 : Convert.ToDouble(dr["nf_liq"]);
            nf_transp = dr["nf_transp"].ToString().Trim();
            nf_trcida = dr["nf_trcida"].ToString().Trim();
            nf_obs1 = dr["nf_obs1"].ToString().Trim();
            nf_obs2 = dr["nf_obs2"].ToString().Trim();
            nf_obs3 = dr["nf_obs3"].ToString().Trim();
            nf_obs4 = dr["nf_obs4"].ToString().Trim();
            nf_obs5 = dr["nf_obs5"].ToString().Trim();
            nf_placa1 = dr["nf_placa1"].ToString().Trim();
            nf_placa2 = dr["nf_placa2"].ToString().Trim();
            nf_placa3 = dr["nf_placa3"].ToString().Trim();
            nf_trest = dr["nf_trest"].ToString().Trim();
            nf_trestv = dr["nf_trestv"].ToString().Trim();
            nf_trcgc = dr["nf_trcgc"].ToString().Trim();
            nf_triest = dr["nf_triest"].ToString().Trim();
            nf_trend = dr["nf_trend"].ToString().Trim();
            nf_trespec = dr["nf_trespec"].ToString().Trim();
            nf_trmarca = dr["nf_trmarca"].ToString().Trim();
            nf_clicod = dr["nf_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["nf_clicod"]);
            nf_vend = dr["nf_vend"] is DBNull ? 0 : Convert.ToInt32(dr["nf_vend"]);
            nf_dupl = dr["nf_dupl"] is DBNull ? 0 : Convert.ToInt64(dr["nf_dupl"]);
            nf_tipo = dr["nf_tipo"] is DBNull ? 0 : Convert.ToInt32(dr["nf_tipo"]);
            nf_emitida = dr["nf_emitida"] is DBNull ? 0 : Convert.ToInt32(dr["nf_emitida"]);
            nf_totiten = dr["nf_totiten"] is DBNull ? 0 : Convert.ToDouble(dr["nf_totiten"]);
            nf_totnota = dr["nf_totnota"] is DBNull ? 0 : Convert.ToDouble(dr["nf_totnota"]);
            nf_totserv = dr["nf_totserv"] is DBNull ? 0 : Convert.ToDouble(dr["nf_totserv"]);
            nf_baseicm = dr["nf_baseicm"] is DBNull ? 0 : Convert.ToDouble(dr["nf_baseicm"]);
            nf_toticm = dr["nf_toticm"] is DBNull ? 0 : Convert.ToDouble(dr["nf_toticm"]);
            nf_totipi = dr["nf_totipi"] is DBNull ? 0 : Convert.ToDouble(dr["nf_totipi"]);
            nf_totcom = dr["nf_totcom"] is DBNull ? 0 : Convert.ToDouble(dr["nf_totcom"]);
            nf_totdesc = dr["nf_totdesc"] is DBNull ? 0 : Convert.ToDouble(dr["nf_totdesc"]);
            nf_subtri = dr["nf_subtri"] is DBNull ? 0 : Convert.ToDouble(dr["nf_subtri"]);
            nf_icmsub = dr["nf_icmsub"] is DBNull ? 0 : Convert.ToDouble(dr["nf_icmsub"]);
            nf_saida = dr["nf_saida"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["nf_saida"]);
            nf_hora = dr["nf_hora"].ToString().Trim();
            nf_aliq = dr["nf_aliq"] is DBNull ? 0 : Convert.ToDouble(dr["nf_aliq"]);
            nf_frete = dr["nf_frete"] is DBNull ? 0 : Convert.ToDouble(dr["nf_frete"]);
            nf_seguro = dr["nf_seguro"] is DBNull ? 0 : Convert.ToDouble(dr["nf_seguro"]);
            nf_redesp = dr["nf_redesp"] is DBNull ? 0 : Convert.ToInt32(dr["nf_redesp"]);
            nf_acesso = dr["nf_acesso"] is DBNull ? 0 : Convert.ToDouble(dr["nf_acesso"]);
            nf_tnfc = dr["nf_tnfc"] is DBNull ? 0 : Convert.ToDouble(dr["nf_tnfc"]);
            nf_titec = dr["nf_titec"] is DBNull ? 0 : Convert.ToDouble(dr["nf_titec"]);
            nf_ticmc = dr["nf_ticmc"] is DBNull ? 0 : Convert.ToDouble(dr["nf_ticmc"]);
            nf_tipic = dr["nf_tipic"] is DBNull ? 0 : Convert.ToDouble(dr["nf_tipic"]);
            nf_tfretec = dr["nf_tfretec"] is DBNull ? 0 : Convert.ToDouble(dr["nf_tfretec"]);
            nf_ticmfrc = dr["nf_ticmfrc"] is DBNull ? 0 : Convert.ToDouble(dr["nf_ticmfrc"]);
            nf_tdescc = dr["nf_tdescc"] is DBNull ? 0 : Convert.ToDouble(dr["nf_tdescc"]);
            nf_conven = dr["nf_conven"] is DBNull ? 0 : Convert.ToInt32(dr["nf_conven"]);
            nf_voltag = dr["nf_voltag"].ToString().Trim();
            nf_venda = dr["nf_venda"].ToString().Trim();
            nf_clnome = dr["nf_clnome"].ToString().Trim();
            nf_cgc = dr["nf_cgc"].ToString().Trim();
            nf_iest = dr["nf_iest"].ToString().Trim();
            nf_funru = dr["nf_funru"] is DBNull ? 0 : Convert.ToDouble(dr["nf_funru"]);
            nf_condic = dr["nf_condic"] is DBNull ? 0 : Convert.ToInt32(dr["nf_condic"]);
            nf_pedido = dr["nf_pedido"] is DBNull ? 0 : Convert.ToInt32(dr["nf_pedido"]);
            nf_lctoctb = dr["nf_lctoctb"].ToString().Trim();
            nf_lclvct = dr["nf_lclvct"] is DBNull ? 0 : Convert.ToInt32(dr["nf_lclvct"]);
            nf_dalbetor = dr["nf_dalbetor"].ToString().Trim();
            nf_movdig = dr["nf_movdig"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["nf_movdig"]);
            nf_totpis = dr["nf_totpis"] is DBNull ? 0 : Convert.ToDouble(dr["nf_totpis"]);
            nf_totcof = dr["nf_totcof"] is DBNull ? 0 : Convert.ToDouble(dr["nf_totcof"]);
            nf_totissq = dr["nf_totissq"] is DBNull ? 0 : Convert.ToDouble(dr["nf_totissq"]);
            nf_baseiss = dr["nf_baseiss"] is DBNull ? 0 : Convert.ToDouble(dr["nf_baseiss"]);
            nf_aliqiss = dr["nf_aliqiss"] is DBNull ? 0 : Convert.ToDouble(dr["nf_aliqiss"]);
            nf_ttpisis = dr["nf_ttpisis"] is DBNull ? 0 : Convert.ToDouble(dr["nf_ttpisis"]);
            nf_ttcofis = dr["nf_ttcofis"] is DBNull ? 0 : Convert.ToDouble(dr["nf_ttcofis"]);
            nf_linha1 = dr["nf_linha1"].ToString().Trim();
            nf_linha2 = dr["nf_linha2"].ToString().Trim();
            nf_linha3 = dr["nf_linha3"].ToString().Trim();
            nf_linha4 = dr["nf_linha4"].ToString().Trim();
            nf_linha5 = dr["nf_linha5"].ToString().Trim();
            nf_linha6 = dr["nf_linha6"].ToString().Trim();
            nf_linha7 = dr["nf_linha7"].ToString().Trim();
            nf_linha8 = dr["nf_linha8"].ToString().Trim();
            nf_linha9 = dr["nf_linha9"].ToString().Trim();
            nf_linha10 = dr["nf_linha10"].ToString().Trim();
            nf_linha11 = dr["nf_linha11"].ToString().Trim();
            nf_linha12 = dr["nf_linha12"].ToString().Trim();
            nf_linha13 = dr["nf_linha13"].ToString().Trim();
            nf_cliant = dr["nf_cliant"] is DBNull ? 0 : Convert.ToInt32(dr["nf_cliant"]);
            // The stored value must fit Int32 even though the property is Int64.
            nf_notaref = dr["nf_notaref"] is DBNull ? 0 : Convert.ToInt32(dr["nf_notaref"]);
            nf_chvref = dr["nf_chvref"].ToString().Trim();
            nf_serref = dr["nf_serref"].ToString().Trim();
            nf_tiporef = dr["nf_tiporef"] is DBNull ? 0 : Convert.ToInt32(dr["nf_tiporef"]);
            nf_bcirrf = dr["nf_bcirrf"] is DBNull ? 0 : Convert.ToDouble(dr["nf_bcirrf"]);
            nf_irrf = dr["nf_irrf"] is DBNull ? 0 : Convert.ToDouble(dr["nf_irrf"]);
            nf_trcod = dr["nf_trcod"] is DBNull ? 0 : Convert.ToInt32(dr["nf_trcod"]);
            nf_moddoc = dr["nf_moddoc"].ToString().Trim();
            nf_sitdoc = dr["nf_sitdoc"].ToString().Trim();
            nf_frtcom = dr["nf_frtcom"] is DBNull ? 0 : Convert.ToDouble(dr["nf_frtcom"]);
            nf_percom = dr["nf_percom"] is DBNull ? 0 : Convert.ToDouble(dr["nf_percom"]);
            nf_perroy = dr["nf_perroy"] is DBNull ? 0 : Convert.ToDouble(dr["nf_perroy"]);
            nf_dupdev = dr["nf_dupdev"] is DBNull ? 0 : Convert.ToInt32(dr["nf_dupdev"]);
            nf_codobs = dr["nf_codobs"] is DBNull ? 0 : Convert.ToInt32(dr["nf_codobs"]);
            nf_coleta = dr["nf_coleta"].ToString().Trim();
            nf_codend = dr["nf_codend"] is DBNull ? 0 : Convert.ToInt32(dr["nf_codend"]);
            nf_pisret = dr["nf_pisret"] is DBNull ? 0 : Convert.ToDouble(dr["nf_pisret"]);
            nf_cofret = dr["nf_cofret"] is DBNull ? 0 : Convert.ToDouble(dr["nf_cofret"]);
            nf_emissao = dr["nf_emissao"] is DBNull ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(dr["nf_emissao"]);
            nf_hiscod = dr["nf_hiscod"] is DBNull ? 0 : Convert.ToInt32(dr["nf_hiscod"]);
            nf_modref = dr["nf_modref"].ToString().Trim();
            nf_efd = dr["nf_efd"].ToString().Trim();
            nf_usuario = dr["nf_usuario"] is DBNull ? 0 : Convert.ToInt32(dr["nf_usuario"]);
            nf_nfg = dr["nf_nfg"].ToString().Trim();
            nf_dhemi = dr["nf_dhemi"].ToString().Trim();
            nf_dhsaien = dr["nf_dhsaien"].ToString().Trim();
            nf_formpgt = dr["nf_formpgt"] is DBNull ? 0 : Convert.ToInt32(dr["nf_formpgt"]);
            nf_indpres = dr["nf_indpres"].ToString().Trim();
            nf_tpemnfe = dr["nf_tpemnfe"].ToString().Trim();
            nf_tpdigit = dr["nf_tpdigit"].ToString().Trim();
            nf_rntc = dr["nf_rntc"].ToString().Trim();
            nf_guia = dr["nf_guia"].ToString().Trim();
            // Appends " NF", the ten-digit number and the issue date in the current culture's
            // format. For example nota 123 adds " NF0000000123 de " and then the date. This needs
            // nf_nota and nf_emissao to be loaded first; moving this line above them would write 0
            // and MinValue. A NULL guia column leaves the result starting with a space.
            nf_guia += " NF" + nf_nota.ToString("0000000000") + " de " + nf_emissao;
            nf_cslret = dr["nf_cslret"] is DBNull ? 0 : Convert.ToDouble(dr["nf_cslret"]);
            nf_tfcp = dr["nf_tfcp"] is DBNull ? 0 : Convert.ToDouble(dr["nf_tfcp"]);
            nf_ticmds = dr["nf_ticmds"] is DBNull ? 0 : Convert.ToDouble(dr["nf_ticmds"]);
            nf_ticmorg = dr["nf_ticmorg"] is DBNull ? 0 : Convert.ToDouble(dr["nf_ticmorg"]);
            nf_ctrnota = dr["nf_ctrnota"] is DBNull ? 0 : Convert.ToInt32(dr["nf_ctrnota"]);
            nf_tfcpst = dr["nf_tfcpst"] is DBNull ? 0 : Convert.ToDouble(dr["nf_tfcpst"]);
            // Read through Int32, so a larger stored value throws despite the long property.
            nf_rpc = dr["nf_rpc"] is DBNull ? 0 : Convert.ToInt32(dr["nf_rpc"]);
            nf_ibgeser = dr["nf_ibgeser"].ToString().Trim();
            nf_obsadfisco = dr["nf_obsadfisco"].ToString().Trim();
            nf_ccusto = dr["nf_ccusto"] is DBNull ? 0 : Convert.ToInt32(dr["nf_ccusto"]);
            nf_importa = dr["nf_importa"].ToString().Trim();
            nf_locemis = dr["nf_locemis"].ToString().Trim();
            nf_pedidos = dr["nf_pedidos"].ToString().Trim();
            nf_baseicmefet = dr["nf_baseicmefet"] is DBNull ? 0 : Convert.ToDouble(dr["nf_baseicmefet"]);
            nf_entrada = dr["nf_entrada"] is DBNull ? 0 : Convert.ToDouble(dr["nf_entrada"]);
            nf_issqret = dr["nf_issqret"] is DBNull ? 0 : Convert.ToDouble(dr["nf_issqret"]);
            nf_lacre = dr["nf_lacre"].ToString().Trim();
            nf_tef = dr["nf_tef"] is DBNull ? 0 : Convert.ToInt32(dr["nf_tef"]);
            nf_obra = dr["nf_obra"] is DBNull ? 0 : Convert.ToInt32(dr["nf_obra"]);
            nf_autcompra = dr["nf_autcompra"] is DBNull ? 0 : Convert.ToInt32(dr["nf_autcompra"]);
            nf_cartao = dr["nf_cartao"] is DBNull ? 0 : Convert.ToInt32(dr["nf_cartao"]);
            nf_statdomi = dr["nf_statdomi"].ToString().Trim();
            nf_iddomi = dr["nf_iddomi"].ToString().Trim();
            nf_dps = dr["nf_dps"].ToString().Trim();
            // Only "E" and "P" are mapped, and any other code leaves nf_statusdomi null.
            if (nf_statdomi == "E") nf_statusdomi = "Enviado";
            else if (nf_statdomi == "P") nf_statusdomi = "Processado";


            #endregion
        }

        /// <summary>
        /// Copies a sales order's transport, observation, text-line, date and customer data into
        /// this instance and fills the fiscal group from the condition. It does not set nota,
        /// serie, chave or totals. Errors are logged and shown in a message box, not thrown.
        /// </summary>
        public void convertePedido(CL_Pedido objPedido, CL_Empresa objEmpresa, CL_Particip objParticip, CL_Condic objCondic, String dalbetor)
        {
            try
            {
                // The passed participant object itself is stored, not a copy, so later changes
                // through either reference are shared.
                particip = objParticip;
                nf_empresa = "S";
                // When the company and participant states differ, the condition's c_cfiscuf group
                // is used; otherwise c_cfisc is used. A null objCondic throws into the catch.
                nf_grupo = objEmpresa.emp_est != objParticip.p_est ? objCondic.c_cfiscuf : objCondic.c_cfisc;
                nf_desc = objCondic.c_nome;
                nf_tpfrete = objPedido.p_tpfret;
                nf_qtdvol = objPedido.p_qtdvol;
                // The volume count is the quantity converted to Int32, so a fractional quantity is
                // rounded.
                nf_nrvol = (Convert.ToInt32(objPedido.p_qtdvol));
                nf_bruto = objPedido.p_peso;
                nf_liq = objPedido.p_pesolq;
                nf_transp = objPedido.p_transp;
                nf_trcida = objPedido.p_trcida;
                nf_obs1 = objPedido.p_obs1;
                nf_obs2 = objPedido.p_obs2;
                nf_obs3 = objPedido.p_obs3;
                nf_obs4 = objPedido.p_obs4;
                nf_obs5 = objPedido.p_obs5;
                nf_placa1 = objPedido.p_placa1;
                nf_placa2 = objPedido.p_placa2;
                nf_placa3 = objPedido.p_placa3;
                nf_rntc = objPedido.p_rntc;
                nf_trest = objPedido.p_ufveic;
                nf_trespec = objPedido.p_espec;
                nf_trmarca = objPedido.p_marca;
                nf_clicod = objPedido.p_codcli;
                nf_vend = objPedido.p_vend;
                // A group starting with "1" or "2" gives type 1, and anything else gives 2. An
                // empty group makes Substring throw, which leaves the fields assigned so far in
                // place.
                nf_tipo = ((nf_grupo.Substring(0, 1) == "1" || nf_grupo.Substring(0, 1) == "2") ? 1 : 2);
                // A blank p_dtsai becomes DateTime.MinValue, and a null one throws at Trim.
                // Otherwise the text is parsed with the current culture.
                nf_saida = objPedido.p_dtsai.Trim() == "" ? Convert.ToDateTime("01/01/0001") : Convert.ToDateTime(objPedido.p_dtsai);
                nf_hora = objPedido.p_hora;
                nf_frete = objPedido.p_frete;
                nf_seguro = objPedido.p_seguro;
                nf_redesp = objPedido.p_redesp;
                nf_acesso = objPedido.p_desace;
                nf_conven = 0;
                nf_voltag = objPedido.p_voltag;
                nf_venda = objCondic.c_venda;
                nf_clnome = objParticip.p_nome;
                nf_cgc = objParticip.p_cgc;
                nf_iest = objParticip.p_iest;
                nf_condic = objCondic.c_cod;
                nf_pedido = objPedido.p_cod;
                nf_dalbetor = dalbetor;
                // Stamps the conversion time.
                nf_movdig = Convert.ToDateTime(DateTime.Now);
                nf_linha1 = objPedido.p_lin1;
                nf_linha2 = objPedido.p_lin2;
                nf_linha3 = objPedido.p_lin3;
                nf_linha4 = objPedido.p_lin4;
                nf_linha5 = objPedido.p_lin5;
                nf_linha6 = objPedido.p_lin6;
                nf_linha7 = objPedido.p_lin7;
                nf_linha8 = objPedido.p_lin8;
                nf_linha9 = objPedido.p_lin9;
                nf_linha10 = objPedido.p_lin10;
                nf_linha11 = objPedido.p_lin11;
                nf_linha12 = objPedido.p_lin12;
                nf_linha13 = objPedido.p_lin13;
                nf_codend = objPedido.p_codend;
                nf_emissao = objPedido.p_data;
                nf_dhemi = objPedido.p_emissao;
                // Built as plain text. A blank date and hour still produce a single space.
                nf_dhsaien = objPedido.p_dtsai + " " + objPedido.p_hora;
                nf_formpgt = 0;
                nf_indpres = objPedido.p_indpre;
                nf_tpdigit = objEmpresa.emp_tpdigi;
                nf_trcod = objPedido.p_codtrans;
                // nf_trest and nf_trestv both take the same p_ufveic value.
                nf_trestv = objPedido.p_ufveic;
            }
            catch (Exception ex)
            {
                // Does not rethrow, so the caller gets no signal besides the dialog, and
                // properties set before the failing line keep their new values.
                CL_Funcoes.gravaErro(ex.ToString());
                System.Windows.Forms.MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills this instance from a service order with no transport data. It zeroes or blanks
        /// freight, volume and carrier fields, takes the customer code from the participant, and
        /// stores u_email in nf_dalbetor. Errors are logged and shown in a message box without
        /// rethrowing.
        /// </summary>
        public void converteOserv(CL_Oserv objOserv, CL_Empresa objEmpresa, CL_Particip objParticip, CL_Condic objCondic, String u_email)
        {
            try
            {
                particip = objParticip;
                nf_empresa = "S";
                nf_grupo = objEmpresa.emp_est != objParticip.p_est ? objCondic.c_cfiscuf : objCondic.c_cfisc;
                nf_desc = objCondic.c_nome;
                // Freight type is fixed at 9, and the volume and weight fields are zeroed because
                // a service order carries none.
                nf_tpfrete = 9;
                nf_qtdvol = 0;
                nf_nrvol = 0;
                nf_bruto = 0;
                nf_liq = 0;
                nf_transp = "";
                nf_trcida = "";
                nf_obs1 = objOserv.o_obs;
                nf_obs2 = "";
                nf_obs3 = "";
                nf_obs4 = "";
                nf_obs5 = "";
                // Only the first plate is cleared. nf_placa2, nf_placa3, nf_rntc, nf_hora,
                // nf_dhemi, nf_dhsaien and the nf_linha fields keep whatever the instance already
                // held.
                nf_placa1 = "";
                nf_trest = "";
                nf_trespec = "";
                nf_trmarca = "";
                nf_clicod = objParticip.p_clicod;
                nf_vend = objOserv.o_vend;
                // Same type rule as in convertePedido, so an empty group throws into the catch
                // with the earlier fields already set.
                nf_tipo = ((nf_grupo.Substring(0, 1) == "1" || nf_grupo.Substring(0, 1) == "2") ? 1 : 2);
                // No departure date is set, so DateTime.MinValue is stored.
                nf_saida = Convert.ToDateTime("01/01/0001");
                nf_frete = 0;
                nf_seguro = 0;
                nf_redesp = 0;
                nf_acesso = 0;
                nf_conven = 0;
                nf_voltag = "";
                nf_venda = objCondic.c_venda;
                nf_clnome = objParticip.p_nome;
                nf_cgc = objParticip.p_cgc;
                nf_iest = objParticip.p_iest;
                nf_condic = objCondic.c_cod;
                nf_pedido = 0;
                nf_dalbetor = u_email;
                nf_movdig = Convert.ToDateTime(DateTime.Now);
                nf_codend = objOserv.o_codend;
                nf_emissao = objOserv.o_emis;
                nf_formpgt = 0;
                // The presence indicator is fixed at "1" instead of being copied from the source.
                nf_indpres = "1";
                nf_tpdigit = objEmpresa.emp_tpdigi;
                nf_trcod = 0;
                nf_trestv = "";
            }
            catch (Exception ex)
            {
                // The exception is logged and displayed, and the partially filled instance is left
                // as it is.
                CL_Funcoes.gravaErro(ex.ToString());
                System.Windows.Forms.MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
