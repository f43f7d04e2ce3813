/*
 * Reads and writes rows of the PostgreSQL table dalbetor through Npgsql, turning each row into a
 * CLASSE.CL_Dalbetor and reporting writes as the string "OK" or the exception text. Most methods
 * first pass the caller's con value to DB_Funcoes.DesmontaConexao and then rebuild the inherited
 * static CONEXAO with Conexao.montaDAO before opening a connection. Every method stores its
 * connection in the one static Conn field and closes it in a finally block. The insert, update,
 * profile, u_senha and delete methods run the same statement twice: first on a connection from
 * connString, then on a fresh connection built from CONEXAO after rebuilding it from con.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace BANCO
{
    /// <summary>
    /// Mostly static data-access helpers over dalbetor, plus the instance method listar. The class
    /// derives from Conexao to reach the shared static CONEXAO string and montaDAO, so every caller
    /// in the process reads and changes the same connection state.
    /// </summary>
    public class DB_Dalbetor : Conexao
    {
        /// <summary>
        /// The single connection slot shared by all methods. Each call assigns a new
        /// NpgsqlConnection here, so each finally block closes whatever Conn holds at that moment.
        /// Two calls running at the same time on different threads would replace each other's
        /// connection in this slot.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Recomputed on every read by passing the current CONEXAO through montaDAO. The result is
        /// not stored back, so it follows whatever CONEXAO holds at the moment of the read,
        /// including the value left by the last DesmontaConexao and montaDAO pair.
        /// </summary>
        public static string connString { get { return montaDAO(CONEXAO); } }

        /// <summary>
        /// Returns the next u_codigo as the current highest plus one. With codes 3, 7 and 41 in the
        /// table, the query yields 41 and the method returns 42. An empty table gives 1. An
        /// exception, including one from opening the connection, is passed to DB_Funcoes.gravaErro
        /// and gives 0, so callers must read 0 as failure and not as a code.
        /// </summary>
        public static int buscaCodDalbetor(string con)
        {
            // desmonta conexao
            DB_Funcoes.DesmontaConexao(con);

            // monta DAO
            CONEXAO = Conexao.montaDAO(CONEXAO);
            // Built from connString, which applies montaDAO once more to the CONEXAO value
            // assigned on the line above.
            Conn = new NpgsqlConnection(connString);

            // Sorting descending with LIMIT 1 fetches just the highest code. In PostgreSQL, NULLs
            // sort first in DESC order, so a row with a null u_codigo would be the one read.
            // Convert.ToInt32 on DBNull throws, which sends the method to the catch and its 0
            // result.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT u_codigo FROM dalbetor ORDER BY u_codigo DESC limit 1", Conn);
            try
            {
                // A freshly constructed NpgsqlConnection starts Closed, so this check always leads
                // to Open here.
                if (Conn.State == System.Data.ConnectionState.Closed)
                {
                    // Open sits inside the try, so an unreachable server becomes the 0 result
                    // through the catch instead of an exception for the caller.
                    Conn.Open();
                }
                // The reader is not closed explicitly. It goes away when the finally block closes
                // the connection after the return value has been computed.
                NpgsqlDataReader DataReader = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                // HasRows is false only for an empty table, and that is the case that yields 1,
                // the first code.
                if (DataReader.HasRows)
                {
                    if (DataReader.Read())
                    {
                        // Convert.ToInt32 accepts the column whether the provider returns int,
                        // long or numeric, as long as the value fits in Int32. A larger value
                        // throws OverflowException and the catch returns 0. Adding 1 turns the
                        // highest code into the proposed next one.
                        return Convert.ToInt32(DataReader["u_codigo"])+1;
                    }
                    else
                    {
                        // Reached only if HasRows was true but Read found nothing. The result is
                        // 0, the same value as an error.
                        return 0;
                    }
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception err)
            {
                // The full exception text, stack trace included, goes to gravaErro before the
                // method falls back to 0.
                DB_Funcoes.gravaErro(err.ToString());
                return 0;
            }
            finally
            {
                // The finally block runs after every return above, so the result has already been
                // read from the reader before the connection is released.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }


        /// <summary>
        /// Finds one dalbetor row whose u_email and u_senha both equal the arguments under
        /// PostgreSQL '=', so case and surrounding spaces must match exactly, and returns it as a
        /// CL_Dalbetor. null means no match, or an error that was passed to gravaErro. When several
        /// rows match, the first row the server returns is used; the query has no ORDER BY to fix
        /// which one that is.
        /// </summary>
        public static CLASSE.CL_Dalbetor BuscaUsuario(string email, string senha, string con)
        {
            // desmonta conexao
            DB_Funcoes.DesmontaConexao(con);

            // monta DAO
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Both values travel as named parameters, so quotes inside the e-mail or u_senha reach
            // the server as data and are not parsed as SQL.
            string sql = "SELECT * FROM dalbetor WHERE u_email=@email and u_senha=@senha";
            // The command runs on this connection, which is built from connString, that is,
            // montaDAO applied to the CONEXAO value rebuilt above.
            Conn = new NpgsqlConnection(connString);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("email", email);
            cmd.Parameters.AddWithValue("senha", senha);
            try
            {
                // Open is inside the try, so a connection failure is passed to gravaErro and
                // turned into null instead of propagating to the caller.
                Conn.Open();
                NpgsqlDataReader DataReader = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                // An empty result set returns null here, the same value a caller receives on
                // error, so null alone does not tell the two apart.
                if (DataReader.HasRows)
                {
                    if (DataReader.Read())
                    {
                        // The CL_Dalbetor constructor receives the live reader. It must run right
                        // after Read returned true and before the finally block closes the
                        // connection that feeds the reader.
                        return new CLASSE.CL_Dalbetor(DataReader);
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
            catch (Exception err)
            {
                DB_Funcoes.gravaErro(err.ToString());
                return null;
            }
            finally
            {
                // Runs after the return of either the new object or null, so the row has already
                // been copied out before the connection closes.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// The same lookup as the e-mail/u_senha overload, keyed on u_codigo instead. It returns
        /// the first row read, or null when the code is absent or an error was passed to gravaErro.
        /// A code of 0 or below finds nothing unless a row actually carries that value.
        /// </summary>
        public static CLASSE.CL_Dalbetor BuscaUsuario(int codigo, string con)
        {
            // desmonta conexao
            DB_Funcoes.DesmontaConexao(con);

            // monta DAO
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);

            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The trailing space in the SQL text is harmless; the statement has no other clause
            // appended to it.
            string sql = "SELECT * FROM dalbetor WHERE u_codigo=@u_codigo ";
            Conn = new NpgsqlConnection(connString);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // AddWithValue infers the parameter type from the int argument, so u_codigo is
            // compared as an integer.
            cmd.Parameters.AddWithValue("u_codigo", codigo);
            try
            {
                // As in the other overload, opening inside the try turns a connection failure into
                // a null result.
                Conn.Open();
                NpgsqlDataReader DataReader = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (DataReader.HasRows)
                {
                    if (DataReader.Read())
                    {
                        // Only the first row read is returned. Since u_codigo is the lookup key,
                        // more than one row is expected only if codes repeat.
                        return new CLASSE.CL_Dalbetor(DataReader);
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
            catch (Exception err)
            {
                // The exception text goes to gravaErro, and the caller receives the same null as
                // for a missing code.
                DB_Funcoes.gravaErro(err.ToString());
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
        /// Updates u_email, u_senha, u_nome and u_foto of the row whose u_codigo matches
        /// objDalbetor.u_codigo, and returns "OK" or the exception text after passing it to
        /// gravaErro. ExecuteScalar's result is discarded and no row count is checked, so an
        /// unknown code also yields "OK". The update is committed on the connString connection
        /// first, then repeated on a new connection built from CONEXAO after it is rebuilt from
        /// con.
        /// </summary>
        public static string attPerfil(CLASSE.CL_Dalbetor objDalbetor, string con)
        {
            // desmonta conexao
            DB_Funcoes.DesmontaConexao(con);

            // monta DAO
            CONEXAO = Conexao.montaDAO(CONEXAO);
            // The first run uses connString, which applies montaDAO to the CONEXAO value just
            // rebuilt.
            Conn = new NpgsqlConnection(connString);

            // Open and BeginTransaction run before the try. A failure here therefore escapes as an
            // exception to the caller, instead of becoming a returned error string, and the
            // finally block does not run for it.
            Conn.Open();
            NpgsqlTransaction Transac = Conn.BeginTransaction();
            // The same sql text is reused for the second run, so both connections receive
            // identical parameter names and values.
            string sql = "UPDATE dalbetor SET u_email=@u_email, u_senha=@u_senha, u_nome=@u_nome, u_foto=@u_foto WHERE u_codigo=@u_codigo";
            try
            {
                // The command is tied to Transac, so the update stays invisible to other sessions
                // until the Commit below.
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn, Transac);
                cmd.Parameters.AddWithValue("u_email", objDalbetor.u_email);
                cmd.Parameters.AddWithValue("u_senha", objDalbetor.u_senha);
                cmd.Parameters.AddWithValue("u_nome", objDalbetor.u_nome);
                cmd.Parameters.AddWithValue("u_foto", objDalbetor.u_foto);
                // u_codigo is bound for the WHERE clause only; it selects the row and is never
                // changed by this statement.
                cmd.Parameters.AddWithValue("u_codigo", objDalbetor.u_codigo);
                // ExecuteScalar on an UPDATE returns no useful value. It is used here only to
                // execute the statement inside Transac.
                cmd.ExecuteScalar();
                // The first update becomes permanent here, before the second connection exists. If
                // the second run fails, the rollback in the catch cannot undo this change.
                Transac.Commit();
                // The first connection is closed explicitly because Conn is reassigned below. On
                // success, the finally block sees only the second connection.
                Conn.Close();
                // desmonta conexao
                DB_Funcoes.DesmontaConexao(con);

                // monta DAO
                CONEXAO = Conexao.montaDAO(CONEXAO);
                // This connection takes CONEXAO directly instead of going through connString, so
                // montaDAO is applied one time fewer than for the first run. Whether the two runs
                // reach different servers or databases depends on what montaDAO and
                // DesmontaConexao produce.
                Conn = new NpgsqlConnection(CONEXAO);
                Conn.Open();
                // Transac now refers to the transaction on the second connection, so from here on
                // a failure can roll back only the second update.
                Transac = Conn.BeginTransaction();
                // cmd1 binds the same five values as cmd, so both targets receive an identical
                // change to the row selected by u_codigo.
                NpgsqlCommand cmd1 = new NpgsqlCommand(sql, Conn, Transac);
                cmd1.Parameters.AddWithValue("u_email", objDalbetor.u_email);
                cmd1.Parameters.AddWithValue("u_senha", objDalbetor.u_senha);
                cmd1.Parameters.AddWithValue("u_nome", objDalbetor.u_nome);
                cmd1.Parameters.AddWithValue("u_foto", objDalbetor.u_foto);
                cmd1.Parameters.AddWithValue("u_codigo", objDalbetor.u_codigo);
                cmd1.ExecuteScalar();
                // After this second commit, both connections hold the change, and the method
                // reports "OK" regardless of how many rows either update touched.
                Transac.Commit();
                return "OK";
            }
            catch (Exception err)
            {
                // Npgsql reports a null Connection for a transaction that has already been
                // committed or rolled back, so this rolls back only a transaction that is still
                // open. A failure during the first run undoes that run; a failure during the
                // second leaves the first commit in place.
                if (Transac != null && Transac.Connection != null)
                    Transac.Rollback();
                DB_Funcoes.gravaErro(err.ToString());
                // Callers receive the full exception text as the result, so any value other than
                // "OK" must be treated as failure.
                return err.ToString();
            }
            finally
            {
                // Conn may be the first or the second connection, depending on where the failure
                // happened. Either way it is closed here if it is still open.
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Replaces u_email and u_senha in the row that matches the old e-mail, the old senha, and
        /// the database name taken from the connection built from CONEXAO, then repeats the same
        /// update on a second connection. objUsuario is used for its u_bd, which this method
        /// overwrites first. Example: email "a@x", senha "1", novasenha "2", emailnovo "b@x" and
        /// database name "loja" change the row (a@x, 1, loja) into (b@x, 2, loja). When no such row
        /// exists, nothing changes and "OK" is still returned.
        /// </summary>
        public static string gravaNovaSenha(CLASSE.CL_Dalbetor objUsuario, string senha, string email, string novasenha, string emailnovo, string con)
        {
            // desmonta conexao
            DB_Funcoes.DesmontaConexao(con);

            // monta DAO
            CONEXAO = Conexao.montaDAO(CONEXAO);
            // This connection is never opened. Its purpose is to expose the database name held in
            // CONEXAO.
            Conn = new NpgsqlConnection(CONEXAO);

            // Npgsql reads Database from the connection string while the connection is closed, so
            // objUsuario.u_bd becomes the database named in CONEXAO. The caller's object is
            // changed as a side effect.
            objUsuario.u_bd = Conn.Database;
            Conn = new NpgsqlConnection(connString);
            // Opened outside the try, so a connection failure reaches the caller as an exception
            // and not as a returned string.
            Conn.Open();
            NpgsqlTransaction Transac = Conn.BeginTransaction();
            // The WHERE clause requires all three old values to match. A wrong current senha, or a
            // row stored under another u_bd, leaves every row unchanged.
            string sql = "UPDATE dalbetor SET u_email=@novoemail, u_senha=@novasenha WHERE u_email=@u_email and u_senha=@u_senha and u_bd=@u_bd";
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn, Transac);
                // Old values (email, senha, u_bd) locate the row, and the new values (novasenha,
                // emailnovo) are written. Swapping any pair of these arguments at the call site
                // would silently match nothing.
                cmd.Parameters.AddWithValue("u_email", email);
                cmd.Parameters.AddWithValue("u_bd", objUsuario.u_bd);
                cmd.Parameters.AddWithValue("u_senha", senha);
                cmd.Parameters.AddWithValue("novasenha", novasenha);
                cmd.Parameters.AddWithValue("novoemail", emailnovo);
                // The statement's result is ignored, so the number of rows changed is never seen
                // by the caller.
                cmd.ExecuteScalar();
                // The first change is committed here, before the second connection exists, so it
                // remains even if the second run fails.
                Transac.Commit();
                Conn.Close();
                // desmonta conexao
                DB_Funcoes.DesmontaConexao(con);

                // monta DAO
                CONEXAO = Conexao.montaDAO(CONEXAO);
                // The second run connects with CONEXAO directly, as rebuilt from con a second
                // time, and not through connString.
                Conn = new NpgsqlConnection(CONEXAO);
                Conn.Open();
                Transac = Conn.BeginTransaction();
                // The second command reuses the old email, senha and u_bd for its WHERE clause, so
                // it changes a row only if the second target still holds those old values.
                NpgsqlCommand cmd1 = new NpgsqlCommand(sql, Conn, Transac);
                cmd1.Parameters.AddWithValue("u_email", email);
                cmd1.Parameters.AddWithValue("u_bd", objUsuario.u_bd);
                cmd1.Parameters.AddWithValue("u_senha", senha);
                cmd1.Parameters.AddWithValue("novasenha", novasenha);
                cmd1.Parameters.AddWithValue("novoemail", emailnovo);
                cmd1.ExecuteScalar();
                // Both commits have now succeeded, which is the only path that returns "OK".
                Transac.Commit();
                return "OK";
            }
            catch (Exception err)
            {
                // Rolls back only a transaction that has not yet finished, so a failure in the
                // second run leaves the first commit in effect.
                if (Transac != null && Transac.Connection != null)
                    Transac.Rollback();
                DB_Funcoes.gravaErro(err.ToString());
                // The exception text is both passed to gravaErro and returned, so the caller can
                // show or compare it.
                return err.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Builds a filtered SELECT over dalbetor from the non-empty arguments and returns every
        /// matching row ordered by u_codigo. The result is an empty list when nothing matches and
        /// null after an error passed to gravaErro. The method does not call DesmontaConexao or
        /// reassign CONEXAO, so it searches wherever connString currently points.
        /// </summary>
        public static List<CLASSE.CL_Dalbetor> listarServidor(int codigo, string nome, string bd, string email, string aviso, string cnpj, DateTime ultacesso)
        {
            Conn = new NpgsqlConnection(connString);
            // u_id>=0 is the base condition, so every optional filter below can be appended with a
            // leading AND no matter which filters come before it.
            string sql = "SELECT * FROM dalbetor WHERE u_id>=0";

            // A code of zero or below means no code filter.
            if (codigo > 0)
                sql += " AND u_codigo=@u_codigo";
            // Only the empty string disables a text filter. A null argument still adds the clause,
            // and "%" + null + "%" becomes "%%", which matches every non-null value.
            if (nome != "")
                sql += " AND u_nome LIKE @u_nome";
            if (bd != "")
                sql += " AND u_bd LIKE @u_bd";
            if (email != "")
                sql += " AND u_email LIKE @u_email";
            // The aviso and cnpj filters use exact equality and not LIKE, and their values are
            // bound without wildcards, so partial values match nothing.
            if (aviso != "")
                sql += " AND u_tpaviso=@u_tpaviso ";
            if (cnpj != "")
                sql += " AND u_cgc=@u_cnpj ";
            // Because day and month are both 01, the string converts to DateTime.MinValue
            // whichever order the culture uses. Passing default(DateTime) therefore skips the date
            // filter; any other value keeps rows whose u_ultaces is on or after it.
            if (ultacesso != Convert.ToDateTime("01/01/0001"))
                sql += " AND u_ultaces>=@u_ultacesso ";
            // The ORDER BY is appended last so that it follows every condition added above.
            sql += " ORDER BY u_codigo";

            // variavel uso geral
            List<CLASSE.CL_Dalbetor> Lista = new List<CLASSE.CL_Dalbetor>();
            CLASSE.CL_Dalbetor objuso = null;
            // The command is created after the SQL text is complete, because later changes to the
            // local string would not reach it.
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // All seven parameters are added whatever clauses were appended, so the bound set is
            // fixed while the SQL text varies.
            cmd.Parameters.AddWithValue("u_codigo", codigo);
            // Wrapping the value in % turns the nome, bd and email filters into substring matches.
            // For example, nome "Sil" becomes the pattern %Sil%, which matches "Silva" and "Da
            // Silva". PostgreSQL LIKE is case-sensitive, so "sil" would not match "Silva", and a %
            // or _ typed by the user also acts as a wildcard.
            cmd.Parameters.AddWithValue("u_nome", "%" + nome + "%");
            cmd.Parameters.AddWithValue("u_bd", "%" + bd + "%");
            cmd.Parameters.AddWithValue("u_email", "%" + email + "%");
            cmd.Parameters.AddWithValue("u_tpaviso", aviso);
            cmd.Parameters.AddWithValue("u_cnpj", cnpj);
            // The date is bound as a timestamp value. Its time part is included, so a value with
            // 14:00 excludes earlier accesses on the same day.
            cmd.Parameters.AddWithValue("u_ultacesso", ultacesso);
            try
            {
                // abre o banco de dados
                Conn.Open();
                // o metodo ExecuteReader tras todos os registros de acordo com o SELECT utilizado no NpgsqlCommand
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);

                // Para cada registro encontrado faca
                if (dr.HasRows)
                {
                    // Each Read advances to the next row, and a new CL_Dalbetor is built from that
                    // row before the next Read moves past it.
                    while (dr.Read())
                    {
                        // Preencha o objuso com as informacoes do dr
                        objuso = new CLASSE.CL_Dalbetor(dr);
                        // Aqui e adicionado o objuso nas informacoes da Lista
                        Lista.Add(objuso);
                    }
                    // retira da memoria a variavel dr
                    dr.Close();
                }
                // Returned whether or not rows were found, so an empty list, not null, means no
                // match.
                return Lista;
            }
            catch (Exception err)
            {
                // Mensagem de erro padrao .NET
                DB_Funcoes.gravaErro(err.ToString());
                // null tells the caller the query failed, as distinct from an empty result.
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
        /// Executes the caller's complete SQL text unchanged on a connection from connString, with
        /// no parameters and no transaction, and returns "OK" or the exception text. Failures are
        /// not passed to DB_Funcoes.gravaErro. Because Conn.Open sits before the try, a connection
        /// failure is thrown to the caller instead of returned as text.
        /// </summary>
        public static string attCGC(string sql)
        {
            // monta o DAO
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(connString);
            // abre o banco de dados
            Conn.Open();

            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // ExecuteScalar runs the statement as a single command. For an UPDATE its return
                // value is not used, and the change is committed immediately because there is no
                // transaction.
                cmd.ExecuteScalar();
                // "OK" only means the statement ran without an exception; an UPDATE that matched
                // no rows also returns "OK".
                return "OK";
            }
            catch (Exception err)
            {
                //Mensagem de erro padrão .NET
                return err.ToString();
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
        /// Same behavior as attCGC: it runs the caller's SQL text as given, on a connection from
        /// connString with no transaction. It returns "OK" or the exception text without passing
        /// the error to gravaErro, and it lets connection failures escape as exceptions.
        /// </summary>
        public static string attAvisoServidor(string sql)
        {
            // monta o DAO
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(connString);
            // abre o banco de dados
            Conn.Open();

            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // Each call is one auto-committed statement. If the caller puts several statements
                // in sql, they are not wrapped in a transaction by this method.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception err)
            {
                //Mensagem de erro padrão .NET
                return err.ToString();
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
        /// Returns the first dalbetor row selected by a caller-built clause, or null when nothing
        /// matches or after an error passed to gravaErro. tipo 1 keeps the current connString; any
        /// other tipo first rebuilds CONEXAO from con. condicao is appended as written after
        /// "SELECT * FROM dalbetor ", so it must be empty or a complete clause such as "WHERE
        /// u_codigo=5", and any text it holds runs as SQL.
        /// </summary>
        public static CLASSE.CL_Dalbetor buscaDalbetor(string condicao, int tipo, string con)
        {
            // desmonta conexao
            if (tipo == 1)
            {
                // tipo 1 calls neither DesmontaConexao nor montaDAO explicitly. Reading connString
                // still applies montaDAO once to the current CONEXAO.
                Conn = new NpgsqlConnection(connString);
            }
            else
            {
                DB_Funcoes.DesmontaConexao(con);

                // monta DAO
                CONEXAO = Conexao.montaDAO(CONEXAO);

                // For any other tipo, the connection uses the rebuilt CONEXAO directly instead of
                // connString.
                Conn = new NpgsqlConnection(CONEXAO);
            }

            // The trailing space in the fixed prefix keeps condicao from running into the table
            // name; an empty condicao selects the whole table.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM dalbetor " + condicao, Conn);
            try
            {
                // Open is inside the try, so a connection failure becomes the null result.
                Conn.Open();
                NpgsqlDataReader DataReader = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                if (DataReader.HasRows)
                {
                    if (DataReader.Read())
                    {
                        // Without an ORDER BY in condicao, the server decides which row comes
                        // first when several match.
                        return new CLASSE.CL_Dalbetor(DataReader);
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
            catch (Exception err)
            {
                DB_Funcoes.gravaErro(err.ToString());
                // After gravaErro, the caller receives the same null as for no match.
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


       


        #region INCLUISINI
        /// <summary>
        /// Inserts one dalbetor row with every column taken from objDalbetor, and returns "OK" or
        /// the exception text after passing it to gravaErro. The insert is committed first on a
        /// connection from connString, then repeated on a new connection from CONEXAO rebuilt from
        /// con. A failure in the second run leaves the first insert committed. The caller must set
        /// u_codigo, because the statement writes it explicitly.
        /// </summary>
        public static string incluiDalbetor(CLASSE.CL_Dalbetor objDalbetor, string con)
        {
            // desmonta conexao
            DB_Funcoes.DesmontaConexao(con);

            // monta DAO
            CONEXAO = Conexao.montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            // Transac starts as null so the catch can tell, when Open or BeginTransaction throws,
            // that there is no transaction to roll back.
            NpgsqlTransaction Transac = null;
            try
            {
                // Opening inside the try means a connection failure here is passed to gravaErro
                // and returned as text instead of thrown.
                Conn = new NpgsqlConnection(connString);
                Conn.Open();
                Transac = Conn.BeginTransaction();
                // Columns and VALUES placeholders are matched by position. Adding a column means
                // adding it at the same place in both lists and binding a parameter of the same
                // name below. The column u_tpserv is fed by the placeholder @u_tpser, which is
                // bound from objDalbetor.u_tpserv.
                string sql =
                    /* 0*/"INSERT INTO dalbetor (u_codigo, u_nome, u_email, u_senha, u_bd, " +
                    /* 1*/"u_porta, u_user, u_senhadb, u_host, u_tipoaces, u_usuario, u_mempresa, " +
                    /* 2*/"u_mvend, u_arma, u_mcheques, u_proposta, u_sinistro, u_conssin, " +
                    /* 3*/"u_mgrupo, u_mitens, u_mmovim, u_mcliente, u_mfornec, u_mtribut, " +
                    /* 4*/"u_mtransp, u_mpedidos, u_morca, u_mnotaent, u_mnotasai, u_mecf, " +
                    /* 5*/"u_mbancos, u_mctarec, u_mctapag, u_cestoque, u_ccontpg, u_cvendas, " +
                    /* 6*/"u_ccompras, u_cpesquis, u_cresumo, u_mfiliais, u_iestoque, u_ifatura, " +
                    /* 7*/"u_idiverso, u_igerenci, u_sorga, u_sgerainv, u_sacerta, u_sgerapre, " +
                    /* 8*/"u_mnotas, u_ccontrc, u_icontpg, u_icontrc, u_gersis, u_gerest, " +
                    /* 9*/"u_gerfin, u_gerven, u_mveicu, u_mos, u_requis, u_mecan, u_tpserv, " +
                    /*10*/"u_tpadra, u_horame, u_relofi, u_contas, u_oficina, u_livros, u_visita, " +
                    /*11*/"u_equipa, u_produtor, u_indust, u_pop, u_smtp, u_seneml, u_caixa, " +
                    /*12*/"u_envmsg, u_psmtp, u_agrupa, u_fcaixa, u_lfiscal, u_diverso, u_transp, " +
                    /*13*/"u_serieusa, u_codpart, u_server, u_url, u_namespac, u_contab, u_log, " +
                    /*14*/"u_ipritur, u_fpritur, u_isegtur, u_fsegtur, u_tposinc, u_nfceser, " +
                    /*15*/"u_exbt1, u_imbt1, u_lgbt1, u_exbt2, u_imbt2, u_lgbt2, u_exbt3, u_imbt3, u_lgbt3, u_exbt4, u_imbt4, u_lgbt4, u_exbt5, u_imbt5, " +
                    /*16*/"u_lgbt5, u_exbt6, u_imbt6, u_lgbt6, u_exbt7, u_imbt7, u_lgbt7, u_exbt8, u_imbt8, u_lgbt8, u_exbt9, u_imbt9, u_lgbt9, " +
                    /*17*/"u_exbt10, u_imbt10, u_lgbt10, u_exbt11, u_imbt11, u_lgbt11, u_exbt12, u_imbt12, u_lgbt12, u_exbt13, u_imbt13, u_lgbt13, u_exbt14, u_imbt14, " +
                    /*18*/"u_lgbt14, u_exbt15, u_imbt15, u_lgbt15, u_exbt16, u_imbt16, u_lgbt16, u_exbt17, u_imbt17, u_lgbt17, u_exbt18, u_imbt18, u_lgbt18, u_exbt19," +
                    /*19*/"u_imbt19, u_lgbt19, u_exbt20, u_imbt20, u_lgbt20, u_filial, u_imob, u_host2, u_gerctb, u_agenda, u_valtrans, u_mdfeser," +
                    /*20*/"u_comanda, u_germkt, u_codven, u_cor, u_pastatef, u_imptef, u_prtpagseg, u_ordem, u_codfil, u_ativo)" +
                    //parametros
                    "VALUES (@u_codigo, @u_nome, @u_email, @u_senha, @u_bd, @u_porta, @u_user, @u_senhadb, @u_host, @u_tipoaces, " +
                    "@u_usuario, @u_mempresa, @u_mvend, @u_arma, @u_mcheques, @u_proposta, @u_sinistro, " +
                    "@u_conssin, @u_mgrupo, @u_mitens, @u_mmovim, @u_mcliente, @u_mfornec, @u_mtribut, @u_mtransp, " +
                    "@u_mpedidos, @u_morca, @u_mnotaent, @u_mnotasai, @u_mecf, @u_mbancos, @u_mctarec, @u_mctapag, " +
                    "@u_cestoque, @u_ccontpg, @u_cvendas, @u_ccompras, @u_cpesquis, @u_cresumo, @u_mfiliais, " +
                    "@u_iestoque, @u_ifatura, @u_idiverso, @u_igerenci, @u_sorga, @u_sgerainv, @u_sacerta, " +
                    "@u_sgerapre, @u_mnotas, @u_ccontrc, @u_icontpg, @u_icontrc, @u_gersis, @u_gerest, @u_gerfin, @u_gerven, " +
                    "@u_mveicu, @u_mos, @u_requis, @u_mecan, @u_tpser, @u_tpadra, @u_horame, @u_relofi, @u_contas, @u_oficina, " +
                    "@u_livros, @u_visita, @u_equipa, @u_produtor, @u_indust, @u_pop, @u_smtp, @u_seneml, @u_caixa, @u_envmsg, " +
                    "@u_psmtp, @u_agrupa, @u_fcaixa, @u_lfiscal, @u_diverso, @u_transp, @u_serieusa, @u_codpart, @u_server, @u_url, " +
                    "@u_namespac, @u_contab, @u_log, @u_ipritur, @u_fpritur, @u_isegtur, @u_fsegtur, @u_tposinc, @u_nfceser, @u_exbt1, @u_imbt1, @u_lgbt1, @u_exbt2, @u_imbt2, @u_lgbt2, @u_exbt3, @u_imbt3, @u_lgbt3, @u_exbt4, " +
                    "@u_imbt4, @u_lgbt4, @u_exbt5, @u_imbt5, @u_lgbt5, @u_exbt6, @u_imbt6, @u_lgbt6, @u_exbt7, @u_imbt7, @u_lgbt7, @u_exbt8, @u_imbt8, @u_lgbt8, @u_exbt9, @u_imbt9, @u_lgbt9, @u_exbt10, @u_imbt10, @u_lgbt10, @u_exbt11, " +
                    "@u_imbt11, @u_lgbt11, @u_exbt12, @u_imbt12, @u_lgbt12, @u_exbt13, @u_imbt13, @u_lgbt13, @u_exbt14, @u_imbt14, @u_lgbt14, @u_exbt15, @u_imbt15, @u_lgbt15, @u_exbt16, @u_imbt16, @u_lgbt16, @u_exbt17, @u_imbt17, @u_lgbt17, @u_exbt18," +
                    "@u_imbt18, @u_lgbt18, @u_exbt19, @u_imbt19, @u_lgbt19, @u_exbt20, @u_imbt20, @u_lgbt20, @u_filial, @u_imob, @u_host2, @u_gerctb, @u_agenda, @u_valtrans, @u_mdfeser,@u_comanda, @u_germkt, @u_codven, @u_cor, @u_pastatef, @u_imptef, @u_prtpagseg, @u_ordem, @u_codfil, @u_ativo)";
                // Tying the command to Transac keeps the insert uncommitted until the Commit after
                // ExecuteScalar.
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn, Transac);
                // Parameters match placeholders by name, so the order of these AddWithValue calls
                // does not have to follow the column list.
                cmd.Parameters.AddWithValue("u_codigo", objDalbetor.u_codigo);
                cmd.Parameters.AddWithValue("u_nome", objDalbetor.u_nome);
                cmd.Parameters.AddWithValue("u_email", objDalbetor.u_email);
                cmd.Parameters.AddWithValue("u_senha", objDalbetor.u_senha);
                // u_bd is written from the object as given. The insert does not replace it with
                // the connection's database name, unlike alteraDalbetor and gravaNovaSenha.
                cmd.Parameters.AddWithValue("u_bd", objDalbetor.u_bd);
                cmd.Parameters.AddWithValue("u_porta", objDalbetor.u_porta);
                cmd.Parameters.AddWithValue("u_user", objDalbetor.u_user);
                cmd.Parameters.AddWithValue("u_senhadb", objDalbetor.u_senhadb);
                cmd.Parameters.AddWithValue("u_host", objDalbetor.u_host);
                cmd.Parameters.AddWithValue("u_tipoaces", objDalbetor.u_tipoaces);
                cmd.Parameters.AddWithValue("u_usuario", objDalbetor.u_usuario);
                cmd.Parameters.AddWithValue("u_mempresa", objDalbetor.u_mempresa);
                cmd.Parameters.AddWithValue("u_mvend", objDalbetor.u_mvend);
                cmd.Parameters.AddWithValue("u_proposta", objDalbetor.u_proposta);
                cmd.Parameters.AddWithValue("u_sinistro", objDalbetor.u_sinistro);
                // The parameter u_conssin is filled from the property u_conssinistro. The two
                // spellings must stay paired when either one is renamed.
                cmd.Parameters.AddWithValue("u_conssin", objDalbetor.u_conssinistro);
                cmd.Parameters.AddWithValue("u_arma", objDalbetor.u_arma);
                cmd.Parameters.AddWithValue("u_mcheques", objDalbetor.u_mcheques);
                cmd.Parameters.AddWithValue("u_cvendas", objDalbetor.u_cvendas);
                cmd.Parameters.AddWithValue("u_mgrupo", objDalbetor.u_mgrupo);
                cmd.Parameters.AddWithValue("u_mitens", objDalbetor.u_mitens);
                cmd.Parameters.AddWithValue("u_mmovim", objDalbetor.u_mmovim);
                cmd.Parameters.AddWithValue("u_mcliente", objDalbetor.u_mcliente);
                cmd.Parameters.AddWithValue("u_mfornec", objDalbetor.u_mfornec);
                cmd.Parameters.AddWithValue("u_mtribut", objDalbetor.u_mtribut);
                cmd.Parameters.AddWithValue("u_mtransp", objDalbetor.u_mtransp);
                cmd.Parameters.AddWithValue("u_contab", objDalbetor.u_contab);
                cmd.Parameters.AddWithValue("u_log", objDalbetor.u_log);
                cmd.Parameters.AddWithValue("u_mpedidos", objDalbetor.u_mpedidos);
                cmd.Parameters.AddWithValue("u_morca", objDalbetor.u_morca);
                cmd.Parameters.AddWithValue("u_mnotaent", objDalbetor.u_mnotaent);
                cmd.Parameters.AddWithValue("u_mnotasai", objDalbetor.u_mnotasai);
                cmd.Parameters.AddWithValue("u_mecf", objDalbetor.u_mecf);
                cmd.Parameters.AddWithValue("u_mbancos", objDalbetor.u_mbancos);
                cmd.Parameters.AddWithValue("u_mctarec", objDalbetor.u_mctarec);
                cmd.Parameters.AddWithValue("u_mctapag", objDalbetor.u_mctapag);
                cmd.Parameters.AddWithValue("u_cestoque", objDalbetor.u_cestoque);
                cmd.Parameters.AddWithValue("u_ccontpg", objDalbetor.u_ccontpg);
                cmd.Parameters.AddWithValue("u_cvendas", objDalbetor.u_cvendas);
                cmd.Parameters.AddWithValue("u_ccompras", objDalbetor.u_ccompras);
                cmd.Parameters.AddWithValue("u_cpesquis", objDalbetor.u_cpesquis);
                cmd.Parameters.AddWithValue("u_cresumo", objDalbetor.u_cresumo);
                cmd.Parameters.AddWithValue("u_mfiliais", objDalbetor.u_mfiliais);
                cmd.Parameters.AddWithValue("u_iestoque", objDalbetor.u_iestoque);
                cmd.Parameters.AddWithValue("u_ifatura", objDalbetor.u_ifatura);
                cmd.Parameters.AddWithValue("u_idiverso", objDalbetor.u_idiverso);
                cmd.Parameters.AddWithValue("u_igerenci", objDalbetor.u_igerenci);
                cmd.Parameters.AddWithValue("u_sorga", objDalbetor.u_sorga);
                cmd.Parameters.AddWithValue("u_sgerainv", objDalbetor.u_sgerainv);
                cmd.Parameters.AddWithValue("u_sacerta", objDalbetor.u_sacerta);
                cmd.Parameters.AddWithValue("u_sgerapre", objDalbetor.u_sgerapre);
                cmd.Parameters.AddWithValue("u_mnotas", objDalbetor.u_mnotas);
                cmd.Parameters.AddWithValue("u_ccontrc", objDalbetor.u_ccontrc);
                cmd.Parameters.AddWithValue("u_icontpg", objDalbetor.u_icontpg);
                cmd.Parameters.AddWithValue("u_icontrc", objDalbetor.u_icontrc);
                cmd.Parameters.AddWithValue("u_gersis", objDalbetor.u_gersis);
                cmd.Parameters.AddWithValue("u_gerest", objDalbetor.u_gerest);
                cmd.Parameters.AddWithValue("u_gerfin", objDalbetor.u_gerfin);
                cmd.Parameters.AddWithValue("u_gerven", objDalbetor.u_gerven);
                cmd.Parameters.AddWithValue("u_mveicu", objDalbetor.u_mveicu);
                cmd.Parameters.AddWithValue("u_mos", objDalbetor.u_mos);
                cmd.Parameters.AddWithValue("u_requis", objDalbetor.u_requis);
                cmd.Parameters.AddWithValue("u_mecan", objDalbetor.u_mecan);
                // The parameter u_tpser is filled from property u_tpserv and reaches column
                // u_tpserv through placeholder @u_tpser.
                cmd.Parameters.AddWithValue("u_tpser", objDalbetor.u_tpserv);
                cmd.Parameters.AddWithValue("u_tpadra", objDalbetor.u_tpadra);
                cmd.Parameters.AddWithValue("u_horame", objDalbetor.u_horame);
                cmd.Parameters.AddWithValue("u_relofi", objDalbetor.u_relofi);
                cmd.Parameters.AddWithValue("u_contas", objDalbetor.u_contas);
                cmd.Parameters.AddWithValue("u_oficina", objDalbetor.u_oficina);
                cmd.Parameters.AddWithValue("u_livros", objDalbetor.u_livros);
                cmd.Parameters.AddWithValue("u_visita", objDalbetor.u_visita);
                cmd.Parameters.AddWithValue("u_equipa", objDalbetor.u_equipa);
                cmd.Parameters.AddWithValue("u_produtor", objDalbetor.u_produtor);
                cmd.Parameters.AddWithValue("u_indust", objDalbetor.u_indust);
                cmd.Parameters.AddWithValue("u_pop", objDalbetor.u_pop);
                cmd.Parameters.AddWithValue("u_smtp", objDalbetor.u_smtp);
                cmd.Parameters.AddWithValue("u_seneml", objDalbetor.u_seneml);
                cmd.Parameters.AddWithValue("u_caixa", objDalbetor.u_caixa);
                cmd.Parameters.AddWithValue("u_envmsg", objDalbetor.u_envmsg);
                cmd.Parameters.AddWithValue("u_psmtp", objDalbetor.u_psmtp);
                cmd.Parameters.AddWithValue("u_agrupa", objDalbetor.u_agrupa);
                cmd.Parameters.AddWithValue("u_fcaixa", objDalbetor.u_fcaixa);
                cmd.Parameters.AddWithValue("u_lfiscal", objDalbetor.u_lfiscal);
                cmd.Parameters.AddWithValue("u_diverso", objDalbetor.u_diverso);
                cmd.Parameters.AddWithValue("u_transp", objDalbetor.u_transp);
                cmd.Parameters.AddWithValue("u_serieusa", objDalbetor.u_serieusa);
                cmd.Parameters.AddWithValue("u_codpart", objDalbetor.u_codpart);
                cmd.Parameters.AddWithValue("u_server", objDalbetor.u_server);
                cmd.Parameters.AddWithValue("u_url", objDalbetor.u_url);
                cmd.Parameters.AddWithValue("u_namespac", objDalbetor.u_namespac);
                cmd.Parameters.AddWithValue("u_ipritur", objDalbetor.u_ipritur);
                cmd.Parameters.AddWithValue("u_fpritur", objDalbetor.u_fpritur);
                cmd.Parameters.AddWithValue("u_isegtur", objDalbetor.u_isegtur);
                cmd.Parameters.AddWithValue("u_fsegtur", objDalbetor.u_fsegtur);
                cmd.Parameters.AddWithValue("u_tposinc", objDalbetor.u_tposinc);
                cmd.Parameters.AddWithValue("u_nfceser", objDalbetor.u_nfceser);
                // u_filial is bound here, ahead of the button groups, although its column sits
                // near the end of the list; the binding is by name, so the position does not
                // matter.
                cmd.Parameters.AddWithValue("u_filial", objDalbetor.u_filial);
                // The twenty exbt/imbt/lgbt groups must stay complete. Each numbered trio in the
                // column list needs its three placeholders and its three bindings.
                cmd.Parameters.AddWithValue("u_exbt1", objDalbetor.u_exbt1);
                cmd.Parameters.AddWithValue("u_imbt1", objDalbetor.u_imbt1);
                cmd.Parameters.AddWithValue("u_lgbt1", objDalbetor.u_lgbt1);
                cmd.Parameters.AddWithValue("u_exbt2", objDalbetor.u_exbt2);
                cmd.Parameters.AddWithValue("u_imbt2", objDalbetor.u_imbt2);
                cmd.Parameters.AddWithValue("u_lgbt2", objDalbetor.u_lgbt2);
                cmd.Parameters.AddWithValue("u_exbt3", objDalbetor.u_exbt3);
                cmd.Parameters.AddWithValue("u_imbt3", objDalbetor.u_imbt3);
                cmd.Parameters.AddWithValue("u_lgbt3", objDalbetor.u_lgbt3);
                cmd.Parameters.AddWithValue("u_exbt4", objDalbetor.u_exbt4);
                cmd.Parameters.AddWithValue("u_imbt4", objDalbetor.u_imbt4);
                cmd.Parameters.AddWithValue("u_lgbt4", objDalbetor.u_lgbt4);
                cmd.Parameters.AddWithValue("u_exbt5", objDalbetor.u_exbt5);
                cmd.Parameters.AddWithValue("u_imbt5", objDalbetor.u_imbt5);
                cmd.Parameters.AddWithValue("u_lgbt5", objDalbetor.u_lgbt5);
                cmd.Parameters.AddWithValue("u_exbt6", objDalbetor.u_exbt6);
                cmd.Parameters.AddWithValue("u_imbt6", objDalbetor.u_imbt6);
                cmd.Parameters.AddWithValue("u_lgbt6", objDalbetor.u_lgbt6);
                cmd.Parameters.AddWithValue("u_exbt7", objDalbetor.u_exbt7);
                cmd.Parameters.AddWithValue("u_imbt7", objDalbetor.u_imbt7);
                cmd.Parameters.AddWithValue("u_lgbt7", objDalbetor.u_lgbt7);
                cmd.Parameters.AddWithValue("u_exbt8", objDalbetor.u_exbt8);
                cmd.Parameters.AddWithValue("u_imbt8", objDalbetor.u_imbt8);
                cmd.Parameters.AddWithValue("u_lgbt8", objDalbetor.u_lgbt8);
                cmd.Parameters.AddWithValue("u_exbt9", objDalbetor.u_exbt9);
                cmd.Parameters.AddWithValue("u_imbt9", objDalbetor.u_imbt9);
                cmd.Parameters.AddWithValue("u_lgbt9", objDalbetor.u_lgbt9);
                cmd.Parameters.AddWithValue("u_exbt10", objDalbetor.u_exbt10);
                cmd.Parameters.AddWithValue("u_imbt10", objDalbetor.u_imbt10);
                cmd.Parameters.AddWithValue("u_lgbt10", objDalbetor.u_lgbt10);
                cmd.Parameters.AddWithValue("u_exbt11", objDalbetor.u_exbt11);
                cmd.Parameters.AddWithValue("u_imbt11", objDalbetor.u_imbt11);
                cmd.Parameters.AddWithValue("u_lgbt11", objDalbetor.u_lgbt11);
                cmd.Parameters.AddWithValue("u_exbt12", objDalbetor.u_exbt12);
                cmd.Parameters.AddWithValue("u_imbt12", objDalbetor.u_imbt12);
                cmd.Parameters.AddWithValue("u_lgbt12", objDalbetor.u_lgbt12);
                cmd.Parameters.AddWithValue("u_exbt13", objDalbetor.u_exbt13);
                cmd.Parameters.AddWithValue("u_imbt13", objDalbetor.u_imbt13);
                cmd.Parameters.AddWithValue("u_lgbt13", objDalbetor.u_lgbt13);
                cmd.Parameters.AddWithValue("u_exbt14", objDalbetor.u_exbt14);
                cmd.Parameters.AddWithValue("u_imbt14", objDalbetor.u_imbt14);
                cmd.Parameters.AddWithValue("u_lgbt14", objDalbetor.u_lgbt14);
                cmd.Parameters.AddWithValue("u_exbt15", objDalbetor.u_exbt15);
                cmd.Parameters.AddWithValue("u_imbt15", objDalbetor.u_imbt15);
                cmd.Parameters.AddWithValue("u_lgbt15", objDalbetor.u_lgbt15);
                cmd.Parameters.AddWithValue("u_exbt16", objDalbetor.u_exbt16);
                cmd.Parameters.AddWithValue("u_imbt16", objDalbetor.u_imbt16);
                cmd.Parameters.AddWithValue("u_lgbt16", objDalbetor.u_lgbt16);
                cmd.Parameters.AddWithValue("u_exbt17", objDalbetor.u_exbt17);
                cmd.Parameters.AddWithValue("u_imbt17", objDalbetor.u_imbt17);
                cmd.Parameters.AddWithValue("u_lgbt17", objDalbetor.u_lgbt17);
                cmd.Parameters.AddWithValue("u_exbt18", objDalbetor.u_exbt18);
                cmd.Parameters.AddWithValue("u_imbt18", objDalbetor.u_imbt18);
                cmd.Parameters.AddWithValue("u_lgbt18", objDalbetor.u_lgbt18);
                cmd.Parameters.AddWithValue("u_exbt19", objDalbetor.u_exbt19);
                cmd.Parameters.AddWithValue("u_imbt19", objDalbetor.u_imbt19);
                cmd.Parameters.AddWithValue("u_lgbt19", objDalbetor.u_lgbt19);
                cmd.Parameters.AddWithValue("u_exbt20", objDalbetor.u_exbt20);
                cmd.Parameters.AddWithValue("u_imbt20", objDalbetor.u_imbt20);
                cmd.Parameters.AddWithValue("u_lgbt20", objDalbetor.u_lgbt20);
                cmd.Parameters.AddWithValue("u_imob", objDalbetor.u_imob);
                cmd.Parameters.AddWithValue("u_host2", objDalbetor.u_host2);
                cmd.Parameters.AddWithValue("u_gerctb", objDalbetor.u_gerctb);
                cmd.Parameters.AddWithValue("u_agenda", objDalbetor.u_agenda);
                cmd.Parameters.AddWithValue("u_valtrans", objDalbetor.u_valtrans);
                cmd.Parameters.AddWithValue("u_mdfeser", objDalbetor.u_mdfeser);
                cmd.Parameters.AddWithValue("u_comanda", objDalbetor.u_comanda);
                cmd.Parameters.AddWithValue("u_germkt", objDalbetor.u_germkt);
                cmd.Parameters.AddWithValue("u_codven", objDalbetor.u_codven);
                cmd.Parameters.AddWithValue("u_cor", objDalbetor.u_cor);
                cmd.Parameters.AddWithValue("u_pastatef", objDalbetor.u_pastatef);
                cmd.Parameters.AddWithValue("u_imptef", objDalbetor.u_imptef);
                cmd.Parameters.AddWithValue("u_prtpagseg", objDalbetor.u_prtpagseg);
                cmd.Parameters.AddWithValue("u_ordem", objDalbetor.u_ordem);
                cmd.Parameters.AddWithValue("u_codfil", objDalbetor.u_codfil);
                // u_ativo is the last column and the last placeholder. Any new column appended
                // after it needs a comma added to both lists.
                cmd.Parameters.AddWithValue("u_ativo", objDalbetor.u_ativo);

                // ExecuteScalar runs the insert. A duplicate key or a type mismatch from any bound
                // value throws here and goes to the catch.
                cmd.ExecuteScalar();
                // The first insert becomes permanent here, before the second connection is opened.
                Transac.Commit();
                // Closed before Conn is reassigned, because the finally block will only see the
                // newer connection.
                Conn.Close();
                // desmonta conexao
                DB_Funcoes.DesmontaConexao(con);

                // monta DAO
                CONEXAO = Conexao.montaDAO(CONEXAO);
                // The second run connects with CONEXAO directly, as rebuilt from con again, and
                // not through connString.
                Conn = new NpgsqlConnection(CONEXAO);
                Conn.Open();
                // A new transaction on the second connection; from here on, Transac refers to it.
                Transac = Conn.BeginTransaction();

                // The second command reuses the same sql text and binds the same values, so both
                // targets receive identical rows, including the same u_codigo.
                NpgsqlCommand cmd1 = new NpgsqlCommand(sql, Conn, Transac);
                cmd1.Parameters.AddWithValue("u_codigo", objDalbetor.u_codigo);
                cmd1.Parameters.AddWithValue("u_nome", objDalbetor.u_nome);
                cmd1.Parameters.AddWithValue("u_email", objDalbetor.u_email);
                cmd1.Parameters.AddWithValue("u_senha", objDalbetor.u_senha);
                cmd1.Parameters.AddWithValue("u_bd", objDalbetor.u_bd);
                cmd1.Parameters.AddWithValue("u_porta", objDalbetor.u_porta);
                cmd1.Parameters.AddWithValue("u_user", objDalbetor.u_user);
                cmd1.Parameters.AddWithValue("u_senhadb", objDalbetor.u_senhadb);
                cmd1.Parameters.AddWithValue("u_host", objDalbetor.u_host);
                cmd1.Parameters.AddWithValue("u_tipoaces", objDalbetor.u_tipoaces);
                cmd1.Parameters.AddWithValue("u_usuario", objDalbetor.u_usuario);
                cmd1.Parameters.AddWithValue("u_mempresa", objDalbetor.u_mempresa);
                cmd1.Parameters.AddWithValue("u_mvend", objDalbetor.u_mvend);
                cmd1.Parameters.AddWithValue("u_proposta", objDalbetor.u_proposta);
                cmd1.Parameters.AddWithValue("u_sinistro", objDalbetor.u_sinistro);
                cmd1.Parameters.AddWithValue("u_conssin", objDalbetor.u_conssinistro);
                cmd1.Parameters.AddWithValue("u_arma", objDalbetor.u_arma);
                cmd1.Parameters.AddWithValue("u_mcheques", objDalbetor.u_mcheques);
                cmd1.Parameters.AddWithValue("u_cvendas", objDalbetor.u_cvendas);
                cmd1.Parameters.AddWithValue("u_mgrupo", objDalbetor.u_mgrupo);
                cmd1.Parameters.AddWithValue("u_mitens", objDalbetor.u_mitens);
                cmd1.Parameters.AddWithValue("u_mmovim", objDalbetor.u_mmovim);
                cmd1.Parameters.AddWithValue("u_mcliente", objDalbetor.u_mcliente);
                cmd1.Parameters.AddWithValue("u_mfornec", objDalbetor.u_mfornec);
                cmd1.Parameters.AddWithValue("u_mtribut", objDalbetor.u_mtribut);
                cmd1.Parameters.AddWithValue("u_mtransp", objDalbetor.u_mtransp);
                cmd1.Parameters.AddWithValue("u_contab", objDalbetor.u_contab);
                cmd1.Parameters.AddWithValue("u_log", objDalbetor.u_log);
                cmd1.Parameters.AddWithValue("u_mpedidos", objDalbetor.u_mpedidos);
                cmd1.Parameters.AddWithValue("u_morca", objDalbetor.u_morca);
                cmd1.Parameters.AddWithValue("u_mnotaent", objDalbetor.u_mnotaent);
                cmd1.Parameters.AddWithValue("u_mnotasai", objDalbetor.u_mnotasai);
                cmd1.Parameters.AddWithValue("u_mecf", objDalbetor.u_mecf);
                cmd1.Parameters.AddWithValue("u_mbancos", objDalbetor.u_mbancos);
                cmd1.Parameters.AddWithValue("u_mctarec", objDalbetor.u_mctarec);
                cmd1.Parameters.AddWithValue("u_mctapag", objDalbetor.u_mctapag);
                cmd1.Parameters.AddWithValue("u_cestoque", objDalbetor.u_cestoque);
                cmd1.Parameters.AddWithValue("u_ccontpg", objDalbetor.u_ccontpg);
                cmd1.Parameters.AddWithValue("u_cvendas", objDalbetor.u_cvendas);
                cmd1.Parameters.AddWithValue("u_ccompras", objDalbetor.u_ccompras);
                cmd1.Parameters.AddWithValue("u_cpesquis", objDalbetor.u_cpesquis);
                cmd1.Parameters.AddWithValue("u_cresumo", objDalbetor.u_cresumo);
                cmd1.Parameters.AddWithValue("u_mfiliais", objDalbetor.u_mfiliais);
                cmd1.Parameters.AddWithValue("u_iestoque", objDalbetor.u_iestoque);
                cmd1.Parameters.AddWithValue("u_ifatura", objDalbetor.u_ifatura);
                cmd1.Parameters.AddWithValue("u_idiverso", objDalbetor.u_idiverso);
                cmd1.Parameters.AddWithValue("u_igerenci", objDalbetor.u_igerenci);
                cmd1.Parameters.AddWithValue("u_sorga", objDalbetor.u_sorga);
                cmd1.Parameters.AddWithValue("u_sgerainv", objDalbetor.u_sgerainv);
                cmd1.Parameters.AddWithValue("u_sacerta", objDalbetor.u_sacerta);
                cmd1.Parameters.AddWithValue("u_sgerapre", objDalbetor.u_sgerapre);
                cmd1.Parameters.AddWithValue("u_mnotas", objDalbetor.u_mnotas);
                cmd1.Parameters.AddWithValue("u_ccontrc", objDalbetor.u_ccontrc);
                cmd1.Parameters.AddWithValue("u_icontpg", objDalbetor.u_icontpg);
                cmd1.Parameters.AddWithValue("u_icontrc", objDalbetor.u_icontrc);
                cmd1.Parameters.AddWithValue("u_gersis", objDalbetor.u_gersis);
                cmd1.Parameters.AddWithValue("u_gerest", objDalbetor.u_gerest);
                cmd1.Parameters.AddWithValue("u_gerfin", objDalbetor.u_gerfin);
                cmd1.Parameters.AddWithValue("u_gerven", objDalbetor.u_gerven);
                cmd1.Parameters.AddWithValue("u_mveicu", objDalbetor.u_mveicu);
                cmd1.Parameters.AddWithValue("u_mos", objDalbetor.u_mos);
                cmd1.Parameters.AddWithValue("u_requis", objDalbetor.u_requis);
                cmd1.Parameters.AddWithValue("u_mecan", objDalbetor.u_mecan);
                cmd1.Parameters.AddWithValue("u_tpser", objDalbetor.u_tpserv);
                cmd1.Parameters.AddWithValue("u_tpadra", objDalbetor.u_tpadra);
                cmd1.Parameters.AddWithValue("u_horame", objDalbetor.u_horame);
                cmd1.Parameters.AddWithValue("u_relofi", objDalbetor.u_relofi);
                cmd1.Parameters.AddWithValue("u_contas", objDalbetor.u_contas);
                cmd1.Parameters.AddWithValue("u_oficina", objDalbetor.u_oficina);
                cmd1.Parameters.AddWithValue("u_livros", objDalbetor.u_livros);
                cmd1.Parameters.AddWithValue("u_visita", objDalbetor.u_visita);
                cmd1.Parameters.AddWithValue("u_equipa", objDalbetor.u_equipa);
                cmd1.Parameters.AddWithValue("u_produtor", objDalbetor.u_produtor);
                cmd1.Parameters.AddWithValue("u_indust", objDalbetor.u_indust);
                cmd1.Parameters.AddWithValue("u_pop", objDalbetor.u_pop);
                cmd1.Parameters.AddWithValue("u_smtp", objDalbetor.u_smtp);
                cmd1.Parameters.AddWithValue("u_seneml", objDalbetor.u_seneml);
                cmd1.Parameters.AddWithValue("u_caixa", objDalbetor.u_caixa);
                cmd1.Parameters.AddWithValue("u_envmsg", objDalbetor.u_envmsg);
                cmd1.Parameters.AddWithValue("u_psmtp", objDalbetor.u_psmtp);
                cmd1.Parameters.AddWithValue("u_agrupa", objDalbetor.u_agrupa);
                cmd1.Parameters.AddWithValue("u_fcaixa", objDalbetor.u_fcaixa);
                cmd1.Parameters.AddWithValue("u_lfiscal", objDalbetor.u_lfiscal);
                cmd1.Parameters.AddWithValue("u_diverso", objDalbetor.u_diverso);
                cmd1.Parameters.AddWithValue("u_transp", objDalbetor.u_transp);
                cmd1.Parameters.AddWithValue("u_serieusa", objDalbetor.u_serieusa);
                cmd1.Parameters.AddWithValue("u_codpart", objDalbetor.u_codpart);
                cmd1.Parameters.AddWithValue("u_server", objDalbetor.u_server);
                cmd1.Parameters.AddWithValue("u_url", objDalbetor.u_url);
                cmd1.Parameters.AddWithValue("u_namespac", objDalbetor.u_namespac);
                cmd1.Parameters.AddWithValue("u_ipritur", objDalbetor.u_ipritur);
                cmd1.Parameters.AddWithValue("u_fpritur", objDalbetor.u_fpritur);
                cmd1.Parameters.AddWithValue("u_isegtur", objDalbetor.u_isegtur);
                cmd1.Parameters.AddWithValue("u_fsegtur", objDalbetor.u_fsegtur);
                cmd1.Parameters.AddWithValue("u_tposinc", objDalbetor.u_tposinc);
                cmd1.Parameters.AddWithValue("u_nfceser", objDalbetor.u_nfceser);
                cmd1.Parameters.AddWithValue("u_filial", objDalbetor.u_filial);
                cmd1.Parameters.AddWithValue("u_exbt1", objDalbetor.u_exbt1);
                cmd1.Parameters.AddWithValue("u_imbt1", objDalbetor.u_imbt1);
                cmd1.Parameters.AddWithValue("u_lgbt1", objDalbetor.u_lgbt1);
                cmd1.Parameters.AddWithValue("u_exbt2", objDalbetor.u_exbt2);
                cmd1.Parameters.AddWithValue("u_imbt2", objDalbetor.u_imbt2);
                cmd1.Parameters.AddWithValue("u_lgbt2", objDalbetor.u_lgbt2);
                cmd1.Parameters.AddWithValue("u_exbt3", objDalbetor.u_exbt3);
                cmd1.Parameters.AddWithValue("u_imbt3", objDalbetor.u_imbt3);
                cmd1.Parameters.AddWithValue("u_lgbt3", objDalbetor.u_lgbt3);
                cmd1.Parameters.AddWithValue("u_exbt4", objDalbetor.u_exbt4);
                cmd1.Parameters.AddWithValue("u_imbt4", objDalbetor.u_imbt4);
                cmd1.Parameters.AddWithValue("u_lgbt4", objDalbetor.u_lgbt4);
                cmd1.Parameters.AddWithValue("u_exbt5", objDalbetor.u_exbt5);
                cmd1.Parameters.AddWithValue("u_imbt5", objDalbetor.u_imbt5);
                cmd1.Parameters.AddWithValue("u_lgbt5", objDalbetor.u_lgbt5);
                cmd1.Parameters.AddWithValue("u_exbt6", objDalbetor.u_exbt6);
                cmd1.Parameters.AddWithValue("u_imbt6", objDalbetor.u_imbt6);
                cmd1.Parameters.AddWithValue("u_lgbt6", objDalbetor.u_lgbt6);
                cmd1.Parameters.AddWithValue("u_exbt7", objDalbetor.u_exbt7);
                cmd1.Parameters.AddWithValue("u_imbt7", objDalbetor.u_imbt7);
                cmd1.Parameters.AddWithValue("u_lgbt7", objDalbetor.u_lgbt7);
                cmd1.Parameters.AddWithValue("u_exbt8", objDalbetor.u_exbt8);
                cmd1.Parameters.AddWithValue("u_imbt8", objDalbetor.u_imbt8);
                cmd1.Parameters.AddWithValue("u_lgbt8", objDalbetor.u_lgbt8);
                cmd1.Parameters.AddWithValue("u_exbt9", objDalbetor.u_exbt9);
                cmd1.Parameters.AddWithValue("u_imbt9", objDalbetor.u_imbt9);
                cmd1.Parameters.AddWithValue("u_lgbt9", objDalbetor.u_lgbt9);
                cmd1.Parameters.AddWithValue("u_exbt10", objDalbetor.u_exbt10);
                cmd1.Parameters.AddWithValue("u_imbt10", objDalbetor.u_imbt10);
                cmd1.Parameters.AddWithValue("u_lgbt10", objDalbetor.u_lgbt10);
                cmd1.Parameters.AddWithValue("u_exbt11", objDalbetor.u_exbt11);
                cmd1.Parameters.AddWithValue("u_imbt11", objDalbetor.u_imbt11);
                cmd1.Parameters.AddWithValue("u_lgbt11", objDalbetor.u_lgbt11);
                cmd1.Parameters.AddWithValue("u_exbt12", objDalbetor.u_exbt12);
                cmd1.Parameters.AddWithValue("u_imbt12", objDalbetor.u_imbt12);
                cmd1.Parameters.AddWithValue("u_lgbt12", objDalbetor.u_lgbt12);
                cmd1.Parameters.AddWithValue("u_exbt13", objDalbetor.u_exbt13);
                cmd1.Parameters.AddWithValue("u_imbt13", objDalbetor.u_imbt13);
                cmd1.Parameters.AddWithValue("u_lgbt13", objDalbetor.u_lgbt13);
                cmd1.Parameters.AddWithValue("u_exbt14", objDalbetor.u_exbt14);
                cmd1.Parameters.AddWithValue("u_imbt14", objDalbetor.u_imbt14);
                cmd1.Parameters.AddWithValue("u_lgbt14", objDalbetor.u_lgbt14);
                cmd1.Parameters.AddWithValue("u_exbt15", objDalbetor.u_exbt15);
                cmd1.Parameters.AddWithValue("u_imbt15", objDalbetor.u_imbt15);
                cmd1.Parameters.AddWithValue("u_lgbt15", objDalbetor.u_lgbt15);
                cmd1.Parameters.AddWithValue("u_exbt16", objDalbetor.u_exbt16);
                cmd1.Parameters.AddWithValue("u_imbt16", objDalbetor.u_imbt16);
                cmd1.Parameters.AddWithValue("u_lgbt16", objDalbetor.u_lgbt16);
                cmd1.Parameters.AddWithValue("u_exbt17", objDalbetor.u_exbt17);
                cmd1.Parameters.AddWithValue("u_imbt17", objDalbetor.u_imbt17);
                cmd1.Parameters.AddWithValue("u_lgbt17", objDalbetor.u_lgbt17);
                cmd1.Parameters.AddWithValue("u_exbt18", objDalbetor.u_exbt18);
                cmd1.Parameters.AddWithValue("u_imbt18", objDalbetor.u_imbt18);
                cmd1.Parameters.AddWithValue("u_lgbt18", objDalbetor.u_lgbt18);
                cmd1.Parameters.AddWithValue("u_exbt19", objDalbetor.u_exbt19);
                cmd1.Parameters.AddWithValue("u_imbt19", objDalbetor.u_imbt19);
                cmd1.Parameters.AddWithValue("u_lgbt19", objDalbetor.u_lgbt19);
                cmd1.Parameters.AddWithValue("u_exbt20", objDalbetor.u_exbt20);
                cmd1.Parameters.AddWithValue("u_imbt20", objDalbetor.u_imbt20);
                cmd1.Parameters.AddWithValue("u_lgbt20", objDalbetor.u_lgbt20);
                cmd1.Parameters.AddWithValue("u_imob", objDalbetor.u_imob);
                cmd1.Parameters.AddWithValue("u_host2", objDalbetor.u_host2);
                cmd1.Parameters.AddWithValue("u_gerctb", objDalbetor.u_gerctb);
                cmd1.Parameters.AddWithValue("u_agenda", objDalbetor.u_agenda);
                cmd1.Parameters.AddWithValue("u_valtrans", objDalbetor.u_valtrans);
                cmd1.Parameters.AddWithValue("u_mdfeser", objDalbetor.u_mdfeser);
                cmd1.Parameters.AddWithValue("u_comanda", objDalbetor.u_comanda);
                cmd1.Parameters.AddWithValue("u_germkt", objDalbetor.u_germkt);
                cmd1.Parameters.AddWithValue("u_codven", objDalbetor.u_codven);
                cmd1.Parameters.AddWithValue("u_cor", objDalbetor.u_cor);
                cmd1.Parameters.AddWithValue("u_pastatef", objDalbetor.u_pastatef);
                cmd1.Parameters.AddWithValue("u_imptef", objDalbetor.u_imptef);
                cmd1.Parameters.AddWithValue("u_prtpagseg", objDalbetor.u_prtpagseg);
                cmd1.Parameters.AddWithValue("u_ordem", objDalbetor.u_ordem);
                cmd1.Parameters.AddWithValue("u_codfil", objDalbetor.u_codfil);
                cmd1.Parameters.AddWithValue("u_ativo", objDalbetor.u_ativo);
                // A key collision on the second target throws here, after the first insert has
                // already been committed.
                cmd1.ExecuteScalar();
                Transac.Commit();
                // "OK" is returned only after both inserts have committed.
                return "OK";
            }
            catch (Exception err)
            {
                // The guard skips the already committed first transaction and rolls back only one
                // that is still open.
                if (Transac != null && Transac.Connection != null)
                    Transac.Rollback();
                DB_Funcoes.gravaErro(err.ToString());
                // The caller receives the exception text, so anything other than "OK" is a
                // failure.
                return err.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Reports whether any dalbetor row has exactly this u_email. It returns true when a row
        /// exists and false when none does. After an error, which is passed to gravaErro, it also
        /// returns true, so a caller that rejects existing e-mails also rejects them while the
        /// query fails. It queries wherever connString currently points.
        /// </summary>
        public static bool confereEmail(string email, string con)
        {
            // Selecting u_codigo is enough, because the method checks whether a row exists and not
            // what it contains.
            string sql = "SELECT u_codigo FROM dalbetor WHERE u_email=@email";
            Conn = new NpgsqlConnection(connString);
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // The comparison is exact equality, so "A@x" and "a@x" count as different e-mails.
            cmd.Parameters.AddWithValue("email", email);
            try
            {
                Conn.Open();
                NpgsqlDataReader DataReader = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
                // HasRows already answers the question. The Read that follows only confirms a row
                // can be fetched before true is returned.
                if (DataReader.HasRows)
                {
                    if (DataReader.Read())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // No row with that e-mail, the only case that reports it as free.
                    return false;
                }
            }
            catch (Exception err)
            {
                DB_Funcoes.gravaErro(err.ToString());
                // The error path gives true, the same answer as "e-mail exists".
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
        #endregion

        /// <summary>
        /// Overwrites every listed column of the row whose u_codigo equals objDalbetor.u_codigo,
        /// u_senha included, and returns "OK" or the exception text after passing it to gravaErro.
        /// Before the update, it sets objDalbetor.u_bd to the database name held in the rebuilt
        /// CONEXAO, replacing the caller's value. The first run uses a connection from connString.
        /// The second uses CONEXAO and switches to that u_bd with ChangeDatabase before repeating
        /// the same statement.
        /// </summary>
        public static string alteraDalbetor(CLASSE.CL_Dalbetor objDalbetor, string con)
        {
            // desmonta conexao
            DB_Funcoes.DesmontaConexao(con);

            // monta DAO
            CONEXAO = Conexao.montaDAO(CONEXAO);

            // Never opened. It is built from CONEXAO to read its database name.
            Conn = new NpgsqlConnection(CONEXAO);

            // Database comes from the unopened connection's string, so this is the database named
            // in CONEXAO and not a value chosen by the caller.
            objDalbetor.u_bd = Conn.Database;
            // The first run uses connString, which applies montaDAO once more to CONEXAO.
            Conn = new NpgsqlConnection(connString);
            // monta o comando SQL
            Conn.Open();
            // Open and BeginTransaction come before the try, so failures here are thrown to the
            // caller instead of returned as text.
            NpgsqlTransaction Transac = Conn.BeginTransaction();
            // Unlike the INSERT, this statement leaves u_porta, u_user, u_senhadb, u_host and
            // u_tipoaces unchanged. u_codigo appears only in the WHERE clause, so it can never be
            // changed through this method.
            string sql =
                    /* 0*/"UPDATE dalbetor SET u_nome=@u_nome, u_email=@u_email, u_bd=@u_bd, " +
                    /* 1*/"u_usuario=@u_usuario, u_mempresa=@u_mempresa, u_mvend=@u_mvend, u_arma=@u_arma, u_mcheques=@u_mcheques, u_proposta=@u_proposta, u_sinistro=@u_sinistro, " +
                    /* 2*/"u_conssin=@u_conssin, u_mgrupo=@u_mgrupo, u_mitens=@u_mitens, u_mmovim=@u_mmovim, u_mcliente=@u_mcliente, u_mfornec=@u_mfornec, " +
                    /* 3*/"u_mtribut=@u_mtribut, u_mtransp=@u_mtransp, u_mpedidos=@u_mpedidos, u_morca=@u_morca, u_mnotaent=@u_mnotaent, u_mnotasai=@u_mnotasai, u_mecf=@u_mecf, u_mbancos=@u_mbancos, u_mctarec=@u_mctarec, " +
                    /* 4*/"u_mctapag=@u_mctapag, u_cestoque=@u_cestoque, u_ccontpg=@u_ccontpg, u_cvendas=@u_cvendas, u_ccompras=@u_ccompras, u_cpesquis=@u_cpesquis, " +
                    /* 5*/"u_cresumo=@u_cresumo, u_mfiliais=@u_mfiliais, u_iestoque=@u_iestoque, u_ifatura=@u_ifatura, u_idiverso=@u_idiverso, u_igerenci=@u_igerenci, u_sorga=@u_sorga, u_sgerainv=@u_sgerainv, u_sacerta=@u_sacerta, " +
                    /* 6*/"u_sgerapre=@u_sgerapre, u_mnotas=@u_mnotas, u_ccontrc=@u_ccontrc, u_icontpg=@u_icontpg, u_icontrc=@u_icontrc, u_gersis=@u_gersis, u_gerest=@u_gerest, " +
                    /* 7*/"u_gerfin=@u_gerfin, u_gerven=@u_gerven, u_mveicu=@u_mveicu, u_mos=@u_mos, u_requis=@u_requis, u_mecan=@u_mecan, u_tpserv=@u_tpser, u_tpadra=@u_tpadra, u_horame=@u_horame, u_relofi=@u_relofi, u_contas=@u_contas, " +
                    /* 8*/"u_oficina=@u_oficina, u_livros=@u_livros, u_visita=@u_visita, u_equipa=@u_equipa, u_produtor=@u_produtor, u_indust=@u_indust, u_pop=@u_pop, u_smtp=@u_smtp, u_seneml=@u_seneml, u_caixa=@u_caixa, u_envmsg=@u_envmsg, " +
                    /* 9*/"u_psmtp=@u_psmtp, u_agrupa=@u_agrupa, u_fcaixa=@u_fcaixa, u_lfiscal=@u_lfiscal, u_diverso=@u_diverso, u_transp=@u_transp, u_serieusa=@u_serieusa, u_codpart=@u_codpart, u_server=@u_server, u_url=@u_url, " +
                    /*10*/"u_namespac=@u_namespac, u_ipritur=@u_ipritur, u_fpritur=@u_fpritur, u_isegtur=@u_isegtur, u_fsegtur=@u_fsegtur, u_tposinc=@u_tposinc, u_nfceser=@u_nfceser, u_contab=@u_contab, " +
                    /*11*/"u_log=@u_log, u_exbt1=@u_exbt1, u_imbt1=@u_imbt1, u_lgbt1=@u_lgbt1, u_exbt2=@u_exbt2, u_imbt2=@u_imbt2, u_lgbt2=@u_lgbt2, u_exbt3=@u_exbt3, u_imbt3=@u_imbt3, u_lgbt3=@u_lgbt3, u_exbt4=@u_exbt4, u_imbt4=@u_imbt4, u_lgbt4=@u_lgbt4, u_exbt5=@u_exbt5, u_imbt5=@u_imbt5, " +
                    /*12*/"u_lgbt5=@u_lgbt5, u_exbt6=@u_exbt6, u_imbt6=@u_imbt6, u_lgbt6=@u_lgbt6, u_exbt7=@u_exbt7, u_imbt7=@u_imbt7, u_lgbt7=@u_lgbt7, u_exbt8=@u_exbt8, u_imbt8=@u_imbt8, u_lgbt8=@u_lgbt8, u_exbt9=@u_exbt9, u_imbt9=@u_imbt9, u_lgbt9=@u_lgbt9, u_exbt10=@u_exbt10, u_imbt10=@u_imbt10, " +
                    /*13*/"u_lgbt10=@u_lgbt10, u_exbt11=@u_exbt11, u_imbt11=@u_imbt11, u_lgbt11=@u_lgbt11, u_exbt12=@u_exbt12, u_imbt12=@u_imbt12, u_lgbt12=@u_lgbt12, u_exbt13=@u_exbt13, u_imbt13=@u_imbt13, u_lgbt13=@u_lgbt13, u_exbt14=@u_exbt14, u_imbt14=@u_imbt14, u_lgbt14=@u_lgbt14, u_exbt15=@u_exbt15, u_imbt15=@u_imbt15, " +
                    /*14*/"u_lgbt15=@u_lgbt15, u_exbt16 =@u_exbt16, u_imbt16=@u_imbt16, u_lgbt16=@u_lgbt16, u_exbt17=@u_exbt17, u_imbt17=@u_imbt17, u_lgbt17=@u_lgbt17, u_exbt18=@u_exbt18, u_imbt18=@u_imbt18, u_lgbt18=@u_lgbt18, u_exbt19=@u_exbt19, u_imbt19=@u_imbt19, u_lgbt19=@u_lgbt19, u_exbt20=@u_exbt20, " +
                    /*15*/"u_imbt20=@u_imbt20, u_lgbt20=@u_lgbt20, u_filial=@u_filial, u_senha=@u_senha, u_imob=@u_imob, u_host2=@u_host2, u_gerctb=@u_gerctb, u_agenda=@u_agenda, u_valtrans=@u_valtrans, u_mdfeser=@u_mdfeser, u_comanda=@u_comanda, u_germkt=@u_germkt, u_codven=@u_codven, u_cor=@u_cor, u_pastatef=@u_pastatef, u_imptef=@u_imptef, u_prtpagseg=@u_prtpagseg, u_ordem=@u_ordem, u_codfil=@u_codfil, u_ativo=@u_ativo WHERE u_codigo=@u_codigo";
            // Everything from here to the second Commit either completes or lands in the catch,
            // which rolls back whichever transaction is still open.
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn, Transac);
                cmd.Parameters.AddWithValue("u_nome", objDalbetor.u_nome);
                cmd.Parameters.AddWithValue("u_email", objDalbetor.u_email);
                cmd.Parameters.AddWithValue("u_bd", objDalbetor.u_bd);
                // u_codigo is bound for the WHERE clause and is the only value that selects the
                // row; an unknown code updates nothing and still returns "OK".
                cmd.Parameters.AddWithValue("u_codigo", objDalbetor.u_codigo);
                cmd.Parameters.AddWithValue("u_usuario", objDalbetor.u_usuario);
                cmd.Parameters.AddWithValue("u_mempresa", objDalbetor.u_mempresa);
                cmd.Parameters.AddWithValue("u_mvend", objDalbetor.u_mvend);
                cmd.Parameters.AddWithValue("u_proposta", objDalbetor.u_proposta);
                cmd.Parameters.AddWithValue("u_sinistro", objDalbetor.u_sinistro);
                cmd.Parameters.AddWithValue("u_conssin", objDalbetor.u_conssinistro);
                cmd.Parameters.AddWithValue("u_arma", objDalbetor.u_arma);
                cmd.Parameters.AddWithValue("u_mcheques", objDalbetor.u_mcheques);
                cmd.Parameters.AddWithValue("u_cvendas", objDalbetor.u_cvendas);
                cmd.Parameters.AddWithValue("u_mgrupo", objDalbetor.u_mgrupo);
                cmd.Parameters.AddWithValue("u_mitens", objDalbetor.u_mitens);
                cmd.Parameters.AddWithValue("u_mmovim", objDalbetor.u_mmovim);
                cmd.Parameters.AddWithValue("u_mcliente", objDalbetor.u_mcliente);
                cmd.Parameters.AddWithValue("u_mfornec", objDalbetor.u_mfornec);
                cmd.Parameters.AddWithValue("u_contab", objDalbetor.u_contab);
                cmd.Parameters.AddWithValue("u_log", objDalbetor.u_log);
                cmd.Parameters.AddWithValue("u_mtribut", objDalbetor.u_mtribut);
                cmd.Parameters.AddWithValue("u_mtransp", objDalbetor.u_mtransp);
                cmd.Parameters.AddWithValue("u_mpedidos", objDalbetor.u_mpedidos);
                cmd.Parameters.AddWithValue("u_morca", objDalbetor.u_morca);
                cmd.Parameters.AddWithValue("u_mnotaent", objDalbetor.u_mnotaent);
                cmd.Parameters.AddWithValue("u_mnotasai", objDalbetor.u_mnotasai);
                cmd.Parameters.AddWithValue("u_mecf", objDalbetor.u_mecf);
                cmd.Parameters.AddWithValue("u_mbancos", objDalbetor.u_mbancos);
                cmd.Parameters.AddWithValue("u_mctarec", objDalbetor.u_mctarec);
                cmd.Parameters.AddWithValue("u_mctapag", objDalbetor.u_mctapag);
                cmd.Parameters.AddWithValue("u_cestoque", objDalbetor.u_cestoque);
                cmd.Parameters.AddWithValue("u_ccontpg", objDalbetor.u_ccontpg);
                cmd.Parameters.AddWithValue("u_cvendas", objDalbetor.u_cvendas);
                cmd.Parameters.AddWithValue("u_ccompras", objDalbetor.u_ccompras);
                cmd.Parameters.AddWithValue("u_cpesquis", objDalbetor.u_cpesquis);
                cmd.Parameters.AddWithValue("u_cresumo", objDalbetor.u_cresumo);
                cmd.Parameters.AddWithValue("u_mfiliais", objDalbetor.u_mfiliais);
                cmd.Parameters.AddWithValue("u_iestoque", objDalbetor.u_iestoque);
                cmd.Parameters.AddWithValue("u_ifatura", objDalbetor.u_ifatura);
                cmd.Parameters.AddWithValue("u_idiverso", objDalbetor.u_idiverso);
                cmd.Parameters.AddWithValue("u_igerenci", objDalbetor.u_igerenci);
                cmd.Parameters.AddWithValue("u_sorga", objDalbetor.u_sorga);
                cmd.Parameters.AddWithValue("u_sgerainv", objDalbetor.u_sgerainv);
                cmd.Parameters.AddWithValue("u_sacerta", objDalbetor.u_sacerta);
                cmd.Parameters.AddWithValue("u_sgerapre", objDalbetor.u_sgerapre);
                cmd.Parameters.AddWithValue("u_mnotas", objDalbetor.u_mnotas);
                cmd.Parameters.AddWithValue("u_ccontrc", objDalbetor.u_ccontrc);
                cmd.Parameters.AddWithValue("u_icontpg", objDalbetor.u_icontpg);
                cmd.Parameters.AddWithValue("u_icontrc", objDalbetor.u_icontrc);
                cmd.Parameters.AddWithValue("u_gersis", objDalbetor.u_gersis);
                cmd.Parameters.AddWithValue("u_gerest", objDalbetor.u_gerest);
                cmd.Parameters.AddWithValue("u_gerfin", objDalbetor.u_gerfin);
                cmd.Parameters.AddWithValue("u_gerven", objDalbetor.u_gerven);
                cmd.Parameters.AddWithValue("u_mveicu", objDalbetor.u_mveicu);
                cmd.Parameters.AddWithValue("u_mos", objDalbetor.u_mos);
                cmd.Parameters.AddWithValue("u_requis", objDalbetor.u_requis);
                cmd.Parameters.AddWithValue("u_mecan", objDalbetor.u_mecan);
                // The parameter name u_tpser matches the placeholder in the SET list, which
                // assigns it to column u_tpserv.
                cmd.Parameters.AddWithValue("u_tpser", objDalbetor.u_tpserv);
                cmd.Parameters.AddWithValue("u_tpadra", objDalbetor.u_tpadra);
                cmd.Parameters.AddWithValue("u_horame", objDalbetor.u_horame);
                cmd.Parameters.AddWithValue("u_relofi", objDalbetor.u_relofi);
                cmd.Parameters.AddWithValue("u_contas", objDalbetor.u_contas);
                cmd.Parameters.AddWithValue("u_oficina", objDalbetor.u_oficina);
                cmd.Parameters.AddWithValue("u_livros", objDalbetor.u_livros);
                cmd.Parameters.AddWithValue("u_visita", objDalbetor.u_visita);
                cmd.Parameters.AddWithValue("u_equipa", objDalbetor.u_equipa);
                cmd.Parameters.AddWithValue("u_produtor", objDalbetor.u_produtor);
                cmd.Parameters.AddWithValue("u_indust", objDalbetor.u_indust);
                cmd.Parameters.AddWithValue("u_pop", objDalbetor.u_pop);
                cmd.Parameters.AddWithValue("u_smtp", objDalbetor.u_smtp);
                cmd.Parameters.AddWithValue("u_seneml", objDalbetor.u_seneml);
                cmd.Parameters.AddWithValue("u_caixa", objDalbetor.u_caixa);
                cmd.Parameters.AddWithValue("u_envmsg", objDalbetor.u_envmsg);
                cmd.Parameters.AddWithValue("u_psmtp", objDalbetor.u_psmtp);
                cmd.Parameters.AddWithValue("u_agrupa", objDalbetor.u_agrupa);
                cmd.Parameters.AddWithValue("u_fcaixa", objDalbetor.u_fcaixa);
                cmd.Parameters.AddWithValue("u_lfiscal", objDalbetor.u_lfiscal);
                cmd.Parameters.AddWithValue("u_diverso", objDalbetor.u_diverso);
                cmd.Parameters.AddWithValue("u_transp", objDalbetor.u_transp);
                cmd.Parameters.AddWithValue("u_serieusa", objDalbetor.u_serieusa);
                cmd.Parameters.AddWithValue("u_codpart", objDalbetor.u_codpart);
                cmd.Parameters.AddWithValue("u_server", objDalbetor.u_server);
                cmd.Parameters.AddWithValue("u_url", objDalbetor.u_url);
                cmd.Parameters.AddWithValue("u_namespac", objDalbetor.u_namespac);
                cmd.Parameters.AddWithValue("u_ipritur", objDalbetor.u_ipritur);
                cmd.Parameters.AddWithValue("u_fpritur", objDalbetor.u_fpritur);
                cmd.Parameters.AddWithValue("u_isegtur", objDalbetor.u_isegtur);
                cmd.Parameters.AddWithValue("u_fsegtur", objDalbetor.u_fsegtur);
                cmd.Parameters.AddWithValue("u_tposinc", objDalbetor.u_tposinc);
                cmd.Parameters.AddWithValue("u_nfceser", objDalbetor.u_nfceser);
                cmd.Parameters.AddWithValue("u_filial", objDalbetor.u_filial);
                cmd.Parameters.AddWithValue("u_exbt1", objDalbetor.u_exbt1);
                cmd.Parameters.AddWithValue("u_imbt1", objDalbetor.u_imbt1);
                cmd.Parameters.AddWithValue("u_lgbt1", objDalbetor.u_lgbt1);
                cmd.Parameters.AddWithValue("u_exbt2", objDalbetor.u_exbt2);
                cmd.Parameters.AddWithValue("u_imbt2", objDalbetor.u_imbt2);
                cmd.Parameters.AddWithValue("u_lgbt2", objDalbetor.u_lgbt2);
                cmd.Parameters.AddWithValue("u_exbt3", objDalbetor.u_exbt3);
                cmd.Parameters.AddWithValue("u_imbt3", objDalbetor.u_imbt3);
                cmd.Parameters.AddWithValue("u_lgbt3", objDalbetor.u_lgbt3);
                cmd.Parameters.AddWithValue("u_exbt4", objDalbetor.u_exbt4);
                cmd.Parameters.AddWithValue("u_imbt4", objDalbetor.u_imbt4);
                cmd.Parameters.AddWithValue("u_lgbt4", objDalbetor.u_lgbt4);
                cmd.Parameters.AddWithValue("u_exbt5", objDalbetor.u_exbt5);
                cmd.Parameters.AddWithValue("u_imbt5", objDalbetor.u_imbt5);
                cmd.Parameters.AddWithValue("u_lgbt5", objDalbetor.u_lgbt5);
                cmd.Parameters.AddWithValue("u_exbt6", objDalbetor.u_exbt6);
                cmd.Parameters.AddWithValue("u_imbt6", objDalbetor.u_imbt6);
                cmd.Parameters.AddWithValue("u_lgbt6", objDalbetor.u_lgbt6);
                cmd.Parameters.AddWithValue("u_exbt7", objDalbetor.u_exbt7);
                cmd.Parameters.AddWithValue("u_imbt7", objDalbetor.u_imbt7);
                cmd.Parameters.AddWithValue("u_lgbt7", objDalbetor.u_lgbt7);
                cmd.Parameters.AddWithValue("u_exbt8", objDalbetor.u_exbt8);
                cmd.Parameters.AddWithValue("u_imbt8", objDalbetor.u_imbt8);
                cmd.Parameters.AddWithValue("u_lgbt8", objDalbetor.u_lgbt8);
                cmd.Parameters.AddWithValue("u_exbt9", objDalbetor.u_exbt9);
                cmd.Parameters.AddWithValue("u_imbt9", objDalbetor.u_imbt9);
                cmd.Parameters.AddWithValue("u_lgbt9", objDalbetor.u_lgbt9);
                cmd.Parameters.AddWithValue("u_exbt10", objDalbetor.u_exbt10);
                cmd.Parameters.AddWithValue("u_imbt10", objDalbetor.u_imbt10);
                cmd.Parameters.AddWithValue("u_lgbt10", objDalbetor.u_lgbt10);
                cmd.Parameters.AddWithValue("u_exbt11", objDalbetor.u_exbt11);
                cmd.Parameters.AddWithValue("u_imbt11", objDalbetor.u_imbt11);
                cmd.Parameters.AddWithValue("u_lgbt11", objDalbetor.u_lgbt11);
                cmd.Parameters.AddWithValue("u_exbt12", objDalbetor.u_exbt12);
                cmd.Parameters.AddWithValue("u_imbt12", objDalbetor.u_imbt12);
                cmd.Parameters.AddWithValue("u_lgbt12", objDalbetor.u_lgbt12);
                cmd.Parameters.AddWithValue("u_exbt13", objDalbetor.u_exbt13);
                cmd.Parameters.AddWithValue("u_imbt13", objDalbetor.u_imbt13);
                cmd.Parameters.AddWithValue("u_lgbt13", objDalbetor.u_lgbt13);
                cmd.Parameters.AddWithValue("u_exbt14", objDalbetor.u_exbt14);
                cmd.Parameters.AddWithValue("u_imbt14", objDalbetor.u_imbt14);
                cmd.Parameters.AddWithValue("u_lgbt14", objDalbetor.u_lgbt14);
                cmd.Parameters.AddWithValue("u_exbt15", objDalbetor.u_exbt15);
                cmd.Parameters.AddWithValue("u_imbt15", objDalbetor.u_imbt15);
                cmd.Parameters.AddWithValue("u_lgbt15", objDalbetor.u_lgbt15);
                cmd.Parameters.AddWithValue("u_exbt16", objDalbetor.u_exbt16);
                cmd.Parameters.AddWithValue("u_imbt16", objDalbetor.u_imbt16);
                cmd.Parameters.AddWithValue("u_lgbt16", objDalbetor.u_lgbt16);
                cmd.Parameters.AddWithValue("u_exbt17", objDalbetor.u_exbt17);
                cmd.Parameters.AddWithValue("u_imbt17", objDalbetor.u_imbt17);
                cmd.Parameters.AddWithValue("u_lgbt17", objDalbetor.u_lgbt17);
                cmd.Parameters.AddWithValue("u_exbt18", objDalbetor.u_exbt18);
                cmd.Parameters.AddWithValue("u_imbt18", objDalbetor.u_imbt18);
                cmd.Parameters.AddWithValue("u_lgbt18", objDalbetor.u_lgbt18);
                cmd.Parameters.AddWithValue("u_exbt19", objDalbetor.u_exbt19);
                cmd.Parameters.AddWithValue("u_imbt19", objDalbetor.u_imbt19);
                cmd.Parameters.AddWithValue("u_lgbt19", objDalbetor.u_lgbt19);
                cmd.Parameters.AddWithValue("u_exbt20", objDalbetor.u_exbt20);
                cmd.Parameters.AddWithValue("u_imbt20", objDalbetor.u_imbt20);
                cmd.Parameters.AddWithValue("u_lgbt20", objDalbetor.u_lgbt20);
                // u_senha is bound from the object, so the caller must pass the current value to
                // keep it unchanged; an empty property writes an empty value.
                cmd.Parameters.AddWithValue("u_senha", objDalbetor.u_senha);
                cmd.Parameters.AddWithValue("u_imob", objDalbetor.u_imob);
                cmd.Parameters.AddWithValue("u_host2", objDalbetor.u_host2);
                cmd.Parameters.AddWithValue("u_gerctb", objDalbetor.u_gerctb);
                cmd.Parameters.AddWithValue("u_agenda", objDalbetor.u_agenda);
                cmd.Parameters.AddWithValue("u_valtrans", objDalbetor.u_valtrans);
                cmd.Parameters.AddWithValue("u_mdfeser", objDalbetor.u_mdfeser);
                cmd.Parameters.AddWithValue("u_terminal", objDalbetor.u_terminal);
                cmd.Parameters.AddWithValue("u_comanda", objDalbetor.u_comanda);
                cmd.Parameters.AddWithValue("u_germkt", objDalbetor.u_germkt);
                cmd.Parameters.AddWithValue("u_codven", objDalbetor.u_codven);
                cmd.Parameters.AddWithValue("u_cor", objDalbetor.u_cor);
                cmd.Parameters.AddWithValue("u_pastatef", objDalbetor.u_pastatef);
                cmd.Parameters.AddWithValue("u_imptef", objDalbetor.u_imptef);
                cmd.Parameters.AddWithValue("u_prtpagseg", objDalbetor.u_prtpagseg);
                cmd.Parameters.AddWithValue("u_ordem", objDalbetor.u_ordem);
                cmd.Parameters.AddWithValue("u_codfil", objDalbetor.u_codfil);
                cmd.Parameters.AddWithValue("u_ativo", objDalbetor.u_ativo);

                // The UPDATE runs once inside Transac; its returned value is ignored.
                cmd.ExecuteScalar();
                // The first update is committed before the second connection is opened, so it
                // remains if the second run fails.
                Transac.Commit();
                // Closed explicitly because Conn is reassigned next, and the finally block only
                // sees the newer connection.
                Conn.Close();
                // desmonta conexao
                DB_Funcoes.DesmontaConexao(con);

                // monta DAO
                CONEXAO = Conexao.montaDAO(CONEXAO);
                // The second run connects with CONEXAO directly, as rebuilt again from con.
                Conn = new NpgsqlConnection(CONEXAO);

                Conn.Open();
                // Switches the open connection to objDalbetor.u_bd, the name read from CONEXAO
                // above; alteraDalbetor is the method in this class that does this. It runs before
                // BeginTransaction because Npgsql implements ChangeDatabase by closing and
                // reopening the connection.
                Conn.ChangeDatabase(objDalbetor.u_bd);
                // The transaction begins on the connection after the database switch, so the
                // second update is applied in u_bd.
                Transac = Conn.BeginTransaction();
                // The second command reuses the same sql text and binds the same values, so both
                // targets end with the same column values for this u_codigo.
                NpgsqlCommand cmd1 = new NpgsqlCommand(sql, Conn, Transac);
                cmd1.Parameters.AddWithValue("u_nome", objDalbetor.u_nome);
                cmd1.Parameters.AddWithValue("u_email", objDalbetor.u_email);
                cmd1.Parameters.AddWithValue("u_bd", objDalbetor.u_bd);
                cmd1.Parameters.AddWithValue("u_codigo", objDalbetor.u_codigo);
                cmd1.Parameters.AddWithValue("u_usuario", objDalbetor.u_usuario);
                cmd1.Parameters.AddWithValue("u_mempresa", objDalbetor.u_mempresa);
                cmd1.Parameters.AddWithValue("u_mvend", objDalbetor.u_mvend);
                cmd1.Parameters.AddWithValue("u_proposta", objDalbetor.u_proposta);
                cmd1.Parameters.AddWithValue("u_sinistro", objDalbetor.u_sinistro);
                cmd1.Parameters.AddWithValue("u_conssin", objDalbetor.u_conssinistro);
                cmd1.Parameters.AddWithValue("u_arma", objDalbetor.u_arma);
                cmd1.Parameters.AddWithValue("u_mcheques", objDalbetor.u_mcheques);
                cmd1.Parameters.AddWithValue("u_cvendas", objDalbetor.u_cvendas);
                cmd1.Parameters.AddWithValue("u_mgrupo", objDalbetor.u_mgrupo);
                cmd1.Parameters.AddWithValue("u_mitens", objDalbetor.u_mitens);
                cmd1.Parameters.AddWithValue("u_mmovim", objDalbetor.u_mmovim);
                cmd1.Parameters.AddWithValue("u_mcliente", objDalbetor.u_mcliente);
                cmd1.Parameters.AddWithValue("u_mfornec", objDalbetor.u_mfornec);
                cmd1.Parameters.AddWithValue("u_contab", objDalbetor.u_contab);
                cmd1.Parameters.AddWithValue("u_log", objDalbetor.u_log);
                cmd1.Parameters.AddWithValue("u_mtribut", objDalbetor.u_mtribut);
                cmd1.Parameters.AddWithValue("u_mtransp", objDalbetor.u_mtransp);
                cmd1.Parameters.AddWithValue("u_mpedidos", objDalbetor.u_mpedidos);
                cmd1.Parameters.AddWithValue("u_morca", objDalbetor.u_morca);
                cmd1.Parameters.AddWithValue("u_mnotaent", objDalbetor.u_mnotaent);
                cmd1.Parameters.AddWithValue("u_mnotasai", objDalbetor.u_mnotasai);
                cmd1.Parameters.AddWithValue("u_mecf", objDalbetor.u_mecf);
                cmd1.Parameters.AddWithValue("u_mbancos", objDalbetor.u_mbancos);
                cmd1.Parameters.AddWithValue("u_mctarec", objDalbetor.u_mctarec);
                cmd1.Parameters.AddWithValue("u_mctapag", objDalbetor.u_mctapag);
                cmd1.Parameters.AddWithValue("u_cestoque", objDalbetor.u_cestoque);
                cmd1.Parameters.AddWithValue("u_ccontpg", objDalbetor.u_ccontpg);
                cmd1.Parameters.AddWithValue("u_cvendas", objDalbetor.u_cvendas);
                cmd1.Parameters.AddWithValue("u_ccompras", objDalbetor.u_ccompras);
                cmd1.Parameters.AddWithValue("u_cpesquis", objDalbetor.u_cpesquis);
                cmd1.Parameters.AddWithValue("u_cresumo", objDalbetor.u_cresumo);
                cmd1.Parameters.AddWithValue("u_mfiliais", objDalbetor.u_mfiliais);
                cmd1.Parameters.AddWithValue("u_iestoque", objDalbetor.u_iestoque);
                cmd1.Parameters.AddWithValue("u_ifatura", objDalbetor.u_ifatura);
                cmd1.Parameters.AddWithValue("u_idiverso", objDalbetor.u_idiverso);
                cmd1.Parameters.AddWithValue("u_igerenci", objDalbetor.u_igerenci);
                cmd1.Parameters.AddWithValue("u_sorga", objDalbetor.u_sorga); 
                cmd1.Parameters.AddWithValue("u_sgerainv", objDalbetor.u_sgerainv);
                cmd1.Parameters.AddWithValue("u_sacerta", objDalbetor.u_sacerta);
                cmd1.Parameters.AddWithValue("u_sgerapre", objDalbetor.u_sgerapre);
                cmd1.Parameters.AddWithValue("u_mnotas", objDalbetor.u_mnotas);
                cmd1.Parameters.AddWithValue("u_ccontrc", objDalbetor.u_ccontrc);
                cmd1.Parameters.AddWithValue("u_icontpg", objDalbetor.u_icontpg);
                cmd1.Parameters.AddWithValue("u_icontrc", objDalbetor.u_icontrc);
                cmd1.Parameters.AddWithValue("u_gersis", objDalbetor.u_gersis);
                cmd1.Parameters.AddWithValue("u_gerest", objDalbetor.u_gerest);
                cmd1.Parameters.AddWithValue("u_gerfin", objDalbetor.u_gerfin);
                cmd1.Parameters.AddWithValue("u_gerven", objDalbetor.u_gerven);
                cmd1.Parameters.AddWithValue("u_mveicu", objDalbetor.u_mveicu);
                cmd1.Parameters.AddWithValue("u_mos", objDalbetor.u_mos);
                cmd1.Parameters.AddWithValue("u_requis", objDalbetor.u_requis);
                cmd1.Parameters.AddWithValue("u_mecan", objDalbetor.u_mecan);
                cmd1.Parameters.AddWithValue("u_tpser", objDalbetor.u_tpserv);
                cmd1.Parameters.AddWithValue("u_tpadra", objDalbetor.u_tpadra);
                cmd1.Parameters.AddWithValue("u_horame", objDalbetor.u_horame);
                cmd1.Parameters.AddWithValue("u_relofi", objDalbetor.u_relofi);
                cmd1.Parameters.AddWithValue("u_contas", objDalbetor.u_contas);
                cmd1.Parameters.AddWithValue("u_oficina", objDalbetor.u_oficina);
                cmd1.Parameters.AddWithValue("u_livros", objDalbetor.u_livros);
                cmd1.Parameters.AddWithValue("u_visita", objDalbetor.u_visita);
                cmd1.Parameters.AddWithValue("u_equipa", objDalbetor.u_equipa);
                cmd1.Parameters.AddWithValue("u_produtor", objDalbetor.u_produtor);
                cmd1.Parameters.AddWithValue("u_indust", objDalbetor.u_indust);
                cmd1.Parameters.AddWithValue("u_pop", objDalbetor.u_pop);
                cmd1.Parameters.AddWithValue("u_smtp", objDalbetor.u_smtp);
                cmd1.Parameters.AddWithValue("u_seneml", objDalbetor.u_seneml);
                cmd1.Parameters.AddWithValue("u_caixa", objDalbetor.u_caixa);
                cmd1.Parameters.AddWithValue("u_envmsg", objDalbetor.u_envmsg);
                cmd1.Parameters.AddWithValue("u_psmtp", objDalbetor.u_psmtp);
                cmd1.Parameters.AddWithValue("u_agrupa", objDalbetor.u_agrupa);
                cmd1.Parameters.AddWithValue("u_fcaixa", objDalbetor.u_fcaixa);
                cmd1.Parameters.AddWithValue("u_lfiscal", objDalbetor.u_lfiscal);
                cmd1.Parameters.AddWithValue("u_diverso", objDalbetor.u_diverso);
                cmd1.Parameters.AddWithValue("u_transp", objDalbetor.u_transp);
                cmd1.Parameters.AddWithValue("u_serieusa", objDalbetor.u_serieusa);
                cmd1.Parameters.AddWithValue("u_codpart", objDalbetor.u_codpart);
                cmd1.Parameters.AddWithValue("u_server", objDalbetor.u_server);
                cmd1.Parameters.AddWithValue("u_url", objDalbetor.u_url);
                cmd1.Parameters.AddWithValue("u_namespac", objDalbetor.u_namespac);
                cmd1.Parameters.AddWithValue("u_ipritur", objDalbetor.u_ipritur);
                cmd1.Parameters.AddWithValue("u_fpritur", objDalbetor.u_fpritur);
                cmd1.Parameters.AddWithValue("u_isegtur", objDalbetor.u_isegtur);
                cmd1.Parameters.AddWithValue("u_fsegtur", objDalbetor.u_fsegtur);
                cmd1.Parameters.AddWithValue("u_tposinc", objDalbetor.u_tposinc);
                cmd1.Parameters.AddWithValue("u_nfceser", objDalbetor.u_nfceser);
                cmd1.Parameters.AddWithValue("u_filial", objDalbetor.u_filial);
                cmd1.Parameters.AddWithValue("u_exbt1", objDalbetor.u_exbt1);
                cmd1.Parameters.AddWithValue("u_imbt1", objDalbetor.u_imbt1);
                cmd1.Parameters.AddWithValue("u_lgbt1", objDalbetor.u_lgbt1);
                cmd1.Parameters.AddWithValue("u_exbt2", objDalbetor.u_exbt2);
                cmd1.Parameters.AddWithValue("u_imbt2", objDalbetor.u_imbt2);
                cmd1.Parameters.AddWithValue("u_lgbt2", objDalbetor.u_lgbt2);
                cmd1.Parameters.AddWithValue("u_exbt3", objDalbetor.u_exbt3);
                cmd1.Parameters.AddWithValue("u_imbt3", objDalbetor.u_imbt3);
                cmd1.Parameters.AddWithValue("u_lgbt3", objDalbetor.u_lgbt3);
                cmd1.Parameters.AddWithValue("u_exbt4", objDalbetor.u_exbt4);
                cmd1.Parameters.AddWithValue("u_imbt4", objDalbetor.u_imbt4);
                cmd1.Parameters.AddWithValue("u_lgbt4", objDalbetor.u_lgbt4);
                cmd1.Parameters.AddWithValue("u_exbt5", objDalbetor.u_exbt5);
                cmd1.Parameters.AddWithValue("u_imbt5", objDalbetor.u_imbt5);
                cmd1.Parameters.AddWithValue("u_lgbt5", objDalbetor.u_lgbt5);
                cmd1.Parameters.AddWithValue("u_exbt6", objDalbetor.u_exbt6);
                cmd1.Parameters.AddWithValue("u_imbt6", objDalbetor.u_imbt6);
                cmd1.Parameters.AddWithValue("u_lgbt6", objDalbetor.u_lgbt6);
                cmd1.Parameters.AddWithValue("u_exbt7", objDalbetor.u_exbt7);
                cmd1.Parameters.AddWithValue("u_imbt7", objDalbetor.u_imbt7);
                cmd1.Parameters.AddWithValue("u_lgbt7", objDalbetor.u_lgbt7);
                cmd1.Parameters.AddWithValue("u_exbt8", objDalbetor.u_exbt8);
                cmd1.Parameters.AddWithValue("u_imbt8", objDalbetor.u_imbt8);
                cmd1.Parameters.AddWithValue("u_lgbt8", objDalbetor.u_lgbt8);
                cmd1.Parameters.AddWithValue("u_exbt9", objDalbetor.u_exbt9);
                cmd1.Parameters.AddWithValue("u_imbt9", objDalbetor.u_imbt9);
                cmd1.Parameters.AddWithValue("u_lgbt9", objDalbetor.u_lgbt9);
                cmd1.Parameters.AddWithValue("u_exbt10", objDalbetor.u_exbt10);
                cmd1.Parameters.AddWithValue("u_imbt10", objDalbetor.u_imbt10);
                cmd1.Parameters.AddWithValue("u_lgbt10", objDalbetor.u_lgbt10);
                cmd1.Parameters.AddWithValue("u_exbt11", objDalbetor.u_exbt11);
                cmd1.Parameters.AddWithValue("u_imbt11", objDalbetor.u_imbt11);
                cmd1.Parameters.AddWithValue("u_lgbt11", objDalbetor.u_lgbt11);
                cmd1.Parameters.AddWithValue("u_exbt12", objDalbetor.u_exbt12);
                cmd1.Parameters.AddWithValue("u_imbt12", objDalbetor.u_imbt12);
                cmd1.Parameters.AddWithValue("u_lgbt12", objDalbetor.u_lgbt12);
                cmd1.Parameters.AddWithValue("u_exbt13", objDalbetor.u_exbt13);
                cmd1.Parameters.AddWithValue("u_imbt13", objDalbetor.u_imbt13);
                cmd1.Parameters.AddWithValue("u_lgbt13", objDalbetor.u_lgbt13);
                cmd1.Parameters.AddWithValue("u_exbt14", objDalbetor.u_exbt14);
                cmd1.Parameters.AddWithValue("u_imbt14", objDalbetor.u_imbt14);
                cmd1.Parameters.AddWithValue("u_lgbt14", objDalbetor.u_lgbt14);
                cmd1.Parameters.AddWithValue("u_exbt15", objDalbetor.u_exbt15);
                cmd1.Parameters.AddWithValue("u_imbt15", objDalbetor.u_imbt15);
                cmd1.Parameters.AddWithValue("u_lgbt15", objDalbetor.u_lgbt15);
                cmd1.Parameters.AddWithValue("u_exbt16", objDalbetor.u_exbt16);
                cmd1.Parameters.AddWithValue("u_imbt16", objDalbetor.u_imbt16);
                cmd1.Parameters.AddWithValue("u_lgbt16", objDalbetor.u_lgbt16);
                cmd1.Parameters.AddWithValue("u_exbt17", objDalbetor.u_exbt17);
                cmd1.Parameters.AddWithValue("u_imbt17", objDalbetor.u_imbt17);
                cmd1.Parameters.AddWithValue("u_lgbt17", objDalbetor.u_lgbt17);
                cmd1.Parameters.AddWithValue("u_exbt18", objDalbetor.u_exbt18);
                cmd1.Parameters.AddWithValue("u_imbt18", objDalbetor.u_imbt18);
                cmd1.Parameters.AddWithValue("u_lgbt18", objDalbetor.u_lgbt18);
                cmd1.Parameters.AddWithValue("u_exbt19", objDalbetor.u_exbt19);
                cmd1.Parameters.AddWithValue("u_imbt19", objDalbetor.u_imbt19);
                cmd1.Parameters.AddWithValue("u_lgbt19", objDalbetor.u_lgbt19);
                cmd1.Parameters.AddWithValue("u_exbt20", objDalbetor.u_exbt20);
                cmd1.Parameters.AddWithValue("u_imbt20", objDalbetor.u_imbt20);
                cmd1.Parameters.AddWithValue("u_lgbt20", objDalbetor.u_lgbt20);
                cmd1.Parameters.AddWithValue("u_senha", objDalbetor.u_senha);
                cmd1.Parameters.AddWithValue("u_imob", objDalbetor.u_imob);
                cmd1.Parameters.AddWithValue("u_host2", objDalbetor.u_host2);
                cmd1.Parameters.AddWithValue("u_gerctb", objDalbetor.u_gerctb);
                cmd1.Parameters.AddWithValue("u_agenda", objDalbetor.u_agenda);
                cmd1.Parameters.AddWithValue("u_valtrans", objDalbetor.u_valtrans);
                cmd1.Parameters.AddWithValue("u_mdfeser", objDalbetor.u_mdfeser);
                cmd1.Parameters.AddWithValue("u_terminal", objDalbetor.u_terminal);
                cmd1.Parameters.AddWithValue("u_comanda", objDalbetor.u_comanda);
                cmd1.Parameters.AddWithValue("u_germkt", objDalbetor.u_germkt);
                cmd1.Parameters.AddWithValue("u_codven", objDalbetor.u_codven);
                cmd1.Parameters.AddWithValue("u_cor", objDalbetor.u_cor);
                cmd1.Parameters.AddWithValue("u_pastatef", objDalbetor.u_pastatef);
                cmd1.Parameters.AddWithValue("u_imptef", objDalbetor.u_imptef);
                cmd1.Parameters.AddWithValue("u_prtpagseg", objDalbetor.u_prtpagseg);
                cmd1.Parameters.AddWithValue("u_ordem", objDalbetor.u_ordem);
                cmd1.Parameters.AddWithValue("u_codfil", objDalbetor.u_codfil);
                cmd1.Parameters.AddWithValue("u_ativo", objDalbetor.u_ativo);
                cmd1.ExecuteScalar();
                // Both updates have now committed; only this path returns "OK".
                Transac.Commit();
                return "OK";
            }
            catch (Exception err)
            {
                // The guard rolls back only a transaction that is still open, so a failure in the
                // second run does not undo the first.
                if (Transac != null && Transac.Connection != null)
                    Transac.Rollback();
                DB_Funcoes.gravaErro(err.ToString());
                return err.ToString();
            }
            finally
            {
                // Closes whichever connection Conn holds when the method leaves, first or second.
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Deletes the row whose u_codigo and u_email both match objDalbetor, first through
        /// connString and then again on a connection built from CONEXAO after it is rebuilt from
        /// con. It returns "OK" or the exception text after passing it to gravaErro. If objDalbetor
        /// holds an e-mail that differs from the stored one, nothing is deleted and the method
        /// still returns "OK".
        /// </summary>
        public static string excluiDalbetor(CLASSE.CL_Dalbetor objDalbetor, string con)
        {
            Conn = new NpgsqlConnection(connString);
            // Opened before the try, so a connection failure reaches the caller as an exception.
            Conn.Open();
            NpgsqlTransaction Transac = Conn.BeginTransaction();

            // Both conditions must hold. For example, code 12 with e-mail "b@x" leaves a row
            // stored as (12, "a@x") untouched.
            string sql = "DELETE FROM dalbetor WHERE u_codigo=@u_codigo AND u_email=@u_email";

            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("u_codigo", objDalbetor.u_codigo);
                cmd.Parameters.AddWithValue("u_email", objDalbetor.u_email);
                // The number of rows removed is not examined, so a missing row is not reported.
                cmd.ExecuteScalar();
                Transac.Commit();
                // Closed before Conn is reassigned for the second run.
                Conn.Close();

                // desmonta conexao
                DB_Funcoes.DesmontaConexao(con);

                // monta DAO
                CONEXAO = Conexao.montaDAO(CONEXAO);
                // The second delete connects with CONEXAO directly, as rebuilt from con.
                Conn = new NpgsqlConnection(CONEXAO);
                Conn.Open();
                Transac = Conn.BeginTransaction();

                // The second command is bound to the new transaction explicitly, so its delete
                // waits for the Commit below.
                NpgsqlCommand cmd1 = new NpgsqlCommand(sql, Conn, Transac);
                cmd1.Parameters.AddWithValue("u_codigo", objDalbetor.u_codigo);
                cmd1.Parameters.AddWithValue("u_email", objDalbetor.u_email);
                cmd1.ExecuteScalar();
                Transac.Commit();

                // Returned only after both deletes have run and the second transaction has
                // committed.
                return "OK";
            }
            catch (Exception err)
            {
                // Rolls back only a transaction that is still open; a committed first delete stays
                // in effect.
                if (Transac != null && Transac.Connection != null)
                    Transac.Rollback();
                DB_Funcoes.gravaErro(err.ToString());

                return err.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }

        }

        /// <summary>
        /// Returns every dalbetor row ordered by u_codigo after rebuilding CONEXAO from con. An
        /// empty table gives an empty list, and an error gives null after the text is passed to
        /// gravaErro. This is an instance method, so callers need a DB_Dalbetor object even though
        /// it works on the static Conn and CONEXAO.
        /// </summary>
        public List<CLASSE.CL_Dalbetor> listar(string con)
        {
            // desmonta conexao
            DB_Funcoes.DesmontaConexao(con);

            // monta DAO
            CONEXAO = Conexao.montaDAO(CONEXAO);
            // Unlike the lookups above, it connects with CONEXAO directly instead of through
            // connString.
            Conn = new NpgsqlConnection(CONEXAO);

            // No WHERE clause, so the whole table is loaded into memory as one list.
            string sql = "SELECT * FROM dalbetor ORDER BY u_codigo";

            // variavel uso geral
            List<CLASSE.CL_Dalbetor> Lista = new List<CLASSE.CL_Dalbetor>();
            CLASSE.CL_Dalbetor objUso = null;
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // The command is created before the try, but Open is inside it, so a connection
            // failure still yields null.
            try
            {
                // abre o banco de dados
                Conn.Open();
                // o metodo ExecuteReader tras todos os registros de acordo com o SELECT utilizado no NpgsqlCommand
                NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);

                // Para cada registro encontrado faca
                if (dr.HasRows)
                {
                    // Each Read moves to the next row, and the object is built from it before the
                    // following Read.
                    while (dr.Read())
                    {
                        // Preencha o objUso com as informacoes do dr
                        objUso = new CLASSE.CL_Dalbetor(dr);
                        // Aqui e adicionado o objUso nas informacoes da Lista
                        Lista.Add(objUso);
                    }
                    // retira da memoria a variavel dr
                    dr.Close();
                    // Both branches return the same list, so callers receive an empty list instead
                    // of null when there are no rows.
                    return Lista;
                }
                else
                {
                    return Lista;
                }
            }
            catch (Exception err)
            {
                // Mensagem de erro padrao .NET
                DB_Funcoes.gravaErro(err.ToString());
                // null distinguishes a failed query from an empty table.
                return null;
            }
            finally
            {
                // The finally block closes the connection after either list is returned or after
                // the error path.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

    }
}
