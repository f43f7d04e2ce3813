/*
 * Records fiscal notes in PostgreSQL through Npgsql and reads, re-stamps or removes them later.
 * gravaNF writes a note header plus its items, XML tax rows, lots, payments, receivable and
 * payable titles, ledger lines, reminders, non-sale records and a credit entry, all in one
 * transaction. The rest are queries, atualizaProtocolo's status batches and excluiNF's deletions,
 * keyed by the same nf_id, number, series, client or access key. Every method first runs
 * DB_Funcoes.DesmontaConexao on the caller's descriptor and stores Conexao.montaDAO's result back
 * in the static Conexao.CONEXAO. It then builds a new NpgsqlConnection into the static Conn and
 * closes it in a finally block. Failures are logged through DB_Funcoes.gravaErro and reported by
 * return value: strings carry "OK" or error text, lists come back null, and numbers fall back to 0
 * or a negative sentinel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// Holds no instance state: every member is static, so each routine depends only on its
    /// arguments and on the shared static fields Conexao.CONEXAO and Conn. The base class Conexao
    /// is reached through those static members, never through an instance.
    /// </summary>
    public class DB_Movnf : Conexao
    {
        /// <summary>
        /// Shared by every method of the class. Each call stores a fresh connection here before
        /// opening it, and each finally block closes the connection this property refers to when
        /// the block runs. So the property always names the connection opened most recently by any
        /// caller.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns "OK" after a commit, or a message text otherwise. The order is fixed: insert
        /// movnf and read its new nf_id, then regular items with their side rows, then industry
        /// items, payments, receivable titles, payable titles, non-sale rows, the credit entry, the
        /// TEF update and finally sqlAtt. Each list argument may be null, and that block is then
        /// skipped. An exception at any step rolls back the whole transaction, and the text
        /// returned starts with a fixed failure sentence followed by the full exception text.
        /// </summary>
        public static string gravaNF(CL_Movnf objMovnf, List<CL_Movest> objListMovest, List<CL_Duprec> objListDuprec, List<CL_Duppag> objListDuppag,
             List<CL_FormaPgto> objListPgto, string sqlAtt, List<CL_Naovenda> objListNaoVenda, CL_MovCreditos objMovcredito, List<CL_Movest> objListMovestIndustria, string con)
        {
            // DesmontaConexao runs on the caller's descriptor before montaDAO reads
            // Conexao.CONEXAO. montaDAO's return value overwrites that same static field, and the
            // new connection is built from it. Every method below opens with this same three-step
            // preamble in this order.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Opening the connection and beginning the transaction happen before the try block. A
            // failure to connect therefore propagates to the caller as an exception instead of
            // becoming an error string, and the finally block below is never reached for it.
            Conn.Open();
            // Every command in this method is created with this transaction. The note, its items,
            // titles, payments and the optional sqlAtt statement therefore become visible together
            // on Commit or are all discarded together on Rollback.
            NpgsqlTransaction tran = Conn.BeginTransaction();

            try
            {
                #region insert movnf
                // The batch first sets the session datestyle to DMY, so date text that PostgreSQL
                // must parse is read as day, month, year. The setting stays on the session, so
                // later commands in this transaction parse dates the same way. RETURNING nf_id
                // sends back the generated key that links every child row written below to this
                // note.
                string sql = "set datestyle to 'DMY'; " +
                "INSERT INTO movnf (nf_nota, nf_chavenf, nf_empresa, nf_nrlote, nf_nrrecib, nf_codrec, nf_nrproto, nf_statimp, nf_statcan, nf_retcan, nf_dtcan, " +
                "nf_protcan, nf_serie, nf_grupo, nf_data, nf_desc, nf_tpfrete, nf_qtdvol, nf_nrvol, nf_bruto, nf_liq, nf_transp, nf_trcida, nf_obs1, nf_obs2, " +
                "nf_obs3, nf_obs4, nf_obs5, nf_placa1, nf_placa2, nf_trest, nf_trestv, nf_trcgc, nf_triest, nf_trend, nf_trespec, nf_trmarca, nf_clicod, nf_vend, " +
                "nf_dupl, nf_tipo, nf_emitida, nf_totiten, nf_totnota, nf_totserv, nf_baseicm, nf_toticm, nf_totipi, nf_totcom, nf_totdesc, nf_subtri, nf_icmsub, " +
                "nf_saida, nf_hora, nf_aliq, nf_frete, nf_seguro, nf_redesp, nf_acesso, nf_tnfc, nf_titec, nf_ticmc, nf_tipic, nf_tfretec, nf_ticmfrc, nf_tdescc, " +
                "nf_conven, nf_voltag, nf_venda, nf_clnome, nf_cgc, nf_iest, nf_funru, nf_condic, nf_pedido," +
                "nf_lctoctb, nf_lclvct, nf_dalbetor, nf_movdig, nf_totpis, nf_totcof, nf_totissq, nf_baseiss, nf_aliqiss, nf_ttpisis, nf_ttcofis, " +
                "nf_linha1, nf_linha2, nf_linha3, nf_linha4, nf_linha5, nf_linha6, nf_linha7, nf_linha8, nf_linha9, nf_linha10, nf_linha11, " +
                "nf_linha12, nf_linha13, nf_cliant, nf_notaref, nf_chvref, nf_serref, nf_tiporef, nf_bcirrf, nf_irrf, nf_trcod, nf_moddoc, " +
                "nf_sitdoc, nf_frtcom, nf_percom, nf_perroy, nf_dupdev, nf_codobs, nf_coleta, nf_codend, nf_pisret, nf_cofret, nf_emissao, nf_hiscod, " +
                "nf_modref, nf_efd, nf_usuario, nf_nfg, nf_dhemi, nf_dhsaien, nf_formpgt, nf_indpres, nf_tpemnfe, nf_tpdigit, nf_rntc, nf_cslret, nf_tfcp, " +
                "nf_ticmds, nf_ticmorg, nf_ctrnota, nf_guia, nf_notacte, nf_vlrnfcte, nf_tfcpst, nf_issqret, nf_oc, nf_ibgeser, nf_obsadfisco, nf_ccusto, " +
                "nf_importa," +
                "nf_baseicmefet, nf_locemis, nf_pedidos, nf_entrada, nf_lacre, nf_tef, nf_obra, nf_autcompra, nf_cartao, nf_placa3, nf_dps) VALUES (@nf_nota, " +
                "@nf_chavenf, @nf_empresa, @nf_nrlote, @nf_nrrecib, @nf_codrec, @nf_nrproto, @nf_statimp, @nf_statcan, @nf_retcan, @nf_dtcan, @nf_protcan, " +
                "@nf_serie, @nf_grupo, @nf_data, @nf_desc, @nf_tpfrete, @nf_qtdvol, @nf_nrvol, @nf_bruto, @nf_liq, @nf_transp, @nf_trcida, @nf_obs1, @nf_obs2, @nf_obs3, " +
                "@nf_obs4, @nf_obs5, @nf_placa1, @nf_placa2, @nf_trest, @nf_trestv, @nf_trcgc, @nf_triest, @nf_trend, @nf_trespec, " +
                "@nf_trmarca, @nf_clicod, @nf_vend, @nf_dupl, @nf_tipo, @nf_emitida, @nf_totiten, @nf_totnota, @nf_totserv, @nf_baseicm, @nf_toticm, @nf_totipi, " +
                "@nf_totcom, @nf_totdesc, @nf_subtri, @nf_icmsub, @nf_saida, @nf_hora, @nf_aliq, @nf_frete, @nf_seguro, @nf_redesp, @nf_acesso, " +
                "@nf_tnfc, @nf_titec, @nf_ticmc, @nf_tipic, @nf_tfretec, @nf_ticmfrc, @nf_tdescc, @nf_conven, @nf_voltag, @nf_venda, @nf_clnome, @nf_cgc, " +
                "@nf_iest, @nf_funru," +
                "@nf_condic, @nf_pedido, " +
                "@nf_lctoctb, @nf_lclvct, @nf_dalbetor, @nf_movdig, @nf_totpis, @nf_totcof, @nf_totissq, @nf_baseiss, @nf_aliqiss, @nf_ttpisis, @nf_ttcofis, " +
                "@nf_linha1, @nf_linha2, @nf_linha3, @nf_linha4, @nf_linha5, @nf_linha6, @nf_linha7, @nf_linha8, @nf_linha9, @nf_linha10, @nf_linha11, " +
                "@nf_linha12, @nf_linha13, @nf_cliant, @nf_notaref, @nf_chvref, @nf_serref, @nf_tiporef, @nf_bcirrf, @nf_irrf, @nf_trcod, @nf_moddoc, " +
                "@nf_sitdoc, @nf_frtcom, @nf_percom, @nf_perroy, @nf_dupdev, @nf_codobs, @nf_coleta, @nf_codend, @nf_pisret, @nf_cofret, @nf_emissao, " +
                "@nf_hiscod, @nf_modref, @nf_efd, @nf_usuario, @nf_nfg, @nf_dhemi, @nf_dhsaien, @nf_formpgt, @nf_indpres, @nf_tpemnfe, @nf_tpdigit, " +
                "@nf_rntc, @nf_cslret, @nf_tfcp, @nf_ticmds, @nf_ticmorg, @nf_ctrnota, @nf_guia, @nf_notacte, @nf_vlrnfcte, " +
                "@nf_tfcpst, @nf_issqret, @nf_oc, @nf_ibgeser, @nf_obsadfisco, @nf_ccusto, " +
                "@nf_importa, " +
                "@nf_baseicmefet, @nf_locemis, @nf_pedidos, @nf_entrada, @nf_lacre, @nf_tef, @nf_obra, @nf_autcompra, @nf_cartao, @nf_placa3, @nf_dps) " +
                "RETURNING nf_id";

                // Parameters are bound by name, so the order of the AddWithValue calls need not
                // follow the column list. Every name in the VALUES clause must be bound, though,
                // or the insert fails and the note is rolled back.
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn, tran);

                command.Parameters.AddWithValue("nf_nota", objMovnf.nf_nota);
                command.Parameters.AddWithValue("nf_chavenf", objMovnf.nf_chavenf);
                command.Parameters.AddWithValue("nf_empresa", objMovnf.nf_empresa);
                command.Parameters.AddWithValue("nf_nrlote", objMovnf.nf_nrlote);
                command.Parameters.AddWithValue("nf_nrrecib", objMovnf.nf_nrrecib);
                command.Parameters.AddWithValue("nf_codrec", objMovnf.nf_codrec);
                command.Parameters.AddWithValue("nf_nrproto", objMovnf.nf_nrproto);
                command.Parameters.AddWithValue("nf_statimp", objMovnf.nf_statimp);
                command.Parameters.AddWithValue("nf_statcan", objMovnf.nf_statcan);
                command.Parameters.AddWithValue("nf_retcan", objMovnf.nf_retcan);
                command.Parameters.AddWithValue("nf_dtcan", objMovnf.nf_dtcan);
                command.Parameters.AddWithValue("nf_protcan", objMovnf.nf_protcan);
                command.Parameters.AddWithValue("nf_serie", objMovnf.nf_serie);
                command.Parameters.AddWithValue("nf_grupo", objMovnf.nf_grupo);
                command.Parameters.AddWithValue("nf_data", objMovnf.nf_data);
                command.Parameters.AddWithValue("nf_desc", objMovnf.nf_desc);
                command.Parameters.AddWithValue("nf_tpfrete", objMovnf.nf_tpfrete);
                command.Parameters.AddWithValue("nf_qtdvol", objMovnf.nf_qtdvol);
                command.Parameters.AddWithValue("nf_nrvol", objMovnf.nf_nrvol);
                command.Parameters.AddWithValue("nf_bruto", objMovnf.nf_bruto);
                command.Parameters.AddWithValue("nf_liq", objMovnf.nf_liq);
                // The carrier name is shortened only when it is longer than 30 characters, and
                // then to its first 29. A 31-character name is stored with 29 characters, while a
                // 30-character name goes through whole.
                command.Parameters.AddWithValue("nf_transp", (objMovnf.nf_transp != null && objMovnf.nf_transp.Length > 30 ? objMovnf.nf_transp.Substring(0, 29) : objMovnf.nf_transp));
                command.Parameters.AddWithValue("nf_trcida", objMovnf.nf_trcida);
                command.Parameters.AddWithValue("nf_obs1", objMovnf.nf_obs1);
                command.Parameters.AddWithValue("nf_obs2", objMovnf.nf_obs2);
                command.Parameters.AddWithValue("nf_obs3", objMovnf.nf_obs3);
                command.Parameters.AddWithValue("nf_obs4", objMovnf.nf_obs4);
                command.Parameters.AddWithValue("nf_obs5", objMovnf.nf_obs5);
                command.Parameters.AddWithValue("nf_placa1", objMovnf.nf_placa1);
                command.Parameters.AddWithValue("nf_placa2", objMovnf.nf_placa2);
                command.Parameters.AddWithValue("nf_trest", objMovnf.nf_trest);
                command.Parameters.AddWithValue("nf_trestv", objMovnf.nf_trestv);
                command.Parameters.AddWithValue("nf_trcgc", objMovnf.nf_trcgc);
                command.Parameters.AddWithValue("nf_triest", objMovnf.nf_triest);
                command.Parameters.AddWithValue("nf_trend", objMovnf.nf_trend);
                command.Parameters.AddWithValue("nf_trespec", objMovnf.nf_trespec);
                command.Parameters.AddWithValue("nf_trmarca", objMovnf.nf_trmarca);
                command.Parameters.AddWithValue("nf_clicod", objMovnf.nf_clicod);
                // A zero vendor code is bound as DBNull, so the column gets SQL NULL rather than
                // 0; any other code, say 7, is stored as given. The same zero-to-NULL rule is used
                // for nf_condic, nf_pedido and nf_oc below, and for several item and title fields
                // further on.
                if (objMovnf.nf_vend == 0)
                {
                    command.Parameters.AddWithValue("nf_vend", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("nf_vend", objMovnf.nf_vend);
                }
                command.Parameters.AddWithValue("nf_dupl", objMovnf.nf_dupl);
                command.Parameters.AddWithValue("nf_tipo", objMovnf.nf_tipo);
                command.Parameters.AddWithValue("nf_emitida", objMovnf.nf_emitida);
                command.Parameters.AddWithValue("nf_totiten", objMovnf.nf_totiten);
                command.Parameters.AddWithValue("nf_totnota", objMovnf.nf_totnota);
                command.Parameters.AddWithValue("nf_totserv", objMovnf.nf_totserv);
                command.Parameters.AddWithValue("nf_baseicm", objMovnf.nf_baseicm);
                command.Parameters.AddWithValue("nf_toticm", objMovnf.nf_toticm);
                command.Parameters.AddWithValue("nf_totipi", objMovnf.nf_totipi);
                command.Parameters.AddWithValue("nf_totcom", objMovnf.nf_totcom);
                command.Parameters.AddWithValue("nf_totdesc", objMovnf.nf_totdesc);
                command.Parameters.AddWithValue("nf_subtri", objMovnf.nf_subtri);
                command.Parameters.AddWithValue("nf_icmsub", objMovnf.nf_icmsub);
                command.Parameters.AddWithValue("nf_saida", objMovnf.nf_saida);
                command.Parameters.AddWithValue("nf_hora", objMovnf.nf_hora);
                command.Parameters.AddWithValue("nf_aliq", objMovnf.nf_aliq);
                command.Parameters.AddWithValue("nf_frete", objMovnf.nf_frete);
                command.Parameters.AddWithValue("nf_seguro", objMovnf.nf_seguro);
                command.Parameters.AddWithValue("nf_redesp", objMovnf.nf_redesp);
                command.Parameters.AddWithValue("nf_acesso", objMovnf.nf_acesso);
                command.Parameters.AddWithValue("nf_tnfc", objMovnf.nf_tnfc);
                command.Parameters.AddWithValue("nf_titec", objMovnf.nf_titec);
                command.Parameters.AddWithValue("nf_ticmc", objMovnf.nf_ticmc);
                command.Parameters.AddWithValue("nf_tipic", objMovnf.nf_tipic);
                command.Parameters.AddWithValue("nf_tfretec", objMovnf.nf_tfretec);
                command.Parameters.AddWithValue("nf_ticmfrc", objMovnf.nf_ticmfrc);
                command.Parameters.AddWithValue("nf_tdescc", objMovnf.nf_tdescc);
                command.Parameters.AddWithValue("nf_conven", objMovnf.nf_conven);
                command.Parameters.AddWithValue("nf_voltag", objMovnf.nf_voltag);
                command.Parameters.AddWithValue("nf_venda", objMovnf.nf_venda);
                command.Parameters.AddWithValue("nf_clnome", objMovnf.nf_clnome);
                command.Parameters.AddWithValue("nf_cgc", objMovnf.nf_cgc);
                command.Parameters.AddWithValue("nf_iest", objMovnf.nf_iest);
                command.Parameters.AddWithValue("nf_funru", objMovnf.nf_funru);
                // Zero payment condition becomes NULL, like the vendor code above.
                if (objMovnf.nf_condic == 0)
                {
                    command.Parameters.AddWithValue("nf_condic", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("nf_condic", objMovnf.nf_condic);
                }
                // Zero order number becomes NULL, like the vendor code above.
                if (objMovnf.nf_pedido == 0)
                {
                    command.Parameters.AddWithValue("nf_pedido", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("nf_pedido", objMovnf.nf_pedido);
                }
                command.Parameters.AddWithValue("nf_lctoctb", objMovnf.nf_lctoctb);
                command.Parameters.AddWithValue("nf_lclvct", objMovnf.nf_lclvct);
                command.Parameters.AddWithValue("nf_dalbetor", objMovnf.nf_dalbetor);
                // nf_movdig is stamped with the application clock at the moment of the call, never
                // taken from objMovnf. The item and title inserts below stamp their own movdig
                // columns the same way, so their times differ slightly from this one.
                command.Parameters.AddWithValue("nf_movdig", DateTime.Now);
                command.Parameters.AddWithValue("nf_totpis", objMovnf.nf_totpis);
                command.Parameters.AddWithValue("nf_totcof", objMovnf.nf_totcof);
                command.Parameters.AddWithValue("nf_totissq", objMovnf.nf_totissq);
                command.Parameters.AddWithValue("nf_baseiss", objMovnf.nf_baseiss);
                command.Parameters.AddWithValue("nf_aliqiss", objMovnf.nf_aliqiss);
                command.Parameters.AddWithValue("nf_ttpisis", objMovnf.nf_ttpisis);
                command.Parameters.AddWithValue("nf_ttcofis", objMovnf.nf_ttcofis);
                command.Parameters.AddWithValue("nf_linha1", objMovnf.nf_linha1);
                command.Parameters.AddWithValue("nf_linha2", objMovnf.nf_linha2);
                command.Parameters.AddWithValue("nf_linha3", objMovnf.nf_linha3);
                command.Parameters.AddWithValue("nf_linha4", objMovnf.nf_linha4);
                command.Parameters.AddWithValue("nf_linha5", objMovnf.nf_linha5);
                command.Parameters.AddWithValue("nf_linha6", objMovnf.nf_linha6);
                command.Parameters.AddWithValue("nf_linha7", objMovnf.nf_linha7);
                command.Parameters.AddWithValue("nf_linha8", objMovnf.nf_linha8);
                command.Parameters.AddWithValue("nf_linha9", objMovnf.nf_linha9);
                command.Parameters.AddWithValue("nf_linha10", objMovnf.nf_linha10);
                command.Parameters.AddWithValue("nf_linha11", objMovnf.nf_linha11);
                command.Parameters.AddWithValue("nf_linha12", objMovnf.nf_linha12);
                command.Parameters.AddWithValue("nf_linha13", objMovnf.nf_linha13);
                command.Parameters.AddWithValue("nf_cliant", objMovnf.nf_cliant);
                command.Parameters.AddWithValue("nf_notaref", objMovnf.nf_notaref);
                command.Parameters.AddWithValue("nf_chvref", objMovnf.nf_chvref);
                command.Parameters.AddWithValue("nf_serref", objMovnf.nf_serref);
                command.Parameters.AddWithValue("nf_tiporef", objMovnf.nf_tiporef);
                command.Parameters.AddWithValue("nf_bcirrf", objMovnf.nf_bcirrf);
                command.Parameters.AddWithValue("nf_irrf", objMovnf.nf_irrf);
                command.Parameters.AddWithValue("nf_trcod", objMovnf.nf_trcod);
                command.Parameters.AddWithValue("nf_moddoc", objMovnf.nf_moddoc);
                command.Parameters.AddWithValue("nf_sitdoc", objMovnf.nf_sitdoc);
                command.Parameters.AddWithValue("nf_frtcom", objMovnf.nf_frtcom);
                command.Parameters.AddWithValue("nf_percom", objMovnf.nf_percom);
                command.Parameters.AddWithValue("nf_perroy", objMovnf.nf_perroy);
                command.Parameters.AddWithValue("nf_dupdev", objMovnf.nf_dupdev);
                command.Parameters.AddWithValue("nf_codobs", objMovnf.nf_codobs);
                command.Parameters.AddWithValue("nf_coleta", objMovnf.nf_coleta);
                command.Parameters.AddWithValue("nf_codend", objMovnf.nf_codend);
                command.Parameters.AddWithValue("nf_pisret", objMovnf.nf_pisret);
                command.Parameters.AddWithValue("nf_cofret", objMovnf.nf_cofret);
                command.Parameters.AddWithValue("nf_emissao", objMovnf.nf_emissao);
                command.Parameters.AddWithValue("nf_hiscod", objMovnf.nf_hiscod);
                command.Parameters.AddWithValue("nf_modref", objMovnf.nf_modref);
                command.Parameters.AddWithValue("nf_efd", objMovnf.nf_efd);
                command.Parameters.AddWithValue("nf_usuario", objMovnf.nf_usuario);
                command.Parameters.AddWithValue("nf_nfg", objMovnf.nf_nfg);
                command.Parameters.AddWithValue("nf_dhemi", objMovnf.nf_dhemi);
                command.Parameters.AddWithValue("nf_dhsaien", objMovnf.nf_dhsaien);
                command.Parameters.AddWithValue("nf_formpgt", objMovnf.nf_formpgt);
                command.Parameters.AddWithValue("nf_indpres", objMovnf.nf_indpres);
                command.Parameters.AddWithValue("nf_tpemnfe", objMovnf.nf_tpemnfe);
                command.Parameters.AddWithValue("nf_tpdigit", objMovnf.nf_tpdigit);
                command.Parameters.AddWithValue("nf_rntc", objMovnf.nf_rntc);
                command.Parameters.AddWithValue("nf_cslret", objMovnf.nf_cslret);
                command.Parameters.AddWithValue("nf_tfcp", objMovnf.nf_tfcp);
                command.Parameters.AddWithValue("nf_ticmds", objMovnf.nf_ticmds);
                command.Parameters.AddWithValue("nf_ticmorg", objMovnf.nf_ticmorg);
                command.Parameters.AddWithValue("nf_ctrnota", objMovnf.nf_ctrnota);
                command.Parameters.AddWithValue("nf_guia", objMovnf.nf_guia);
                command.Parameters.AddWithValue("nf_vlrnfcte", objMovnf.nf_vlrnfcte);
                command.Parameters.AddWithValue("nf_notacte", objMovnf.nf_notacte);
                command.Parameters.AddWithValue("nf_tfcpst", objMovnf.nf_tfcpst);
                command.Parameters.AddWithValue("nf_issqret", objMovnf.nf_issqret);
                // Zero purchase-order code becomes NULL in the header. The per-item mov_oc further
                // down is bound as given, even when zero.
                if (objMovnf.nf_oc == 0)
                {
                    command.Parameters.AddWithValue("nf_oc", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("nf_oc", objMovnf.nf_oc);
                }
                command.Parameters.AddWithValue("nf_ibgeser", objMovnf.nf_ibgeser);
                command.Parameters.AddWithValue("nf_obsadfisco", objMovnf.nf_obsadfisco);
                command.Parameters.AddWithValue("nf_ccusto", objMovnf.nf_ccusto);
                command.Parameters.AddWithValue("nf_importa", objMovnf.nf_importa);
                command.Parameters.AddWithValue("nf_baseicmefet", objMovnf.nf_baseicmefet);
                command.Parameters.AddWithValue("nf_locemis", objMovnf.nf_locemis);
                command.Parameters.AddWithValue("nf_pedidos", objMovnf.nf_pedidos);
                command.Parameters.AddWithValue("nf_entrada", objMovnf.nf_entrada);
                command.Parameters.AddWithValue("nf_lacre", objMovnf.nf_lacre);
                command.Parameters.AddWithValue("nf_tef", objMovnf.nf_tef);
                command.Parameters.AddWithValue("nf_obra", objMovnf.nf_obra);
                command.Parameters.AddWithValue("nf_autcompra", objMovnf.nf_autcompra);
                command.Parameters.AddWithValue("nf_cartao", objMovnf.nf_cartao);
                command.Parameters.AddWithValue("nf_placa3", objMovnf.nf_placa3);
                command.Parameters.AddWithValue("nf_dps", objMovnf.nf_dps);

                // ExecuteReader is used instead of a non-query call because RETURNING yields a
                // one-row result holding the new nf_id.
                NpgsqlDataReader reader = command.ExecuteReader();
                #endregion
                // If no row comes back, the method returns an error text without committing. The
                // transaction is still open when the finally block closes the connection, and
                // PostgreSQL discards uncommitted work when the session ends, so nothing from this
                // call is kept.
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        // id is the key that links every later row to this note. It goes into
                        // mov_nfid, movestxml.nfid, a_nfid, m_nfid, l_nfid, p_idnf, t_idnf,
                        // dup_nfid and cr_nfid, and it is what atualizaProtocolo and excluiNF
                        // later match on.
                        int id = Convert.ToInt32(reader["nf_id"]);
                        // The reader must be closed before any further command runs, because an
                        // Npgsql connection cannot execute another command while a data reader is
                        // still open on it.
                        reader.Close();
                        #region insert movest
                        // Each regular item yields one movest row. Depending on its fields it also
                        // yields a movestxml row, a fuelling link, a comanda link, a
                        // purchase-order update and lot rows, in that order, before the next item
                        // starts.
                        if (objListMovest != null)
                        {
                            // i numbers the items by their position in objListMovest, starting at
                            // 1, and is written only into movestxml.nitemxml. It advances for
                            // every item whether or not that item has XML data, so if only the
                            // third item carries movestxml, that row gets nitemxml 3.
                            int i = 1;  
                            foreach (CL_Movest item in objListMovest)
                            {

                                // The column list includes mov_idabast and mov_movcomanda, which
                                // the industry insert further down leaves out. Their values also
                                // decide, after this insert, whether the fuelling and comanda rows
                                // are linked to the note.
                                sql = "INSERT INTO movest (mov_data, mov_tipo, mov_qtdade, mov_valor, mov_vbruto, est_cod, est_codant, est_tpprod, est_ngrupo, est_nsgrup, est_nome, " +
                                "est_nome2, est_nome3, est_nome4, mov_valor1, mov_fornec, mov_nfisc, mov_ccusto, mov_serie, mov_vend, mov_comis, mov_frete, mov_dficm, mov_ipi, mov_diver, " +
                                "mov_vcussd, mov_totcus, mov_base, mov_imp, mov_isen, mov_outra, mov_subtri, mov_icmsub, mov_basei, mov_iseni, mov_outrai, mov_ntoper, mov_contab, mov_alicm, " +
                                "mov_alipi, mov_desc, est_unid, mov_tribut, mov_pedido, mov_issqn, mov_vldesc, mov_irret, mov_strib, mov_pcomis, mov_pcompr, mov_cfisc, mov_conta, mov_venda, " +
                                "mov_receit, mov_conven, mov_cgc, mov_iest, mov_ende, mov_cida, mov_clnome, mov_vlpis, mov_vlcof, mov_dthora, mov_mvesto, mov_bico, mov_tanque, mov_dalbetor, " +
                                "mov_movdig, mov_bufst, mov_iufst, mov_trist, mov_forant, mov_alissq, mov_vlissq, mov_aliqst, mov_stpis, mov_stcof, mov_alpis, mov_alcof, mov_nrscla, mov_nrclas, " +
                                "mov_codobs, mov_codend, mov_efdpis, mov_efddt, mov_origem, mov_bcpis, mov_bccof, mov_pisret, mov_cofret, mov_alsimp, mov_credsp, mov_seguro, mov_acesso, " +
                                "mov_modbc, mov_di, mov_dtdi, mov_locdes, mov_ufdes, mov_dtdes, mov_codfab, mov_adicao, mov_efdcof, mov_impxml, mov_ean, mov_eantri, mov_tpserv, mov_bcii, " +
                                "mov_dspadu, mov_vlii, mov_vliof, mov_usuar, mov_cstipi, mov_nfdev, mov_devtot, mov_serdev, mov_qtddev, mov_rgarma, mov_especi, mov_emiten, mov_vlrtab, mov_tiptab, " +
                                "mov_nfg, mov_totimp, mov_aliqtf, mov_xped, mov_nitped, mov_nrlote, mov_vafrmm, mov_tpinte, mov_cnpjad, mov_ufadq, mov_ctrreg, mov_medic, " +
                                "mov_pfcp, mov_vfcp, mov_picmds, mov_vicmds, mov_bicmds, mov_condic, mov_nfid, mov_fci, mov_bcst, mov_rdst, mov_vicmpr, mov_bicmpr, mov_basest, " +
                                "mov_unitst, mov_cbenef, mov_consum, mov_iufdes, mov_iufrem, mov_fcpdes, mov_moddoc, mov_pedid, mov_pfcpst, mov_vfcpst, mov_retcsl, " +
                                "mov_vlissqret, mov_oc, mov_emissao," +
                                "mov_baseefet, mov_requis, mov_reqlcto, mov_cor, mov_tamanh, mov_comprvlr, mov_idabast, mov_movcomanda) VALUES" +
                                "(@mov_data, @mov_tipo, @mov_qtdade, @mov_valor, @mov_vbruto, @est_cod, @est_codant, @est_tpprod, @est_ngrupo, @est_nsgrup, @est_nome," +
                                "@est_nome2, @est_nome3, @est_nome4, @mov_valor1, @mov_fornec, @mov_nfisc, @mov_ccusto, @mov_serie, @mov_vend, @mov_comis, @mov_frete, @mov_dficm, @mov_ipi, @mov_diver, " +
                                "@mov_vcussd, @mov_totcus, @mov_base, @mov_imp, @mov_isen, @mov_outra, @mov_subtri, @mov_icmsub, @mov_basei, @mov_iseni, @mov_outrai, @mov_ntoper, @mov_contab, @mov_alicm, " +
                                "@mov_alipi, @mov_desc, @est_unid, @mov_tribut, @mov_pedido, @mov_issqn, @mov_vldesc, @mov_irret, @mov_strib, @mov_pcomis, @mov_pcompr, @mov_cfisc, @mov_conta, @mov_venda, " +
                                "@mov_receit, @mov_conven, @mov_cgc, @mov_iest, @mov_ende, @mov_cida, @mov_clnome, @mov_vlpis, @mov_vlcof, @mov_dthora, @mov_mvesto, @mov_bico, @mov_tanque, @mov_dalbetor, " +
                                "@mov_movdig, @mov_bufst, @mov_iufst, @mov_trist, @mov_forant, @mov_alissq, @mov_vlissq, @mov_aliqst, @mov_stpis, @mov_stcof, @mov_alpis, @mov_alcof, @mov_nrscla, @mov_nrclas, " +
                                "@mov_codobs, @mov_codend, @mov_efdpis, @mov_efddt, @mov_origem, @mov_bcpis, @mov_bccof, @mov_pisret, @mov_cofret, @mov_alsimp, @mov_credsp, @mov_seguro, @mov_acesso, " +
                                "@mov_modbc, @mov_di, @mov_dtdi, @mov_locdes, @mov_ufdes, @mov_dtdes, @mov_codfab, @mov_adicao, @mov_efdcof, @mov_impxml, @mov_ean, @mov_eantri, @mov_tpserv, @mov_bcii, " +
                                "@mov_dspadu, @mov_vlii, @mov_vliof, @mov_usuar, @mov_cstipi, @mov_nfdev, @mov_devtot, @mov_serdev, @mov_qtddev, @mov_rgarma, @mov_especi, @mov_emiten, @mov_vlrtab, @mov_tiptab, " +
                                "@mov_nfg, @mov_totimp, @mov_aliqtf, @mov_xped, @mov_nitped, @mov_nrlote, @mov_vafrmm, @mov_tpinte, @mov_cnpjad, @mov_ufadq, @mov_ctrreg, @mov_medic, "+
                                "@mov_pfcp, @mov_vfcp, @mov_picmds, @mov_vicmds, @mov_bicmds, @mov_condic, @mov_nfid, @mov_fci, @mov_bcst, @mov_rdst, @mov_vicmpr, @mov_bicmpr, @mov_basest, " +
                                "@mov_unitst, @mov_cbenef, @mov_consum, @mov_iufdes, @mov_iufrem, @mov_fcpdes, @mov_moddoc, @mov_pedid, @mov_pfcpst, @mov_vfcpst, @mov_retcsl, " +
                                "@mov_vlissqret, @mov_oc, @mov_emissao, " +
                                "@mov_baseefet, @mov_requis, @mov_reqlcto, @mov_cor, @mov_tamanh, @mov_comprvlr, @mov_idabast, @mov_movcomanda)";

                                // A new command is built for each item with the same SQL text, so
                                // no parameter value from the previous item carries over into this
                                // one.
                                command = new NpgsqlCommand(sql, Conn, tran);
                                command.Parameters.AddWithValue("mov_data", item.mov_data);
                                command.Parameters.AddWithValue("mov_tipo", item.mov_tipo);
                                command.Parameters.AddWithValue("mov_qtdade", item.mov_qtdade);
                                command.Parameters.AddWithValue("mov_valor", item.mov_valor);
                                command.Parameters.AddWithValue("mov_vbruto", item.mov_vbruto);
                                command.Parameters.AddWithValue("est_cod", item.est_cod);
                                command.Parameters.AddWithValue("est_codant", item.est_codant);
                                command.Parameters.AddWithValue("est_tpprod", item.est_tpprod);
                                command.Parameters.AddWithValue("est_ngrupo", item.est_ngrupo);
                                command.Parameters.AddWithValue("est_nsgrup", item.est_nsgrup);
                                command.Parameters.AddWithValue("est_nome", item.est_nome);
                                command.Parameters.AddWithValue("est_nome2", item.est_nome2);
                                command.Parameters.AddWithValue("est_nome3", item.est_nome3);
                                command.Parameters.AddWithValue("est_nome4", item.est_nome4);
                                command.Parameters.AddWithValue("mov_valor1", item.mov_valor1);
                                command.Parameters.AddWithValue("mov_fornec", item.mov_fornec);
                                command.Parameters.AddWithValue("mov_nfisc", item.mov_nfisc);
                                command.Parameters.AddWithValue("mov_ccusto", item.mov_ccusto);
                                command.Parameters.AddWithValue("mov_serie", item.mov_serie);
                                // Zero item vendor is stored as NULL, matching the header rule for
                                // nf_vend.
                                if (item.mov_vend == 0)
                                {
                                    command.Parameters.AddWithValue("mov_vend", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("mov_vend", item.mov_vend);
                                }
                                command.Parameters.AddWithValue("mov_comis", item.mov_comis);
                                command.Parameters.AddWithValue("mov_frete", item.mov_frete);
                                command.Parameters.AddWithValue("mov_dficm", item.mov_dficm);
                                command.Parameters.AddWithValue("mov_ipi", item.mov_ipi);
                                command.Parameters.AddWithValue("mov_diver", item.mov_diver);
                                command.Parameters.AddWithValue("mov_vcussd", item.mov_vcussd);
                                command.Parameters.AddWithValue("mov_totcus", item.mov_totcus);
                                command.Parameters.AddWithValue("mov_base", item.mov_base);
                                command.Parameters.AddWithValue("mov_imp", item.mov_imp);
                                command.Parameters.AddWithValue("mov_isen", item.mov_isen);
                                command.Parameters.AddWithValue("mov_outra", item.mov_outra);
                                command.Parameters.AddWithValue("mov_subtri", item.mov_subtri);
                                command.Parameters.AddWithValue("mov_icmsub", item.mov_icmsub);
                                command.Parameters.AddWithValue("mov_basei", item.mov_basei);
                                command.Parameters.AddWithValue("mov_iseni", item.mov_iseni);
                                command.Parameters.AddWithValue("mov_outrai", item.mov_outrai);
                                command.Parameters.AddWithValue("mov_ntoper", item.mov_ntoper);
                                command.Parameters.AddWithValue("mov_contab", item.mov_contab);
                                command.Parameters.AddWithValue("mov_alicm", item.mov_alicm);
                                command.Parameters.AddWithValue("mov_alipi", item.mov_alipi);
                                command.Parameters.AddWithValue("mov_desc", item.mov_desc);
                                command.Parameters.AddWithValue("est_unid", item.est_unid);
                                command.Parameters.AddWithValue("mov_tribut", item.mov_tribut);
                                command.Parameters.AddWithValue("mov_pedido", item.mov_pedido);
                                command.Parameters.AddWithValue("mov_issqn", item.mov_issqn);
                                command.Parameters.AddWithValue("mov_vldesc", item.mov_vldesc);
                                command.Parameters.AddWithValue("mov_irret", item.mov_irret);
                                command.Parameters.AddWithValue("mov_strib", item.mov_strib);
                                command.Parameters.AddWithValue("mov_pcomis", item.mov_pcomis);
                                command.Parameters.AddWithValue("mov_pcompr", item.mov_pcompr);
                                command.Parameters.AddWithValue("mov_cfisc", item.mov_cfisc);
                                command.Parameters.AddWithValue("mov_conta", item.mov_conta);
                                command.Parameters.AddWithValue("mov_venda", item.mov_venda);
                                command.Parameters.AddWithValue("mov_receit", item.mov_receit);
                                command.Parameters.AddWithValue("mov_conven", item.mov_conven);
                                command.Parameters.AddWithValue("mov_cgc", item.mov_cgc);
                                command.Parameters.AddWithValue("mov_iest", item.mov_iest);
                                command.Parameters.AddWithValue("mov_ende", item.mov_ende);
                                command.Parameters.AddWithValue("mov_cida", item.mov_cida);
                                command.Parameters.AddWithValue("mov_clnome", item.mov_clnome);
                                command.Parameters.AddWithValue("mov_vlpis", item.mov_vlpis);
                                command.Parameters.AddWithValue("mov_vlcof", item.mov_vlcof);
                                // A null time text becomes an empty string, and every space is
                                // removed from a non-null one, so "12 : 05" is stored as "12:05".
                                command.Parameters.AddWithValue("mov_dthora", (item.mov_dthora==null ? "" : item.mov_dthora.Replace(" ", "")));
                                command.Parameters.AddWithValue("mov_mvesto", item.mov_mvesto);
                                command.Parameters.AddWithValue("mov_bico", item.mov_bico);
                                command.Parameters.AddWithValue("mov_tanque", item.mov_tanque);
                                command.Parameters.AddWithValue("mov_dalbetor", item.mov_dalbetor);
                                // Each item's mov_movdig is the clock at the moment its own
                                // parameters are bound, so items of one note can differ by
                                // fractions of a second.
                                command.Parameters.AddWithValue("mov_movdig", DateTime.Now);
                                command.Parameters.AddWithValue("mov_bufst", item.mov_bufst);
                                command.Parameters.AddWithValue("mov_iufst", item.mov_iufst);
                                command.Parameters.AddWithValue("mov_trist", item.mov_trist);
                                command.Parameters.AddWithValue("mov_forant", item.mov_forant);
                                command.Parameters.AddWithValue("mov_alissq", item.mov_alissq);
                                command.Parameters.AddWithValue("mov_vlissq", item.mov_vlissq);
                                command.Parameters.AddWithValue("mov_aliqst", item.mov_aliqst);
                                command.Parameters.AddWithValue("mov_stpis", item.mov_stpis);
                                command.Parameters.AddWithValue("mov_stcof", item.mov_stcof);
                                command.Parameters.AddWithValue("mov_alpis", item.mov_alpis);
                                command.Parameters.AddWithValue("mov_alcof", item.mov_alcof);
                                command.Parameters.AddWithValue("mov_nrscla", item.mov_nrscla);
                                command.Parameters.AddWithValue("mov_nrclas", item.mov_nrclas);
                                command.Parameters.AddWithValue("mov_codobs", item.mov_codobs);
                                command.Parameters.AddWithValue("mov_codend", item.mov_codend);
                                command.Parameters.AddWithValue("mov_efdpis", item.mov_efdpis);
                                command.Parameters.AddWithValue("mov_efddt", item.mov_efddt);
                                command.Parameters.AddWithValue("mov_origem", item.mov_origem);
                                command.Parameters.AddWithValue("mov_bcpis", item.mov_bcpis);
                                command.Parameters.AddWithValue("mov_bccof", item.mov_bccof);
                                command.Parameters.AddWithValue("mov_pisret", item.mov_pisret);
                                command.Parameters.AddWithValue("mov_cofret", item.mov_cofret);
                                command.Parameters.AddWithValue("mov_alsimp", item.mov_alsimp);
                                command.Parameters.AddWithValue("mov_credsp", item.mov_credsp);
                                command.Parameters.AddWithValue("mov_seguro", item.mov_seguro);
                                command.Parameters.AddWithValue("mov_acesso", item.mov_acesso);
                                command.Parameters.AddWithValue("mov_modbc", item.mov_modbc);
                                command.Parameters.AddWithValue("mov_di", item.mov_di);
                                // An empty DI date is stored as NULL. Otherwise the text is parsed
                                // by Convert.ToDateTime under the current culture, and text it
                                // cannot parse throws FormatException, which rolls back the whole
                                // note. A null mov_dtdi is not equal to "", so it reaches
                                // Convert.ToDateTime, which turns a null string into
                                // DateTime.MinValue.
                                if (item.mov_dtdi == "")
                                {
                                    command.Parameters.AddWithValue("mov_dtdi", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("mov_dtdi", Convert.ToDateTime(item.mov_dtdi));
                                }
                                command.Parameters.AddWithValue("mov_locdes", item.mov_locdes);
                                command.Parameters.AddWithValue("mov_ufdes", item.mov_ufdes);
                                // Same empty-to-NULL rule, but a non-empty value is bound as the
                                // string itself rather than parsed into a DateTime as mov_dtdi is
                                // above.
                                if (item.mov_dtdes == "")
                                {
                                    command.Parameters.AddWithValue("mov_dtdes", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("mov_dtdes", item.mov_dtdes);
                                }
                                command.Parameters.AddWithValue("mov_codfab", item.mov_codfab);
                                command.Parameters.AddWithValue("mov_adicao", item.mov_adicao);
                                command.Parameters.AddWithValue("mov_efdcof", item.mov_efdcof);
                                command.Parameters.AddWithValue("mov_impxml", item.mov_impxml);
                                command.Parameters.AddWithValue("mov_ean", item.mov_ean);
                                command.Parameters.AddWithValue("mov_eantri", item.mov_eantri);
                                command.Parameters.AddWithValue("mov_tpserv", item.mov_tpserv);
                                command.Parameters.AddWithValue("mov_bcii", item.mov_bcii);
                                command.Parameters.AddWithValue("mov_dspadu", item.mov_dspadu);
                                command.Parameters.AddWithValue("mov_vlii", item.mov_vlii);
                                command.Parameters.AddWithValue("mov_vliof", item.mov_vliof);
                                command.Parameters.AddWithValue("mov_usuar", item.mov_usuar);
                                command.Parameters.AddWithValue("mov_cstipi", item.mov_cstipi);
                                command.Parameters.AddWithValue("mov_nfdev", item.mov_nfdev);
                                command.Parameters.AddWithValue("mov_devtot", item.mov_devtot);
                                command.Parameters.AddWithValue("mov_serdev", item.mov_serdev);
                                command.Parameters.AddWithValue("mov_qtddev", item.mov_qtddev);
                                command.Parameters.AddWithValue("mov_rgarma", item.mov_rgarma);
                                command.Parameters.AddWithValue("mov_especi", item.mov_especi);
                                command.Parameters.AddWithValue("mov_emiten", item.mov_emiten);
                                command.Parameters.AddWithValue("mov_vlrtab", item.mov_vlrtab);
                                command.Parameters.AddWithValue("mov_tiptab", item.mov_tiptab);
                                command.Parameters.AddWithValue("mov_nfg", item.mov_nfg);
                                command.Parameters.AddWithValue("mov_totimp", item.mov_totimp);
                                command.Parameters.AddWithValue("mov_aliqtf", item.mov_aliqtf);
                                command.Parameters.AddWithValue("mov_xped", item.mov_xped);
                                command.Parameters.AddWithValue("mov_nitped", item.mov_nitped);
                                command.Parameters.AddWithValue("mov_nrlote", item.mov_nrlote);
                                command.Parameters.AddWithValue("mov_vafrmm", item.mov_vafrmm);
                                command.Parameters.AddWithValue("mov_tpinte", item.mov_tpinte);
                                command.Parameters.AddWithValue("mov_cnpjad", item.mov_cnpjad);
                                command.Parameters.AddWithValue("mov_ufadq", item.mov_ufadq);
                                // The control text is shortened only when longer than 40
                                // characters, and then to its first 39. A 41-character value is
                                // stored with 39 characters, while a 40-character value goes
                                // through whole.
                                command.Parameters.AddWithValue("mov_ctrreg", (item.mov_ctrreg != null && item.mov_ctrreg.Length > 40 ? item.mov_ctrreg.Substring(0,39) : item.mov_ctrreg));
                                command.Parameters.AddWithValue("mov_medic", item.mov_medic);
                                command.Parameters.AddWithValue("mov_pfcp", item.mov_pfcp);
                                command.Parameters.AddWithValue("mov_vfcp", item.mov_vfcp);
                                command.Parameters.AddWithValue("mov_picmds", item.mov_picmds);
                                command.Parameters.AddWithValue("mov_vicmds", item.mov_vicmds);
                                command.Parameters.AddWithValue("mov_bicmds", item.mov_bicmds);
                                command.Parameters.AddWithValue("mov_condic", item.mov_condic);
                                // The item points at its note through the id returned by the
                                // header insert, not through the item's own fields.
                                command.Parameters.AddWithValue("mov_nfid", id);
                                command.Parameters.AddWithValue("mov_fci", item.mov_fci);
                                command.Parameters.AddWithValue("mov_bcst", item.mov_bcst);
                                command.Parameters.AddWithValue("mov_rdst", item.mov_rdst);
                                command.Parameters.AddWithValue("mov_vicmpr", item.mov_vicmpr);
                                command.Parameters.AddWithValue("mov_bicmpr", item.mov_bicmpr);
                                command.Parameters.AddWithValue("mov_basest", item.mov_basest);
                                command.Parameters.AddWithValue("mov_unitst", item.mov_unitst);
                                command.Parameters.AddWithValue("mov_cbenef", item.mov_cbenef);
                                command.Parameters.AddWithValue("mov_consum", item.mov_consum);
                                command.Parameters.AddWithValue("mov_iufdes", item.mov_iufdes);
                                command.Parameters.AddWithValue("mov_iufrem", item.mov_iufrem);
                                command.Parameters.AddWithValue("mov_fcpdes", item.mov_fcpdes);
                                command.Parameters.AddWithValue("mov_moddoc", item.mov_moddoc);
                                command.Parameters.AddWithValue("mov_pedid", item.mov_pedid);
                                command.Parameters.AddWithValue("mov_pfcpst", item.mov_pfcpst);
                                command.Parameters.AddWithValue("mov_vfcpst", item.mov_vfcpst);
                                command.Parameters.AddWithValue("mov_retcsl", item.mov_retcsl);
                                command.Parameters.AddWithValue("mov_vlissqret", item.mov_vlissqret);
                                command.Parameters.AddWithValue("mov_oc", item.mov_oc);
                                // mov_emissao is taken from the note header, not from the item, so
                                // every item of a note carries the header's nf_emissao.
                                command.Parameters.AddWithValue("mov_emissao", objMovnf.nf_emissao);
                                command.Parameters.AddWithValue("mov_baseefet", item.mov_baseefet);
                                command.Parameters.AddWithValue("mov_requis", item.mov_requis);
                                command.Parameters.AddWithValue("mov_reqlcto", item.mov_reqlcto);
                                command.Parameters.AddWithValue("mov_cor", item.mov_cor);
                                // The parameter and column are named mov_tamanh, while the value
                                // comes from the item property mov_tamanho.
                                command.Parameters.AddWithValue("mov_tamanh", item.mov_tamanho);
                                command.Parameters.AddWithValue("mov_comprvlr", item.mov_comprvlr);
                                command.Parameters.AddWithValue("mov_idabast", item.mov_idabast);
                                command.Parameters.AddWithValue("mov_movcomanda", item.mov_movcomanda);

                                // ExecuteScalar runs the insert and its result is ignored, because
                                // the statement returns no row. The same call is used for every
                                // non-query statement below.
                                command.ExecuteScalar();

                                // A movestxml row is written only when the item carries an XML tax
                                // object. The date, type, product, group, subgroup and supplier
                                // columns are copied from the item itself, and the tax columns
                                // come from item.movestxml.
                                if (item.movestxml != null)
                                {
                                    sql = "INSERT INTO movestxml(x_data, x_tipo, x_estcod, x_tpprod, x_ngrupo, x_nsgrup, x_fornec, x_nfisc, x_dupl, " +
                                    "x_serie, x_nfil, xmodbc, xvbc, xpicms, xvicms, xmodbcst, xpmvast, xvbcst, xpicmsst, xvicmsst, xpredbc, xvicmsop, xpdif, " +
                                    "xvicmsdif, xvbcstret, xvicmsstre, xpst, xvicmssubs, xvbcfcpstr, xpfcpstret, xvfcpstret, xvbcstdest, xvicmsstde, xpredbcefe, " +
                                    "xvbcefet, xpicmsefet, xvicmsefet, xpredbcst, xpcredsn, xvcredicms, xvbcfcpst, xpfcpst, xvfcpst, xqtdxml, xcstipi, xbcipi, " +
                                    "xpipi, xvipi, xcenqipi, xcstpis, xbcpis, xppis, xvpis, xpcof, xvcof, xcsticms, x_qtdade, " +
                                    "nidclstrb, rtcst, rtclstrb, rtbasecalc, pibsuf, ibsufpdif, ibsufvdif, ibsufredal, " +
                                    " ibsufalefe, vibsuf, pibsmu, ibsmupdif, ibsmuvdif, ibsmudvtr, ibsmuredal, ibsmualefe, vibsmun, pcbs, cbspdif, cbsvdif, cbsdevtrib, cbspredali, cbspaliefe, vcbs, ibsufdvtrb, " +
                                    "nfid, nitemxml) " +
                                    "VALUES (@x_data, @x_tipo, @x_estcod, @x_tpprod, @x_ngrupo, @x_nsgrup, @x_fornec, @x_nfisc, @x_dupl, " +
                                    "@x_serie, @x_nfil, @xmodbc, @xvbc, @xpicms, @xvicms, @xmodbcst, @xpmvast, @xvbcst, @xpicmsst, @xvicmsst, @xpredbc, @xvicmsop, @xpdif, " +
                                    "@xvicmsdif, @xvbcstret, @xvicmsstre, @xpst, @xvicmssubs, @xvbcfcpstr, @xpfcpstret, @xvfcpstret, @xvbcstdest, @xvicmsstde, @xpredbcefe, " +
                                    "@xvbcefet, @xpicmsefet, @xvicmsefet, @xpredbcst, @xpcredsn, @xvcredicms, @xvbcfcpst, @xpfcpst, @xvfcpst, @xqtdxml, @xcstipi, @xbcipi, " +
                                    "@xpipi, @xvipi, @xcenqipi, @xcstpis, @xbcpis, @xppis, @xvpis, @xpcof, @xvcof, @xcsticms, @x_qtdade, " +
                                    "@nidclstrb, @rtcst, @rtclstrb, @rtbasecalc, @pibsuf, @ibsufpdif, @ibsufvdif, @ibsufredal, " +
                                    " @ibsufalefe, @vibsuf, @pibsmu, @ibsmupdif, @ibsmuvdif, @ibsmudvtr, @ibsmuredal, @ibsmualefe, @vibsmun, @pcbs, @cbspdif, @cbsvdif, @cbsdevtrib, @cbspredali, @cbspaliefe, @vcbs, @ibsufdvtrb, " +
                                    "@nfid, @nitemxml)";
                                    command = new NpgsqlCommand(sql, Conn, tran);
                                    command.Parameters.AddWithValue("x_data", item.mov_data);
                                    command.Parameters.AddWithValue("x_tipo", item.mov_tipo);
                                    command.Parameters.AddWithValue("x_estcod", item.est_cod);
                                    command.Parameters.AddWithValue("x_tpprod", item.est_tpprod);
                                    command.Parameters.AddWithValue("x_ngrupo", item.est_ngrupo);
                                    command.Parameters.AddWithValue("x_nsgrup", item.est_nsgrup);
                                    command.Parameters.AddWithValue("x_fornec", item.mov_fornec);
                                    command.Parameters.AddWithValue("x_nfisc", item.movestxml.x_nfisc);
                                    // x_dupl is always written as 0 for rows created here.
                                    command.Parameters.AddWithValue("x_dupl", 0);
                                    command.Parameters.AddWithValue("x_serie", item.movestxml.x_serie);
                                    command.Parameters.AddWithValue("x_nfil", item.movestxml.x_nfil);
                                    command.Parameters.AddWithValue("xmodbc", item.movestxml.xmodbc);
                                    command.Parameters.AddWithValue("xvbc", item.movestxml.xvbc);
                                    command.Parameters.AddWithValue("xpicms", item.movestxml.xpicms);
                                    command.Parameters.AddWithValue("xvicms", item.movestxml.xvicms);
                                    command.Parameters.AddWithValue("xmodbcst", item.movestxml.xmodbcst);
                                    command.Parameters.AddWithValue("xpmvast", item.movestxml.xpmvast);
                                    command.Parameters.AddWithValue("xvbcst", item.movestxml.xvbcst);
                                    command.Parameters.AddWithValue("xpicmsst", item.movestxml.xpicmsst);
                                    command.Parameters.AddWithValue("xvicmsst", item.movestxml.xvicmsst);
                                    command.Parameters.AddWithValue("xpredbc", item.movestxml.xpredbc);
                                    command.Parameters.AddWithValue("xvicmsop", item.movestxml.xvicmsop);
                                    command.Parameters.AddWithValue("xpdif", item.movestxml.xpdif);
                                    command.Parameters.AddWithValue("xvicmsdif", item.movestxml.xvicmsdif);
                                    command.Parameters.AddWithValue("xvbcstret", item.movestxml.xvbcstret);
                                    command.Parameters.AddWithValue("xvicmsstre", item.movestxml.xvicmsstre);
                                    command.Parameters.AddWithValue("xpst", item.movestxml.xpst);
                                    command.Parameters.AddWithValue("xvicmssubs", item.movestxml.xvicmssubs);
                                    command.Parameters.AddWithValue("xvbcfcpstr", item.movestxml.xvbcfcpstr);
                                    command.Parameters.AddWithValue("xpfcpstret", item.movestxml.xpfcpstret);
                                    command.Parameters.AddWithValue("xvfcpstret", item.movestxml.xvfcpstret);
                                    command.Parameters.AddWithValue("xvbcstdest", item.movestxml.xvbcstdest);
                                    command.Parameters.AddWithValue("xvicmsstde", item.movestxml.xvicmsstde);
                                    command.Parameters.AddWithValue("xpredbcefe", item.movestxml.xpredbcefe);
                                    command.Parameters.AddWithValue("xvbcefet", item.movestxml.xvbcefet);
                                    command.Parameters.AddWithValue("xpicmsefet", item.movestxml.xpicmsefet);
                                    command.Parameters.AddWithValue("xvicmsefet", item.movestxml.xvicmsefet);
                                    command.Parameters.AddWithValue("xpredbcst", item.movestxml.xpredbcst);
                                    command.Parameters.AddWithValue("xpcredsn", item.movestxml.xpcredsn);
                                    command.Parameters.AddWithValue("xvcredicms", item.movestxml.xvcredicms);
                                    command.Parameters.AddWithValue("xvbcfcpst", item.movestxml.xvbcfcpst);
                                    command.Parameters.AddWithValue("xpfcpst", item.movestxml.xpfcpst);
                                    command.Parameters.AddWithValue("xvfcpst", item.movestxml.xvfcpst);
                                    command.Parameters.AddWithValue("xqtdxml", item.movestxml.xqtdxml);
                                    command.Parameters.AddWithValue("xcstipi", item.movestxml.xcstipi);
                                    command.Parameters.AddWithValue("xbcipi", item.movestxml.xbcipi);
                                    command.Parameters.AddWithValue("xpipi", item.movestxml.xpipi);
                                    command.Parameters.AddWithValue("xvipi", item.movestxml.xvipi);
                                    command.Parameters.AddWithValue("xcenqipi", item.movestxml.xcenqipi);
                                    command.Parameters.AddWithValue("xcstpis", item.movestxml.xcstpis);
                                    command.Parameters.AddWithValue("xbcpis", item.movestxml.xbcpis);
                                    command.Parameters.AddWithValue("xppis", item.movestxml.xppis);
                                    command.Parameters.AddWithValue("xvpis", item.movestxml.xvpis);
                                    command.Parameters.AddWithValue("xpcof", item.movestxml.xpcof);
                                    command.Parameters.AddWithValue("xvcof", item.movestxml.xvcof);
                                    command.Parameters.AddWithValue("xcsticms", item.movestxml.xcsticms);
                                    command.Parameters.AddWithValue("x_qtdade", item.movestxml.x_qtdade);
                                    command.Parameters.AddWithValue("nidclstrb", item.movestxml.nidclstrb);
                                    command.Parameters.AddWithValue("rtcst", item.movestxml.rtcst);
                                    command.Parameters.AddWithValue("rtclstrb", item.movestxml.rtclstrb);
                                    command.Parameters.AddWithValue("rtbasecalc", item.movestxml.rtbasecalc);
                                    command.Parameters.AddWithValue("pibsuf", item.movestxml.pibsuf);
                                    command.Parameters.AddWithValue("ibsufpdif", item.movestxml.ibsufpdif);
                                    command.Parameters.AddWithValue("ibsufvdif", item.movestxml.ibsufvdif);
                                    // ibsufdvtrb is bound here, away from its place in the column
                                    // list. Named binding makes that order irrelevant.
                                    command.Parameters.AddWithValue("ibsufdvtrb", item.movestxml.ibsufdvtrb);
                                    command.Parameters.AddWithValue("ibsufredal", item.movestxml.ibsufredal);
                                    command.Parameters.AddWithValue("ibsufalefe", item.movestxml.ibsufalefe);
                                    command.Parameters.AddWithValue("vibsuf", item.movestxml.vibsuf);
                                    command.Parameters.AddWithValue("pibsmu", item.movestxml.pibsmu);
                                    command.Parameters.AddWithValue("ibsmupdif", item.movestxml.ibsmupdif);
                                    command.Parameters.AddWithValue("ibsmuvdif", item.movestxml.ibsmuvdif);
                                    command.Parameters.AddWithValue("ibsmudvtr", item.movestxml.ibsmudvtr);
                                    command.Parameters.AddWithValue("ibsmuredal", item.movestxml.ibsmuredal);
                                    command.Parameters.AddWithValue("ibsmualefe", item.movestxml.ibsmualefe);
                                    command.Parameters.AddWithValue("vibsmun", item.movestxml.vibsmun);
                                    command.Parameters.AddWithValue("pcbs", item.movestxml.pcbs);
                                    command.Parameters.AddWithValue("cbspdif", item.movestxml.cbspdif);
                                    command.Parameters.AddWithValue("cbsvdif", item.movestxml.cbsvdif);
                                    command.Parameters.AddWithValue("cbsdevtrib", item.movestxml.cbsdevtrib);
                                    command.Parameters.AddWithValue("cbspredali", item.movestxml.cbspredali);
                                    command.Parameters.AddWithValue("cbspaliefe", item.movestxml.cbspaliefe);
                                    command.Parameters.AddWithValue("vcbs", item.movestxml.vcbs);                                    
                                    // nfid ties the XML row to the note; nitemxml is the item's
                                    // 1-based position in objListMovest described at the counter
                                    // above.
                                    command.Parameters.AddWithValue("nfid", id);
                                    command.Parameters.AddWithValue("nitemxml", i);

                                    command.ExecuteScalar();
                                }

                                #region CTRL ABASTECIMENTO

                                // When the item came from a fuelling record (mov_idabast above
                                // zero), that record is stamped with the item's note number,
                                // series and date and with the new note id. excluiNF undoes this
                                // by clearing a_nota, a_serie, a_datanf and a_nfid on rows whose
                                // a_nfid equals the deleted note's id.
                                if (item.mov_idabast > 0)
                                {
                                    sql = "UPDATE abastecimentos SET a_nota=@a_nota, a_serie=@a_serie, a_datanf=@a_datanf, a_nfid=@a_nfid WHERE a_id=@a_id";
                                    command = new NpgsqlCommand(sql, Conn, tran);
                                    command.Parameters.AddWithValue("a_nota", item.mov_nfisc);
                                    command.Parameters.AddWithValue("a_serie", item.mov_serie);
                                    command.Parameters.AddWithValue("a_datanf", item.mov_data);
                                    command.Parameters.AddWithValue("a_nfid", id);
                                    command.Parameters.AddWithValue("a_id", item.mov_idabast);
                                    command.ExecuteScalar();
                                }
                                #endregion

                                #region ctrl comanda
                                // When the item came from a comanda movement (mov_movcomanda above
                                // zero), that cartao_mov row is stamped with note number, series
                                // and note id. excluiNF later deletes such rows or clears these
                                // three columns, depending on nf_cartao.
                                if (item.mov_movcomanda > 0)
                                {
                                    sql = "UPDATE cartao_mov SET m_nota=@m_nota, m_serie=@m_serie, m_nfid=@m_nfid WHERE m_id=@m_id";
                                    command = new NpgsqlCommand(sql, Conn, tran);
                                    command.Parameters.AddWithValue("m_nota", item.mov_nfisc);
                                    command.Parameters.AddWithValue("m_serie", item.mov_serie);
                                    command.Parameters.AddWithValue("m_nfid", id);
                                    command.Parameters.AddWithValue("m_id", item.mov_movcomanda);
                                    command.ExecuteScalar();
                                }
                                #endregion


                                #region CTRL COMPRA
                                // Only incoming notes (nf_tipo 1) whose item names a purchase
                                // order touch the compra table. The received quantity grows and
                                // the pending quantity shrinks by the item quantity: with c_qtrec
                                // 4, c_qtpend 6 and mov_qtdade 3 the row ends at 7 and 3. The
                                // match needs order code, supplier and product together; if no row
                                // matches, nothing changes and no error is raised.
                                if (objMovnf.nf_tipo == 1 && item.mov_oc > 0)
                                {
                                    //atualizar o pedido de compra
                                    sql = "UPDATE compra SET c_qtrec=c_qtrec + @mov_qtdade, c_dtrec=@mov_data, c_nota=@mov_nfisc, c_serie=@mov_serie, c_fornec=@mov_fornec, c_qtpend = c_qtpend - @mov_qtdade WHERE c_cod=@mov_oc AND c_codcli=@mov_fornec AND est_cod=@est_cod";
                                    command = new NpgsqlCommand(sql, Conn, tran);
                                    command.Parameters.AddWithValue("mov_qtdade", item.mov_qtdade);
                                    command.Parameters.AddWithValue("mov_data", item.mov_data);
                                    command.Parameters.AddWithValue("mov_nfisc", item.mov_nfisc);
                                    command.Parameters.AddWithValue("mov_serie", item.mov_serie);
                                    command.Parameters.AddWithValue("mov_fornec", item.mov_fornec);
                                    command.Parameters.AddWithValue("mov_oc", item.mov_oc);
                                    command.Parameters.AddWithValue("est_cod", item.est_cod);
                                    command.ExecuteScalar();
                                } 
                                #endregion

                                #region ctrl lote
                                // A single lot number on the item produces one ctrl_lote row
                                // carrying the item's whole quantity, with mov_valor as unit value
                                // and mov_valor1 as total. Null or empty lot text skips it.
                                if (item.mov_nrlote != null && item.mov_nrlote != "")
                                {
                                    sql = "INSERT INTO ctrl_lote (l_data, l_estcod, l_nome, l_tipo, l_qtdade, l_fornec, l_vlrunit, l_vlrtot, l_nrlote, l_fabric, l_validade, l_docum, l_serie, l_moddoc, l_nfid) " +
                                    "VALUES (@l_data, @l_estcod, @l_nome, @l_tipo, @l_qtdade, @l_fornec, @l_vlrunit, @l_vlrtot, @l_nrlote, @l_fabric, @l_validade, @l_docum, @l_serie, @l_moddoc, @l_nfid)";
                                    command = new NpgsqlCommand(sql, Conn, tran);
                                    command.Parameters.AddWithValue("l_data", item.mov_data);
                                    command.Parameters.AddWithValue("l_estcod", item.est_cod);
                                    command.Parameters.AddWithValue("l_nome", item.est_nome);
                                    command.Parameters.AddWithValue("l_tipo", item.mov_tipo);
                                    command.Parameters.AddWithValue("l_qtdade", item.mov_qtdade);
                                    command.Parameters.AddWithValue("l_fornec", item.mov_fornec);
                                    command.Parameters.AddWithValue("l_vlrunit", item.mov_valor);
                                    command.Parameters.AddWithValue("l_vlrtot", item.mov_valor1);
                                    command.Parameters.AddWithValue("l_nrlote", item.mov_nrlote);
                                    command.Parameters.AddWithValue("l_fabric", item.mov_fablote);
                                    command.Parameters.AddWithValue("l_validade", item.mov_vallote);
                                    command.Parameters.AddWithValue("l_docum", item.mov_nfisc);
                                    command.Parameters.AddWithValue("l_serie", item.mov_serie);
                                    command.Parameters.AddWithValue("l_moddoc", item.mov_moddoc);
                                    command.Parameters.AddWithValue("l_nfid", id);
                                    command.ExecuteScalar();
                                }

                                // A lot list produces one ctrl_lote row per entry. Each row takes
                                // its date, type, quantity, number, fabrication and validity from
                                // the entry, and its total is computed as the item's unit value
                                // times the entry quantity: mov_valor 12.5 and l_qtdade 4 give
                                // l_vlrtot 50. An item with both mov_nrlote and a lot list gets
                                // rows from both blocks.
                                if (item.lote != null && item.lote.Count > 0)
                                {
                                    sql = "INSERT INTO ctrl_lote (l_data, l_estcod, l_nome, l_tipo, l_qtdade, l_fornec, l_vlrunit, l_vlrtot, l_nrlote, l_fabric, l_validade, l_docum, l_serie, l_moddoc, l_nfid) " +
                                    "VALUES (@l_data, @l_estcod, @l_nome, @l_tipo, @l_qtdade, @l_fornec, @l_vlrunit, @l_vlrtot, @l_nrlote, @l_fabric, @l_validade, @l_docum, @l_serie, @l_moddoc, @l_nfid)";
                                    // The SQL text is shared, but the command is rebuilt for each
                                    // lot entry so that each row gets its own parameter set.
                                    foreach (CL_Lote L in item.lote)
                                    {
                                        command = new NpgsqlCommand(sql, Conn, tran);
                                        command.Parameters.AddWithValue("l_data", L.l_data);
                                        command.Parameters.AddWithValue("l_estcod", item.est_cod);
                                        command.Parameters.AddWithValue("l_nome", item.est_nome);
                                        command.Parameters.AddWithValue("l_tipo", L.l_tipo);
                                        command.Parameters.AddWithValue("l_qtdade", L.l_qtdade);
                                        command.Parameters.AddWithValue("l_fornec", item.mov_fornec);
                                        command.Parameters.AddWithValue("l_vlrunit", item.mov_valor);
                                        command.Parameters.AddWithValue("l_vlrtot", item.mov_valor * L.l_qtdade);
                                        command.Parameters.AddWithValue("l_nrlote", L.l_nrlote);
                                        command.Parameters.AddWithValue("l_fabric", L.l_fabric);
                                        command.Parameters.AddWithValue("l_validade", L.l_validade);
                                        command.Parameters.AddWithValue("l_docum", item.mov_nfisc);
                                        command.Parameters.AddWithValue("l_serie", item.mov_serie);
                                        command.Parameters.AddWithValue("l_moddoc", item.mov_moddoc);
                                        command.Parameters.AddWithValue("l_nfid", id);
                                        command.ExecuteScalar();
                                    }
                                } 
                                #endregion
                                // The counter advances at the end of every regular item, after all
                                // of its side rows are written.
                                i++;
                            }
                        } 
                        #endregion

                        // Industry items go into movest with the same field mapping as the regular
                        // items, but without mov_idabast and mov_movcomanda. They write no XML,
                        // fuelling, comanda, purchase-order or lot rows, and they do not advance
                        // the counter i.
                        if (objListMovestIndustria != null)
                        {
                            foreach (CL_Movest item in objListMovestIndustria)
                            {

                                // Same column list as the regular item insert minus mov_idabast
                                // and mov_movcomanda. Any column added to one list has to be added
                                // to its VALUES clause and to the binding block that follows.
                                sql = "INSERT INTO movest (mov_data, mov_tipo, mov_qtdade, mov_valor, mov_vbruto, est_cod, est_codant, est_tpprod, est_ngrupo, est_nsgrup, est_nome, " +
                                "est_nome2, est_nome3, est_nome4, mov_valor1, mov_fornec, mov_nfisc, mov_ccusto, mov_serie, mov_vend, mov_comis, mov_frete, mov_dficm, mov_ipi, mov_diver, " +
                                "mov_vcussd, mov_totcus, mov_base, mov_imp, mov_isen, mov_outra, mov_subtri, mov_icmsub, mov_basei, mov_iseni, mov_outrai, mov_ntoper, mov_contab, mov_alicm, " +
                                "mov_alipi, mov_desc, est_unid, mov_tribut, mov_pedido, mov_issqn, mov_vldesc, mov_irret, mov_strib, mov_pcomis, mov_pcompr, mov_cfisc, mov_conta, mov_venda, " +
                                "mov_receit, mov_conven, mov_cgc, mov_iest, mov_ende, mov_cida, mov_clnome, mov_vlpis, mov_vlcof, mov_dthora, mov_mvesto, mov_bico, mov_tanque, mov_dalbetor, " +
                                "mov_movdig, mov_bufst, mov_iufst, mov_trist, mov_forant, mov_alissq, mov_vlissq, mov_aliqst, mov_stpis, mov_stcof, mov_alpis, mov_alcof, mov_nrscla, mov_nrclas, " +
                                "mov_codobs, mov_codend, mov_efdpis, mov_efddt, mov_origem, mov_bcpis, mov_bccof, mov_pisret, mov_cofret, mov_alsimp, mov_credsp, mov_seguro, mov_acesso, " +
                                "mov_modbc, mov_di, mov_dtdi, mov_locdes, mov_ufdes, mov_dtdes, mov_codfab, mov_adicao, mov_efdcof, mov_impxml, mov_ean, mov_eantri, mov_tpserv, mov_bcii, " +
                                "mov_dspadu, mov_vlii, mov_vliof, mov_usuar, mov_cstipi, mov_nfdev, mov_devtot, mov_serdev, mov_qtddev, mov_rgarma, mov_especi, mov_emiten, mov_vlrtab, mov_tiptab, " +
                                "mov_nfg, mov_totimp, mov_aliqtf, mov_xped, mov_nitped, mov_nrlote, mov_vafrmm, mov_tpinte, mov_cnpjad, mov_ufadq, mov_ctrreg, mov_medic, " +
                                "mov_pfcp, mov_vfcp, mov_picmds, mov_vicmds, mov_bicmds, mov_condic, mov_nfid, mov_fci, mov_bcst, mov_rdst, mov_vicmpr, mov_bicmpr, mov_basest, " +
                                "mov_unitst, mov_cbenef, mov_consum, mov_iufdes, mov_iufrem, mov_fcpdes, mov_moddoc, mov_pedid, mov_pfcpst, mov_vfcpst, mov_retcsl, " +
                                "mov_vlissqret, mov_oc, mov_emissao," +
                                "mov_baseefet, mov_requis, mov_reqlcto, mov_cor, mov_tamanh, mov_comprvlr) VALUES" +
                                "(@mov_data, @mov_tipo, @mov_qtdade, @mov_valor, @mov_vbruto, @est_cod, @est_codant, @est_tpprod, @est_ngrupo, @est_nsgrup, @est_nome," +
                                "@est_nome2, @est_nome3, @est_nome4, @mov_valor1, @mov_fornec, @mov_nfisc, @mov_ccusto, @mov_serie, @mov_vend, @mov_comis, @mov_frete, @mov_dficm, @mov_ipi, @mov_diver, " +
                                "@mov_vcussd, @mov_totcus, @mov_base, @mov_imp, @mov_isen, @mov_outra, @mov_subtri, @mov_icmsub, @mov_basei, @mov_iseni, @mov_outrai, @mov_ntoper, @mov_contab, @mov_alicm, " +
                                "@mov_alipi, @mov_desc, @est_unid, @mov_tribut, @mov_pedido, @mov_issqn, @mov_vldesc, @mov_irret, @mov_strib, @mov_pcomis, @mov_pcompr, @mov_cfisc, @mov_conta, @mov_venda, " +
                                "@mov_receit, @mov_conven, @mov_cgc, @mov_iest, @mov_ende, @mov_cida, @mov_clnome, @mov_vlpis, @mov_vlcof, @mov_dthora, @mov_mvesto, @mov_bico, @mov_tanque, @mov_dalbetor, " +
                                "@mov_movdig, @mov_bufst, @mov_iufst, @mov_trist, @mov_forant, @mov_alissq, @mov_vlissq, @mov_aliqst, @mov_stpis, @mov_stcof, @mov_alpis, @mov_alcof, @mov_nrscla, @mov_nrclas, " +
                                "@mov_codobs, @mov_codend, @mov_efdpis, @mov_efddt, @mov_origem, @mov_bcpis, @mov_bccof, @mov_pisret, @mov_cofret, @mov_alsimp, @mov_credsp, @mov_seguro, @mov_acesso, " +
                                "@mov_modbc, @mov_di, @mov_dtdi, @mov_locdes, @mov_ufdes, @mov_dtdes, @mov_codfab, @mov_adicao, @mov_efdcof, @mov_impxml, @mov_ean, @mov_eantri, @mov_tpserv, @mov_bcii, " +
                                "@mov_dspadu, @mov_vlii, @mov_vliof, @mov_usuar, @mov_cstipi, @mov_nfdev, @mov_devtot, @mov_serdev, @mov_qtddev, @mov_rgarma, @mov_especi, @mov_emiten, @mov_vlrtab, @mov_tiptab, " +
                                "@mov_nfg, @mov_totimp, @mov_aliqtf, @mov_xped, @mov_nitped, @mov_nrlote, @mov_vafrmm, @mov_tpinte, @mov_cnpjad, @mov_ufadq, @mov_ctrreg, @mov_medic, " +
                                "@mov_pfcp, @mov_vfcp, @mov_picmds, @mov_vicmds, @mov_bicmds, @mov_condic, @mov_nfid, @mov_fci, @mov_bcst, @mov_rdst, @mov_vicmpr, @mov_bicmpr, @mov_basest, " +
                                "@mov_unitst, @mov_cbenef, @mov_consum, @mov_iufdes, @mov_iufrem, @mov_fcpdes, @mov_moddoc, @mov_pedid, @mov_pfcpst, @mov_vfcpst, @mov_retcsl, " +
                                "@mov_vlissqret, @mov_oc, @mov_emissao, " +
                                "@mov_baseefet, @mov_requis, @mov_reqlcto, @mov_cor, @mov_tamanh, @mov_comprvlr)";

                                // Fresh command per industry item, bound with the same rules as
                                // the regular loop: zero vendor to NULL, cleaned time text, empty
                                // dates to NULL and a shortened control text.
                                command = new NpgsqlCommand(sql, Conn, tran);
                                command.Parameters.AddWithValue("mov_data", item.mov_data);
                                command.Parameters.AddWithValue("mov_tipo", item.mov_tipo);
                                command.Parameters.AddWithValue("mov_qtdade", item.mov_qtdade);
                                command.Parameters.AddWithValue("mov_valor", item.mov_valor);
                                command.Parameters.AddWithValue("mov_vbruto", item.mov_vbruto);
                                command.Parameters.AddWithValue("est_cod", item.est_cod);
                                command.Parameters.AddWithValue("est_codant", item.est_codant);
                                command.Parameters.AddWithValue("est_tpprod", item.est_tpprod);
                                command.Parameters.AddWithValue("est_ngrupo", item.est_ngrupo);
                                command.Parameters.AddWithValue("est_nsgrup", item.est_nsgrup);
                                command.Parameters.AddWithValue("est_nome", item.est_nome);
                                command.Parameters.AddWithValue("est_nome2", item.est_nome2);
                                command.Parameters.AddWithValue("est_nome3", item.est_nome3);
                                command.Parameters.AddWithValue("est_nome4", item.est_nome4);
                                command.Parameters.AddWithValue("mov_valor1", item.mov_valor1);
                                command.Parameters.AddWithValue("mov_fornec", item.mov_fornec);
                                command.Parameters.AddWithValue("mov_nfisc", item.mov_nfisc);
                                command.Parameters.AddWithValue("mov_ccusto", item.mov_ccusto);
                                command.Parameters.AddWithValue("mov_serie", item.mov_serie);
                                if (item.mov_vend == 0)
                                {
                                    command.Parameters.AddWithValue("mov_vend", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("mov_vend", item.mov_vend);
                                }
                                command.Parameters.AddWithValue("mov_comis", item.mov_comis);
                                command.Parameters.AddWithValue("mov_frete", item.mov_frete);
                                command.Parameters.AddWithValue("mov_dficm", item.mov_dficm);
                                command.Parameters.AddWithValue("mov_ipi", item.mov_ipi);
                                command.Parameters.AddWithValue("mov_diver", item.mov_diver);
                                command.Parameters.AddWithValue("mov_vcussd", item.mov_vcussd);
                                command.Parameters.AddWithValue("mov_totcus", item.mov_totcus);
                                command.Parameters.AddWithValue("mov_base", item.mov_base);
                                command.Parameters.AddWithValue("mov_imp", item.mov_imp);
                                command.Parameters.AddWithValue("mov_isen", item.mov_isen);
                                command.Parameters.AddWithValue("mov_outra", item.mov_outra);
                                command.Parameters.AddWithValue("mov_subtri", item.mov_subtri);
                                command.Parameters.AddWithValue("mov_icmsub", item.mov_icmsub);
                                command.Parameters.AddWithValue("mov_basei", item.mov_basei);
                                command.Parameters.AddWithValue("mov_iseni", item.mov_iseni);
                                command.Parameters.AddWithValue("mov_outrai", item.mov_outrai);
                                command.Parameters.AddWithValue("mov_ntoper", item.mov_ntoper);
                                command.Parameters.AddWithValue("mov_contab", item.mov_contab);
                                command.Parameters.AddWithValue("mov_alicm", item.mov_alicm);
                                command.Parameters.AddWithValue("mov_alipi", item.mov_alipi);
                                command.Parameters.AddWithValue("mov_desc", item.mov_desc);
                                command.Parameters.AddWithValue("est_unid", item.est_unid);
                                command.Parameters.AddWithValue("mov_tribut", item.mov_tribut);
                                command.Parameters.AddWithValue("mov_pedido", item.mov_pedido);
                                command.Parameters.AddWithValue("mov_issqn", item.mov_issqn);
                                command.Parameters.AddWithValue("mov_vldesc", item.mov_vldesc);
                                command.Parameters.AddWithValue("mov_irret", item.mov_irret);
                                command.Parameters.AddWithValue("mov_strib", item.mov_strib);
                                command.Parameters.AddWithValue("mov_pcomis", item.mov_pcomis);
                                command.Parameters.AddWithValue("mov_pcompr", item.mov_pcompr);
                                command.Parameters.AddWithValue("mov_cfisc", item.mov_cfisc);
                                command.Parameters.AddWithValue("mov_conta", item.mov_conta);
                                command.Parameters.AddWithValue("mov_venda", item.mov_venda);
                                command.Parameters.AddWithValue("mov_receit", item.mov_receit);
                                command.Parameters.AddWithValue("mov_conven", item.mov_conven);
                                command.Parameters.AddWithValue("mov_cgc", item.mov_cgc);
                                command.Parameters.AddWithValue("mov_iest", item.mov_iest);
                                command.Parameters.AddWithValue("mov_ende", item.mov_ende);
                                command.Parameters.AddWithValue("mov_cida", item.mov_cida);
                                command.Parameters.AddWithValue("mov_clnome", item.mov_clnome);
                                command.Parameters.AddWithValue("mov_vlpis", item.mov_vlpis);
                                command.Parameters.AddWithValue("mov_vlcof", item.mov_vlcof);
                                // Same time-text cleaning as in the regular loop: null becomes ""
                                // and spaces are removed.
                                command.Parameters.AddWithValue("mov_dthora", (item.mov_dthora == null ? "" : item.mov_dthora.Replace(" ", "")));
                                command.Parameters.AddWithValue("mov_mvesto", item.mov_mvesto);
                                command.Parameters.AddWithValue("mov_bico", item.mov_bico);
                                command.Parameters.AddWithValue("mov_tanque", item.mov_tanque);
                                command.Parameters.AddWithValue("mov_dalbetor", item.mov_dalbetor);
                                command.Parameters.AddWithValue("mov_movdig", DateTime.Now);
                                command.Parameters.AddWithValue("mov_bufst", item.mov_bufst);
                                command.Parameters.AddWithValue("mov_iufst", item.mov_iufst);
                                command.Parameters.AddWithValue("mov_trist", item.mov_trist);
                                command.Parameters.AddWithValue("mov_forant", item.mov_forant);
                                command.Parameters.AddWithValue("mov_alissq", item.mov_alissq);
                                command.Parameters.AddWithValue("mov_vlissq", item.mov_vlissq);
                                command.Parameters.AddWithValue("mov_aliqst", item.mov_aliqst);
                                command.Parameters.AddWithValue("mov_stpis", item.mov_stpis);
                                command.Parameters.AddWithValue("mov_stcof", item.mov_stcof);
                                command.Parameters.AddWithValue("mov_alpis", item.mov_alpis);
                                command.Parameters.AddWithValue("mov_alcof", item.mov_alcof);
                                command.Parameters.AddWithValue("mov_nrscla", item.mov_nrscla);
                                command.Parameters.AddWithValue("mov_nrclas", item.mov_nrclas);
                                command.Parameters.AddWithValue("mov_codobs", item.mov_codobs);
                                command.Parameters.AddWithValue("mov_codend", item.mov_codend);
                                command.Parameters.AddWithValue("mov_efdpis", item.mov_efdpis);
                                command.Parameters.AddWithValue("mov_efddt", item.mov_efddt);
                                command.Parameters.AddWithValue("mov_origem", item.mov_origem);
                                command.Parameters.AddWithValue("mov_bcpis", item.mov_bcpis);
                                command.Parameters.AddWithValue("mov_bccof", item.mov_bccof);
                                command.Parameters.AddWithValue("mov_pisret", item.mov_pisret);
                                command.Parameters.AddWithValue("mov_cofret", item.mov_cofret);
                                command.Parameters.AddWithValue("mov_alsimp", item.mov_alsimp);
                                command.Parameters.AddWithValue("mov_credsp", item.mov_credsp);
                                command.Parameters.AddWithValue("mov_seguro", item.mov_seguro);
                                command.Parameters.AddWithValue("mov_acesso", item.mov_acesso);
                                command.Parameters.AddWithValue("mov_modbc", item.mov_modbc);
                                command.Parameters.AddWithValue("mov_di", item.mov_di);
                                // Same DI date rule as in the regular loop: empty stays NULL,
                                // other text is parsed under the current culture.
                                if (item.mov_dtdi == "")
                                {
                                    command.Parameters.AddWithValue("mov_dtdi", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("mov_dtdi", Convert.ToDateTime(item.mov_dtdi));
                                }
                                command.Parameters.AddWithValue("mov_locdes", item.mov_locdes);
                                command.Parameters.AddWithValue("mov_ufdes", item.mov_ufdes);
                                if (item.mov_dtdes == "")
                                {
                                    command.Parameters.AddWithValue("mov_dtdes", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("mov_dtdes", item.mov_dtdes);
                                }
                                command.Parameters.AddWithValue("mov_codfab", item.mov_codfab);
                                command.Parameters.AddWithValue("mov_adicao", item.mov_adicao);
                                command.Parameters.AddWithValue("mov_efdcof", item.mov_efdcof);
                                command.Parameters.AddWithValue("mov_impxml", item.mov_impxml);
                                command.Parameters.AddWithValue("mov_ean", item.mov_ean);
                                command.Parameters.AddWithValue("mov_eantri", item.mov_eantri);
                                command.Parameters.AddWithValue("mov_tpserv", item.mov_tpserv);
                                command.Parameters.AddWithValue("mov_bcii", item.mov_bcii);
                                command.Parameters.AddWithValue("mov_dspadu", item.mov_dspadu);
                                command.Parameters.AddWithValue("mov_vlii", item.mov_vlii);
                                command.Parameters.AddWithValue("mov_vliof", item.mov_vliof);
                                command.Parameters.AddWithValue("mov_usuar", item.mov_usuar);
                                command.Parameters.AddWithValue("mov_cstipi", item.mov_cstipi);
                                command.Parameters.AddWithValue("mov_nfdev", item.mov_nfdev);
                                command.Parameters.AddWithValue("mov_devtot", item.mov_devtot);
                                command.Parameters.AddWithValue("mov_serdev", item.mov_serdev);
                                command.Parameters.AddWithValue("mov_qtddev", item.mov_qtddev);
                                command.Parameters.AddWithValue("mov_rgarma", item.mov_rgarma);
                                command.Parameters.AddWithValue("mov_especi", item.mov_especi);
                                command.Parameters.AddWithValue("mov_emiten", item.mov_emiten);
                                command.Parameters.AddWithValue("mov_vlrtab", item.mov_vlrtab);
                                command.Parameters.AddWithValue("mov_tiptab", item.mov_tiptab);
                                command.Parameters.AddWithValue("mov_nfg", item.mov_nfg);
                                command.Parameters.AddWithValue("mov_totimp", item.mov_totimp);
                                command.Parameters.AddWithValue("mov_aliqtf", item.mov_aliqtf);
                                command.Parameters.AddWithValue("mov_xped", item.mov_xped);
                                command.Parameters.AddWithValue("mov_nitped", item.mov_nitped);
                                command.Parameters.AddWithValue("mov_nrlote", item.mov_nrlote);
                                command.Parameters.AddWithValue("mov_vafrmm", item.mov_vafrmm);
                                command.Parameters.AddWithValue("mov_tpinte", item.mov_tpinte);
                                command.Parameters.AddWithValue("mov_cnpjad", item.mov_cnpjad);
                                command.Parameters.AddWithValue("mov_ufadq", item.mov_ufadq);
                                command.Parameters.AddWithValue("mov_ctrreg", (item.mov_ctrreg != null && item.mov_ctrreg.Length > 40 ? item.mov_ctrreg.Substring(0, 39) : item.mov_ctrreg));
                                command.Parameters.AddWithValue("mov_medic", item.mov_medic);
                                command.Parameters.AddWithValue("mov_pfcp", item.mov_pfcp);
                                command.Parameters.AddWithValue("mov_vfcp", item.mov_vfcp);
                                command.Parameters.AddWithValue("mov_picmds", item.mov_picmds);
                                command.Parameters.AddWithValue("mov_vicmds", item.mov_vicmds);
                                command.Parameters.AddWithValue("mov_bicmds", item.mov_bicmds);
                                command.Parameters.AddWithValue("mov_condic", item.mov_condic);
                                // Industry items are tied to the same note id as the regular
                                // items, so excluiNF's delete by mov_nfid removes both kinds.
                                command.Parameters.AddWithValue("mov_nfid", id);
                                command.Parameters.AddWithValue("mov_fci", item.mov_fci);
                                command.Parameters.AddWithValue("mov_bcst", item.mov_bcst);
                                command.Parameters.AddWithValue("mov_rdst", item.mov_rdst);
                                command.Parameters.AddWithValue("mov_vicmpr", item.mov_vicmpr);
                                command.Parameters.AddWithValue("mov_bicmpr", item.mov_bicmpr);
                                command.Parameters.AddWithValue("mov_basest", item.mov_basest);
                                command.Parameters.AddWithValue("mov_unitst", item.mov_unitst);
                                command.Parameters.AddWithValue("mov_cbenef", item.mov_cbenef);
                                command.Parameters.AddWithValue("mov_consum", item.mov_consum);
                                command.Parameters.AddWithValue("mov_iufdes", item.mov_iufdes);
                                command.Parameters.AddWithValue("mov_iufrem", item.mov_iufrem);
                                command.Parameters.AddWithValue("mov_fcpdes", item.mov_fcpdes);
                                command.Parameters.AddWithValue("mov_moddoc", item.mov_moddoc);
                                command.Parameters.AddWithValue("mov_pedid", item.mov_pedid);
                                command.Parameters.AddWithValue("mov_pfcpst", item.mov_pfcpst);
                                command.Parameters.AddWithValue("mov_vfcpst", item.mov_vfcpst);
                                command.Parameters.AddWithValue("mov_retcsl", item.mov_retcsl);
                                command.Parameters.AddWithValue("mov_vlissqret", item.mov_vlissqret);
                                command.Parameters.AddWithValue("mov_oc", item.mov_oc);
                                command.Parameters.AddWithValue("mov_emissao", objMovnf.nf_emissao);
                                command.Parameters.AddWithValue("mov_baseefet", item.mov_baseefet);
                                command.Parameters.AddWithValue("mov_requis", item.mov_requis);
                                command.Parameters.AddWithValue("mov_reqlcto", item.mov_reqlcto);
                                command.Parameters.AddWithValue("mov_cor", item.mov_cor);
                                command.Parameters.AddWithValue("mov_tamanh", item.mov_tamanho);
                                command.Parameters.AddWithValue("mov_comprvlr", item.mov_comprvlr);

                                // Only the movest row is written for an industry item; the loop
                                // then moves straight to the next one.
                                command.ExecuteScalar();
                            }
                        }

                        #region CTRL PAGAMENTOS
                        // For each payment form, one pagamento_nota row is inserted and the TEF
                        // row named by f_idtef is linked to this note. When the note is tied to a
                        // card (nf_cartao above zero), a cartao_mov receipt row is added as well.
                        if (objListPgto != null)
                        {
                            foreach (CL_FormaPgto item in objListPgto)
                            {
                                sql = "INSERT INTO pagamento_nota" +
                                "(p_data, p_nota, p_serie, p_tipo, p_cliente, p_forma, p_valor, p_valida, p_moddoc, p_tplcto, p_usuario," +
                                "p_historic, p_codend, p_fchcaixa, p_dupl, p_recibo, p_vlrtroco, p_cforma, p_idfech, p_ccusto, p_valorctb, p_cnpjpgto, p_tband, p_caut, p_nrparc, p_idnf, p_idtef)" +
                                " VALUES(@p_data, @p_nota, @p_serie, @p_tipo, @p_cliente, @p_forma, @p_valor, @p_valida, @p_moddoc, @p_tplcto, @p_usuario," +
                                "@p_historic, @p_codend, @p_fchcaixa, @p_dupl, @p_recibo, @p_vlrtroco, @p_cforma, @p_idfech, @p_ccusto, @p_valorctb,@p_cnpjpgto, @p_tband, @p_caut, " +
                                "@p_nrparc, @p_idnf, @p_idtef)";
                                command = new NpgsqlCommand(sql, Conn, tran);
                                // Date, number, series, type, client, model and user come from the
                                // note header, so every payment row of a note shares them. Only
                                // the form, amounts, contact, card and TEF fields differ per
                                // payment.
                                command.Parameters.AddWithValue("p_data", objMovnf.nf_data);
                                command.Parameters.AddWithValue("p_nota", objMovnf.nf_nota);
                                command.Parameters.AddWithValue("p_serie", objMovnf.nf_serie);
                                command.Parameters.AddWithValue("p_tipo", objMovnf.nf_tipo);
                                command.Parameters.AddWithValue("p_cliente", objMovnf.nf_clicod);
                                command.Parameters.AddWithValue("p_forma", item.f_codigo);
                                command.Parameters.AddWithValue("p_valor", item.f_vlrtot);
                                command.Parameters.AddWithValue("p_valida", "");
                                command.Parameters.AddWithValue("p_moddoc", objMovnf.nf_moddoc);
                                // The entry kind is chosen in order. A form of type "E" gives "D";
                                // otherwise a form with f_tpag "S" gives "C"; anything else gives
                                // "O". So f_tipo "E" with f_tpag "S" still gives "D".
                                command.Parameters.AddWithValue("p_tplcto", (item.f_tipo == "E" ? "D" : (item.f_tpag == "S" ? "C" : "O")));
                                command.Parameters.AddWithValue("p_usuario", objMovnf.nf_usuario);
                                // The history text joins note number, series and nf_data in the
                                // current culture's short date pattern, for example "Nota: 123
                                // Série: 1 Data: " followed by that date text.
                                command.Parameters.AddWithValue("p_historic", "Nota: " + objMovnf.nf_nota + " Série: " + objMovnf.nf_serie + " Data: " + objMovnf.nf_data.ToShortDateString());
                                command.Parameters.AddWithValue("p_codend", objMovnf.nf_codend);
                                // Fields not known at note creation are written as empty text or
                                // zero: p_valida, p_fchcaixa and p_recibo.
                                command.Parameters.AddWithValue("p_fchcaixa", "");
                                command.Parameters.AddWithValue("p_dupl", objMovnf.nf_dupl);
                                command.Parameters.AddWithValue("p_recibo", 0);
                                command.Parameters.AddWithValue("p_vlrtroco", item.p_vlrtroco);
                                command.Parameters.AddWithValue("p_cforma", item.f_cforma);
                                command.Parameters.AddWithValue("p_idfech", item.f_idfech);
                                command.Parameters.AddWithValue("p_ccusto", item.f_ccusto);
                                command.Parameters.AddWithValue("p_valorctb", item.f_vlrctb);
                                command.Parameters.AddWithValue("p_cnpjpgto", item.f_cnpjpgto);
                                command.Parameters.AddWithValue("p_tband", item.f_tband);
                                command.Parameters.AddWithValue("p_caut", item.f_caut);
                                command.Parameters.AddWithValue("p_nrparc", item.f_nrparcela);
                                command.Parameters.AddWithValue("p_idnf", id);
                                command.Parameters.AddWithValue("p_idtef", item.f_idtef);
                                
                                command.ExecuteScalar();

                                // The TEF update runs for every payment, whatever f_idtef holds.
                                // When no movtef row has that t_id, it changes nothing and the
                                // loop continues.
                                sql = "UPDATE movtef SET t_idnf=@id WHERE t_id=@idtef";
                                command = new NpgsqlCommand(sql, Conn, tran);
                                command.Parameters.AddWithValue("id", id);
                                command.Parameters.AddWithValue("idtef", item.f_idtef);
                                command.ExecuteScalar();

                                // The card row records the full payment with quantity 1, so
                                // m_valor and m_unit both equal f_vlrtot; a 50.00 payment gives 1
                                // × 50.00. m_tipo is 1 and m_estcod is the fixed text "RECEB".
                                // objMovnf.cartao must be set whenever nf_cartao is positive, or
                                // reading cm_cartao throws and the whole note rolls back.
                                if (objMovnf.nf_cartao > 0)
                                {
                                    sql = "INSERT INTO cartao_mov (m_cartao, m_tipo, m_valor, m_estcod, m_qtde, m_unit, m_forma, m_data, m_dalbetor, m_nota, m_serie, m_nfid) " +
                                    "VALUES (@m_cartao, @m_tipo, @m_valor, @m_estcod, @m_qtde, @m_unit, @m_forma, @m_data, @m_dalbetor, @m_nota, @m_serie, @m_nfid)";
                                    command = new NpgsqlCommand(sql, Conn, tran);
                                    command.Parameters.AddWithValue("m_cartao", objMovnf.cartao.cm_cartao);
                                    command.Parameters.AddWithValue("m_tipo", 1);
                                    command.Parameters.AddWithValue("m_valor", item.f_vlrtot);
                                    command.Parameters.AddWithValue("m_estcod", "RECEB");
                                    command.Parameters.AddWithValue("m_qtde", 1);
                                    command.Parameters.AddWithValue("m_unit", item.f_vlrtot);
                                    command.Parameters.AddWithValue("m_forma", item.f_codigo);
                                    command.Parameters.AddWithValue("m_data", objMovnf.nf_data);
                                    command.Parameters.AddWithValue("m_dalbetor", objMovnf.nf_usuario);
                                    command.Parameters.AddWithValue("m_nota", objMovnf.nf_nota);
                                    command.Parameters.AddWithValue("m_serie", objMovnf.nf_serie);
                                    command.Parameters.AddWithValue("m_nfid", id);
                                    command.ExecuteScalar();
                                }
                            }
                        }
                        #endregion
                        #region INSERT DUPLIC
                        // Each receivable title yields one duprec row and an opening movduprec
                        // line. If the title already has a payment date, a second movduprec line
                        // records the receipt.
                        if (objListDuprec != null)
                        {
                            foreach (CL_Duprec item in objListDuprec)
                            {
                                sql = "INSERT INTO duprec" +
                                "(dup_cod, dup_parc, dup_codcli, dup_nota, dup_bco, dup_operc, dup_vend, dup_comis, dup_emis, dup_vcto, dup_pgto, dup_sit, " +
                                "dup_valor, dup_hist, dup_vlpgto, dup_qtdade, dup_hist4, dup_hist5, dup_juros, dup_vlrrec, dup_vcomis, " +
                                "dup_vlnota, dup_nota2, dup_vlnt2, dup_nota3, dup_vlnt3, dup_nota4, " +
                                "dup_vlnt4, dup_nota5, dup_vlnt5, dup_nota6, dup_vlnt6, dup_nota7, dup_vlnt7, dup_nota8, dup_vlnt8, dup_nota9," +
                                "dup_vlnt9, dup_nota10, dup_vlnt10, dup_nrbco, dup_dtrem, dup_remesa, dup_gerbol, dup_pedido, dup_obs1, " +
                                "dup_obs2, dup_conta, dup_bscom, dup_pgcom, dup_dtpcom, dup_tipodu, dup_dalbetor, dup_movdig, dup_usupgt, " +
                                "dup_diapgt, dup_mjuros, dup_tppg, dup_cliant, dup_desbco, dup_ctades, dup_ident, dup_usuar, dup_stit, " +
                                "dup_codend, dup_impbco, dup_prmpgt, dup_protes, dup_vparci, dup_recibo, dup_commit, dup_app, dup_ccusto, dup_pedidos," +
                                "dup_vcomprom, dup_comprom, dup_nfid, dup_comprvlr, dup_perdido)" +
                                " VALUES (@dup_cod, @dup_parc, @dup_codcli, @dup_nota, @dup_bco, @dup_operc, @dup_vend, @dup_comis, @dup_emis, @dup_vcto, " +
                                "@dup_pgto, @dup_sit, @dup_valor, @dup_hist, @dup_vlpgto, @dup_qtdade, @dup_hist4, " +
                                "@dup_hist5, @dup_juros, @dup_vlrrec, @dup_vcomis, @dup_vlnota, @dup_nota2, @dup_vlnt2, @dup_nota3, " +
                                "@dup_vlnt3, @dup_nota4, @dup_vlnt4, @dup_nota5, @dup_vlnt5, @dup_nota6, @dup_vlnt6, @dup_nota7, @dup_vlnt7, " +
                                "@dup_nota8, @dup_vlnt8, @dup_nota9, @dup_vlnt9, @dup_nota10, @dup_vlnt10, " +
                                "@dup_nrbco, @dup_dtrem, @dup_remesa, @dup_gerbol, @dup_pedido, @dup_obs1, @dup_obs2, @dup_conta, @dup_bscom, @dup_pgcom, " +
                                "@dup_dtpcom, @dup_tipodu, @dup_dalbetor, @dup_movdig, @dup_usupgt, " +
                                "@dup_diapgt, @dup_mjuros, @dup_tppg, @dup_cliant, @dup_desbco, @dup_ctades, @dup_ident, @dup_usuar, @dup_stit, " +
                                "@dup_codend, @dup_impbco, @dup_prmpgt, @dup_protes, @dup_vparci, @dup_recibo, @dup_commit, @dup_app, @dup_ccusto, @dup_pedidos," +
                                "@dup_vcomprom, @dup_comprom, @dup_nfid, @dup_comprvlr, @dup_perdido)";
                                // Parameters are bound in a different order from the column list,
                                // which named binding allows; every name in the VALUES clause
                                // still has to be bound here.
                                command = new NpgsqlCommand(sql, Conn, tran);
                                command.Parameters.AddWithValue("dup_cod", item.dup_cod);
                                command.Parameters.AddWithValue("dup_parc", item.dup_parc);
                                command.Parameters.AddWithValue("dup_codcli", item.dup_codcli);
                                command.Parameters.AddWithValue("dup_nota", item.dup_nota);
                                command.Parameters.AddWithValue("dup_valor", item.dup_valor);
                                command.Parameters.AddWithValue("dup_bco", item.dup_bco);
                                command.Parameters.AddWithValue("dup_operc", item.dup_operc);
                                // Zero vendor on a title becomes NULL, as on the note header.
                                if (item.dup_vend == 0)
                                {
                                    command.Parameters.AddWithValue("dup_vend", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_vend", item.dup_vend);
                                }
                                command.Parameters.AddWithValue("dup_comis", item.dup_comis);
                                command.Parameters.AddWithValue("dup_emis", item.dup_emis);
                                // A due date left at default(DateTime) is stored as NULL. The test
                                // compares the short date text with "01/01/0001", which is what
                                // the default value prints under day-first or month-first short
                                // date patterns. Under a culture whose pattern prints differently,
                                // the default date would be bound as is.
                                if (item.dup_vcto.ToShortDateString() == "01/01/0001")
                                {
                                    command.Parameters.AddWithValue("dup_vcto", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_vcto", item.dup_vcto);
                                }

                                // A null or empty payment text means the title is still open and
                                // gets NULL. Any other text is parsed under the current culture,
                                // and the same value later decides whether the receipt ledger line
                                // is written.
                                if (item.dup_pgto == null || item.dup_pgto == "")
                                {
                                    command.Parameters.AddWithValue("dup_pgto", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_pgto", Convert.ToDateTime(item.dup_pgto));
                                }
                                command.Parameters.AddWithValue("dup_sit", item.dup_sit);
                                command.Parameters.AddWithValue("dup_hist", item.dup_hist);
                                command.Parameters.AddWithValue("dup_vlpgto", item.dup_vlpgto);
                                command.Parameters.AddWithValue("dup_qtdade", item.dup_qtdade);
                                command.Parameters.AddWithValue("dup_hist4", item.dup_hist4);
                                command.Parameters.AddWithValue("dup_hist5", item.dup_hist5);
                                command.Parameters.AddWithValue("dup_juros", item.dup_juros);
                                command.Parameters.AddWithValue("dup_vlrrec", item.dup_vlrrec);
                                command.Parameters.AddWithValue("dup_vcomis", item.dup_vcomis);
                                command.Parameters.AddWithValue("dup_vlnota", item.dup_vlnota);
                                command.Parameters.AddWithValue("dup_nota2", item.dup_nota2);
                                command.Parameters.AddWithValue("dup_vlnt2", item.dup_vlnt2);
                                command.Parameters.AddWithValue("dup_nota3", item.dup_nota3);
                                command.Parameters.AddWithValue("dup_vlnt3", item.dup_vlnt3);
                                command.Parameters.AddWithValue("dup_nota4", item.dup_nota4);
                                command.Parameters.AddWithValue("dup_vlnt4", item.dup_vlnt4);
                                command.Parameters.AddWithValue("dup_nota5", item.dup_nota5);
                                command.Parameters.AddWithValue("dup_vlnt5", item.dup_vlnt5);
                                command.Parameters.AddWithValue("dup_nota6", item.dup_nota6);
                                command.Parameters.AddWithValue("dup_vlnt6", item.dup_vlnt6);
                                command.Parameters.AddWithValue("dup_nota7", item.dup_nota7);
                                command.Parameters.AddWithValue("dup_vlnt7", item.dup_vlnt7);
                                command.Parameters.AddWithValue("dup_nota8", item.dup_nota8);
                                command.Parameters.AddWithValue("dup_vlnt8", item.dup_vlnt8);
                                command.Parameters.AddWithValue("dup_nota9", item.dup_nota9);
                                command.Parameters.AddWithValue("dup_vlnt9", item.dup_vlnt9);
                                command.Parameters.AddWithValue("dup_nota10", item.dup_nota10);
                                command.Parameters.AddWithValue("dup_vlnt10", item.dup_vlnt10);
                                command.Parameters.AddWithValue("dup_nrbco", item.dup_nrbco);
                                command.Parameters.AddWithValue("dup_dtrem", item.dup_dtrem);
                                command.Parameters.AddWithValue("dup_remesa", item.dup_remesa);
                                command.Parameters.AddWithValue("dup_gerbol", item.dup_gerbol);
                                // Zero order becomes NULL, as on the header.
                                if (item.dup_pedido == 0)
                                {
                                    command.Parameters.AddWithValue("dup_pedido", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_pedido", item.dup_pedido);
                                }
                                command.Parameters.AddWithValue("dup_obs1", item.dup_obs1);
                                command.Parameters.AddWithValue("dup_obs2", item.dup_obs2);
                                command.Parameters.AddWithValue("dup_conta", item.dup_conta);
                                command.Parameters.AddWithValue("dup_bscom", item.dup_bscom);
                                command.Parameters.AddWithValue("dup_bscom", item.dup_bscom);
                                command.Parameters.AddWithValue("dup_dtpcom", item.dup_dtpcom);
                                command.Parameters.AddWithValue("dup_tipodu", item.dup_tipodu);
                                command.Parameters.AddWithValue("dup_dalbetor", item.dup_dalbetor);
                                // Each title's dup_movdig is the clock at the moment of binding,
                                // not a value from the title object.
                                command.Parameters.AddWithValue("dup_movdig", DateTime.Now);
                                command.Parameters.AddWithValue("dup_conta", item.dup_conta);
                                command.Parameters.AddWithValue("dup_pgcom", item.dup_pgcom);
                                command.Parameters.AddWithValue("dup_usupgt", item.dup_usupgt);
                                command.Parameters.AddWithValue("dup_diapgt", item.dup_diapgt);
                                command.Parameters.AddWithValue("dup_mjuros", item.dup_mjuros);
                                command.Parameters.AddWithValue("dup_tppg", item.dup_tppg);
                                command.Parameters.AddWithValue("dup_cliant", item.dup_cliant);
                                command.Parameters.AddWithValue("dup_desbco", item.dup_desbco);
                                command.Parameters.AddWithValue("dup_ctades", item.dup_ctades);
                                command.Parameters.AddWithValue("dup_usuar", item.dup_usuar);
                                command.Parameters.AddWithValue("dup_ident", item.dup_ident);
                                // Zero dup_stit becomes NULL in duprec. The ledger lines below
                                // bind dup_stit as given, so a zero reaches movduprec as 0.
                                if (item.dup_stit == 0)
                                {
                                    command.Parameters.AddWithValue("dup_stit", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_stit", item.dup_stit);
                                }
                                command.Parameters.AddWithValue("dup_codend", item.dup_codend);
                                command.Parameters.AddWithValue("dup_impbco", item.dup_impbco);
                                command.Parameters.AddWithValue("dup_prmpgt", item.dup_prmpgt);
                                command.Parameters.AddWithValue("dup_protes", item.dup_protes);
                                command.Parameters.AddWithValue("dup_vparci", item.dup_vparci);
                                // Zero receipt number becomes NULL.
                                if (item.dup_recibo == 0)
                                {
                                    command.Parameters.AddWithValue("dup_recibo", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_recibo", item.dup_recibo);
                                }
                                command.Parameters.AddWithValue("dup_commit", item.dup_commit);
                                command.Parameters.AddWithValue("dup_app", item.dup_app);
                                // Zero cost centre becomes NULL.
                                if (item.dup_ccusto == 0)
                                {
                                    command.Parameters.AddWithValue("dup_ccusto", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_ccusto", item.dup_ccusto);
                                }
                                command.Parameters.AddWithValue("dup_pedidos", item.dup_pedidos);
                                command.Parameters.AddWithValue("dup_vcomprom", item.dup_vcomprom);
                                command.Parameters.AddWithValue("dup_comprvlr", item.dup_comprvlr);
                                command.Parameters.AddWithValue("dup_comprom", item.dup_comprom);
                                // The title points back to the note through the id returned by the
                                // header insert.
                                command.Parameters.AddWithValue("dup_nfid", id);
                                // Every receivable title starts with dup_perdido set to "N",
                                // whatever the title object holds.
                                command.Parameters.AddWithValue("dup_perdido", "N");

                                command.ExecuteScalar();

                                // Each title gets an opening ledger line in movduprec: type 1,
                                // accumulator "D", history "Valor do titulo", value equal to
                                // dup_valor, dated at issue, with mr_comprvlr fixed at 0.
                                sql = "INSERT INTO movduprec (mr_duplic, mr_parc, mr_data, mr_tipo, mr_codcli, mr_cliente, mr_bco, mr_stit, mr_vend, mr_nomeven, mr_comis, " +
                                "mr_valor, mr_hist1, mr_acumul, mr_dalbetor, mr_comprvlr, mr_movdig) VALUES " +
                                "(@mr_duplic, @mr_parc, @mr_data, @mr_tipo, @mr_codcli, @mr_cliente, @mr_bco, @mr_stit, @mr_vend, @mr_nomeven, @mr_comis, " +
		                        "@mr_valor, @mr_hist1, @mr_acumul, @mr_dalbetor, @mr_comprvlr, @mr_movdig)";
                                command = new NpgsqlCommand(sql, Conn, tran);
                                command.Parameters.AddWithValue("mr_duplic", item.dup_cod);
                                command.Parameters.AddWithValue("mr_parc", item.dup_parc);
                                command.Parameters.AddWithValue("mr_data", item.dup_emis);
                                command.Parameters.AddWithValue("mr_tipo", 1);
                                command.Parameters.AddWithValue("mr_codcli", item.dup_codcli);
                                command.Parameters.AddWithValue("mr_cliente", item.dup_nome);
                                command.Parameters.AddWithValue("mr_bco", item.dup_bco);
                                command.Parameters.AddWithValue("mr_stit", item.dup_stit);
                                command.Parameters.AddWithValue("mr_vend", item.dup_vend);
                                command.Parameters.AddWithValue("mr_nomeven", item.dup_nomven);
                                command.Parameters.AddWithValue("mr_comis", item.dup_comis);
                                command.Parameters.AddWithValue("mr_valor", item.dup_valor);
                                command.Parameters.AddWithValue("mr_dalbetor", item.dup_dalbetor);
                                command.Parameters.AddWithValue("mr_hist1", "Valor do titulo");
                                command.Parameters.AddWithValue("mr_acumul", "D");
                                command.Parameters.AddWithValue("mr_comprvlr", 0);
                                command.Parameters.AddWithValue("mr_movdig", DateTime.Now);
                                command.ExecuteScalar();

                                // When the title already carries a payment date, a second line of
                                // type 3 with accumulator "C" records the receipt of the full
                                // dup_valor. For a title paid at issue, the D and C lines
                                // therefore hold the same amount. This line is dated with
                                // dup_emis, not with dup_pgto.
                                if (item.dup_pgto != null && item.dup_pgto != "")
                                {
                                    sql = "INSERT INTO movduprec (mr_duplic, mr_parc, mr_data, mr_tipo, mr_codcli, mr_cliente, mr_bco, mr_stit, mr_vend, mr_nomeven, mr_comis, " +
                                    "mr_valor, mr_hist1, mr_hist2, mr_hist3, mr_acumul, mr_dalbetor, mr_recibo, mr_vlrcomis, mr_movdig) VALUES " +
                                    "(@mr_duplic, @mr_parc, @mr_data, @mr_tipo, @mr_codcli, @mr_cliente, @mr_bco, @mr_stit, @mr_vend, @mr_nomeven, @mr_comis, " +
                                    "@mr_valor, @mr_hist1, @mr_hist2, @mr_hist3, @mr_acumul, @mr_dalbetor, @mr_recibo, @mr_vlrcomis, @mr_movdig)";
                                    command = new NpgsqlCommand(sql, Conn, tran);
                                    command.Parameters.AddWithValue("mr_duplic", item.dup_cod);
                                    command.Parameters.AddWithValue("mr_parc", item.dup_parc);
                                    command.Parameters.AddWithValue("mr_data", item.dup_emis);
                                    command.Parameters.AddWithValue("mr_tipo", 3);
                                    command.Parameters.AddWithValue("mr_codcli", item.dup_codcli);
                                    command.Parameters.AddWithValue("mr_cliente", item.dup_nome);
                                    command.Parameters.AddWithValue("mr_bco", item.dup_bco);
                                    command.Parameters.AddWithValue("mr_stit", item.dup_stit);
                                    command.Parameters.AddWithValue("mr_vend", item.dup_vend);
                                    // The vendor name here comes from dup_vendnome, while the
                                    // opening line above takes it from dup_nomven.
                                    command.Parameters.AddWithValue("mr_nomeven", item.dup_vendnome);
                                    command.Parameters.AddWithValue("mr_comis", item.dup_comis);
                                    command.Parameters.AddWithValue("mr_valor", item.dup_valor);
                                    // The history names title and parcel: dup_cod 45 with parcel 2
                                    // gives "Receb. Dupl. 45/2".
                                    command.Parameters.AddWithValue("mr_hist1", "Receb. Dupl. " + item.dup_cod + "/" + item.dup_parc);
                                    command.Parameters.AddWithValue("mr_hist2", "");
                                    command.Parameters.AddWithValue("mr_hist3", "");
                                    command.Parameters.AddWithValue("mr_acumul", "C");
                                    command.Parameters.AddWithValue("mr_dalbetor", item.dup_dalbetor);
                                    // The receipt line is written without a receipt number.
                                    command.Parameters.AddWithValue("mr_recibo", DBNull.Value);
                                    // The commission value divides dup_comis by 100 before
                                    // multiplying by dup_valor, so dup_comis is read as a
                                    // percentage of the title value.
                                    command.Parameters.AddWithValue("mr_vlrcomis", (item.dup_comis / 100) * item.dup_valor);
                                    command.Parameters.AddWithValue("mr_movdig", DateTime.Now);
                                    command.ExecuteScalar();
                                }

                            }
                        }

                        #endregion

                        #region INSERT DUPPAG
                        // Each payable title yields a duppag row whose new dup_id is read back, an
                        // opening movduppag line, and, when requested, an agenda reminder on the
                        // due date.
                        if (objListDuppag != null)
                        {
                            foreach (CL_Duppag item in objListDuppag)
                            {
                                sql = "INSERT INTO duppag (dup_cod, dup_parc, dup_codfor, dup_nota, dup_bco, dup_operc, dup_emis, dup_vcto, dup_pgto, dup_sit, dup_valor, dup_vlpgto, dup_hist, " +
                                "dup_dcta1, dup_pcta1, dup_hist1, dup_dcta2, dup_pcta2, dup_hist2, dup_dcta3, dup_pcta3, dup_hist3, dup_hist4, dup_hist5, dup_juros, dup_nota1, dup_nota2, dup_nota3, " +
                                "dup_nota4, dup_nota5, dup_nota6, dup_nota7, dup_nota8, dup_nota9, dup_nota10, dup_vlnt1, dup_vlnt2, dup_vlnt3, dup_vlnt4, dup_vlnt5, dup_vlnt6, dup_vlnt7, dup_vlnt8, " +
                                "dup_vlnt9, dup_vlnt10, dup_imp, dup_conta, dup_imp1, dup_imp2, dup_imp3, dup_conta1, dup_conta2, dup_conta3, dup_impe, dup_impfil, dup_filial, dup_dalbetor, dup_movdig, " +
                                "dup_export, dup_usupgt, dup_diapgt, dup_filpgt, dup_usupg1, dup_usupg2, dup_usupg3, dup_diapg1, dup_diapg2, dup_diapg3, dup_filpg1, dup_filpg2, dup_filpg3, dup_usualt, " +
                                "dup_diaalt, dup_filalt, dup_forant, dup_grupo, dup_sgrupo, dup_codend, dup_vlpjur, dup_cnpj, dup_iest, dup_viagem, dup_ccusto)" +
                                " VALUES (@dup_cod, @dup_parc, @dup_codfor, @dup_nota, @dup_bco, @dup_operc, @dup_emis, @dup_vcto, @dup_pgto, @dup_sit, @dup_valor, @dup_vlpgto, @dup_hist, " +
                                "@dup_dcta1, @dup_pcta1, @dup_hist1, @dup_dcta2, @dup_pcta2, @dup_hist2, @dup_dcta3, @dup_pcta3, @dup_hist3, @dup_hist4, @dup_hist5, @dup_juros, @dup_nota1, @dup_nota2, @dup_nota3, " +
                                "@dup_nota4, @dup_nota5, @dup_nota6, @dup_nota7, @dup_nota8, @dup_nota9, @dup_nota10, @dup_vlnt1, @dup_vlnt2, @dup_vlnt3, @dup_vlnt4, @dup_vlnt5, @dup_vlnt6, @dup_vlnt7, @dup_vlnt8, " +
                                "@dup_vlnt9, @dup_vlnt10, @dup_imp, @dup_conta, @dup_imp1, @dup_imp2, @dup_imp3, @dup_conta1, @dup_conta2, @dup_conta3, @dup_impe, @dup_impfil, @dup_filial, @dup_dalbetor, @dup_movdig, " +
                                "@dup_export, @dup_usupgt, @dup_diapgt, @dup_filpgt, @dup_usupg1, @dup_usupg2, @dup_usupg3, @dup_diapg1, @dup_diapg2, @dup_diapg3, @dup_filpg1, @dup_filpg2, @dup_filpg3, @dup_usualt, " +
                                "@dup_diaalt, @dup_filalt, @dup_forant, @dup_grupo, @dup_sgrupo, @dup_codend, @dup_vlpjur, @dup_cnpj, @dup_iest, @dup_viagem, @dup_ccusto) returning dup_id";
                                command = new NpgsqlCommand(sql, Conn, tran);
                                command.Parameters.AddWithValue("dup_cod", item.dup_cod);
                                command.Parameters.AddWithValue("dup_parc", item.dup_parc);
                                command.Parameters.AddWithValue("dup_codfor", item.dup_codfor);
                                command.Parameters.AddWithValue("dup_nota", item.dup_nota);
                                command.Parameters.AddWithValue("dup_bco", item.dup_bco);
                                command.Parameters.AddWithValue("dup_operc", item.dup_operc);
                                // Issue and due dates arrive as text and are parsed under the
                                // current culture. Text that does not parse throws and rolls back
                                // the note.
                                command.Parameters.AddWithValue("dup_emis", Convert.ToDateTime(item.dup_emis));
                                command.Parameters.AddWithValue("dup_vcto", Convert.ToDateTime(item.dup_vcto));
                                // Payable titles are always created unpaid: the payment date is
                                // NULL whatever the title object holds.
                                command.Parameters.AddWithValue("dup_pgto", DBNull.Value);
                                command.Parameters.AddWithValue("dup_sit", item.dup_sit);
                                command.Parameters.AddWithValue("dup_valor", item.dup_valor);
                                command.Parameters.AddWithValue("dup_vlpgto", item.dup_vlpgto);
                                command.Parameters.AddWithValue("dup_hist", item.dup_hist);
                                // Empty account text for any of the three split accounts is stored
                                // as NULL rather than as an empty string.
                                if (item.dup_dcta1 == "")
                                {
                                    command.Parameters.AddWithValue("dup_dcta1", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_dcta1", item.dup_dcta1);
                                }
                                if (item.dup_dcta2 == "")
                                {
                                    command.Parameters.AddWithValue("dup_dcta2", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_dcta2", item.dup_dcta2);
                                }
                                if (item.dup_dcta3 == "")
                                {
                                    command.Parameters.AddWithValue("dup_dcta3", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_dcta3", item.dup_dcta3);
                                }
                                command.Parameters.AddWithValue("dup_hist1", item.dup_hist1);
                                command.Parameters.AddWithValue("dup_pcta1", item.dup_pcta1);
                                command.Parameters.AddWithValue("dup_pcta2", item.dup_pcta2);
                                command.Parameters.AddWithValue("dup_hist2", item.dup_hist2);
                                command.Parameters.AddWithValue("dup_pcta3", item.dup_pcta3);
                                command.Parameters.AddWithValue("dup_hist3", item.dup_hist3);
                                command.Parameters.AddWithValue("dup_hist4", item.dup_hist4);
                                command.Parameters.AddWithValue("dup_hist5", item.dup_hist5);
                                command.Parameters.AddWithValue("dup_juros", item.dup_juros);
                                command.Parameters.AddWithValue("dup_nota1", item.dup_nota1);
                                command.Parameters.AddWithValue("dup_nota2", item.dup_nota2);
                                command.Parameters.AddWithValue("dup_nota3", item.dup_nota3);
                                command.Parameters.AddWithValue("dup_nota4", item.dup_nota4);
                                command.Parameters.AddWithValue("dup_nota5", item.dup_nota5);
                                command.Parameters.AddWithValue("dup_nota6", item.dup_nota6);
                                command.Parameters.AddWithValue("dup_nota7", item.dup_nota7);
                                command.Parameters.AddWithValue("dup_nota8", item.dup_nota8);
                                command.Parameters.AddWithValue("dup_nota9", item.dup_nota9);
                                command.Parameters.AddWithValue("dup_nota10", item.dup_nota10);
                                command.Parameters.AddWithValue("dup_vlnt1", item.dup_vlnt1);
                                command.Parameters.AddWithValue("dup_vlnt2", item.dup_vlnt2);
                                command.Parameters.AddWithValue("dup_vlnt3", item.dup_vlnt3);
                                command.Parameters.AddWithValue("dup_vlnt4", item.dup_vlnt4);
                                command.Parameters.AddWithValue("dup_vlnt5", item.dup_vlnt5);
                                command.Parameters.AddWithValue("dup_vlnt6", item.dup_vlnt6);
                                command.Parameters.AddWithValue("dup_vlnt7", item.dup_vlnt7);
                                command.Parameters.AddWithValue("dup_vlnt8", item.dup_vlnt8);
                                command.Parameters.AddWithValue("dup_vlnt9", item.dup_vlnt9);
                                command.Parameters.AddWithValue("dup_vlnt10", item.dup_vlnt10);
                                command.Parameters.AddWithValue("dup_conta", item.dup_conta);
                                command.Parameters.AddWithValue("dup_conta1", item.dup_conta1);
                                command.Parameters.AddWithValue("dup_conta2", item.dup_conta2);
                                command.Parameters.AddWithValue("dup_conta3", item.dup_conta3);
                                command.Parameters.AddWithValue("dup_imp", item.dup_imp);
                                command.Parameters.AddWithValue("dup_imp1", item.dup_imp1);
                                command.Parameters.AddWithValue("dup_imp2", item.dup_imp2);
                                command.Parameters.AddWithValue("dup_imp3", item.dup_imp3);
                                command.Parameters.AddWithValue("dup_impe", item.dup_impe);
                                // dup_impfil is filled from dup_impe, so both columns get the same
                                // value.
                                command.Parameters.AddWithValue("dup_impfil", item.dup_impe);
                                // Branch code arrives as text. "" and "0" become NULL, and any
                                // other text is converted to an integer, so "12" is stored as 12.
                                // Non-numeric text throws and rolls back the note.
                                if (item.dup_filial == "" || item.dup_filial == "0")
                                {
                                    command.Parameters.AddWithValue("dup_filial", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_filial", Convert.ToInt32(item.dup_filial));
                                }
                                command.Parameters.AddWithValue("dup_dalbetor", item.dup_dalbetor);
                                command.Parameters.AddWithValue("dup_movdig", DateTime.Now);
                                // Empty export date becomes NULL; other text is parsed under the
                                // current culture. The same rule follows for dup_diapgt,
                                // dup_diapg1 to dup_diapg3 and dup_diaalt.
                                if (item.dup_export == "")
                                {
                                    command.Parameters.AddWithValue("dup_export", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_export", Convert.ToDateTime(item.dup_export));
                                }
                                command.Parameters.AddWithValue("dup_usupgt", item.dup_usupgt);
                                if (item.dup_diapgt == "")
                                {
                                    command.Parameters.AddWithValue("dup_diapgt", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_diapgt", Convert.ToDateTime(item.dup_diapgt));
                                }
                                command.Parameters.AddWithValue("dup_filpgt", item.dup_filpgt);
                                command.Parameters.AddWithValue("dup_usupg1", item.dup_usupg1);
                                command.Parameters.AddWithValue("dup_usupg2", item.dup_usupg2);
                                command.Parameters.AddWithValue("dup_usupg3", item.dup_usupg3);
                                if (item.dup_diapg1 == "")
                                {
                                    command.Parameters.AddWithValue("dup_diapg1", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_diapg1", Convert.ToDateTime(item.dup_diapg1));
                                }
                                if (item.dup_diapg2 == "")
                                {
                                    command.Parameters.AddWithValue("dup_diapg2", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_diapg2", Convert.ToDateTime(item.dup_diapg2));
                                }
                                if (item.dup_diapg3 == "")
                                {
                                    command.Parameters.AddWithValue("dup_diapg3", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_diapg3", Convert.ToDateTime(item.dup_diapg3));
                                }
                                command.Parameters.AddWithValue("dup_filpg1", item.dup_filpg1);
                                command.Parameters.AddWithValue("dup_filpg2", item.dup_filpg2);
                                command.Parameters.AddWithValue("dup_filpg3", item.dup_filpg3);
                                command.Parameters.AddWithValue("dup_usualt", item.dup_usualt);
                                if (item.dup_diaalt == "")
                                {
                                    command.Parameters.AddWithValue("dup_diaalt", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_diaalt", Convert.ToDateTime(item.dup_diaalt));
                                }
                                command.Parameters.AddWithValue("dup_filalt", item.dup_filalt);
                                command.Parameters.AddWithValue("dup_forant", item.dup_forant);
                                command.Parameters.AddWithValue("dup_grupo", item.dup_grupo);
                                command.Parameters.AddWithValue("dup_sgrupo", item.dup_sgrupo);
                                command.Parameters.AddWithValue("dup_codend", item.dup_codend);
                                command.Parameters.AddWithValue("dup_vlpjur", item.dup_vlpjur);
                                command.Parameters.AddWithValue("dup_cnpj", item.dup_cnpj);
                                command.Parameters.AddWithValue("dup_iest", item.dup_iest);
                                command.Parameters.AddWithValue("dup_viagem", item.dup_viagem);
                                // Zero cost centre becomes NULL, as for receivables.
                                if (item.dup_ccusto == 0)
                                {
                                    command.Parameters.AddWithValue("dup_ccusto", DBNull.Value);
                                }
                                else
                                {
                                    command.Parameters.AddWithValue("dup_ccusto", item.dup_ccusto);
                                }

                                // The insert ends with RETURNING dup_id, which is copied into
                                // item.dup_id so that the reminder below can point at this title.
                                // The object in the caller's list is updated as a side effect. The
                                // reader is closed before the next command for the same reason as
                                // after the note insert.
                                reader = command.ExecuteReader();
                                if (reader.HasRows && reader.Read())
                                {
                                    item.dup_id = Convert.ToInt32(reader["dup_id"]);
                                }
                                reader.Close();
                                // The opening movduppag line has type 2, status 1, no vendor,
                                // accumulator "C", history "Valor do titulo" and the full title
                                // value. It is dated at issue, and its client column holds the
                                // supplier code.
                                sql = "INSERT INTO movduppag (mr_duplic, mr_parc, mr_data, mr_tipo, mr_codcli, mr_cliente, mr_bco, mr_stit, mr_vend, mr_valor," +
                                "mr_hist1, mr_acumul) VALUES (@mr_duplic, @mr_parc, @mr_data, @mr_tipo, @mr_codcli, @mr_cliente, @mr_bco, @mr_stit, @mr_vend, @mr_valor," +
                                "@mr_hist1, @mr_acumul)";
                                command = new NpgsqlCommand(sql, Conn, tran);
                                command.Parameters.AddWithValue("mr_duplic", item.dup_cod);
                                command.Parameters.AddWithValue("mr_parc", item.dup_parc);
                                command.Parameters.AddWithValue("mr_data", Convert.ToDateTime(item.dup_emis));
                                command.Parameters.AddWithValue("mr_tipo", 2);
                                command.Parameters.AddWithValue("mr_stit", 1);
                                command.Parameters.AddWithValue("mr_vend", DBNull.Value);
                                command.Parameters.AddWithValue("mr_codcli", item.dup_codfor);
                                command.Parameters.AddWithValue("mr_cliente", item.dup_nome);
                                command.Parameters.AddWithValue("mr_bco", item.dup_bco);
                                command.Parameters.AddWithValue("mr_valor", item.dup_valor);
                                command.Parameters.AddWithValue("mr_hist1", "Valor do titulo");
                                command.Parameters.AddWithValue("mr_acumul", "C");
                                command.ExecuteScalar();

                                // A reminder is written only when dup_avisoagenda is exactly "S".
                                // It falls on the due date and carries the title id, supplier code
                                // and name.
                                if (item.dup_avisoagenda == "S")
                                {
                                    sql = "INSERT INTO agenda(a_dtalcto, a_data, a_hora, a_usuario, a_assunto, a_avisar, a_obs, a_clicod, a_cliente, " +
                                    "a_movdig, a_usucad, a_modelo, a_dupid, a_dataf, a_tipo) VALUES" +
                                    "(@a_dtalcto, @a_data, @a_hora, @a_usuario, @a_assunto, @a_avisar, @a_obs, @a_clicod, @a_cliente, " +
                                    "@a_movdig, @a_usucad, @a_modelo, @a_dupid, @a_dataf, @a_tipo)";

                                    command = new NpgsqlCommand(sql, Conn, tran);
                                    command.Parameters.AddWithValue("a_dtalcto", Convert.ToDateTime(item.dup_emis));
                                    command.Parameters.AddWithValue("a_data", Convert.ToDateTime(item.dup_vcto));
                                    // Convert.ToDateTime on a time-only string yields the current
                                    // date at 09:00, so the date part of a_hora is the day the
                                    // note was saved.
                                    command.Parameters.AddWithValue("a_hora", Convert.ToDateTime("09:00:00"));
                                    command.Parameters.AddWithValue("a_usuario", item.dup_codigousuario);
                                    command.Parameters.AddWithValue("a_assunto", "TITULO VENCENDO NESTA DATA");
                                    command.Parameters.AddWithValue("a_avisar", "N");
                                    // The value is printed with two decimals in the current
                                    // culture, so 1234.5 becomes "1234.50" or "1234,50" depending
                                    // on the decimal separator.
                                    command.Parameters.AddWithValue("a_obs", "VENCIMENTO HOJE DA CONTA DE " + item.dup_nome + " NO VALOR DE R$ " + item.dup_valor.ToString("F2"));
                                    command.Parameters.AddWithValue("a_clicod", item.dup_codfor);
                                    command.Parameters.AddWithValue("a_cliente", item.dup_nome);
                                    command.Parameters.AddWithValue("a_movdig", DateTime.Now);
                                    command.Parameters.AddWithValue("a_usucad", item.dup_dalbetor);
                                    command.Parameters.AddWithValue("a_modelo", "N");
                                    command.Parameters.AddWithValue("a_dupid", item.dup_id);
                                    command.Parameters.AddWithValue("a_dataf", Convert.ToDateTime(item.dup_vcto));
                                    command.Parameters.AddWithValue("a_tipo", "N");
                                    command.ExecuteScalar();
                                }
                            }
                        }

                        #endregion

                        #region insert naovenda
                        // Each non-sale record is inserted as given, apart from its date, and it
                        // takes no link to the note id.
                        if (objListNaoVenda != null)
                        {
                            foreach (CL_Naovenda item in objListNaoVenda)
                            {
                                sql = "INSERT INTO naovenda (est_clicod, est_clnome, est_cnpj, est_cod, est_data, est_fone, est_forma, est_tipo, est_iest, est_motivo, " +
                                "est_ngrupo, est_nome, est_nsgrup, est_obs, est_qtocpa, est_pcven, est_qtdade, est_tpprod, est_infsol, est_vend, est_servda, est_nfvda) VALUES" +
                                "(@est_clicod, @est_clnome, @est_cnpj, @est_cod, @est_data, @est_fone, @est_forma, @est_tipo, @est_iest, @est_motivo," +
                                "@est_ngrupo, @est_nome, @est_nsgrup, @est_obs, @est_qtocpa, @est_pcven, @est_qtdade, @est_tpprod, @est_infsol, @est_vend, @est_servda, @est_nfvda)";
                                command = new NpgsqlCommand(sql, Conn, tran);
                                command.Parameters.AddWithValue("est_clicod", item.est_clicod);
                                command.Parameters.AddWithValue("est_clnome", item.est_clnome);
                                command.Parameters.AddWithValue("est_cnpj", item.est_cnpj);
                                command.Parameters.AddWithValue("est_cod", item.est_cod);
                                // The date arrives as text and is parsed under the current
                                // culture. Unparseable text rolls back the whole note.
                                command.Parameters.AddWithValue("est_data", Convert.ToDateTime(item.est_data));
                                command.Parameters.AddWithValue("est_fone", item.est_fone);
                                command.Parameters.AddWithValue("est_forma", item.est_forma);
                                command.Parameters.AddWithValue("est_tipo", item.est_tipo);
                                command.Parameters.AddWithValue("est_iest", item.est_iest);
                                command.Parameters.AddWithValue("est_motivo", item.est_motivo);
                                command.Parameters.AddWithValue("est_ngrupo", item.est_ngrupo);
                                command.Parameters.AddWithValue("est_nome", item.est_nome);
                                command.Parameters.AddWithValue("est_nsgrup", item.est_nsgrup);
                                command.Parameters.AddWithValue("est_obs", item.est_obs);
                                command.Parameters.AddWithValue("est_qtocpa", item.est_qtocpa);
                                command.Parameters.AddWithValue("est_pcven", item.est_pcven);
                                command.Parameters.AddWithValue("est_qtdade", item.est_qtdade);
                                command.Parameters.AddWithValue("est_tpprod", item.est_tpprod);
                                command.Parameters.AddWithValue("est_infsol", item.est_infsol);
                                command.Parameters.AddWithValue("est_vend", item.est_vend);
                                command.Parameters.AddWithValue("est_servda", item.est_servda);
                                command.Parameters.AddWithValue("est_nfvda", item.est_nfvda);

                                command.ExecuteScalar();
                            }
                        }

                        #endregion

                        #region INSERT MOVCREDITOS
                        // At most one credit movement is written per note, linked through cr_nfid.
                        // atualizaProtocolo and excluiNF remove it again by that id.
                        if (objMovcredito != null)
                        {
                            sql = "INSERT INTO mov_creditos(cr_data, cr_clicod, cr_tipo, cr_valor, cr_histori, cr_codfil, cr_codint, cr_ctadeb, cr_ctacre, " +
                                "cr_nota, cr_serie, cr_dtmov, cr_tpnota, cr_cfop, cr_pedido, cr_nfid, cr_duprecid, cr_vcto,cr_formapgto, cr_ccusto, cr_pedidos, " +
                                "cr_saldodisp) VALUES (" +
                                "@cr_data, @cr_clicod, @cr_tipo, @cr_valor, @cr_histori, @cr_codfil, @cr_codint, @cr_ctadeb, @cr_ctacre, @cr_nota, @cr_serie, " +
                                "@cr_dtmov, @cr_tpnota, @cr_cfop, @cr_pedido, @cr_nfid, @cr_duprecid, @cr_vcto, @cr_formapgto, @cr_ccusto, @cr_pedidos, " +
                                "@cr_saldodisp) RETURNING cr_id";
                            command = new NpgsqlCommand(sql, Conn, tran);
                            command.Parameters.AddWithValue("cr_data", objMovcredito.cr_data);
                            command.Parameters.AddWithValue("cr_clicod", objMovcredito.cr_clicod);
                            command.Parameters.AddWithValue("cr_tipo", objMovcredito.cr_tipo);
                            command.Parameters.AddWithValue("cr_valor", objMovcredito.cr_valor);
                            command.Parameters.AddWithValue("cr_histori", objMovcredito.cr_histori);
                            command.Parameters.AddWithValue("cr_codfil", objMovcredito.cr_codfil);
                            command.Parameters.AddWithValue("cr_codint", objMovcredito.cr_codint);
                            command.Parameters.AddWithValue("cr_ctadeb", objMovcredito.cr_ctadeb);
                            command.Parameters.AddWithValue("cr_ctacre", objMovcredito.cr_ctacre);
                            command.Parameters.AddWithValue("cr_serie", objMovcredito.cr_serie);
                            command.Parameters.AddWithValue("cr_dtmov", objMovcredito.cr_dtmov); 
                            command.Parameters.AddWithValue("cr_tpnota", objMovcredito.cr_tpnota); 
                            command.Parameters.AddWithValue("cr_cfop", objMovcredito.cr_cfop);
                            command.Parameters.AddWithValue("cr_nota", objMovcredito.cr_nota);
                            command.Parameters.AddWithValue("cr_pedido", objMovcredito.cr_pedido);
                            command.Parameters.AddWithValue("cr_nfid", id);
                            command.Parameters.AddWithValue("cr_duprecid", objMovcredito.cr_duprecid);
                            command.Parameters.AddWithValue("cr_vcto", objMovcredito.cr_vcto);
                            command.Parameters.AddWithValue("cr_formapgto", objMovcredito.cr_formapgto);
                            command.Parameters.AddWithValue("cr_ccusto", objMovcredito.cr_ccusto);
                            command.Parameters.AddWithValue("cr_pedidos", objMovcredito.cr_pedidos);

                            // A credit-type entry ("C") with no available balance starts with its
                            // whole value available: cr_valor 150 and cr_saldodisp 0 give
                            // cr_saldodisp 150. This also changes the caller's object. Other
                            // types, and credits whose balance is already non-zero, keep the
                            // balance they came with.
                            if (objMovcredito.cr_tipo == "C" && objMovcredito.cr_saldodisp == 0)
                            {
                                objMovcredito.cr_saldodisp = objMovcredito.cr_valor;
                            }
                            command.Parameters.AddWithValue("cr_saldodisp", objMovcredito.cr_saldodisp);

                            // The statement returns cr_id, but ExecuteScalar's result is not kept.
                            command.ExecuteScalar();
                        }
                        #endregion

                        // When the note names a TEF transaction (nf_tef above zero), that movtef
                        // row receives the note's client code and document.
                        if (objMovnf.nf_tef > 0)
                        {
                            sql = "UPDATE movtef SET t_clicod=@nf_clicod, t_doccli=@nf_cgc WHERE t_id=@t_id";
                            command = new NpgsqlCommand(sql, Conn, tran);
                            command.Parameters.AddWithValue("nf_clicod", objMovnf.nf_clicod);
                            command.Parameters.AddWithValue("nf_cgc", objMovnf.nf_cgc);
                            command.Parameters.AddWithValue("t_id", objMovnf.nf_tef);
                            command.ExecuteScalar();
                        }

                        // Any non-empty sqlAtt runs as given inside the same transaction, so its
                        // changes commit or roll back together with the note. It runs last, after
                        // every insert above.
                        if (sqlAtt != "")
                        {
                            command = new NpgsqlCommand(sqlAtt, Conn, tran);
                            command.ExecuteScalar();
                        }

                        // Commit makes everything above permanent at once. Nothing is committed
                        // before this line.
                        tran.Commit();

                        return "OK";
                    }
                    else
                    {
                        // Reached only when a row was reported but could not be read. As in the
                        // branch below, the method returns without committing, so the insert is
                        // discarded when the connection closes.
                        return "Não foi possível identificar o ID da nf";
                    }
                }
                else
                {
                    return "Não foi possível identificar o ID da nf";
                }
            }
            catch (Exception ex)
            {
                // Rollback discards the header and every child row written so far. The error is
                // logged in full before the message is returned.
                tran.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                // The returned text starts with a fixed failure sentence and then carries
                // ex.ToString(), stack trace included. Callers compare the result with "OK" to
                // tell success from failure.
                return "NÃO FOI POSSÍVEL CADASTRAR A MOVIMENTAÇÃO DA NF, ERRO: " + ex.ToString();
            }
            finally
            {
                // The connection is closed on every path that got past Open, including the early
                // returns above.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists each participant with at least one note of type 2 in the date range, once per
        /// participant, ordered by name. Returns an empty list when nothing matches and null when
        /// anything fails, so callers must test for both.
        /// </summary>
        public static List<CL_Particip> listarParticipVendasPeriodo(DateTime dataI, DateTime dataF, string con)
        {
            List<CL_Particip> lista = new List<CL_Particip>();
            try
            {
                
                DB_Funcoes.DesmontaConexao(con);                
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                // GROUP BY over the participant columns collapses all of a participant's notes
                // into one row. Because the join is LEFT, notes whose client code has no
                // participant row collapse into one row of NULLs.
                string sql = "SELECT p_cod, p_nome, p_fone, p_celul, p_cida FROM movnf LEFT JOIN particip ON nf_clicod=p_cod WHERE nf_tipo=2 AND nf_data>=@dataI AND nf_data<=@dataF " +
                "GROUP BY p_cod, p_nome, p_fone, p_celul, p_cida ORDER BY p_nome";
              
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                // Time of day is dropped from both bounds before binding, so only the calendar
                // dates of dataI and dataF reach the query.
                command.Parameters.AddWithValue("dataI", dataI.Date);
                command.Parameters.AddWithValue("dataF", dataF.Date);
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        
                        lista.Add(new CL_Particip()
                        {
                            p_clicod = (reader["p_cod"] is DBNull ? 0 : Convert.ToInt32(reader["p_cod"])),
                            p_nome = reader["p_nome"].ToString().Trim(),
                            p_fone = reader["p_fone"].ToString().Trim(),
                            p_celul = reader["p_celul"].ToString().Trim(),
                            p_cida = reader["p_cida"].ToString().Trim()
                        });
                    }
                    // The reader is closed only on this path. The empty branch returns with it
                    // open, and closing the connection in finally ends it.
                    reader.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null here, as opposed to the empty list above, is the only sign that the query
                // failed. The details go only to gravaErro.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns every note whose nf_statdomi is 'E', newest first, each joined with its
        /// participant row. Returns an empty list when there are none and null on failure.
        /// </summary>
        public static List<CL_Movnf> buscaNFEsNaoSincronizadas(string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                string sql = "SELECT * FROM movnf LEFT JOIN particip ON nf_clicod=p_cod WHERE nf_statdomi='E' ORDER BY nf_data DESC";

                List<CL_Movnf> lista = new List<CL_Movnf>();
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // The CL_Movnf constructor that takes the reader maps the current row, so
                        // the reader must be positioned on a row, as Read() has just done.
                        lista.Add(new CL_Movnf(reader));
                    }
                    reader.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Finds a client's notes in a date range that can be referenced: they have a protocol
        /// number, an empty or NULL nf_sitdoc and a series other than 'PED'. nf_empresa "S" limits
        /// the search to notes marked nf_empresa 'S', and a non-empty moddoc limits it to that
        /// model. Results are ordered by date and number; the list is empty when none match and
        /// null on failure.
        /// </summary>
        public static List<CL_Movnf> buscarNotasReferenciar(int clicod, DateTime dataI, DateTime dataF, string moddoc, string nf_empresa, string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                string sql = "SELECT * FROM movnf LEFT JOIN particip ON nf_clicod=p_cod " +
                "WHERE nf_nrproto IS NOT NULL AND (nf_sitdoc IS NULL OR nf_sitdoc='') AND nf_serie<>'PED' " +
                "AND nf_clicod=@clicod AND nf_data>=@dataI AND nf_data<=@dataF ";

                // Any value other than "S" leaves out the nf_empresa filter, so both kinds of
                // notes are returned.
                if (nf_empresa == "S")
                {
                    sql = sql + " AND nf_empresa='S'";
                }

                if (moddoc != "")
                {
                    sql = sql + " AND nf_moddoc=@moddoc";
                }

                sql = sql + " ORDER BY nf_data,nf_nota ";

                List<CL_Movnf> lista = new List<CL_Movnf>();
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);                
                command.Parameters.AddWithValue("dataI", dataI);
                command.Parameters.AddWithValue("dataF", dataF);
                command.Parameters.AddWithValue("clicod", clicod);
                // moddoc is bound even when its clause was not added, so the same parameter set
                // serves both query shapes.
                command.Parameters.AddWithValue("moddoc", moddoc);
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        CL_Movnf nf = new CL_Movnf(reader);

                        nf.nf_clnome = reader["p_nome"].ToString().Trim();
                        // City and state from the participant row are joined with a hyphen: city
                        // "Lins" and state "SP" give "Lins-SP". A note without a participant gets
                        // just "-".
                        nf.nf_clicida = reader["p_cida"].ToString().Trim() + "-" + reader["p_est"].ToString().Trim();

                        lista.Add(nf);
                    }
                    reader.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns notes marked nf_empresa 'S' with model '65' and no protocol number in the date
        /// range, newest first, with participant name and city filled in. The list is empty when
        /// none match and null on failure.
        /// </summary>
        public static List<CL_Movnf> buscaNFCeNaoAutorizadas(DateTime dataI, DateTime dataF, string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                string sql = "SELECT * FROM movnf LEFT JOIN particip ON nf_clicod=p_cod WHERE nf_empresa='S' AND nf_nrproto IS NULL AND nf_moddoc='65' AND " +
                "nf_data>=@dataI AND nf_data<=@dataF ORDER BY nf_data DESC";

                List<CL_Movnf> lista = new List<CL_Movnf>();
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                command.Parameters.AddWithValue("dataI", dataI);
                command.Parameters.AddWithValue("dataF", dataF);
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        CL_Movnf nf = new CL_Movnf(reader);
                        nf.nf_clnome = reader["p_nome"].ToString().Trim();
                        nf.nf_clicida = reader["p_cida"].ToString().Trim() + "-" + reader["p_est"].ToString().Trim();

                        lista.Add(nf);
                    }
                    reader.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns true when at least one movnf row has the given access key. It returns false both
        /// when none has it and when the query fails, so a failure looks the same as "not found".
        /// </summary>
        public static bool verificaChaveNFe(string d_chave, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // The connection and command are built before the try block, so an exception while
            // building them reaches the caller instead of becoming false.
            NpgsqlCommand command = new NpgsqlCommand("SELECT nf_id FROM movnf WHERE nf_chavenf=@chave", Conn);
            command.Parameters.AddWithValue("chave", d_chave);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();
                // Only the presence of a row matters; nf_id itself is never read. The reader is
                // left open and ends when the connection closes.
                if (reader.HasRows)
                {
                    return true;
                }
                else
                {
                    return false;
                }


            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return false;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Sums nf_totnota over the date range for one cost centre, optionally only notes without
        /// titles. The result is 0 when nothing matches and the sentinel -0.00001 on failure.
        /// </summary>
        public static double calculaFaturamentoCcusto(DateTime dataI, DateTime dataF, int d_ccusto, string avista, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string sql = "SELECT sum(nf_totnota) as total FROM movnf WHERE nf_data>= @dataI AND nf_data<=@dataF AND nf_ccusto = @ccusto";

            // "S" adds nf_dupl=0, so only notes without receivable titles are counted. Unlike
            // buscarListaNotas, a NULL nf_dupl does not match here.
            if (avista == "S")
            {
                sql = sql + " AND nf_dupl=0";
            }

            NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
            command.Parameters.AddWithValue("ccusto", d_ccusto);
            command.Parameters.AddWithValue("dataI", dataI);
            command.Parameters.AddWithValue("dataF", dataF);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {

                    if (reader.Read())
                    {
                        // An aggregate without GROUP BY always returns exactly one row. When no
                        // note matches, that row holds NULL, and it is returned as 0.
                        return (reader["total"] is DBNull ? 0 : Convert.ToDouble(reader["total"]));
                    }
                    else
                    {
                        // The small negative value marks failure, so callers can tell it apart
                        // from a genuine zero total. The catch block below returns the same
                        // sentinel.
                        return -0.00001;
                    }
                }
                else
                {
                    return 0;
                }


            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return -0.00001;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the first note whose access key equals chavecte, with its participant row
        /// joined, or null when there is none or when the query fails.
        /// </summary>
        public static CL_Movnf buscaCte(string chavecte, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM movnf LEFT JOIN particip ON nf_clicod=p_cod WHERE nf_chavenf=@nf_chavenf", Conn);
            command.Parameters.AddWithValue("nf_chavenf", chavecte);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {                   
                    if (reader.Read())
                    {
                        return new CL_Movnf(reader);
                    }
                    else
                    {
                        return null;
                    }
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists sale notes (nf_tipo 2) in a date range with optional vendor range, exact vendor,
        /// payment condition and product group/subgroup ranges. Only groups whose gru_tplct is S, T
        /// or P count, and only notes whose nf_sitdoc is NULL or two spaces. Ordered by date and
        /// number; empty list when none match, null on failure.
        /// </summary>
        public static List<CL_Movnf> buscarVendasVendedorNota(DateTime dataI, DateTime dataF, int grupoI, int grupoF,
          int subgrupoI, int subgrupoF, int vendi, int vendf, string modelo, int vend, int condic, string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                // movest is joined on number, series and date rather than on note id, and each
                // joined item becomes its own list entry, so a note with three items appears three
                // times. Items of another note that shares number, series and date would join too.
                string sql = "SELECT * FROM movnf " +
                "JOIN movest ON mov_nfisc=nf_nota AND mov_serie=nf_serie AND mov_data=nf_data" +
                " LEFT JOIN particip ON nf_clicod=p_cod" +
		        " LEFT JOIN grupo ON nf_grupo=gru_cod" +
                " WHERE nf_tipo=2 AND nf_data >= @datai AND nf_data<=@dataf ";

                // The vendor range is applied when either bound is non-zero: 0 and 5 keep vendors
                // 0 through 5, while 0 and 0 apply no range.
                if (vendi != 0 || vendf != 0)
                {
                    sql = sql + " AND nf_vend>=@vendi AND nf_vend<=@vendf ";
                }
                // An exact vendor adds to the range above; both must hold when both are given.
                if (vend != 0)
                {
                    sql = sql + " and nf_vend=@vend ";
                }
                if (condic != 0)
                {
                    sql = sql + " and nf_condic=@condic ";
                }

                // The group range is applied when either group bound is non-zero, and it always
                // brings the subgroup bounds with it. Groups 1 to 3 with subgroups 0 and 0
                // therefore keep only items of subgroup 0.
                if (grupoI != 0 || grupoF != 0)
                {
                    sql = sql + " AND est_ngrupo>=@grupoi AND est_ngrupo<=@grupof AND est_nsgrup>=@sgrupoi AND est_nsgrup<=@sgrupof ";
                }

                // Group type and document status filters always apply. The status test compares
                // nf_sitdoc with a two-space literal or NULL.
                sql += " AND (gru_tplct='S' OR gru_tplct='T' OR gru_tplct='P') AND (nf_sitdoc IS NULL OR nf_sitdoc='  ')";
                sql += " order by nf_data, nf_nota ASC";

                List<CL_Movnf> lista = new List<CL_Movnf>();
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                command.Parameters.AddWithValue("vendi", vendi);
                command.Parameters.AddWithValue("vendf", vendf);
                command.Parameters.AddWithValue("grupoi", grupoI);
                command.Parameters.AddWithValue("grupof", grupoF);
                command.Parameters.AddWithValue("sgrupoi", subgrupoI);
                command.Parameters.AddWithValue("sgrupof", subgrupoF);
                // Only the calendar dates of the bounds are bound. All ten parameters are set
                // whether or not their clauses were added.
                command.Parameters.AddWithValue("datai", dataI.Date);
                command.Parameters.AddWithValue("dataf", dataF.Date);
                command.Parameters.AddWithValue("vend", vend);
                command.Parameters.AddWithValue("condic", condic);
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Each entry is built from the joined row, then given the participant name
                        // and "city-state" text in the same way as the other searches.
                        CL_Movnf nf = new CL_Movnf(reader);
                        nf.nf_clnome = reader["p_nome"].ToString().Trim();
                        nf.nf_clicida = reader["p_cida"].ToString().Trim() + "-" + reader["p_est"].ToString().Trim();
                        lista.Add(nf);
                    }
                    reader.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Checks whether a note number can be used. It returns "Nota já cadastrada" when movnf
        /// already has that number, series and type (and client, when one is given). It returns
        /// "Nota já cadastrada no movimento de estoque" when only movest has matching items, "OK"
        /// when neither does, and the exception text on failure.
        /// </summary>
        public static string liberaEmissao(int nf_nota, string nf_serie, int nf_clicod, int tipo, string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                string sql = "SELECT nf_id FROM movnf WHERE nf_nota=@nf_nota AND nf_serie=@nf_serie AND nf_tipo=@tipo";

                // The client filter is added only for a positive code, so 0 checks the number
                // against every client.
                if (nf_clicod > 0)
                {
                    sql = sql + " AND nf_clicod=@nf_clicod";
                }

                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                command.Parameters.AddWithValue("nf_nota", nf_nota);
                command.Parameters.AddWithValue("nf_serie", nf_serie);
                command.Parameters.AddWithValue("nf_clicod", nf_clicod);
                command.Parameters.AddWithValue("tipo", tipo);

                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    // Returns with the reader still open; the finally block closing the connection
                    // ends it.
                    return "Nota já cadastrada";
                }
                else
                {
                    // The first reader must be closed before command2 runs, because the connection
                    // cannot serve a second command while a reader is open.
                    reader.Close();
                    // Unlike the first query, this one always filters by supplier, so a client
                    // code of 0 only matches items whose mov_fornec is 0.
                    sql = "SELECT mov_lcto FROM movest WHERE mov_nfisc=@nf_nota AND mov_serie=@nf_serie AND mov_fornec=@nf_clicod AND mov_tipo=@tipo";
                    NpgsqlCommand command2 = new NpgsqlCommand(sql, Conn);
                    command2.Parameters.AddWithValue("nf_nota", nf_nota);
                    command2.Parameters.AddWithValue("nf_serie", nf_serie);
                    command2.Parameters.AddWithValue("nf_clicod", nf_clicod);
                    command2.Parameters.AddWithValue("tipo", tipo);
                    reader = command2.ExecuteReader();
                    if (reader.HasRows)
                    {
                        return "Nota já cadastrada no movimento de estoque";
                    }
                    else
                    {
                        return "OK";
                    }

                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Builds one query from many optional filters and returns notes with participant, vendor,
        /// group type and payment-condition data attached. A filter is skipped when its argument
        /// holds its neutral value: 0, "", "0" or a default date. The result is an empty list when
        /// nothing matches and null on failure.
        /// </summary>
        public static List<CL_Movnf> buscarListaNotas(long nfnota, int clicod, string data, string tiponf, DateTime dataI, DateTime dataF, string tpmov, int pedido,
        string tpdata, int vendI, int vendF, string avista, string serieExcluir, string serie, string moddoc, int condic, string cfop, string obs, string transp, int usuario, int ccusto, string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                // "nf_id >= 0" is a base condition that lets every optional filter below start
                // with AND. The group join strips dots from nf_grupo before comparing, and the
                // tribut join goes through the payment condition's c_tribut.
                string sql = "SELECT * FROM movnf LEFT JOIN particip ON nf_clicod=p_cod LEFT JOIN grupo ON REPLACE(nf_grupo,'.','')=gru_cod LEFT JOIN convenio ON nf_vend=con_cod LEFT JOIN condic ON nf_condic=c_cod LEFT JOIN tribut ON tri_cod=c_tribut WHERE nf_id >= 0";

                if (clicod != 0)
                {
                    sql = sql + " AND nf_clicod=@clicod";
                }
                if (nfnota != 0)
                {
                    sql = sql + " AND nf_nota=@nf_nota";
                }
                // tiponf picks the note kind. "CE" and "EE" keep type 1. "MDFE", "CC", "RN", "CNS"
                // and "CNFS" keep notes marked nf_empresa 'S' of any type. "SPED" keeps every
                // positive type. Anything else, "" included, keeps type 2.
                if (tiponf == "CE" || tiponf == "EE") //CE - CONSULTA DE ENTRADAS
                {
                    sql = sql + " AND nf_tipo=1";
                }
                else if (tiponf == "MDFE" || tiponf == "CC" || tiponf == "RN" || tiponf == "CNS" || tiponf == "CNFS")
                {
                    sql = sql + " AND nf_empresa='S'";                    
                }
                else if (tiponf == "SPED") //SPED 
                {
                    sql = sql + " AND nf_tipo > 0";
                }  
                else
                {
                    sql = sql + " AND nf_tipo=2";
                }

                // tpmov "V" keeps group types S, T and P, "D" keeps type D, and any other value
                // applies no group-type filter.
                if (tpmov == "V")
                {
                    sql = sql + " AND (gru_tplct='S' OR gru_tplct='T' OR gru_tplct='P')";
                }
                else if (tpmov == "D")
                {
                    sql = sql + " AND gru_tplct='D'";
                }

                // Notes with a document status are hidden unless tiponf is "RN", "CS" or "CE".
                // "CS" takes the default type-2 branch above, so it lists type-2 notes whatever
                // their status.
                if (tiponf != "RN" && tiponf != "CS" && tiponf != "CE")
                {
                    sql += " AND (nf_sitdoc IS NULL OR nf_sitdoc='  ')";
                }               

                // An exact date, the range start and the range end are independent filters. A
                // bound left at default(DateTime) prints as "01/01/0001" under day-first or
                // month-first patterns and is skipped.
                if (data != "")
                {
                    sql = sql + " AND nf_data=@data";
                }
                if (dataI.ToShortDateString() != "01/01/0001")
                {
                    sql = sql + " AND nf_data>=@dataI";
                }
                if (dataF.ToShortDateString() != "01/01/0001")
                {
                    sql = sql + " AND nf_data<=@dataF";
                }
                if (pedido != 0)
                {
                    sql = sql + " AND nf_pedido=@pedido";
                }
                if (vendI > 0)
                {
                    sql = sql + " AND nf_vend>=@vendI";
                }
                if (vendF > 0)
                {
                    sql = sql + " AND nf_vend<=@vendF";
                }
                // "AVISTA" keeps notes with no receivable titles, counting a NULL nf_dupl as none.
                if (avista == "AVISTA")
                {
                    sql = sql + " AND (nf_dupl=0 or nf_dupl is null)";
                }
                // Each comma-separated series becomes its own numbered parameter: "PED,X" adds
                // nf_serie <> @serieExcluir0 AND nf_serie <> @serieExcluir1, bound to "PED" and
                // "X". Parts are not trimmed, so "PED, X" excludes " X" with a leading space.
                string[] strSplit = null;
                if (serieExcluir != "")
                {
                    strSplit = serieExcluir.Split(',');
                    for (int i = 0; i < strSplit.Length; i++)
                    {
                        sql = sql + " AND nf_serie <> @serieExcluir" + i;
                    }
                }

                if (serie != "")
                {
                    sql = sql + " AND nf_serie = @serie";
                }

                if (moddoc != "0" && moddoc != "")
                {
                    sql = sql + " AND nf_moddoc = @moddoc";
                }

                if (condic != 0)
                {
                    sql = sql + " AND nf_condic=@condic";
                }

                // The operation code is compared with dots removed from nf_grupo, so a stored
                // "1.234" matches cfop "1234".
                if (cfop != "0" && cfop != "")
                {
                    sql = sql + " AND REPLACE(nf_grupo,'.','')=@cfop";
                }

                // One pattern is tried against the five obs fields, the thirteen line fields and
                // nf_pedidos, and any single match keeps the note. PostgreSQL LIKE is
                // case-sensitive.
                if (obs != "")
                {
                    sql = sql + " AND (nf_obs1 LIKE @obs OR nf_obs2 LIKE @obs OR nf_obs3 LIKE @obs" +
                    " OR nf_obs4 LIKE @obs OR nf_obs5 LIKE @obs OR nf_linha1 LIKE @obs OR nf_linha2 LIKE @obs" +
                    " OR nf_linha3 LIKE @obs OR nf_linha4 LIKE @obs OR nf_linha5 LIKE @obs OR nf_linha6 LIKE @obs" +
                    " OR nf_linha7 LIKE @obs OR nf_linha8 LIKE @obs OR nf_linha9 LIKE @obs OR nf_linha10 LIKE @obs" +
                    " OR nf_linha11 LIKE @obs OR nf_linha12 LIKE @obs OR nf_linha13 LIKE @obs OR nf_pedidos LIKE @obs)";
                }

                if (transp != "")
                {
                    sql = sql + " AND nf_transp LIKE @transp";
                }
                if (usuario != 0)
                {
                    sql = sql + " AND nf_usuario=@usuario";
                }
                if (ccusto != 0)
                {
                    sql = sql + " AND nf_ccusto=@ccusto";
                }

                sql += " ORDER BY nf_data, nf_nota ASC";

                // Every occurrence of the text nf_data in the finished SQL, the ORDER BY included,
                // is replaced with tpdata. Passing "nf_emissao" therefore moves all date filters
                // and the ordering to nf_emissao; tpdata must name a movnf column.
                sql = sql.Replace("nf_data", tpdata);

                List<CL_Movnf> lista = new List<CL_Movnf>();
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                command.Parameters.AddWithValue("nf_nota", nfnota);
                command.Parameters.AddWithValue("clicod", clicod);
                command.Parameters.AddWithValue("data", data);
                command.Parameters.AddWithValue("pedido", pedido);
                command.Parameters.AddWithValue("dataI", dataI);
                command.Parameters.AddWithValue("dataF", dataF);
                command.Parameters.AddWithValue("vendI", vendI);
                command.Parameters.AddWithValue("vendF", vendF);
                // The whole exclusion string is bound under its unnumbered name as well; only the
                // numbered names appear in the SQL.
                command.Parameters.AddWithValue("serieExcluir", serieExcluir);
                if (strSplit != null)
                {
                    for (int i = 0; i < strSplit.Length; i++)
                    {
                        command.Parameters.AddWithValue("serieExcluir" + i, strSplit[i]);
                    }
                }
                command.Parameters.AddWithValue("serie", serie);
                command.Parameters.AddWithValue("moddoc", moddoc);
                command.Parameters.AddWithValue("condic", condic);
                command.Parameters.AddWithValue("cfop", cfop);
                // obs and transp are wrapped in % on both sides, so "ABC" matches any text
                // containing ABC.
                command.Parameters.AddWithValue("obs", "%" + obs + "%");
                command.Parameters.AddWithValue("transp", "%" + transp + "%");
                command.Parameters.AddWithValue("ccusto", ccusto);
                command.Parameters.AddWithValue("usuario", usuario);
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Beyond the note columns, each entry takes the participant name and
                        // "city-state", the vendor name from convenio, the group's gru_tplct, a
                        // CL_Condic built from the same row and the condition name.
                        CL_Movnf nf = new CL_Movnf(reader);
                        nf.nf_clnome = reader["p_nome"].ToString().Trim();
                        nf.nf_clicida = reader["p_cida"].ToString().Trim() + "-" + reader["p_est"].ToString().Trim();
                        nf.nf_vendnome = reader["con_nome"].ToString().Trim();
                        nf.nf_tplcto = reader["gru_tplct"].ToString().Trim();
                        nf.condic = new CL_Condic(reader);
                        nf.nf_nomecondic = reader["c_nome"].ToString().Trim();
                        lista.Add(nf);
                    }
                    reader.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists incoming model '55' notes in a date range that have at least one item inside the
        /// group and subgroup ranges, one entry per note, ordered by number. Notes without a
        /// participant row are left out because both joins are inner.
        /// </summary>
        public static List<CL_Movnf> buscaNfGuiaTrafego(DateTime dataI, DateTime dataF, int grupoI, int grupoF, int subGrupoI, int subGrupoF, string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                // Joining movest yields one row per matching item, so a note repeats once for each
                // item inside the ranges. The loop below keeps one entry per note.
                string sql = "SELECT * FROM movnf JOIN particip ON nf_clicod=p_cod JOIN movest ON nf_id=mov_nfid WHERE nf_data>=@dataI AND nf_data<=@dataF AND nf_tipo=1 AND est_ngrupo>=@grupoI AND est_nsgrup>=@subgrupoI AND est_ngrupo<=@grupoF AND est_nsgrup<=@subgrupoF AND nf_moddoc='55' ORDER BY nf_nota, nf_id";

                List<CL_Movnf> lista = new List<CL_Movnf>();
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                command.Parameters.AddWithValue("dataI", dataI);
                command.Parameters.AddWithValue("dataF", dataF);
                command.Parameters.AddWithValue("grupoI", grupoI);
                command.Parameters.AddWithValue("grupoF", grupoF);
                command.Parameters.AddWithValue("subgrupoI", subGrupoI);
                command.Parameters.AddWithValue("subgrupoF", subGrupoF);
                NpgsqlDataReader reader;
                // nota holds the last nf_id added. Rows of one note arrive together because the
                // ordering is by number and then id, so comparing with the previous id is enough:
                // rows with ids 10, 10, 12 give two entries.
                int nota = 0;        
                Conn.Open();
                reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        if (Convert.ToInt32(reader["nf_id"]) != nota)
                        {
                            CL_Movnf nf = new CL_Movnf(reader);
                            nf.nf_clnome = reader["p_nome"].ToString().Trim();
                            nf.nf_clicida = reader["p_cida"].ToString().Trim() + "-" + reader["p_est"].ToString().Trim();
                            lista.Add(nf);
                            nota = Convert.ToInt32(reader["nf_id"]);
                        }
                    }
                    reader.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the first note selected by "SELECT * FROM movnf JOIN particip ON
        /// nf_clicod=p_cod" followed by condicao verbatim. condicao must therefore start with
        /// WHERE, ORDER BY or another clause that fits there. Returns null when no row comes back
        /// or the query fails.
        /// </summary>
        public static CL_Movnf buscaNf(string condicao, string con)
        {

            
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);
                // The caller's text becomes part of the SQL itself and is not bound as a
                // parameter.
                NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM movnf JOIN particip ON nf_clicod=p_cod " + condicao, Conn);
                Conn.Open();
                NpgsqlDataReader reader;
               
                reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return new CL_Movnf(reader);
                    }
                    else
                    {
                        return null;
                    }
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Builds one SQL batch chosen by tipo and runs it in a single call, returning "OK" or the
        /// exception text. "E" records an accepted emission, "D" a duplicate, "C" a cancellation
        /// and "I" the "05" status path. A non-null objMovnf selects note statements and binds note
        /// parameters. Otherwise objConhec drives conhec statements and must be non-null, or the
        /// binding throws and the exception text is returned. Any other tipo runs only the
        /// datestyle statement and still returns "OK".
        /// </summary>
        public static string atualizaProtocolo(int cStat, string xMotivo, string dhRecbto, string nProt, string nf_chavenf, int nf_nrlote, string nf_nrrecib, long nota, string notaEmpresa, string tipo, string tpemis,
            CL_Movnf objMovnf, List<CL_Movest> objListMovest, CL_Conhec objConhec, string excluiMovest, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();
                // Every branch except "I" appends to this prefix, so its date text is parsed
                // day-first. Statements run in the order they are appended.
                string sql = "set datestyle to 'DMY'; ";                
                //NFES EMITIDAS COM SUCESSO
                if (tipo == "E")
                {
                    //TABELA MOVNF                    
                    if (objMovnf != null)
                    {
                        // "VALIDA_POSTERIOR" in notaEmpresa selects the path that stamps the
                        // protocol and the note date without advancing any company counter. Any
                        // other value is used as a column name of empresa.
                        if (notaEmpresa != "VALIDA_POSTERIOR")
                        {
                            // For an "NFS-e" reply, the note is found by its earlier DPS key
                            // (nf_chavenf equal to nf_dps). Its key, lot, status, receipt,
                            // protocol and date are then replaced, the note's payment rows get the
                            // same date, and emp_ntaser grows by one.
                            if (xMotivo == "NFS-e")
                            {
                                //gravar na tabela movnf                                
                                sql += "UPDATE movnf SET nf_chavenf=@nf_chavenf, nf_nrlote=@nf_nrlote, nf_statimp = @cStat, nf_nrrecib=@nf_nrrecib, nf_nrproto=@nProt" +
                                ", nf_data=@nf_data WHERE nf_chavenf=@nf_dps;";
                                sql += "UPDATE pagamento_nota SET p_data=@nf_data WHERE p_nota=@nf_nota AND p_serie=@nf_serie AND p_cliente=@nf_clicod;";
                                
                                sql += "UPDATE empresa SET emp_ntaser = emp_ntaser + 1;";
                            }
                            else
                            {
                                //gravar na tabela movnf
                                sql += "UPDATE movnf SET nf_nrlote=@nf_nrlote, nf_statimp = @cStat, nf_nrrecib=@nf_nrrecib, nf_nrproto=@nProt" +
                                    " WHERE nf_chavenf=@nf_chavenf; " +
                                "UPDATE empresa SET " + notaEmpresa + "= " + (nota + 1) + ";";
                                // The empresa update just before this line writes the column named
                                // by notaEmpresa and nota + 1 straight into the SQL text: with
                                // nota 120 it reads SET column= 121. This line then marks as
                                // validated every TEF row linked to the note's id.
                                sql += "UPDATE movtef SET t_validado='S' WHERE t_idnf=@mv_nfid;";
                            }

                        }
                        else
                        {
                            //gravar na tabela movnf
                            sql += "UPDATE movnf SET nf_nrlote=@nf_nrlote, nf_statimp = @cStat, nf_nrrecib=@nf_nrrecib, nf_nrproto=@nProt" +
                                ", nf_data=@nf_data WHERE nf_chavenf=@nf_chavenf;";
                            // Under "VALIDA_POSTERIOR" the note's protocol data and nf_data are
                            // updated, and the note's payment rows take the same date. Unlike the
                            // other paths, no counter changes.
                            sql += "UPDATE pagamento_nota SET p_data=@nf_data WHERE p_nota=@nf_nota AND p_serie=@nf_serie AND p_cliente=@nf_clicod";
                        }
                    }
                    else
                    {
                        // Without a note object, the conhec row gets the key and protocol, and the
                        // matching movnf row (number, model and series) gets the same key and
                        // protocol.
                        sql += "UPDATE conhec SET cn_chavect=@nf_chavenf, cn_protoc=@nProt WHERE cn_cod=@nota AND cn_serie=@serie;" +
                        "UPDATE movnf SET nf_chavenf=@nf_chavenf, nf_nrproto=@nProt WHERE nf_nota=@nota AND nf_moddoc=@moddoc AND nf_serie=@serie";
                    }                    
                }
                //NOTAS EMITIDAS EM DUPLICIDADE
                else if (tipo == "D")
                {                       
                    // A duplicate sets nf_sitdoc '04', zeroes the totals and stamps the reply on
                    // the note. It deletes the note's items, advances the company counter as in
                    // the "E" path, and removes payments, movim, ledger lines, receivable titles
                    // and XML rows. Title rows are matched by client, note number and total value,
                    // and ledger lines by client, date and title code.
                    sql += "UPDATE movnf SET nf_nrlote = @nf_nrlote, nf_nrrecib = @nf_nrrecib, nf_nrproto = @nProt, nf_statimp = @cStat, nf_sitdoc='04', nf_totnota = 0, nf_totiten=0 WHERE nf_chavenf=@nf_chavenf; " +
                    "DELETE FROM movest WHERE mov_nfisc=@nf_nota AND mov_fornec=@nf_clicod AND mov_tipo=@nf_tipo AND mov_serie=@nf_serie; " +
                    "UPDATE empresa SET " + notaEmpresa + "= " + (nota + 1) + ";";
                    sql += "DELETE FROM pagamento_nota WHERE p_nota=@nf_nota AND p_serie=@nf_serie AND p_data=@nf_data;";
                    sql += "DELETE FROM movim WHERE mv_nfid=@mv_nfid;";
                    sql += "DELETE FROM movduprec WHERE mr_codcli=@nf_clicod AND mr_data=@nf_data AND mr_duplic=@nf_dupl;";
                    sql += "DELETE FROM duprec WHERE dup_codcli=@nf_clicod AND dup_nota=@nf_nota AND dup_vlnota=@nf_valor;";
                    sql += "DELETE FROM movestxml WHERE nfid=@mv_nfid;";
                }
                //NOTA CANCELADA
                else if (tipo == "C")
                {
                    //inserir registro de cancelamento

                    if(objMovnf != null)
                    {
                        // Each cancellation with a note object first records the note in notacanc
                        // with the fixed motive and status bound below and the current time.
                        sql += "INSERT INTO notacanc (nf_data, nf_serie, nf_nota, nf_clicod, nf_valor, nf_motivo, nf_dtcanc, nf_tipo, nf_sitdoc, nf_codend )" +
                        " VALUES(@nf_data, @nf_serie, @nf_nota, @nf_clicod, @nf_valor, @nf_motivo, @nf_dtcanc, @nf_tipo, @nf_sitdoc, @nf_codend);";

                        // The note keeps its row with every total zeroed, its cancellation
                        // protocol, status and time stored, nf_sitdoc '02' and no order link. Its
                        // items of the same type are then deleted.
                        sql += "UPDATE movnf SET nf_totnota = 0, nf_totiten=0, nf_baseicm=0, nf_toticm=0, nf_totipi=0, nf_totserv=0, nf_baseiss=0, nf_totissq=0, nf_aliqiss=0, " +
                        "nf_protcan=@nProt, nf_statcan=@cStat, nf_dtcan=@dhRecbto, nf_sitdoc='02', nf_baseicmefet=0, nf_pedido=null WHERE nf_chavenf=@nf_chavenf;" +
                        "DELETE FROM movest WHERE mov_nfisc=@nf_nota AND mov_fornec=@nf_clicod AND mov_tipo=@nf_tipo AND mov_serie=@nf_serie;";

                        // movim, receivable titles, their ledger lines, payments, credits and XML
                        // rows tied to the note are deleted in the same batch, using the same keys
                        // as the duplicate path.
                        sql += "DELETE FROM movim WHERE mv_nfid=@mv_nfid;";
                        sql += "DELETE FROM duprec WHERE dup_codcli=@nf_clicod AND dup_nota=@nf_nota AND dup_vlnota=@nf_valor;";
                        sql += "DELETE FROM movduprec WHERE mr_codcli=@nf_clicod AND mr_data=@nf_data AND mr_duplic=@nf_dupl;";
                        sql += "DELETE FROM pagamento_nota WHERE p_nota=@nf_nota AND p_serie=@nf_serie AND p_data=@nf_data;";
                        sql += "DELETE FROM mov_creditos WHERE cr_nfid=@mv_nfid;";
                        sql += "DELETE FROM movestxml WHERE nfid=@mv_nfid;";
                    }
                    else
                    {
                        // Without a note object, the conhec row is marked cancelled by its key,
                        // and the matching movnf row gets the text 'CTe Cancelado', zero totals
                        // and the cancellation data.
                        sql += "UPDATE conhec SET cn_protocan=@nProt, cn_sitdoc='02' WHERE cn_chavect=@nf_chavenf;UPDATE movnf SET nf_obs1='CTe Cancelado', nf_totnota = 0, nf_totiten=0, nf_protcan=@nProt, nf_statcan=@cStat, nf_dtcan=@dhRecbto, nf_sitdoc='02' WHERE nf_chavenf=@nf_chavenf;";
                    }

                    //Gravar os itens da saida como contabil para não alterar o repositorio
                    if (tpemis == "C" || tpemis == "E" || tpemis == "4.00-N" || tpemis == "4.00NC")
                    {
                        // For tpemis "C", "E", "4.00-N" or "4.00NC", items of the note number,
                        // series and supplier that remain get their fiscal value columns set to
                        // zero and the note's totals are zeroed. Both rows stay in place.
                        sql += "UPDATE movest SET mov_contab=0, mov_base=0, mov_outra=0, mov_basei=0, mov_outrai=0 WHERE mov_nfisc=@nota AND mov_serie=@nf_serie" +
                        " AND mov_fornec=@nf_clicod;";
                        sql += "UPDATE movnf SET nf_totnota=0, nf_totiten=0, nf_totserv=0, nf_baseicm=0, nf_toticm=0, nf_totipi=0," +
                        " nf_totcom=0, nf_totdesc=0, nf_subtri=0, nf_icmsub=0, nf_frete=0, nf_seguro=0, nf_acesso=0, nf_totpis=0, nf_totcof=0" +
                        " WHERE nf_chavenf=@nf_chavenf;";
                    }
                    else
                    {
                        //exclui os itens do movest
                        sql += "DELETE FROM movest WHERE mov_nfisc=@nota AND mov_serie=@nf_serie AND mov_fornec=@nf_clicod;";
                        // For every other tpemis, the note row is deleted after the updates above
                        // in the same batch. Only the notacanc record then remains.
                        sql += "DELETE FROM movnf WHERE nf_chavenf=@nf_chavenf;";
                        sql += "DELETE FROM movestxml WHERE nfid=@mv_nfid;";
                    }
                }
                else if(tipo == "I")
                {
                    //TABELA MOVNF
                    if (excluiMovest == "N")
                    {
                        // Assigning with = instead of += drops the datestyle prefix, so this
                        // branch runs under the session's own date style. With excluiMovest "N", a
                        // minimal type-2 movnf row with nf_sitdoc '05' is inserted, carrying
                        // number, series, key, model and the reply data.
                        sql = "INSERT INTO movnf (nf_sitdoc, nf_nota, nf_serie, nf_chavenf, nf_moddoc, nf_tipo, nf_nrproto, nf_statimp, nf_dtcan) VALUES " +
                        "('05', @nf_nota, @nf_serie, @nf_chavenf, @nf_moddoc, 2, @nProt, @cStat, @dhRecbto);";

                        if (objMovnf == null)
                        {
                            // Without a note object, a conhec row with status '05' is inserted
                            // instead of the movnf row.
                            sql = "INSERT INTO conhec (cn_cod, cn_serie, cn_sitdoc, cn_protocan, cn_moddoc) VALUES (@nf_nota, @serie, '05', @nProt, @moddoc)";
                        }
                    }
                    else
                    {                        
                        if (objMovnf != null)
                        {
                            // With excluiMovest other than "N", the existing note keeps its row
                            // but gets nf_sitdoc '05', zero totals and the reply data. Its movim,
                            // titles, ledger lines, payments, credits, items and XML rows are
                            // deleted. Without a note object, only an empty statement runs.
                            sql = "UPDATE movnf SET nf_totnota = 0, nf_totiten=0, nf_baseicm=0, nf_toticm=0, nf_totipi=0, nf_totserv=0, nf_baseiss=0, nf_totissq=0, nf_aliqiss=0, " +
                            "nf_nrproto=@nProt, nf_statcan=@cStat, nf_dtcan=@dhRecbto, nf_sitdoc='05', nf_baseicmefet=0, nf_pedido=null WHERE nf_chavenf=@nf_chavenf;";

                            sql += "DELETE FROM movim WHERE mv_nfid=@mv_nfid;";
                            sql += "DELETE FROM duprec WHERE dup_codcli=@nf_clicod AND dup_nota=@nf_nota AND dup_vlnota=@nf_valor;";
                            sql += "DELETE FROM movduprec WHERE mr_codcli=@nf_clicod AND mr_data=@nf_data AND mr_duplic=@nf_dupl;";
                            sql += "DELETE FROM pagamento_nota WHERE p_nota=@nf_nota AND p_serie=@nf_serie AND p_data=@nf_data;";
                            sql += "DELETE FROM mov_creditos WHERE cr_nfid=@mv_nfid;";
                            sql += "DELETE FROM movest WHERE mov_nfisc=@nota AND mov_serie=@nf_serie AND mov_fornec=@nf_clicod;";
                            sql += "DELETE FROM movestxml WHERE nfid=@mv_nfid;";
                        }
                    }
                }

                // The batch runs on the open connection without a transaction object.
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);

                //tabela movnf
                if (objMovnf != null)
                {                    
                    // A null DPS key is bound as an empty string.
                    command.Parameters.AddWithValue("nf_dps", objMovnf.nf_dps ?? "");
                    command.Parameters.AddWithValue("nf_dupl", objMovnf.nf_dupl);
                    // mv_nfid carries the note id, which the movtef, movim, mov_creditos and
                    // movestxml statements match on.
                    command.Parameters.AddWithValue("mv_nfid", objMovnf.nf_id);
                    command.Parameters.AddWithValue("nf_data", objMovnf.nf_data);
                    command.Parameters.AddWithValue("nf_serie", objMovnf.nf_serie);
                    command.Parameters.AddWithValue("nf_nota", objMovnf.nf_nota);
                    command.Parameters.AddWithValue("nf_clicod", objMovnf.nf_clicod);
                    command.Parameters.AddWithValue("nf_moddoc", objMovnf.nf_moddoc);
                    // nf_valor holds the note total, used to match receivable titles by dup_vlnota
                    // and to fill the notacanc value.
                    command.Parameters.AddWithValue("nf_valor", objMovnf.nf_totnota);
                    // Motive, cancellation time and status are bound for every note batch, but
                    // only the notacanc insert of the "C" path uses them.
                    command.Parameters.AddWithValue("nf_motivo", "ERRO NA EMISSAO DA NF");
                    command.Parameters.AddWithValue("nf_dtcanc", DateTime.Now);
                    command.Parameters.AddWithValue("nf_tipo", objMovnf.nf_tipo);
                    command.Parameters.AddWithValue("nf_sitdoc", "02");
                    command.Parameters.AddWithValue("nf_codend", objMovnf.nf_codend);
                    
                }
                else
                {
                    // The conhec path binds its series under two names and the sender's code as
                    // client. mv_nfid is bound as NULL so that the shared parameter set stays
                    // complete.
                    command.Parameters.AddWithValue("serie", objConhec.cn_serie);
                    command.Parameters.AddWithValue("nf_serie", objConhec.cn_serie);
                    command.Parameters.AddWithValue("nf_clicod", objConhec.remetente.p_clicod);
                    command.Parameters.AddWithValue("moddoc", objConhec.cn_moddoc);
                    command.Parameters.AddWithValue("nf_nota", objConhec.cn_cod);
                    command.Parameters.AddWithValue("mv_nfid", DBNull.Value);
                }                

                // The reply values are bound the same way for both paths, whether or not the
                // chosen branch uses them.
                command.Parameters.AddWithValue("cStat", cStat);
                command.Parameters.AddWithValue("xMotivo", xMotivo);
                command.Parameters.AddWithValue("nf_nrrecib", nf_nrrecib);
                command.Parameters.AddWithValue("nf_nrlote", nf_nrlote);
                command.Parameters.AddWithValue("dhRecbto", dhRecbto);
                command.Parameters.AddWithValue("nProt", nProt);
                command.Parameters.AddWithValue("nf_chavenf", nf_chavenf);
                command.Parameters.AddWithValue("nota", nota);
                command.Parameters.AddWithValue("notaEmpresa", notaEmpresa);

                // A single ExecuteScalar runs every statement in the batch, in order.
                command.ExecuteScalar();
                
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// With exclui "S", removes a note and the rows tied to it inside one transaction and, when
        /// objPartHistorico is given, adds a history row. With any other value, it runs only
        /// sqlExcluiDFe, when that is non-empty. Returns "OK" after commit, or the exception text.
        /// The transaction is never committed on the error path, so the connection's close discards
        /// it.
        /// </summary>
        public static string excluiNF(CL_Movnf objMovnf, CL_PartHistorico objPartHistorico, string exclui, string sqlExcluiDFe, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();
                // The transaction starts inside the try block, so a failure to begin it is caught,
                // logged and returned as text like any other.
                NpgsqlTransaction tran = Conn.BeginTransaction();
                string sql = "";

                if (exclui == "S")
                {
                    // Items and movim rows are removed by note id, so regular and industry items
                    // go together.
                    sql = "DELETE FROM movest WHERE mov_nfid=@nfid; DELETE FROM movim WHERE mv_nfid=@nfid;";
                
                    // Type-2 notes lose their receivable titles, matched by client, number and
                    // issue date, and their ledger lines, matched by client, date and nf_dupl as
                    // title code. Every other type loses its payable titles and ledger lines
                    // instead, and credits go in both cases.
                    if (objMovnf.nf_tipo == 2)
                    {
                        sql += " DELETE FROM duprec WHERE dup_codcli=@clicod AND dup_nota=@nota AND dup_emis=@data;";
                        sql += " DELETE FROM movduprec WHERE mr_codcli=@clicod AND mr_data=@data AND mr_duplic=@nf_dupl;";
                        sql += " DELETE FROM mov_creditos WHERE cr_nfid=@nfid;";
                    }
                    else
                    {
                        sql += " DELETE FROM duppag WHERE dup_codfor=@clicod AND dup_nota=@nota AND dup_emis=@data;";
                        // Payable ledger lines are matched with the note number as title code,
                        // plus client and date.
                        sql += " DELETE FROM movduppag WHERE mr_codcli=@clicod AND mr_duplic=@nota AND mr_data=@data;";
                        sql += " DELETE FROM mov_creditos WHERE cr_nfid=@nfid;";
                    }

                    // The note itself, its lot rows (by document, series and supplier) and its
                    // payments (by number, series and type) are deleted.
                    sql += "DELETE FROM movnf WHERE nf_id=@nfid; DELETE FROM ctrl_lote WHERE l_docum=@nota AND l_serie=@serie AND l_fornec=@clicod;DELETE FROM pagamento_nota WHERE p_nota=@nota AND p_serie=@serie AND p_tipo=@tipo;";
                    // Fuelling records linked to the note are unlinked, not deleted: number 0,
                    // empty series, no date and no note id.
                    sql += "UPDATE abastecimentos SET a_nota=0, a_serie='', a_datanf=null, a_nfid=null WHERE a_nfid=@nfid;";

                    // A note tied to a card loses its cartao_mov rows, which include the receipts
                    // gravaNF wrote. Otherwise linked comanda rows are kept and only unlinked.
                    if (objMovnf.nf_cartao > 0)
                    {
                        sql += "DELETE FROM cartao_mov WHERE m_nfid=@nfid;";
                    }
                    else
                    {
                        sql += "UPDATE cartao_mov SET m_nota=0, m_serie=null, m_nfid=null WHERE m_nfid=@nfid;";
                    }

                    NpgsqlCommand command = new NpgsqlCommand(sql, Conn, tran);
                    command.Parameters.AddWithValue("tipo", objMovnf.nf_tipo);
                    command.Parameters.AddWithValue("data", objMovnf.nf_data.Date); // dup_emis and mr_data are dates
                    command.Parameters.AddWithValue("nf_dupl", objMovnf.nf_dupl);
                    command.Parameters.AddWithValue("nota", objMovnf.nf_nota);
                    command.Parameters.AddWithValue("serie", objMovnf.nf_serie);
                    command.Parameters.AddWithValue("clicod", objMovnf.nf_clicod);
                    command.Parameters.AddWithValue("nfid", objMovnf.nf_id);
                    command.Parameters.AddWithValue("lclvct", objMovnf.nf_lclvct);
                    command.Parameters.AddWithValue("lclvct2", (objMovnf.nf_lclvct + 1));
                    // The whole deletion batch runs in this single call.
                    command.ExecuteScalar();                    
                    
                    // The history row is written inside the same transaction, so it is kept only
                    // if the deletions commit.
                    if (objPartHistorico != null)
                    {
                        sql = "INSERT INTO part_historico(h_particip, h_data, h_descri, h_tipo, h_cnpj, h_iest, h_dalbetor) " +
                        "VALUES (@h_particip, @h_data, @h_descri, @h_tipo, @h_cnpj, @h_iest, @h_dalbetor)";
                        NpgsqlCommand command2 = new NpgsqlCommand(sql, Conn, tran);
                        command2.Parameters.AddWithValue("h_particip", objPartHistorico.h_particip);
                        command2.Parameters.AddWithValue("h_data", objPartHistorico.h_data);
                        command2.Parameters.AddWithValue("h_descri", objPartHistorico.h_descri);
                        command2.Parameters.AddWithValue("h_tipo", objPartHistorico.h_tipo);
                        // A null document text is replaced with "" on the caller's object before
                        // binding.
                        if (objPartHistorico.h_cnpj == null)
                        {
                            objPartHistorico.h_cnpj = "";
                        }
                        command2.Parameters.AddWithValue("h_cnpj", objPartHistorico.h_cnpj);
                        command2.Parameters.AddWithValue("h_iest", objPartHistorico.h_iest);
                        command2.Parameters.AddWithValue("h_dalbetor", objPartHistorico.h_dalbetor);
                        command2.ExecuteScalar();
                    }
                }
                else
                {                    
                    // Without exclui "S", only the caller's sqlExcluiDFe text runs, as given and
                    // inside the transaction. An empty text runs nothing, and the method still
                    // commits and returns "OK".
                    if (sqlExcluiDFe != "")
                    {
                        NpgsqlCommand command = new NpgsqlCommand(sqlExcluiDFe, Conn, tran);
                        command.ExecuteScalar();
                    }
                }

                tran.Commit();

                return "OK";
            }
            catch (Exception ex)
            {
                // The error path logs and returns the exception text. Since Commit was not
                // reached, closing the connection in finally discards the open transaction.
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        /// <summary>
        /// Sums item commissions per sale note and per item vendor in a date range and vendor
        /// range, and returns one entry per pair with the vendor's name and the total in nf_totcom.
        /// Ordered by payment condition, note and vendor; empty list when none match, null on
        /// failure.
        /// </summary>
        public static List<CL_Movnf> getComissao(DateTime dataI, DateTime dataF, int vendI, int vendF, string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                // Items are joined on number, client and series, and only items whose vendor
                // exists in convenio count. A note whose items belong to two vendors therefore
                // yields two entries, each summing only its own vendor's commissions.
                string sql =
                "SELECT nf_nota, nf_data, nf_condic, nf_desc, nf_totnota, nf_dupl, nf_clnome, mov_vend, con_nome, sum(mov_comis) as totcomis FROM movnf "
                + "JOIN movest ON nf_nota = mov_nfisc AND nf_clicod = mov_fornec AND nf_serie = mov_serie JOIN convenio ON mov_vend = con_cod WHERE "
                + "nf_vend IS NOT NULL AND mov_vend IS NOT NULL AND nf_tipo = 2 AND nf_data>=@dataI AND nf_data<=@dataF AND "
                + "mov_vend>=@vendI AND mov_vend<=@vendF GROUP BY nf_nota, nf_data, nf_condic, nf_desc, nf_totnota, nf_dupl, nf_clnome, "
                + "mov_vend, con_nome ORDER BY nf_condic, nf_nota, mov_vend";

                List<CL_Movnf> lista = new List<CL_Movnf>();
                CL_Movnf nf = null;
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                command.Parameters.AddWithValue("dataI", dataI.Date);
                command.Parameters.AddWithValue("dataF", dataF.Date);
                command.Parameters.AddWithValue("vendI", vendI);
                command.Parameters.AddWithValue("vendF", vendF);
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Each entry is filled field by field from the grouped columns instead of
                        // through the reader constructor, because the row holds only these
                        // columns.
                        nf = new CL_Movnf();
                        nf.nf_nota = (reader["nf_nota"] is DBNull ? 0 : Convert.ToInt32(reader["nf_nota"]));
                        nf.nf_data = (reader["nf_data"] is DBNull ? Convert.ToDateTime(reader["nf_data"]) : Convert.ToDateTime(reader["nf_data"]));
                        nf.nf_condic = (reader["nf_condic"] is DBNull ? 0 : Convert.ToInt32(reader["nf_condic"]));
                        nf.nf_desc = reader["nf_desc"].ToString().Trim();
                        nf.nf_totnota = (reader["nf_totnota"] is DBNull ? 0 : Convert.ToDouble(reader["nf_totnota"]));
                        nf.nf_dupl = (reader["nf_dupl"] is DBNull ? 0 : Convert.ToInt32(reader["nf_dupl"]));
                        nf.nf_clnome = reader["nf_clnome"].ToString().Trim();
                        // nf_vend takes the item vendor, not the note's own vendor, so each entry
                        // names the vendor whose commissions it sums.
                        nf.nf_vend = (reader["mov_vend"] is DBNull ? 0 : Convert.ToInt32(reader["mov_vend"]));
                        nf.nf_vendnome = reader["con_nome"].ToString().Trim();
                        nf.nf_totcom = (reader["totcomis"] is DBNull ? 0 : Convert.ToDouble(reader["totcomis"]));
                        lista.Add(nf);
                    }
                    reader.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Looks up a note's id by number, series, client, model and date, and returns the first
        /// match. 0 means none was found, the id was NULL, or the query failed.
        /// </summary>
        public static int buscaID(CL_Movnf objMovnf, string con)
        {
            try
            {

                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                string sql = "SELECT nf_id FROM movnf WHERE nf_nota=@nf_nota AND nf_serie=@nf_serie AND nf_clicod=@nf_clicod AND nf_moddoc=@nf_moddoc AND nf_data=@nf_data";
                                              
                NpgsqlCommand command = new NpgsqlCommand(sql, Conn);
                command.Parameters.AddWithValue("nf_nota", objMovnf.nf_nota);
                command.Parameters.AddWithValue("nf_serie", objMovnf.nf_serie);
                command.Parameters.AddWithValue("nf_clicod", objMovnf.nf_clicod);
                command.Parameters.AddWithValue("nf_moddoc", objMovnf.nf_moddoc);
                // Only the calendar date of nf_data is bound, so the time of day of the object's
                // value plays no part in the match.
                command.Parameters.AddWithValue("nf_data", objMovnf.nf_data.Date);
                Conn.Open();
                NpgsqlDataReader reader = command.ExecuteReader();

                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return (reader["nf_id"] is DBNull ? 0 : Convert.ToInt32(reader["nf_id"]));
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
