/*
 * Reads and writes rows of the PostgreSQL movim table through Npgsql. It inserts debit and credit
 * pairs, updates and deletes them, and queries them for balances, day totals, next numbers and
 * report lists. Each method starts the same way: it passes its connection argument to
 * DB_Funcoes.DesmontaConexao, rebuilds Conexao.CONEXAO with montaDAO, puts a new NpgsqlConnection
 * into the shared static Conn, runs its SQL and closes Conn in finally. Writers run inside one
 * transaction and return "OK" or the exception text. Readers return a value, a list or an object,
 * and give null or a negative sentinel number on failure, after logging the error through
 * DB_Funcoes.gravaErro.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Npgsql;

namespace BANCO
{
    /// <summary>
    /// Inherits Conexao but works only through static members: every method here is static and uses
    /// Conexao.CONEXAO and the Conn property, so the shown code never creates an instance.
    /// </summary>
    public class DB_Movim : Conexao
    {
        /// <summary>
        /// Every method assigns a fresh NpgsqlConnection here, opens it and closes it in its own
        /// finally block. The property therefore refers to the connection of the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Inserts up to two movim rows in one transaction, the debit object first and the credit
        /// object second. It takes the highest mv_lcto in the table plus one for the debit row and
        /// the number after that for the credit row. A null object is skipped, and with both null
        /// only the lookup runs before an empty commit. Returns "OK" after the commit, otherwise
        /// the exception text.
        /// </summary>
        public static string gravaLcto(CLASSE.CL_Movim objContaDeb, CLASSE.CL_Movim objContaCre, string con)
        {

            // The con argument goes to DB_Funcoes.DesmontaConexao first, and Conexao.CONEXAO is
            // then rebuilt by montaDAO. The connection created next reads that static string, so
            // this order must hold before the connection is built.
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Open runs before the try block, so a failure to open propagates to the caller. It is
            // not logged and returned as text like the other errors in this method.
            Conn.Open();
            // Both inserts are bound to this transaction, so either both rows are stored or
            // neither is.
            var t = Conn.BeginTransaction();
            try
            {

                // DMY makes the session read date text as day, month, year, and the setting stays
                // on this connection for the statements that follow. Ordering by mv_lcto
                // descending with limit 1 yields the current highest number.
                var sql = "set datestyle to 'DMY'; SELECT mv_lcto FROM movim ORDER BY mv_lcto DESC limit 1";
                int lcto = 0;
                var cmd = new NpgsqlCommand(sql, Conn);
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The next number is the highest plus one. A top value of 41 gives 42 for
                        // the debit row and, after the increment further down, 43 for the credit
                        // row. A NULL in the top row gives 0.
                        lcto = dr["mv_lcto"] is DBNull ? 0 : Convert.ToInt32(dr["mv_lcto"]) + 1;
                    }
                }
                else
                {
                    // An empty movim table starts the numbering at 1.
                    lcto = 1;
                }
                // The reader must be closed before another command runs on the same connection,
                // because Npgsql allows only one open reader per connection.
                dr.Close();

                // The column list and the VALUES list have the same order and names. Each @name is
                // bound by name through AddWithValue, not by position, so adding a column means
                // extending both lists and both parameter blocks.
                var sqlGrava =
                "INSERT INTO movim(" +
                "mv_lcto, mv_data, mv_conta, mv_valor, mv_tipo, " +
                "mv_indlcto, mv_ccontra, mv_hist1, mv_hist2, mv_hist3, " +
                "mv_hist4, mv_hist5, mv_hist6, mv_hist7, mv_hist8, " +
                "mv_hist9, mv_hist10, mv_dpto, mv_altera, mv_arquiva, " +
                "mv_vcto, mv_compl, mv_pedido, mv_cfop, mv_qtdade, " +
                "mv_unid, mv_codagro, mv_codterc, mv_clasif, mv_frete, " +
                "mv_aliqicm, mv_aliqipi, mv_tpmov, mv_rpa, mv_importa, " +
                "mv_lclvct, mv_movdig, mv_lcsped, mv_gersped, mv_bsdacon, " +
                "mv_vlpis, mv_vlcof, mv_cnpj, mv_dacon, mv_nota, " +
                "mv_serie, mv_emissao, mv_tpnota, mv_emitent, mv_dalbetor, " +
                "mv_usuario, mv_diaalt, mv_clicod, mv_status, mv_bco, " +
                "mv_ctabco, mv_documento, mv_formapgto, mv_chequecod, mv_duprecid, " +
                "mv_duppagid, mv_nfid, mv_caddup, mv_deposito, mv_movcrid, " +
                "mv_pgnotaid)" +
                " VALUES(@mv_lcto, @mv_data, @mv_conta, @mv_valor, @mv_tipo, " +
                "@mv_indlcto, @mv_ccontra, @mv_hist1, @mv_hist2, @mv_hist3, " +
                "@mv_hist4, @mv_hist5, @mv_hist6, @mv_hist7, @mv_hist8, " +
                "@mv_hist9, @mv_hist10, @mv_dpto, @mv_altera, @mv_arquiva, " +
                "@mv_vcto, @mv_compl, @mv_pedido, @mv_cfop, @mv_qtdade, " +
                "@mv_unid, @mv_codagro,  @mv_codterc, @mv_clasif, @mv_frete, " +
                "@mv_aliqicm, @mv_aliqipi, @mv_tpmov, @mv_rpa, @mv_importa, " +
                "@mv_lclvct, @mv_movdig, @mv_lcsped, @mv_gersped, @mv_bsdacon, " +
                "@mv_vlpis, @mv_vlcof, @mv_cnpj, @mv_dacon, @mv_nota, " +
                "@mv_serie, @mv_emissao, @mv_tpnota, @mv_emitent, @mv_dalbetor, " +
                "@mv_usuario, @mv_diaalt, @mv_clicod, @mv_status, @mv_bco, " +
                "@mv_ctabco, @mv_documento, @mv_formapgto, @mv_chequecod, @mv_duprecid, " +
                "@mv_duppagid, @mv_nfid, @mv_caddup, @mv_deposito, @mv_movcrid, " +
                "@mv_pgnotaid)";


                // This command is enlisted in transaction t, so its insert is discarded if the
                // commit further down is never reached.
                cmd = new NpgsqlCommand(sqlGrava, Conn, t);
                if (objContaDeb != null)
                {
                    // The number comes from the lookup above, not from the object; any mv_lcto
                    // already set on the object is ignored.
                    cmd.Parameters.AddWithValue("mv_lcto", lcto);

                    // A date string equal to 01/01/0001, or made only of slashes such as "//", is
                    // stored as NULL. Any other text is parsed by Convert.ToDateTime with the
                    // current culture. Text that fails to parse throws into the catch block, so
                    // nothing is committed.
                    if (objContaDeb.mv_data == "01/01/0001" || objContaDeb.mv_data.Replace("/", "") == "" || objContaDeb.mv_data == null)
                    { cmd.Parameters.AddWithValue("mv_data", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_data", Convert.ToDateTime(objContaDeb.mv_data)); }

                    // mv_conta, mv_valor and mv_tipo are copied as given. buscaSaldo and
                    // calculaSaldoInicial later count mv_tipo 'D' as debit and 'C' as credit, so a
                    // row with any other type value shows up in neither balance.
                    cmd.Parameters.AddWithValue("mv_conta", objContaDeb.mv_conta);
                    cmd.Parameters.AddWithValue("mv_valor", objContaDeb.mv_valor);
                    cmd.Parameters.AddWithValue("mv_tipo", objContaDeb.mv_tipo);
                    cmd.Parameters.AddWithValue("mv_indlcto", objContaDeb.mv_indlcto);
                    cmd.Parameters.AddWithValue("mv_ccontra", objContaDeb.mv_ccontra);
                    cmd.Parameters.AddWithValue("mv_hist1", objContaDeb.mv_hist1);
                    cmd.Parameters.AddWithValue("mv_hist2", objContaDeb.mv_hist2);
                    cmd.Parameters.AddWithValue("mv_hist3", objContaDeb.mv_hist3);
                    cmd.Parameters.AddWithValue("mv_hist4", objContaDeb.mv_hist4);
                    cmd.Parameters.AddWithValue("mv_hist5", objContaDeb.mv_hist5);
                    cmd.Parameters.AddWithValue("mv_hist6", objContaDeb.mv_hist6);
                    cmd.Parameters.AddWithValue("mv_hist7", objContaDeb.mv_hist7);
                    cmd.Parameters.AddWithValue("mv_hist8", objContaDeb.mv_hist8);
                    cmd.Parameters.AddWithValue("mv_hist9", objContaDeb.mv_hist9);
                    cmd.Parameters.AddWithValue("mv_hist10", objContaDeb.mv_hist10);
                    cmd.Parameters.AddWithValue("mv_dpto", objContaDeb.mv_dpto);
                    cmd.Parameters.AddWithValue("mv_altera", objContaDeb.mv_altera);
                    cmd.Parameters.AddWithValue("mv_arquiva", objContaDeb.mv_arquiva);
                    // mv_vcto is a DateTime, so an unset value is DateTime.MinValue. When its
                    // short date text in the current culture reads 01/01/0001, the column gets
                    // NULL instead of that year-one date.
                    if (objContaDeb.mv_vcto.ToShortDateString() == "01/01/0001")
                    { cmd.Parameters.AddWithValue("mv_vcto", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_vcto", objContaDeb.mv_vcto); }
                    cmd.Parameters.AddWithValue("mv_compl", objContaDeb.mv_compl);
                    cmd.Parameters.AddWithValue("mv_pedido", objContaDeb.mv_pedido);
                    cmd.Parameters.AddWithValue("mv_cfop", objContaDeb.mv_cfop);
                    cmd.Parameters.AddWithValue("mv_qtdade", objContaDeb.mv_qtdade);
                    cmd.Parameters.AddWithValue("mv_unid", objContaDeb.mv_unid);
                    cmd.Parameters.AddWithValue("mv_codagro", objContaDeb.mv_codagro);
                    cmd.Parameters.AddWithValue("mv_codterc", objContaDeb.mv_codterc);
                    cmd.Parameters.AddWithValue("mv_clasif", objContaDeb.mv_clasif);
                    cmd.Parameters.AddWithValue("mv_frete", objContaDeb.mv_frete);
                    cmd.Parameters.AddWithValue("mv_aliqicm", objContaDeb.mv_aliqicm);
                    cmd.Parameters.AddWithValue("mv_aliqipi", objContaDeb.mv_aliqipi);
                    cmd.Parameters.AddWithValue("mv_tpmov", objContaDeb.mv_tpmov);
                    cmd.Parameters.AddWithValue("mv_rpa", objContaDeb.mv_rpa);
                    cmd.Parameters.AddWithValue("mv_importa", objContaDeb.mv_importa);
                    cmd.Parameters.AddWithValue("mv_lclvct", objContaDeb.mv_lclvct);
                    cmd.Parameters.AddWithValue("mv_movdig", objContaDeb.mv_movdig);
                    cmd.Parameters.AddWithValue("mv_lcsped", objContaDeb.mv_lcsped);
                    cmd.Parameters.AddWithValue("mv_gersped", objContaDeb.mv_gersped);
                    cmd.Parameters.AddWithValue("mv_bsdacon", objContaDeb.mv_bsdacon);
                    cmd.Parameters.AddWithValue("mv_vlpis", objContaDeb.mv_vlpis);
                    cmd.Parameters.AddWithValue("mv_vlcof", objContaDeb.mv_vlcof);
                    cmd.Parameters.AddWithValue("mv_cnpj", objContaDeb.mv_cnpj);
                    cmd.Parameters.AddWithValue("mv_dacon", objContaDeb.mv_dacon);
                    cmd.Parameters.AddWithValue("mv_nota", objContaDeb.mv_nota);
                    cmd.Parameters.AddWithValue("mv_serie", objContaDeb.mv_serie);
                    cmd.Parameters.AddWithValue("mv_emissao", objContaDeb.mv_emissao);
                    cmd.Parameters.AddWithValue("mv_tpnota", objContaDeb.mv_tpnota);
                    cmd.Parameters.AddWithValue("mv_emitent", objContaDeb.mv_emitent);
                    cmd.Parameters.AddWithValue("mv_dalbetor", objContaDeb.mv_dalbetor);
                    cmd.Parameters.AddWithValue("mv_usuario", objContaDeb.mv_usuario);
                    // mv_diaalt is always written as NULL on insert; only atualizaMovim and
                    // alteraLcto fill it.
                    cmd.Parameters.AddWithValue("mv_diaalt", DBNull.Value);
                    cmd.Parameters.AddWithValue("mv_clicod", objContaDeb.mv_clicod);
                    cmd.Parameters.AddWithValue("mv_status", objContaDeb.mv_status);
                    // An empty or null mv_bco is stored as NULL rather than as an empty string.
                    if (objContaDeb.mv_bco == "" || objContaDeb.mv_bco == null)
                    { cmd.Parameters.AddWithValue("mv_bco", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_bco", objContaDeb.mv_bco); }

                    cmd.Parameters.AddWithValue("mv_bco", objContaDeb.mv_bco);
                    cmd.Parameters.AddWithValue("mv_ctabco", objContaDeb.mv_ctabco);
                    cmd.Parameters.AddWithValue("mv_documento", objContaDeb.mv_documento);
                    cmd.Parameters.AddWithValue("mv_formapgto", objContaDeb.mv_formapgto);
                    // Zero in mv_chequecod, and in each of the id fields that follow, means no
                    // linked record and is written as NULL. Any nonzero value is stored as given.
                    if (objContaDeb.mv_chequecod == 0)
                    { cmd.Parameters.AddWithValue("mv_chequecod", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_chequecod", objContaDeb.mv_chequecod); }


                    if (objContaDeb.mv_duprecid == 0)
                    { cmd.Parameters.AddWithValue("mv_duprecid", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_duprecid", objContaDeb.mv_duprecid); }
                    if (objContaDeb.mv_duppagid == 0)
                    { cmd.Parameters.AddWithValue("mv_duppagid", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_duppagid", objContaDeb.mv_duppagid); }



                    if (objContaDeb.mv_nfid == 0)
                    { cmd.Parameters.AddWithValue("mv_nfid", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_nfid", objContaDeb.mv_nfid); }



                    // mv_caddup and mv_deposito are copied as they are. atualizaMovim and attMovID
                    // filter on mv_caddup, and recebiveis tests mv_deposito='S'.
                    cmd.Parameters.AddWithValue("mv_caddup", objContaDeb.mv_caddup);
                    cmd.Parameters.AddWithValue("mv_deposito", objContaDeb.mv_deposito);
                    if (objContaDeb.mv_movcrid == 0)
                    { cmd.Parameters.AddWithValue("mv_movcrid", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_movcrid", objContaDeb.mv_movcrid); }

                    if (objContaDeb.mv_pgnotaid == 0)
                    { cmd.Parameters.AddWithValue("mv_pgnotaid", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_pgnotaid", objContaDeb.mv_pgnotaid); }


                    // ExecuteScalar runs the INSERT and its result is not used. The increment
                    // hands the next number to the credit row, so a full pair gets consecutive
                    // mv_lcto values.
                    cmd.ExecuteScalar();
                    lcto++;
                }

                // When the debit object was null, lcto was never incremented, so the credit row
                // takes the base number itself, e.g. 42 instead of 43.
                if (objContaCre != null)
                {
                    // A new command is needed because the first one already holds a complete
                    // parameter set under the same names. It reuses the same SQL and the same
                    // transaction.
                    cmd = new NpgsqlCommand(sqlGrava, Conn, t);
                    cmd.Parameters.AddWithValue("mv_lcto", lcto);
                    if (objContaCre.mv_data == "01/01/0001" || objContaCre.mv_data.Replace("/", "") == "" || objContaCre.mv_data == null)
                    { cmd.Parameters.AddWithValue("mv_data", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_data", Convert.ToDateTime(objContaCre.mv_data)); }
                    cmd.Parameters.AddWithValue("mv_conta", objContaCre.mv_conta);
                    cmd.Parameters.AddWithValue("mv_valor", objContaCre.mv_valor);
                    cmd.Parameters.AddWithValue("mv_tipo", objContaCre.mv_tipo);
                    cmd.Parameters.AddWithValue("mv_indlcto", objContaCre.mv_indlcto);
                    cmd.Parameters.AddWithValue("mv_ccontra", objContaCre.mv_ccontra);
                    cmd.Parameters.AddWithValue("mv_hist1", objContaCre.mv_hist1);
                    cmd.Parameters.AddWithValue("mv_hist2", objContaCre.mv_hist2);
                    cmd.Parameters.AddWithValue("mv_hist3", objContaCre.mv_hist3);
                    cmd.Parameters.AddWithValue("mv_hist4", objContaCre.mv_hist4);
                    cmd.Parameters.AddWithValue("mv_hist5", objContaCre.mv_hist5);
                    cmd.Parameters.AddWithValue("mv_hist6", objContaCre.mv_hist6);
                    cmd.Parameters.AddWithValue("mv_hist7", objContaCre.mv_hist7);
                    cmd.Parameters.AddWithValue("mv_hist8", objContaCre.mv_hist8);
                    cmd.Parameters.AddWithValue("mv_hist9", objContaCre.mv_hist9);
                    cmd.Parameters.AddWithValue("mv_hist10", objContaCre.mv_hist10);
                    cmd.Parameters.AddWithValue("mv_dpto", objContaCre.mv_dpto);
                    cmd.Parameters.AddWithValue("mv_altera", objContaCre.mv_altera);
                    cmd.Parameters.AddWithValue("mv_arquiva", objContaCre.mv_arquiva);
                    if (objContaCre.mv_vcto.ToShortDateString() == "01/01/0001")
                    { cmd.Parameters.AddWithValue("mv_vcto", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_vcto", objContaCre.mv_vcto); }                    
                    cmd.Parameters.AddWithValue("mv_compl", objContaCre.mv_compl);
                    cmd.Parameters.AddWithValue("mv_pedido", objContaCre.mv_pedido);
                    cmd.Parameters.AddWithValue("mv_cfop", objContaCre.mv_cfop);
                    cmd.Parameters.AddWithValue("mv_qtdade", objContaCre.mv_qtdade);
                    cmd.Parameters.AddWithValue("mv_unid", objContaCre.mv_unid);
                    cmd.Parameters.AddWithValue("mv_codagro", objContaCre.mv_codagro);
                    cmd.Parameters.AddWithValue("mv_codterc", objContaCre.mv_codterc);
                    cmd.Parameters.AddWithValue("mv_clasif", objContaCre.mv_clasif);
                    cmd.Parameters.AddWithValue("mv_frete", objContaCre.mv_frete);
                    cmd.Parameters.AddWithValue("mv_aliqicm", objContaCre.mv_aliqicm);
                    cmd.Parameters.AddWithValue("mv_aliqipi", objContaCre.mv_aliqipi);
                    cmd.Parameters.AddWithValue("mv_tpmov", objContaCre.mv_tpmov);
                    cmd.Parameters.AddWithValue("mv_rpa", objContaCre.mv_rpa);
                    cmd.Parameters.AddWithValue("mv_importa", objContaCre.mv_importa);
                    cmd.Parameters.AddWithValue("mv_lclvct", objContaCre.mv_lclvct);
                    cmd.Parameters.AddWithValue("mv_movdig", objContaCre.mv_movdig);
                    cmd.Parameters.AddWithValue("mv_lcsped", objContaCre.mv_lcsped);
                    cmd.Parameters.AddWithValue("mv_gersped", objContaCre.mv_gersped);
                    cmd.Parameters.AddWithValue("mv_bsdacon", objContaCre.mv_bsdacon);
                    cmd.Parameters.AddWithValue("mv_vlpis", objContaCre.mv_vlpis);
                    cmd.Parameters.AddWithValue("mv_vlcof", objContaCre.mv_vlcof);
                    cmd.Parameters.AddWithValue("mv_cnpj", objContaCre.mv_cnpj);
                    cmd.Parameters.AddWithValue("mv_dacon", objContaCre.mv_dacon);
                    cmd.Parameters.AddWithValue("mv_nota", objContaCre.mv_nota);
                    cmd.Parameters.AddWithValue("mv_serie", objContaCre.mv_serie);
                    cmd.Parameters.AddWithValue("mv_emissao", objContaCre.mv_emissao);
                    cmd.Parameters.AddWithValue("mv_tpnota", objContaCre.mv_tpnota);
                    cmd.Parameters.AddWithValue("mv_emitent", objContaCre.mv_emitent);
                    cmd.Parameters.AddWithValue("mv_dalbetor", objContaCre.mv_dalbetor);
                    cmd.Parameters.AddWithValue("mv_usuario", objContaCre.mv_usuario);
                    cmd.Parameters.AddWithValue("mv_diaalt", DBNull.Value);
                    cmd.Parameters.AddWithValue("mv_clicod", objContaCre.mv_clicod);
                    cmd.Parameters.AddWithValue("mv_status", objContaCre.mv_status);
                    if (objContaCre.mv_bco == "" || objContaCre.mv_bco == null)
                    { cmd.Parameters.AddWithValue("mv_bco", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_bco", objContaCre.mv_bco); }

                    cmd.Parameters.AddWithValue("mv_ctabco", objContaCre.mv_ctabco);
                    cmd.Parameters.AddWithValue("mv_documento", objContaCre.mv_documento);
                    cmd.Parameters.AddWithValue("mv_formapgto", objContaCre.mv_formapgto);
                    if (objContaCre.mv_chequecod == 0)
                    { cmd.Parameters.AddWithValue("mv_chequecod", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_chequecod", objContaCre.mv_chequecod); }


                    if (objContaCre.mv_duprecid == 0)
                    { cmd.Parameters.AddWithValue("mv_duprecid", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_duprecid", objContaCre.mv_duprecid); }
                    if (objContaCre.mv_duppagid == 0)
                    { cmd.Parameters.AddWithValue("mv_duppagid", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_duppagid", objContaCre.mv_duppagid); }



                    if (objContaCre.mv_nfid == 0)
                    { cmd.Parameters.AddWithValue("mv_nfid", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_nfid", objContaCre.mv_nfid); }



                    cmd.Parameters.AddWithValue("mv_caddup", objContaCre.mv_caddup);
                    cmd.Parameters.AddWithValue("mv_deposito", objContaCre.mv_deposito);
                    if (objContaCre.mv_movcrid == 0)
                    { cmd.Parameters.AddWithValue("mv_movcrid", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_movcrid", objContaCre.mv_movcrid); }

                    if (objContaCre.mv_pgnotaid == 0)
                    { cmd.Parameters.AddWithValue("mv_pgnotaid", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_pgnotaid", objContaCre.mv_pgnotaid); }



                    cmd.ExecuteScalar();
                }
                // The commit is reached only after both inserts succeed. An exception jumps past
                // it, and closing the connection in finally ends the transaction uncommitted, so
                // neither row is kept.
                t.Commit();

                // Callers test for the exact text "OK"; every failure returns the exception text
                // instead.
                return "OK";

            }
            catch (Exception erro)
            {
                // The full exception text is logged through DB_Funcoes.gravaErro and then returned
                // to the caller as the result string.
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }

            finally
            {
                // Close runs whether the try returned or threw, so each call releases its
                // connection. The State check skips a connection that is not open.
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /// <summary>
        /// Returns debits minus credits of one account between dataI and dataF, both inclusive.
        /// Type and date are tested inside each CASE, so rows outside the period become NULL and
        /// SUM skips them. For example, 500 of D and 200 of C in the period give 300, and a credit
        /// surplus gives a negative value.
        /// </summary>
        public static double buscaSaldo(string conta, DateTime dataI, DateTime dataF, string con)
        {
            
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            Conn.Open();
            // mv_conta>=@conta AND mv_conta<=@conta matches exactly the given account. An
            // aggregate without GROUP BY always returns one row, so when no movim rows match, both
            // sums are NULL and the result is 0.
            var sql = "SELECT SUM(CASE WHEN mv_tipo = 'D' AND mv_data >= @dataI AND mv_data <= @dataF THEN mv_valor END) as debitoper, " +
                       "SUM(CASE WHEN mv_tipo = 'C' AND mv_data >= @dataI AND mv_data <= @dataF THEN mv_valor END) as creditoper " +
                       "FROM movim WHERE mv_conta>=@conta AND mv_conta<=@conta";
            var cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("conta", conta);
            try
            {
                // The connection was opened before the try, so only the query and the reading are
                // covered by the catch here.
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // A NULL sum stands for no movement of that type and counts as 0.
                        double cred = dr["creditoper"] is DBNull ? 0 : Convert.ToDouble(dr["creditoper"]);
                        return (dr["debitoper"] is DBNull ? 0 : Convert.ToDouble(dr["debitoper"])) - cred;
                    }
                    else
                    {
                        // -0.00001 marks a failed read so callers can tell it from a real zero
                        // balance; the catch below returns the same value.
                        return -0.00001;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return -0.00001;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /// <summary>
        /// Updates the debit row and the credit row of an existing movement and writes one
        /// hist_usuario row for each, all in one transaction. Each update sets the same column list
        /// from its own object. Rows are picked by the key chosen below plus the mv_tipo of that
        /// object, and optionally by mv_caddup. Both objects are dereferenced, so a null one ends
        /// in the catch block and its exception text is returned.
        /// </summary>
        public static string atualizaMovim(CLASSE.CL_Movim objDebito, CLASSE.CL_Movim objCredito, string caddup, string u_email, string con)
        {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            Conn.Open();
            var t = Conn.BeginTransaction();

            try
            {
                // DEBITO
                var sql =
                "set datestyle to 'DMY'; " +
                "UPDATE movim " +
                "SET mv_data=@mv_data,  mv_valor=@mv_valor,  mv_hist1=@mv_hist1,  mv_hist2=@mv_hist2, " +
                "    mv_hist3=@mv_hist3, mv_hist4=@mv_hist4,  mv_hist5=@mv_hist5,  mv_hist6=@mv_hist6, " +
                "    mv_hist7=@mv_hist7, mv_hist8=@mv_hist8,  mv_hist9=@mv_hist9,  mv_hist10=@mv_hist10, " +
                "    mv_arquiva=@mv_arquiva, mv_indlcto=@mv_indlcto, mv_diaalt=@mv_diaalt, mv_conta=@mv_conta,  " +
                "    mv_ccontra=@mv_ccontra, mv_dpto=@mv_dpto, mv_vcto=@mv_vcto, mv_documento=@mv_documento," +
                "    mv_formapgto=@mv_formapgto";
                // The WHERE key is chosen by priority: a nonzero mv_duppagid wins, then a nonzero
                // mv_lclvct, otherwise the single mv_lcto. For example, mv_duppagid 0 with
                // mv_lclvct 15 updates every row with mv_lclvct 15 and the same mv_tipo, not just
                // one.
                if (objDebito.mv_duppagid != 0)
                { sql += " WHERE mv_duppagid=@mv_duppagid"; }
                else if (objDebito.mv_lclvct != 0)
                { sql += " WHERE mv_lclvct=@mv_lclvct"; }
                else
                { sql += " WHERE mv_lcto=@mv_lcto"; }
                // Filtering by mv_tipo keeps the debit update away from credit rows that share the
                // same key.
                sql += " AND mv_tipo=@mv_tipo";
                // An empty caddup drops this filter. The caddup parameter is still added further
                // down, and the SQL then simply does not refer to it.
                if (caddup != "")
                { sql += " AND mv_caddup=@caddup"; }
                var cmd = new NpgsqlCommand(sql, Conn, t);

                // Same empty-date rule as the insert, but Trim also treats a string of slashes and
                // spaces as empty.
                if (objDebito.mv_data == "01/01/0001" || objDebito.mv_data.Replace("/", "").Trim() == "" || objDebito.mv_data == null)
                { cmd.Parameters.AddWithValue("mv_data", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_data", Convert.ToDateTime(objDebito.mv_data)); }
                cmd.Parameters.AddWithValue("mv_valor", objDebito.mv_valor);
                cmd.Parameters.AddWithValue("mv_hist1", objDebito.mv_hist1);
                cmd.Parameters.AddWithValue("mv_hist2", objDebito.mv_hist2);
                cmd.Parameters.AddWithValue("mv_hist3", objDebito.mv_hist3);
                cmd.Parameters.AddWithValue("mv_hist4", objDebito.mv_hist4);
                cmd.Parameters.AddWithValue("mv_hist5", objDebito.mv_hist5);
                cmd.Parameters.AddWithValue("mv_hist6", objDebito.mv_hist6);
                cmd.Parameters.AddWithValue("mv_hist7", objDebito.mv_hist7);
                cmd.Parameters.AddWithValue("mv_hist8", objDebito.mv_hist8);
                cmd.Parameters.AddWithValue("mv_hist9", objDebito.mv_hist9);
                cmd.Parameters.AddWithValue("mv_hist10", objDebito.mv_hist10);
                if (objDebito.mv_vcto.ToShortDateString() == "01/01/0001")
                { cmd.Parameters.AddWithValue("mv_vcto", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_vcto", objDebito.mv_vcto); }
                cmd.Parameters.AddWithValue("mv_arquiva", objDebito.mv_arquiva);
                cmd.Parameters.AddWithValue("mv_indlcto", objDebito.mv_indlcto);
                // An unset mv_diaalt, which reads 01/01/0001 in the current culture, is stored as
                // NULL. The same value feeds h_data of the audit row that follows.
                if (objDebito.mv_diaalt.ToShortDateString() == "01/01/0001")
                { cmd.Parameters.AddWithValue("mv_diaalt", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_diaalt",objDebito.mv_diaalt); }
                cmd.Parameters.AddWithValue("mv_tipo", objDebito.mv_tipo);
                cmd.Parameters.AddWithValue("mv_conta", objDebito.mv_conta);
                cmd.Parameters.AddWithValue("mv_ccontra", objDebito.mv_ccontra);
                // mv_lcto and mv_lclvct are always added, though the SQL text refers only to the
                // key chosen above.
                cmd.Parameters.AddWithValue("mv_lcto", objDebito.mv_lcto);
                cmd.Parameters.AddWithValue("mv_lclvct", objDebito.mv_lclvct);
                // Here a zero mv_dpto is stored as NULL, while gravaLcto stores it as given.
                if (objDebito.mv_dpto == 0)
                { cmd.Parameters.AddWithValue("mv_dpto", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_dpto", objDebito.mv_dpto); }
                cmd.Parameters.AddWithValue("mv_documento", objDebito.mv_documento);
                cmd.Parameters.AddWithValue("mv_formapgto", objDebito.mv_formapgto);
                if (objDebito.mv_duppagid == 0)
                { cmd.Parameters.AddWithValue("mv_duppagid", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_duppagid", objDebito.mv_duppagid); }

                cmd.Parameters.AddWithValue("caddup", caddup);

                // ExecuteScalar runs the UPDATE without checking the affected row count. A key
                // that matches nothing still continues to the audit row and to "OK".
                cmd.ExecuteScalar();

                // Each update is followed by an audit row in hist_usuario inside the same
                // transaction, so the change and its record are committed together.
                sql = "INSERT INTO hist_usuario(h_data, h_arquivo, h_usuario, h_descrica) " +
                      "VALUES(@h_data, @h_arquivo, @h_usuario, @h_descrica)";
                cmd = new NpgsqlCommand(sql, Conn, t);
                if(objDebito.mv_diaalt.ToShortDateString() == "01/01/0001")
                { cmd.Parameters.AddWithValue("h_data", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("h_data", objDebito.mv_diaalt); }
                cmd.Parameters.AddWithValue("h_arquivo", "MOVIM");
                cmd.Parameters.AddWithValue("h_usuario", u_email);
                // The description carries the object's mv_lcto, e.g. 42 for an object with mv_lcto
                // 42, even when the update was keyed by mv_duppagid or mv_lclvct.
                cmd.Parameters.AddWithValue("h_descrica", "USUÁRIO ALTEROU O LANCAMENTO: " + objDebito.mv_lcto.ToString());
                cmd.ExecuteScalar();

                // CREDITO
                sql =
                "set datestyle to 'DMY'; " +
                "UPDATE movim " +
                "SET mv_data=@mv_data,  mv_valor=@mv_valor,  mv_hist1=@mv_hist1,  mv_hist2=@mv_hist2, " +
                "    mv_hist3=@mv_hist3, mv_hist4=@mv_hist4,  mv_hist5=@mv_hist5,  mv_hist6=@mv_hist6, " +
                "    mv_hist7=@mv_hist7, mv_hist8=@mv_hist8,  mv_hist9=@mv_hist9,  mv_hist10=@mv_hist10, " +
                "    mv_arquiva=@mv_arquiva, mv_indlcto=@mv_indlcto, mv_diaalt=@mv_diaalt, mv_conta=@mv_conta,  " +
                "    mv_ccontra=@mv_ccontra, mv_dpto=@mv_dpto, mv_vcto=@mv_vcto, mv_documento=@mv_documento, " +
                "    mv_formapgto=@mv_formapgto";
                if (objDebito.mv_duppagid != 0)
                { sql += " WHERE mv_duppagid=@mv_duppagid"; }
                else if (objDebito.mv_lclvct != 0)
                { sql += " WHERE mv_lclvct=@mv_lclvct"; }
                else
                { sql += " WHERE mv_lcto=@mv_lcto"; }
                sql += " AND mv_tipo=@mv_tipo";
                if (caddup != "")
                { sql += " AND mv_caddup=@caddup"; }
                // The credit statement runs in the same transaction, so a failure from here on
                // also drops the debit update and its audit row.
                cmd = new NpgsqlCommand(sql, Conn, t);

                if (objCredito.mv_data == "01/01/0001" || objCredito.mv_data.Replace("/", "").Trim() == "" || objCredito.mv_data == null)
                { cmd.Parameters.AddWithValue("mv_data", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_data", Convert.ToDateTime(objCredito.mv_data)); }
                cmd.Parameters.AddWithValue("mv_valor", objCredito.mv_valor);
                cmd.Parameters.AddWithValue("mv_hist1", objCredito.mv_hist1);
                cmd.Parameters.AddWithValue("mv_hist2", objCredito.mv_hist2);
                cmd.Parameters.AddWithValue("mv_hist3", objCredito.mv_hist3);
                cmd.Parameters.AddWithValue("mv_hist4", objCredito.mv_hist4);
                cmd.Parameters.AddWithValue("mv_hist5", objCredito.mv_hist5);
                cmd.Parameters.AddWithValue("mv_hist6", objCredito.mv_hist6);
                cmd.Parameters.AddWithValue("mv_hist7", objCredito.mv_hist7);
                cmd.Parameters.AddWithValue("mv_hist8", objCredito.mv_hist8);
                cmd.Parameters.AddWithValue("mv_hist9", objCredito.mv_hist9);
                cmd.Parameters.AddWithValue("mv_hist10", objCredito.mv_hist10);
                if (objCredito.mv_vcto.ToShortDateString() == "01/01/0001")
                { cmd.Parameters.AddWithValue("mv_vcto", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_vcto", objCredito.mv_vcto); }
                cmd.Parameters.AddWithValue("mv_arquiva", objCredito.mv_arquiva);
                cmd.Parameters.AddWithValue("mv_indlcto", objCredito.mv_indlcto);
                if (objCredito.mv_diaalt.ToShortDateString() == "01/01/0001")
                { cmd.Parameters.AddWithValue("mv_diaalt", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_diaalt", objCredito.mv_diaalt); }
                cmd.Parameters.AddWithValue("mv_tipo", objCredito.mv_tipo);
                cmd.Parameters.AddWithValue("mv_conta", objCredito.mv_conta);
                cmd.Parameters.AddWithValue("mv_ccontra", objCredito.mv_ccontra);
                cmd.Parameters.AddWithValue("mv_lcto", objCredito.mv_lcto);
                cmd.Parameters.AddWithValue("mv_lclvct", objCredito.mv_lclvct);
                if (objCredito.mv_dpto == 0)
                { cmd.Parameters.AddWithValue("mv_dpto", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_dpto", objCredito.mv_dpto); }
                cmd.Parameters.AddWithValue("mv_documento", objCredito.mv_documento);
                cmd.Parameters.AddWithValue("mv_formapgto", objCredito.mv_formapgto);
                if (objCredito.mv_duppagid == 0)
                { cmd.Parameters.AddWithValue("mv_duppagid", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_duppagid", objCredito.mv_duppagid); }

                cmd.Parameters.AddWithValue("caddup", caddup);



                cmd.ExecuteScalar();

                sql = "INSERT INTO hist_usuario(h_data, h_arquivo, h_usuario, h_descrica) " +
                      "VALUES(@h_data, @h_arquivo, @h_usuario, @h_descrica)";
                cmd = new NpgsqlCommand(sql, Conn, t);
                if (objCredito.mv_diaalt.ToShortDateString() == "01/01/0001")
                { cmd.Parameters.AddWithValue("h_data", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("h_data", objCredito.mv_diaalt); }

                cmd.Parameters.AddWithValue("h_arquivo", "MOVIM");
                cmd.Parameters.AddWithValue("h_usuario", u_email);
                cmd.Parameters.AddWithValue("h_descrica", "USUÁRIO ALTEROU O LANCAMENTO: " + objCredito.mv_lcto.ToString());
                cmd.ExecuteScalar();
                // The commit covers all four statements: the two updates and the two audit rows.
                t.Commit();

                return "OK";

            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }

            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /// <summary>
        /// Reads the first movim row whose column named by campo equals id, joined with its
        /// forma_pgto row and optionally limited to one mv_tipo. Returns a CL_Movim built from the
        /// reader. It returns null when no row matches, when campo is rejected or when the query
        /// fails.
        /// </summary>
        public static CLASSE.CL_Movim buscaMovim(int id, string campo, string mv_tipo, string con)
        {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // campo goes into the SQL as a column name, which a parameter cannot carry, so only
            // identifier-shaped text is accepted. "mv_nfid" passes; text with spaces, quotes or
            // semicolons returns null before the connection opens.
            if (!System.Text.RegularExpressions.Regex.IsMatch(campo ?? "", "^[A-Za-z_][A-Za-z0-9_]*$"))
            { return null; }
            var sql = "SELECT * FROM movim LEFT JOIN forma_pgto ON mv_formapgto=f_codigo WHERE " + campo + "=@id";
            // An empty mv_tipo leaves the type filter out; the mv_tipo parameter is added either
            // way.
            if (mv_tipo != "")
            { sql += " AND mv_tipo=@mv_tipo"; }

            var cmd = new NpgsqlCommand(sql, Conn);

            cmd.Parameters.AddWithValue("id", id);
            cmd.Parameters.AddWithValue("mv_tipo", mv_tipo);
            try
            {
                // Unlike the writers, Open is inside the try here, so a connection failure is
                // logged and returns null.
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    // Only the first row is read. The query has no ORDER BY, so with several
                    // matches the row that comes first is not fixed.
                    if (dr.Read())
                    { return new CLASSE.CL_Movim(dr); }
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
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }

        /// <summary>
        /// Updates the credit and debit rows linked through the id column named by mv_tabela, in
        /// one transaction. Each side runs two statements in one command. The first changes date,
        /// value, mv_hist1 and mv_dpto only on rows flagged mv_caddup='S'; the second changes
        /// mv_conta and mv_ccontra on all rows of that type and id. Any other mv_tabela value runs
        /// no SQL and returns "OK".
        /// </summary>
        public static string attMovID(int id, string mv_tabela, CLASSE.CL_Movim objDebito, CLASSE.CL_Movim objCredito, string con)
        {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

           Conn = new NpgsqlConnection(Conexao.CONEXAO);

            Conn.Open();
            var t = Conn.BeginTransaction();

            try
            {
                // The check admits exactly these two column names, which are then placed directly
                // into the SQL text.
                if (mv_tabela == "mv_duprecid" || mv_tabela == "mv_duppagid")
                {
                    // Both statements share one parameter set, so each @name is bound once and
                    // used wherever it appears in either statement.
                    var sql = "set datestyle to 'DMY'; " +
                              "UPDATE movim SET mv_data=@mv_data, mv_valor=@mv_valor, mv_hist1=@mv_hist1, " +
                              "mv_dpto=@mv_dpto 	WHERE mv_tipo='C' AND " + mv_tabela + "=@id AND mv_caddup='S'; " +
                              "UPDATE movim SET mv_conta=@mv_conta, mv_ccontra=@mv_ccontra " +
                              " WHERE mv_tipo='C' AND " + mv_tabela + "=@id";
                    var cmd = new NpgsqlCommand(sql, Conn, t);

                    cmd.Parameters.AddWithValue("mv_conta", objCredito.mv_conta);
                    cmd.Parameters.AddWithValue("mv_valor", objCredito.mv_valor);
                    cmd.Parameters.AddWithValue("mv_hist1", objCredito.mv_hist1);
                    cmd.Parameters.AddWithValue("mv_ccontra", objCredito.mv_ccontra);
                    if (objCredito.mv_data == "01/01/0001" || objCredito.mv_data.Replace("/", "") == "" || objCredito.mv_data == null)
                    { cmd.Parameters.AddWithValue("mv_data", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_data", Convert.ToDateTime(objCredito.mv_data)); }
                    cmd.Parameters.AddWithValue("mv_dpto", objCredito.mv_dpto);
                    cmd.Parameters.AddWithValue("id", id);



                    // The credit side runs first; the debit command below runs in the same
                    // transaction and is committed with it.
                    cmd.ExecuteScalar();

                    sql = "UPDATE movim SET " +
                              " mv_data=@mv_data, mv_valor=@mv_valor, mv_hist1=@mv_hist1, " +
                              "mv_dpto=@mv_dpto 	WHERE mv_tipo='D' AND " + mv_tabela + "=@id AND mv_caddup='S'; " +
                              "UPDATE movim SET mv_conta=@mv_conta, mv_ccontra=@mv_ccontra " +
                              "WHERE mv_tipo='D' AND " + mv_tabela + "=@id";
                    cmd = new NpgsqlCommand(sql, Conn, t);

                    cmd.Parameters.AddWithValue("mv_conta", objDebito.mv_conta);
                    cmd.Parameters.AddWithValue("mv_valor", objDebito.mv_valor);
                    cmd.Parameters.AddWithValue("mv_hist1", objDebito.mv_hist1);
                    cmd.Parameters.AddWithValue("mv_ccontra", objDebito.mv_ccontra);
                    if (objCredito.mv_data == "01/01/0001" || objCredito.mv_data.Replace("/", "") == "" || objCredito.mv_data == null)
                    { cmd.Parameters.AddWithValue("mv_data", DBNull.Value); }
                    else
                    { cmd.Parameters.AddWithValue("mv_data", Convert.ToDateTime(objCredito.mv_data)); }
                    cmd.Parameters.AddWithValue("mv_dpto", objDebito.mv_dpto);
                    cmd.Parameters.AddWithValue("id", id);



                    cmd.ExecuteScalar();


                    // The commit is reached only after both sides succeed; otherwise closing the
                    // connection ends the transaction uncommitted.
                    t.Commit();

                    return "OK";

                }

                return "OK";

            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }

            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /// <summary>
        /// Returns the highest mv_lcto plus one, the number a new row would take: 1 for an empty
        /// table and 0 on a failed read or an error. A top value of 99 returns 100. The number is
        /// only read, not reserved, and gravaLcto computes its own number at insert time.
        /// </summary>
        public static int buscaCodLcto(string con)
        {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            var sql = "SELECT mv_lcto FROM movim ORDER BY mv_lcto DESC LIMIT 1";
            var cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    { return Convert.ToInt32(dr["mv_lcto"]) + 1; }
                    else
                    {
                        // 0 marks a failed read, matching what the catch returns.
                        return 0;
                    }
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }

        /// <summary>
        /// Deletes every movim row with the given mv_lclvct and mv_serie in one transaction and
        /// returns "OK" or the exception text. Rows with the same mv_lclvct but another serie stay,
        /// and no hist_usuario row is written here.
        /// </summary>
        public static string DeletaLctoContabil(int lclvct, string serie, string con)
        {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            Conn.Open();
            var t = Conn.BeginTransaction();
            try
            {

                var sql =
                    "set datestyle to 'DMY'; " +
                    "DELETE FROM movim WHERE mv_lclvct=@mv_lclvct AND mv_serie=@serie";
                var cmd = new NpgsqlCommand(sql, Conn, t);
                cmd.Parameters.AddWithValue("mv_lclvct", lclvct);
                cmd.Parameters.AddWithValue("serie", serie);
                // The number of rows removed is not checked, so a pair of values that matches
                // nothing still returns "OK".
                cmd.ExecuteScalar();
                t.Commit();

                return "OK";




            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }

            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /// <summary>
        /// Lists movim rows of one mv_tipo joined with conctb, centro_custos, particip, forma_pgto
        /// and duprec data. Optional filters narrow the list: a date range on a caller-named
        /// column, an account range, p_vend, up to fifteen centres and a text search. Each result
        /// carries the con_nome and c_nome of its row. Returns an empty list when nothing matches,
        /// and null on an error or a rejected date column.
        /// </summary>
        public static List<CLASSE.CL_Movim> recebiveis
                                        (DateTime dataI, DateTime dataF,
                                        int ccentro1,
                                        int ccentro2,
                                        int ccentro3,
                                        int ccentro4,
                                        int ccentro5,
                                        int ccentro6,
                                        int ccentro7,
                                        int ccentro8,
                                        int ccentro9,
                                        int ccentro10,
                                        int ccentro11,
                                        int ccentro12,
                                        int ccentro13,
                                        int ccentro14,
                                        int ccentro15,
                                        string ctaI, string ctaF, string obs, int vend, string data, string tipo, string duplic, string con)
        {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // The particip join matches either p_ctadeb or p_ctacontr, so a movim row appears once
            // for each particip row that matches. Rows with no match keep NULL particip columns.
            // mv_lcto >= 0 opens the WHERE so that every later filter can start with AND.
            var sql =
            "SELECT * FROM movim LEFT JOIN conctb ON mv_conta=con_cod LEFT JOIN centro_custos ON mv_dpto=c_id " +
            "LEFT JOIN particip ON mv_conta=p_ctadeb OR mv_conta=p_ctacontr " +
            "LEFT JOIN forma_pgto ON mv_formapgto = f_codigo LEFT JOIN duprec ON mv_duprecid=dup_id WHERE mv_lcto >= 0 " +
            "AND mv_tipo=@tipo";
            // @@data is a placeholder for a column name, not a parameter; it is replaced by the
            // data argument further down. A date of DateTime.MinValue, shown as 01/01/0001, leaves
            // that bound out.
            if (dataI.ToShortDateString() != "01/01/0001")
            { sql += " AND @@data>=@dataI"; }

            if (dataF.ToShortDateString() != "01/01/0001")
            { sql += " AND @@data<=@dataF"; }

            // Each empty account bound is left out on its own, so setting only ctaI gives every
            // account from ctaI upward.
            if (ctaI != "")
            { sql += " AND mv_conta>=@ctaI"; }

            if (ctaF != "")
            { sql += " AND mv_conta<=@ctaF"; }

            // A vend of 0 or below disables this filter. Otherwise only rows whose joined particip
            // row has that p_vend remain.
            if (vend > 0)
            { sql += " AND p_vend=@vend"; }

            // Any duplic value other than "T" keeps only rows that have a paid amount on the
            // duprec row, mv_deposito 'S' or a payment method flagged f_ctbrec='S'. "T" keeps them
            // all.
            if (duplic != "T")
            { sql += " AND (dup_vlpgto>0 OR mv_deposito='S' OR f_ctbrec='S')"; }

            // The centre filter takes ccentro1, ccentro2 and so on while they are nonzero and
            // stops at the first zero, joining them with OR on mv_dpto. For example, 5, 9, 0, 4
            // filters on mv_dpto 5 or 9 and ignores the 4 after the zero. A ccentro1 of 0 means no
            // centre filter at all.
            if (ccentro1 != 0)
            {
                if (ccentro2 != 0)
                {
                    if (ccentro3 != 0)
                    {
                        if (ccentro4 != 0)
                        {
                            if (ccentro5 != 0)
                            {
                                if (ccentro6 != 0)
                                {
                                    if (ccentro7 != 0)
                                    {
                                        if (ccentro8 != 0)
                                        {
                                            if (ccentro9 != 0)
                                            {
                                                if (ccentro10 != 0)
                                                {
                                                    if (ccentro11 != 0)
                                                    {
                                                        if (ccentro12 != 0)
                                                        {
                                                            if (ccentro13 != 0)
                                                            {
                                                                if (ccentro14 != 0)
                                                                {
                                                                    if (ccentro15 != 0)
                                                                    {
                                                                        sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5 OR mv_dpto=@ccentro6 OR mv_dpto=@ccentro7 OR mv_dpto=@ccentro8 OR mv_dpto=@ccentro9 OR mv_dpto=@ccentro10 OR mv_dpto=@ccentro11 OR mv_dpto=@ccentro12 OR mv_dpto=@ccentro13 OR mv_dpto=@ccentro14 OR mv_dpto=@ccentro15)"; //15
                                                                    }
                                                                    else
                                                                    {
                                                                        sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5 OR mv_dpto=@ccentro6 OR mv_dpto=@ccentro7 OR mv_dpto=@ccentro8 OR mv_dpto=@ccentro9 OR mv_dpto=@ccentro10 OR mv_dpto=@ccentro11 OR mv_dpto=@ccentro12 OR mv_dpto=@ccentro13 OR mv_dpto=@ccentro14)";
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5 OR mv_dpto=@ccentro6 OR mv_dpto=@ccentro7 OR mv_dpto=@ccentro8 OR mv_dpto=@ccentro9 OR mv_dpto=@ccentro10 OR mv_dpto=@ccentro11 OR mv_dpto=@ccentro12 OR mv_dpto=@ccentro13)";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5 OR mv_dpto=@ccentro6 OR mv_dpto=@ccentro7 OR mv_dpto=@ccentro8 OR mv_dpto=@ccentro9 OR mv_dpto=@ccentro10 OR mv_dpto=@ccentro11 OR mv_dpto=@ccentro12)";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5 OR mv_dpto=@ccentro6 OR mv_dpto=@ccentro7 OR mv_dpto=@ccentro8 OR mv_dpto=@ccentro9 OR mv_dpto=@ccentro10 OR mv_dpto=@ccentro11)";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5 OR mv_dpto=@ccentro6 OR mv_dpto=@ccentro7 OR mv_dpto=@ccentro8 OR mv_dpto=@ccentro9 OR mv_dpto=@ccentro10)";
                                                    }
                                                }
                                                else
                                                {
                                                    sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5 OR mv_dpto=@ccentro6 OR mv_dpto=@ccentro7 OR mv_dpto=@ccentro8 OR mv_dpto=@ccentro9)";
                                                }
                                            }
                                            else
                                            {
                                                sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5 OR mv_dpto=@ccentro6 OR mv_dpto=@ccentro7 OR mv_dpto=@ccentro8)";
                                            }
                                        }
                                        else
                                        {
                                            sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5 OR mv_dpto=@ccentro6 OR mv_dpto=@ccentro7)";
                                        }
                                    }
                                    else
                                    {
                                        sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5 OR mv_dpto=@ccentro6)";
                                    }
                                }
                                else
                                {
                                    sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4 OR mv_dpto=@ccentro5)";
                                }
                            }
                            else
                            {
                                sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3 OR mv_dpto=@ccentro4)";
                            }
                        }
                        else
                        {
                            sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2 OR mv_dpto=@ccentro3)";
                        }
                    }
                    else
                    {
                        sql += " AND (mv_dpto=@ccentro1 OR mv_dpto=@ccentro2)";
                    }
                }
                else
                {
                    // Only ccentro1 is set, so a plain equality replaces the OR group.
                    sql += " AND mv_dpto=@ccentro1";
                }
            }



            // obs is wrapped as %obs% further down, so this is a substring match, and a % or _
            // typed in obs also acts as a wildcard. LIKE is case-sensitive in PostgreSQL. mv_nota
            // is cast to varchar so a number can be searched by its digits.
            if (obs != "")
            {
                sql += " AND (CAST (mv_nota AS varchar) LIKE @obs OR " +
                       "mv_hist1 LIKE @obs OR mv_hist2 LIKE @obs OR " +
                       "mv_hist3 LIKE @obs OR mv_hist4 LIKE @obs  OR mv_hist5 LIKE @obs OR " +
                       "mv_hist6 LIKE @obs OR mv_hist7 LIKE @obs OR " +
                       "mv_hist8 LIKE @obs  OR mv_hist9 LIKE @obs OR " +
                       "mv_hist10 LIKE @obs)";
            }

            // Rows come out by date and then mv_lcto, which keeps rows of the same day in number
            // order.
            sql += " ORDER BY mv_data, mv_lcto ASC";
            // The data column name is required only when a date bound put @@data into the SQL. It
            // must look like an identifier, optionally dot-qualified, such as "mv_data" or
            // "movim.mv_vcto"; anything else returns null before connecting.
            if (sql.Contains("@@data") && !System.Text.RegularExpressions.Regex.IsMatch(data ?? "", "^[A-Za-z_][A-Za-z0-9_.]*$"))
            { return null; }
            sql = sql.Replace("@@data", data);
            List<CLASSE.CL_Movim> lista = new List<CLASSE.CL_Movim>();
            var cmd = new NpgsqlCommand(sql, Conn);

            // Every parameter is added whether or not its filter was appended; the final SQL text
            // uses only the names it contains.
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("ctaI", ctaI);
            cmd.Parameters.AddWithValue("ctaF", ctaF);
            cmd.Parameters.AddWithValue("ccentro1", ccentro1);
            cmd.Parameters.AddWithValue("ccentro2", ccentro2);
            cmd.Parameters.AddWithValue("ccentro3", ccentro3);
            cmd.Parameters.AddWithValue("ccentro4", ccentro4);
            cmd.Parameters.AddWithValue("ccentro5", ccentro5);
            cmd.Parameters.AddWithValue("ccentro6", ccentro6);
            cmd.Parameters.AddWithValue("ccentro7", ccentro7);
            cmd.Parameters.AddWithValue("ccentro8", ccentro8);
            cmd.Parameters.AddWithValue("ccentro9", ccentro9);
            cmd.Parameters.AddWithValue("ccentro10", ccentro10);
            cmd.Parameters.AddWithValue("ccentro11", ccentro11);
            cmd.Parameters.AddWithValue("ccentro12", ccentro12);
            cmd.Parameters.AddWithValue("ccentro13", ccentro13);
            cmd.Parameters.AddWithValue("ccentro14", ccentro14);
            cmd.Parameters.AddWithValue("ccentro15", ccentro15);
            cmd.Parameters.AddWithValue("vend", vend);
            cmd.Parameters.AddWithValue("tipo", tipo);
            // The wildcards are added here, so obs "ABC" becomes "%ABC%".
            cmd.Parameters.AddWithValue("obs", "%" + obs + "%");


            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // con_nome and c_nome come from LEFT JOINs. A missing account or centre
                        // gives DBNull, whose ToString is an empty string, so the names end up
                        // blank rather than null.
                        lista.Add(new CLASSE.CL_Movim(dr) { mv_nomeconta = dr["con_nome"].ToString().Trim(), mv_nomecentro = dr["c_nome"].ToString().Trim() });
                    }
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // Returning null on error lets callers tell a failure from an empty result list.
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }

        /// <summary>
        /// Sums mv_valor over all rows with one mv_tipo on one date. The date arrives as a string
        /// and is passed as a string parameter. No matching rows give a NULL sum and so 0, while a
        /// failed read or an exception gives -1.001.
        /// </summary>
        public static double buscaTotalDia(string data, string tipo, string con)
        {
            
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            var sql = "SELECT SUM(mv_valor) as valor " +
                    "FROM movim " +
                    "WHERE mv_data=@data and mv_tipo=@tipo ";

            var cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("tipo", tipo);
            cmd.Parameters.AddWithValue("data", data);


            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                // An aggregate without GROUP BY returns one row even when nothing matches, so the
                // HasRows branch is the one that runs, and a NULL sum becomes 0.
                if (dr.HasRows)
                {
                    if (dr.Read())
                    { return dr["valor"] is DBNull ? 0 : Convert.ToDouble(dr["valor"]); }
                    else
                    { return -1.001; }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return -1.001;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }

        /// <summary>
        /// Same scheme as buscaCodLcto, but for mv_lclvct: the highest value plus one, 1 for an
        /// empty table and 0 on failure. A highest value of 15 returns 16.
        /// </summary>
        public static int buscaCodLclvcto(string con)
        {
            
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            var sql = "SELECT mv_lclvct FROM movim ORDER BY mv_lclvct DESC LIMIT 1";

            var cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    { return Convert.ToInt32(dr["mv_lclvct"]) + 1; }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // An empty table yields 1, the first number.
                    return 1;
                }



            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }

        /// <summary>
        /// Lists the movim rows tied to one record, choosing the id column from serie: "DUPRC" uses
        /// mv_duprecid, "DUPPG" mv_duppagid and "MOVNF" mv_nfid. Any other serie adds no id filter,
        /// so every row with mv_lcto &gt;= 0 is returned. Rows are ordered by date and mv_lcto. The
        /// result is an empty list when nothing matches and null on error.
        /// </summary>
        public static List<CLASSE.CL_Movim> buscaMovimNota(long nf_nota, string serie, int id, string con)
        {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            var sql =
              "SELECT * " +
              "FROM movim LEFT JOIN forma_pgto ON mv_formapgto = f_codigo WHERE mv_lcto >= 0 ";
            if (serie == "DUPRC")
            { sql += " AND mv_duprecid=@id"; }
            else if (serie == "DUPPG")
            { sql += " AND mv_duppagid=@id"; }
            else if (serie == "MOVNF")
            { sql += " AND mv_nfid=@id"; }
            sql += " ORDER BY mv_data, mv_lcto";
            var cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("id", id);

            List<CLASSE.CL_Movim> lista = new List<CLASSE.CL_Movim>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    { lista.Add(new CLASSE.CL_Movim(dr)); }
                    // The reader is closed before the return, and the finally block then closes
                    // the connection.
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }

        /// <summary>
        /// Lists the rows of one account from dataI to dataF inclusive, ordered by date and
        /// mv_lcto. When u_gerctb is anything but "S", only rows whose conctb account has
        /// con_visext='S' are kept. Rows without a conctb match then drop out as well, since their
        /// con_visext is NULL.
        /// </summary>
        public static List<CLASSE.CL_Movim> geraLivroCaixa(string con_cod, DateTime dataI, DateTime dataF, string u_gerctb, string con)
        {
            
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            var sql =
                "SELECT * " +
                "FROM movim LEFT JOIN conctb ON mv_conta=con_cod LEFT JOIN forma_pgto ON mv_formapgto = f_codigo WHERE mv_conta=@con_cod AND mv_data>=@dataI AND mv_data<=@dataF";
            if (u_gerctb != "S")
            { sql += " AND con_visext='S'"; }

            sql += " ORDER BY mv_data, mv_lcto ASC";
            List<CLASSE.CL_Movim> lista = new List<CLASSE.CL_Movim>();
            var cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("con_cod", con_cod);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    { lista.Add(new CLASSE.CL_Movim(dr)); }
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }

        /// <summary>
        /// Lists rows of all accounts in the date range, optionally limited to an account range,
        /// with the same con_visext rule as geraLivroCaixa. Each row gets con_nome, untrimmed, as
        /// mv_nomeconta.
        /// </summary>
        public static List<CLASSE.CL_Movim> geraDiario(DateTime dataI, DateTime dataF, string con_codI, string con_codF, string u_gerctb, string con)
        {
            
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            var sql = "SELECT * " +
                      "FROM movim LEFT JOIN conctb ON mv_conta=con_cod LEFT JOIN forma_pgto ON mv_formapgto=f_codigo WHERE mv_data>=@dataI AND mv_data<=@dataF";
            // Each account bound is appended on its own, so a single empty bound leaves that side
            // of the range open.
            if (con_codI != "")
            { sql += " AND mv_conta>=@con_codI"; }
            if (con_codF != "")
            { sql += " AND mv_conta<=@con_codF"; }

            if (u_gerctb != "S")
            { sql += " AND con_visext='S'"; }

            sql += " ORDER BY mv_data, mv_lcto ASC";
            List<CLASSE.CL_Movim> lista = new List<CLASSE.CL_Movim>();
            var cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("con_codI", con_codI);
            cmd.Parameters.AddWithValue("con_codF", con_codF);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    { lista.Add(new CLASSE.CL_Movim(dr) { mv_nomeconta = dr["con_nome"].ToString() }); }
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }

        /// <summary>
        /// Returns one account's balance before dataI: debits minus credits over all rows dated
        /// strictly earlier. A ccentro of 0 counts every row. A nonzero ccentro with ccentro2 0
        /// counts only that centre, and two nonzero centres count both. ccentro2 is ignored while
        /// ccentro is 0. Returns -1.001 on a failed read or an error.
        /// </summary>
        public static double calculaSaldoInicial(string con_cod, DateTime dataI, int ccentro, int ccentro2,string con)
        {
           
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            var sql = "";
            if (ccentro == 0)
            {
                sql = "SELECT SUM(CASE WHEN mv_tipo = 'D' THEN mv_valor END) as debito, " +
                                   "SUM(CASE WHEN mv_tipo = 'C' THEN mv_valor END) as credito ";
            }
            else if (ccentro2 == 0)
            {
                // The centre test sits inside each CASE, so rows of other centres yield NULL and
                // SUM skips them. With ccentro 3, a D of 100 in centre 3 and a D of 50 in centre 4
                // give 100.
                sql = "SELECT SUM(CASE WHEN mv_tipo = 'D' AND mv_dpto=@ccentro THEN mv_valor END) as debito, " +
                               "SUM(CASE WHEN mv_tipo = 'C' AND mv_dpto=@ccentro THEN mv_valor END) as credito ";
            }
            else 
            {
                // With a second centre, both debits and credits count either centre.
                sql = "SELECT SUM(CASE WHEN mv_tipo = 'D' AND (mv_dpto=@ccentro or mv_dpto=@ccentro2) THEN mv_valor END) as debito, " +
                               "SUM(CASE WHEN mv_tipo = 'C' AND (mv_dpto=@ccentro or mv_dpto=@ccentro2) THEN mv_valor END) as credito ";
            }
            // mv_data<@dataI is strict, so rows dated dataI itself belong to the period that
            // geraRazao lists, not to this opening balance.
            sql+= " FROM movim WHERE mv_conta=@con_cod AND mv_data<@dataI";
            var cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("con_cod", con_cod);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("ccentro", ccentro);
            // Both centre parameters are always added, though the chosen branch's SQL may refer to
            // only one or neither.
            cmd.Parameters.AddWithValue("ccentro2", ccentro2);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        double cred = dr["credito"] is DBNull ? 0 : Convert.ToDouble(dr["credito"]);
                        // Debits minus credits: 1000 of D and 400 of C before dataI give 600.
                        return (dr["debito"] is DBNull ? 0 : Convert.ToDouble(dr["debito"])) - cred;
                    }
                    else
                    {
                        return -1.001;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return -1.001;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }

        /// <summary>
        /// Lists the rows of one account from dataI to dataF inclusive, using the same centre rule
        /// as calculaSaldoInicial but applied in WHERE. That method stops just before dataI, so its
        /// result plus the debits minus credits listed here gives the balance at dataF, e.g. 600 +
        /// 200 D − 50 C = 750.
        /// </summary>
        public static List<CLASSE.CL_Movim> geraRazao(string con_cod, DateTime dataI, DateTime dataF, int ccentro, int ccentro2, string con)
        {
            
            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            var sql =
                "SELECT * " +
                "FROM movim " +
                "LEFT JOIN forma_pgto ON mv_formapgto=f_codigo " +
                "WHERE mv_conta=@mv_conta AND mv_data>=@dataI " +
                "AND mv_data<=@dataF";
            // ccentro2 is only looked at when ccentro is nonzero, so 0 and 7 apply no centre
            // filter.
            if (ccentro != 0)
            { if (ccentro2 != 0)
                { sql += " AND (mv_dpto=@ccentro or mv_dpto=@ccentro2)"; }
                else
                { sql += " AND mv_dpto=@ccentro"; }
            }


            sql += " ORDER BY mv_data, mv_lcto ASC";
            List<CLASSE.CL_Movim> lista = new List<CLASSE.CL_Movim>();
            var cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("mv_conta", con_cod);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("ccentro", ccentro);
            cmd.Parameters.AddWithValue("ccentro2", ccentro2);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    { lista.Add(new CLASSE.CL_Movim(dr)); }
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }

        /// <summary>
        /// Deletes the movim rows carrying the object's mv_lcto and records the deletion in
        /// hist_usuario, in one transaction. Only mv_lcto, mv_valor, mv_conta and mv_ccontra are
        /// read from the object. Returns "OK" or the exception text.
        /// </summary>
        public static string excluiLcto(CLASSE.CL_Movim objContaCre, string u_email, string con)
        {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            Conn.Open();
            var t = Conn.BeginTransaction();
            try
            {

                var sql =
                    "set datestyle to 'DMY'; " +
                    "DELETE FROM movim WHERE mv_lcto=@mv_lcto";
                var cmd = new NpgsqlCommand(sql, Conn, t);
                // gravaLcto gives each side of a pair its own number, so for rows it wrote this
                // removes one side only.
                cmd.Parameters.AddWithValue("mv_lcto", objContaCre.mv_lcto);
                // The deleted row count is not checked; the audit row is written even when nothing
                // matched.
                cmd.ExecuteScalar();

                sql = "INSERT INTO hist_usuario(h_data, h_arquivo, h_usuario, h_descrica) VALUES (@h_data, @h_arquivo, @h_usuario, @h_descrica)";
                cmd = new NpgsqlCommand(sql, Conn, t);
                // Unlike the update methods, this audit row is dated with the current local time,
                // not the object's mv_diaalt.
                cmd.Parameters.AddWithValue("h_data", DateTime.Now);
                cmd.Parameters.AddWithValue("h_arquivo", "MOVIM");
                cmd.Parameters.AddWithValue("h_usuario", u_email);
                // The description records the number, value, account and contra account of the
                // deleted row, joined into a single text.
                cmd.Parameters.AddWithValue("h_descrica", "USUÁRIO DELETOU O LANCAMENTO: " + objContaCre.mv_lcto.ToString()
                                                         + " Valor: " + objContaCre.mv_valor + " Conta: " + objContaCre.mv_conta +
                                                         " - " + objContaCre.mv_ccontra);
                cmd.ExecuteScalar();
                t.Commit();

                return "OK";


            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }

            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /// <summary>
        /// Updates the rows matching one object's key and writes one audit row, in one transaction.
        /// The key priority is the same as in atualizaMovim, but there is no mv_tipo or mv_caddup
        /// filter. With a shared key, debit and credit rows therefore receive the same values.
        /// Returns "OK" or the exception text.
        /// </summary>
        public static string alteraLcto(CLASSE.CL_Movim objContaCre, string u_email, string con)
        {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            Conn.Open();
            var t = Conn.BeginTransaction();

            try
            {

                var sql =
                "set datestyle to 'DMY'; " +
                "UPDATE movim " +
                "SET mv_data=@mv_data,  mv_valor=@mv_valor,  mv_hist1=@mv_hist1,  mv_hist2=@mv_hist2, " +
                "    mv_hist3=@mv_hist3, mv_hist4=@mv_hist4,  mv_hist5=@mv_hist5,  mv_hist6=@mv_hist6, " +
                "    mv_hist7=@mv_hist7, mv_hist8=@mv_hist8,  mv_hist9=@mv_hist9,  mv_hist10=@mv_hist10, " +
                "    mv_arquiva=@mv_arquiva, mv_indlcto=@mv_indlcto, mv_diaalt=@mv_diaalt, mv_conta=@mv_conta,  " +
                "    mv_ccontra=@mv_ccontra, mv_dpto=@mv_dpto, mv_vcto=@mv_vcto, mv_documento=@mv_documento," +
                "    mv_formapgto=@mv_formapgto";
                if (objContaCre.mv_duppagid != 0)
                { sql += " WHERE mv_duppagid=@mv_duppagid"; }
                else if (objContaCre.mv_lclvct != 0)
                { sql += " WHERE mv_lclvct=@mv_lclvct"; }
                else
                { sql += " WHERE mv_lcto=@mv_lcto"; }


                var cmd = new NpgsqlCommand(sql, Conn, t);

                // Trim makes a date made only of slashes and spaces count as empty, so it is
                // stored as NULL.
                if (objContaCre.mv_data == "01/01/0001" || objContaCre.mv_data.Replace("/", "").Trim() == "" || objContaCre.mv_data == null)
                { cmd.Parameters.AddWithValue("mv_data", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_data", Convert.ToDateTime(objContaCre.mv_data)); }
                cmd.Parameters.AddWithValue("mv_valor", objContaCre.mv_valor);
                cmd.Parameters.AddWithValue("mv_hist1", objContaCre.mv_hist1);
                cmd.Parameters.AddWithValue("mv_hist2", objContaCre.mv_hist2);
                cmd.Parameters.AddWithValue("mv_hist3", objContaCre.mv_hist3);
                cmd.Parameters.AddWithValue("mv_hist4", objContaCre.mv_hist4);
                cmd.Parameters.AddWithValue("mv_hist5", objContaCre.mv_hist5);
                cmd.Parameters.AddWithValue("mv_hist6", objContaCre.mv_hist6);
                cmd.Parameters.AddWithValue("mv_hist7", objContaCre.mv_hist7);
                cmd.Parameters.AddWithValue("mv_hist8", objContaCre.mv_hist8);
                cmd.Parameters.AddWithValue("mv_hist9", objContaCre.mv_hist9);
                cmd.Parameters.AddWithValue("mv_hist10", objContaCre.mv_hist10);
                if (objContaCre.mv_vcto.ToShortDateString() == "01/01/0001")
                { cmd.Parameters.AddWithValue("mv_vcto", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_vcto", objContaCre.mv_vcto); }
                cmd.Parameters.AddWithValue("mv_arquiva", objContaCre.mv_arquiva);
                cmd.Parameters.AddWithValue("mv_indlcto", objContaCre.mv_indlcto);
                if (objContaCre.mv_diaalt.ToShortDateString() == "01/01/0001")
                { cmd.Parameters.AddWithValue("mv_diaalt", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_diaalt", objContaCre.mv_diaalt); }
                cmd.Parameters.AddWithValue("mv_tipo", objContaCre.mv_tipo);
                cmd.Parameters.AddWithValue("mv_conta", objContaCre.mv_conta);
                cmd.Parameters.AddWithValue("mv_ccontra", objContaCre.mv_ccontra);
                cmd.Parameters.AddWithValue("mv_lcto", objContaCre.mv_lcto);
                cmd.Parameters.AddWithValue("mv_lclvct", objContaCre.mv_lclvct);
                if (objContaCre.mv_dpto == 0)
                { cmd.Parameters.AddWithValue("mv_dpto", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_dpto", objContaCre.mv_dpto); }
                cmd.Parameters.AddWithValue("mv_documento", objContaCre.mv_documento);
                // Here a zero mv_formapgto is stored as NULL, while atualizaMovim writes it as
                // given.
                if (objContaCre.mv_formapgto == 0)
                { cmd.Parameters.AddWithValue("mv_formapgto", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_formapgto", objContaCre.mv_formapgto); }
                if (objContaCre.mv_duppagid == 0)
                { cmd.Parameters.AddWithValue("mv_duppagid", DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("mv_duppagid", objContaCre.mv_duppagid); }

                cmd.ExecuteScalar();

                sql = "INSERT INTO hist_usuario(h_data, h_arquivo, h_usuario, h_descrica) " +
                      "VALUES(@h_data, @h_arquivo, @h_usuario, @h_descrica)";
                cmd = new NpgsqlCommand(sql, Conn, t);
                // h_data follows mv_diaalt and is NULL when that date is unset.
                if (objContaCre.mv_diaalt.ToShortDateString() == "01/01/0001")
                { cmd.Parameters.AddWithValue("h_data",  DBNull.Value); }
                else
                { cmd.Parameters.AddWithValue("h_data", objContaCre.mv_diaalt); }
                cmd.Parameters.AddWithValue("h_arquivo", "MOVIM");
                cmd.Parameters.AddWithValue("h_usuario", u_email);
                cmd.Parameters.AddWithValue("h_descrica", "USUÁRIO ALTEROU O LANCAMENTO: " + objContaCre.mv_lcto.ToString());
                cmd.ExecuteScalar();
                // The commit keeps the update and its audit row together. An exception before it
                // leaves both undone once the connection closes.
                t.Commit();

                return "OK";

            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }

            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }
            }
        }

        /// <summary>
        /// Overload keyed only by mv_lcto. It returns the first matching row with its forma_pgto
        /// join, or null when none matches or on error. gravaLcto numbers the debit and credit rows
        /// of a pair differently, so this finds one side only.
        /// </summary>
        public static CLASSE.CL_Movim buscaMovim(int mv_lcto, string con)
        {

            DB_Funcoes.DesmontaConexao(con);

            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            var sql = "SELECT * FROM movim LEFT JOIN forma_pgto ON mv_formapgto = f_codigo WHERE mv_lcto=@mv_lcto";

            var cmd = new NpgsqlCommand(sql, Conn);

            cmd.Parameters.AddWithValue("mv_lcto", mv_lcto);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    { return new CLASSE.CL_Movim(dr); }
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
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                { Conn.Close(); }

            }
        }
    }
}
