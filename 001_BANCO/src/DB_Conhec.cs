/*
 * Reads and writes freight-document records, kept in the PostgreSQL table conhec and paired with
 * an invoice row in movnf, through four static operations: a single lookup, a dated listing, a
 * transactional insert, a transactional update and a transactional delete. Every method first
 * rebuilds Conexao.CONEXAO from the caller's con string via DB_Funcoes.DesmontaConexao and
 * Conexao.montaDAO, then stores a brand-new NpgsqlConnection in the shared static Conn property
 * and closes it in a finally block. Reads return CL_Conhec objects built from a reader row joined
 * with grupo, unmedida, movnf and particip, or null on error. Writes return the text "OK" or an
 * error description, and log any exception through DB_Funcoes.gravaErro before rolling back.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;
using System.Windows.Forms;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Derives from Conexao so the static connection-string field Conexao.CONEXAO and the builder
    /// Conexao.montaDAO are reachable; all members here are static, so the class is used without
    /// creating an instance.
    /// </summary>
    public class DB_Conhec : Conexao
    {
        /// <summary>
        /// Shared connection slot: each public method overwrites it with a fresh NpgsqlConnection
        /// at the start of the call, and each finally block closes whatever connection the property
        /// holds at that point, so the property only ever refers to the connection created by the
        /// most recent call.
        /// </summary>
        public static NpgsqlConnection Conn
        {
            get;
            set;
        }

        /// <summary>
        /// Busca o cadastro de conhecimento da viagem informada no cadastro
        /// Busca o cadastro de conhecimento pelo número da "cn_cod"
        /// Busca o cadastro de conhecimento pela "cn_chave"
        /// </summary>
        /// <param name="cn_viagem"></param>
        /// <param name="cn_cod"></param>
        /// <param name="cn_chave"></param>
        /// <returns></returns>
        public static CL_Conhec buscaConhec(int cn_viagem, int cn_cod, String cn_chave, String con)
        {
            //Desmonta a string de conexao
            DB_Funcoes.DesmontaConexao(con);

            //monta a string de conexao DAO
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            // The connection is created but not opened here; opening happens inside the try block,
            // so a failed open is logged and turned into a null result instead of escaping to the
            // caller.
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // The fixed condition cn_cod >= 0 leaves a WHERE clause in place so each optional
            // filter below can always append with " AND ", and it also drops rows whose cn_cod is
            // negative. LEFT JOINs keep a conhec row even when no grupo, unmedida or movnf match
            // exists; particip is reached through movnf's nf_clicod, so without a movnf match its
            // columns come back null as well.
            string wSQL = "SELECT * FROM conhec LEFT JOIN grupo ON cn_cfisc=gru_cod "+
                             "LEFT JOIN unmedida ON cn_unid=u_unid "+
                             "LEFT JOIN movnf ON cn_cod=nf_nota AND cn_serie=nf_serie AND cn_moddoc=nf_moddoc "+
                             "LEFT JOIN particip ON nf_clicod=p_cod " +
                             "WHERE cn_cod >= 0";

            // Zero in any numeric argument means "do not filter on this column", so a document
            // whose trip or code really is 0 cannot be selected by that value.
            if (cn_viagem != 0)
            {
                wSQL += " AND cn_viagem=@cn_viagem";
            }

            // Example: buscaConhec(0, 150, "", con) produces "... WHERE cn_cod >= 0 AND
            // cn_cod=@cn_cod", while buscaConhec(12, 150, "", con) adds both the trip filter and
            // the code filter, so the row must match both.
            if (cn_cod != 0)
            {
                wSQL += " AND cn_cod=@cn_cod";
            }

            // Only the exact empty string skips the key filter; any other text, including
            // whitespace, is compared against cn_chavect.
            if (cn_chave != "")
            {
                wSQL += " AND cn_chavect=@cn_chavect";
            }

            // All three parameters are always attached even when their placeholders were not
            // appended; Npgsql matches parameters to @name placeholders by name, so the unused
            // ones are simply not referenced by the SQL text.
            NpgsqlCommand cmd = new NpgsqlCommand(wSQL, Conn);
            cmd.Parameters.AddWithValue("cn_viagem", cn_viagem);
            cmd.Parameters.AddWithValue("cn_cod", cn_cod);
            cmd.Parameters.AddWithValue("cn_chavect", cn_chave);

            // Failures while opening the connection or running the query are caught below, logged
            // and turned into a null return, so the caller receives the same null whether no row
            // exists or the database could not be reached.
            try
            {
                Conn.Open();

                // The reader is not wrapped in a using block; it is released when the finally
                // block closes the connection.
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // With all three filters off, or with filters that match several rows, the query
                // has no ORDER BY, so which row comes first is left to the database and only that
                // first row is turned into an object.
                if (dr.HasRows)
                {
                    // The reader row, holding conhec columns plus every joined column, is passed
                    // whole to the CL_Conhec constructor, which builds the returned object from
                    // it.
                    if (dr.Read())
                    {
                        return new CL_Conhec(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // No matching row yields null, the same value returned on an exception, so
                    // callers must treat null as "not found or failed".
                    return null;
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is written through
                // DB_Funcoes.gravaErro before the method reports null.
                DB_Funcoes.gravaErro(ex.ToString());
                return null;
            }
            finally
            {
                //fecha a conexao
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    // Closing only when the state is Open covers the case where Conn.Open failed,
                    // leaving nothing to close.
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Grava o cadastro de conhecimento na tabela conhec
        /// Grava o cadastro de nf na tabela movnf
        /// </summary>
        /// <param name="objConhec"></param>
        /// <param name="wsql"></param>
        /// <returns></returns>
        public static string gravaConhec(CL_Conhec objConhec, String wsql, String con)
        {
            //Desmonta a string de conexao
            DB_Funcoes.DesmontaConexao(con);

            //monta a string de conexao DAO
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            // gravaConhec writes one document as a unit: the conhec row, its movnf invoice row, a
            // caller-supplied SQL statement and the duplicate records handled by
            // DB_Duprec.cadDuprec. The transaction is committed only when all of these succeed and
            // cadDuprec answers "OK".
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Opening and beginning the transaction happen before the try block, so a connection
            // failure here is not logged by this method and propagates to the caller as an
            // exception instead of an error string.
            Conn.Open();

            // The transaction stays open across both inserts, the extra statement and the
            // duplicate step, and is ended either by Commit when cadDuprec returns "OK" or by
            // Rollback in the else branch or the catch block.
            NpgsqlTransaction transaction = Conn.BeginTransaction();

            // Any exception from the inserts, the caller's statement or cadDuprec lands in the
            // catch block, which logs it, rolls back and returns the exception text in place of
            // "OK".
            try
            {
                // The column list and the VALUES list must stay aligned one-to-one and in the same
                // order, and every @name used here needs a matching parameter below; adding a
                // column means touching all three places or the insert fails at execution time.
                string wSQL = "INSERT INTO conhec (cn_cod, cn_serie, cn_viagem, cn_data, cn_cfisc, cn_remet, cn_destin, " +
                                                  "cn_vend, cn_qtdade, cn_espec, cn_peso, cn_mercad, cn_vlmerc, cn_nf1," +
                                                  "cn_nf2, cn_vlunit, cn_fpv, cn_frtvlr, cn_sec, cn_outro, cn_total, " +
                                                  "cn_tribut, cn_csticm, cn_icmbase, cn_icmaliq, cn_icm, cn_coleta,  " +
                                                  "cn_entrega, cn_propvei, cn_motoris, cn_mcaveic, cn_placa1,  " +
                                                  "cn_placa2, cn_placa3, cn_local, cn_estado, cn_cgc, cn_apolice,  " +
                                                  "cn_ciaseg, cn_tipofre, cn_obs1, cn_obs2, cn_duplic, cn_marca, " +
                                                  "cn_obs3, cn_obs4, cn_obs5, cn_obs6, " +
                                                  "cn_despac, cn_pedag, cn_chavect, cn_cfopnf, cn_serienf,  " +
                                                  "cn_emisnf, cn_bsicmnf, cn_icmsnf, cn_prodnf, cn_prvent, cn_ufveic,  " +
                                                  "cn_consig, cn_redesp, cn_modnf, cn_forpgt, cn_tpser, cn_unid, " +
                                                  "cn_rspseg, cn_rntrc, cn_dprev, cn_chvnfe, cn_just1, " +
                                                  "cn_just2, cn_just3, cn_sitdoc, cn_protoc, cn_r_cnpj, " +
                                                  "cn_r_iest, cn_r_coden, cn_d_cnpj, cn_d_iest, cn_d_coden, " +
                                                  "cn_chvnfe2, cn_chvnfe3, cn_chvnfe4, cn_chvnfe5, " +
                                                  "cn_codmot, cn_nremet, cn_ndest, cn_vlrpis, " +
                                                  "cn_vlrcof, cn_corret, cn_vlrcorr, " +
                                                  "cn_reccorr, cn_agenc, cn_vlragen, cn_recagen, cn_diasent, " +
                                                  "cn_vlrmot, cn_vlsubct, cn_liqrece, cn_lucliq, cn_liqempr, " +
                                                  "cn_modalid, cn_frttone, cn_efd, cn_credpis, cn_credcof, cn_codcole, " +
                                                  "cn_tomador, cn_tptoma, cn_pedido, cn_comped, cn_moddoc, cn_serdoc, " +
                                                  "cn_nrdoc, cn_emidoc, cn_bcdoc, cn_icmdoc, cn_bcstdoc, cn_vstdoc, " +
                                                  "cn_proddoc, cn_vnfdoc, cn_cfopdoc, cn_tpveic, cn_chvnfe6, cn_chvnfe7, " +
                                                  "cn_chvnfe8, cn_chvnfe9, cn_chvnf10, cn_icmpaut, cn_cidacol, cn_ciot, " +
                                                  "cn_acesso, cn_modelo, cn_renavam, cn_codveic, cn_codseg, cn_ibgeini, " +
                                                  "cn_ibgefim, cn_banco, cn_pix, " +

                                                  " nidclstrb, rtcst, rtclstrb, rtbasecalc, pibsuf, ibsufpdif, ibsufvdif, ibsufdvtrb, " +
                                                  "ibsufredal, ibsufalefe, vibsuf, pibsmu, ibsmupdif, ibsmuvdif, ibsmudvtr, " +
                                                  "ibsmuredal, ibsmualefe, vibsmun, pcbs, cbspdif, cbsvdif, cbsdevtrib, " +
                                                  "cbspredali, cbspaliefe, vcbs " +

                                                  ") VALUES (@cn_cod, @cn_serie, @cn_viagem, @cn_data, @cn_cfisc, @cn_remet, @cn_destin, " +
                                                  "@cn_vend, @cn_qtdade, @cn_espec, @cn_peso, @cn_mercad, @cn_vlmerc, @cn_nf1, @cn_nf2, " +
                                                  "@cn_vlunit, @cn_fpv, @cn_frtvlr, @cn_sec, @cn_outro, @cn_total, @cn_tribut, @cn_csticm, " +
                                                  "@cn_icmbase, @cn_icmaliq, @cn_icm, @cn_coleta, @cn_entrega, @cn_propvei, @cn_motoris, @cn_mcaveic, @cn_placa1, " +
                                                  "@cn_placa2, @cn_placa3, @cn_local, @cn_estado, @cn_cgc, @cn_apolice, @cn_ciaseg, " +
                                                  "@cn_tipofre, @cn_obs1, @cn_obs2, @cn_duplic, @cn_marca, @cn_obs3, @cn_obs4, " +
                                                  "@cn_obs5, @cn_obs6, @cn_despac, @cn_pedag, @cn_chavect, @cn_cfopnf, @cn_serienf, " +
                                                  "@cn_emisnf, @cn_bsicmnf, @cn_icmsnf, @cn_prodnf, @cn_prvent, @cn_ufveic, @cn_consig, @cn_redesp, @cn_modnf, " +
                                                  "@cn_forpgt, @cn_tpser, @cn_unid, @cn_rspseg, @cn_rntrc, @cn_dprev, @cn_chvnfe, @cn_just1, @cn_just2, " +
                                                  "@cn_just3, @cn_sitdoc, @cn_protoc, @cn_r_cnpj, @cn_r_iest, @cn_r_coden, @cn_d_cnpj, @cn_d_iest, @cn_d_coden, @cn_chvnfe2, " +
                                                  "@cn_chvnfe3, @cn_chvnfe4, @cn_chvnfe5, @cn_codmot, @cn_nremet, @cn_ndest, @cn_vlrpis, @cn_vlrcof, @cn_corret, " +
                                                  "@cn_vlrcorr, @cn_reccorr, @cn_agenc, @cn_vlragen, @cn_recagen, @cn_diasent, @cn_vlrmot, @cn_vlsubct, @cn_liqrece, @cn_lucliq, " +
                                                  "@cn_liqempr, @cn_modalid, @cn_frttone, @cn_efd, @cn_credpis, @cn_credcof, @cn_codcole, @cn_tomador, @cn_tptoma, @cn_pedido, @cn_comped, @cn_moddoc, @cn_serdoc, " +
                                                  "@cn_nrdoc, @cn_emidoc, @cn_bcdoc, @cn_icmdoc, @cn_bcstdoc, @cn_vstdoc, @cn_proddoc, @cn_vnfdoc, @cn_cfopdoc, @cn_tpveic, @cn_chvnfe6, @cn_chvnfe7, " +
                                                  "@cn_chvnfe8, @cn_chvnfe9, @cn_chvnf10, @cn_icmpaut, @cn_cidacol, @cn_ciot, @cn_acesso, @cn_modelo, @cn_renavam, " +
                                                  "@cn_codveic, @cn_codseg, @cn_ibgeini, @cn_ibgefim, @cn_banco, @cn_pix, " +

                                                  "@nidclstrb, @rtcst, @rtclstrb, @rtbasecalc, @pibsuf, @ibsufpdif, @ibsufvdif, @ibsufdvtrb, " +
                                                  "@ibsufredal, @ibsufalefe, @vibsuf, @pibsmu, @ibsmupdif, @ibsmuvdif, @ibsmudvtr, @ibsmuredal, @ibsmualefe, @vibsmun, @pcbs, @cbspdif, @cbsvdif, @cbsdevtrib, " +
                                                  "@cbspredali, @cbspaliefe, @vcbs" +

                                                  ")";

                // Parameters are bound by name rather than position, so the order of the
                // AddWithValue calls below does not have to follow the column order in the SQL
                // text.
                NpgsqlCommand cmd = new NpgsqlCommand(wSQL, Conn);

                // Each value is taken directly from the matching CL_Conhec field, and AddWithValue
                // infers the PostgreSQL type from the .NET type of that field, so a field whose
                // type does not fit its column surfaces as an exception at ExecuteScalar.
                cmd.Parameters.AddWithValue("cn_cod", objConhec.cn_cod);
                cmd.Parameters.AddWithValue("cn_serie", objConhec.cn_serie);
                cmd.Parameters.AddWithValue("cn_viagem", objConhec.cn_viagem);
                cmd.Parameters.AddWithValue("cn_data", objConhec.cn_data);
                cmd.Parameters.AddWithValue("cn_cfisc", objConhec.cn_cfisc);
                cmd.Parameters.AddWithValue("cn_remet", objConhec.cn_remet);
                cmd.Parameters.AddWithValue("cn_destin", objConhec.cn_destin);
                cmd.Parameters.AddWithValue("cn_vend", objConhec.cn_vend);
                cmd.Parameters.AddWithValue("cn_qtdade", objConhec.cn_qtdade);
                cmd.Parameters.AddWithValue("cn_espec", objConhec.cn_espec);
                cmd.Parameters.AddWithValue("cn_peso", objConhec.cn_peso);
                cmd.Parameters.AddWithValue("cn_mercad", objConhec.cn_mercad);
                cmd.Parameters.AddWithValue("cn_vlmerc", objConhec.cn_vlmerc);
                cmd.Parameters.AddWithValue("cn_nf1", objConhec.cn_nf1);
                cmd.Parameters.AddWithValue("cn_nf2", objConhec.cn_nf2);
                cmd.Parameters.AddWithValue("cn_vlunit", objConhec.cn_vlunit);
                cmd.Parameters.AddWithValue("cn_fpv", objConhec.cn_fpv);
                cmd.Parameters.AddWithValue("cn_frtvlr", objConhec.cn_frtvlr);
                cmd.Parameters.AddWithValue("cn_sec", objConhec.cn_sec);
                cmd.Parameters.AddWithValue("cn_outro", objConhec.cn_outro);
                cmd.Parameters.AddWithValue("cn_total", objConhec.cn_total);
                cmd.Parameters.AddWithValue("cn_tribut", objConhec.cn_tribut);
                cmd.Parameters.AddWithValue("cn_csticm", objConhec.cn_csticm);
                cmd.Parameters.AddWithValue("cn_icmbase", objConhec.cn_icmbase);
                cmd.Parameters.AddWithValue("cn_icmaliq", objConhec.cn_icmaliq);
                cmd.Parameters.AddWithValue("cn_icm", objConhec.cn_icm);
                cmd.Parameters.AddWithValue("cn_coleta", objConhec.cn_coleta);
                cmd.Parameters.AddWithValue("cn_entrega", objConhec.cn_entrega);
                cmd.Parameters.AddWithValue("cn_propvei", objConhec.cn_propvei);
                cmd.Parameters.AddWithValue("cn_motoris", objConhec.cn_motoris);
                cmd.Parameters.AddWithValue("cn_mcaveic", objConhec.cn_mcaveic);
                cmd.Parameters.AddWithValue("cn_placa1", objConhec.cn_placa1);
                cmd.Parameters.AddWithValue("cn_placa2", objConhec.cn_placa2);
                cmd.Parameters.AddWithValue("cn_placa3", objConhec.cn_placa3);
                cmd.Parameters.AddWithValue("cn_local", objConhec.cn_local);
                cmd.Parameters.AddWithValue("cn_estado", objConhec.cn_estado);
                cmd.Parameters.AddWithValue("cn_cgc", objConhec.cn_cgc);
                cmd.Parameters.AddWithValue("cn_apolice", objConhec.cn_apolice);
                cmd.Parameters.AddWithValue("cn_ciaseg", objConhec.cn_ciaseg);
                cmd.Parameters.AddWithValue("cn_tipofre", objConhec.cn_tipofre);
                cmd.Parameters.AddWithValue("cn_obs1", objConhec.cn_obs1);
                cmd.Parameters.AddWithValue("cn_obs2", objConhec.cn_obs2);
                cmd.Parameters.AddWithValue("cn_duplic", objConhec.cn_duplic);
                cmd.Parameters.AddWithValue("cn_marca", objConhec.cn_marca);
                cmd.Parameters.AddWithValue("cn_obs3", objConhec.cn_obs3);
                cmd.Parameters.AddWithValue("cn_obs4", objConhec.cn_obs4);
                cmd.Parameters.AddWithValue("cn_obs5", objConhec.cn_obs5);
                cmd.Parameters.AddWithValue("cn_obs6", objConhec.cn_obs6);
                cmd.Parameters.AddWithValue("cn_despac", objConhec.cn_despac);
                cmd.Parameters.AddWithValue("cn_pedag", objConhec.cn_pedag);
                cmd.Parameters.AddWithValue("cn_chavect", objConhec.cn_chavect);
                cmd.Parameters.AddWithValue("cn_cfopnf", objConhec.cn_cfopnf);
                cmd.Parameters.AddWithValue("cn_serienf", objConhec.cn_serienf);
                cmd.Parameters.AddWithValue("cn_emisnf", objConhec.cn_emisnf);
                cmd.Parameters.AddWithValue("cn_bsicmnf", objConhec.cn_bsicmnf);
                cmd.Parameters.AddWithValue("cn_icmsnf", objConhec.cn_icmsnf);
                cmd.Parameters.AddWithValue("cn_prodnf", objConhec.cn_prodnf);
                cmd.Parameters.AddWithValue("cn_prvent", objConhec.cn_prvent);
                cmd.Parameters.AddWithValue("cn_ufveic", objConhec.cn_ufveic);
                cmd.Parameters.AddWithValue("cn_consig", objConhec.cn_consig);
                cmd.Parameters.AddWithValue("cn_redesp", objConhec.cn_redesp);
                cmd.Parameters.AddWithValue("cn_modnf", objConhec.cn_modnf);
                cmd.Parameters.AddWithValue("cn_forpgt", objConhec.cn_forpgt);
                cmd.Parameters.AddWithValue("cn_tpser", objConhec.cn_tpser);
                cmd.Parameters.AddWithValue("cn_unid", objConhec.cn_unid);
                cmd.Parameters.AddWithValue("cn_rspseg", objConhec.cn_rspseg);
                cmd.Parameters.AddWithValue("cn_rntrc", objConhec.cn_rntrc);
                cmd.Parameters.AddWithValue("cn_dprev", objConhec.cn_dprev);
                cmd.Parameters.AddWithValue("cn_chvnfe", objConhec.cn_chvnfe);
                cmd.Parameters.AddWithValue("cn_just1", objConhec.cn_just1);
                cmd.Parameters.AddWithValue("cn_just2", objConhec.cn_just2);
                cmd.Parameters.AddWithValue("cn_just3", objConhec.cn_just3);
                cmd.Parameters.AddWithValue("cn_sitdoc", objConhec.cn_sitdoc);
                cmd.Parameters.AddWithValue("cn_protoc", objConhec.cn_protoc);
                cmd.Parameters.AddWithValue("cn_r_cnpj", objConhec.cn_r_cnpj);
                cmd.Parameters.AddWithValue("cn_r_iest", objConhec.cn_r_iest);
                cmd.Parameters.AddWithValue("cn_r_coden", objConhec.cn_r_coden);
                cmd.Parameters.AddWithValue("cn_d_cnpj", objConhec.cn_d_cnpj);
                cmd.Parameters.AddWithValue("cn_d_iest", objConhec.cn_d_iest);
                cmd.Parameters.AddWithValue("cn_d_coden", objConhec.cn_d_coden);
                cmd.Parameters.AddWithValue("cn_chvnfe2", objConhec.cn_chvnfe2);
                cmd.Parameters.AddWithValue("cn_chvnfe3", objConhec.cn_chvnfe3);
                cmd.Parameters.AddWithValue("cn_chvnfe4", objConhec.cn_chvnfe4);
                cmd.Parameters.AddWithValue("cn_chvnfe5", objConhec.cn_chvnfe5);
                cmd.Parameters.AddWithValue("cn_codmot", objConhec.cn_codmot);
                cmd.Parameters.AddWithValue("cn_nremet", objConhec.cn_nremet);
                cmd.Parameters.AddWithValue("cn_ndest", objConhec.cn_ndest);
                cmd.Parameters.AddWithValue("cn_vlrpis", objConhec.cn_vlrpis);
                cmd.Parameters.AddWithValue("cn_vlrcof", objConhec.cn_vlrcof);
                cmd.Parameters.AddWithValue("cn_corret", objConhec.cn_corret);
                cmd.Parameters.AddWithValue("cn_vlrcorr", objConhec.cn_vlrcorr);
                cmd.Parameters.AddWithValue("cn_reccorr", objConhec.cn_reccorr);
                cmd.Parameters.AddWithValue("cn_agenc", objConhec.cn_agenc);
                cmd.Parameters.AddWithValue("cn_vlragen", objConhec.cn_vlragen);
                cmd.Parameters.AddWithValue("cn_recagen", objConhec.cn_recagen);
                cmd.Parameters.AddWithValue("cn_diasent", objConhec.cn_diasent);
                cmd.Parameters.AddWithValue("cn_vlrmot", objConhec.cn_vlrmot);
                cmd.Parameters.AddWithValue("cn_vlsubct", objConhec.cn_vlsubct);
                cmd.Parameters.AddWithValue("cn_liqrece", objConhec.cn_liqrece);
                cmd.Parameters.AddWithValue("cn_lucliq", objConhec.cn_lucliq);
                cmd.Parameters.AddWithValue("cn_liqempr", objConhec.cn_liqempr);
                cmd.Parameters.AddWithValue("cn_modalid", objConhec.cn_modalid);
                cmd.Parameters.AddWithValue("cn_frttone", objConhec.cn_frttone);
                cmd.Parameters.AddWithValue("cn_efd", objConhec.cn_efd);
                cmd.Parameters.AddWithValue("cn_credpis", objConhec.cn_credpis);
                cmd.Parameters.AddWithValue("cn_credcof", objConhec.cn_credcof);
                cmd.Parameters.AddWithValue("cn_codcole", objConhec.cn_codcole);
                cmd.Parameters.AddWithValue("cn_tomador", objConhec.cn_tomador);
                cmd.Parameters.AddWithValue("cn_tptoma", objConhec.cn_tptoma);
                cmd.Parameters.AddWithValue("cn_pedido", objConhec.cn_pedido);
                cmd.Parameters.AddWithValue("cn_comped", objConhec.cn_comped);
                cmd.Parameters.AddWithValue("cn_moddoc", objConhec.cn_moddoc);
                cmd.Parameters.AddWithValue("cn_serdoc", objConhec.cn_serdoc);
                cmd.Parameters.AddWithValue("cn_nrdoc", objConhec.cn_nrdoc);
                cmd.Parameters.AddWithValue("cn_emidoc", objConhec.cn_emidoc);
                cmd.Parameters.AddWithValue("cn_bcdoc", objConhec.cn_bcdoc);
                cmd.Parameters.AddWithValue("cn_icmdoc", objConhec.cn_icmdoc);
                cmd.Parameters.AddWithValue("cn_bcstdoc", objConhec.cn_bcstdoc);
                cmd.Parameters.AddWithValue("cn_vstdoc", objConhec.cn_vstdoc);
                cmd.Parameters.AddWithValue("cn_proddoc", objConhec.cn_proddoc);
                cmd.Parameters.AddWithValue("cn_vnfdoc", objConhec.cn_vnfdoc);
                cmd.Parameters.AddWithValue("cn_cfopdoc", objConhec.cn_cfopdoc);
                cmd.Parameters.AddWithValue("cn_tpveic", objConhec.cn_tpveic);
                cmd.Parameters.AddWithValue("cn_chvnfe6", objConhec.cn_chvnfe6);
                cmd.Parameters.AddWithValue("cn_chvnfe7", objConhec.cn_chvnfe7);
                cmd.Parameters.AddWithValue("cn_chvnfe8", objConhec.cn_chvnfe8);
                cmd.Parameters.AddWithValue("cn_chvnfe9", objConhec.cn_chvnfe9);
                cmd.Parameters.AddWithValue("cn_chvnf10", objConhec.cn_chvnf10);
                cmd.Parameters.AddWithValue("cn_icmpaut", objConhec.cn_icmpaut);
                cmd.Parameters.AddWithValue("cn_cidacol", objConhec.cn_cidacol);
                cmd.Parameters.AddWithValue("cn_ciot", objConhec.cn_ciot);
                cmd.Parameters.AddWithValue("cn_acesso", objConhec.cn_acesso);
                cmd.Parameters.AddWithValue("cn_modelo", objConhec.cn_modelo);
                cmd.Parameters.AddWithValue("cn_renavam", objConhec.cn_renavam);
                cmd.Parameters.AddWithValue("cn_codveic", objConhec.cn_codveic);
                cmd.Parameters.AddWithValue("cn_codseg", objConhec.cn_codseg);
                cmd.Parameters.AddWithValue("cn_ibgeini", objConhec.cn_ibgeini);
                cmd.Parameters.AddWithValue("cn_ibgefim", objConhec.cn_ibgefim);
                cmd.Parameters.AddWithValue("cn_banco", objConhec.cn_banco);
                cmd.Parameters.AddWithValue("cn_pix", objConhec.cn_pix);

                // This second group binds the fields listed after cn_pix, which are stored in
                // conhec columns that carry no cn_ prefix.
                cmd.Parameters.AddWithValue("nidclstrb", objConhec.nidclstrb);
                cmd.Parameters.AddWithValue("rtcst", objConhec.rtcst);
                cmd.Parameters.AddWithValue("rtclstrb", objConhec.rtclstrb);
                cmd.Parameters.AddWithValue("rtbasecalc", objConhec.rtbasecalc);
                cmd.Parameters.AddWithValue("pibsuf", objConhec.pibsuf);
                cmd.Parameters.AddWithValue("ibsufpdif", objConhec.ibsufpdif);
                cmd.Parameters.AddWithValue("ibsufvdif", objConhec.ibsufvdif);
                cmd.Parameters.AddWithValue("ibsufdvtrb", objConhec.ibsufdvtrb);
                cmd.Parameters.AddWithValue("ibsufredal", objConhec.ibsufredal);
                cmd.Parameters.AddWithValue("ibsufalefe", objConhec.ibsufalefe);
                cmd.Parameters.AddWithValue("vibsuf", objConhec.vibsuf);
                cmd.Parameters.AddWithValue("pibsmu", objConhec.pibsmu);
                cmd.Parameters.AddWithValue("ibsmupdif", objConhec.ibsmupdif);
                cmd.Parameters.AddWithValue("ibsmuvdif", objConhec.ibsmuvdif);
                cmd.Parameters.AddWithValue("ibsmudvtr", objConhec.ibsmudvtr);
                cmd.Parameters.AddWithValue("ibsmuredal", objConhec.ibsmuredal);
                cmd.Parameters.AddWithValue("ibsmualefe", objConhec.ibsmualefe);
                cmd.Parameters.AddWithValue("vibsmun", objConhec.vibsmun);
                cmd.Parameters.AddWithValue("pcbs", objConhec.pcbs);
                cmd.Parameters.AddWithValue("cbspdif", objConhec.cbspdif);
                cmd.Parameters.AddWithValue("cbsvdif", objConhec.cbsvdif);
                cmd.Parameters.AddWithValue("cbsdevtrib", objConhec.cbsdevtrib);
                cmd.Parameters.AddWithValue("cbspredali", objConhec.cbspredali);
                cmd.Parameters.AddWithValue("cbspaliefe", objConhec.cbspaliefe);
                cmd.Parameters.AddWithValue("vcbs", objConhec.vcbs);
                // ExecuteScalar is used to run the INSERT; its return value is ignored because the
                // statement returns no rows, and a constraint violation, such as a duplicate key,
                // throws here and moves control to the catch block.
                cmd.ExecuteScalar();

                // The movnf row is what buscaConhec and listar later join back to conhec through
                // nf_nota, nf_serie and nf_moddoc, so objConhec.movnf must carry the same number,
                // series and model as the conhec row or the joined columns read back will be null.
                string wSQL2 = "INSERT INTO movnf (nf_tipo, nf_empresa, nf_clicod, nf_nota, nf_moddoc, nf_totpis, nf_totcof, nf_serie, nf_data, " +
                                                 "nf_emissao, nf_totnota, nf_totiten, nf_grupo, nf_tpfrete, nf_baseicm, nf_toticm, nf_aliq, nf_condic, nf_locemis) " +
                                                 "VALUES (@nf_tipo, @nf_empresa, @nf_clicod, @nf_nota, @nf_moddoc, @nf_totpis, @nf_totcof, @nf_serie, @nf_data, " +
                                                 "@nf_emissao, @nf_totnota, @nf_totiten, @nf_grupo, @nf_tpfrete, @nf_baseicm, @nf_toticm, @nf_aliq, @nf_condic, @nf_locemis)";

                // This command is explicitly bound to the open transaction, so its insert is
                // undone together with the rest when Rollback runs.
                NpgsqlCommand cmd2 = new NpgsqlCommand(wSQL2, Conn, transaction);
                cmd2.Parameters.AddWithValue("nf_tipo", objConhec.movnf.nf_tipo);
                cmd2.Parameters.AddWithValue("nf_empresa", objConhec.movnf.nf_empresa);
                cmd2.Parameters.AddWithValue("nf_clicod", objConhec.movnf.nf_clicod);
                cmd2.Parameters.AddWithValue("nf_nota", objConhec.movnf.nf_nota);
                cmd2.Parameters.AddWithValue("nf_moddoc", objConhec.movnf.nf_moddoc);
                cmd2.Parameters.AddWithValue("nf_totpis", objConhec.movnf.nf_totpis);
                cmd2.Parameters.AddWithValue("nf_totcof", objConhec.movnf.nf_totcof);
                cmd2.Parameters.AddWithValue("nf_serie", objConhec.movnf.nf_serie);
                cmd2.Parameters.AddWithValue("nf_data", objConhec.movnf.nf_data);
                cmd2.Parameters.AddWithValue("nf_emissao", objConhec.movnf.nf_emissao);
                cmd2.Parameters.AddWithValue("nf_totnota", objConhec.movnf.nf_totnota);
                cmd2.Parameters.AddWithValue("nf_totiten", objConhec.movnf.nf_totiten);
                cmd2.Parameters.AddWithValue("nf_grupo", objConhec.movnf.nf_grupo);
                cmd2.Parameters.AddWithValue("nf_tpfrete", objConhec.movnf.nf_tpfrete);
                cmd2.Parameters.AddWithValue("nf_baseicm", objConhec.movnf.nf_baseicm);
                cmd2.Parameters.AddWithValue("nf_toticm", objConhec.movnf.nf_toticm);
                cmd2.Parameters.AddWithValue("nf_aliq", objConhec.movnf.nf_aliq);
                // nf_condic is always written as database NULL here, regardless of what
                // objConhec.movnf holds.
                cmd2.Parameters.AddWithValue("nf_condic", DBNull.Value);
                cmd2.Parameters.AddWithValue("nf_locemis", objConhec.movnf.nf_locemis);
                // A failure inserting the movnf row throws into the catch block, where the whole
                // transaction, including the conhec insert, is rolled back.
                cmd2.ExecuteScalar();

                // The wsql argument is run verbatim inside the same transaction, so it must be a
                // complete SQL statement; an error in it rolls back both inserts above.
                string wSQL3 = wsql;

                NpgsqlCommand cmd3 = new NpgsqlCommand(wSQL3, Conn, transaction);

                // The statement receives no parameters, so any values it needs have to be embedded
                // in the text supplied by the caller.
                cmd3.ExecuteScalar();

                //Grava cadastro na tabela duplicata
                string retorno_duprec = DB_Duprec.cadDuprec(objConhec.duprec, "", con);

                // cadDuprec is given objConhec.duprec, an empty second argument and the caller's
                // con string; its string reply decides the outcome of the whole save, so this
                // method's result equals "OK" only when that reply is exactly "OK".
                if (retorno_duprec == "OK")
                {
                    transaction.Commit();
                    return "OK";
                }
                else
                {
                    // A non-"OK" reply from cadDuprec undoes the conhec insert, the movnf insert
                    // and the caller's statement, and that reply is handed back unchanged as this
                    // method's error text.
                    transaction.Rollback();
                    return retorno_duprec;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged first so the error is recorded even if the Rollback call
                // below throws on a broken connection.
                DB_Funcoes.gravaErro(ex.ToString());
                // If Rollback itself throws, that exception escapes this catch block; the finally
                // block still runs and closes the connection.
                transaction.Rollback();
                // The caller receives the full exception text, not a short message, so any string
                // other than "OK" must be treated as failure.
                return ex.ToString();
            }
            finally
            {
                //fecha a conexao
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    // Closing the connection after Commit or Rollback releases it; if the
                    // transaction was still pending at this point, closing the connection discards
                    // it on the server.
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// alteraConhec rewrites every stored field of an existing conhec row, located by cn_cod,
        /// cn_serie and cn_viagem, and then updates the paired movnf row, committing both together
        /// or rolling both back on an exception. The key fields themselves cannot be changed
        /// through this method because they only appear in WHERE clauses.
        /// </summary>
        public static string alteraConhec(CL_Conhec objConhec, String con)
        {
            //Desmonta a string de conexao
            DB_Funcoes.DesmontaConexao(con);

            //monta a string de conexao DAO
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // As in gravaConhec, opening the connection and starting the transaction sit outside
            // the try block, so failures here propagate to the caller as exceptions instead of
            // returning an error string.
            Conn.Open();

            NpgsqlTransaction transaction = Conn.BeginTransaction();

            try
            {
                // Every column is overwritten, so a CL_Conhec loaded with only some fields filled
                // will replace the rest with whatever default values those fields hold. If no row
                // has the given cn_cod, cn_serie and cn_viagem, the update touches nothing and the
                // method still returns "OK".
                string wSQL = "UPDATE conhec SET cn_data=@cn_data, cn_cfisc=@cn_cfisc, cn_remet=@cn_remet, cn_destin=@cn_destin, "+
                              "cn_vend=@cn_vend, cn_qtdade=@cn_qtdade, cn_espec=@cn_espec, cn_peso=@cn_peso, cn_mercad=@cn_mercad, cn_vlmerc=@cn_vlmerc, cn_nf1=@cn_nf1, "+
                              "cn_nf2=@cn_nf2, cn_vlunit=@cn_vlunit, cn_fpv=@cn_fpv, cn_frtvlr=@cn_frtvlr, cn_sec=@cn_sec, cn_outro=@cn_outro,cn_total=@cn_total, "+
                              "cn_tribut=@cn_tribut, cn_csticm=@cn_csticm, cn_icmbase=@cn_icmbase,cn_icmaliq=@cn_icmaliq, cn_icm=@cn_icm, cn_coleta=@cn_coleta,"+
                              "cn_entrega=@cn_entrega, cn_propvei=@cn_propvei, cn_motoris=@cn_motoris, cn_mcaveic=@cn_mcaveic, cn_placa1=@cn_placa1, cn_placa2=@cn_placa2, "+
                              "cn_placa3=@cn_placa3, cn_local=@cn_local, cn_estado=@cn_estado, cn_cgc=@cn_cgc, cn_apolice=@cn_apolice, cn_ciaseg=@cn_ciaseg,"+
                              "cn_tipofre=@cn_tipofre, cn_obs1=@cn_obs1, cn_obs2=@cn_obs2, cn_duplic=@cn_duplic, cn_marca=@cn_marca,cn_obs3=@cn_obs3, cn_obs4=@cn_obs4, "+
                              "cn_obs5=@cn_obs5, cn_obs6=@cn_obs6, cn_despac=@cn_despac, cn_pedag=@cn_pedag, cn_chavect=@cn_chavect, cn_cfopnf=@cn_cfopnf,"+
                              "cn_serienf=@cn_serienf, cn_emisnf=@cn_emisnf, cn_bsicmnf=@cn_bsicmnf, cn_icmsnf=@cn_icmsnf, cn_prodnf=@cn_prodnf, cn_prvent=@cn_prvent,"+
                              "cn_ufveic=@cn_ufveic, cn_consig=@cn_consig, cn_redesp=@cn_redesp, cn_modnf=@cn_modnf, cn_forpgt=@cn_forpgt, cn_tpser=@cn_tpser,"+
                              "cn_unid=@cn_unid, cn_rspseg=@cn_rspseg, cn_rntrc=@cn_rntrc, cn_dprev=@cn_dprev, cn_chvnfe=@cn_chvnfe, cn_just1=@cn_just1,"+
                              "cn_just2=@cn_just2, cn_just3=@cn_just3, cn_sitdoc=@cn_sitdoc, cn_protoc=@cn_protoc, cn_r_cnpj=@cn_r_cnpj,"+
                              "cn_r_iest=@cn_r_iest, cn_r_coden=@cn_r_coden, cn_d_cnpj=@cn_d_cnpj, cn_d_iest=@cn_d_iest, cn_d_coden=@cn_d_coden,"+
                              "cn_chvnfe2=@cn_chvnfe2, cn_chvnfe3=@cn_chvnfe3, cn_chvnfe4=@cn_chvnfe4, cn_chvnfe5=@cn_chvnfe5, "+
                              "cn_codmot=@cn_codmot, cn_nremet=@cn_nremet, cn_ndest=@cn_ndest, cn_vlrpis=@cn_vlrpis, "+
                              "cn_vlrcof=@cn_vlrcof, cn_corret=@cn_corret, cn_vlrcorr=@cn_vlrcorr, "+
                              "cn_reccorr=@cn_reccorr, cn_agenc=@cn_agenc, cn_vlragen=@cn_vlragen, cn_recagen=@cn_recagen, cn_diasent=@cn_diasent,"+
                              "cn_vlrmot=@cn_vlrmot, cn_vlsubct=@cn_vlsubct, cn_liqrece=@cn_liqrece, cn_lucliq=@cn_lucliq, cn_liqempr=@cn_liqempr, "+
                              "cn_modalid=@cn_modalid, cn_frttone=@cn_frttone, cn_efd=@cn_efd, cn_credpis=@cn_credpis, cn_credcof=@cn_credcof, cn_codcole=@cn_codcole, cn_tomador=@cn_tomador, cn_tptoma=@cn_tptoma, cn_pedido=@cn_pedido, "+
                              "cn_comped=@cn_comped, cn_moddoc=@cn_moddoc, cn_serdoc=@cn_serdoc, cn_nrdoc=@cn_nrdoc, cn_emidoc=@cn_emidoc, "+
                              "cn_bcdoc=@cn_bcdoc, cn_icmdoc=@cn_icmdoc, cn_bcstdoc=@cn_bcstdoc, cn_vstdoc=@cn_vstdoc, cn_proddoc=@cn_proddoc,"+
                              "cn_vnfdoc=@cn_vnfdoc, cn_cfopdoc=@cn_cfopdoc, cn_tpveic=@cn_tpveic, cn_chvnfe6=@cn_chvnfe6, cn_chvnfe7=@cn_chvnfe7,"+
                              "cn_chvnfe8=@cn_chvnfe8, cn_chvnfe9=@cn_chvnfe9, cn_chvnf10=@cn_chvnf10, cn_icmpaut=@cn_icmpaut, cn_cidacol=@cn_cidacol, "+ 
                              "cn_ciot=@cn_ciot, cn_acesso=@cn_acesso, cn_modelo=@cn_modelo, cn_renavam=@cn_renavam, cn_codveic=@cn_codveic, "+
                              "cn_codseg=@cn_codseg, cn_averb=@cn_averb, cn_ibgeini=@cn_ibgeini, cn_ibgefim=@cn_ibgefim, "+
                              "cn_banco=@cn_banco, cn_pix=@cn_pix,"+

                              "nidclstrb=@nidclstrb, rtcst=@rtcst, rtclstrb=@rtclstrb, rtbasecalc=@rtbasecalc, pibsuf=@pibsuf, ibsufpdif=@ibsufpdif, ibsufvdif=@ibsufvdif, ibsufdvtrb=@ibsufdvtrb, "+
                              "ibsufredal=@ibsufredal, ibsufalefe=@ibsufalefe, vibsuf=@vibsuf, pibsmu=@pibsmu, ibsmupdif=@ibsmupdif, ibsmuvdif=@ibsmuvdif, ibsmudvtr=@ibsmudvtr, "+
                              "ibsmuredal=@ibsmuredal, ibsmualefe=@ibsmualefe, vibsmun=@vibsmun, pcbs=@pcbs, cbspdif=@cbspdif,cbsvdif=@cbsvdif, cbsdevtrib=@cbsdevtrib, cbspredali=@cbspredali, "+
                              "cbspaliefe=@cbspaliefe, vcbs=@vcbs "+

                              "WHERE cn_cod=@cn_cod AND cn_serie=@cn_serie AND cn_viagem=@cn_viagem";

                // Every @name in the SET list and the WHERE clause needs a parameter below,
                // including the three key fields cn_cod, cn_serie and cn_viagem, which are bound
                // first but used only to find the row.
                NpgsqlCommand cmd = new NpgsqlCommand(wSQL, Conn);

                cmd.Parameters.AddWithValue("cn_cod", objConhec.cn_cod);
                cmd.Parameters.AddWithValue("cn_serie", objConhec.cn_serie);
                cmd.Parameters.AddWithValue("cn_viagem", objConhec.cn_viagem);
                cmd.Parameters.AddWithValue("cn_data", objConhec.cn_data);
                cmd.Parameters.AddWithValue("cn_cfisc", objConhec.cn_cfisc);
                cmd.Parameters.AddWithValue("cn_remet", objConhec.cn_remet);
                cmd.Parameters.AddWithValue("cn_destin", objConhec.cn_destin);
                cmd.Parameters.AddWithValue("cn_vend", objConhec.cn_vend);
                cmd.Parameters.AddWithValue("cn_qtdade", objConhec.cn_qtdade);
                cmd.Parameters.AddWithValue("cn_espec", objConhec.cn_espec);
                cmd.Parameters.AddWithValue("cn_peso", objConhec.cn_peso);
                cmd.Parameters.AddWithValue("cn_mercad", objConhec.cn_mercad);
                cmd.Parameters.AddWithValue("cn_vlmerc", objConhec.cn_vlmerc);
                cmd.Parameters.AddWithValue("cn_nf1", objConhec.cn_nf1);
                cmd.Parameters.AddWithValue("cn_nf2", objConhec.cn_nf2);
                cmd.Parameters.AddWithValue("cn_vlunit", objConhec.cn_vlunit);
                cmd.Parameters.AddWithValue("cn_fpv", objConhec.cn_fpv);
                cmd.Parameters.AddWithValue("cn_frtvlr", objConhec.cn_frtvlr);
                cmd.Parameters.AddWithValue("cn_sec", objConhec.cn_sec);
                cmd.Parameters.AddWithValue("cn_outro", objConhec.cn_outro);
                cmd.Parameters.AddWithValue("cn_total", objConhec.cn_total);
                cmd.Parameters.AddWithValue("cn_tribut", objConhec.cn_tribut);
                cmd.Parameters.AddWithValue("cn_csticm", objConhec.cn_csticm);
                cmd.Parameters.AddWithValue("cn_icmbase", objConhec.cn_icmbase);
                cmd.Parameters.AddWithValue("cn_icmaliq", objConhec.cn_icmaliq);
                cmd.Parameters.AddWithValue("cn_icm", objConhec.cn_icm);
                cmd.Parameters.AddWithValue("cn_coleta", objConhec.cn_coleta);
                cmd.Parameters.AddWithValue("cn_entrega", objConhec.cn_entrega);
                cmd.Parameters.AddWithValue("cn_propvei", objConhec.cn_propvei);
                cmd.Parameters.AddWithValue("cn_motoris", objConhec.cn_motoris);
                cmd.Parameters.AddWithValue("cn_mcaveic", objConhec.cn_mcaveic);
                cmd.Parameters.AddWithValue("cn_placa1", objConhec.cn_placa1);
                cmd.Parameters.AddWithValue("cn_placa2", objConhec.cn_placa2);
                cmd.Parameters.AddWithValue("cn_placa3", objConhec.cn_placa3);
                cmd.Parameters.AddWithValue("cn_local", objConhec.cn_local);
                cmd.Parameters.AddWithValue("cn_estado", objConhec.cn_estado);
                cmd.Parameters.AddWithValue("cn_cgc", objConhec.cn_cgc);
                cmd.Parameters.AddWithValue("cn_apolice", objConhec.cn_apolice);
                cmd.Parameters.AddWithValue("cn_ciaseg", objConhec.cn_ciaseg);
                cmd.Parameters.AddWithValue("cn_tipofre", objConhec.cn_tipofre);
                cmd.Parameters.AddWithValue("cn_obs1", objConhec.cn_obs1);
                cmd.Parameters.AddWithValue("cn_obs2", objConhec.cn_obs2);
                cmd.Parameters.AddWithValue("cn_duplic", objConhec.cn_duplic);
                cmd.Parameters.AddWithValue("cn_marca", objConhec.cn_marca);
                cmd.Parameters.AddWithValue("cn_obs3", objConhec.cn_obs3);
                cmd.Parameters.AddWithValue("cn_obs4", objConhec.cn_obs4);
                cmd.Parameters.AddWithValue("cn_obs5", objConhec.cn_obs5);
                cmd.Parameters.AddWithValue("cn_obs6", objConhec.cn_obs6);
                cmd.Parameters.AddWithValue("cn_despac", objConhec.cn_despac);
                cmd.Parameters.AddWithValue("cn_pedag", objConhec.cn_pedag);
                cmd.Parameters.AddWithValue("cn_chavect", objConhec.cn_chavect);
                cmd.Parameters.AddWithValue("cn_cfopnf", objConhec.cn_cfopnf);
                cmd.Parameters.AddWithValue("cn_serienf", objConhec.cn_serienf);
                cmd.Parameters.AddWithValue("cn_emisnf", objConhec.cn_emisnf);
                cmd.Parameters.AddWithValue("cn_bsicmnf", objConhec.cn_bsicmnf);
                cmd.Parameters.AddWithValue("cn_icmsnf", objConhec.cn_icmsnf);
                cmd.Parameters.AddWithValue("cn_prodnf", objConhec.cn_prodnf);
                cmd.Parameters.AddWithValue("cn_prvent", objConhec.cn_prvent);
                cmd.Parameters.AddWithValue("cn_ufveic", objConhec.cn_ufveic);
                cmd.Parameters.AddWithValue("cn_consig", objConhec.cn_consig);
                cmd.Parameters.AddWithValue("cn_redesp", objConhec.cn_redesp);
                cmd.Parameters.AddWithValue("cn_modnf", objConhec.cn_modnf);
                cmd.Parameters.AddWithValue("cn_forpgt", objConhec.cn_forpgt);
                cmd.Parameters.AddWithValue("cn_tpser", objConhec.cn_tpser);
                cmd.Parameters.AddWithValue("cn_unid", objConhec.cn_unid);
                cmd.Parameters.AddWithValue("cn_rspseg", objConhec.cn_rspseg);
                cmd.Parameters.AddWithValue("cn_rntrc", objConhec.cn_rntrc);
                cmd.Parameters.AddWithValue("cn_dprev", objConhec.cn_dprev);
                cmd.Parameters.AddWithValue("cn_chvnfe", objConhec.cn_chvnfe);
                cmd.Parameters.AddWithValue("cn_just1", objConhec.cn_just1);
                cmd.Parameters.AddWithValue("cn_just2", objConhec.cn_just2);
                cmd.Parameters.AddWithValue("cn_just3", objConhec.cn_just3);
                cmd.Parameters.AddWithValue("cn_sitdoc", objConhec.cn_sitdoc);
                cmd.Parameters.AddWithValue("cn_protoc", objConhec.cn_protoc);
                cmd.Parameters.AddWithValue("cn_r_cnpj", objConhec.cn_r_cnpj);
                cmd.Parameters.AddWithValue("cn_r_iest", objConhec.cn_r_iest);
                cmd.Parameters.AddWithValue("cn_r_coden", objConhec.cn_r_coden);
                cmd.Parameters.AddWithValue("cn_d_cnpj", objConhec.cn_d_cnpj);
                cmd.Parameters.AddWithValue("cn_d_iest", objConhec.cn_d_iest);
                cmd.Parameters.AddWithValue("cn_d_coden", objConhec.cn_d_coden);
                cmd.Parameters.AddWithValue("cn_chvnfe2", objConhec.cn_chvnfe2);
                cmd.Parameters.AddWithValue("cn_chvnfe3", objConhec.cn_chvnfe3);
                cmd.Parameters.AddWithValue("cn_chvnfe4", objConhec.cn_chvnfe4);
                cmd.Parameters.AddWithValue("cn_chvnfe5", objConhec.cn_chvnfe5);
                cmd.Parameters.AddWithValue("cn_codmot", objConhec.cn_codmot);
                cmd.Parameters.AddWithValue("cn_nremet", objConhec.cn_nremet);
                cmd.Parameters.AddWithValue("cn_ndest", objConhec.cn_ndest);
                cmd.Parameters.AddWithValue("cn_vlrpis", objConhec.cn_vlrpis);
                cmd.Parameters.AddWithValue("cn_vlrcof", objConhec.cn_vlrcof);
                cmd.Parameters.AddWithValue("cn_corret", objConhec.cn_corret);
                cmd.Parameters.AddWithValue("cn_vlrcorr", objConhec.cn_vlrcorr);
                cmd.Parameters.AddWithValue("cn_reccorr", objConhec.cn_reccorr);
                cmd.Parameters.AddWithValue("cn_agenc", objConhec.cn_agenc);
                cmd.Parameters.AddWithValue("cn_vlragen", objConhec.cn_vlragen);
                cmd.Parameters.AddWithValue("cn_recagen", objConhec.cn_recagen);
                cmd.Parameters.AddWithValue("cn_diasent", objConhec.cn_diasent);
                cmd.Parameters.AddWithValue("cn_vlrmot", objConhec.cn_vlrmot);
                cmd.Parameters.AddWithValue("cn_vlsubct", objConhec.cn_vlsubct);
                cmd.Parameters.AddWithValue("cn_liqrece", objConhec.cn_liqrece);
                cmd.Parameters.AddWithValue("cn_lucliq", objConhec.cn_lucliq);
                cmd.Parameters.AddWithValue("cn_liqempr", objConhec.cn_liqempr);
                cmd.Parameters.AddWithValue("cn_modalid", objConhec.cn_modalid);
                cmd.Parameters.AddWithValue("cn_frttone", objConhec.cn_frttone);
                cmd.Parameters.AddWithValue("cn_efd", objConhec.cn_efd);
                cmd.Parameters.AddWithValue("cn_credpis", objConhec.cn_credpis);
                cmd.Parameters.AddWithValue("cn_credcof", objConhec.cn_credcof);
                cmd.Parameters.AddWithValue("cn_codcole", objConhec.cn_codcole);
                cmd.Parameters.AddWithValue("cn_tomador", objConhec.cn_tomador);
                cmd.Parameters.AddWithValue("cn_tptoma", objConhec.cn_tptoma);
                cmd.Parameters.AddWithValue("cn_pedido", objConhec.cn_pedido);
                cmd.Parameters.AddWithValue("cn_comped", objConhec.cn_comped);
                cmd.Parameters.AddWithValue("cn_moddoc", objConhec.cn_moddoc);
                cmd.Parameters.AddWithValue("cn_serdoc", objConhec.cn_serdoc);
                cmd.Parameters.AddWithValue("cn_nrdoc", objConhec.cn_nrdoc);
                cmd.Parameters.AddWithValue("cn_emidoc", objConhec.cn_emidoc);
                cmd.Parameters.AddWithValue("cn_bcdoc", objConhec.cn_bcdoc);
                cmd.Parameters.AddWithValue("cn_icmdoc", objConhec.cn_icmdoc);
                cmd.Parameters.AddWithValue("cn_bcstdoc", objConhec.cn_bcstdoc);
                cmd.Parameters.AddWithValue("cn_vstdoc", objConhec.cn_vstdoc);
                cmd.Parameters.AddWithValue("cn_proddoc", objConhec.cn_proddoc);
                cmd.Parameters.AddWithValue("cn_vnfdoc", objConhec.cn_vnfdoc);
                cmd.Parameters.AddWithValue("cn_cfopdoc", objConhec.cn_cfopdoc);
                cmd.Parameters.AddWithValue("cn_tpveic", objConhec.cn_tpveic);
                cmd.Parameters.AddWithValue("cn_chvnfe6", objConhec.cn_chvnfe6);
                cmd.Parameters.AddWithValue("cn_chvnfe7", objConhec.cn_chvnfe7);
                cmd.Parameters.AddWithValue("cn_chvnfe8", objConhec.cn_chvnfe8);
                cmd.Parameters.AddWithValue("cn_chvnfe9", objConhec.cn_chvnfe9);
                cmd.Parameters.AddWithValue("cn_chvnf10", objConhec.cn_chvnf10);
                cmd.Parameters.AddWithValue("cn_icmpaut", objConhec.cn_icmpaut);
                cmd.Parameters.AddWithValue("cn_cidacol", objConhec.cn_cidacol);
                cmd.Parameters.AddWithValue("cn_ciot", objConhec.cn_ciot);
                cmd.Parameters.AddWithValue("cn_acesso", objConhec.cn_acesso);
                cmd.Parameters.AddWithValue("cn_modelo", objConhec.cn_modelo);
                cmd.Parameters.AddWithValue("cn_renavam", objConhec.cn_renavam);
                cmd.Parameters.AddWithValue("cn_codveic", objConhec.cn_codveic);
                cmd.Parameters.AddWithValue("cn_codseg", objConhec.cn_codseg);
                // cn_averb is written by this update; the insert in gravaConhec does not list that
                // column.
                cmd.Parameters.AddWithValue("cn_averb", objConhec.cn_averb);
                cmd.Parameters.AddWithValue("cn_ibgeini", objConhec.cn_ibgeini);
                cmd.Parameters.AddWithValue("cn_ibgefim", objConhec.cn_ibgefim);
                cmd.Parameters.AddWithValue("cn_banco", objConhec.cn_banco);
                cmd.Parameters.AddWithValue("cn_pix", objConhec.cn_pix);

                // These fields map to the conhec columns without the cn_ prefix, the same set the
                // insert writes, so the two statements stay in step for this group.
                cmd.Parameters.AddWithValue("nidclstrb", objConhec.nidclstrb);
                cmd.Parameters.AddWithValue("rtcst", objConhec.rtcst);
                cmd.Parameters.AddWithValue("rtclstrb", objConhec.rtclstrb);
                cmd.Parameters.AddWithValue("rtbasecalc", objConhec.rtbasecalc);
                cmd.Parameters.AddWithValue("pibsuf", objConhec.pibsuf);
                cmd.Parameters.AddWithValue("ibsufpdif", objConhec.ibsufpdif);
                cmd.Parameters.AddWithValue("ibsufvdif", objConhec.ibsufvdif);
                cmd.Parameters.AddWithValue("ibsufdvtrb", objConhec.ibsufdvtrb);
                cmd.Parameters.AddWithValue("ibsufredal", objConhec.ibsufredal);
                cmd.Parameters.AddWithValue("ibsufalefe", objConhec.ibsufalefe);
                cmd.Parameters.AddWithValue("vibsuf", objConhec.vibsuf);
                cmd.Parameters.AddWithValue("pibsmu", objConhec.pibsmu);
                cmd.Parameters.AddWithValue("ibsmupdif", objConhec.ibsmupdif);
                cmd.Parameters.AddWithValue("ibsmuvdif", objConhec.ibsmuvdif);
                cmd.Parameters.AddWithValue("ibsmudvtr", objConhec.ibsmudvtr);
                cmd.Parameters.AddWithValue("ibsmuredal", objConhec.ibsmuredal);
                cmd.Parameters.AddWithValue("ibsmualefe", objConhec.ibsmualefe);
                cmd.Parameters.AddWithValue("vibsmun", objConhec.vibsmun);
                cmd.Parameters.AddWithValue("pcbs", objConhec.pcbs);
                cmd.Parameters.AddWithValue("cbspdif", objConhec.cbspdif);
                cmd.Parameters.AddWithValue("cbsvdif", objConhec.cbsvdif);
                cmd.Parameters.AddWithValue("cbsdevtrib", objConhec.cbsdevtrib);
                cmd.Parameters.AddWithValue("cbspredali", objConhec.cbspredali);
                cmd.Parameters.AddWithValue("cbspaliefe", objConhec.cbspaliefe);
                cmd.Parameters.AddWithValue("vcbs", objConhec.vcbs);
                // The return value of ExecuteScalar is discarded and the affected-row count is
                // never checked, so a missing row is not detected here.
                cmd.ExecuteScalar();

                // The movnf row is found by client code, note number and document model, not by
                // series; nf_locemis is not in the SET list, so the value stored at insert time is
                // kept.
                string wSQL2 = "UPDATE movnf SET nf_tipo=@nf_tipo, nf_empresa=@nf_empresa, nf_totpis=@nf_totpis, nf_totcof=@nf_totcof, "+
                               "nf_serie=@nf_serie, nf_data=@nf_data, nf_emissao=@nf_emissao, nf_totnota=@nf_totnota, nf_totiten=@nf_totiten, "+
                               "nf_grupo=@nf_grupo, nf_tpfrete=@nf_tpfrete, nf_baseicm=@nf_baseicm, nf_toticm=@nf_toticm, nf_aliq=@nf_aliq, "+
                               "nf_condic=@nf_condic WHERE nf_clicod=@nf_clicod AND nf_nota=@nf_nota AND nf_moddoc=@nf_moddoc";

                // Bound to the transaction, so this update commits or rolls back together with the
                // conhec update.
                NpgsqlCommand cmd2 = new NpgsqlCommand(wSQL2, Conn, transaction);
                cmd2.Parameters.AddWithValue("nf_tipo", objConhec.movnf.nf_tipo);
                cmd2.Parameters.AddWithValue("nf_empresa", objConhec.movnf.nf_empresa);
                cmd2.Parameters.AddWithValue("nf_clicod", objConhec.movnf.nf_clicod);
                cmd2.Parameters.AddWithValue("nf_nota", objConhec.movnf.nf_nota);
                cmd2.Parameters.AddWithValue("nf_moddoc", objConhec.movnf.nf_moddoc);
                cmd2.Parameters.AddWithValue("nf_totpis", objConhec.movnf.nf_totpis);
                cmd2.Parameters.AddWithValue("nf_totcof", objConhec.movnf.nf_totcof);
                cmd2.Parameters.AddWithValue("nf_serie", objConhec.movnf.nf_serie);
                cmd2.Parameters.AddWithValue("nf_data", objConhec.movnf.nf_data);
                cmd2.Parameters.AddWithValue("nf_emissao", objConhec.movnf.nf_emissao);
                cmd2.Parameters.AddWithValue("nf_totnota", objConhec.movnf.nf_totnota);
                cmd2.Parameters.AddWithValue("nf_totiten", objConhec.movnf.nf_totiten);
                cmd2.Parameters.AddWithValue("nf_grupo", objConhec.movnf.nf_grupo);
                cmd2.Parameters.AddWithValue("nf_tpfrete", objConhec.movnf.nf_tpfrete);
                cmd2.Parameters.AddWithValue("nf_baseicm", objConhec.movnf.nf_baseicm);
                cmd2.Parameters.AddWithValue("nf_toticm", objConhec.movnf.nf_toticm);
                cmd2.Parameters.AddWithValue("nf_aliq", objConhec.movnf.nf_aliq);
                // nf_condic is reset to database NULL on every update, matching what the insert
                // writes.
                cmd2.Parameters.AddWithValue("nf_condic", DBNull.Value);
                cmd2.ExecuteScalar();

                // Commit is reached only when both updates ran without throwing; zero-row updates
                // do not throw and so do not prevent it.
                transaction.Commit();

                // "OK" is the success marker shared with gravaConhec and excluiConhec; every other
                // return value is error text.
                return "OK";
            }
            catch (Exception ex)
            {
                // The exception is logged before rollback so the record survives even if Rollback
                // fails.
                DB_Funcoes.gravaErro(ex.ToString());
                // Rolling back here discards the conhec update as well as the movnf update.
                transaction.Rollback();
                return ex.ToString();
            }
            finally
            {
                //fecha a conexao
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Método que lista todos os ctes com uma data mais atual que a informada
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<CL_Conhec> listar(string data, String con)
        {
            //Desmonta a string de conexao
            DB_Funcoes.DesmontaConexao(con);

            //monta a string de conexao DAO
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            // listar returns every document on or after a given date, ordered by code, built the
            // same way buscaConhec builds a single record.
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Same join layout as buscaConhec, so each listed object is built from a row with the
            // same set of columns.
            string SQL = "SELECT * FROM conhec "+
                         "LEFT JOIN grupo ON cn_cfisc=gru_cod "+
                         "LEFT JOIN unmedida ON cn_unid=u_unid "+
                         "LEFT JOIN movnf ON cn_cod=nf_nota AND cn_serie=nf_serie AND cn_moddoc=nf_moddoc "+
                         "LEFT JOIN particip ON nf_clicod=p_cod WHERE cn_cod >= 0";

            // The text must equal "01/01/0001" exactly to disable the date filter; another
            // spelling of that date, such as "1/1/0001", still adds the cn_data condition.
            if (data != "01/01/0001")
            {
                SQL += " AND cn_data >= @data";
            }

            // Ordering by cn_cod gives a stable, ascending listing by document code.
            SQL += " ORDER BY cn_cod";

            // The list is created before the query so an empty result is returned as an empty list
            // instead of null.
            List<CL_Conhec> Conhecs = new List<CL_Conhec>();

            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            // Convert.ToDateTime uses the current culture and runs before the try block, so a
            // string it cannot parse throws out of this method unlogged instead of returning null;
            // the parameter is bound even when the filter was skipped, and then goes unused.
            cmd.Parameters.AddWithValue("data", Convert.ToDateTime(data));

            try
            {
                // Opening inside the try means a failed connection is logged and reported as null.
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                // Example: three matching rows with codes 7, 3 and 9 come back in the order 3, 7,
                // 9, and the returned list holds three objects in that order.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        Conhecs.Add(new CL_Conhec(dr));
                    }
                    // The reader is closed explicitly on this path before the list is returned;
                    // the finally block then closes the connection.
                    dr.Close();

                    return Conhecs;
                }
                else
                {
                    // No rows yields an empty list, which callers can tell apart from the null
                    // returned on an exception.
                    return Conhecs;
                }
            }
            catch (Exception ex)
            {
                // Exceptions during open, execution or object construction are logged and end the
                // listing; objects added before the failure are discarded because null is
                // returned.
                DB_Funcoes.gravaErro(ex.ToString());
                // Null here means failure, not "nothing found"; an empty result is returned as an
                // empty list above.
                return null;
            }
            finally
            {
                //fecha a conexao
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Exclusão do cte - tratamento com transação
        /// </summary>
        /// <param name="objConhec"></param>
        /// <returns></returns>
        public static string excluiConhec(CL_Conhec objConhec, String con)
        {
            //Desmonta a string de conexao
            DB_Funcoes.DesmontaConexao(con);

            //monta a string de conexao DAO
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            // excluiConhec deletes one document from conhec, identified by cn_cod, cn_serie and
            // cn_viagem, and its paired movnf row, identified by client code, note number and
            // model, committing both deletions together or rolling both back on an exception.
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Opening and beginning the transaction sit outside the try, so failures here reach
            // the caller as exceptions instead of an error string.
            Conn.Open();

            NpgsqlTransaction transaction = Conn.BeginTransaction();

            try
            {
                //Exclui conhecimento da tabela conhec
                string wSQL = "DELETE FROM conhec WHERE cn_cod=@cn_cod AND cn_serie=@cn_serie AND cn_viagem=@cn_viagem";

                // The three key values come from objConhec, so the object passed in must carry the
                // same code, series and trip as the stored row for anything to be deleted.
                NpgsqlCommand cmd = new NpgsqlCommand(wSQL, Conn);
                cmd.Parameters.AddWithValue("cn_cod", objConhec.cn_cod);
                cmd.Parameters.AddWithValue("cn_serie", objConhec.cn_serie);
                cmd.Parameters.AddWithValue("cn_viagem", objConhec.cn_viagem);
                // A key that matches no row deletes nothing and does not throw, so the method can
                // report "OK" without having removed anything.
                cmd.ExecuteScalar();
                
                //Exclui conhecimento da tabela movnf
                string wSQL2 = "DELETE FROM movnf WHERE nf_clicod=@nf_clicod AND nf_nota=@nf_nota AND nf_moddoc=@nf_moddoc";

                // The movnf row is matched on nf_clicod, nf_nota and nf_moddoc from
                // objConhec.movnf, so that nested object must be filled in before this method is
                // called.
                NpgsqlCommand cmd2 = new NpgsqlCommand(wSQL2, Conn, transaction);
                cmd2.Parameters.AddWithValue("nf_clicod", objConhec.movnf.nf_clicod);
                cmd2.Parameters.AddWithValue("nf_nota", objConhec.movnf.nf_nota);
                cmd2.Parameters.AddWithValue("nf_moddoc", objConhec.movnf.nf_moddoc);
                cmd2.Parameters.AddWithValue("nf_condic", DBNull.Value);
                // The return value is ignored; as with the conhec delete, zero affected rows is
                // not treated as an error.
                cmd2.ExecuteScalar();

                // Commit runs only after both deletes executed without throwing, making the two
                // removals visible together.
                transaction.Commit();

                return "OK"; 
            }
            catch (Exception ex)
            {
                // The error is logged before rollback, which restores both the conhec and movnf
                // rows, and the full exception text is returned as the result.
                DB_Funcoes.gravaErro(ex.ToString());
                transaction.Rollback();
                return ex.ToString();
            }
            finally
            {
                //fecha a conexao
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }
    }
}
