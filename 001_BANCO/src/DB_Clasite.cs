/*
 * Reads and writes rows of the clasite and ncm tables in PostgreSQL through Npgsql, with a
 * WinForms progress bar and label driving one of the bulk imports. Every method first rebuilds the
 * connection string into the inherited static CONEXAO field through DB_Funcoes.DesmontaConexao and
 * montaDAO, then replaces the shared static Conn with a new connection and closes it in a finally
 * block. The bulk methods (gravaClasiteUnimake, gravaClasiteUnimake2, gravaClasite2) run a
 * select-then-update-or-insert per record inside one transaction, so a batch commits whole or
 * rolls back whole. Writers report success as the string "OK" and failure as the exception text,
 * after logging it through DB_Funcoes.gravaErro.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BANCO
{
    /// <summary>
    /// Static data-access methods; it holds no instance state, and all calls share Conn and the
    /// connection fields inherited from Conexao.
    /// </summary>
    public class DB_Clasite : Conexao
    {
        /// <summary>
        /// Shared by every method: each call assigns a fresh connection here, and its finally block
        /// closes whatever Conn refers to at that moment.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the first clasite row whose cf_codigo equals ncm exactly, or null when no row
        /// matches or any exception occurs, so callers cannot tell "not found" from "failed" by the
        /// result alone.
        /// </summary>
        public static CL_Clasite buscaClasite(string ncm, string con)
        {
            // The caller's con string is handed to DesmontaConexao first, and montaDAO then turns
            // the current CONEXAO into the string the connection opens with; the three lines must
            // stay in this order.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlDataReader dr;
            NpgsqlCommand cmd;

            cmd = new NpgsqlCommand("SELECT * FROM clasite WHERE cf_codigo=@ncm", Conn);
            cmd.Parameters.AddWithValue("ncm", ncm);
            try
            {
                Conn.Open();
                dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                // HasRows and Read both have to succeed before a row is built; any further
                // matching rows are ignored.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Clasite(dr);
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
                // Runs after the return statements above, so the connection is closed even though
                // the value has already been produced.
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Upserts each entry of objNcmUnimake.Nomenclaturas into clasite within one transaction
        /// while updating pgBar and lbProgress on the calling thread. The caller must set
        /// pgBar.Value and pgBar.Maximum first: pgBar.Value is both the counter shown and the one
        /// advanced per entry.
        /// </summary>
        public static String gravaClasiteUnimake(CL_NCMUnimake objNcmUnimake, ProgressBar pgBar, Label lbProgress, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Open and BeginTransaction run outside the try, so a failure to connect propagates to
            // the caller as an exception instead of being returned as text.
            Conn.Open();

            // Every select, update and insert below is enlisted in this transaction, so a single
            // failing entry undoes all entries written before it.
            NpgsqlTransaction trans = Conn.BeginTransaction();
            try
            {
                foreach (CL_NCMUnimake.Nomenclatura nomenclatura in objNcmUnimake.Nomenclaturas)
                {
                    // With Value 0 and Maximum 120 the first pass shows "Verificando NCM 1 de
                    // 120"; Refresh repaints right away, since the loop keeps the UI thread busy
                    // and normal painting would wait until it ends.
                    lbProgress.Text = "Verificando NCM " + (pgBar.Value + 1) + " de " + pgBar.Maximum;
                    lbProgress.Refresh();

                    // The end-of-range text compared here is mapped to a fixed DateTime instead of
                    // being parsed; any other text goes through Convert.ToDateTime with the
                    // current culture, and an unparsable value throws and rolls the batch back.
                    if (nomenclatura.Data_Fim == "31/12/9999")
                    {
                        nomenclatura.DataFim = new DateTime(2999, 12, 31);
                    }
                    else
                    {
                        nomenclatura.DataFim = Convert.ToDateTime(nomenclatura.Data_Fim);
                    }

                    // Existence check that decides between UPDATE and INSERT for this code.
                    var cmd = new NpgsqlCommand("SELECT cf_codigo FROM clasite WHERE cf_codigo=@cf_codigo", Conn, trans);

                    cmd.Parameters.AddWithValue("cf_codigo", nomenclatura.Codigo);

                    var dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        // The reader must be closed before another command runs on the same
                        // connection, because Npgsql allows only one open reader per connection.
                        dr.Close();
                        cmd = new NpgsqlCommand("UPDATE clasite SET cf_inicio=@cf_inicio, cf_fim=@cf_fim, cf_ultatt=@cf_ultatt, cf_vigencia=@cf_vigencia, cf_descri=@cf_descri WHERE cf_codigo=@cf_codigo", Conn, trans);

                        cmd.Parameters.AddWithValue("cf_codigo", nomenclatura.Codigo);
                        cmd.Parameters.AddWithValue("cf_inicio", nomenclatura.Data_Inicio);
                        cmd.Parameters.AddWithValue("cf_fim", nomenclatura.DataFim);
                        // PadRight guarantees at least 45 characters so Substring cannot throw: a
                        // 60-character description keeps its first 45, while "Parafuso" is padded
                        // to 45 and then trimmed back to "Parafuso". A null Descricao throws here
                        // and rolls the batch back.
                        cmd.Parameters.AddWithValue("cf_descri", nomenclatura.Descricao.PadRight(45, ' ').Substring(0, 45).Trim());
                        cmd.Parameters.AddWithValue("cf_ultatt", DateTime.Now);
                        // The prefix "Vigente em " (with its trailing space) is removed and the
                        // rest parsed as a date, so the text must be exactly that prefix followed
                        // by a date the current culture accepts.
                        cmd.Parameters.AddWithValue("cf_vigencia", Convert.ToDateTime(objNcmUnimake.Data_Ultima_Atualizacao_NCM.Replace("Vigente em ", "")));

                        // ExecuteScalar runs the UPDATE; its return value is ignored, and how many
                        // rows changed is not checked.
                        cmd.ExecuteScalar();
                    }
                    else
                    {
                        dr.Close();
                        cmd = new NpgsqlCommand("INSERT INTO clasite (cf_inicio, cf_fim, cf_ultatt, cf_vigencia, cf_codigo, cf_descri) VALUES (@cf_inicio, @cf_fim, @cf_ultatt, @cf_vigencia, @cf_codigo, @cf_descri)", Conn, trans);

                        cmd.Parameters.AddWithValue("cf_codigo", nomenclatura.Codigo);
                        cmd.Parameters.AddWithValue("cf_inicio", nomenclatura.Data_Inicio);
                        cmd.Parameters.AddWithValue("cf_fim", nomenclatura.DataFim);
                        cmd.Parameters.AddWithValue("cf_ultatt", DateTime.Now);
                        cmd.Parameters.AddWithValue("cf_vigencia", Convert.ToDateTime(objNcmUnimake.Data_Ultima_Atualizacao_NCM.Replace("Vigente em ", "")));
                        cmd.Parameters.AddWithValue("cf_descri", nomenclatura.Descricao.PadRight(45, ' ').Substring(0, 45).Trim());

                        cmd.ExecuteScalar();
                    }


                    // Advances the bar once per entry; going past Maximum throws, which lands in
                    // the catch and rolls back every entry.
                    pgBar.Value += 1;
                    pgBar.Refresh();
                }

                // Reached only when every entry succeeded; "OK" is the success marker callers
                // compare against.
                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // Undoes all writes of this batch before the error is logged and its full text
                // returned.
                trans.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }

        }
        /// <summary>
        /// Upserts each nomenclature into the ncm table, then replaces its rows in ncm_anexos and
        /// ncm_anexos_excecao with the lists from the input, all in one transaction. Unlike
        /// gravaClasiteUnimake, it takes no connection argument and no progress controls.
        /// </summary>
        public static String gravaClasiteUnimake2(ncm_json myDeserializedClass)
        {
            // The connection text is rebuilt from the base class's SERVER, PORTA, USER, SENHA and
            // BANCODADOS fields joined by "*", in that order, so those fields must already be set.
            DB_Funcoes.DesmontaConexao(SERVER + "*" + PORTA + "*" + USER + "*" + SENHA + "*" + BANCODADOS);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();


            NpgsqlTransaction trans = Conn.BeginTransaction();
            try
            {
                NpgsqlCommand cmd = null;
                foreach (var nomenclatura in myDeserializedClass.Nomenclaturas)
                {

                    cmd = new NpgsqlCommand("SELECT ncm_codigo FROM ncm WHERE ncm_codigo=@ncm_codigo", Conn, trans);

                    cmd.Parameters.AddWithValue("ncm_codigo", nomenclatura.Codigo);

                    var dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        dr.Close();
                        cmd = new NpgsqlCommand("UPDATE ncm SET ncm_descricao=@ncm_descricao, ncm_inicio=@ncm_inicio, ncm_fim=@ncm_fim, ncm_tipo_ato=@ncm_tipo_ato, ncm_numero_ato=@ncm_numero_ato, ncm_ano_ato=@ncm_ano_ato, ncm_ultima_atualizacao=@ncm_ultima_atualizacao, ncm_ato=@ncm_ato, ncm_cst=@ncm_cst, ncm_cclasstrib=@ncm_cclasstrib WHERE ncm_codigo=@ncm_codigo", Conn, trans);
                        cmd.Parameters.AddWithValue("ncm_descricao", nomenclatura.Descricao);
                        // Data_Inicio and Data_Fim are both parsed with Convert.ToDateTime here,
                        // with no special case for an end-of-range sentinel like the one in
                        // gravaClasiteUnimake.
                        cmd.Parameters.AddWithValue("ncm_inicio", Convert.ToDateTime(nomenclatura.Data_Inicio));
                        cmd.Parameters.AddWithValue("ncm_fim", Convert.ToDateTime(nomenclatura.Data_Fim));
                        cmd.Parameters.AddWithValue("ncm_tipo_ato", nomenclatura.Tipo_Ato);
                        cmd.Parameters.AddWithValue("ncm_numero_ato", nomenclatura.Numero_Ato);
                        cmd.Parameters.AddWithValue("ncm_ano_ato", nomenclatura.Ano_Ato);
                        // Removes "Vigente em" and then trims, so the text parses whether or not a
                        // space follows the prefix.
                        cmd.Parameters.AddWithValue("ncm_ultima_atualizacao", Convert.ToDateTime(myDeserializedClass.Data_Ultima_Atualizacao_NCM.Replace("Vigente em", "").Trim()));

                        // Null or empty ato, cst and cclasstrib are stored as SQL NULL; a value
                        // that holds only spaces is stored as given.
                        if (string.IsNullOrEmpty(nomenclatura.ato))
                            cmd.Parameters.AddWithValue("ncm_ato", DBNull.Value);
                        else
                            cmd.Parameters.AddWithValue("ncm_ato", nomenclatura.ato);

                        if (string.IsNullOrEmpty(nomenclatura.cst))
                            cmd.Parameters.AddWithValue("ncm_cst", DBNull.Value);
                        else
                            cmd.Parameters.AddWithValue("ncm_cst", nomenclatura.cst);

                        if (string.IsNullOrEmpty(nomenclatura.cclasstrib))
                            cmd.Parameters.AddWithValue("ncm_cclasstrib", DBNull.Value);
                        else
                            cmd.Parameters.AddWithValue("ncm_cclasstrib", nomenclatura.cclasstrib);

                        // Parameters bind by name, so adding ncm_codigo last still fills the WHERE
                        // clause correctly.
                        cmd.Parameters.AddWithValue("ncm_codigo", nomenclatura.Codigo);

                        cmd.ExecuteScalar();
                    }
                    else
                    {
                        dr.Close();
                        cmd = new NpgsqlCommand("INSERT INTO ncm (ncm_codigo, ncm_descricao, ncm_inicio, ncm_fim, ncm_tipo_ato, ncm_numero_ato, ncm_ano_ato, ncm_ultima_atualizacao, ncm_ato, ncm_cst, ncm_cclasstrib) VALUES (@ncm_codigo, @ncm_descricao, @ncm_inicio, @ncm_fim, @ncm_tipo_ato, @ncm_numero_ato, @ncm_ano_ato, @ncm_ultima_atualizacao, @ncm_ato, @ncm_cst, @ncm_cclasstrib)", Conn, trans);

                        cmd.Parameters.AddWithValue("ncm_descricao", nomenclatura.Descricao);
                        cmd.Parameters.AddWithValue("ncm_inicio", Convert.ToDateTime(nomenclatura.Data_Inicio));
                        cmd.Parameters.AddWithValue("ncm_fim", Convert.ToDateTime(nomenclatura.Data_Fim));
                        cmd.Parameters.AddWithValue("ncm_tipo_ato", nomenclatura.Tipo_Ato);
                        cmd.Parameters.AddWithValue("ncm_numero_ato", nomenclatura.Numero_Ato);
                        cmd.Parameters.AddWithValue("ncm_ano_ato", nomenclatura.Ano_Ato);
                        cmd.Parameters.AddWithValue("ncm_ultima_atualizacao", Convert.ToDateTime(myDeserializedClass.Data_Ultima_Atualizacao_NCM.Replace("Vigente em", "").Trim()));

                        if (string.IsNullOrEmpty(nomenclatura.ato))
                            cmd.Parameters.AddWithValue("ncm_ato", DBNull.Value);
                        else
                            cmd.Parameters.AddWithValue("ncm_ato", nomenclatura.ato);

                        if (string.IsNullOrEmpty(nomenclatura.cst))
                            cmd.Parameters.AddWithValue("ncm_cst", DBNull.Value);
                        else
                            cmd.Parameters.AddWithValue("ncm_cst", nomenclatura.cst);

                        if (string.IsNullOrEmpty(nomenclatura.cclasstrib))
                            cmd.Parameters.AddWithValue("ncm_cclasstrib", DBNull.Value);
                        else
                            cmd.Parameters.AddWithValue("ncm_cclasstrib", nomenclatura.cclasstrib);

                        cmd.Parameters.AddWithValue("ncm_codigo", nomenclatura.Codigo);


                        cmd.ExecuteScalar();
                    }

                    // One command carries both DELETE statements and shares @ncm. Clearing both
                    // tables before inserting gives replace-all behaviour: after commit, only the
                    // annex rows in this input remain for the code.
                    cmd = new NpgsqlCommand("DELETE FROM ncm_anexos WHERE na_ncm=@ncm; DELETE FROM ncm_anexos_excecao WHERE nae_ncm=@ncm", Conn, trans);

                    cmd.Parameters.AddWithValue("ncm", nomenclatura.Codigo);
                    cmd.ExecuteScalar();

                    // A null list skips the inserts, so the code ends up with no rows in
                    // ncm_anexos after the delete above.
                    if (nomenclatura.Anexos != null)
                    {
                        foreach (var anexos in nomenclatura.Anexos)
                        {
                            cmd = new NpgsqlCommand("INSERT INTO ncm_anexos (na_ncm, na_legislacao, na_anexo, na_cst, na_cclasstrib) VALUES (@na_ncm, @na_legislacao, @na_anexo, @na_cst, @na_cclasstrib)", Conn, trans);
                            cmd.Parameters.AddWithValue("na_ncm", nomenclatura.Codigo);

                            // Annex fields use IsNullOrWhiteSpace, so blank or space-only text
                            // becomes SQL NULL, which is stricter than the IsNullOrEmpty checks on
                            // the nomenclature fields.
                            if (string.IsNullOrWhiteSpace(anexos.Legislacao))
                                cmd.Parameters.AddWithValue("na_legislacao", DBNull.Value);
                            else
                                cmd.Parameters.AddWithValue("na_legislacao", anexos.Legislacao);

                            if (string.IsNullOrWhiteSpace(anexos.AnexoNome))
                                cmd.Parameters.AddWithValue("na_anexo", DBNull.Value);
                            else
                                cmd.Parameters.AddWithValue("na_anexo", anexos.AnexoNome);

                            if (string.IsNullOrWhiteSpace(anexos.CST))
                                cmd.Parameters.AddWithValue("na_cst", DBNull.Value);
                            else
                                cmd.Parameters.AddWithValue("na_cst", anexos.CST);

                            if (string.IsNullOrWhiteSpace(anexos.cClassTrib))
                                cmd.Parameters.AddWithValue("na_cclasstrib", DBNull.Value);
                            else
                                cmd.Parameters.AddWithValue("na_cclasstrib", anexos.cClassTrib);

                            cmd.ExecuteScalar();
                        }
                    }

                    if (nomenclatura.Anexos_excecao_prioritaria != null)
                    {
                        foreach (var anexos in nomenclatura.Anexos_excecao_prioritaria)
                        {
                            // The column names carry the nae_ prefix but the placeholders keep the
                            // na_ names, and the AddWithValue names below must match the
                            // placeholders, not the columns.
                            cmd = new NpgsqlCommand("INSERT INTO ncm_anexos_excecao (nae_ncm, nae_legislacao, nae_anexo, nae_cst, nae_cclasstrib) VALUES (@na_ncm, @na_legislacao, @na_anexo, @na_cst, @na_cclasstrib)", Conn, trans);

                            cmd.Parameters.AddWithValue("na_ncm", nomenclatura.Codigo);

                            if (string.IsNullOrWhiteSpace(anexos.Legislacao))
                                cmd.Parameters.AddWithValue("na_legislacao", DBNull.Value);
                            else
                                cmd.Parameters.AddWithValue("na_legislacao", anexos.Legislacao);

                            if (string.IsNullOrWhiteSpace(anexos.AnexoNome))
                                cmd.Parameters.AddWithValue("na_anexo", DBNull.Value);
                            else
                                cmd.Parameters.AddWithValue("na_anexo", anexos.AnexoNome);

                            if (string.IsNullOrWhiteSpace(anexos.CST))
                                cmd.Parameters.AddWithValue("na_cst", DBNull.Value);
                            else
                                cmd.Parameters.AddWithValue("na_cst", anexos.CST);

                            if (string.IsNullOrWhiteSpace(anexos.cClassTrib))
                                cmd.Parameters.AddWithValue("na_cclasstrib", DBNull.Value);
                            else
                                cmd.Parameters.AddWithValue("na_cclasstrib", anexos.cClassTrib);

                            cmd.ExecuteScalar();
                        }
                    }

                }

                // All nomenclatures and their annexes become visible together; any exception
                // before this point rolls back the entire batch.
                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                trans.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }
        /// <summary>
        /// Upserts each ncm item into the ncm table by codigo within one transaction. It writes the
        /// ex, tipo, descricao, tributacao, versao and vigencia columns, a set different from the
        /// one gravaClasiteUnimake2 writes to the same table, and leaves the annex tables
        /// untouched.
        /// </summary>
        public static String gravaClasite2(List<ncm> objListLeads)
        {
            DB_Funcoes.DesmontaConexao(SERVER + "*" + PORTA + "*" + USER + "*" + SENHA + "*" + BANCODADOS);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();


            NpgsqlTransaction trans = Conn.BeginTransaction();
            try
            {
                foreach (var lead in objListLeads)
                {
                    var cmd = new NpgsqlCommand("SELECT ncm_codigo FROM ncm WHERE ncm_codigo=@ncm_codigo", Conn, trans);

                    cmd.Parameters.AddWithValue("ncm_codigo", lead.codigo);

                    var dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        dr.Close();
                        // On an existing code only these columns change; columns written by
                        // gravaClasiteUnimake2 keep their values.
                        cmd = new NpgsqlCommand("UPDATE ncm SET ncm_ex=@ncm_ex, ncm_tipo=@ncm_tipo, ncm_descricao=@ncm_descricao, ncm_tributacao_importado=@ncm_tributacao_importado, ncm_tributacao_nacional=@ncm_tributacao_nacional, ncm_tributacao_estadual=@ncm_tributacao_estadual, ncm_tributacao_municipal=@ncm_tributacao_municipal, ncm_versao_ibpt=@ncm_versao_ibpt, ncm_ibpt_vigencia_inicio=@ncm_ibpt_vigencia_inicio,ncm_ibpt_vigencia_fim=@ncm_ibpt_vigencia_fim WHERE ncm_codigo=@ncm_codigo", Conn, trans);
                        cmd.Parameters.AddWithValue("ncm_ex", lead.ex);
                        cmd.Parameters.AddWithValue("ncm_tipo", lead.tipo);
                        cmd.Parameters.AddWithValue("ncm_descricao", lead.descricao);
                        cmd.Parameters.AddWithValue("ncm_tributacao_importado", lead.importado);
                        cmd.Parameters.AddWithValue("ncm_tributacao_nacional", lead.nacional);
                        cmd.Parameters.AddWithValue("ncm_tributacao_estadual", lead.estadual);
                        cmd.Parameters.AddWithValue("ncm_tributacao_municipal", lead.municipal);
                        cmd.Parameters.AddWithValue("ncm_versao_ibpt", lead.versao);
                        cmd.Parameters.AddWithValue("ncm_ibpt_vigencia_inicio", lead.inicio);
                        cmd.Parameters.AddWithValue("ncm_ibpt_vigencia_fim", lead.fim);

                        cmd.Parameters.AddWithValue("ncm_codigo", lead.codigo);

                        cmd.ExecuteScalar();
                    }
                    else
                    {
                        dr.Close();
                        // A new row gets only these columns; the columns written by
                        // gravaClasiteUnimake2 stay at whatever the table supplies for omitted
                        // columns until that method runs for the code.
                        cmd = new NpgsqlCommand("INSERT INTO ncm (ncm_codigo, ncm_ex, ncm_tipo, ncm_descricao, ncm_tributacao_importado, ncm_tributacao_nacional, ncm_tributacao_estadual, ncm_tributacao_municipal,ncm_versao_ibpt, ncm_ibpt_vigencia_inicio, ncm_ibpt_vigencia_fim) VALUES (@ncm_codigo, @ncm_ex, @ncm_tipo, @ncm_descricao, @ncm_tributacao_importado, @ncm_tributacao_nacional, @ncm_tributacao_estadual, @ncm_tributacao_municipal,@ncm_versao_ibpt, @ncm_ibpt_vigencia_inicio, @ncm_ibpt_vigencia_fim)", Conn, trans);

                        cmd.Parameters.AddWithValue("ncm_ex", lead.ex);
                        cmd.Parameters.AddWithValue("ncm_tipo", lead.tipo);
                        cmd.Parameters.AddWithValue("ncm_descricao", lead.descricao);
                        cmd.Parameters.AddWithValue("ncm_tributacao_importado", lead.importado);
                        cmd.Parameters.AddWithValue("ncm_tributacao_nacional", lead.nacional);
                        cmd.Parameters.AddWithValue("ncm_tributacao_estadual", lead.estadual);
                        cmd.Parameters.AddWithValue("ncm_tributacao_municipal", lead.municipal);
                        cmd.Parameters.AddWithValue("ncm_versao_ibpt", lead.versao);
                        cmd.Parameters.AddWithValue("ncm_ibpt_vigencia_inicio", lead.inicio);
                        cmd.Parameters.AddWithValue("ncm_ibpt_vigencia_fim", lead.fim);

                        cmd.Parameters.AddWithValue("ncm_codigo", lead.codigo);


                        cmd.ExecuteScalar();
                    }
                }

                // Commits only after every item was written, so a failure on any item rolls back
                // the whole list.
                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                trans.Rollback();
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Deletes the clasite row whose cf_codigo equals objClasite.cf_codigo and returns "OK", or
        /// the exception text after logging it.
        /// </summary>
        public static String excluiClasite(CL_Clasite objClasite, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd;


            try
            {
                Conn.Open();
                cmd = new NpgsqlCommand("DELETE FROM clasite WHERE cf_codigo=@cf_codigo", Conn);
                cmd.Parameters.AddWithValue("cf_codigo", objClasite.cf_codigo);
                // The affected row count is not read, so "OK" is returned even when no row matched
                // the code.
                cmd.ExecuteScalar();
                return "OK";

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }

        }

        /// <summary>
        /// Overwrites every listed clasite column for the row matching objClasite.cf_codigo with
        /// the object's values; the code itself is only used to locate the row and is not changed.
        /// </summary>
        public static String alteraClasite(CL_Clasite objClasite, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd;
            try
            {
                Conn.Open();
                cmd = new NpgsqlCommand(
                                        "UPDATE clasite SET cf_bsstint=@cf_bsstint, cf_alstint=@cf_alstint, cf_bsstext=@cf_bsstext, " +
                                        "cf_alstext=@cf_alstext, cf_tipopro=@cf_tipopro, cf_venda=@cf_venda, cf_cstpise=@cf_cstpise, " +
                                        "cf_cstpiss=@cf_cstpiss, cf_incpis=@cf_incpis, cf_basepis=@cf_basepis, cf_aliqpis=@cf_aliqpis, " +
                                        "cf_basecof=@cf_basecof, cf_aliqcof=@cf_aliqcof, cf_tabpis=@cf_tabpis, cf_aliqnac=@cf_aliqnac, " +
                                        "cf_aliqimp=@cf_aliqimp, cf_incentr=@cf_incentr, cf_aliqest=@cf_aliqest, cf_aliqmun=@cf_aliqmun, " +
                                        "cf_descri=@cf_descri, cf_cest=@cf_cest, cf_utrib=@cf_utrib, cf_cstimp=@cf_cstimp, " +
                                        "cf_bpisimp=@cf_bpisimp, cf_ppisimp=@cf_ppisimp, cf_bcofimp=@cf_bcofimp, cf_pcofimp=@cf_pcofimp " +
                                        "WHERE cf_codigo=@cf_codigo", Conn);

                // Names are matched to the placeholders in the SQL, so the order of these calls
                // does not matter, but every placeholder needs a matching parameter or the command
                // fails.
                cmd.Parameters.AddWithValue("cf_codigo", objClasite.cf_codigo);
                cmd.Parameters.AddWithValue("cf_bsstint", objClasite.cf_bsstint);
                cmd.Parameters.AddWithValue("cf_alstint", objClasite.cf_alstint);
                cmd.Parameters.AddWithValue("cf_bsstext", objClasite.cf_bsstext);
                cmd.Parameters.AddWithValue("cf_alstext", objClasite.cf_alstext);
                cmd.Parameters.AddWithValue("cf_tipopro", objClasite.cf_tipopro);
                cmd.Parameters.AddWithValue("cf_venda", objClasite.cf_venda);
                cmd.Parameters.AddWithValue("cf_cstpise", objClasite.cf_cstpise);
                cmd.Parameters.AddWithValue("cf_cstpiss", objClasite.cf_cstpiss);
                cmd.Parameters.AddWithValue("cf_incpis", objClasite.cf_incpis);
                cmd.Parameters.AddWithValue("cf_basepis", objClasite.cf_basepis);
                cmd.Parameters.AddWithValue("cf_aliqpis", objClasite.cf_aliqpis);
                cmd.Parameters.AddWithValue("cf_basecof", objClasite.cf_basecof);
                cmd.Parameters.AddWithValue("cf_aliqcof", objClasite.cf_aliqcof);
                cmd.Parameters.AddWithValue("cf_tabpis", objClasite.cf_tabpis);
                cmd.Parameters.AddWithValue("cf_aliqnac", objClasite.cf_aliqnac);
                cmd.Parameters.AddWithValue("cf_aliqimp", objClasite.cf_aliqimp);
                cmd.Parameters.AddWithValue("cf_incentr", objClasite.cf_incentr);
                cmd.Parameters.AddWithValue("cf_aliqest", objClasite.cf_aliqest);
                cmd.Parameters.AddWithValue("cf_aliqmun", objClasite.cf_aliqmun);
                cmd.Parameters.AddWithValue("cf_descri", objClasite.cf_descri);
                cmd.Parameters.AddWithValue("cf_cest", objClasite.cf_cest);
                cmd.Parameters.AddWithValue("cf_utrib", objClasite.cf_utrib);


				cmd.Parameters.AddWithValue("cf_cstimp", objClasite.cf_cstimp);
				cmd.Parameters.AddWithValue("cf_bpisimp", objClasite.cf_bpisimp);
				cmd.Parameters.AddWithValue("cf_ppisimp", objClasite.cf_ppisimp);
				cmd.Parameters.AddWithValue("cf_bcofimp", objClasite.cf_bcofimp);
				cmd.Parameters.AddWithValue("cf_pcofimp", objClasite.cf_pcofimp);
				// As in excluiClasite, "OK" is returned whether or not a row matched.
				cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }

        }

        /// <summary>
        /// Inserts objClasite as a new clasite row with the same columns that alteraClasite
        /// updates, plus cf_codigo; if the database rejects the row, the error is logged and its
        /// text returned instead of "OK".
        /// </summary>
        public static String cadastraClasite(CL_Clasite objClasite, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd;
            try
            {
                Conn.Open();
                cmd = new NpgsqlCommand(
                                        "INSERT INTO clasite (cf_codigo, cf_bsstint, cf_alstint, cf_bsstext, " +
                                            "cf_alstext, cf_tipopro, cf_venda, cf_cstpise, cf_cstpiss, cf_incpis, cf_basepis, cf_aliqpis, cf_basecof, " +
                                            "cf_aliqcof, cf_tabpis, cf_aliqnac, cf_aliqimp, cf_incentr, cf_aliqest, cf_aliqmun, cf_descri, cf_cest, " +
											"cf_utrib, cf_cstimp, cf_bpisimp, cf_ppisimp, cf_bcofimp, cf_pcofimp " +
										") " +

                                    "VALUES (@cf_codigo, @cf_bsstint, @cf_alstint, @cf_bsstext, @cf_alstext, @cf_tipopro, @cf_venda, @cf_cstpise, " +
                                            "@cf_cstpiss, @cf_incpis, @cf_basepis, @cf_aliqpis, @cf_basecof, @cf_aliqcof, @cf_tabpis, " +
                                            "@cf_aliqnac, @cf_aliqimp, @cf_incentr, @cf_aliqest, @cf_aliqmun, @cf_descri, @cf_cest, @cf_utrib, " +
											"@cf_cstimp, @cf_bpisimp, @cf_ppisimp, @cf_bcofimp, @cf_pcofimp)", Conn);
                cmd.Parameters.AddWithValue("cf_codigo", objClasite.cf_codigo);
                cmd.Parameters.AddWithValue("cf_bsstint", objClasite.cf_bsstint);
                cmd.Parameters.AddWithValue("cf_alstint", objClasite.cf_alstint);
                cmd.Parameters.AddWithValue("cf_bsstext", objClasite.cf_bsstext);
                cmd.Parameters.AddWithValue("cf_alstext", objClasite.cf_alstext);
                cmd.Parameters.AddWithValue("cf_tipopro", objClasite.cf_tipopro);
                cmd.Parameters.AddWithValue("cf_venda", objClasite.cf_venda);
                cmd.Parameters.AddWithValue("cf_cstpise", objClasite.cf_cstpise);
                cmd.Parameters.AddWithValue("cf_cstpiss", objClasite.cf_cstpiss);
                cmd.Parameters.AddWithValue("cf_incpis", objClasite.cf_incpis);
                cmd.Parameters.AddWithValue("cf_basepis", objClasite.cf_basepis);
                cmd.Parameters.AddWithValue("cf_aliqpis", objClasite.cf_aliqpis);
                cmd.Parameters.AddWithValue("cf_basecof", objClasite.cf_basecof);
                cmd.Parameters.AddWithValue("cf_aliqcof", objClasite.cf_aliqcof);
                cmd.Parameters.AddWithValue("cf_tabpis", objClasite.cf_tabpis);
                cmd.Parameters.AddWithValue("cf_aliqnac", objClasite.cf_aliqnac);
                cmd.Parameters.AddWithValue("cf_aliqimp", objClasite.cf_aliqimp);
                cmd.Parameters.AddWithValue("cf_incentr", objClasite.cf_incentr);
                cmd.Parameters.AddWithValue("cf_aliqest", objClasite.cf_aliqest);
                cmd.Parameters.AddWithValue("cf_aliqmun", objClasite.cf_aliqmun);
                cmd.Parameters.AddWithValue("cf_descri", objClasite.cf_descri);
                cmd.Parameters.AddWithValue("cf_cest", objClasite.cf_cest);
                cmd.Parameters.AddWithValue("cf_utrib", objClasite.cf_utrib);

				cmd.Parameters.AddWithValue("cf_cstimp", objClasite.cf_cstimp);
				cmd.Parameters.AddWithValue("cf_bpisimp", objClasite.cf_bpisimp);
				cmd.Parameters.AddWithValue("cf_ppisimp", objClasite.cf_ppisimp);
				cmd.Parameters.AddWithValue("cf_bcofimp", objClasite.cf_bcofimp);
				cmd.Parameters.AddWithValue("cf_pcofimp", objClasite.cf_pcofimp);
				cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Lists clasite rows: every row when ncm is the empty string, otherwise those whose
        /// cf_codigo contains ncm anywhere. It returns an empty list when nothing matches and null
        /// when an exception occurs.
        /// </summary>
        public static List<CL_Clasite> listar(string ncm, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            String SQL = "";
            // Only the exact empty string selects every row; a null ncm takes the LIKE branch with
            // the pattern "%%", which matches every non-null code.
            if (ncm == "")
                SQL = "SELECT * FROM clasite";
            else
                SQL = "SELECT * FROM clasite WHERE cf_codigo LIKE @ncm";

            List<CL_Clasite> listaClasite = new List<CL_Clasite>();
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);
            // Wrapping in % makes it a substring match: ncm "8471" matches codes that start with,
            // contain or end with 8471.
            if (ncm != "")
                cmd.Parameters.AddWithValue("ncm", "%" + ncm + "%");
            try
            {
                Conn.Open();
                NpgsqlDataReader thisReader = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (thisReader.HasRows)
                {
                    // Each row is converted by the CL_Clasite constructor while the reader sits on
                    // it, so the objects are complete before the reader closes.
                    while (thisReader.Read())
                    {
                        CL_Clasite objClasite = new CL_Clasite(thisReader);
                        listaClasite.Add(objClasite);
                    }
                    thisReader.Close();
                    return listaClasite;
                }
                else
                {
                    return listaClasite;

                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null here, unlike the empty list for no matches, lets callers tell a failed
                // query from an empty result.
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            }

        }


    }


}
