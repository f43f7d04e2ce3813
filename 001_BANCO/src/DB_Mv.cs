/*
 * Reads and writes rows of the PostgreSQL tables mv and mvnf through Npgsql, and reports failure
 * through return values rather than by throwing, except where noted. buscaMovimento lists the mv
 * rows that share one nota, serie and fornec key. gravaPreNota inserts one mvnf header and then
 * its item rows in mv inside a single transaction. Each item is linked to the header through the
 * nf_id that the header insert returns. gravaMv inserts or updates a single mv row for one item of
 * a note, choosing between the two by a lookup it runs first. All three methods rebuild the
 * inherited connection string, replace the shared static Conn, close it in a finally block when it
 * is open, and log exceptions through DB_Funcoes.gravaErro.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using Npgsql;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace BANCO
{
    /// <summary>
    /// Static data-access methods built on Conexao, from which they take CONEXAO and montaDAO to
    /// produce the connection string each method uses.
    /// </summary>
    public class DB_Mv : Conexao
    {
        /// <summary>
        /// Shared static state: every method assigns a new connection here at its start, and its
        /// finally block closes whatever Conn holds at that point.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Returns the mv rows whose mov_nfisc, mov_serie and mov_fornec equal the three arguments,
        /// in mov_nitemxml order. No match gives an empty list, and any exception gives null after
        /// logging, so callers must tell null (failure) apart from empty (no rows).
        /// </summary>
        public static List<CL_Mv> buscaMovimento(long nf_nota, string nf_serie, int nf_clicod, string con)
        {
            try
            {
                // Every method uses this order: DesmontaConexao receives con, then montaDAO is
                // given the inherited CONEXAO and its result is written back to CONEXAO. Only
                // after that is the connection created from CONEXAO.
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                // The new connection replaces the shared Conn. It is opened only after the command
                // and its parameters are ready.
                Conn = new NpgsqlConnection(CONEXAO);
                // Filters on all three key columns and sorts by mov_nitemxml so the list comes
                // back in item order. Every column is selected because each row is handed whole to
                // the CL_Mv constructor.
                string vSql = "SELECT * FROM mv WHERE mov_nfisc=@nf_nota AND mov_serie=@nf_serie AND mov_fornec=@nf_clicod" +
                " ORDER BY mov_nitemxml";
                NpgsqlCommand cmd = new NpgsqlCommand(vSql, Conn);
                // Parameter names are given without the @ prefix, and Npgsql matches them to the
                // @-placeholders in the text. nf_nota is a long, so it is sent as a 64-bit
                // integer.
                cmd.Parameters.AddWithValue("nf_nota", nf_nota);
                cmd.Parameters.AddWithValue("nf_serie", nf_serie);
                cmd.Parameters.AddWithValue("nf_clicod", nf_clicod);
                List<CL_Mv> listMv = new List<CL_Mv>();
                NpgsqlDataReader dr;

                Conn.Open();
                dr = cmd.ExecuteReader();
                // Both branches return the same list object, so a query with no rows yields an
                // empty list, never null.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // The constructor is called while the reader sits on the current row, so
                        // it reads that row's columns before Read moves on.
                        listMv.Add(new CL_Mv(dr));
                    }
                    dr.Close();
                    return listMv;
                }
                else
                { return listMv; }
            }
            catch (Exception e)
            {
                // Any exception from connecting, querying or building a CL_Mv is logged as text
                // and turned into a null result, so callers must check for null before iterating.
                DB_Funcoes.gravaErro(e.ToString());
                return null;
            }
            finally
            {
                // Close runs only when the connection is still open, so a failure that left it
                // closed does not trigger a second close.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Writes one note header and all its items as one unit and returns "OK" on success. Any
        /// other return value is an error message: either the fixed text for a header insert that
        /// returned no id, or the exception text after a rollback. Callers therefore test the
        /// result against "OK".
        /// </summary>
        public static string gravaPreNota(CL_Movnf objMovnf, List<CL_Movest> objListMovest, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The connection is opened and the transaction begun before the try block. A failure
            // in either is not logged, not rolled back, and reaches the caller as an exception.
            Conn.Open();
            // Every command below is created with this transaction, so the header and all item
            // rows are committed or rolled back together.
            NpgsqlTransaction _trans = Conn.BeginTransaction();
            try
            {
                string vSql;
                // RETURNING nf_id makes the insert yield the new row's nf_id as a one-row result.
                // That row is read below with a data reader instead of a separate query.
                vSql = "INSERT INTO mvnf (nf_nota, nf_chavenf, nf_empresa, nf_nrlote, nf_nrrecib, nf_codrec, nf_nrproto, nf_statimp, nf_statcan, nf_retcan, nf_dtcan, nf_protcan, nf_serie, nf_grupo, nf_data, nf_desc, nf_tpfrete, nf_qtdvol, nf_nrvol, nf_bruto, nf_liq, nf_transp, nf_trcida, nf_obs1, nf_obs2, nf_obs3, nf_obs4, nf_obs5, nf_placa1, nf_placa2, nf_trest, nf_trestv, nf_trcgc, nf_triest, nf_trend, nf_trespec, nf_trmarca, nf_clicod, nf_vend, nf_dupl, nf_tipo, nf_emitida, nf_totiten, nf_totnota, nf_totserv, nf_baseicm, nf_toticm, nf_totipi, nf_totcom, nf_totdesc, nf_subtri, nf_icmsub, nf_saida, nf_hora, nf_aliq, nf_frete, nf_seguro, nf_redesp, nf_acesso, nf_tnfc, nf_titec, nf_ticmc, nf_tipic, nf_tfretec, nf_ticmfrc, nf_tdescc, nf_conven, nf_voltag, nf_venda, nf_clnome, nf_cgc, nf_iest, nf_funru, nf_condic, nf_pedido, nf_lctoctb, nf_lclvct, nf_dalbetor, nf_movdig, nf_totpis, nf_totcof, nf_totissq, nf_baseiss, nf_aliqiss, nf_ttpisis, nf_ttcofis, nf_linha1, nf_linha2, nf_linha3, nf_linha4, nf_linha5, nf_linha6, nf_linha7, nf_linha8, nf_linha9, nf_linha10, nf_linha11, nf_linha12, nf_linha13, nf_cliant, nf_notaref, nf_chvref, nf_serref, nf_tiporef, nf_bcirrf, nf_irrf, nf_trcod, nf_moddoc, nf_sitdoc, nf_frtcom, nf_percom, nf_perroy, nf_dupdev, nf_codobs, nf_coleta, nf_codend, nf_pisret, nf_cofret, nf_emissao, nf_hiscod, nf_modref, nf_efd, nf_usuario, nf_nfg, nf_dhemi, nf_dhsaien, nf_formpgt, nf_indpres, nf_tpemnfe, nf_tpdigit, nf_rntc, nf_cslret, nf_tfcp, nf_ticmds, nf_ticmorg, nf_ctrnota, nf_guia)" +
                "VALUES (@nf_nota, @nf_chavenf, @nf_empresa, @nf_nrlote, @nf_nrrecib, @nf_codrec, @nf_nrproto, @nf_statimp, @nf_statcan, @nf_retcan, @nf_dtcan, @nf_protcan, @nf_serie, @nf_grupo, @nf_data, @nf_desc, @nf_tpfrete, @nf_qtdvol, @nf_nrvol, @nf_bruto, @nf_liq, @nf_transp, @nf_trcida, @nf_obs1, @nf_obs2, @nf_obs3, @nf_obs4, @nf_obs5, @nf_placa1, @nf_placa2, @nf_trest, @nf_trestv, @nf_trcgc, @nf_triest, @nf_trend, @nf_trespec, @nf_trmarca, @nf_clicod, @nf_vend, @nf_dupl, @nf_tipo, @nf_emitida, @nf_totiten, @nf_totnota, @nf_totserv, @nf_baseicm, @nf_toticm, @nf_totipi, @nf_totcom, @nf_totdesc, @nf_subtri, @nf_icmsub, @nf_saida, @nf_hora, @nf_aliq, @nf_frete, @nf_seguro, @nf_redesp, @nf_acesso, @nf_tnfc, @nf_titec, @nf_ticmc, @nf_tipic, @nf_tfretec, @nf_ticmfrc, @nf_tdescc, @nf_conven, @nf_voltag, @nf_venda, @nf_clnome, @nf_cgc, @nf_iest, @nf_funru, @nf_condic, @nf_pedido, @nf_lctoctb, @nf_lclvct, @nf_dalbetor, @nf_movdig, @nf_totpis, @nf_totcof, @nf_totissq, @nf_baseiss, @nf_aliqiss, @nf_ttpisis, @nf_ttcofis, @nf_linha1, @nf_linha2, @nf_linha3, @nf_linha4, @nf_linha5, @nf_linha6, @nf_linha7, @nf_linha8, @nf_linha9, @nf_linha10, @nf_linha11, @nf_linha12, @nf_linha13, @nf_cliant, @nf_notaref, @nf_chvref, @nf_serref, @nf_tiporef, @nf_bcirrf, @nf_irrf, @nf_trcod, @nf_moddoc, @nf_sitdoc, @nf_frtcom, @nf_percom, @nf_perroy, @nf_dupdev, @nf_codobs, @nf_coleta, @nf_codend, @nf_pisret, @nf_cofret, @nf_emissao, @nf_hiscod, @nf_modref, @nf_efd, @nf_usuario, @nf_nfg, @nf_dhemi, @nf_dhsaien, @nf_formpgt, @nf_indpres, @nf_tpemnfe, @nf_tpdigit, @nf_rntc, @nf_cslret, @nf_tfcp, @nf_ticmds, @nf_ticmorg, @nf_ctrnota, @nf_guia) RETURNING nf_id";
                NpgsqlCommand cmd = new NpgsqlCommand(vSql, Conn, _trans);
                cmd.Parameters.AddWithValue("nf_nota", objMovnf.nf_nota);
                cmd.Parameters.AddWithValue("nf_chavenf", objMovnf.nf_chavenf);
                cmd.Parameters.AddWithValue("nf_empresa", objMovnf.nf_empresa);
                cmd.Parameters.AddWithValue("nf_nrlote", objMovnf.nf_nrlote);
                cmd.Parameters.AddWithValue("nf_nrrecib", objMovnf.nf_nrrecib);
                cmd.Parameters.AddWithValue("nf_codrec", objMovnf.nf_codrec);
                cmd.Parameters.AddWithValue("nf_nrproto", objMovnf.nf_nrproto);
                cmd.Parameters.AddWithValue("nf_statimp", objMovnf.nf_statimp);
                cmd.Parameters.AddWithValue("nf_statcan", objMovnf.nf_statcan);
                cmd.Parameters.AddWithValue("nf_retcan", objMovnf.nf_retcan);
                cmd.Parameters.AddWithValue("nf_dtcan", objMovnf.nf_dtcan);
                cmd.Parameters.AddWithValue("nf_protcan", objMovnf.nf_protcan);
                cmd.Parameters.AddWithValue("nf_serie", objMovnf.nf_serie);
                cmd.Parameters.AddWithValue("nf_grupo", objMovnf.nf_grupo);
                cmd.Parameters.AddWithValue("nf_data", objMovnf.nf_data);
                cmd.Parameters.AddWithValue("nf_desc", objMovnf.nf_desc);
                cmd.Parameters.AddWithValue("nf_tpfrete", objMovnf.nf_tpfrete);
                cmd.Parameters.AddWithValue("nf_qtdvol", objMovnf.nf_qtdvol);
                cmd.Parameters.AddWithValue("nf_nrvol", objMovnf.nf_nrvol);
                cmd.Parameters.AddWithValue("nf_bruto", objMovnf.nf_bruto);
                cmd.Parameters.AddWithValue("nf_liq", objMovnf.nf_liq);
                // Values longer than 30 characters are cut to their first 29. For example, a
                // 35-character value is stored as 29 characters, a 30-character value passes
                // unchanged, and null passes as it is.
                cmd.Parameters.AddWithValue("nf_transp", objMovnf.nf_transp != null && objMovnf.nf_transp.Length > 30 ? objMovnf.nf_transp.Substring(0, 29) : objMovnf.nf_transp);
                cmd.Parameters.AddWithValue("nf_trcida", objMovnf.nf_trcida);
                cmd.Parameters.AddWithValue("nf_obs1", objMovnf.nf_obs1);
                cmd.Parameters.AddWithValue("nf_obs2", objMovnf.nf_obs2);
                cmd.Parameters.AddWithValue("nf_obs3", objMovnf.nf_obs3);
                cmd.Parameters.AddWithValue("nf_obs4", objMovnf.nf_obs4);
                cmd.Parameters.AddWithValue("nf_obs5", objMovnf.nf_obs5);
                cmd.Parameters.AddWithValue("nf_placa1", objMovnf.nf_placa1);
                cmd.Parameters.AddWithValue("nf_placa2", objMovnf.nf_placa2);
                cmd.Parameters.AddWithValue("nf_trest", objMovnf.nf_trest);
                cmd.Parameters.AddWithValue("nf_trestv", objMovnf.nf_trestv);
                cmd.Parameters.AddWithValue("nf_trcgc", objMovnf.nf_trcgc);
                cmd.Parameters.AddWithValue("nf_triest", objMovnf.nf_triest);
                cmd.Parameters.AddWithValue("nf_trend", objMovnf.nf_trend);
                cmd.Parameters.AddWithValue("nf_trespec", objMovnf.nf_trespec);
                cmd.Parameters.AddWithValue("nf_trmarca", objMovnf.nf_trmarca);
                cmd.Parameters.AddWithValue("nf_clicod", objMovnf.nf_clicod);
                // A zero value is sent as null. The column therefore never receives a literal 0
                // from this method.
                cmd.Parameters.AddWithValue("nf_vend", objMovnf.nf_vend == 0 ? (object)DBNull.Value : objMovnf.nf_vend);
                cmd.Parameters.AddWithValue("nf_dupl", objMovnf.nf_dupl);
                cmd.Parameters.AddWithValue("nf_tipo", objMovnf.nf_tipo);
                cmd.Parameters.AddWithValue("nf_emitida", objMovnf.nf_emitida);
                cmd.Parameters.AddWithValue("nf_totiten", objMovnf.nf_totiten);
                cmd.Parameters.AddWithValue("nf_totnota", objMovnf.nf_totnota);
                cmd.Parameters.AddWithValue("nf_totserv", objMovnf.nf_totserv);
                cmd.Parameters.AddWithValue("nf_baseicm", objMovnf.nf_baseicm);
                cmd.Parameters.AddWithValue("nf_toticm", objMovnf.nf_toticm);
                cmd.Parameters.AddWithValue("nf_totipi", objMovnf.nf_totipi);
                cmd.Parameters.AddWithValue("nf_totcom", objMovnf.nf_totcom);
                cmd.Parameters.AddWithValue("nf_totdesc", objMovnf.nf_totdesc);
                cmd.Parameters.AddWithValue("nf_subtri", objMovnf.nf_subtri);
                cmd.Parameters.AddWithValue("nf_icmsub", objMovnf.nf_icmsub);
                cmd.Parameters.AddWithValue("nf_saida", objMovnf.nf_saida);
                cmd.Parameters.AddWithValue("nf_hora", objMovnf.nf_hora);
                cmd.Parameters.AddWithValue("nf_aliq", objMovnf.nf_aliq);
                cmd.Parameters.AddWithValue("nf_frete", objMovnf.nf_frete);
                cmd.Parameters.AddWithValue("nf_seguro", objMovnf.nf_seguro);
                cmd.Parameters.AddWithValue("nf_redesp", objMovnf.nf_redesp);
                cmd.Parameters.AddWithValue("nf_acesso", objMovnf.nf_acesso);
                cmd.Parameters.AddWithValue("nf_tnfc", objMovnf.nf_tnfc);
                cmd.Parameters.AddWithValue("nf_titec", objMovnf.nf_titec);
                cmd.Parameters.AddWithValue("nf_ticmc", objMovnf.nf_ticmc);
                cmd.Parameters.AddWithValue("nf_tipic", objMovnf.nf_tipic);
                cmd.Parameters.AddWithValue("nf_tfretec", objMovnf.nf_tfretec);
                cmd.Parameters.AddWithValue("nf_ticmfrc", objMovnf.nf_ticmfrc);
                cmd.Parameters.AddWithValue("nf_tdescc", objMovnf.nf_tdescc);
                cmd.Parameters.AddWithValue("nf_conven", objMovnf.nf_conven);
                cmd.Parameters.AddWithValue("nf_voltag", objMovnf.nf_voltag);
                cmd.Parameters.AddWithValue("nf_venda", objMovnf.nf_venda);
                cmd.Parameters.AddWithValue("nf_clnome", objMovnf.nf_clnome);
                cmd.Parameters.AddWithValue("nf_cgc", objMovnf.nf_cgc);
                cmd.Parameters.AddWithValue("nf_iest", objMovnf.nf_iest);
                cmd.Parameters.AddWithValue("nf_funru", objMovnf.nf_funru);
                // Same rule as the other zero checks: 0 is sent as null.
                cmd.Parameters.AddWithValue("nf_condic", objMovnf.nf_condic == 0 ? (object)DBNull.Value : objMovnf.nf_condic);
                // Same rule as the other zero checks: 0 is sent as null.
                cmd.Parameters.AddWithValue("nf_pedido", objMovnf.nf_pedido == 0 ? (object)DBNull.Value : objMovnf.nf_pedido);
                cmd.Parameters.AddWithValue("nf_lctoctb", objMovnf.nf_lctoctb);
                cmd.Parameters.AddWithValue("nf_lclvct", objMovnf.nf_lclvct);
                cmd.Parameters.AddWithValue("nf_dalbetor", objMovnf.nf_dalbetor);
                // This stamps the header with the machine's current date, not a value taken from
                // the input object.
                cmd.Parameters.AddWithValue("nf_movdig", DateTime.Now.Date);
                cmd.Parameters.AddWithValue("nf_totpis", objMovnf.nf_totpis);
                cmd.Parameters.AddWithValue("nf_totcof", objMovnf.nf_totcof);
                cmd.Parameters.AddWithValue("nf_totissq", objMovnf.nf_totissq);
                cmd.Parameters.AddWithValue("nf_baseiss", objMovnf.nf_baseiss);
                cmd.Parameters.AddWithValue("nf_aliqiss", objMovnf.nf_aliqiss);
                cmd.Parameters.AddWithValue("nf_ttpisis", objMovnf.nf_ttpisis);
                cmd.Parameters.AddWithValue("nf_ttcofis", objMovnf.nf_ttcofis);
                cmd.Parameters.AddWithValue("nf_linha1", objMovnf.nf_linha1);
                cmd.Parameters.AddWithValue("nf_linha2", objMovnf.nf_linha2);
                cmd.Parameters.AddWithValue("nf_linha3", objMovnf.nf_linha3);
                cmd.Parameters.AddWithValue("nf_linha4", objMovnf.nf_linha4);
                cmd.Parameters.AddWithValue("nf_linha5", objMovnf.nf_linha5);
                cmd.Parameters.AddWithValue("nf_linha6", objMovnf.nf_linha6);
                cmd.Parameters.AddWithValue("nf_linha7", objMovnf.nf_linha7);
                cmd.Parameters.AddWithValue("nf_linha8", objMovnf.nf_linha8);
                cmd.Parameters.AddWithValue("nf_linha9", objMovnf.nf_linha9);
                cmd.Parameters.AddWithValue("nf_linha10", objMovnf.nf_linha10);
                cmd.Parameters.AddWithValue("nf_linha11", objMovnf.nf_linha11);
                cmd.Parameters.AddWithValue("nf_linha12", objMovnf.nf_linha12);
                cmd.Parameters.AddWithValue("nf_linha13", objMovnf.nf_linha13);
                cmd.Parameters.AddWithValue("nf_cliant", objMovnf.nf_cliant);
                cmd.Parameters.AddWithValue("nf_notaref", objMovnf.nf_notaref);
                cmd.Parameters.AddWithValue("nf_chvref", objMovnf.nf_chvref);
                cmd.Parameters.AddWithValue("nf_serref", objMovnf.nf_serref);
                cmd.Parameters.AddWithValue("nf_tiporef", objMovnf.nf_tiporef);
                cmd.Parameters.AddWithValue("nf_bcirrf", objMovnf.nf_bcirrf);
                cmd.Parameters.AddWithValue("nf_irrf", objMovnf.nf_irrf);
                cmd.Parameters.AddWithValue("nf_trcod", objMovnf.nf_trcod);
                cmd.Parameters.AddWithValue("nf_moddoc", objMovnf.nf_moddoc);
                cmd.Parameters.AddWithValue("nf_sitdoc", objMovnf.nf_sitdoc);
                cmd.Parameters.AddWithValue("nf_frtcom", objMovnf.nf_frtcom);
                cmd.Parameters.AddWithValue("nf_percom", objMovnf.nf_percom);
                cmd.Parameters.AddWithValue("nf_perroy", objMovnf.nf_perroy);
                cmd.Parameters.AddWithValue("nf_dupdev", objMovnf.nf_dupdev);
                cmd.Parameters.AddWithValue("nf_codobs", objMovnf.nf_codobs);
                cmd.Parameters.AddWithValue("nf_coleta", objMovnf.nf_coleta);
                cmd.Parameters.AddWithValue("nf_codend", objMovnf.nf_codend);
                cmd.Parameters.AddWithValue("nf_pisret", objMovnf.nf_pisret);
                cmd.Parameters.AddWithValue("nf_cofret", objMovnf.nf_cofret);
                cmd.Parameters.AddWithValue("nf_emissao", objMovnf.nf_emissao);
                cmd.Parameters.AddWithValue("nf_hiscod", objMovnf.nf_hiscod);
                cmd.Parameters.AddWithValue("nf_modref", objMovnf.nf_modref);
                cmd.Parameters.AddWithValue("nf_efd", objMovnf.nf_efd);
                cmd.Parameters.AddWithValue("nf_usuario", objMovnf.nf_usuario);
                cmd.Parameters.AddWithValue("nf_nfg", objMovnf.nf_nfg);
                cmd.Parameters.AddWithValue("nf_dhemi", objMovnf.nf_dhemi);
                cmd.Parameters.AddWithValue("nf_dhsaien", objMovnf.nf_dhsaien);
                cmd.Parameters.AddWithValue("nf_formpgt", objMovnf.nf_formpgt);
                cmd.Parameters.AddWithValue("nf_indpres", objMovnf.nf_indpres);
                cmd.Parameters.AddWithValue("nf_tpemnfe", objMovnf.nf_tpemnfe);
                cmd.Parameters.AddWithValue("nf_tpdigit", objMovnf.nf_tpdigit);
                cmd.Parameters.AddWithValue("nf_rntc", objMovnf.nf_rntc);
                cmd.Parameters.AddWithValue("nf_cslret", objMovnf.nf_cslret);
                cmd.Parameters.AddWithValue("nf_tfcp", objMovnf.nf_tfcp);
                cmd.Parameters.AddWithValue("nf_ticmds", objMovnf.nf_ticmds);
                cmd.Parameters.AddWithValue("nf_ticmorg", objMovnf.nf_ticmorg);
                cmd.Parameters.AddWithValue("nf_ctrnota", objMovnf.nf_ctrnota);
                cmd.Parameters.AddWithValue("nf_guia", objMovnf.nf_guia);

                // nf_id is assigned only on the branch that reads the returned row, and only that
                // branch goes on to insert the items.
                int nf_id;

                // The header insert runs when ExecuteReader is called. The using block makes sure
                // the reader is disposed on every path, including exceptions.
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows && reader.Read())
                    {
                        // Convert.ToInt32 narrows the returned value to int. A value outside the
                        // int range throws OverflowException, which reaches the catch and rolls
                        // back the whole note.
                        nf_id = Convert.ToInt32(reader["nf_id"]);
                        // The reader has to be closed before the item commands run, because Npgsql
                        // allows only one open reader per connection and the item inserts use this
                        // same connection.
                        reader.Close();
                        // The item insert text is built once and reused for every item; only the
                        // parameter values change from one command to the next.
                        vSql = "INSERT INTO mv (mov_data, mov_tipo, mov_qtdade, mov_valor, mov_vbruto, est_cod, est_codant, est_tpprod, est_ngrupo, est_nsgrup, est_nome, est_nome2, est_nome3, est_nome4, mov_valor1, mov_fornec, mov_nfisc, mov_ccusto, mov_serie, mov_vend, mov_comis, mov_frete, mov_dficm, mov_ipi, mov_diver, mov_vcussd, mov_totcus, mov_base, mov_imp, mov_isen, mov_outra, mov_subtri, mov_icmsub, mov_basei, mov_iseni, mov_outrai, mov_ntoper, mov_contab, mov_alicm, mov_alipi, mov_desc, est_unid, mov_tribut, mov_pedido, mov_issqn, mov_vldesc, mov_irret, mov_strib, mov_pcomis, mov_pcompr, mov_cfisc, mov_conta, mov_venda, mov_receit, mov_conven, mov_cgc, mov_iest, mov_ende, mov_cida, mov_clnome, mov_vlpis, mov_vlcof, mov_dthora, mov_mvesto, mov_bico, mov_tanque, mov_dalbetor, mov_movdig, mov_bufst, mov_iufst, mov_trist, mov_forant, mov_alissq, mov_vlissq, mov_aliqst, mov_stpis, mov_stcof, mov_alpis, mov_alcof, mov_nrscla, mov_nrclas, mov_codobs, mov_codend, mov_efdpis, mov_efddt, mov_origem, mov_bcpis, mov_bccof, mov_pisret, mov_cofret, mov_alsimp, mov_credsp, mov_seguro, mov_acesso, mov_modbc, mov_di, mov_dtdi, mov_locdes, mov_ufdes, mov_dtdes, mov_codfab, mov_adicao, mov_efdcof, mov_impxml, mov_ean, mov_eantri, mov_tpserv, mov_bcii, mov_dspadu, mov_vlii, mov_vliof, mov_usuar, mov_cstipi, mov_nfdev, mov_devtot, mov_serdev, mov_qtddev, mov_rgarma, mov_especi, mov_emiten, mov_vlrtab, mov_tiptab, mov_nfg, mov_totimp, mov_aliqtf, mov_xped, mov_nitped, mov_nrlote, mov_vafrmm, mov_tpinte, mov_cnpjad, mov_ufadq, mov_ctrreg, mov_medic, mov_pfcp, mov_vfcp, mov_picmds, mov_vicmds, mov_bicmds, mov_condic, mov_nfid, mov_fci, mov_bcst, mov_rdst, mov_vicmpr, mov_bicmpr, mov_basest, mov_unitst) " +
                            "VALUES(@mov_data, @mov_tipo, @mov_qtdade, @mov_valor, @mov_vbruto, @est_cod, @est_codant, @est_tpprod, @est_ngrupo, @est_nsgrup, @est_nome,@est_nome2, @est_nome3, @est_nome4, @mov_valor1, @mov_fornec, @mov_nfisc, @mov_ccusto, @mov_serie, @mov_vend, @mov_comis, @mov_frete, @mov_dficm, @mov_ipi, @mov_diver, @mov_vcussd, @mov_totcus, @mov_base, @mov_imp, @mov_isen, @mov_outra, @mov_subtri, @mov_icmsub, @mov_basei, @mov_iseni, @mov_outrai, @mov_ntoper, @mov_contab, @mov_alicm, @mov_alipi, @mov_desc, @est_unid, @mov_tribut, @mov_pedido, @mov_issqn, @mov_vldesc, @mov_irret, @mov_strib, @mov_pcomis, @mov_pcompr, @mov_cfisc, @mov_conta, @mov_venda, @mov_receit, @mov_conven, @mov_cgc, @mov_iest, @mov_ende, @mov_cida, @mov_clnome, @mov_vlpis, @mov_vlcof, @mov_dthora, @mov_mvesto, @mov_bico, @mov_tanque, @mov_dalbetor, @mov_movdig, @mov_bufst, @mov_iufst, @mov_trist, @mov_forant, @mov_alissq, @mov_vlissq, @mov_aliqst, @mov_stpis, @mov_stcof, @mov_alpis, @mov_alcof, @mov_nrscla, @mov_nrclas, @mov_codobs, @mov_codend, @mov_efdpis, @mov_efddt, @mov_origem, @mov_bcpis, @mov_bccof, @mov_pisret, @mov_cofret, @mov_alsimp, @mov_credsp, @mov_seguro, @mov_acesso, @mov_modbc, @mov_di, @mov_dtdi, @mov_locdes, @mov_ufdes, @mov_dtdes, @mov_codfab, @mov_adicao, @mov_efdcof, @mov_impxml, @mov_ean, @mov_eantri, @mov_tpserv, @mov_bcii, @mov_dspadu, @mov_vlii, @mov_vliof, @mov_usuar, @mov_cstipi, @mov_nfdev, @mov_devtot, @mov_serdev, @mov_qtddev, @mov_rgarma, @mov_especi, @mov_emiten, @mov_vlrtab, @mov_tiptab, @mov_nfg, @mov_totimp, @mov_aliqtf, @mov_xped, @mov_nitped, @mov_nrlote, @mov_vafrmm, @mov_tpinte, @mov_cnpjad, @mov_ufadq, @mov_ctrreg, @mov_medic, @mov_pfcp, @mov_vfcp, @mov_picmds, @mov_vicmds, @mov_bicmds, @mov_condic, @mov_nfid, @mov_fci, @mov_bcst, @mov_rdst, @mov_vicmpr, @mov_bicmpr, @mov_basest, @mov_unitst)";
                        // Items are inserted in list order. An empty list still commits the header
                        // alone and returns "OK". A null list throws here, which rolls back the
                        // header.
                        foreach (CL_Movest objMovest in objListMovest)
                        {
                            // A new command for each item keeps parameters from the previous row
                            // from carrying over, and every command joins the same transaction.
                            cmd = new NpgsqlCommand(vSql, Conn, _trans);
                            cmd.Parameters.AddWithValue("mov_data", objMovest.mov_data);
                            cmd.Parameters.AddWithValue("mov_tipo", objMovest.mov_tipo);
                            cmd.Parameters.AddWithValue("mov_qtdade", objMovest.mov_qtdade);
                            cmd.Parameters.AddWithValue("mov_valor", objMovest.mov_valor);
                            cmd.Parameters.AddWithValue("mov_vbruto", objMovest.mov_vbruto);
                            cmd.Parameters.AddWithValue("est_cod", objMovest.est_cod);
                            cmd.Parameters.AddWithValue("est_codant", objMovest.est_codant);
                            cmd.Parameters.AddWithValue("est_tpprod", objMovest.est_tpprod);
                            cmd.Parameters.AddWithValue("est_ngrupo", objMovest.est_ngrupo);
                            cmd.Parameters.AddWithValue("est_nsgrup", objMovest.est_nsgrup);
                            cmd.Parameters.AddWithValue("est_nome", objMovest.est_nome);
                            cmd.Parameters.AddWithValue("est_nome2", objMovest.est_nome2);
                            cmd.Parameters.AddWithValue("est_nome3", objMovest.est_nome3);
                            cmd.Parameters.AddWithValue("est_nome4", objMovest.est_nome4);
                            cmd.Parameters.AddWithValue("mov_valor1", objMovest.mov_valor1);
                            // The note key columns come from each item, not from the header. These
                            // are the values buscaMovimento later matches against.
                            cmd.Parameters.AddWithValue("mov_fornec", objMovest.mov_fornec);
                            cmd.Parameters.AddWithValue("mov_nfisc", objMovest.mov_nfisc);
                            cmd.Parameters.AddWithValue("mov_ccusto", objMovest.mov_ccusto);
                            cmd.Parameters.AddWithValue("mov_serie", objMovest.mov_serie);
                            // Same rule as the header's zero checks: a zero value is sent as null.
                            cmd.Parameters.AddWithValue("mov_vend", objMovest.mov_vend == 0 ? (object)DBNull.Value : objMovest.mov_vend);
                            cmd.Parameters.AddWithValue("mov_comis", objMovest.mov_comis);
                            cmd.Parameters.AddWithValue("mov_frete", objMovest.mov_frete);
                            cmd.Parameters.AddWithValue("mov_dficm", objMovest.mov_dficm);
                            cmd.Parameters.AddWithValue("mov_ipi", objMovest.mov_ipi);
                            cmd.Parameters.AddWithValue("mov_diver", objMovest.mov_diver);
                            cmd.Parameters.AddWithValue("mov_vcussd", objMovest.mov_vcussd);
                            cmd.Parameters.AddWithValue("mov_totcus", objMovest.mov_totcus);
                            cmd.Parameters.AddWithValue("mov_base", objMovest.mov_base);
                            cmd.Parameters.AddWithValue("mov_imp", objMovest.mov_imp);
                            cmd.Parameters.AddWithValue("mov_isen", objMovest.mov_isen);
                            cmd.Parameters.AddWithValue("mov_outra", objMovest.mov_outra);
                            cmd.Parameters.AddWithValue("mov_subtri", objMovest.mov_subtri);
                            cmd.Parameters.AddWithValue("mov_icmsub", objMovest.mov_icmsub);
                            cmd.Parameters.AddWithValue("mov_basei", objMovest.mov_basei);
                            cmd.Parameters.AddWithValue("mov_iseni", objMovest.mov_iseni);
                            cmd.Parameters.AddWithValue("mov_outrai", objMovest.mov_outrai);
                            cmd.Parameters.AddWithValue("mov_ntoper", objMovest.mov_ntoper);
                            cmd.Parameters.AddWithValue("mov_contab", objMovest.mov_contab);
                            cmd.Parameters.AddWithValue("mov_alicm", objMovest.mov_alicm);
                            cmd.Parameters.AddWithValue("mov_alipi", objMovest.mov_alipi);
                            cmd.Parameters.AddWithValue("mov_desc", objMovest.mov_desc);
                            cmd.Parameters.AddWithValue("est_unid", objMovest.est_unid);
                            cmd.Parameters.AddWithValue("mov_tribut", objMovest.mov_tribut);
                            // Unlike the header's nf_pedido, a zero here is stored as 0 rather
                            // than null.
                            cmd.Parameters.AddWithValue("mov_pedido", objMovest.mov_pedido);
                            cmd.Parameters.AddWithValue("mov_issqn", objMovest.mov_issqn);
                            cmd.Parameters.AddWithValue("mov_vldesc", objMovest.mov_vldesc);
                            cmd.Parameters.AddWithValue("mov_irret", objMovest.mov_irret);
                            cmd.Parameters.AddWithValue("mov_strib", objMovest.mov_strib);
                            cmd.Parameters.AddWithValue("mov_pcomis", objMovest.mov_pcomis);
                            cmd.Parameters.AddWithValue("mov_pcompr", objMovest.mov_pcompr);
                            cmd.Parameters.AddWithValue("mov_cfisc", objMovest.mov_cfisc);
                            cmd.Parameters.AddWithValue("mov_conta", objMovest.mov_conta);
                            cmd.Parameters.AddWithValue("mov_venda", objMovest.mov_venda);
                            cmd.Parameters.AddWithValue("mov_receit", objMovest.mov_receit);
                            cmd.Parameters.AddWithValue("mov_conven", objMovest.mov_conven);
                            cmd.Parameters.AddWithValue("mov_cgc", objMovest.mov_cgc);
                            cmd.Parameters.AddWithValue("mov_iest", objMovest.mov_iest);
                            cmd.Parameters.AddWithValue("mov_ende", objMovest.mov_ende);
                            cmd.Parameters.AddWithValue("mov_cida", objMovest.mov_cida);
                            cmd.Parameters.AddWithValue("mov_clnome", objMovest.mov_clnome);
                            cmd.Parameters.AddWithValue("mov_vlpis", objMovest.mov_vlpis);
                            cmd.Parameters.AddWithValue("mov_vlcof", objMovest.mov_vlcof);
                            // Null becomes an empty string, and otherwise every space is removed.
                            // For example, "10 45" is stored as "1045".
                            cmd.Parameters.AddWithValue("mov_dthora", objMovest.mov_dthora == null ? "" : objMovest.mov_dthora.Replace(" ", ""));
                            cmd.Parameters.AddWithValue("mov_mvesto", objMovest.mov_mvesto);
                            cmd.Parameters.AddWithValue("mov_bico", objMovest.mov_bico);
                            cmd.Parameters.AddWithValue("mov_tanque", objMovest.mov_tanque);
                            cmd.Parameters.AddWithValue("mov_dalbetor", objMovest.mov_dalbetor);
                            // The header gets only today's date in nf_movdig, while each item gets
                            // the full current date and time. Items of one note can therefore
                            // differ by the time that passes between their inserts.
                            cmd.Parameters.AddWithValue("mov_movdig", DateTime.Now);
                            cmd.Parameters.AddWithValue("mov_bufst", objMovest.mov_bufst);
                            cmd.Parameters.AddWithValue("mov_iufst", objMovest.mov_iufst);
                            cmd.Parameters.AddWithValue("mov_trist", objMovest.mov_trist);
                            cmd.Parameters.AddWithValue("mov_forant", objMovest.mov_forant);
                            cmd.Parameters.AddWithValue("mov_alissq", objMovest.mov_alissq);
                            cmd.Parameters.AddWithValue("mov_vlissq", objMovest.mov_vlissq);
                            cmd.Parameters.AddWithValue("mov_aliqst", objMovest.mov_aliqst);
                            cmd.Parameters.AddWithValue("mov_stpis", objMovest.mov_stpis);
                            cmd.Parameters.AddWithValue("mov_stcof", objMovest.mov_stcof);
                            cmd.Parameters.AddWithValue("mov_alpis", objMovest.mov_alpis);
                            cmd.Parameters.AddWithValue("mov_alcof", objMovest.mov_alcof);
                            cmd.Parameters.AddWithValue("mov_nrscla", objMovest.mov_nrscla);
                            cmd.Parameters.AddWithValue("mov_nrclas", objMovest.mov_nrclas);
                            cmd.Parameters.AddWithValue("mov_codobs", objMovest.mov_codobs);
                            cmd.Parameters.AddWithValue("mov_codend", objMovest.mov_codend);
                            cmd.Parameters.AddWithValue("mov_efdpis", objMovest.mov_efdpis);
                            cmd.Parameters.AddWithValue("mov_efddt", objMovest.mov_efddt);
                            cmd.Parameters.AddWithValue("mov_origem", objMovest.mov_origem);
                            cmd.Parameters.AddWithValue("mov_bcpis", objMovest.mov_bcpis);
                            cmd.Parameters.AddWithValue("mov_bccof", objMovest.mov_bccof);
                            cmd.Parameters.AddWithValue("mov_pisret", objMovest.mov_pisret);
                            cmd.Parameters.AddWithValue("mov_cofret", objMovest.mov_cofret);
                            cmd.Parameters.AddWithValue("mov_alsimp", objMovest.mov_alsimp);
                            cmd.Parameters.AddWithValue("mov_credsp", objMovest.mov_credsp);
                            cmd.Parameters.AddWithValue("mov_seguro", objMovest.mov_seguro);
                            cmd.Parameters.AddWithValue("mov_acesso", objMovest.mov_acesso);
                            cmd.Parameters.AddWithValue("mov_modbc", objMovest.mov_modbc);
                            cmd.Parameters.AddWithValue("mov_di", objMovest.mov_di);
                            // An empty or missing string is sent as null.
                            cmd.Parameters.AddWithValue("mov_dtdi", string.IsNullOrEmpty(objMovest.mov_dtdi) ? (object)DBNull.Value : objMovest.mov_dtdi);
                            cmd.Parameters.AddWithValue("mov_locdes", objMovest.mov_locdes);
                            cmd.Parameters.AddWithValue("mov_ufdes", objMovest.mov_ufdes);
                            // Same rule as mov_dtdi: an empty or missing string is sent as null.
                            cmd.Parameters.AddWithValue("mov_dtdes", string.IsNullOrEmpty(objMovest.mov_dtdes) ? (object)DBNull.Value : objMovest.mov_dtdes);
                            cmd.Parameters.AddWithValue("mov_codfab", objMovest.mov_codfab);
                            cmd.Parameters.AddWithValue("mov_adicao", objMovest.mov_adicao);
                            cmd.Parameters.AddWithValue("mov_efdcof", objMovest.mov_efdcof);
                            cmd.Parameters.AddWithValue("mov_impxml", objMovest.mov_impxml);
                            cmd.Parameters.AddWithValue("mov_ean", objMovest.mov_ean);
                            cmd.Parameters.AddWithValue("mov_eantri", objMovest.mov_eantri);
                            cmd.Parameters.AddWithValue("mov_tpserv", objMovest.mov_tpserv);
                            cmd.Parameters.AddWithValue("mov_bcii", objMovest.mov_bcii);
                            cmd.Parameters.AddWithValue("mov_dspadu", objMovest.mov_dspadu);
                            cmd.Parameters.AddWithValue("mov_vlii", objMovest.mov_vlii);
                            cmd.Parameters.AddWithValue("mov_vliof", objMovest.mov_vliof);
                            cmd.Parameters.AddWithValue("mov_usuar", objMovest.mov_usuar);
                            cmd.Parameters.AddWithValue("mov_cstipi", objMovest.mov_cstipi);
                            cmd.Parameters.AddWithValue("mov_nfdev", objMovest.mov_nfdev);
                            cmd.Parameters.AddWithValue("mov_devtot", objMovest.mov_devtot);
                            cmd.Parameters.AddWithValue("mov_serdev", objMovest.mov_serdev);
                            cmd.Parameters.AddWithValue("mov_qtddev", objMovest.mov_qtddev);
                            cmd.Parameters.AddWithValue("mov_rgarma", objMovest.mov_rgarma);
                            cmd.Parameters.AddWithValue("mov_especi", objMovest.mov_especi);
                            cmd.Parameters.AddWithValue("mov_emiten", objMovest.mov_emiten);
                            cmd.Parameters.AddWithValue("mov_vlrtab", objMovest.mov_vlrtab);
                            cmd.Parameters.AddWithValue("mov_tiptab", objMovest.mov_tiptab);
                            cmd.Parameters.AddWithValue("mov_nfg", objMovest.mov_nfg);
                            cmd.Parameters.AddWithValue("mov_totimp", objMovest.mov_totimp);
                            cmd.Parameters.AddWithValue("mov_aliqtf", objMovest.mov_aliqtf);
                            cmd.Parameters.AddWithValue("mov_xped", objMovest.mov_xped);
                            cmd.Parameters.AddWithValue("mov_nitped", objMovest.mov_nitped);
                            cmd.Parameters.AddWithValue("mov_nrlote", objMovest.mov_nrlote);
                            cmd.Parameters.AddWithValue("mov_vafrmm", objMovest.mov_vafrmm);
                            cmd.Parameters.AddWithValue("mov_tpinte", objMovest.mov_tpinte);
                            cmd.Parameters.AddWithValue("mov_cnpjad", objMovest.mov_cnpjad);
                            cmd.Parameters.AddWithValue("mov_ufadq", objMovest.mov_ufadq);
                            // Values longer than 40 characters are cut to their first 39. For
                            // example, a 45-character value is stored as 39 characters, a
                            // 40-character value passes unchanged, and null passes as it is.
                            cmd.Parameters.AddWithValue("mov_ctrreg", objMovest.mov_ctrreg != null && objMovest.mov_ctrreg.Length > 40 ? objMovest.mov_ctrreg.Substring(0, 39) : objMovest.mov_ctrreg);
                            cmd.Parameters.AddWithValue("mov_medic", objMovest.mov_medic);
                            cmd.Parameters.AddWithValue("mov_pfcp", objMovest.mov_pfcp);
                            cmd.Parameters.AddWithValue("mov_vfcp", objMovest.mov_vfcp);
                            cmd.Parameters.AddWithValue("mov_picmds", objMovest.mov_picmds);
                            cmd.Parameters.AddWithValue("mov_vicmds", objMovest.mov_vicmds);
                            cmd.Parameters.AddWithValue("mov_bicmds", objMovest.mov_bicmds);
                            // Unlike the header's nf_condic, a zero here is stored as 0 rather
                            // than null.
                            cmd.Parameters.AddWithValue("mov_condic", objMovest.mov_condic);
                            // Every item carries the header's nf_id, which links the mv rows to
                            // the mvnf row written above.
                            cmd.Parameters.AddWithValue("mov_nfid", nf_id);
                            cmd.Parameters.AddWithValue("mov_fci", objMovest.mov_fci);
                            cmd.Parameters.AddWithValue("mov_bcst", objMovest.mov_bcst);
                            cmd.Parameters.AddWithValue("mov_rdst", objMovest.mov_rdst);
                            cmd.Parameters.AddWithValue("mov_vicmpr", objMovest.mov_vicmpr);
                            cmd.Parameters.AddWithValue("mov_bicmpr", objMovest.mov_bicmpr);
                            cmd.Parameters.AddWithValue("mov_basest", objMovest.mov_basest);
                            cmd.Parameters.AddWithValue("mov_unitst", objMovest.mov_unitst);

                            // ExecuteScalar runs the INSERT, and its return value is ignored. An
                            // exception on any item stops the loop and rolls back the header
                            // together with the items already written.
                            cmd.ExecuteScalar();
                        }
                    }
                    else
                    {
                        // Returning here skips Commit, so the header insert is never committed.
                        // The transaction is neither committed nor explicitly rolled back before
                        // the finally block closes the connection.
                        return "Não foi possível identificar o ID da nf";
                    }
                }

                
                // Commit is reached only after the header id was read and every item insert
                // succeeded.
                _trans.Commit();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // Rollback runs after logging, so the log records the original error. The full
                // exception text is then returned in place of "OK".
                _trans.Rollback();
                return e.ToString();
            }
            finally
            {
                // Runs on every path that got past Open: success, the early return for a missing
                // id, and the rollback path.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Saves one item of a note. It first looks for an mv row with the same note key and item
        /// number, then inserts a new row when none exists, or updates the found row by its
        /// mov_lcto. It returns "OK", "ERRO", or the exception text.
        /// </summary>
        public static string gravaMv(CL_Mv objMv, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Unlike gravaPreNota, Open happens inside the try, so a connection failure is logged
            // and returned as text. No transaction is used, so the lookup and the write are
            // separate statements.
            try
            {
                Conn.Open();
                // The lookup uses the same three-column key as buscaMovimento plus the item
                // number, so it targets one item of one note.
                string vSql = "SELECT mov_lcto FROM mv WHERE mov_nfisc=@mov_nfisc AND mov_serie=@mov_serie AND mov_fornec=@mov_fornec AND mov_nitemxml=@mov_nitemxml";
                NpgsqlCommand cmd = new NpgsqlCommand(vSql, Conn);
                cmd.Parameters.AddWithValue("mov_nfisc", objMv.mov_nfisc);
                cmd.Parameters.AddWithValue("mov_fornec", objMv.mov_fornec);
                cmd.Parameters.AddWithValue("mov_serie", objMv.mov_serie);
                // The SQL column is mov_nitemxml, but the value comes from the object's mov_nitem
                // property. The insert and update below use the same property.
                cmd.Parameters.AddWithValue("mov_nitemxml", objMv.mov_nitem);
                List<CL_Mv> listMv = new List<CL_Mv>();
                NpgsqlDataReader dr;
                // resultOp records the lookup outcome: 0 when no row matched, 1 when a row was
                // read, and 2 when the reader reported rows but Read returned false.
                int resultOp=0;
                int lcto = 0;
                dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        resultOp = 1;
                        // Only the first matching row is read, and a null mov_lcto becomes 0. For
                        // example, a row with mov_lcto 57 sets lcto to 57, and the UPDATE then
                        // uses 57 to find the row.
                        lcto = dr["mov_lcto"] is DBNull ? 0: Convert.ToInt32(dr["mov_lcto"]);
                    }else
                    {
                        resultOp=2;
                    }
                }
                else
                {
                    resultOp =0;
                }
                // The reader must be closed before the insert or update command runs on the same
                // connection.
                dr.Close();
                
                // Case 0 inserts a new row holding the key columns, the product fields, the
                // quantity and mov_vcussd. Columns not listed take their column defaults.
                if (resultOp == 0)
                {
                    vSql = "INSERT INTO mv (est_cod, est_nome, est_nome2, est_nome3, est_nome4, est_ngrupo, est_nsgrup, mov_nitemxml, mov_nfisc, mov_serie, mov_fornec,"+
                        "mov_qtdade, mov_vcussd) VALUES (@est_cod, @est_nome, @est_nome2, @est_nome3, @est_nome4, @est_ngrupo, @est_nsgrup, @mov_nitem, @mov_nfisc, @mov_serie, @mov_fornec,"+
                        "@mov_qtdade, @mov_vcussd)";
                }
                else if (resultOp == 1)
                {
                    // Case 1 rewrites the row found by mov_lcto and item number, not by the note
                    // key, and leaves the note key columns as they were. If mov_lcto was null,
                    // lcto is 0 and the WHERE clause looks for mov_lcto = 0.
                    vSql = "UPDATE mv SET mov_qtdade=@mov_qtdade, est_cod=@est_cod, est_ngrupo=@est_ngrupo, est_nsgrup=@est_nsgrup, est_nome=@est_nome, est_nome2=@est_nome2, est_nome3=@est_nome3, est_nome4=@est_nome4, mov_vcussd=@mov_vcussd " +
                        "WHERE mov_lcto=@lcto AND mov_nitemxml=@mov_nitem";

                }
                else
                {
                    // Case 2 writes nothing and returns "ERRO"; the finally block still closes the
                    // connection.
                    return "ERRO";
                }
                // One parameter set is built for both statements. The insert text does not
                // reference @lcto, and the update text does not reference @mov_nfisc, @mov_serie
                // or @mov_fornec.
                cmd = new NpgsqlCommand(vSql, Conn);
                cmd.Parameters.AddWithValue("est_cod", objMv.est_cod);
                cmd.Parameters.AddWithValue("est_nome", objMv.est_nome);
                cmd.Parameters.AddWithValue("est_nome2", objMv.est_nome2);
                cmd.Parameters.AddWithValue("est_nome3", objMv.est_nome3);
                cmd.Parameters.AddWithValue("est_nome4", objMv.est_nome4);
                cmd.Parameters.AddWithValue("est_ngrupo", objMv.est_ngrupo);
                cmd.Parameters.AddWithValue("est_nsgrup", objMv.est_nsgrup);
                cmd.Parameters.AddWithValue("mov_nitem", objMv.mov_nitem);
                cmd.Parameters.AddWithValue("mov_nfisc", objMv.mov_nfisc);
                cmd.Parameters.AddWithValue("mov_fornec", objMv.mov_fornec);
                cmd.Parameters.AddWithValue("mov_serie", objMv.mov_serie);
                cmd.Parameters.AddWithValue("mov_qtdade", objMv.mov_qtdade);
                cmd.Parameters.AddWithValue("mov_vcussd", objMv.mov_vcussd);
                cmd.Parameters.AddWithValue("lcto", lcto);
                // The statement's result is ignored, so an UPDATE that matches no row still
                // returns "OK".
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // The exception text is returned instead of "OK", so callers detect success by
                // comparing the result with "OK".
                return e.ToString();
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
