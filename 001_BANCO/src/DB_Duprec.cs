/*
 * Handles the receivables reads and writes over duprec and its related tables, with one Npgsql
 * connection per call kept in the static Conn and closed in each finally block. Reads build SQL
 * from fixed text plus optional clauses, bind all their parameters whether used or not, and log
 * failures through DB_Funcoes.gravaErro before answering null, -1 or true as each method states.
 * Multi-step writes open one transaction, run every step on it in a fixed order, then commit and
 * answer "OK", or roll back and return the exception text, so either all rows land or none do.
 * When an installment's dup_id is unknown, the write methods look it up and take the lowest
 * matching id.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data access for accounts receivable: the duprec table (one row per installment, key dup_id,
    /// identified by dup_cod/dup_parc and the customer dup_codcli), its settlement rows
    /// (movduprec), receipts (recibo_dupl) and the ledger postings written with them. The
    /// receivable twin of DB_Duppag. Rows are read joined with the customer (particip). An
    /// installment is written with every column of duprec that has a property of the same name
    /// (DB_Funcoes.comandoGravacao); an update finds the row by dup_id, or by title, installment
    /// and customer when the id is not known. Settlement rows are written the same way, with now
    /// as their entry time when they have none and the customer's name cut to 60 characters.
    /// </summary>
    public class DB_Duprec : Conexao
    {
        /// <summary>
        /// Static: every method and caller share it, and each call replaces it with a new
        /// connection before use.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Titles matching condicao, a WHERE clause written by the caller (e.g. "WHERE
        /// dup_codcli=5"); empty condicao lists all. By title and installment; null on failure.
        /// </summary>
        public static List<CL_Duprec> buscaDuprec(string condicao, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // condicao is placed into the SQL as written, between the join and the ORDER BY, so it
            // must be a full clause. "WHERE dup_codcli=5" gives "...ON dup_codcli=p_cod WHERE
            // dup_codcli=5 ORDER BY dup_cod, dup_parc". Null becomes "".
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod " + (condicao ?? "") + " ORDER BY dup_cod, dup_parc", Conn);

            List<CL_Duprec> lista = new List<CL_Duprec>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Duprec(dr));
                }
                dr.Close();

                // No match gives an empty list; null comes back only when the query fails.
                return lista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Next free title number (highest dup_cod plus one); 0 on failure.
        /// </summary>
        public static int buscaCodigo(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // On an empty table MAX is NULL, COALESCE makes it 0 and the answer is 1. A highest
            // title of 250 gives 251. The number is only computed here and nothing is reserved.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(dup_cod), 0) + 1 FROM duprec", Conn);

            try
            {
                Conn.Open();
                object valor = cmd.ExecuteScalar();

                // Because of the COALESCE, a NULL here never comes from an empty table; this
                // branch only guards an absent scalar.
                if (valor == null || valor == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    // A result beyond the int range throws in Convert.ToInt32 and ends as 0
                    // through the catch.
                    return Convert.ToInt32(valor);
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// The customer's titles (p_clicod above 0) falling due between dataI and dataF (01/01/0001
        /// leaves an end open). situac "S" keeps settled titles, "A" or "N" open ones, anything
        /// else all; cartao/cheque false leave out card ("CT") / cheque ("CH") titles; dup_nota and
        /// titulo above 0 keep that note / title. Ordered by the column ordem (dup_vcto when it is
        /// not a plain column name of letters, digits and '_'). Null on failure.
        /// </summary>
        public static List<CL_Duprec> listaDuprec(string situac, string ordem, int p_clicod, DateTime dataI, DateTime dataF, bool cartao,
            bool cheque, int dup_nota, long titulo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // dup_cod >= 0 holds for every non-negative title and lets each optional filter be
            // appended with AND.
            string sql = "SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod WHERE dup_cod >= 0";

            if (p_clicod > 0)
            {
                // Only a customer code above 0 filters; 0 or a negative value lists every
                // customer.
                sql += " AND dup_codcli=@clicod";
            }

            // DateTime.MinValue is the unset value. dataI alone gives an open-ended range from
            // that date on, and dataF alone gives everything up to it.
            if (dataI != DateTime.MinValue)
            {
                sql += " AND dup_vcto>=@dataI";
            }

            if (dataF != DateTime.MinValue)
            {
                sql += " AND dup_vcto<=@dataF";
            }

            // A title counts as settled as soon as dup_pgto holds a date, whatever the amount
            // paid. Any situac other than S, A or N adds no clause.
            if (situac == "S")
            {
                sql += " AND dup_pgto IS NOT NULL";
            }
            else if (situac == "A" || situac == "N")
            {
                sql += " AND dup_pgto IS NULL";
            }

            // COALESCE keeps titles with a NULL dup_tipodu when card or cheque titles are
            // excluded.
            if (!cartao)
            {
                sql += " AND COALESCE(dup_tipodu, '')<>'CT'";
            }

            if (!cheque)
            {
                sql += " AND COALESCE(dup_tipodu, '')<>'CH'";
            }

            if (dup_nota > 0)
            {
                sql += " AND dup_nota=@nota";
            }

            if (titulo > 0)
            {
                sql += " AND dup_cod=@titulo";
            }

            // ordem is spliced into ORDER BY, so it is accepted only when every character is an
            // ASCII letter, digit or '_'. "p_nome" passes; "dup_vcto desc" fails on the space and
            // falls back to dup_vcto, as does an empty ordem.
            bool ordemValida = !string.IsNullOrEmpty(ordem);

            if (ordemValida)
            {
                foreach (char c in ordem)
                {
                    if (!((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '_'))
                    {
                        ordemValida = false;
                    }
                }
            }

            if (!ordemValida)
            {
                ordem = "dup_vcto";
            }

            // dup_cod and dup_parc break ties, so titles with the same sort value come out in
            // title and installment order.
            sql += " ORDER BY " + ordem + ", dup_cod, dup_parc";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // All five parameters are bound whatever clauses were appended; a parameter the SQL
            // does not name is simply not referred to.
            cmd.Parameters.AddWithValue("clicod", p_clicod);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            // The note number is bound as a long, as buscaTitulos and
            // verificaNotaFornecedorHomologado also do.
            cmd.Parameters.AddWithValue("nota", (long)dup_nota);
            cmd.Parameters.AddWithValue("titulo", titulo);

            List<CL_Duprec> lista = new List<CL_Duprec>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Duprec(dr));
                }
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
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
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Declared outside the try so that the catch can roll back whatever part of the work
            // has already run.
            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                // Every command below is created with trans, so the receipt, titles, settlement
                // and interest rows, postings, payments, cheque link and sql commit or roll back
                // together.
                trans = Conn.BeginTransaction();
                // Stays 0 when there is no receipt. Then no title or settlement row gets a receipt
                // code, p_recibo stores 0 and the result is "OK0".
                int id_recibo = 0;

                if (objRecibo != null)
                {
                    // The histories are cut to 35 characters.
                    string hist1 = objRecibo.r_hist1 ?? "";
                    string hist2 = objRecibo.r_hist2 ?? "";
                    string hist3 = objRecibo.r_hist3 ?? "";

                    if (hist1.Length > 35)
                    {
                        hist1 = hist1.Substring(0, 35);
                    }

                    if (hist2.Length > 35)
                    {
                        hist2 = hist2.Substring(0, 35);
                    }

                    if (hist3.Length > 35)
                    {
                        hist3 = hist3.Substring(0, 35);
                    }

                    // The receipt is inserted before anything that must carry its code. r_tipo is
                    // fixed as 'RECEBER', and RETURNING hands back the r_codigo the database
                    // assigns.
                    NpgsqlCommand cmdRecibo = new NpgsqlCommand("INSERT INTO recibo_dupl (r_data, r_cliente, r_vlrtot, r_vlrtit, r_vlrdesc, r_vlrjur, r_hist1, r_hist2, r_hist3, r_tipo, r_cheque, " +
                        "r_titulo, r_parc, r_codend) VALUES (@r_data, @r_cliente, @r_vlrtot, @r_vlrtit, @r_vlrdesc, @r_vlrjur, @r_hist1, @r_hist2, @r_hist3, 'RECEBER', @r_cheque, " +
                        "@r_titulo, @r_parc, @r_codend) RETURNING r_codigo", Conn, trans);
                    // An empty or blank r_data means today. Otherwise the text goes through
                    // Convert.ToDateTime under the current culture, and text it cannot parse
                    // throws and rolls back the whole receipt.
                    cmdRecibo.Parameters.AddWithValue("r_data", string.IsNullOrWhiteSpace(objRecibo.r_data) ? DateTime.Now.Date : Convert.ToDateTime(objRecibo.r_data));
                    cmdRecibo.Parameters.AddWithValue("r_cliente", objRecibo.r_cliente);
                    cmdRecibo.Parameters.AddWithValue("r_vlrtot", objRecibo.r_vlrtot);
                    cmdRecibo.Parameters.AddWithValue("r_vlrtit", objRecibo.r_vlrtit);
                    cmdRecibo.Parameters.AddWithValue("r_vlrdesc", objRecibo.r_vlrdesc);
                    cmdRecibo.Parameters.AddWithValue("r_vlrjur", objRecibo.r_vlrjur);
                    cmdRecibo.Parameters.AddWithValue("r_hist1", hist1);
                    cmdRecibo.Parameters.AddWithValue("r_hist2", hist2);
                    cmdRecibo.Parameters.AddWithValue("r_hist3", hist3);
                    cmdRecibo.Parameters.AddWithValue("r_cheque", objRecibo.r_cheque);
                    cmdRecibo.Parameters.AddWithValue("r_titulo", objRecibo.r_titulo);
                    cmdRecibo.Parameters.AddWithValue("r_parc", objRecibo.r_parc);
                    cmdRecibo.Parameters.AddWithValue("r_codend", objRecibo.r_codend);
                    // The RETURNING value becomes the receipt code used for every link made below.
                    id_recibo = Convert.ToInt32(cmdRecibo.ExecuteScalar());
                    // The assigned code is also written back onto the caller's objRecibo.
                    objRecibo.r_codigo = id_recibo;
                }

                // The first title marked dup_receber. The payment rows below take its note,
                // customer, address code and title number.
                CL_Duprec primeiro = null;

                if (objListDuprec != null)
                {
                    foreach (CL_Duprec item in objListDuprec)
                    {
                        // Titles not marked dup_receber are passed over entirely: they are neither
                        // written nor considered for primeiro.
                        if (item.dup_receber)
                        {
                            if (primeiro == null)
                            {
                                primeiro = item;
                            }

                            if (id_recibo > 0)
                            {
                                // Only a newly created receipt replaces dup_recibo; without one
                                // the title keeps whatever receipt code it carried.
                                item.dup_recibo = id_recibo;
                            }

                            if (item.dup_id <= 0)
                            {
                                // The id is not known: the installment is found by title, installment and customer.
                                NpgsqlCommand cmdBusca = new NpgsqlCommand("SELECT dup_id FROM duprec WHERE dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli ORDER BY dup_id LIMIT 1", Conn, trans);
                                cmdBusca.Parameters.AddWithValue("cod", item.dup_cod);
                                cmdBusca.Parameters.AddWithValue("parc", item.dup_parc);
                                cmdBusca.Parameters.AddWithValue("cli", item.dup_codcli);
                                // When no row matches, ExecuteScalar returns null and the ?? 0
                                // leaves dup_id at 0.
                                item.dup_id = Convert.ToInt32(cmdBusca.ExecuteScalar() ?? 0);
                            }

                            // The false flag with key dup_id writes the title back over its
                            // existing row, with every mapped field as the caller set it (amount
                            // paid, interest, payment date).
                            NpgsqlCommand cmdTitulo = DB_Funcoes.comandoGravacao("duprec", item, null, "dup_id", false, Conn, trans);
                            cmdTitulo.ExecuteScalar();
                        }
                    }
                }

                if (objListMovDup != null)
                {
                    foreach (CL_Movduprec objMov in objListMovDup)
                    {
                        // A settlement row that already names a receipt keeps it; only rows with
                        // mr_recibo 0 take the new code.
                        if (id_recibo > 0 && objMov.mr_recibo == 0)
                        {
                            objMov.mr_recibo = id_recibo;
                        }

                        // MinValue marks an unset entry time, and such a row gets the current
                        // clock time when it is reached.
                        if (objMov.mr_movdig == DateTime.MinValue)
                        {
                            objMov.mr_movdig = DateTime.Now;
                        }

                        // Names longer than 60 characters are cut, so a 75-character name keeps
                        // its first 60.
                        if (objMov.mr_cliente != null && objMov.mr_cliente.Length > 60)
                        {
                            objMov.mr_cliente = objMov.mr_cliente.Substring(0, 60);
                        }

                        // The true flag with no key column inserts a new movduprec row for each
                        // entry, unlike the title write above.
                        NpgsqlCommand cmdMov = DB_Funcoes.comandoGravacao("movduprec", objMov, null, null, true, Conn, trans);
                        cmdMov.ExecuteNonQuery();
                    }
                }

                // Interest rows get the same receipt code, entry time and name cut as the
                // settlement rows; they only come from a separate list.
                if (objListMovJuros != null)
                {
                    foreach (CL_Movduprec objMov in objListMovJuros)
                    {
                        if (id_recibo > 0 && objMov.mr_recibo == 0)
                        {
                            objMov.mr_recibo = id_recibo;
                        }

                        if (objMov.mr_movdig == DateTime.MinValue)
                        {
                            objMov.mr_movdig = DateTime.Now;
                        }

                        if (objMov.mr_cliente != null && objMov.mr_cliente.Length > 60)
                        {
                            objMov.mr_cliente = objMov.mr_cliente.Substring(0, 60);
                        }

                        NpgsqlCommand cmdMov = DB_Funcoes.comandoGravacao("movduprec", objMov, null, null, true, Conn, trans);
                        cmdMov.ExecuteNonQuery();
                    }
                }

                // The ledger postings take consecutive numbers after the highest mv_lcto.
                if (objListMovim != null && objListMovim.Count > 0)
                {
                    // Called once, inside the transaction; later numbers are counted up locally.
                    // If it returns 500, three postings take 500, 501 and 502.
                    int mv_lcto = DB_Funcoes.proximoLcto(Conn, trans);

                    foreach (CL_Movim objMovim in objListMovim)
                    {
                        // Null entries are skipped without using up a number.
                        if (objMovim != null)
                        {
                            DB_Funcoes.insereMovim(objMovim, mv_lcto, Conn, trans);
                            mv_lcto++;
                        }
                    }
                }

                if (objListPgto != null)
                {
                    foreach (CL_FormaPgto forma in objListPgto)
                    {
                        // An entry form ("E") is a debit, an exit form ("S") a credit.
                        string tplcto = "O";

                        // Any f_tipo other than E or S keeps the 'O' default.
                        if (forma.f_tipo == "E")
                        {
                            tplcto = "D";
                        }
                        else if (forma.f_tipo == "S")
                        {
                            tplcto = "C";
                        }

                        // Each payment form becomes one pagamento_nota row with serie and moddoc
                        // 'DUPRC', p_tipo 2, and empty p_valida and p_fchcaixa. p_recibo carries
                        // the receipt code.
                        NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO pagamento_nota (p_data, p_nota, p_serie, p_tipo, p_cliente, p_forma, p_valor, p_valida, p_moddoc, p_tplcto, " +
                            "p_usuario, p_historic, p_codend, p_fchcaixa, p_dupl, p_recibo, p_ccusto, p_tipocc, p_idfech, p_movdig) VALUES (@p_data, @p_nota, 'DUPRC', 2, @p_cliente, @p_forma, " +
                            "@p_valor, '', 'DUPRC', @p_tplcto, @p_usuario, @p_historic, @p_codend, '', @p_dupl, @p_recibo, @p_ccusto, @p_tipocc, @p_idfech, @p_movdig)", Conn, trans);
                        // Same date rule as the receipt: its r_data when given, otherwise today's
                        // date.
                        cmd.Parameters.AddWithValue("p_data", objRecibo != null && !string.IsNullOrWhiteSpace(objRecibo.r_data) ? Convert.ToDateTime(objRecibo.r_data) : DateTime.Now.Date);
                        // With no marked title, the note and title number fall back to 0 and the
                        // customer falls back to the receipt's customer, or to 0 when there is no
                        // receipt.
                        cmd.Parameters.AddWithValue("p_nota", primeiro != null ? primeiro.dup_nota : 0L);
                        cmd.Parameters.AddWithValue("p_cliente", primeiro != null ? primeiro.dup_codcli : (objRecibo != null ? objRecibo.r_cliente : 0));
                        // A zero form code, cost centre or closing id is stored as NULL rather
                        // than 0.
                        cmd.Parameters.AddWithValue("p_forma", forma.f_codigo == 0 ? (object)DBNull.Value : forma.f_codigo);
                        cmd.Parameters.AddWithValue("p_valor", forma.f_vlrtot);
                        cmd.Parameters.AddWithValue("p_tplcto", tplcto);
                        cmd.Parameters.AddWithValue("p_usuario", forma.f_usuario);
                        cmd.Parameters.AddWithValue("p_historic", forma.f_hist ?? "");
                        cmd.Parameters.AddWithValue("p_codend", primeiro != null ? primeiro.dup_codend : 0);
                        cmd.Parameters.AddWithValue("p_dupl", primeiro != null ? primeiro.dup_cod : 0L);
                        cmd.Parameters.AddWithValue("p_recibo", id_recibo);
                        cmd.Parameters.AddWithValue("p_ccusto", forma.f_ccusto == 0 ? (object)DBNull.Value : forma.f_ccusto);
                        cmd.Parameters.AddWithValue("p_tipocc", forma.f_tipocc ?? "");
                        cmd.Parameters.AddWithValue("p_idfech", forma.f_idfech == 0 ? (object)DBNull.Value : forma.f_idfech);
                        // p_movdig is the moment of writing, not the receipt date used in p_data.
                        cmd.Parameters.AddWithValue("p_movdig", DateTime.Now);
                        cmd.ExecuteNonQuery();
                    }
                }

                // The cheque is linked only when both a cheque code and a new receipt exist.
                if (ch_cod > 0 && id_recibo > 0)
                {
                    NpgsqlCommand cmdCheque = new NpgsqlCommand("UPDATE cheques SET ch_recibo=@recibo WHERE ch_cod=@ch_cod", Conn, trans);
                    cmdCheque.Parameters.AddWithValue("recibo", id_recibo);
                    cmdCheque.Parameters.AddWithValue("ch_cod", ch_cod);
                    cmdCheque.ExecuteNonQuery();
                }

                // The caller's extra SQL runs last, inside the same transaction, so if it fails
                // every write above is rolled back too.
                if (!string.IsNullOrWhiteSpace(sql))
                {
                    NpgsqlCommand cmdSql = new NpgsqlCommand(sql, Conn, trans);
                    cmdSql.ExecuteNonQuery();
                }

                trans.Commit();
                // The receipt code follows the two letters with no separator: receipt 1234 gives
                // "OK1234".
                return "OK" + id_recibo;
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        // A rollback that itself fails is swallowed, so the original exception is
                        // the one that is logged and returned.
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                // The caller gets the full exception text; after the rollback none of the rows
                // above remain.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Every installment of title number titulo. Null on failure.
        /// </summary>
        public static List<CL_Duprec> buscaTitulos(int titulo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod WHERE dup_cod=@titulo ORDER BY dup_parc", Conn);
            // The int is widened to long for the comparison with dup_cod.
            cmd.Parameters.AddWithValue("titulo", (long)titulo);

            List<CL_Duprec> lista = new List<CL_Duprec>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Duprec(dr));
                }
                dr.Close();

                // Every installment of the title comes back in dup_parc order; an unknown title
                // gives an empty list.
                return lista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// The installment with dup_vlrrec holding the total of its settlement rows (movduprec
        /// credits minus debits; 0 when there are none or they cannot be read). Null when missing
        /// or on failure.
        /// </summary>
        public static CL_Duprec buscaTituloTotMov(long dupcod, int dupparc, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // There is no customer filter, so when several rows share the title and installment,
            // the one with the lowest dup_id is taken.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod WHERE dup_cod=@cod AND dup_parc=@parc ORDER BY dup_id", Conn);
            cmd.Parameters.AddWithValue("cod", dupcod);
            cmd.Parameters.AddWithValue("parc", dupparc);

            CL_Duprec objDuprec = null;

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    objDuprec = new CL_Duprec(dr);
                }
                // The reader is closed and the finally releases the connection before the second
                // query, which reopens the same Conn.
                dr.Close();
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

            // Without a title there is nothing to total, so the second query is skipped.
            if (objDuprec == null)
            {
                return null;
            }

            // Debits count negative and every other mr_acumul positive. Credits of 100.00 and
            // 20.00 with a debit of 30.00 sum to 90.00. The customer comes from the title just
            // read, so only that customer's rows are added.
            NpgsqlCommand cmdTotal = new NpgsqlCommand("SELECT SUM(CASE WHEN mr_acumul='D' THEN -mr_valor ELSE mr_valor END) FROM movduprec WHERE mr_duplic=@cod AND mr_parc=@parc AND mr_codcli=@cli", Conn);
            cmdTotal.Parameters.AddWithValue("cod", dupcod);
            cmdTotal.Parameters.AddWithValue("parc", dupparc);
            cmdTotal.Parameters.AddWithValue("cli", objDuprec.dup_codcli);

            try
            {
                // Conn was closed by the first finally and is opened again for the sum.
                Conn.Open();
                object total = cmdTotal.ExecuteScalar();

                // SUM over no rows is NULL, which is read as 0.
                if (total == null || total == DBNull.Value)
                {
                    objDuprec.dup_vlrrec = 0;
                }
                else
                {
                    // Rounded to two places, so a sum such as 89.999999999 becomes 90.00.
                    objDuprec.dup_vlrrec = Math.Round(Convert.ToDouble(total), 2);
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // A failed sum still returns the title, with dup_vlrrec 0, unlike a failure of the
                // first query, which returns null.
                objDuprec.dup_vlrrec = 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

            return objDuprec;
        }

        /// <summary>
        /// Open titles (not settled, with balance) falling due up to data, by due date. Null on
        /// failure.
        /// </summary>
        public static List<CL_Duprec> listaPendencias(DateTime data, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The balance is value plus interest minus amount paid, with NULLs as 0. 100 + 5 - 105
            // = 0 is left out and 100 + 0 - 40 = 60 is kept. dup_pgto must also be NULL.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod WHERE dup_pgto IS NULL AND dup_valor + COALESCE(dup_juros, 0) - COALESCE(dup_vlpgto, 0) > 0 " +
                "AND dup_vcto<=@data ORDER BY dup_vcto, dup_cod, dup_parc", Conn);
            // data.Date drops the time of day, so the bound is the day itself at 00:00.
            cmd.Parameters.AddWithValue("data", data.Date);

            List<CL_Duprec> lista = new List<CL_Duprec>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Duprec(dr));
                }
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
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
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string data;

            // The chosen column serves both the date range and, unless order says otherwise, the
            // sort. Any ordem other than P or E means due date.
            if (ordem == "P")
            {
                data = "dup_pgto";
            }
            else if (ordem == "E")
            {
                data = "dup_emis";
            }
            else
            {
                data = "dup_vcto";
            }

            // The LEFT JOINs bring in the bank, cost centre, title situation and the convenio row
            // matched on dup_vend, which supplies the seller name read below. A missing related
            // row never drops a title.
            string sql = "SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod LEFT JOIN bancos ON dup_bco=bco_cod LEFT JOIN centro_custos ON dup_ccusto=c_id " +
                         "LEFT JOIN sittitulo ON dup_stit=s_codigo LEFT JOIN convenio ON dup_vend=con_cod WHERE dup_cod > 0";

            // Unlike listaDuprec's >= 0, the base here is dup_cod > 0, so title 0 never appears.
            if (dataI != DateTime.MinValue)
            {
                sql += " AND " + data + ">=@dataI";
            }

            if (dataF != DateTime.MinValue)
            {
                sql += " AND " + data + "<=@dataF";
            }

            // Open means no payment date, or paid less than value plus interest. A 100.00 title
            // with 5.00 interest and 60.00 paid stays in even with dup_pgto set. The test is
            // skipped when filtering by payment date.
            if (ordem != "P" && tipo == "N")
            {
                sql += " AND (dup_pgto IS NULL OR COALESCE(dup_vlpgto, 0) < dup_valor + COALESCE(dup_juros, 0))";
            }

            // Only the start decides whether a range applies, and the end is used as given, so
            // both ends must be set: vendI 3 with vendF 0 matches no seller.
            if (vendI != 0)
            {
                sql += " AND dup_vend>=@vendI AND dup_vend<=@vendF";
            }

            if (bancoI != 0)
            {
                sql += " AND dup_bco>=@bancoI AND dup_bco<=@bancoF";
            }

            // Operation codes compare as text, so "10" sorts before "9" and a range from "1" to
            // "9" includes "10".
            if (!string.IsNullOrEmpty(operI))
            {
                sql += " AND dup_operc>=@operI AND dup_operc<=@operF";
            }

            // Up to four excluded operations are gathered; empty or null ones are dropped, and
            // when none remain no clause is added.
            List<string> excluir = new List<string>();

            if (!string.IsNullOrEmpty(operExc1))
            {
                excluir.Add(operExc1);
            }

            if (!string.IsNullOrEmpty(operExc2))
            {
                excluir.Add(operExc2);
            }

            if (!string.IsNullOrEmpty(operExc3))
            {
                excluir.Add(operExc3);
            }

            if (!string.IsNullOrEmpty(operExc4))
            {
                excluir.Add(operExc4);
            }

            if (excluir.Count > 0)
            {
                // <> ALL over the bound array leaves out every listed operation. COALESCE turns a
                // NULL operation into '', which passes because '' is never in the list.
                sql += " AND COALESCE(dup_operc, '') <> ALL(@operExc)";
            }

            if (!string.IsNullOrEmpty(ident))
            {
                sql += " AND dup_ident=@ident";
            }

            if (clienteI != 0)
            {
                sql += " AND dup_codcli>=@clienteI AND dup_codcli<=@clienteF";
            }

            if (propI != 0)
            {
                sql += " AND dup_codforh>=@propI AND dup_codforh<=@propF";
            }

            // -1 asks for any cost centre (dup_ccusto above 0) and -2 for titles without one; 0 or
            // other negative values add nothing.
            if (centro > 0)
            {
                sql += " AND dup_ccusto=@centro";
            }
            else if (centro == -1)
            {
                sql += " AND dup_ccusto > 0";
            }
            else if (centro == -2)
            {
                sql += " AND dup_ccusto IS NULL";
            }

            // COALESCE keeps titles without a cost centre when one centre is left out.
            if (ccustoExcluir > 0)
            {
                sql += " AND COALESCE(dup_ccusto, 0)<>@ccustoExcluir";
            }

            if (pedido > 0)
            {
                sql += " AND dup_pedido=@pedido";
            }

            if (!cheque)
            {
                sql += " AND COALESCE(dup_tipodu, '')<>'CH'";
            }

            if (!cartao)
            {
                sql += " AND COALESCE(dup_tipodu, '')<>'CT'";
            }

            if (!string.IsNullOrEmpty(cgc))
            {
                sql += " AND p_cgc=@cgc";
            }

            // Any perdido other than S or N adds no filter, and a NULL dup_perdido counts as not
            // lost.
            if (perdido == "S")
            {
                sql += " AND dup_perdido='S'";
            }
            else if (perdido == "N")
            {
                sql += " AND COALESCE(dup_perdido, '')<>'S'";
            }

            // These test flags on the joined particip row, so a title whose customer has no
            // participant row is dropped by either one.
            if (tpParticip == "C")
            {
                sql += " AND p_cliente='S'";
            }
            else if (tpParticip == "F")
            {
                sql += " AND p_fornec='S'";
            }

            if (filial > 0)
            {
                // Both sides are compared as text: filial 2 is bound as "2" and matches a
                // dup_filial that casts to "2".
                sql += " AND CAST(dup_filial AS text)=@filial";
            }

            // Within each customer the chosen date column still orders the titles, and dup_cod and
            // dup_parc always break the last ties.
            if (order == "NOME")
            {
                sql += " ORDER BY p_nome, " + data + ", dup_cod, dup_parc";
            }
            else if (order == "TITULO")
            {
                sql += " ORDER BY dup_cod, dup_parc";
            }
            else
            {
                sql += " ORDER BY " + data + ", dup_cod, dup_parc";
            }

            // row is a row offset, not a page number: 20 rows per page with row 40 returns rows 41
            // to 60.
            if (rowerperpage > 0)
            {
                sql += " LIMIT @limit OFFSET @offset";
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("vendI", vendI);
            cmd.Parameters.AddWithValue("vendF", vendF);
            cmd.Parameters.AddWithValue("bancoI", bancoI);
            cmd.Parameters.AddWithValue("bancoF", bancoF);
            cmd.Parameters.AddWithValue("operI", operI ?? "");
            cmd.Parameters.AddWithValue("operF", operF ?? "");
            // Passed as a text array, possibly empty; the query names it only when at least one
            // exclusion was given.
            cmd.Parameters.AddWithValue("operExc", excluir.ToArray());
            cmd.Parameters.AddWithValue("ident", ident ?? "");
            cmd.Parameters.AddWithValue("clienteI", clienteI);
            cmd.Parameters.AddWithValue("clienteF", clienteF);
            cmd.Parameters.AddWithValue("propI", propI);
            cmd.Parameters.AddWithValue("propF", propF);
            cmd.Parameters.AddWithValue("centro", centro);
            cmd.Parameters.AddWithValue("ccustoExcluir", ccustoExcluir);
            cmd.Parameters.AddWithValue("pedido", pedido);
            cmd.Parameters.AddWithValue("cgc", cgc ?? "");
            // Bound as text to match the CAST(dup_filial AS text) comparison above.
            cmd.Parameters.AddWithValue("filial", filial.ToString());
            cmd.Parameters.AddWithValue("limit", rowerperpage);
            cmd.Parameters.AddWithValue("offset", row);

            List<CL_Duprec> lista = new List<CL_Duprec>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    CL_Duprec objDuprec = new CL_Duprec(dr);
                    // con_nome comes from the convenio join. With no match it is DBNull, whose
                    // ToString is "", so both seller-name fields end up empty.
                    objDuprec.dup_vendnome = dr["con_nome"].ToString().Trim();
                    objDuprec.dup_nomven = objDuprec.dup_vendnome;
                    lista.Add(objDuprec);
                }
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// The given titles read again from the database (by dup_id) with their customer, for the
        /// receipt. Null on failure.
        /// </summary>
        public static List<CL_Duprec> buscaReciboImprimir(List<CL_Duprec> objListDuprec, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Only the ids are taken from the caller's objects; every other field is read again
            // from the database.
            List<int> ids = new List<int>();

            if (objListDuprec != null)
            {
                foreach (CL_Duprec objDuprec in objListDuprec)
                {
                    ids.Add(objDuprec.dup_id);
                }
            }

            // ANY over the array matches all ids at once, so an empty or null list yields no rows.
            // Results come in title order, not in the order of the input list.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod WHERE dup_id = ANY(@ids) ORDER BY dup_cod, dup_parc", Conn);
            cmd.Parameters.AddWithValue("ids", ids.ToArray());

            List<CL_Duprec> lista = new List<CL_Duprec>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Duprec(dr));
                }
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// How many titles the listing with these filters holds, like
        /// DB_Duppag.contaTotalDuppagCadastrado: tipo picks the date ("V" due, "P" payment, else
        /// emission) and with "V"/"E" modelo "N" counts only unsettled titles, "P" only settled
        /// ones; clicodi above 0 limits the customer range; filial above 0 the branch. -1 on failure.
        /// </summary>
        public static long contaTotalDuprecCadastrado(string con, DateTime dataI, DateTime dataF, int clicodi, int clicodf, string tipo, string modelo, int filial)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string data;

            // The default here is emission date, while listaContaReceb defaults to due date; V
            // picks due date explicitly.
            if (tipo == "V")
            {
                data = "dup_vcto";
            }
            else if (tipo == "P")
            {
                data = "dup_pgto";
            }
            else
            {
                data = "dup_emis";
            }

            string sql = "SELECT COUNT(*) FROM duprec WHERE dup_cod > 0";

            if (dataI != DateTime.MinValue)
            {
                sql += " AND " + data + ">=@dataI";
            }

            if (dataF != DateTime.MinValue)
            {
                sql += " AND " + data + "<=@dataF";
            }

            if (clicodi != 0)
            {
                sql += " AND dup_codcli>=@clicodi AND dup_codcli<=@clicodf";
            }

            // modelo only matters with V or E. With P the count covers settled titles only, and E
            // with any modelo other than N counts every title in range.
            if ((tipo == "V" || tipo == "E") && modelo == "N")
            {
                sql += " AND dup_pgto IS NULL";
            }
            else if (tipo == "P")
            {
                sql += " AND dup_pgto IS NOT NULL";
            }

            if (filial > 0)
            {
                sql += " AND CAST(dup_filial AS text)=@filial";
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("clicodi", clicodi);
            cmd.Parameters.AddWithValue("clicodf", clicodf);
            cmd.Parameters.AddWithValue("filial", filial.ToString());

            try
            {
                Conn.Open();
                object valor = cmd.ExecuteScalar();

                if (valor == null || valor == DBNull.Value)
                {
                    // COUNT always yields a row, so this branch only guards an absent result.
                    return 0;
                }
                else
                {
                    return Convert.ToInt64(valor);
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // -1, not 0, so a failure cannot be taken for an empty count.
                return -1;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Inserts the installment (the user dalbetor and now as who/when), then sql, in one
        /// transaction. "OK" or the exception text.
        /// </summary>
        public static string cadDuprec(CL_Duprec objDuprec, string dalbetor, string sql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();
                // Set on the caller's object, which keeps dalbetor even if the insert later fails.
                objDuprec.dup_dalbetor = dalbetor;

                // Only an unset entry time is filled; a value the caller already set is kept.
                if (objDuprec.dup_movdig == DateTime.MinValue)
                {
                    objDuprec.dup_movdig = DateTime.Now;
                }

                // The true flag inserts, and with dup_id named as the key the scalar read below is
                // taken as the new row's id.
                NpgsqlCommand cmdTitulo = DB_Funcoes.comandoGravacao("duprec", objDuprec, null, "dup_id", true, Conn, trans);
                object id = cmdTitulo.ExecuteScalar();

                // A NULL or absent result leaves dup_id as it was.
                if (id != null && id != DBNull.Value)
                {
                    objDuprec.dup_id = Convert.ToInt32(id);
                }

                // sql runs after the insert inside the transaction, so it can refer to the new
                // row, and its failure undoes the insert.
                if (!string.IsNullOrWhiteSpace(sql))
                {
                    NpgsqlCommand cmdSql = new NpgsqlCommand(sql, Conn, trans);
                    cmdSql.ExecuteNonQuery();
                }

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Writes the installment back and notes the change in the user history. "OK" or the
        /// exception text.
        /// </summary>
        public static string alteraDuprec(CL_Duprec objDuprec, string dalbetor, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();
                if (objDuprec.dup_id <= 0)
                {
                    // The id is not known: the installment is found by title, installment and customer.
                    NpgsqlCommand cmdBusca = new NpgsqlCommand("SELECT dup_id FROM duprec WHERE dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli ORDER BY dup_id LIMIT 1", Conn, trans);
                    cmdBusca.Parameters.AddWithValue("cod", objDuprec.dup_cod);
                    cmdBusca.Parameters.AddWithValue("parc", objDuprec.dup_parc);
                    cmdBusca.Parameters.AddWithValue("cli", objDuprec.dup_codcli);
                    // With no matching row the id becomes 0.
                    objDuprec.dup_id = Convert.ToInt32(cmdBusca.ExecuteScalar() ?? 0);
                }

                // Every mapped column is written from objDuprec, so fields the caller left empty
                // replace the stored values.
                NpgsqlCommand cmdTitulo = DB_Funcoes.comandoGravacao("duprec", objDuprec, null, "dup_id", false, Conn, trans);
                cmdTitulo.ExecuteScalar();

                // The history row is written in the same transaction, so a failed history insert
                // also undoes the change to the title.
                CL_HistUsuario objHist = new CL_HistUsuario();
                objHist.h_data = DateTime.Now;
                // A null dalbetor is stored as an empty user name.
                objHist.h_usuario = dalbetor ?? "";
                objHist.h_arquivo = "duprec";
                // Title 150, installment 2, customer 37 and value 1234.5 read "ALTERACAO TITULO:
                // 150-2 CLIENTE: 37 VALOR: 1234.50". F2 uses the current culture's decimal
                // separator, so the value may show as 1234,50.
                objHist.h_descrica = "ALTERACAO TITULO: " + objDuprec.dup_cod + "-" + objDuprec.dup_parc + " CLIENTE: " + objDuprec.dup_codcli + " VALOR: " + objDuprec.dup_valor.ToString("F2");
                DB_Funcoes.insereHistUsuario(objHist, Conn, trans);

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the installment and notes it in the user history. An installment with
        /// settlement rows is not deleted; the message says why. "OK" or the text.
        /// </summary>
        public static string excluiDuprec(CL_Duprec objDuprec, string dalbetor, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();
                // Counted inside the transaction and before the delete, by title, installment and
                // customer rather than by dup_id.
                NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM movduprec WHERE mr_duplic=@cod AND mr_parc=@parc AND mr_codcli=@cli", Conn, trans);
                cmd.Parameters.AddWithValue("cod", objDuprec.dup_cod);
                cmd.Parameters.AddWithValue("parc", objDuprec.dup_parc);
                cmd.Parameters.AddWithValue("cli", objDuprec.dup_codcli);

                if (Convert.ToInt64(cmd.ExecuteScalar()) > 0)
                {
                    // Rolled back explicitly before the message is returned; nothing has been
                    // changed yet.
                    trans.Rollback();
                    return "Não foi possível excluir o título, existem baixas lançadas para ele";
                }

                string sql = "DELETE FROM duprec WHERE ";

                // The id is used when known. Otherwise every row that shares title, installment
                // and customer is deleted.
                if (objDuprec.dup_id > 0)
                {
                    sql += "dup_id=@id";
                }
                else
                {
                    sql += "dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli";
                }

                NpgsqlCommand cmdExclui = new NpgsqlCommand(sql, Conn, trans);
                // All four parameters are bound; the chosen WHERE names either the id alone or the
                // other three.
                cmdExclui.Parameters.AddWithValue("id", objDuprec.dup_id);
                cmdExclui.Parameters.AddWithValue("cod", objDuprec.dup_cod);
                cmdExclui.Parameters.AddWithValue("parc", objDuprec.dup_parc);
                cmdExclui.Parameters.AddWithValue("cli", objDuprec.dup_codcli);
                cmdExclui.ExecuteNonQuery();

                CL_HistUsuario objHist = new CL_HistUsuario();
                objHist.h_data = DateTime.Now;
                objHist.h_usuario = dalbetor ?? "";
                objHist.h_arquivo = "duprec";
                // Same layout as alteraDuprec's history, with EXCLUSAO in front. The value comes
                // from the caller's object, not from the deleted row.
                objHist.h_descrica = "EXCLUSAO TITULO: " + objDuprec.dup_cod + "-" + objDuprec.dup_parc + " CLIENTE: " + objDuprec.dup_codcli + " VALOR: " + objDuprec.dup_valor.ToString("F2");
                DB_Funcoes.insereHistUsuario(objHist, Conn, trans);

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// The customer's open titles (clicod above 0; all customers otherwise), by due date, for
        /// issuing bank slips. Null on failure.
        /// </summary>
        public static List<CL_Duprec> listaContaRecebEmissaoBoleto(int clicod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Same open-balance rule as listaPendencias, with no date limit.
            string sql = "SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod WHERE dup_pgto IS NULL AND dup_valor + COALESCE(dup_juros, 0) - COALESCE(dup_vlpgto, 0) > 0";

            if (clicod > 0)
            {
                sql += " AND dup_codcli=@clicod";
            }

            sql += " ORDER BY dup_vcto, dup_cod, dup_parc";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("clicod", clicod);

            List<CL_Duprec> lista = new List<CL_Duprec>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Duprec(dr));
                }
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// True when the customer already has a title for note nota kept for the party emissor
        /// (dup_codforh). A failed check also answers true.
        /// </summary>
        public static bool verificaNotaFornecedorHomologado(int nota, int emissor, int cliente, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // All three must match, and the note number is bound as a long.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM duprec WHERE dup_nota=@nota AND dup_codforh=@emissor AND dup_codcli=@cliente", Conn);
            cmd.Parameters.AddWithValue("nota", (long)nota);
            cmd.Parameters.AddWithValue("emissor", emissor);
            cmd.Parameters.AddWithValue("cliente", cliente);

            try
            {
                Conn.Open();
                object valor = cmd.ExecuteScalar();

                if (valor == null || valor == DBNull.Value)
                {
                    return false;
                }
                else
                {
                    return Convert.ToInt64(valor) > 0;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Answering true on failure makes the caller act as if such a title already
                // exists.
                return true;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Applies a bank return file in one transaction: writes each title as the caller left it,
        /// then the ledger postings and the settlement and interest rows. "OK" or the exception
        /// text.
        /// </summary>
        public static string atualizaRetornoBanco(List<CL_Duprec> objListDuprec, List<CL_Movim> objListMovim, List<CL_Movduprec> objListMovDuprec,
            List<CL_Movduprec> objListMovJuros, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();
                if (objListDuprec != null)
                {
                    foreach (CL_Duprec item in objListDuprec)
                    {
                        // Same lookup as in the other writes: the lowest dup_id for the key, or 0
                        // when none matches.
                        if (item.dup_id <= 0)
                        {
                            // The id is not known: the installment is found by title, installment and customer.
                            NpgsqlCommand cmdBusca = new NpgsqlCommand("SELECT dup_id FROM duprec WHERE dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli ORDER BY dup_id LIMIT 1", Conn, trans);
                            cmdBusca.Parameters.AddWithValue("cod", item.dup_cod);
                            cmdBusca.Parameters.AddWithValue("parc", item.dup_parc);
                            cmdBusca.Parameters.AddWithValue("cli", item.dup_codcli);
                            item.dup_id = Convert.ToInt32(cmdBusca.ExecuteScalar() ?? 0);
                        }

                        // Every title in the list is written, marked or not, unlike
                        // recebeDupCliente, which writes only titles flagged dup_receber.
                        NpgsqlCommand cmdTitulo = DB_Funcoes.comandoGravacao("duprec", item, null, "dup_id", false, Conn, trans);
                        cmdTitulo.ExecuteScalar();
                    }
                }

                // The ledger postings take consecutive numbers after the highest mv_lcto.
                if (objListMovim != null && objListMovim.Count > 0)
                {
                    // Same numbering as recebeDupCliente: one call gets the start number, then it
                    // goes up by one for each non-null posting.
                    int mv_lcto = DB_Funcoes.proximoLcto(Conn, trans);

                    foreach (CL_Movim objMovim in objListMovim)
                    {
                        if (objMovim != null)
                        {
                            DB_Funcoes.insereMovim(objMovim, mv_lcto, Conn, trans);
                            mv_lcto++;
                        }
                    }
                }

                if (objListMovDuprec != null)
                {
                    foreach (CL_Movduprec objMov in objListMovDuprec)
                    {
                        // No receipt is created here, so mr_recibo keeps whatever value the caller
                        // set.
                        if (objMov.mr_movdig == DateTime.MinValue)
                        {
                            objMov.mr_movdig = DateTime.Now;
                        }

                        if (objMov.mr_cliente != null && objMov.mr_cliente.Length > 60)
                        {
                            objMov.mr_cliente = objMov.mr_cliente.Substring(0, 60);
                        }

                        NpgsqlCommand cmdMov = DB_Funcoes.comandoGravacao("movduprec", objMov, null, null, true, Conn, trans);
                        cmdMov.ExecuteNonQuery();
                    }
                }

                if (objListMovJuros != null)
                {
                    foreach (CL_Movduprec objMov in objListMovJuros)
                    {
                        if (objMov.mr_movdig == DateTime.MinValue)
                        {
                            objMov.mr_movdig = DateTime.Now;
                        }

                        if (objMov.mr_cliente != null && objMov.mr_cliente.Length > 60)
                        {
                            objMov.mr_cliente = objMov.mr_cliente.Substring(0, 60);
                        }

                        NpgsqlCommand cmdMov = DB_Funcoes.comandoGravacao("movduprec", objMov, null, null, true, Conn, trans);
                        cmdMov.ExecuteNonQuery();
                    }
                }

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// The installment dup_cod/dup_parc of the customer clicod (any customer when 0); null
        /// when missing or on failure.
        /// </summary>
        public static CL_Duprec buscaTitulo(long dup_cod, int dup_parc, int clicod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM duprec LEFT JOIN particip ON dup_codcli=p_cod WHERE dup_cod=@cod AND dup_parc=@parc";

            // With clicod 0, the first row by dup_id is taken among all customers that share the
            // title and installment.
            if (clicod > 0)
            {
                sql += " AND dup_codcli=@cli";
            }

            sql += " ORDER BY dup_id";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("cod", dup_cod);
            cmd.Parameters.AddWithValue("parc", dup_parc);
            // Bound even when the customer clause is absent.
            cmd.Parameters.AddWithValue("cli", clicod);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return new CL_Duprec(dr);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Inserts every installment of the list with its ledger debit, then sql, in one transaction. "OK" or the
        /// exception text.
        /// </summary>
        public static string cadDuprec(List<CL_Duprec> objListDuprec, string sql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();
                if (objListDuprec != null)
                {
                    foreach (CL_Duprec item in objListDuprec)
                    {
                        // Each installment with no entry time gets the current clock time when it
                        // is reached.
                        if (item.dup_movdig == DateTime.MinValue)
                        {
                            item.dup_movdig = DateTime.Now;
                        }

                        // Inserted one at a time, and each item gets its new id back on the
                        // object.
                        NpgsqlCommand cmdTitulo = DB_Funcoes.comandoGravacao("duprec", item, null, "dup_id", true, Conn, trans);
                        object id = cmdTitulo.ExecuteScalar();

                        if (id != null && id != DBNull.Value)
                        {
                            item.dup_id = Convert.ToInt32(id);
                        }

                        // The title's value enters the customer's ledger as a debit, as DB_Pedido does.
                        CL_Movduprec objMov = new CL_Movduprec();
                        // The debit copies the title's number, installment and customer, the same
                        // keys by which buscaTituloTotMov sums and excluiDuprec counts settlement
                        // rows.
                        objMov.mr_duplic = item.dup_cod;
                        objMov.mr_parc = item.dup_parc;
                        objMov.mr_data = item.dup_emis;
                        objMov.mr_tipo = 1;
                        objMov.mr_codcli = item.dup_codcli;
                        objMov.mr_cliente = item.dup_nome;
                        objMov.mr_bco = item.dup_bco;
                        objMov.mr_stit = item.dup_stit;
                        objMov.mr_vend = item.dup_vend;
                        objMov.mr_nomeven = item.dup_nomven;
                        objMov.mr_comis = item.dup_comis;
                        // With mr_acumul 'D' this value counts negative in buscaTituloTotMov. A
                        // new 100.00 title alone sums to -100.00, and a later 100.00 credit brings
                        // it to 0.
                        objMov.mr_valor = item.dup_valor;
                        objMov.mr_hist1 = "Valor do titulo";
                        objMov.mr_acumul = "D";
                        // The user mark is copied from the title, whatever the caller set there.
                        objMov.mr_dalbetor = item.dup_dalbetor;

                        if (objMov.mr_movdig == DateTime.MinValue)
                        {
                            objMov.mr_movdig = DateTime.Now;
                        }

                        // The title's name is cut to 60 characters, like every settlement name
                        // written in this class.
                        if (objMov.mr_cliente != null && objMov.mr_cliente.Length > 60)
                        {
                            objMov.mr_cliente = objMov.mr_cliente.Substring(0, 60);
                        }

                        NpgsqlCommand cmdMov = DB_Funcoes.comandoGravacao("movduprec", objMov, null, null, true, Conn, trans);
                        // Because this row exists, excluiDuprec will find it and refuse to delete
                        // any title inserted through this method.
                        cmdMov.ExecuteNonQuery();
                    }
                }

                if (!string.IsNullOrWhiteSpace(sql))
                {
                    NpgsqlCommand cmdSql = new NpgsqlCommand(sql, Conn, trans);
                    cmdSql.ExecuteNonQuery();
                }

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Writes every installment of the list back, then sql, in one transaction. "OK" or the
        /// exception text.
        /// </summary>
        public static string alteraDuprec(List<CL_Duprec> objListDuprec, string sql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();
                if (objListDuprec != null)
                {
                    foreach (CL_Duprec item in objListDuprec)
                    {
                        if (item.dup_id <= 0)
                        {
                            // The id is not known: the installment is found by title, installment and customer.
                            NpgsqlCommand cmdBusca = new NpgsqlCommand("SELECT dup_id FROM duprec WHERE dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli ORDER BY dup_id LIMIT 1", Conn, trans);
                            cmdBusca.Parameters.AddWithValue("cod", item.dup_cod);
                            cmdBusca.Parameters.AddWithValue("parc", item.dup_parc);
                            cmdBusca.Parameters.AddWithValue("cli", item.dup_codcli);
                            item.dup_id = Convert.ToInt32(cmdBusca.ExecuteScalar() ?? 0);
                        }

                        // Each item overwrites its whole row. An id of 0 from the lookup is passed
                        // on as it is.
                        NpgsqlCommand cmdTitulo = DB_Funcoes.comandoGravacao("duprec", item, null, "dup_id", false, Conn, trans);
                        cmdTitulo.ExecuteScalar();
                    }
                }

                // sql runs after all the titles are written, so it sees their new values.
                if (!string.IsNullOrWhiteSpace(sql))
                {
                    NpgsqlCommand cmdSql = new NpgsqlCommand(sql, Conn, trans);
                    cmdSql.ExecuteNonQuery();
                }

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Joins titles into new ones in one transaction: the titles being replaced are written
        /// as the caller settled them, the new titles inserted, the settlement rows stored and sql
        /// run. "OK" or the exception text.
        /// </summary>
        public static string juntaTitulo(List<CL_Duprec> objListDuprecBaixar, List<CL_Duprec> objListDuprecNovo, List<CL_Movduprec> objListMovduprec, string sql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();
                // The titles being replaced are written first, carrying the settlement fields the
                // caller set; the new titles are inserted after them.
                if (objListDuprecBaixar != null)
                {
                    foreach (CL_Duprec item in objListDuprecBaixar)
                    {
                        if (item.dup_id <= 0)
                        {
                            // The id is not known: the installment is found by title, installment and customer.
                            NpgsqlCommand cmdBusca = new NpgsqlCommand("SELECT dup_id FROM duprec WHERE dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli ORDER BY dup_id LIMIT 1", Conn, trans);
                            cmdBusca.Parameters.AddWithValue("cod", item.dup_cod);
                            cmdBusca.Parameters.AddWithValue("parc", item.dup_parc);
                            cmdBusca.Parameters.AddWithValue("cli", item.dup_codcli);
                            item.dup_id = Convert.ToInt32(cmdBusca.ExecuteScalar() ?? 0);
                        }

                        NpgsqlCommand cmdTitulo = DB_Funcoes.comandoGravacao("duprec", item, null, "dup_id", false, Conn, trans);
                        cmdTitulo.ExecuteScalar();
                    }
                }

                if (objListDuprecNovo != null)
                {
                    foreach (CL_Duprec item in objListDuprecNovo)
                    {
                        if (item.dup_movdig == DateTime.MinValue)
                        {
                            item.dup_movdig = DateTime.Now;
                        }

                        // Each new title gets its database id back on the object. No ledger debit
                        // is written here, unlike the list form of cadDuprec.
                        NpgsqlCommand cmdTitulo = DB_Funcoes.comandoGravacao("duprec", item, null, "dup_id", true, Conn, trans);
                        object id = cmdTitulo.ExecuteScalar();

                        if (id != null && id != DBNull.Value)
                        {
                            item.dup_id = Convert.ToInt32(id);
                        }
                    }
                }

                if (objListMovduprec != null)
                {
                    foreach (CL_Movduprec objMov in objListMovduprec)
                    {
                        if (objMov.mr_movdig == DateTime.MinValue)
                        {
                            objMov.mr_movdig = DateTime.Now;
                        }

                        // Names are cut to 60 characters, and mr_recibo is left as the caller set
                        // it.
                        if (objMov.mr_cliente != null && objMov.mr_cliente.Length > 60)
                        {
                            objMov.mr_cliente = objMov.mr_cliente.Substring(0, 60);
                        }

                        NpgsqlCommand cmdMov = DB_Funcoes.comandoGravacao("movduprec", objMov, null, null, true, Conn, trans);
                        cmdMov.ExecuteNonQuery();
                    }
                }

                if (!string.IsNullOrWhiteSpace(sql))
                {
                    NpgsqlCommand cmdSql = new NpgsqlCommand(sql, Conn, trans);
                    cmdSql.ExecuteNonQuery();
                }

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Stores the remittance marks of the titles sent in a bank file (remittance number and
        /// date, bank number, bank and slip date), then sql, in one transaction. "OK" or the
        /// exception text.
        /// </summary>
        public static string atualizaBoletos(List<CL_Duprec> objListBoleto, string sql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();
                if (objListBoleto != null)
                {
                    foreach (CL_Duprec item in objListBoleto)
                    {
                        // Only these five columns change; every other field of the title stays as
                        // stored, unlike the full writes through comandoGravacao.
                        string sqlBoleto = "UPDATE duprec SET dup_remesa=@remesa, dup_dtrem=@dtrem, dup_nrbco=@nrbco, dup_bco=@bco, dup_gerbol=@gerbol WHERE ";

                        // The id is used when known. Otherwise the key may update several rows
                        // that share title, installment and customer.
                        if (item.dup_id > 0)
                        {
                            sqlBoleto += "dup_id=@id";
                        }
                        else
                        {
                            sqlBoleto += "dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli";
                        }

                        NpgsqlCommand cmd = new NpgsqlCommand(sqlBoleto, Conn, trans);
                        cmd.Parameters.AddWithValue("remesa", item.dup_remesa);
                        // An unset remittance date or slip date is stored as NULL.
                        cmd.Parameters.AddWithValue("dtrem", item.dup_dtrem == DateTime.MinValue ? (object)DBNull.Value : item.dup_dtrem);
                        // A null bank number is stored as empty text.
                        cmd.Parameters.AddWithValue("nrbco", item.dup_nrbco ?? "");
                        cmd.Parameters.AddWithValue("bco", item.dup_bco);
                        cmd.Parameters.AddWithValue("gerbol", item.dup_gerbol == DateTime.MinValue ? (object)DBNull.Value : item.dup_gerbol);
                        cmd.Parameters.AddWithValue("id", item.dup_id);
                        cmd.Parameters.AddWithValue("cod", item.dup_cod);
                        cmd.Parameters.AddWithValue("parc", item.dup_parc);
                        cmd.Parameters.AddWithValue("cli", item.dup_codcli);
                        cmd.ExecuteNonQuery();
                    }
                }

                if (!string.IsNullOrWhiteSpace(sql))
                {
                    NpgsqlCommand cmdSql = new NpgsqlCommand(sql, Conn, trans);
                    cmdSql.ExecuteNonQuery();
                }

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }

                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// dup_id of the installment dup_cod/dup_parc of the customer dup_codcli; 0 when missing
        /// or on failure.
        /// </summary>
        public static int buscaIDDuprec(CL_Duprec objDuprec, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // DESC picks the highest dup_id when several rows share the key, while the lookups
            // inside the write methods pick the lowest.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT dup_id FROM duprec WHERE dup_cod=@cod AND dup_parc=@parc AND dup_codcli=@cli ORDER BY dup_id DESC LIMIT 1", Conn);
            cmd.Parameters.AddWithValue("cod", objDuprec.dup_cod);
            cmd.Parameters.AddWithValue("parc", objDuprec.dup_parc);
            cmd.Parameters.AddWithValue("cli", objDuprec.dup_codcli);

            try
            {
                Conn.Open();
                object valor = cmd.ExecuteScalar();

                // No matching row gives 0, the same answer as a failure.
                if (valor == null || valor == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(valor);
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// The title number (dup_cod) generated for the order; 0 when it has none, -1 on failure.
        /// </summary>
        public static int verificaDuplicataPedido(int pedido, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // When the order has several titles, the lowest title number is returned.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT dup_cod FROM duprec WHERE dup_pedido=@pedido ORDER BY dup_cod LIMIT 1", Conn);
            cmd.Parameters.AddWithValue("pedido", pedido);

            try
            {
                Conn.Open();
                object valor = cmd.ExecuteScalar();

                if (valor == null || valor == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    // A dup_cod beyond the int range throws here and ends as -1.
                    return Convert.ToInt32(valor);
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return -1;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// True when title number dupl is already used. A failed check also answers true, so the
        /// caller moves on to another number.
        /// </summary>
        public static bool verificaDuplicataExiste(long dupl, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Counts across every customer and installment, so any row with that number marks it
            // as used.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM duprec WHERE dup_cod=@dupl", Conn);
            cmd.Parameters.AddWithValue("dupl", dupl);

            try
            {
                Conn.Open();
                object valor = cmd.ExecuteScalar();

                if (valor == null || valor == DBNull.Value)
                {
                    return false;
                }
                else
                {
                    // Zero rows answer false; one or more answer true.
                    return Convert.ToInt64(valor) > 0;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return true;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
