/*
 * Reads and writes rows of the mov_debitos table in PostgreSQL through Npgsql, together with their
 * linked movim rows and hist_usuario entries. Every method first passes its con string to
 * DB_Funcoes.DesmontaConexao, rebuilds the shared Conexao.CONEXAO through Conexao.montaDAO, and
 * opens a new connection held in the static Conn property, closing it again in finally. The write
 * methods gravaMovDebito, alteraMovDebito and excluiMovDebito run their statements in one
 * transaction and return a string starting with "OK" on success, or the exception text otherwise.
 * The read methods return a number, list or object and signal failure with 0, -1 or null, after
 * passing the error to DB_Funcoes.gravaErro.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Static data access for debit and credit movements; every method reads the shared connection
    /// text through the static Conexao.CONEXAO.
    /// </summary>
    public class DB_MovDebitos : Conexao
    {
        /// <summary>
        /// Static connection that each method assigns a new instance to before use and closes in
        /// its finally block.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Computes the next db_id from the highest stored one. With a highest db_id of 41 it
        /// returns 42, with an empty table it returns 1, and it returns 0 when the query fails
        /// (after logging) or the reader yields no row. The result is only a prediction, because
        /// gravaMovDebito lets the database assign db_id through RETURNING.
        /// </summary>
        public static int buscaID(string con)
        {
            // Hands the caller's connection text to DesmontaConexao before montaDAO rebuilds
            // Conexao.CONEXAO. The new connection below uses that rebuilt string, so these two
            // calls must come first.
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Descending order with LIMIT 1 reads only the largest db_id.
            string query = "SELECT db_id FROM mov_debitos ORDER BY db_id DESC LIMIT 1";
            NpgsqlCommand Cmd = new NpgsqlCommand(query, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader RsPedido = Cmd.ExecuteReader(CommandBehavior.Default);
                if (RsPedido.HasRows)
                {
                    if (RsPedido.Read())
                        return Convert.ToInt32(RsPedido["db_id"]) + 1;

                    return 0;
                }
                // No rows means the table is empty, so numbering starts at 1.
                return 1;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // Failure returns 0 after the exception text is logged.
                return 0;
            }
            finally
            {
                // Closes only if Open succeeded, so a failed Open does not throw a second time
                // here.
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }
        /// <summary>
        /// Returns the balance of one db_forcod as credits minus debits, rounded to two places,
        /// counting only movements up to dataF when a date is given. The result is a boxed double
        /// when the code has movements, a boxed int 0 when it has none, and a boxed int -1 on
        /// error, so callers must convert the value rather than cast it.
        /// </summary>
        public static object buscaSaldo(int p_clicod, DateTime dataF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Each SUM adds only rows of its own type. A code with no 'C' rows gets a NULL credit,
            // which is read as 0 below.
            string query = "SELECT db_forcod, SUM(CASE WHEN db_tipo = 'D' THEN db_valor END) as debito, " +
                            "SUM(CASE WHEN db_tipo = 'C' THEN db_valor END) as credito FROM mov_debitos WHERE db_forcod=@db_forcod";

            // A dataF whose short date text is 01/01/0001, as DateTime's default value formats,
            // means no cutoff. Any other date limits the sums to rows with db_data on or before
            // it.
            if (dataF.ToShortDateString() != "01/01/0001")
            {
                query += " AND db_data<=@dataF";
            }

            // Grouping by the single filtered code yields at most one row.
            query += " GROUP BY db_forcod";

            NpgsqlCommand Cmd = new NpgsqlCommand(query, Conn);
            Cmd.Parameters.AddWithValue("db_forcod", p_clicod);
            // dataF is bound even when the date condition was left out of the query.
            Cmd.Parameters.AddWithValue("dataF", dataF);

            try
            {
                Conn.Open();
                NpgsqlDataReader RsPedido = Cmd.ExecuteReader(CommandBehavior.Default);

                if (RsPedido.HasRows)
                {
                    if (RsPedido.Read())
                    {

                        // Missing sums arrive as DBNull and count as 0.
                        double valCredito = RsPedido["credito"] is DBNull ? 0 : Convert.ToDouble(RsPedido["credito"]);
                        double valDebito = RsPedido["debito"] is DBNull ? 0 : Convert.ToDouble(RsPedido["debito"]);

                        RsPedido.Close();
                        // Negating debit minus credit gives credit minus debit. Debits of 150.50
                        // and credits of 200.00 give (150.50 - 200.00) * -1 = 49.50, while debits
                        // of 80 and no credits give -80.
                        return Math.Round((valDebito - valCredito) * -1, 2);
                    }
                    return -1;
                }
                // No rows, meaning no movements for this code in the date range, gives 0.
                return 0;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // Errors are logged and reported as -1, boxed as an int.
                return -1;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }
        /// <summary>
        /// Lists movements joined with their particip row (db_forcod=p_cod) and forma_pgto row
        /// (db_formapgto=f_codigo), ordered by date and then by id. p_clicod and formaPgto filter
        /// only when greater than 0, and tipo only when not empty, so listar(0, 0, "", con) returns
        /// every row with db_id above 0. The result is an empty list when nothing matches and null
        /// on error.
        /// </summary>
        public static List<CL_MovDebitos> listar(int p_clicod, int formaPgto, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // LEFT JOIN keeps movements whose code or payment form has no matching row. The fixed
            // db_id > 0 condition lets each optional filter be appended with AND.
            string query = "SELECT * FROM mov_debitos LEFT JOIN particip ON db_forcod=p_cod LEFT JOIN forma_pgto ON db_formapgto=f_codigo WHERE db_id > 0";

            if (p_clicod > 0)
                query += " AND db_forcod=@p_clicod";

            if (formaPgto > 0)
                query += " AND db_formapgto=@formaPgto";

            if (tipo != "" )
                query += " AND db_tipo=@tipo";
            
            query += " ORDER BY db_data, db_id";

            List<CL_MovDebitos> objList = new List<CL_MovDebitos>();

            NpgsqlCommand Cmd = new NpgsqlCommand(query, Conn);
            // All three parameters are bound whether or not their condition was appended.
            Cmd.Parameters.AddWithValue("p_clicod", p_clicod);
            Cmd.Parameters.AddWithValue("formaPgto", formaPgto);
            Cmd.Parameters.AddWithValue("tipo", tipo);

            try
            {
                Conn.Open();
                NpgsqlDataReader RsPedido = Cmd.ExecuteReader(CommandBehavior.Default);
                if (RsPedido.HasRows)
                {
                    while (RsPedido.Read())
                    {
                        // Each CL_MovDebitos is built from the reader's current row, joined
                        // columns included.
                        objList.Add(new CL_MovDebitos(RsPedido));
                    }
                    RsPedido.Close();
                    return objList;
                }
                return objList;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // Null, rather than an empty list, marks a failed query.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }
        /// <summary>
        /// Deletes one movement and the movim rows that point to it through mv_movdbid, and
        /// optionally records a hist_usuario entry, all in one transaction. Only objMovDeb.db_id is
        /// read from the movement. Returns "OK" after commit, or the exception text after rollback
        /// and logging.
        /// </summary>
        public static string excluiMovDebito(CL_MovDebitos objMovDeb, List<CL_Movim> objListMovim, CL_HistUsuario objHistUsuario, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The connection and transaction open before the try block, so a failure to connect
            // propagates to the caller instead of being returned as text.
            Conn.Open();
            NpgsqlTransaction transacao = Conn.BeginTransaction();

            try
            {
                #region movim

                // Both deletes run as one command that shares @db_id. The movim rows go first, so
                // none is left pointing at the removed movement.
                string queryMov = "DELETE FROM movim WHERE mv_movdbid=@db_id; DELETE FROM mov_debitos WHERE db_id=@db_id";

                NpgsqlCommand CmdMov = new NpgsqlCommand(queryMov, Conn, transacao);

                CmdMov.Parameters.AddWithValue("db_id", objMovDeb.db_id);

                // ExecuteScalar only runs the statements; its result is ignored.
                CmdMov.ExecuteScalar();

                #endregion

                #region Histórico usuário
                // The history entry is written only when one is supplied. It runs inside the same
                // transaction, so it is kept or discarded together with the deletes.
                if (objHistUsuario != null)
                {

                    string queryHist = "INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) " +
                                       "VALUES (@h_data, @h_usuario, @h_arquivo, @h_descrica)";

                    NpgsqlCommand CmdHist = new NpgsqlCommand(queryHist, Conn, transacao);

                    CmdHist.Parameters.AddWithValue("h_data", objHistUsuario.h_data);
                    CmdHist.Parameters.AddWithValue("h_usuario", objHistUsuario.h_usuario);
                    CmdHist.Parameters.AddWithValue("h_arquivo", objHistUsuario.h_arquivo);
                    CmdHist.Parameters.AddWithValue("h_descrica", objHistUsuario.h_descrica);

                    CmdHist.ExecuteScalar();

                }
                #endregion

                transacao.Commit();
                return "OK";
            }
            catch (Exception erro)
            {
                // Rollback undoes both deletes and the history insert before the error is logged
                // and its text returned.
                transacao.Rollback();
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Overwrites every editable column of the movement whose db_id equals objMovDeb.db_id,
        /// then updates its linked movim rows, all in one transaction. Returns "OK" after commit,
        /// or the logged exception text.
        /// </summary>
        public static string alteraMovDebito(CL_MovDebitos objMovDeb, List<CL_Movim> objListMovim, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlTransaction transacao = Conn.BeginTransaction();

                #region Debito

                // db_id itself is not changed; it only selects the row to update.
                string queryDebito = "UPDATE mov_debitos SET db_data=@db_data, db_forcod=@db_forcod, db_tipo=@db_tipo, db_valor=@db_valor, db_histori=@db_histori, db_codfil=@db_codfil, db_codint=@db_codint, " +
                                     "db_ctadeb=@db_ctadeb, db_ctacre=@db_ctacre, db_nota=@db_nota, db_serie=@db_serie, db_dtmov=@db_dtmov, db_tpnota=@db_tpnota, db_cfop=@db_cfop, db_pedido=@db_pedido, db_formapgto=@db_formapgto, db_ccusto=@db_ccusto " +
                                     "WHERE db_id=@db_id";

                NpgsqlCommand CmdDebito = new NpgsqlCommand(queryDebito, Conn, transacao);

                // Parameters are matched by name, so the order of these calls need not follow the
                // column order in the query.
                CmdDebito.Parameters.AddWithValue("db_data", objMovDeb.db_data);
                CmdDebito.Parameters.AddWithValue("db_forcod", objMovDeb.db_forcod);
                CmdDebito.Parameters.AddWithValue("db_tipo", objMovDeb.db_tipo);
                CmdDebito.Parameters.AddWithValue("db_valor", objMovDeb.db_valor);
                CmdDebito.Parameters.AddWithValue("db_histori", objMovDeb.db_histori);
                CmdDebito.Parameters.AddWithValue("db_codfil", objMovDeb.db_codfil);
                CmdDebito.Parameters.AddWithValue("db_codint", objMovDeb.db_codint);
                CmdDebito.Parameters.AddWithValue("db_ctadeb", objMovDeb.db_ctadeb);
                CmdDebito.Parameters.AddWithValue("db_ctacre", objMovDeb.db_ctacre);
                CmdDebito.Parameters.AddWithValue("db_serie", objMovDeb.db_serie);
                CmdDebito.Parameters.AddWithValue("db_dtmov", objMovDeb.db_dtmov);
                CmdDebito.Parameters.AddWithValue("db_nota", objMovDeb.db_nota);
                CmdDebito.Parameters.AddWithValue("db_tpnota", objMovDeb.db_tpnota);
                CmdDebito.Parameters.AddWithValue("db_cfop", objMovDeb.db_cfop);
                CmdDebito.Parameters.AddWithValue("db_pedido", objMovDeb.db_pedido);
                CmdDebito.Parameters.AddWithValue("db_formapgto", objMovDeb.db_formapgto);
                CmdDebito.Parameters.AddWithValue("db_ccusto", objMovDeb.db_ccusto);
                CmdDebito.Parameters.AddWithValue("db_id", objMovDeb.db_id);

                CmdDebito.ExecuteScalar();

                #endregion

                #region Movim de lançameto referente ao cheque gerado pelo movimento

                // A null list leaves the linked movim rows untouched.
                if (objListMovim != null)
                {
                    foreach (CL_Movim item in objListMovim)
                    {
                        // Rows are matched by mv_tipo together with mv_movdbid, not by mv_lcto, so
                        // each item rewrites every linked row of its type. Two items of the same
                        // type both hit the same rows, and the later one's values remain.
                        string queryMovim = "UPDATE movim SET mv_data=@mv_data, mv_valor=@mv_valor, " +
                                          "mv_hist1=@mv_hist1, mv_conta=@mv_conta, mv_dpto=@mv_dpto, mv_ccontra=@mv_ccontra " +
                                          "WHERE mv_tipo=@mv_tipo AND mv_movdbid=@mv_movdbid";

                        NpgsqlCommand CmdMovim = new NpgsqlCommand(queryMovim, Conn, transacao);

                        // mv_data is converted with Convert.ToDateTime before it is bound.
                        CmdMovim.Parameters.AddWithValue("mv_data", Convert.ToDateTime(item.mv_data));
                        CmdMovim.Parameters.AddWithValue("mv_valor", item.mv_valor);
                        CmdMovim.Parameters.AddWithValue("mv_hist1", item.mv_hist1);
                        CmdMovim.Parameters.AddWithValue("mv_conta", item.mv_conta);
                        CmdMovim.Parameters.AddWithValue("mv_dpto", item.mv_dpto);
                        CmdMovim.Parameters.AddWithValue("mv_ccontra", item.mv_ccontra);
                        CmdMovim.Parameters.AddWithValue("mv_tipo", item.mv_tipo);
                        CmdMovim.Parameters.AddWithValue("mv_movdbid", item.mv_movdbid);

                        CmdMovim.ExecuteScalar();

                    }
                }

                #endregion

                // Commit makes the movement and movim updates visible together.
                transacao.Commit();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Inserts a new movement, then its movim entries, then an optional history entry, all in
        /// one transaction. The movim entries are numbered from the next mv_lcto and tied to the
        /// movement through mv_movdbid. Returns "OK" followed by the new db_id, such as "OK57", so
        /// callers read the id from the text after the prefix. On error it returns the logged
        /// exception text.
        /// </summary>
        public static string gravaMovDebito(CL_MovDebitos objMovDeb, List<CL_Movim> objListMovim, CL_HistUsuario objHistUsuario, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlTransaction transacao = Conn.BeginTransaction();

                #region Debito

                // db_id is left out so the database assigns it. RETURNING sends the assigned value
                // back as a one-row result.
                string queryDebito = "INSERT INTO mov_debitos(" +
                                     "db_data, db_forcod, db_tipo, db_valor, db_histori, db_codfil, db_codint, " +
                                     "db_ctadeb, db_ctacre, db_nota, db_serie, db_dtmov, db_tpnota, db_cfop, db_pedido, db_formapgto, db_ccusto) VALUES (@db_data, @db_forcod, @db_tipo, @db_valor, @db_histori, @db_codfil, @db_codint, " +
                                     "@db_ctadeb, @db_ctacre, @db_nota, @db_serie, @db_dtmov, @db_tpnota, @db_cfop, @db_pedido, @db_formapgto, @db_ccusto) RETURNING db_id";

                NpgsqlCommand CmdDebito = new NpgsqlCommand(queryDebito, Conn, transacao);

                CmdDebito.Parameters.AddWithValue("db_data", objMovDeb.db_data);
                CmdDebito.Parameters.AddWithValue("db_forcod", objMovDeb.db_forcod);
                CmdDebito.Parameters.AddWithValue("db_tipo", objMovDeb.db_tipo);
                CmdDebito.Parameters.AddWithValue("db_valor", objMovDeb.db_valor);
                CmdDebito.Parameters.AddWithValue("db_histori", objMovDeb.db_histori);
                CmdDebito.Parameters.AddWithValue("db_codfil", objMovDeb.db_codfil);
                CmdDebito.Parameters.AddWithValue("db_codint", objMovDeb.db_codint);
                CmdDebito.Parameters.AddWithValue("db_ctadeb", objMovDeb.db_ctadeb);
                CmdDebito.Parameters.AddWithValue("db_ctacre", objMovDeb.db_ctacre);
                CmdDebito.Parameters.AddWithValue("db_serie", objMovDeb.db_serie);
                CmdDebito.Parameters.AddWithValue("db_dtmov", objMovDeb.db_dtmov);
                CmdDebito.Parameters.AddWithValue("db_tpnota", objMovDeb.db_tpnota);
                CmdDebito.Parameters.AddWithValue("db_cfop", objMovDeb.db_cfop);
                CmdDebito.Parameters.AddWithValue("db_nota", objMovDeb.db_nota);
                CmdDebito.Parameters.AddWithValue("db_pedido", objMovDeb.db_pedido);
                CmdDebito.Parameters.AddWithValue("db_formapgto", objMovDeb.db_formapgto);
                CmdDebito.Parameters.AddWithValue("db_ccusto", objMovDeb.db_ccusto);

                // ExecuteReader is used so the row produced by RETURNING can be read.
                NpgsqlDataReader rs = CmdDebito.ExecuteReader(CommandBehavior.Default);
                int db_id = 0;

                #endregion

                // The movim rows and the history entry are written only when the insert returned
                // its id; otherwise db_id stays 0.
                if (rs.HasRows && rs.Read())
                {
                    db_id = Convert.ToInt32(rs["db_id"]);
                    // The reader must be closed before another command runs on this connection,
                    // because Npgsql allows only one open reader per connection.
                    rs.Close();

                    #region Movim de lançameto referente ao cheque gerado pelo movimento

                    if (objListMovim != null)
                    {
                        #region Próximo lançamento

                        // Reads the highest mv_lcto inside the transaction to start numbering the
                        // new entries.
                        string queryCod = "SELECT mv_lcto FROM movim ORDER BY mv_lcto DESC limit 1";
                        NpgsqlCommand CmdCod = new NpgsqlCommand(queryCod, Conn, transacao);

                        int mv_id = 0;

                        rs = CmdCod.ExecuteReader(CommandBehavior.Default);
                        if (rs.HasRows)
                        {
                            if (rs.Read())
                            {
                                // A null value gives 0. Otherwise numbering continues from the
                                // highest value: a highest mv_lcto of 100 makes the first new
                                // entry 101.
                                mv_id = rs["mv_lcto"] is DBNull ? 0 : Convert.ToInt32(rs["mv_lcto"]) + 1;
                            }
                        }
                        else
                        {
                            // An empty movim table starts numbering at 1.
                            mv_id = 1;
                        }

                        // Closed before the inserts for the same one-reader reason.
                        rs.Close();

                        #endregion

                        // Each item becomes one movim row, and all of them share the new db_id in
                        // mv_movdbid.
                        foreach (CL_Movim item in objListMovim)
                        {
                            string queryMovim = "INSERT INTO movim(mv_lcto, mv_data, mv_conta, mv_valor, mv_tipo, " +
                                                "mv_indlcto, mv_ccontra, mv_hist1, mv_hist2, mv_hist3, mv_hist4, mv_hist5, " +
                                                "mv_hist6, mv_hist7, mv_hist8, mv_hist9, mv_hist10, mv_dpto, mv_altera, mv_arquiva, mv_vcto, " +
                                                "mv_compl, mv_pedido, mv_cfop, mv_qtdade, mv_unid, mv_codagro, " +
                                                "mv_codterc, mv_clasif, mv_frete, mv_aliqicm, mv_aliqipi, " +
                                                "mv_tpmov, mv_rpa, mv_importa, mv_lclvct, mv_movdig, " +
                                                "mv_lcsped, mv_gersped, mv_bsdacon, mv_vlpis, mv_vlcof, " +
                                                "mv_cnpj, mv_dacon, mv_nota, mv_serie, mv_emissao, mv_tpnota, " +
                                                "mv_emitent, mv_dalbetor, mv_usuario, mv_diaalt, " +
                                                "mv_clicod, mv_status, mv_bco, mv_ctabco, mv_documento, mv_formapgto, mv_chequecod, mv_duprecid, mv_duppagid, mv_nfid, mv_movdbid) " +
                                                "VALUES(@mv_lcto, @mv_data, @mv_conta, @mv_valor, @mv_tipo, " +
                                                "@mv_indlcto, @mv_ccontra, @mv_hist1, @mv_hist2, @mv_hist3, @mv_hist4, @mv_hist5, " +
                                                "@mv_hist6, @mv_hist7, @mv_hist8, @mv_hist9, @mv_hist10, @mv_dpto, @mv_altera, @mv_arquiva, " +
                                                "@mv_vcto, @mv_compl, @mv_pedido, @mv_cfop, @mv_qtdade, " +
                                                "@mv_unid, @mv_codagro,  @mv_codterc, @mv_clasif, " +
                                                "@mv_frete, @mv_aliqicm, @mv_aliqipi, @mv_tpmov, @mv_rpa, " +
                                                "@mv_importa, @mv_lclvct, @mv_movdig, @mv_lcsped, @mv_gersped, " +
                                                "@mv_bsdacon, @mv_vlpis, @mv_vlcof, @mv_cnpj, @mv_dacon, " +
                                                "@mv_nota, @mv_serie, @mv_emissao, @mv_tpnota, @mv_emitent, " +
                                                "@mv_dalbetor, @mv_usuario, @mv_diaalt, " +
                                                "@mv_clicod, @mv_status, @mv_bco, @mv_ctabco, @mv_documento, @mv_formapgto, @mv_chequecod, @mv_duprecid, @mv_duppagid, @mv_nfid, @mv_movdbid)";

                            NpgsqlCommand CmdMovim = new NpgsqlCommand(queryMovim, Conn, transacao);

                            CmdMovim.Parameters.AddWithValue("mv_lcto", mv_id);
                            CmdMovim.Parameters.AddWithValue("mv_data", Convert.ToDateTime(item.mv_data));
                            CmdMovim.Parameters.AddWithValue("mv_conta", item.mv_conta);
                            CmdMovim.Parameters.AddWithValue("mv_valor", item.mv_valor);
                            CmdMovim.Parameters.AddWithValue("mv_tipo", item.mv_tipo);
                            CmdMovim.Parameters.AddWithValue("mv_indlcto", item.mv_indlcto);
                            CmdMovim.Parameters.AddWithValue("mv_ccontra", item.mv_ccontra);
                            CmdMovim.Parameters.AddWithValue("mv_hist1", item.mv_hist1);
                            CmdMovim.Parameters.AddWithValue("mv_hist2", item.mv_hist2);
                            CmdMovim.Parameters.AddWithValue("mv_hist3", item.mv_hist3);
                            CmdMovim.Parameters.AddWithValue("mv_hist4", item.mv_hist4);
                            CmdMovim.Parameters.AddWithValue("mv_hist5", item.mv_hist5);
                            CmdMovim.Parameters.AddWithValue("mv_hist6", item.mv_hist6);
                            CmdMovim.Parameters.AddWithValue("mv_hist7", item.mv_hist7);
                            CmdMovim.Parameters.AddWithValue("mv_hist8", item.mv_hist8);
                            CmdMovim.Parameters.AddWithValue("mv_hist9", item.mv_hist9);
                            CmdMovim.Parameters.AddWithValue("mv_hist10", item.mv_hist10);
                            CmdMovim.Parameters.AddWithValue("mv_dpto", item.mv_dpto);
                            CmdMovim.Parameters.AddWithValue("mv_altera", item.mv_altera);
                            CmdMovim.Parameters.AddWithValue("mv_arquiva", item.mv_arquiva);
                            // An unset due date, whose short date text is 01/01/0001, falls back
                            // to the entry date.
                            CmdMovim.Parameters.AddWithValue("mv_vcto", item.mv_vcto.ToShortDateString() == "01/01/0001" ? Convert.ToDateTime(item.mv_data) : item.mv_vcto);
                            CmdMovim.Parameters.AddWithValue("mv_compl", item.mv_compl);
                            CmdMovim.Parameters.AddWithValue("mv_pedido", item.mv_pedido);
                            CmdMovim.Parameters.AddWithValue("mv_cfop", item.mv_cfop);
                            CmdMovim.Parameters.AddWithValue("mv_qtdade", item.mv_qtdade);
                            CmdMovim.Parameters.AddWithValue("mv_unid", item.mv_unid);
                            CmdMovim.Parameters.AddWithValue("mv_codagro", item.mv_codagro);
                            CmdMovim.Parameters.AddWithValue("mv_codterc", item.mv_codterc);
                            CmdMovim.Parameters.AddWithValue("mv_clasif", item.mv_clasif);
                            CmdMovim.Parameters.AddWithValue("mv_frete", item.mv_frete);
                            CmdMovim.Parameters.AddWithValue("mv_aliqicm", item.mv_aliqicm);
                            CmdMovim.Parameters.AddWithValue("mv_aliqipi", item.mv_aliqipi);
                            CmdMovim.Parameters.AddWithValue("mv_tpmov", item.mv_tpmov);
                            CmdMovim.Parameters.AddWithValue("mv_rpa", item.mv_rpa);
                            CmdMovim.Parameters.AddWithValue("mv_importa", item.mv_importa);
                            CmdMovim.Parameters.AddWithValue("mv_lclvct", item.mv_lclvct);
                            CmdMovim.Parameters.AddWithValue("mv_movdig", item.mv_movdig);
                            CmdMovim.Parameters.AddWithValue("mv_lcsped", item.mv_lcsped);
                            CmdMovim.Parameters.AddWithValue("mv_gersped", item.mv_gersped);
                            CmdMovim.Parameters.AddWithValue("mv_bsdacon", item.mv_bsdacon);
                            CmdMovim.Parameters.AddWithValue("mv_vlpis", item.mv_vlpis);
                            CmdMovim.Parameters.AddWithValue("mv_vlcof", item.mv_vlcof);
                            CmdMovim.Parameters.AddWithValue("mv_cnpj", item.mv_cnpj);
                            CmdMovim.Parameters.AddWithValue("mv_dacon", item.mv_dacon);
                            CmdMovim.Parameters.AddWithValue("mv_nota", item.mv_nota);
                            CmdMovim.Parameters.AddWithValue("mv_serie", item.mv_serie);
                            CmdMovim.Parameters.AddWithValue("mv_emissao", item.mv_emissao);
                            CmdMovim.Parameters.AddWithValue("mv_tpnota", item.mv_tpnota);
                            CmdMovim.Parameters.AddWithValue("mv_emitent", item.mv_emitent);
                            CmdMovim.Parameters.AddWithValue("mv_dalbetor", item.mv_dalbetor);
                            CmdMovim.Parameters.AddWithValue("mv_usuario", item.mv_usuario);
                            // mv_diaalt is always written as null on insert.
                            CmdMovim.Parameters.AddWithValue("mv_diaalt", null);
                            CmdMovim.Parameters.AddWithValue("mv_clicod", item.mv_clicod);
                            CmdMovim.Parameters.AddWithValue("mv_status", item.mv_status);
                            CmdMovim.Parameters.AddWithValue("mv_bco", item.mv_bco);
                            CmdMovim.Parameters.AddWithValue("mv_ctabco", item.mv_ctabco);
                            CmdMovim.Parameters.AddWithValue("mv_documento", item.mv_documento);
                            CmdMovim.Parameters.AddWithValue("mv_formapgto", item.mv_formapgto);
                            // A zero is sent as null and any other value as its decimal text, so
                            // zero means no link for mv_chequecod, mv_duprecid, mv_duppagid and
                            // mv_nfid.
                            CmdMovim.Parameters.AddWithValue("mv_chequecod", item.mv_chequecod == 0 ? null : item.mv_chequecod.ToString());
                            CmdMovim.Parameters.AddWithValue("mv_duprecid", item.mv_duprecid == 0 ? null : item.mv_duprecid.ToString());
                            CmdMovim.Parameters.AddWithValue("mv_duppagid", item.mv_duppagid == 0 ? null : item.mv_duppagid.ToString());
                            CmdMovim.Parameters.AddWithValue("mv_nfid", item.mv_nfid == 0 ? null : item.mv_nfid.ToString());
                            CmdMovim.Parameters.AddWithValue("mv_movdbid", db_id);
                            CmdMovim.ExecuteScalar();
                            // Each entry takes the next number: starting at 101, three items get
                            // 101, 102 and 103.
                            ++mv_id;
                        }
                    }
                    #endregion

                    #region Histórico usuário
                    // Written after the movim rows, inside the same transaction.
                    if (objHistUsuario != null)
                    {

                        string queryHist = "INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) " +
                                           "VALUES (@h_data, @h_usuario, @h_arquivo, @h_descrica)";

                        NpgsqlCommand CmdHist = new NpgsqlCommand(queryHist, Conn, transacao);

                        CmdHist.Parameters.AddWithValue("h_data", objHistUsuario.h_data);
                        CmdHist.Parameters.AddWithValue("h_usuario", objHistUsuario.h_usuario);
                        CmdHist.Parameters.AddWithValue("h_arquivo", objHistUsuario.h_arquivo);
                        CmdHist.Parameters.AddWithValue("h_descrica", objHistUsuario.h_descrica);

                        CmdHist.ExecuteScalar();

                    }
                    #endregion
                }

                transacao.Commit();
                return "OK" + db_id;
            }
            catch (Exception erro)
            {

                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        /// <summary>
        /// Loads one movement by db_id with the same joins as listar. Returns it, or null when no
        /// row matches or the query fails.
        /// </summary>
        public static CL_MovDebitos buscaMovDebitos(int id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string query = "SELECT * FROM mov_debitos LEFT JOIN particip ON db_forcod=p_cod LEFT JOIN forma_pgto ON db_formapgto=f_codigo WHERE db_id=@db_id";
            NpgsqlCommand Cmd = new NpgsqlCommand(query, Conn);
            Cmd.Parameters.AddWithValue("db_id", id);

            try
            {
                Conn.Open();

                NpgsqlDataReader rs = Cmd.ExecuteReader(CommandBehavior.Default);
                if (rs.HasRows)
                {
                    if (rs.Read())
                    {
                        // The object is built while the reader is still open; the finally block
                        // then closes the connection.
                        return new CL_MovDebitos(rs);
                    }
                    return null;
                }
                return null;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }    
    }
}
