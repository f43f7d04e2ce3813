using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace BANCO
{
    /// <summary>
    /// Data access for accounts receivable: the duprec table (one row per installment, key dup_id,
    /// identified by dup_cod/dup_parc and the customer dup_codcli), its settlement rows
    /// (movduprec), receipts (recibo_dupl) and the ledger postings written with them. The
    /// receivable twin of DB_Duppag. Rows are read joined with the customer (particip).
    /// </summary>
    public class DB_Duprec : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        private const string SELECT = "SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod";

        /// <summary>
        /// Titles matching condicao, a WHERE clause written by the caller (e.g. "WHERE
        /// dup_codcli=5"); empty condicao lists all. By title and installment; null on failure.
        /// </summary>
        public static List<CL_Duprec> buscaDuprec(string condicao, string con)
        {
            return lista(SELECT + " " + (condicao ?? "") + " ORDER BY dup_cod, dup_parc", null, con);
        }

        /// <summary>
        /// Next free title number (highest dup_cod plus one); 0 on failure.
        /// </summary>
        public static int buscaCodigo(string con)
        {
            return Convert.ToInt32(escalar("SELECT COALESCE(MAX(dup_cod), 0) + 1 FROM duprec", null, 0, con) ?? 0);
        }

        /// <summary>
        /// The customer's titles (p_clicod above 0) falling due between dataI and dataF (01/01/0001
        /// leaves an end open). situac "S" keeps settled titles, "A" or "N" open ones, anything
        /// else all; cartao/cheque false leave out card ("CT") / cheque ("CH") titles; dup_nota and
        /// titulo above 0 keep that note / title. Ordered by the column ordem (dup_vcto when not
        /// a plain column name). Null on failure.
        /// </summary>
        public static List<CL_Duprec> listaDuprec(string situac, string ordem, int p_clicod, DateTime dataI, DateTime dataF, bool cartao,
            bool cheque, int dup_nota, long titulo, string con)
        {
            string sql = SELECT + " WHERE dup_cod >= 0";
            if (p_clicod > 0) sql += " AND dup_codcli=@clicod";
            if (dataI != DateTime.MinValue) sql += " AND dup_vcto>=@dataI";
            if (dataF != DateTime.MinValue) sql += " AND dup_vcto<=@dataF";
            if (situac == "S") sql += " AND dup_pgto IS NOT NULL";
            else if (situac == "A" || situac == "N") sql += " AND dup_pgto IS NULL";
            if (!cartao) sql += " AND COALESCE(dup_tipodu, '')<>'CT'";
            if (!cheque) sql += " AND COALESCE(dup_tipodu, '')<>'CH'";
            if (dup_nota > 0) sql += " AND dup_nota=@nota";
            if (titulo > 0) sql += " AND dup_cod=@titulo";
            if (ordem == null || !Regex.IsMatch(ordem, "^[A-Za-z0-9_]+$")) ordem = "dup_vcto";
            sql += " ORDER BY " + ordem + ", dup_cod, dup_parc";
            return lista(sql, new Dictionary<string, object> { { "clicod", p_clicod }, { "dataI", dataI }, { "dataF", dataF }, { "nota", (long)dup_nota }, { "titulo", titulo } }, con);
        }

        /// <summary>
        /// Receives the titles marked dup_receber, in one transaction: writes the receipt (its
        /// code goes into dup_recibo, mr_recibo and the payment rows), each marked title as the
        /// caller left it (amount paid, interest, payment date...), the settlement and interest
        /// rows, the ledger postings, one pagamento_nota row per payment form, the receipt code on
        /// cheque ch_cod when given, and sql. Returns "OK" followed by the receipt code, or the
        /// exception text after a rollback.
        /// </summary>
        public static string recebeDupCliente(List<CL_Duprec> objListDuprec, List<CL_Movduprec> objListMovDup, List<CL_Movduprec> objListMovJuros,
            CL_ReciboDupl objRecibo, List<CL_Movim> objListMovim, List<CL_FormaPgto> objListPgto, int ch_cod, string sql, string con)
        {
            return transacao((conn, tran) =>
            {
                int id_recibo = objRecibo != null ? gravaRecibo(objRecibo, conn, tran) : 0;
                CL_Duprec primeiro = null;
                foreach (CL_Duprec item in objListDuprec ?? new List<CL_Duprec>())
                {
                    if (!item.dup_receber) continue;
                    if (primeiro == null) primeiro = item;
                    if (id_recibo > 0) item.dup_recibo = id_recibo;
                    gravaTitulo(item, false, conn, tran);
                }
                gravaMovimentos(objListMovDup, id_recibo, conn, tran);
                gravaMovimentos(objListMovJuros, id_recibo, conn, tran);
                gravaLanctos(objListMovim, conn, tran);
                foreach (CL_FormaPgto forma in objListPgto ?? new List<CL_FormaPgto>())
                {
                    NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO pagamento_nota (p_data, p_nota, p_serie, p_tipo, p_cliente, p_forma, p_valor, p_valida, p_moddoc, p_tplcto, " +
                        "p_usuario, p_historic, p_codend, p_fchcaixa, p_dupl, p_recibo, p_ccusto, p_tipocc, p_idfech, p_movdig) VALUES (@p_data, @p_nota, 'DUPRC', 2, @p_cliente, @p_forma, " +
                        "@p_valor, '', 'DUPRC', @p_tplcto, @p_usuario, @p_historic, @p_codend, '', @p_dupl, @p_recibo, @p_ccusto, @p_tipocc, @p_idfech, @p_movdig)", conn, tran);
                    cmd.Parameters.AddWithValue("p_data", objRecibo != null && !string.IsNullOrWhiteSpace(objRecibo.r_data) ? Convert.ToDateTime(objRecibo.r_data) : DateTime.Now.Date);
                    cmd.Parameters.AddWithValue("p_nota", primeiro != null ? primeiro.dup_nota : 0L);
                    cmd.Parameters.AddWithValue("p_cliente", primeiro != null ? primeiro.dup_codcli : (objRecibo != null ? objRecibo.r_cliente : 0));
                    cmd.Parameters.AddWithValue("p_forma", forma.f_codigo == 0 ? (object)DBNull.Value : forma.f_codigo);
                    cmd.Parameters.AddWithValue("p_valor", forma.f_vlrtot);
                    cmd.Parameters.AddWithValue("p_tplcto", forma.f_tipo == "E" ? "D" : forma.f_tipo == "S" ? "C" : "O");
                    cmd.Parameters.AddWithValue("p_usuario", forma.f_usuario);
                    cmd.Parameters.AddWithValue("p_historic", forma.f_hist ?? "");
                    cmd.Parameters.AddWithValue("p_codend", primeiro != null ? primeiro.dup_codend : 0);
                    cmd.Parameters.AddWithValue("p_dupl", primeiro != null ? primeiro.dup_cod : 0L);
                    cmd.Parameters.AddWithValue("p_recibo", id_recibo);
                    cmd.Parameters.AddWithValue("p_ccusto", forma.f_ccusto == 0 ? (object)DBNull.Value : forma.f_ccusto);
                    cmd.Parameters.AddWithValue("p_tipocc", forma.f_tipocc ?? "");
                    cmd.Parameters.AddWithValue("p_idfech", forma.f_idfech == 0 ? (object)DBNull.Value : forma.f_idfech);
                    cmd.Parameters.AddWithValue("p_movdig", DateTime.Now);
                    cmd.ExecuteNonQuery();
                }
                if (ch_cod > 0 && id_recibo > 0)
                {
                    NpgsqlCommand cmd = new NpgsqlCommand("UPDATE cheques SET ch_recibo=@recibo WHERE ch_cod=@ch_cod", conn, tran);
                    cmd.Parameters.AddWithValue("recibo", id_recibo);
                    cmd.Parameters.AddWithValue("ch_cod", ch_cod);
                    cmd.ExecuteNonQuery();
                }
                executaSql(sql, conn, tran);
                return "OK" + id_recibo;
            }, con);
        }

        /// <summary>
        /// Every installment of title number titulo. Null on failure.
        /// </summary>
        public static List<CL_Duprec> buscaTitulos(int titulo, string con)
        {
            return lista(SELECT + " WHERE dup_cod=@titulo ORDER BY dup_parc", new Dictionary<string, object> { { "titulo", (long)titulo } }, con);
        }

        /// <summary>
        /// The installment with dup_vlrrec holding the total of its settlement rows (movduprec
        /// credits minus debits). Null when missing or on failure.
        /// </summary>
        public static CL_Duprec buscaTituloTotMov(long dupcod, int dupparc, string con)
        {
            CL_Duprec objDuprec = um(SELECT + " WHERE dup_cod=@cod AND dup_parc=@parc ORDER BY dup_id", new Dictionary<string, object> { { "cod", dupcod }, { "parc", dupparc } }, con);
            if (objDuprec == null) return null;
            object total = escalar("SELECT SUM(CASE WHEN mr_acumul='D' THEN -mr_valor ELSE mr_valor END) FROM movduprec WHERE mr_duplic=@cod AND mr_parc=@parc AND mr_codcli=@cli",
                new Dictionary<string, object> { { "cod", dupcod }, { "parc", dupparc }, { "cli", objDuprec.dup_codcli } }, null, con);
            objDuprec.dup_vlrrec = total == null ? 0 : Math.Round(Convert.ToDouble(total), 2);
            return objDuprec;
        }

        /// <summary>
        /// Open titles (not settled, with balance) falling due up to data, by due date. Null on
        /// failure.
        /// </summary>
        public static List<CL_Duprec> listaPendencias(DateTime data, string con)
        {
            return lista(SELECT + " WHERE dup_pgto IS NULL AND dup_valor + COALESCE(dup_juros, 0) - COALESCE(dup_vlpgto, 0) > 0 AND dup_vcto<=@data ORDER BY dup_vcto, dup_cod, dup_parc",
                new Dictionary<string, object> { { "data", data.Date } }, con);
        }

        /// <summary>
        /// Receivables for the reports and screens, like DB_Duppag.listaContaPag. ordem picks the
        /// date compared with dataI/dataF: "P" payment, "E" emission, anything else due date (01/01/0001
        /// leaves an end open); tipo "N" keeps only open titles (not with "P"). A range applies
        /// when its start is set: seller, bank, operation, customer and "prop" (the party the
        /// title is kept for, dup_codforh). operExc1..4 are operations left out; ident, pedido,
        /// cgc and tpParticip ("C" customers, "F" suppliers) filter when set; centro above 0 keeps
        /// that cost centre, -1 any, -2 none; ccustoExcluir above 0 leaves one out; perdido "S"
        /// keeps only titles written off as lost and "N" leaves them out; cheque/cartao false
        /// leave out cheque/card titles; filial above 0 keeps that branch. order "NOME" sorts by
        /// customer, "TITULO" by title, anything else by the chosen date. rowerperpage above 0
        /// pages the result. The seller's name fills dup_vendnome and dup_nomven. Null on failure.
        /// </summary>
        public static List<CL_Duprec> listaContaReceb(DateTime dataI, DateTime dataF, int vendI, int vendF, int bancoI, int bancoF,
            string operI, string operF, string operExc1, string operExc2, string operExc3, string operExc4,
            string ident, int clienteI, int clienteF, string ordem, string tipo, int centro, int pedido, bool cheque,
            bool cartao, int propI, int propF, int rowerperpage, int row, int filial, string order,
            string cgc, int ccustoExcluir, string perdido, string tpParticip, string con)
        {
            string data = ordem == "P" ? "dup_pgto" : ordem == "E" ? "dup_emis" : "dup_vcto";
            string sql = "SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod LEFT JOIN bancos ON dup_bco=bco_cod LEFT JOIN centro_custos ON dup_ccusto=c_id " +
                         "LEFT JOIN sittitulo ON dup_stit=s_codigo LEFT JOIN convenio ON dup_vend=con_cod WHERE dup_cod > 0";
            if (dataI != DateTime.MinValue) sql += " AND " + data + ">=@dataI";
            if (dataF != DateTime.MinValue) sql += " AND " + data + "<=@dataF";
            if (ordem != "P" && tipo == "N") sql += " AND (dup_pgto IS NULL OR COALESCE(dup_vlpgto, 0) < dup_valor + COALESCE(dup_juros, 0))";
            if (vendI != 0) sql += " AND dup_vend>=@vendI AND dup_vend<=@vendF";
            if (bancoI != 0) sql += " AND dup_bco>=@bancoI AND dup_bco<=@bancoF";
            if (!string.IsNullOrEmpty(operI)) sql += " AND dup_operc>=@operI AND dup_operc<=@operF";
            List<string> excluir = new List<string> { operExc1, operExc2, operExc3, operExc4 }.Where(o => !string.IsNullOrEmpty(o)).ToList();
            if (excluir.Count > 0) sql += " AND COALESCE(dup_operc, '') <> ALL(@operExc)";
            if (!string.IsNullOrEmpty(ident)) sql += " AND dup_ident=@ident";
            if (clienteI != 0) sql += " AND dup_codcli>=@clienteI AND dup_codcli<=@clienteF";
            if (propI != 0) sql += " AND dup_codforh>=@propI AND dup_codforh<=@propF";
            if (centro > 0) sql += " AND dup_ccusto=@centro";
            else if (centro == -1) sql += " AND dup_ccusto > 0";
            else if (centro == -2) sql += " AND dup_ccusto IS NULL";
            if (ccustoExcluir > 0) sql += " AND COALESCE(dup_ccusto, 0)<>@ccustoExcluir";
            if (pedido > 0) sql += " AND dup_pedido=@pedido";
            if (!cheque) sql += " AND COALESCE(dup_tipodu, '')<>'CH'";
            if (!cartao) sql += " AND COALESCE(dup_tipodu, '')<>'CT'";
            if (!string.IsNullOrEmpty(cgc)) sql += " AND p_cgc=@cgc";
            if (perdido == "S") sql += " AND dup_perdido='S'";
            else if (perdido == "N") sql += " AND COALESCE(dup_perdido, '')<>'S'";
            if (tpParticip == "C") sql += " AND p_cliente='S'";
            else if (tpParticip == "F") sql += " AND p_fornec='S'";
            if (filial > 0) sql += " AND CAST(dup_filial AS text)=@filial";
            sql += order == "NOME" ? " ORDER BY p_nome, " + data + ", dup_cod, dup_parc" : order == "TITULO" ? " ORDER BY dup_cod, dup_parc" : " ORDER BY " + data + ", dup_cod, dup_parc";
            if (rowerperpage > 0) sql += " LIMIT @limit OFFSET @offset";

            Dictionary<string, object> p = new Dictionary<string, object> {
                { "dataI", dataI }, { "dataF", dataF }, { "vendI", vendI }, { "vendF", vendF }, { "bancoI", bancoI }, { "bancoF", bancoF },
                { "operI", operI ?? "" }, { "operF", operF ?? "" }, { "operExc", excluir.ToArray() }, { "ident", ident ?? "" }, { "clienteI", clienteI },
                { "clienteF", clienteF }, { "propI", propI }, { "propF", propF }, { "centro", centro }, { "ccustoExcluir", ccustoExcluir }, { "pedido", pedido },
                { "cgc", cgc ?? "" }, { "filial", filial.ToString() }, { "limit", rowerperpage }, { "offset", row } };
            return lista(sql, p, con, dr =>
            {
                CL_Duprec objDuprec = new CL_Duprec(dr);
                objDuprec.dup_vendnome = dr["con_nome"].ToString().Trim();
                objDuprec.dup_nomven = objDuprec.dup_vendnome;
                return objDuprec;
            });
        }

        /// <summary>
        /// The given titles read again from the database (by dup_id) with their customer, for the
        /// receipt. Null on failure.
        /// </summary>
        public static List<CL_Duprec> buscaReciboImprimir(List<CL_Duprec> objListDuprec, string con)
        {
            int[] ids = (objListDuprec ?? new List<CL_Duprec>()).Select(d => d.dup_id).ToArray();
            return lista(SELECT + " WHERE dup_id = ANY(@ids) ORDER BY dup_cod, dup_parc", new Dictionary<string, object> { { "ids", ids } }, con);
        }

        /// <summary>
        /// How many titles the listing with these filters holds, like
        /// DB_Duppag.contaTotalDuppagCadastrado: tipo picks the date ("V" due, "P" payment, else
        /// emission) and with "V"/"E" modelo "N" counts only unsettled titles, "P" only settled
        /// ones; clicodi above 0 limits the customer range; filial above 0 the branch. -1 on failure.
        /// </summary>
        public static long contaTotalDuprecCadastrado(string con, DateTime dataI, DateTime dataF, int clicodi, int clicodf, string tipo, string modelo, int filial)
        {
            string data = tipo == "V" ? "dup_vcto" : tipo == "P" ? "dup_pgto" : "dup_emis";
            string sql = "SELECT COUNT(*) FROM duprec WHERE dup_cod > 0";
            if (dataI != DateTime.MinValue) sql += " AND " + data + ">=@dataI";
            if (dataF != DateTime.MinValue) sql += " AND " + data + "<=@dataF";
            if (clicodi != 0) sql += " AND dup_codcli>=@clicodi AND dup_codcli<=@clicodf";
            if ((tipo == "V" || tipo == "E") && modelo == "N") sql += " AND dup_pgto IS NULL";
            else if (tipo == "P") sql += " AND dup_pgto IS NOT NULL";
            if (filial > 0) sql += " AND CAST(dup_filial AS text)=@filial";
            return Convert.ToInt64(escalar(sql, new Dictionary<string, object> { { "dataI", dataI }, { "dataF", dataF }, { "clicodi", clicodi }, { "clicodf", clicodf }, { "filial", filial.ToString() } }, -1L, con));
        }

        /// <summary>
        /// Inserts the installment (the user dalbetor and now as who/when), then sql, in one
        /// transaction. "OK" or the exception text.
        /// </summary>
        public static string cadDuprec(CL_Duprec objDuprec, string dalbetor, string sql, string con)
        {
            return transacao((conn, tran) =>
            {
                objDuprec.dup_dalbetor = dalbetor;
                if (objDuprec.dup_movdig == DateTime.MinValue) objDuprec.dup_movdig = DateTime.Now;
                gravaTitulo(objDuprec, true, conn, tran);
                executaSql(sql, conn, tran);
                return "OK";
            }, con);
        }

        /// <summary>
        /// Writes the installment back and notes the change in the user history. "OK" or the
        /// exception text.
        /// </summary>
        public static string alteraDuprec(CL_Duprec objDuprec, string dalbetor, string con)
        {
            return transacao((conn, tran) =>
            {
                gravaTitulo(objDuprec, false, conn, tran);
                historico(dalbetor, "ALTERACAO", objDuprec, conn, tran);
                return "OK";
            }, con);
        }

        /// <summary>
        /// Deletes the installment and notes it in the user history. An installment with
        /// settlement rows is not deleted; the message says why. "OK" or the text.
        /// </summary>
        public static string excluiDuprec(CL_Duprec objDuprec, string dalbetor, string con)
        {
            return transacao((conn, tran) =>
            {
                NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM movduprec WHERE mr_duplic=@cod AND mr_parc=@parc AND mr_codcli=@cli", conn, tran);
                cmd.Parameters.AddWithValue("cod", objDuprec.dup_cod);
                cmd.Parameters.AddWithValue("parc", objDuprec.dup_parc);
                cmd.Parameters.AddWithValue("cli", objDuprec.dup_codcli);
                if (Convert.ToInt64(cmd.ExecuteScalar()) > 0) return "Não foi possível excluir o título, existem baixas lançadas para ele";
                cmd = new NpgsqlCommand("DELETE FROM duprec WHERE " + (objDuprec.dup_id > 0 ? "dup_id=@id" : "dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli"), conn, tran);
                cmd.Parameters.AddWithValue("id", objDuprec.dup_id);
                cmd.Parameters.AddWithValue("cod", objDuprec.dup_cod);
                cmd.Parameters.AddWithValue("parc", objDuprec.dup_parc);
                cmd.Parameters.AddWithValue("cli", objDuprec.dup_codcli);
                cmd.ExecuteNonQuery();
                historico(dalbetor, "EXCLUSAO", objDuprec, conn, tran);
                return "OK";
            }, con);
        }

        /// <summary>
        /// The customer's open titles (clicod above 0; all customers otherwise), by due date, for
        /// issuing bank slips. Null on failure.
        /// </summary>
        public static List<CL_Duprec> listaContaRecebEmissaoBoleto(int clicod, string con)
        {
            string sql = SELECT + " WHERE dup_pgto IS NULL AND dup_valor + COALESCE(dup_juros, 0) - COALESCE(dup_vlpgto, 0) > 0";
            if (clicod > 0) sql += " AND dup_codcli=@clicod";
            return lista(sql + " ORDER BY dup_vcto, dup_cod, dup_parc", new Dictionary<string, object> { { "clicod", clicod } }, con);
        }

        /// <summary>
        /// True when the customer already has a title for note nota kept for the party emissor
        /// (dup_codforh). A failed check also answers true.
        /// </summary>
        public static bool verificaNotaFornecedorHomologado(int nota, int emissor, int cliente, string con)
        {
            return Convert.ToInt64(escalar("SELECT COUNT(*) FROM duprec WHERE dup_nota=@nota AND dup_codforh=@emissor AND dup_codcli=@cliente",
                new Dictionary<string, object> { { "nota", (long)nota }, { "emissor", emissor }, { "cliente", cliente } }, 1L, con)) > 0;
        }

        /// <summary>
        /// Applies a bank return file in one transaction: writes each title as the caller left it,
        /// then the ledger postings and the settlement and interest rows. "OK" or the exception
        /// text.
        /// </summary>
        public static string atualizaRetornoBanco(List<CL_Duprec> objListDuprec, List<CL_Movim> objListMovim, List<CL_Movduprec> objListMovDuprec,
            List<CL_Movduprec> objListMovJuros, string con)
        {
            return transacao((conn, tran) =>
            {
                foreach (CL_Duprec item in objListDuprec ?? new List<CL_Duprec>()) gravaTitulo(item, false, conn, tran);
                gravaLanctos(objListMovim, conn, tran);
                gravaMovimentos(objListMovDuprec, 0, conn, tran);
                gravaMovimentos(objListMovJuros, 0, conn, tran);
                return "OK";
            }, con);
        }

        /// <summary>
        /// The installment dup_cod/dup_parc of the customer clicod (any customer when 0); null
        /// when missing or on failure.
        /// </summary>
        public static CL_Duprec buscaTitulo(long dup_cod, int dup_parc, int clicod, string con)
        {
            return um(SELECT + " WHERE dup_cod=@cod AND dup_parc=@parc" + (clicod > 0 ? " AND dup_codcli=@cli" : "") + " ORDER BY dup_id",
                new Dictionary<string, object> { { "cod", dup_cod }, { "parc", dup_parc }, { "cli", clicod } }, con);
        }

        /// <summary>
        /// Inserts every installment of the list with its ledger debit, then sql, in one transaction. "OK" or the
        /// exception text.
        /// </summary>
        public static string cadDuprec(List<CL_Duprec> objListDuprec, string sql, string con)
        {
            return transacao((conn, tran) =>
            {
                foreach (CL_Duprec item in objListDuprec ?? new List<CL_Duprec>())
                {
                    if (item.dup_movdig == DateTime.MinValue) item.dup_movdig = DateTime.Now;
                    gravaTitulo(item, true, conn, tran);
                    // The title's value enters the customer's ledger as a debit, as DB_Pedido does.
                    gravaMovimentos(new List<CL_Movduprec> { new CL_Movduprec { mr_duplic = item.dup_cod, mr_parc = item.dup_parc, mr_data = item.dup_emis,
                        mr_tipo = 1, mr_codcli = item.dup_codcli, mr_cliente = item.dup_nome, mr_bco = item.dup_bco, mr_stit = item.dup_stit, mr_vend = item.dup_vend,
                        mr_nomeven = item.dup_nomven, mr_comis = item.dup_comis, mr_valor = item.dup_valor, mr_hist1 = "Valor do titulo", mr_acumul = "D",
                        mr_dalbetor = item.dup_dalbetor } }, 0, conn, tran);
                }
                executaSql(sql, conn, tran);
                return "OK";
            }, con);
        }

        /// <summary>
        /// Writes every installment of the list back, then sql, in one transaction. "OK" or the
        /// exception text.
        /// </summary>
        public static string alteraDuprec(List<CL_Duprec> objListDuprec, string sql, string con)
        {
            return transacao((conn, tran) =>
            {
                foreach (CL_Duprec item in objListDuprec ?? new List<CL_Duprec>()) gravaTitulo(item, false, conn, tran);
                executaSql(sql, conn, tran);
                return "OK";
            }, con);
        }

        /// <summary>
        /// Joins titles into new ones in one transaction: the titles being replaced are written
        /// as the caller settled them, the new titles inserted, the settlement rows stored and sql
        /// run. "OK" or the exception text.
        /// </summary>
        public static string juntaTitulo(List<CL_Duprec> objListDuprecBaixar, List<CL_Duprec> objListDuprecNovo, List<CL_Movduprec> objListMovduprec, string sql, string con)
        {
            return transacao((conn, tran) =>
            {
                foreach (CL_Duprec item in objListDuprecBaixar ?? new List<CL_Duprec>()) gravaTitulo(item, false, conn, tran);
                foreach (CL_Duprec item in objListDuprecNovo ?? new List<CL_Duprec>())
                {
                    if (item.dup_movdig == DateTime.MinValue) item.dup_movdig = DateTime.Now;
                    gravaTitulo(item, true, conn, tran);
                }
                gravaMovimentos(objListMovduprec, 0, conn, tran);
                executaSql(sql, conn, tran);
                return "OK";
            }, con);
        }

        /// <summary>
        /// Stores the remittance marks of the titles sent in a bank file (remittance number and
        /// date, bank number, bank and slip date), then sql, in one transaction. "OK" or the
        /// exception text.
        /// </summary>
        public static string atualizaBoletos(List<CL_Duprec> objListBoleto, string sql, string con)
        {
            return transacao((conn, tran) =>
            {
                foreach (CL_Duprec item in objListBoleto ?? new List<CL_Duprec>())
                {
                    NpgsqlCommand cmd = new NpgsqlCommand("UPDATE duprec SET dup_remesa=@remesa, dup_dtrem=@dtrem, dup_nrbco=@nrbco, dup_bco=@bco, dup_gerbol=@gerbol WHERE " +
                        (item.dup_id > 0 ? "dup_id=@id" : "dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli"), conn, tran);
                    cmd.Parameters.AddWithValue("remesa", item.dup_remesa);
                    cmd.Parameters.AddWithValue("dtrem", item.dup_dtrem == DateTime.MinValue ? (object)DBNull.Value : item.dup_dtrem);
                    cmd.Parameters.AddWithValue("nrbco", item.dup_nrbco ?? "");
                    cmd.Parameters.AddWithValue("bco", item.dup_bco);
                    cmd.Parameters.AddWithValue("gerbol", item.dup_gerbol == DateTime.MinValue ? (object)DBNull.Value : item.dup_gerbol);
                    cmd.Parameters.AddWithValue("id", item.dup_id);
                    cmd.Parameters.AddWithValue("cod", item.dup_cod);
                    cmd.Parameters.AddWithValue("parc", item.dup_parc);
                    cmd.Parameters.AddWithValue("cli", item.dup_codcli);
                    cmd.ExecuteNonQuery();
                }
                executaSql(sql, conn, tran);
                return "OK";
            }, con);
        }

        /// <summary>
        /// dup_id of the installment dup_cod/dup_parc of the customer dup_codcli; 0 when missing
        /// or on failure.
        /// </summary>
        public static int buscaIDDuprec(CL_Duprec objDuprec, string con)
        {
            return Convert.ToInt32(escalar("SELECT dup_id FROM duprec WHERE dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli ORDER BY dup_id DESC LIMIT 1",
                new Dictionary<string, object> { { "cod", objDuprec.dup_cod }, { "parc", objDuprec.dup_parc }, { "cli", objDuprec.dup_codcli } }, 0, con) ?? 0);
        }

        /// <summary>
        /// The title number (dup_cod) generated for the order; 0 when it has none, -1 on failure.
        /// </summary>
        public static int verificaDuplicataPedido(int pedido, string con)
        {
            return Convert.ToInt32(escalar("SELECT dup_cod FROM duprec WHERE dup_pedido=@pedido ORDER BY dup_cod LIMIT 1",
                new Dictionary<string, object> { { "pedido", pedido } }, -1, con) ?? 0);
        }

        /// <summary>
        /// True when title number dupl is already used. A failed check also answers true, so the
        /// caller moves on to another number.
        /// </summary>
        public static bool verificaDuplicataExiste(long dupl, string con)
        {
            return Convert.ToInt64(escalar("SELECT COUNT(*) FROM duprec WHERE dup_cod=@dupl", new Dictionary<string, object> { { "dupl", dupl } }, 1L, con)) > 0;
        }

        /// <summary>
        /// Inserts (inclui) or writes back one installment; an update finds the row by dup_id, or
        /// by title, installment and customer when the id is not known.
        /// </summary>
        private static void gravaTitulo(CL_Duprec item, bool inclui, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            if (!inclui && item.dup_id <= 0)
            {
                NpgsqlCommand busca = new NpgsqlCommand("SELECT dup_id FROM duprec WHERE dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli ORDER BY dup_id LIMIT 1", conn, tran);
                busca.Parameters.AddWithValue("cod", item.dup_cod);
                busca.Parameters.AddWithValue("parc", item.dup_parc);
                busca.Parameters.AddWithValue("cli", item.dup_codcli);
                item.dup_id = Convert.ToInt32(busca.ExecuteScalar() ?? 0);
            }
            object id = DB_Funcoes.comandoGravacao("duprec", item, null, "dup_id", inclui, conn, tran).ExecuteScalar();
            if (inclui && id != null && id != DBNull.Value) item.dup_id = Convert.ToInt32(id);
        }

        /// <summary>
        /// Inserts settlement rows; a receipt code above 0 goes into rows that have none.
        /// </summary>
        private static void gravaMovimentos(List<CL_Movduprec> lista, int id_recibo, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            foreach (CL_Movduprec item in lista ?? new List<CL_Movduprec>())
            {
                if (id_recibo > 0 && item.mr_recibo == 0) item.mr_recibo = id_recibo;
                if (item.mr_movdig == DateTime.MinValue) item.mr_movdig = DateTime.Now;
                if (item.mr_cliente != null && item.mr_cliente.Length > 60) item.mr_cliente = item.mr_cliente.Substring(0, 60);
                DB_Funcoes.comandoGravacao("movduprec", item, null, null, true, conn, tran).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts the ledger postings with consecutive numbers after the highest mv_lcto.
        /// </summary>
        private static void gravaLanctos(List<CL_Movim> lista, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            if (lista == null || lista.Count == 0) return;
            int mv_lcto = DB_Funcoes.proximoLcto(conn, tran);
            foreach (CL_Movim item in lista)
                if (item != null) DB_Funcoes.insereMovim(item, mv_lcto++, conn, tran);
        }

        /// <summary>
        /// Writes the receipt (histories cut to 35 characters) and returns its code.
        /// </summary>
        private static int gravaRecibo(CL_ReciboDupl objRecibo, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO recibo_dupl (r_data, r_cliente, r_vlrtot, r_vlrtit, r_vlrdesc, r_vlrjur, r_hist1, r_hist2, r_hist3, r_tipo, r_cheque, " +
                "r_titulo, r_parc, r_codend) VALUES (@r_data, @r_cliente, @r_vlrtot, @r_vlrtit, @r_vlrdesc, @r_vlrjur, @r_hist1, @r_hist2, @r_hist3, 'RECEBER', @r_cheque, " +
                "@r_titulo, @r_parc, @r_codend) RETURNING r_codigo", conn, tran);
            cmd.Parameters.AddWithValue("r_data", string.IsNullOrWhiteSpace(objRecibo.r_data) ? DateTime.Now.Date : Convert.ToDateTime(objRecibo.r_data));
            cmd.Parameters.AddWithValue("r_cliente", objRecibo.r_cliente);
            cmd.Parameters.AddWithValue("r_vlrtot", objRecibo.r_vlrtot);
            cmd.Parameters.AddWithValue("r_vlrtit", objRecibo.r_vlrtit);
            cmd.Parameters.AddWithValue("r_vlrdesc", objRecibo.r_vlrdesc);
            cmd.Parameters.AddWithValue("r_vlrjur", objRecibo.r_vlrjur);
            cmd.Parameters.AddWithValue("r_hist1", corta(objRecibo.r_hist1, 35));
            cmd.Parameters.AddWithValue("r_hist2", corta(objRecibo.r_hist2, 35));
            cmd.Parameters.AddWithValue("r_hist3", corta(objRecibo.r_hist3, 35));
            cmd.Parameters.AddWithValue("r_cheque", objRecibo.r_cheque);
            cmd.Parameters.AddWithValue("r_titulo", objRecibo.r_titulo);
            cmd.Parameters.AddWithValue("r_parc", objRecibo.r_parc);
            cmd.Parameters.AddWithValue("r_codend", objRecibo.r_codend);
            int id = Convert.ToInt32(cmd.ExecuteScalar());
            objRecibo.r_codigo = id;
            return id;
        }

        private static void historico(string dalbetor, string acao, CL_Duprec objDuprec, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            DB_Funcoes.insereHistUsuario(new CL_HistUsuario
            {
                h_data = DateTime.Now,
                h_usuario = dalbetor ?? "",
                h_arquivo = "duprec",
                h_descrica = acao + " TITULO: " + objDuprec.dup_cod + "-" + objDuprec.dup_parc + " CLIENTE: " + objDuprec.dup_codcli + " VALOR: " + objDuprec.dup_valor.ToString("F2")
            }, conn, tran);
        }

        private static string corta(string texto, int tamanho)
        {
            texto = texto ?? "";
            return texto.Length > tamanho ? texto.Substring(0, tamanho) : texto;
        }

        private static void executaSql(string sql, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            if (!string.IsNullOrWhiteSpace(sql)) new NpgsqlCommand(sql, conn, tran).ExecuteNonQuery();
        }

        /// <summary>
        /// Runs corpo in one transaction: committed when it answers "OK..." and rolled back on any
        /// other answer or an exception (whose text is then returned).
        /// </summary>
        private static string transacao(Func<NpgsqlConnection, NpgsqlTransaction, string> corpo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlTransaction tran = null;
            try
            {
                Conn.Open();
                tran = Conn.BeginTransaction();
                string retorno = corpo(Conn, tran);
                if (retorno.StartsWith("OK")) tran.Commit();
                else tran.Rollback();
                return retorno;
            }
            catch (Exception ex)
            {
                if (tran != null) try { tran.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        private static NpgsqlCommand comando(string sql, Dictionary<string, object> parametros)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            if (parametros != null)
                foreach (KeyValuePair<string, object> p in parametros) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// First column of the first row; null when there is no row or it is NULL, erro on
        /// failure.
        /// </summary>
        private static object escalar(string sql, Dictionary<string, object> parametros, object erro, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                NpgsqlCommand cmd = comando(sql, parametros);
                Conn.Open();
                object valor = cmd.ExecuteScalar();
                return valor == DBNull.Value ? null : valor;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return erro;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        private static CL_Duprec um(string sql, Dictionary<string, object> parametros, string con)
        {
            List<CL_Duprec> l = lista(sql, parametros, con);
            return l != null && l.Count > 0 ? l[0] : null;
        }

        /// <summary>
        /// Rows of the query as installments (built by le, or the CL_Duprec reader); empty list
        /// when none, null on failure.
        /// </summary>
        private static List<CL_Duprec> lista(string sql, Dictionary<string, object> parametros, string con, Func<NpgsqlDataReader, CL_Duprec> le = null)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            List<CL_Duprec> lista = new List<CL_Duprec>();
            try
            {
                NpgsqlCommand cmd = comando(sql, parametros);
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read()) lista.Add(le != null ? le(dr) : new CL_Duprec(dr));
                dr.Close();
                return lista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
    }
}
