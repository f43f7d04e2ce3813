/*
 * Reads and writes account rows in the conctb table and rolls movement totals from movim into
 * conctb and democta, over PostgreSQL through Npgsql. Every method is static and works the same
 * way: it passes con to DB_Funcoes.DesmontaConexao, runs CONEXAO through montaDAO to get the
 * connection string, stores a new NpgsqlConnection in the shared static Conn, runs its commands,
 * and closes Conn in finally. Errors go to DB_Funcoes.gravaErro and come back as a return value
 * rather than an exception: null for lookups, 0 for the numeric roll-up, and the exception text
 * for the string-returning writers, which otherwise return "OK". verificaConctbParticip calls
 * alteraConctb or cadastraConctb before its own statement, and those calls replace Conn with a
 * connection of their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using CLASSE;

namespace BANCO
{
    /// <summary>
    /// Static data-access methods for conctb; the connection string comes from the static CONEXAO
    /// member and montaDAO, reached through the Conexao base.
    /// </summary>
    public class DB_Conctb : Conexao
    {
        /// <summary>
        /// Every method overwrites this with a new connection, so after one method calls another,
        /// Conn holds the callee's connection, not the one the caller opened.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the first conctb row whose con_reduz matches when modbusca is exactly
        /// "REDUZIDO", and otherwise the first row whose con_cod matches (null modbusca included).
        /// Returns null when nothing matches and also when an error occurs, so a null result does
        /// not tell the caller which of the two happened.
        /// </summary>
        public static CL_Conctb buscaConctb(string con_cod, string modbusca, String con)
        {
            // con is handed to DesmontaConexao first, and CONEXAO is then rebuilt by montaDAO; the
            // same two steps in the same order open every method here.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = @"SELECT * FROM conctb ";
            // Both branches use the placeholder @con_cod, so the parameter set up below fits
            // whichever column was chosen.
            if (modbusca == "REDUZIDO")
            {
                sql += "WHERE con_reduz=@con_cod";
            }
            else
            {
                sql += "WHERE con_cod=@con_cod";
            }
            NpgsqlCommand query = new NpgsqlCommand(sql, Conn);
            if (modbusca == "REDUZIDO")
            {
                // con_reduz is compared as an integer, so the text is converted first. The
                // conversion runs before the try, so input such as "12A" throws FormatException
                // straight to the caller and is not logged.
                query.Parameters.AddWithValue("con_cod", Convert.ToInt32(con_cod));
            }
            else
            {
                query.Parameters.AddWithValue("con_cod", con_cod);
            }

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = query.ExecuteReader(CommandBehavior.Default);
                if (reader.HasRows)
                {
                    // Only the first row is read; if several rows share the searched value, the
                    // rest are ignored.
                    if (reader.Read())
                    {
                        return new CL_Conctb(reader);
                    }

                    return null;
                }

                return null;
            }
            catch (Exception ex)
            {
                // The full exception text is logged, and the caller only sees null.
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
        /// Sums debits and credits of d_conta in movim between dataI and dataF (both ends
        /// inclusive) and stores the size of their difference in democta.d_valor for the row
        /// (d_conta, d_cod), returning that value. Example: debits 500 and credits 800 give 500 -
        /// 800 = -300, so 300 is stored and returned. When the account has no movim rows, nothing
        /// is updated and 0 is returned; errors also return 0.
        /// </summary>
        public static double acertaSaldoDemores(string d_conta, int d_cod, DateTime dataI, DateTime dataF, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                // A CASE without ELSE gives NULL for rows outside the window, and SUM skips NULLs,
                // so a sum with no row in range is NULL rather than 0; hence the DBNull checks
                // below. Filtering on one mv_conta and grouping by it gives at most one row.
                string sqlt = @"SELECT mv_conta, SUM(CASE WHEN mv_tipo = 'D' AND mv_data >= @dataI AND mv_data <= @dataF THEN mv_valor END) as debito, SUM(CASE WHEN mv_tipo = 'C' AND mv_data >= @dataI AND mv_data <= @dataF THEN mv_valor END) as credito FROM movim WHERE mv_conta = @d_conta GROUP BY mv_conta";
                NpgsqlCommand querys = new NpgsqlCommand(sqlt, Conn);
                // Parameters are matched by name, so the order in which they are added does not
                // matter.
                querys.Parameters.AddWithValue("dataF", dataF);
                querys.Parameters.AddWithValue("dataI", dataI);
                querys.Parameters.AddWithValue("d_conta", d_conta);
                NpgsqlDataReader drv = querys.ExecuteReader(CommandBehavior.Default);
                if (drv.HasRows)
                {
                    if (drv.Read())
                    {
                        double credito = drv["credito"] is DBNull ? 0 : Convert.ToDouble(drv["credito"]);
                        double debito = drv["debito"] is DBNull ? 0 : Convert.ToDouble(drv["debito"]);
                        // The reader must be closed before the UPDATE is sent, because an Npgsql
                        // connection allows only one open reader at a time.
                        drv.Close();

                        double saldo = debito - credito;
                        // The sign is dropped, so a net debit and a net credit of the same size
                        // store the same value.
                        if (saldo < 0)
                        {
                            saldo = saldo * -1;
                        }

                        string sql = @"UPDATE democta SET d_valor=@d_valor WHERE d_conta=@d_conta AND d_cod=@d_cod";
                        NpgsqlCommand queryc = new NpgsqlCommand(sql, Conn);
                        queryc.Parameters.AddWithValue("d_valor", saldo);
                        queryc.Parameters.AddWithValue("d_conta", d_conta);
                        queryc.Parameters.AddWithValue("d_cod", d_cod);
                        // The UPDATE's result is discarded; if no democta row matches (d_conta,
                        // d_cod), nothing is written, yet saldo is still returned.
                        queryc.ExecuteScalar();
                        return saldo;
                    }

                    return 0;
                }

                return 0;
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

        /// <summary>
        /// Writes the period's credit and debit totals for objConctb.con_cod into the pair of
        /// conctb columns picked by mes, from 1 to 12. Returns "OK", a message when the sum row
        /// cannot be read, or the exception text.
        /// </summary>
        public static string acertaSaldoMes(CL_Conctb objConctb, DateTime dataI, DateTime dataF, int mes, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string resultado;
            NpgsqlDataReader dr;
            double credito;
            double debito;

            try
            {
                Conn.Open();
                // Same windowed debit/credit sums as in acertaSaldoDemores, here keyed by the
                // account's con_cod.
                string sqlt = @"SELECT mv_conta, SUM(CASE WHEN mv_tipo = 'D' AND mv_data>=@dataI AND mv_data <= @dataF THEN mv_valor END) as debito, SUM(CASE WHEN mv_tipo = 'C' AND mv_data>=@dataI AND mv_data <= @dataF THEN mv_valor END) as credito FROM movim WHERE mv_conta = @con_cod GROUP BY mv_conta";
                NpgsqlCommand queryt = new NpgsqlCommand(sqlt, Conn);
                queryt.Parameters.AddWithValue("dataI", dataI);
                queryt.Parameters.AddWithValue("dataF", dataF);
                queryt.Parameters.AddWithValue("con_cod", objConctb.con_cod);
                dr = queryt.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        credito = dr["credito"] is DBNull ? 0 : Convert.ToDouble(dr["credito"]);
                        debito = dr["debito"] is DBNull ? 0 : Convert.ToDouble(dr["debito"]);
                        // Closed before the UPDATE so the same connection can run it.
                        dr.Close();

                        string sql = "UPDATE conctb SET ";

                        // mes picks the column pair, and @credito always goes into the first
                        // column and @debito into the second. Example: mes = 3 gives "UPDATE
                        // conctb SET con_marcre=@credito, con_mardeb=@debito WHERE
                        // con_cod=@con_cod". Any other mes adds no assignment; the server then
                        // rejects the statement, and the exception text is returned.
                        if (mes == 1)
                        {
                            sql += "con_jancre=@credito, con_jandeb=@debito";
                        }
                        else if (mes == 2)
                        {
                            sql += "con_fevcre=@credito, con_fevdeb=@debito";
                        }
                        else if (mes == 3)
                        {
                            sql += "con_marcre=@credito, con_mardeb=@debito";
                        }
                        else if (mes == 4)
                        {
                            sql += "con_abrcre=@credito, con_abrdeb=@debito";
                        }
                        else if (mes == 5)
                        {
                            sql += "con_maicre=@credito, con_maideb=@debito";
                        }
                        else if (mes == 6)
                        {
                            sql += "con_juncre=@credito, con_jundeb=@debito";
                        }
                        else if (mes == 7)
                        {
                            sql += "con_julcre=@credito, con_juldeb=@debito";
                        }
                        else if (mes == 8)
                        {
                            sql += "con_agocre=@credito, con_agodeb=@debito";
                        }
                        else if (mes == 9)
                        {
                            sql += "con_setcre=@credito, con_setdeb=@debito";
                        }
                        else if (mes == 10)
                        {
                            sql += "con_outcre=@credito, con_outdeb=@debito";
                        }
                        else if (mes == 11)
                        {
                            sql += "con_novcre=@credito, con_novdeb=@debito";
                        }
                        else if (mes == 12)
                        {
                            sql += "con_dezcre=@credito, con_dezdeb=@debito";
                        }

                        sql += " WHERE con_cod=@con_cod";

                        NpgsqlCommand query = new NpgsqlCommand(sql, Conn);
                        query.Parameters.AddWithValue("credito", credito);
                        query.Parameters.AddWithValue("debito", debito);
                        query.Parameters.AddWithValue("con_cod", objConctb.con_cod);
                        query.ExecuteScalar();
                        resultado = "OK";
                    }
                    else
                    {
                        // Reached only when the reader reports rows but Read still returns false.
                        resultado = "Não foi possível calcular os débitos e créditos";
                    }
                }
                else
                {
                    // With no movim rows for the account, both month columns are set to zero, so
                    // running again after movements are removed clears the old totals.
                    credito = 0;
                    debito = 0;
                    dr.Close();
                    // Holds the same month-to-column mapping as the branch above; a change to one
                    // must be made in the other.
                    string sql =
                        "UPDATE conctb SET ";
                    if (mes == 1)
                    {
                        sql += "con_jancre=@credito, con_jandeb=@debito";
                    }
                    else if (mes == 2)
                    {
                        sql += "con_fevcre=@credito, con_fevdeb=@debito";
                    }
                    else if (mes == 3)
                    {
                        sql += "con_marcre=@credito, con_mardeb=@debito";
                    }
                    else if (mes == 4)
                    {
                        sql += "con_abrcre=@credito, con_abrdeb=@debito";
                    }
                    else if (mes == 5)
                    {
                        sql += "con_maicre=@credito, con_maideb=@debito";
                    }
                    else if (mes == 6)
                    {
                        sql += "con_juncre=@credito, con_jundeb=@debito";
                    }
                    else if (mes == 7)
                    {
                        sql += "con_julcre=@credito, con_juldeb=@debito";
                    }
                    else if (mes == 8)
                    {
                        sql += "con_agocre=@credito, con_agodeb=@debito";
                    }
                    else if (mes == 9)
                    {
                        sql += "con_setcre=@credito, con_setdeb=@debito";
                    }
                    else if (mes == 10)
                    {
                        sql += "con_outcre=@credito, con_outdeb=@debito";
                    }
                    else if (mes == 11)
                    {
                        sql += "con_novcre=@credito, con_novdeb=@debito";
                    }
                    else if (mes == 12)
                    {
                        sql += "con_dezcre=@credito, con_dezdeb=@debito";
                    }
                    sql += " WHERE con_cod=@con_cod";
                    NpgsqlCommand query = new NpgsqlCommand(sql, Conn);
                    query.Parameters.AddWithValue("credito", credito);
                    query.Parameters.AddWithValue("debito", debito);
                    query.Parameters.AddWithValue("con_cod", objConctb.con_cod);
                    query.ExecuteScalar();
                    resultado = "OK";
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                resultado = ex.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
            return resultado;
        }

        /// <summary>
        /// Copies con_anter, con_debito, con_credit and con_atual from the object onto the row with
        /// its con_cod, with no calculation. It returns "OK" even when no row matches.
        /// </summary>
        public static string atualizaSaldosBalancete(CL_Conctb objConctb, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                string sqlt = @"UPDATE conctb SET con_anter=@anter, con_debito=@debito, con_credit=@credito, con_atual=@con_atual WHERE con_cod=@con_cod";
                NpgsqlCommand queryt = new NpgsqlCommand(sqlt, Conn);
                queryt.Parameters.AddWithValue("anter", objConctb.con_anter);
                queryt.Parameters.AddWithValue("debito", objConctb.con_debito);
                queryt.Parameters.AddWithValue("credito", objConctb.con_credit);
                queryt.Parameters.AddWithValue("con_cod", objConctb.con_cod);
                queryt.Parameters.AddWithValue("con_atual", objConctb.con_atual);
                queryt.ExecuteScalar();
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
        /// Updates the account if a row with its con_cod exists and inserts it otherwise, then runs
        /// wsql as given, with no parameters. With a null objConctb, only wsql runs. The Open call
        /// is outside the try, so a failure to connect throws to the caller and is not logged.
        /// </summary>
        public static string verificaConctbParticip(CL_Conctb objConctb, String wsql, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            string sql;
            string resultado = "OK";

            try
            {
                if (objConctb != null)
                {
                    sql = "SELECT con_reduz FROM conctb WHERE con_cod=@con_cod";
                    NpgsqlCommand query = new NpgsqlCommand(sql, Conn);
                    query.Parameters.AddWithValue("con_cod", objConctb.con_cod);
                    NpgsqlDataReader dr2 = query.ExecuteReader(CommandBehavior.Default);
                    if (dr2.HasRows)
                    {
                        if (dr2.Read())
                        {
                            // The stored con_reduz replaces the value on the caller's object, so
                            // alteraConctb writes back the existing code rather than the one
                            // passed in; the caller's object is changed too.
                            objConctb.con_reduz = Convert.ToInt32(dr2["con_reduz"]);
                            dr2.Close();
                            // Closed before the nested call, because alteraConctb opens its own
                            // connection and reassigns Conn.
                            Conn.Close();
                            resultado = alteraConctb(objConctb, con);
                        }
                        else
                        {
                            return "Erro ao ler o código reduzido";
                        }
                    }
                    else
                    {
                        dr2.Close();
                        Conn.Close();
                        // No row for this con_cod, so the account is inserted with all the fields
                        // cadastraConctb writes.
                        resultado = cadastraConctb(objConctb, con);
                    }
                }

                if (resultado == "OK")
                {
                    // After a nested call, Conn refers to the callee's connection, which the
                    // callee closed in its finally, so it is reopened here. With a null objConctb,
                    // Conn is still the one opened above.
                    if (Conn.State == ConnectionState.Closed)
                    {
                        Conn.Open();
                    }
                    NpgsqlCommand queryt = new NpgsqlCommand(wsql, Conn);
                    // wsql runs in its own autocommit statement; if it fails, the insert or update
                    // already done stays, and the exception text is returned.
                    queryt.ExecuteScalar();
                    return "OK";
                }

                return resultado;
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
        /// Recomputes the opening balance, the period's debits and credits and the current balance
        /// for each listed account, all inside one transaction. Dates come as day-first text, and
        /// ccusto and ccusto2 filter movements by mv_dpto when positive. Open is outside the try,
        /// so a failure to connect throws to the caller.
        /// </summary>
        public static string acertaSaldoAnterior(List<CL_Conctb> objListConctb, string dataAnt, string dataI, string dataF, int ccusto, int ccusto2, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            // Every update below, including the opening reset, commits or rolls back as one unit.
            NpgsqlTransaction transacao = Conn.BeginTransaction();

            try
            {
                // Sets day-month-year date input for this session, then zeroes five balance
                // columns on every conctb row, not only on listed accounts, so accounts missing
                // from the list end at zero. con_sldcred is zeroed here and not set again by this
                // method.
                string sqlt = @"set datestyle to 'DMY'; UPDATE conctb SET con_anter=0, con_debito=0, con_credit=0, con_atual=0, con_sldcred=0";
                NpgsqlCommand queryt = new NpgsqlCommand(sqlt, Conn, transacao);
                queryt.ExecuteNonQuery();

                foreach (CL_Conctb objConctb in objListConctb)
                {
                    // Four sums in one pass: debits and credits up to dataAnt inclusive, and
                    // debits and credits between dataI and dataF inclusive.
                    sqlt = @"SELECT mv_conta, SUM(CASE WHEN mv_tipo = 'D' AND mv_data <= @dataAnt THEN mv_valor END) as debitoant, SUM(CASE WHEN mv_tipo = 'C' AND mv_data <= @dataAnt THEN mv_valor END) as creditoant, SUM(CASE WHEN mv_tipo = 'D' AND mv_data >= @dataI AND mv_data <= @dataF THEN mv_valor END) as debitoper, SUM(CASE WHEN mv_tipo = 'C' AND mv_data >= @dataI AND mv_data <= @dataF THEN mv_valor END) as creditoper FROM movim WHERE mv_conta = @mv_conta";
                    if (ccusto > 0)
                    {
                        if (ccusto2 > 0)
                        {
                            // Movements for either cost centre count when both are positive;
                            // ccusto2 on its own, with ccusto zero, adds no filter.
                            sqlt += " AND (mv_dpto=@ccusto OR mv_dpto=@ccusto2)";
                        }
                        else
                        {
                            sqlt += " AND mv_dpto=@ccusto";
                        }
                        // With a cost-centre filter, the account's stored opening balance is set
                        // to zero on the caller's object, so only the filtered movements make up
                        // its balances.
                        objConctb.con_saldo = 0;
                    }
                    sqlt += " GROUP BY mv_conta";

                    queryt = new NpgsqlCommand(sqlt, Conn, transacao);
                    queryt.Parameters.AddWithValue("mv_conta", objConctb.con_cod);
                    // A null date, the text "01/01/0001", or text with only slashes and spaces
                    // binds NULL. Comparing with NULL makes every CASE false, so the matching sums
                    // come back NULL and are read as 0. Example: dataAnt empty gives debitoant =
                    // creditoant = 0, so con_anter equals con_saldo.
                    if (dataAnt == null || dataAnt == "01/01/0001" || dataAnt.Replace("/", "").Trim() == "")
                    {
                        queryt.Parameters.AddWithValue("dataAnt", DBNull.Value);
                    }
                    else
                    { 
                        // Convert.ToDateTime parses with the client's current culture, separate
                        // from the datestyle set on the server.
                        queryt.Parameters.AddWithValue("dataAnt", Convert.ToDateTime(dataAnt));
                    }
                    if (dataI == null || dataI == "01/01/0001" || dataI.Replace("/", "").Trim() == "")
                    {
                        queryt.Parameters.AddWithValue("dataI", DBNull.Value);
                    }
                    else
                    {
                        queryt.Parameters.AddWithValue("dataI", Convert.ToDateTime(dataI));
                    }
                    if (dataF == null || dataF == "01/01/0001" || dataF.Replace("/", "").Trim() == "")
                    {
                        queryt.Parameters.AddWithValue("dataF", DBNull.Value);
                    }
                    else
                    {
                        queryt.Parameters.AddWithValue("dataF", Convert.ToDateTime(dataF));
                    }
                    // Both cost-centre parameters are always bound, with NULL for zero, even when
                    // the SQL does not use them.
                    if (ccusto == 0)
                    {
                        queryt.Parameters.AddWithValue("ccusto", DBNull.Value);
                    }
                    else
                    {
                        queryt.Parameters.AddWithValue("ccusto", ccusto);
                    }
                    if (ccusto2 == 0)
                    {
                        queryt.Parameters.AddWithValue("ccusto2", DBNull.Value);
                    }
                    else
                    {
                        queryt.Parameters.AddWithValue("ccusto2", ccusto2);
                    }

                    NpgsqlDataReader dr = queryt.ExecuteReader(CommandBehavior.Default);
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            double debitoant = dr["debitoant"] is DBNull ? 0 : Convert.ToDouble(dr["debitoant"]);
                            double creditoant = dr["creditoant"] is DBNull ? 0 : Convert.ToDouble(dr["creditoant"]);
                            double debitoper = dr["debitoper"] is DBNull ? 0 : Convert.ToDouble(dr["debitoper"]);
                            double creditoper = dr["creditoper"] is DBNull ? 0 : Convert.ToDouble(dr["creditoper"]);
                            dr.Close();

                            sqlt = @"UPDATE conctb SET con_anter=@saldo, con_debito=@debito, con_credit=@credito, con_atual=@con_atual WHERE con_cod=@con_cod";
                            queryt = new NpgsqlCommand(sqlt, Conn, transacao);
                            // Opening balance = con_saldo + prior debits - prior credits, and
                            // con_atual adds the period's debits and subtracts its credits.
                            // Example: con_saldo 1000, debitoant 300, creditoant 100 give
                            // con_anter 1200; debitoper 50 and creditoper 20 then give con_atual
                            // 1230.
                            queryt.Parameters.AddWithValue("saldo", objConctb.con_saldo + debitoant - creditoant);
                            queryt.Parameters.AddWithValue("debito", debitoper);
                            queryt.Parameters.AddWithValue("credito", creditoper);
                            queryt.Parameters.AddWithValue("con_cod", objConctb.con_cod);
                            queryt.Parameters.AddWithValue("con_atual", objConctb.con_saldo + debitoant - creditoant + debitoper - creditoper);
                            queryt.ExecuteNonQuery();
                        }
                        else
                        {
                            // Returns without Commit, so nothing done in this call, the opening
                            // reset included, is committed.
                            return "Erro ao calcular os valores da conta: " + objConctb.con_cod;
                        }
                    }
                    else
                    {
                        // No movements for the account: both balances are con_saldo and the period
                        // totals are zero.
                        dr.Close();
                        sqlt = @"UPDATE conctb SET con_anter=@saldo, con_debito=@debito, con_credit=@credito, con_atual=@con_atual WHERE con_cod=@con_cod";
                        queryt = new NpgsqlCommand(sqlt, Conn, transacao);
                        queryt.Parameters.AddWithValue("saldo", objConctb.con_saldo);
                        queryt.Parameters.AddWithValue("debito", 0);
                        queryt.Parameters.AddWithValue("credito", 0);
                        queryt.Parameters.AddWithValue("con_cod", objConctb.con_cod);
                        queryt.Parameters.AddWithValue("con_atual", objConctb.con_saldo);
                        queryt.ExecuteNonQuery();
                    }
                }

                transacao.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The rollback also undoes the opening reset, leaving every row as it was before
                // the call.
                transacao.Rollback();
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
        /// Deletes the row with the object's con_cod and returns "OK" even when no row matched.
        /// </summary>
        public static string excluiConctb(CL_Conctb objConctb, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                string sqlt = @"DELETE FROM conctb WHERE con_cod=@con_cod";
                NpgsqlCommand queryt = new NpgsqlCommand(sqlt, Conn);
                queryt.Parameters.AddWithValue("con_cod", objConctb.con_cod);
                queryt.ExecuteScalar();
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
        /// Overwrites the fourteen descriptive fields of the row with the object's con_cod; the
        /// balance and monthly columns are not touched. It returns "OK" even when no row matches.
        /// </summary>
        public static string alteraConctb(CL_Conctb objConctb, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                string sqlt = @"UPDATE conctb SET con_cant=@con_cant, con_celorc=@con_celorc, con_encer=@con_encer, con_grau=@con_grau, con_modorc=@con_modorc, con_movdig=@con_movdig, con_nome=@con_nome, con_ntgru=@con_ntgru, con_plref=@con_plref, con_reduz=@con_reduz, con_saldo=@con_saldo, con_tipo=@con_tipo, con_dalbetor=@con_dalbetor, con_visext=@con_visext WHERE con_cod=@con_cod";
                NpgsqlCommand queryt = new NpgsqlCommand(sqlt, Conn);
                queryt.Parameters.AddWithValue("con_cod", objConctb.con_cod);
                queryt.Parameters.AddWithValue("con_cant", objConctb.con_cant);
                queryt.Parameters.AddWithValue("con_celorc", objConctb.con_celorc);
                queryt.Parameters.AddWithValue("con_encer", objConctb.con_encer);
                queryt.Parameters.AddWithValue("con_grau", objConctb.con_grau);
                queryt.Parameters.AddWithValue("con_modorc", objConctb.con_modorc);
                queryt.Parameters.AddWithValue("con_movdig", objConctb.con_movdig);
                queryt.Parameters.AddWithValue("con_nome", objConctb.con_nome);
                queryt.Parameters.AddWithValue("con_ntgru", objConctb.con_ntgru);
                queryt.Parameters.AddWithValue("con_plref", objConctb.con_plref);
                queryt.Parameters.AddWithValue("con_reduz", objConctb.con_reduz);
                queryt.Parameters.AddWithValue("con_saldo", objConctb.con_saldo);
                queryt.Parameters.AddWithValue("con_tipo", objConctb.con_tipo);
                queryt.Parameters.AddWithValue("con_dalbetor", objConctb.con_dalbetor);
                queryt.Parameters.AddWithValue("con_visext", objConctb.con_visext);
                queryt.ExecuteScalar();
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
        /// Inserts the same fifteen fields alteraConctb writes, con_cod included; any other column
        /// gets the table's default. If the server rejects the row, the exception text is returned.
        /// </summary>
        public static string cadastraConctb(CL_Conctb objConctb, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                string sqlt = @"INSERT INTO conctb (con_cant, con_celorc, con_cod, con_encer, con_grau, con_modorc, con_movdig, con_nome, con_ntgru, con_plref, con_reduz, con_saldo, con_tipo, con_dalbetor, con_visext) VALUES (@con_cant, @con_celorc, @con_cod, @con_encer, @con_grau, @con_modorc, @con_movdig, @con_nome, @con_ntgru, @con_plref, @con_reduz, @con_saldo, @con_tipo, @con_dalbetor, @con_visext)";
                NpgsqlCommand queryt = new NpgsqlCommand(sqlt, Conn);
                queryt.Parameters.AddWithValue("con_cant", objConctb.con_cant);
                queryt.Parameters.AddWithValue("con_celorc", objConctb.con_celorc);
                queryt.Parameters.AddWithValue("con_cod", objConctb.con_cod);
                queryt.Parameters.AddWithValue("con_encer", objConctb.con_encer);
                queryt.Parameters.AddWithValue("con_grau", objConctb.con_grau);
                queryt.Parameters.AddWithValue("con_modorc", objConctb.con_modorc);
                queryt.Parameters.AddWithValue("con_movdig", objConctb.con_movdig);
                queryt.Parameters.AddWithValue("con_nome", objConctb.con_nome);
                queryt.Parameters.AddWithValue("con_ntgru", objConctb.con_ntgru);
                queryt.Parameters.AddWithValue("con_plref", objConctb.con_plref);
                queryt.Parameters.AddWithValue("con_reduz", objConctb.con_reduz);
                queryt.Parameters.AddWithValue("con_saldo", objConctb.con_saldo);
                queryt.Parameters.AddWithValue("con_tipo", objConctb.con_tipo);
                queryt.Parameters.AddWithValue("con_dalbetor", objConctb.con_dalbetor);
                queryt.Parameters.AddWithValue("con_visext", objConctb.con_visext);
                queryt.ExecuteScalar();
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
        /// Builds a SELECT over conctb from the filters and returns the rows ordered by con_cod. It
        /// returns an empty list when nothing matches and null on error, so callers can tell the
        /// two apart.
        /// </summary>
        public static List<CL_Conctb> listar(String pesquisa, String tipo, String ctaI, String ctaF, String grau, String saldo, String saldoCred, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM conctb";
            // The tipo filters apply only when pesquisa is not empty; with an empty pesquisa, only
            // the balance filter below can narrow the result.
            if (pesquisa != "")
            {
                if (tipo == "1")
                {
                    // tipo 1 matches pesquisa anywhere in con_nome; LIKE is case-sensitive, and %
                    // or _ inside pesquisa act as wildcards.
                    sql += @" WHERE con_nome LIKE '%' || @pesquisa || '%'";
                }
                else if (tipo == "2")
                {
                    // tipo 2 matches con_tipo exactly and can also be bounded by the ctaI and ctaF
                    // range on con_cod.
                    sql += @" WHERE con_tipo=@pesquisa";
                    if (ctaI != "")
                    {
                        sql += " AND con_cod>=@ctaI";
                    }
                    if (ctaF != "")
                    {
                        sql += " AND con_cod<=@ctaF";
                    }
                }
                else if (tipo == "3")
                {
                    if (ctaI != "")
                    {
                        sql += " WHERE con_cod>=@ctaI";
                    }
                    if (ctaF != "")
                    {
                        sql += " AND con_cod<=@ctaF";
                    }
                    if (grau != "")
                    {
                        sql += " AND con_grau<=@grau";
                    }
                    // In tipo 3, pesquisa works as a flag: "N", after trimming, keeps only
                    // accounts with some non-zero balance column.
                    if (pesquisa.Trim() == "N")
                    {
                        sql += " AND (con_atual <> 0 OR con_credit <> 0 OR con_debito <> 0 OR con_anter <> 0)";
                    }
                }
                else if (tipo == "4")
                {
                    // tipo 4 supplies an always-present first condition, so the range clauses can
                    // start with AND.
                    sql += " WHERE con_nome is not null";
                    if (ctaI != "")
                    {
                        sql += " AND con_cod>=@ctaI";
                    }
                    if (ctaF != "")
                    {
                        sql += " AND con_cod<=@ctaF";
                    }
                }
            }
            // "T" skips the balance filter, "D" keeps positive balances, and any other value keeps
            // negative ones. When saldoCred is "S", con_sldcred is subtracted first. Example:
            // con_atual 100 and con_sldcred 150 give -50, so the row is kept under the negative
            // filter, not under "D".
            if (saldo != "T")
            {
                // "WHERE true" is added when no filter wrote a WHERE, so the following clauses can
                // all start with AND.
                if (!sql.Contains(" WHERE "))
                {
                    sql += " WHERE true";
                }
                if (saldo == "D")
                {
                    if (saldoCred == "S")
                    {
                        sql += " AND con_atual - con_sldcred > 0";
                    }
                    else
                    {
                        sql += " AND con_atual > 0";
                    }
                }
                else
                {
                    if (saldoCred == "S")
                    {
                        sql += " AND con_atual - con_sldcred < 0";
                    }
                    else
                    {
                        sql += " AND con_atual < 0";
                    }
                }
            }
            sql += " ORDER BY con_cod";
            List<CL_Conctb> ctbInfo = new List<CL_Conctb>();

            NpgsqlCommand query = new NpgsqlCommand(sql, Conn);

            // All four parameters are always bound, whether or not the built SQL refers to them.
            query.Parameters.AddWithValue("pesquisa", pesquisa);
            query.Parameters.AddWithValue("ctaF", ctaF);
            query.Parameters.AddWithValue("ctaI", ctaI);
            query.Parameters.AddWithValue("grau", grau);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = query.ExecuteReader(CommandBehavior.Default);
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        ctbInfo.Add(new CL_Conctb(reader));
                    }

                    reader.Close();
                    return ctbInfo;
                }

                return ctbInfo;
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
    }
}
