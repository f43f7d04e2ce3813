/*
 * Turns carrier spreadsheets into unsaved CL_Entrega objects, and database rows into full
 * deliveries. Every import method follows the same path. It calls lerPlanilha, which returns one
 * dictionary per data row, keyed by the normalized column header. It then maps each row through
 * campo, numero and data into a new delivery that sets only the fields that import needs. A null
 * from lerPlanilha passes straight back to the caller, so null means "unreadable" and an empty
 * list means "read, but no rows with an AWB". Missing or bad cells become "", 0 or
 * DateTime.MinValue, the same defaults the reader constructor uses for NULL columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using ExcelDataReader;
using Npgsql;

namespace CLASSE
{
    /// <summary>
    /// One delivery (entregas) of the logistics module: an e-commerce parcel identified by its
    /// AWB, or a magazine subscription batch (e_modelo "ASSINATURA") counted per edition, with the
    /// courier (E_idEntregador, entregador), what the courier is paid (e_vlrpago) and what the
    /// sender pays (e_vlrreceb, e_vlrcredito). The import methods read the carrier's spreadsheets.
    /// </summary>
    public class CL_Entrega
    {
        public int e_id { get; set; }
        public string e_awb { get; set; }
        public string e_remetent { get; set; }
        public DateTime e_dataenco { get; set; }
        public DateTime e_datastat { get; set; }
        public DateTime e_dataentreg { get; set; }
        public DateTime e_recebido { get; set; }
        public string e_rota { get; set; }
        public int e_qtdvol { get; set; }
        public double e_peso { get; set; }
        public string e_status { get; set; }
        public int e_diasprev { get; set; }
        public int e_clicod { get; set; }
        public string e_situac { get; set; }
        public string e_modelo { get; set; }
        /// <summary>
        /// Filled from the e_identreg column; it is the key of the courier record held in
        /// entregador.
        /// </summary>
        public int E_idEntregador { get; set; }
        public double e_vlrpago { get; set; }
        public double e_vlrreceb { get; set; }
        public double e_vlrcredito { get; set; }
        public double e_vlrmultip { get; set; }
        public string e_multipla { get; set; }
        public string e_fatura { get; set; }
        public string e_pgtoextra { get; set; }
        // Subscriptions: counts per edition of a magazine.
        public int e_idrevista { get; set; }
        public int e_edicao { get; set; }
        public int e_etiqueta { get; set; }
        public int e_abril { get; set; }
        public int e_tres { get; set; }
        public int e_anotadas { get; set; }
        public int e_protocolo { get; set; }
        public int e_reclamacoes { get; set; }
        public string e_cidade { get; set; }
        public double e_vlrassina { get; set; }
        public double e_vlrensac { get; set; }
        // Recipient as read from the spreadsheet, before it is saved as a participant.
        public string e_clinome { get; set; }
        public string e_cgc { get; set; }
        public string e_cliende { get; set; }
        public string e_clicompl { get; set; }
        public string e_clibairro { get; set; }
        public string e_clicida { get; set; }
        public string e_cliest { get; set; }
        public string e_clicep { get; set; }
        public string e_cliddd { get; set; }
        public string e_clifone1 { get; set; }
        public string e_clifone2 { get; set; }
        /// <summary>
        /// Set only by the reader constructor; the import methods leave it null.
        /// </summary>
        public CL_Particip particip { get; set; }
        /// <summary>
        /// Set by the reader constructor and by importaAssinatura; the other import methods leave
        /// it null.
        /// </summary>
        public CL_Mecanico entregador { get; set; }

        /// <summary>
        /// Leaves strings and objects null, numbers 0 and dates DateTime.MinValue; each import
        /// method then fills only its own subset of fields.
        /// </summary>
        public CL_Entrega()
        {
        }

        /// <summary>
        /// Reads an entregas row joined with its courier (mecanico, on e_identreg) and recipient
        /// (particip, on e_clicod): numbers NULL become 0 and dates NULL 01/01/0001. The courier's
        /// subscription rates and the recipient's name and address are copied into the e_ fields.
        /// </summary>
        public CL_Entrega(NpgsqlDataReader dr)
        {
            e_id = dr["e_id"] is DBNull ? 0 : Convert.ToInt32(dr["e_id"]);
            e_awb = dr["e_awb"].ToString().Trim();
            e_remetent = dr["e_remetent"].ToString().Trim();
            e_dataenco = dr["e_dataenco"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["e_dataenco"]);
            e_datastat = dr["e_datastat"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["e_datastat"]);
            e_dataentreg = dr["e_dataentreg"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["e_dataentreg"]);
            e_recebido = dr["e_recebido"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["e_recebido"]);
            e_rota = dr["e_rota"].ToString().Trim();
            e_qtdvol = dr["e_qtdvol"] is DBNull ? 0 : Convert.ToInt32(dr["e_qtdvol"]);
            e_peso = dr["e_peso"] is DBNull ? 0 : Convert.ToDouble(dr["e_peso"]);
            e_status = dr["e_status"].ToString().Trim();
            e_diasprev = dr["e_diasprev"] is DBNull ? 0 : Convert.ToInt32(dr["e_diasprev"]);
            e_clicod = dr["e_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["e_clicod"]);
            e_situac = dr["e_situac"].ToString().Trim();
            e_modelo = dr["e_modelo"].ToString().Trim();
            E_idEntregador = dr["e_identreg"] is DBNull ? 0 : Convert.ToInt32(dr["e_identreg"]);
            e_vlrpago = dr["e_vlrpago"] is DBNull ? 0 : Convert.ToDouble(dr["e_vlrpago"]);
            e_vlrreceb = dr["e_vlrreceb"] is DBNull ? 0 : Convert.ToDouble(dr["e_vlrreceb"]);
            e_vlrcredito = dr["e_vlrcredito"] is DBNull ? 0 : Convert.ToDouble(dr["e_vlrcredito"]);
            e_vlrmultip = dr["e_vlrmultip"] is DBNull ? 0 : Convert.ToDouble(dr["e_vlrmultip"]);
            e_multipla = dr["e_multipla"].ToString().Trim();
            e_fatura = dr["e_fatura"].ToString().Trim();
            e_pgtoextra = dr["e_pgtoextra"].ToString().Trim();
            e_idrevista = dr["e_idrevista"] is DBNull ? 0 : Convert.ToInt32(dr["e_idrevista"]);
            e_edicao = dr["e_edicao"] is DBNull ? 0 : Convert.ToInt32(dr["e_edicao"]);
            e_etiqueta = dr["e_etiqueta"] is DBNull ? 0 : Convert.ToInt32(dr["e_etiqueta"]);
            e_abril = dr["e_abril"] is DBNull ? 0 : Convert.ToInt32(dr["e_abril"]);
            e_tres = dr["e_tres"] is DBNull ? 0 : Convert.ToInt32(dr["e_tres"]);
            e_anotadas = dr["e_anotadas"] is DBNull ? 0 : Convert.ToInt32(dr["e_anotadas"]);
            e_protocolo = dr["e_protocolo"] is DBNull ? 0 : Convert.ToInt32(dr["e_protocolo"]);
            e_reclamacoes = dr["e_reclamacoes"] is DBNull ? 0 : Convert.ToInt32(dr["e_reclamacoes"]);
            e_cidade = dr["e_cidade"].ToString().Trim();
            // The courier is read from the same reader row, so his columns must come in the same
            // query; his two subscription rates are then copied to this delivery.
            entregador = new CL_Mecanico(dr);
            e_vlrassina = entregador.mec_vlrassina;
            e_vlrensac = entregador.mec_vlrensac;
            // The recipient is read from the same row as well; e_cliddd has no counterpart here
            // and stays null.
            particip = new CL_Particip(dr);
            e_clinome = particip.p_nome;
            e_cgc = particip.p_cgc;
            e_cliende = particip.p_ende;
            e_clicompl = particip.p_comend;
            e_clibairro = particip.p_bairro;
            e_clicida = particip.p_cida;
            e_cliest = particip.p_est;
            e_clicep = particip.p_cep;
            e_clifone1 = particip.p_fone;
            e_clifone2 = particip.p_celul;
        }

        /// <summary>
        /// E-commerce sheet. tipo "R" (goods received for delivery) reads AWB, REMETENTE, DATA,
        /// VOLUMES, PESO, PRAZO, ROTA, VALOR and the recipient columns DESTINATARIO, CPF/CNPJ,
        /// ENDERECO ("street, number"), COMPLEMENTO, BAIRRO, CIDADE, UF, CEP, DDD, FONE1, FONE2;
        /// tipo "E" (goods delivered) reads AWB and DATA ENTREGA.
        /// </summary>
        public static List<CL_Entrega> importaEcommerce(string caminho, string tipo, string aba)
        {
            List<Dictionary<string, string>> linhas = lerPlanilha(caminho, aba);
            if (linhas == null)
            {
                return null;
            }
            List<CL_Entrega> lista = new List<CL_Entrega>();
            foreach (Dictionary<string, string> l in linhas)
            {
                // The AWB is read for both tipos, because it is the only link back to the stored
                // delivery.
                CL_Entrega e = new CL_Entrega { e_awb = campo(l, "AWB") };
                // Any tipo other than "R", including null or lower case, takes the delivered
                // branch.
                if (tipo == "R")
                {
                    e.e_remetent = campo(l, "REMETENTE");
                    // A date cell comes from lerPlanilha as a short-date string in the current
                    // culture and is parsed back here; an unparseable value gives
                    // DateTime.MinValue.
                    e.e_dataenco = data(campo(l, "DATA"));
                    // The status date is the moment of import, not a date from the sheet.
                    e.e_datastat = DateTime.Now;
                    e.e_status = "RECEBIDA";
                    // The cast truncates: a VOLUMES cell reading 2.7 becomes 2, and a blank cell
                    // becomes 0.
                    e.e_qtdvol = (int)numero(campo(l, "VOLUMES"));
                    e.e_peso = numero(campo(l, "PESO"));
                    e.e_diasprev = (int)numero(campo(l, "PRAZO"));
                    e.e_rota = campo(l, "ROTA");
                    // Read with the current culture, so under a comma-decimal culture "1.234,50"
                    // gives 1234.5.
                    e.e_vlrreceb = numero(campo(l, "VALOR"));
                    e.e_clinome = campo(l, "DESTINATARIO");
                    e.e_cgc = campo(l, "CPF/CNPJ");
                    e.e_cliende = campo(l, "ENDERECO");
                    e.e_clicompl = campo(l, "COMPLEMENTO");
                    e.e_clibairro = campo(l, "BAIRRO");
                    e.e_clicida = campo(l, "CIDADE");
                    e.e_cliest = campo(l, "UF");
                    e.e_clicep = campo(l, "CEP");
                    e.e_cliddd = campo(l, "DDD");
                    e.e_clifone1 = campo(l, "FONE1");
                    e.e_clifone2 = campo(l, "FONE2");
                }
                else
                {
                    // Only the delivery date is set; e_status keeps its default null here.
                    e.e_dataentreg = data(campo(l, "DATA ENTREGA"));
                }
                lista.Add(e);
            }
            return lista;
        }

        /// <summary>
        /// Payment statement of invoice fatura, paid on dtPgto: one row per AWB with the amount
        /// credited (columns AWB, VALOR).
        /// </summary>
        public static List<CL_Entrega> importaPagamento(string caminho, string aba, DateTime dtPgto, string fatura)
        {
            List<Dictionary<string, string>> linhas = lerPlanilha(caminho, aba);
            if (linhas == null)
            {
                return null;
            }
            List<CL_Entrega> lista = new List<CL_Entrega>();
            foreach (Dictionary<string, string> l in linhas)
            {
                // Every row of the statement gets the same payment date and invoice number; only
                // AWB and amount vary.
                lista.Add(new CL_Entrega
                {
                    e_awb = campo(l, "AWB"),
                    e_vlrcredito = numero(campo(l, "VALOR")),
                    e_recebido = dtPgto,
                    e_fatura = fatura
                });
            }
            return lista;
        }

        /// <summary>
        /// AWBs flagged as critical by the carrier on data (columns AWB, STATUS).
        /// </summary>
        public static List<CL_Entrega> importaProcessosCriticos(string caminho, string aba, DateTime data)
        {
            List<Dictionary<string, string>> linhas = lerPlanilha(caminho, aba);
            if (linhas == null)
            {
                return null;
            }
            List<CL_Entrega> lista = new List<CL_Entrega>();
            foreach (Dictionary<string, string> l in linhas)
            {
                lista.Add(new CL_Entrega
                {
                    e_awb = campo(l, "AWB"),
                    e_status = campo(l, "STATUS") == "" ? "PROCESSO CRITICO" : campo(l, "STATUS"),
                    e_datastat = data
                });
            }
            return lista;
        }

        /// <summary>
        /// AWBs returned to the sender on data, from the file's first sheet (column AWB).
        /// </summary>
        public static List<CL_Entrega> importaDevolucao(string caminho, DateTime data)
        {
            // An empty sheet name keeps the reader on the file's first sheet, because the
            // sheet-search loop never runs.
            List<Dictionary<string, string>> linhas = lerPlanilha(caminho, "");
            if (linhas == null)
            {
                return null;
            }
            List<CL_Entrega> lista = new List<CL_Entrega>();
            foreach (Dictionary<string, string> l in linhas)
            {
                lista.Add(new CL_Entrega
                {
                    e_awb = campo(l, "AWB"),
                    e_status = "DEVOLVIDA",
                    e_datastat = data
                });
            }
            return lista;
        }

        /// <summary>
        /// Magazine subscriptions received on data for courier mecanico (columns AWB, REMETENTE,
        /// VOLUMES, PESO, PRAZO, ROTA, VALOR). The courier is paid both of his subscription rates.
        /// </summary>
        public static List<CL_Entrega> importaAssinatura(string caminho, string tipo, CL_Mecanico mecanico, DateTime data, string aba)
        {
            List<Dictionary<string, string>> linhas = lerPlanilha(caminho, aba);
            if (linhas == null)
            {
                return null;
            }
            List<CL_Entrega> lista = new List<CL_Entrega>();
            foreach (Dictionary<string, string> l in linhas)
            {
                // Each subscription row is tied to participant code 1 rather than to a recipient
                // from the sheet.
                lista.Add(new CL_Entrega
                {
                    e_awb = campo(l, "AWB"),
                    e_remetent = campo(l, "REMETENTE"),
                    e_qtdvol = (int)numero(campo(l, "VOLUMES")),
                    e_peso = numero(campo(l, "PESO")),
                    e_diasprev = (int)numero(campo(l, "PRAZO")),
                    e_rota = campo(l, "ROTA"),
                    e_vlrreceb = numero(campo(l, "VALOR")),
                    e_dataenco = data,
                    e_datastat = data,
                    e_status = tipo == "R" ? "RECEBIDA" : "ENTREGUE",
                    e_modelo = "ASSINATURA",
                    e_clicod = 1,
                    E_idEntregador = mecanico.mec_cod,
                    entregador = mecanico,
                    e_vlrpago = mecanico.mec_vlrassina + mecanico.mec_vlrensac
                });
            }
            return lista;
        }

        /// <summary>
        /// Variable pay statement: the extra amount credited per AWB (columns AWB, VALOR).
        /// </summary>
        public static List<CL_Entrega> importaRemuneracao(string caminho, string aba)
        {
            List<Dictionary<string, string>> linhas = lerPlanilha(caminho, aba);
            if (linhas == null)
            {
                return null;
            }
            List<CL_Entrega> lista = new List<CL_Entrega>();
            foreach (Dictionary<string, string> l in linhas)
            {
                lista.Add(new CL_Entrega
                {
                    e_awb = campo(l, "AWB"),
                    e_vlrcredito = numero(campo(l, "VALOR")),
                    e_pgtoextra = "S"
                });
            }
            return lista;
        }

        /// <summary>
        /// Reads sheet aba (the first sheet when aba is "") of an xls, xlsx or csv file. The first
        /// row holds the column names; they are matched without accents or case. Rows without an
        /// AWB are skipped. Returns null when the file or sheet cannot be read.
        /// </summary>
        private static List<Dictionary<string, string>> lerPlanilha(string caminho, string aba)
        {
            try
            {
                // The csv reader is chosen by the file extension, compared in lower case; any
                // other extension goes to CreateReader. The using blocks close the file on every
                // path, including the early null returns.
                using (FileStream stream = File.Open(caminho, FileMode.Open, FileAccess.Read))
                using (IExcelDataReader reader = Path.GetExtension(caminho).ToLower() == ".csv"
                    ? ExcelReaderFactory.CreateCsvReader(stream) : ExcelReaderFactory.CreateReader(stream))
                {
                    // Moves to the named sheet; the reader starts on the first one.
                    while (aba != "" && reader.Name.Trim().ToUpper() != aba.Trim().ToUpper())
                    {
                        // When no sheet's name matches, NextResult runs out and the method returns
                        // null. The name comparison ignores case and surrounding spaces, but not
                        // accents.
                        if (!reader.NextResult())
                        {
                            return null;
                        }
                    }
                    // A sheet with no rows at all returns null; a sheet with only the header row
                    // returns an empty list.
                    if (!reader.Read())
                    {
                        return null;
                    }
                    // The header row fixes how many columns are read from every later row.
                    string[] nomes = new string[reader.FieldCount];
                    for (int c = 0; c < nomes.Length; c++)
                    {
                        // Empty header cells all become the key "". When two headers normalize to
                        // the same key, the later column's value overwrites the earlier one in
                        // each row.
                        nomes[c] = normaliza(Convert.ToString(reader.GetValue(c)));
                    }
                    List<Dictionary<string, string>> linhas = new List<Dictionary<string, string>>();
                    while (reader.Read())
                    {
                        Dictionary<string, string> linha = new Dictionary<string, string>();
                        // The FieldCount check keeps a row shorter than the header from indexing
                        // past its own cells.
                        for (int c = 0; c < nomes.Length && c < reader.FieldCount; c++)
                        {
                            object v = reader.GetValue(c);
                            // Date cells are turned into short-date text so that data() can parse
                            // them back. Empty cells become "", and every other value is trimmed.
                            linha[nomes[c]] = v is DateTime ? ((DateTime)v).ToShortDateString() : Convert.ToString(v).Trim();
                        }
                        // The lookup needs a column whose normalized header is exactly AWB; if
                        // there is none, every row is skipped.
                        if (campo(linha, "AWB") != "")
                        {
                            linhas.Add(linha);
                        }
                    }
                    return linhas;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// FormD splits each accented letter into its base letter and a combining mark, and the
        /// marks are dropped, so "Endereço" becomes "ENDERECO" after the upper-casing.
        /// </summary>
        private static string normaliza(string texto)
        {
            StringBuilder semAcento = new StringBuilder();
            foreach (char ch in texto.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)
                {
                    semAcento.Append(ch);
                }
            }
            return semAcento.ToString().Trim().ToUpper();
        }

        /// <summary>
        /// An absent column gives "" instead of throwing. Callers must pass names already in
        /// normalized form (upper case, no accents), because that is how the keys were stored.
        /// </summary>
        private static string campo(Dictionary<string, string> linha, string nome)
        {
            string valor;
            return linha.TryGetValue(nome, out valor) ? valor : "";
        }

        /// <summary>
        /// Blank or unparseable text gives 0. NumberStyles.Any also accepts currency symbols,
        /// thousands separators and parentheses for negatives.
        /// </summary>
        private static double numero(string texto)
        {
            double valor;
            return double.TryParse(texto, NumberStyles.Any, CultureInfo.CurrentCulture, out valor) ? valor : 0;
        }

        /// <summary>
        /// Uses the current culture; a failed parse gives DateTime.MinValue, the same value the
        /// reader constructor uses for NULL dates.
        /// </summary>
        private static DateTime data(string texto)
        {
            DateTime valor;
            return DateTime.TryParse(texto, out valor) ? valor : DateTime.MinValue;
        }
    }
}
