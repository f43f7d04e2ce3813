/*
 * Reads and writes rows of the PostgreSQL table composic, where each row is keyed by the pair
 * com_cod and com_codf, and the row with com_codf=0 is the one the single-group lookup returns.
 * Every public method follows the same sequence: it turns the con argument into the shared CONEXAO
 * string, puts a new connection into the static Conn, runs one parameterized command, and closes
 * Conn in finally. buscaCod and buscaCodf compute the next free key values that cadComposic can
 * then insert. ListarComposic, buscaComposic and buscaComposicf map result rows into CL_Composic
 * objects. Errors are passed to DB_Funcoes.gravaErro and then reported through the return value
 * instead of being thrown.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using Npgsql;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Static data-access methods for composic. They build the connection string through CONEXAO
    /// and montaDAO, which come from Conexao, so each call rewrites that shared state before it
    /// connects.
    /// </summary>
    public class DB_Composic : Conexao
    {
        /// <summary>
        /// Holds the connection of the most recent call. Each method assigns a new NpgsqlConnection
        /// here and closes it in its own finally block, so the value only stays meaningful while
        /// that method is running.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the next value for com_cod, which is the highest existing com_cod plus one. For
        /// example, if the largest stored com_cod is 41, the method returns 42. An empty table
        /// gives 1, and a database error gives 0, so a caller can treat 0 as failure, because 0 is
        /// never a generated code.
        /// </summary>
        public static int buscaCod(String con)
        {
            // The connection string is rebuilt on every call from the con argument, so each method
            // can point at a different database.
            DB_Funcoes.DesmontaConexao(con);
            //Monta a String de Conexao
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Sorting descending and taking LIMIT 1 returns only the maximum com_cod. The database
            // does the work instead of the method reading the whole table.
            String strSQL = "SELECT com_cod FROM composic ORDER BY com_cod DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Rows = cmd.ExecuteReader(CommandBehavior.Default);
                // HasRows separates an empty table (the first code is 1) from a table that has
                // rows. Read then loads the single row.
                if (Rows.HasRows == true)
                {
                    // If Read fails even though HasRows was true, the method returns 0, the same
                    // value it uses for an error.
                    if (Rows.Read())
                    {
                        return Convert.ToInt32(Rows["com_cod"]) + 1;
                    }
                    else
                        return 0;
                }
                else
                    return 1;
            }
            catch (Exception ex)
            {
                // The exception text is logged and the method returns 0 instead of rethrowing.
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                // Close runs only when Open succeeded, because a failed Open leaves the connection
                // closed.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the next com_codf within one com_cod group, which is the highest com_codf in
        /// that group plus one. For example, a group holding com_codf 0, 1 and 2 gives 3. A group
        /// with no rows gives 1, not 0, so the com_codf=0 slot is not produced by this method.
        /// Errors return 0.
        /// </summary>
        public static int buscaCodf(int com_cod, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            //Monta a String de Conexao
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Filtering on com_cod keeps the numbering separate per group. Each com_cod has its
            // own com_codf sequence.
            String strSQL = "SELECT com_codf FROM composic WHERE com_cod=@com_cod ORDER BY com_codf DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn);

            // Npgsql binds this value to @com_cod by name, so the value is never concatenated into
            // the SQL text.
            cmd.Parameters.AddWithValue("com_cod", com_cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader Rows = cmd.ExecuteReader(CommandBehavior.Default);
                if (Rows.HasRows == true)
                {
                    if (Rows.Read())
                    {
                        return Convert.ToInt32(Rows["com_codf"]) + 1;
                    }
                    else
                        return 0;
                }
                else
                    return 1;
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
        /// Lists composic rows ordered by com_cod and then com_codf, with filtro choosing the WHERE
        /// clause. "1" and "3" do substring matches on com_nome and com_famil. "2" takes the rows
        /// of one group whose com_codf is above 0. "4" is an exact match on com_linha. "5" takes
        /// only rows with com_codf=0. Any other value returns every row. The method returns null
        /// both when nothing matches and when an error occurs, never an empty list.
        /// </summary>
        public static List<CL_Composic> ListarComposic(String pesquisa, String filtro, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            //Monta a String de Conexao
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The query starts unfiltered, and only the branch that matches filtro appends a WHERE
            // clause. An empty pesquisa for filters 1, 3 and 4, or "0" for filter 2, leaves the
            // query returning the whole table.
            String strSql = "SELECT * FROM composic";
            if (filtro == "1")
            {
                if (pesquisa != "")
                {
                    // The search text stays a bound parameter and is joined with % wildcards
                    // inside SQL. For example, pesquisa "PARAF" becomes LIKE '%PARAF%'. In
                    // PostgreSQL, LIKE is case-sensitive.
                    strSql += " WHERE com_nome LIKE '%' || @pesquisa || '%'";
                }
            }
            else if (filtro == "2")
            {
                if (pesquisa != "0")
                {
                    // pesquisa arrives as text and is cast to integer on the server. A non-numeric
                    // value makes the cast fail, which the catch turns into a null result. The
                    // com_codf > 0 condition leaves out each group's com_codf=0 row.
                    strSql += " WHERE com_cod=CAST(@pesquisa AS integer) AND com_codf > 0";
                }
            }
            else if (filtro == "3")
            {
                if (pesquisa != "")
                {
                    strSql += " WHERE com_famil LIKE '%' || @pesquisa || '%'";
                }
            }
            else if (filtro == "4")
            {
                if (pesquisa != "")
                {
                    // Unlike the name and family filters, the com_linha filter compares for
                    // equality, with no wildcards.
                    strSql += " WHERE com_linha=@pesquisa";
                }
            }
            else if (filtro == "5")
            {
                // Filter 5 ignores pesquisa completely and returns the com_codf=0 row of every
                // group.
                strSql += " WHERE com_codf=0";
            }
            // The ordering keeps each group's rows together in com_codf order, so the com_codf=0
            // row comes first in its group.
            strSql += " ORDER BY com_cod,com_codf";

            List<CL_Composic> objLista = new List<CL_Composic>();


            NpgsqlCommand cmd = new NpgsqlCommand(strSql, Conn);
            // The parameter is added whatever filtro is. The appended clause decides whether
            // @pesquisa actually appears in the SQL.
            cmd.Parameters.AddWithValue("pesquisa", pesquisa);

            try
            {
                Conn.Open();
                NpgsqlDataReader Rows = cmd.ExecuteReader(CommandBehavior.Default);
                // When no rows match, the method returns null instead of the empty objLista.
                // Callers must check for null before they iterate.
                if (Rows.HasRows == true)
                {
                    while (Rows.Read())
                    {
                        // CL_Composic builds each object from the reader's current row, so the
                        // reader has to stay open until the loop ends.
                        objLista.Add(new CL_Composic(Rows));
                    }
                    // The reader is closed before returning. The finally block then closes the
                    // connection.
                    Rows.Close();
                    return objLista;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Because errors also return null, a failed query looks the same to the caller as
                // an empty result. The details are only in the gravaErro log.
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
        /// Fetches the com_codf=0 row of group com_cod, or null if that row does not exist or the
        /// query fails.
        /// </summary>
        public static CL_Composic buscaComposic(int com_cod, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            //Monta a String de Conexao
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The WHERE clause fixes com_codf at 0, so ORDER BY and LIMIT 1 can only pick between
            // rows that share that key pair.
            String strSQL = "SELECT * FROM composic WHERE com_cod=@com_cod AND com_codf=0 ORDER BY com_codf DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn);
            cmd.Parameters.AddWithValue("com_cod", com_cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader Rows = cmd.ExecuteReader(CommandBehavior.Default);
                if (Rows.HasRows == true)
                {
                    if (Rows.Read())
                    {
                        // Only the first row read becomes the result.
                        return new CL_Composic(Rows);
                    }
                    else
                        return null;
                }
                else
                    return null;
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
        /// Fetches the single row identified by the full pair com_cod and com_codf. It returns null
        /// if no row has that pair or if the query fails.
        /// </summary>
        public static CL_Composic buscaComposicf(int com_cod, int com_codf, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            //Monta a String de Conexao
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // With no ORDER BY or LIMIT, if the pair matched more than one row, the one that comes
            // back first would be returned.
            String strSQL = "SELECT * FROM composic WHERE com_cod=@com_cod AND com_codf=@com_codf";

            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn);
            cmd.Parameters.AddWithValue("com_cod", com_cod);
            cmd.Parameters.AddWithValue("com_codf", com_codf);

            try
            {
                Conn.Open();
                NpgsqlDataReader Rows = cmd.ExecuteReader(CommandBehavior.Default);
                if (Rows.HasRows == true)
                {
                    if (Rows.Read())
                    {
                        return new CL_Composic(Rows);
                    }
                    else
                        return null;
                }
                else
                    return null;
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
        /// Inserts one full composic row from objComposic. It returns "OK" on success and the
        /// exception text on failure, so callers compare the result with "OK". The key pair com_cod
        /// and com_codf is taken as given. buscaCod and buscaCodf are what compute the next free
        /// values.
        /// </summary>
        public static String cadComposic(CL_Composic objComposic, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            //Monta a String de Conexao
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Each of the 71 columns has a matching @parameter of the same name. Adding a column
            // means changing the column list, the VALUES list and the AddWithValue calls together.
            String strSQL = "INSERT INTO composic (com_cod, com_codf, com_nome, com_famil, com_linha, com_modelo, com_tipo, com_vda, com_hisvda, com_cpa, com_hiscpa, com_devvda, com_hdvvda, com_devcpa, com_hdvcpa, c_dicmvda, c_hicmvda, c_cicmvda, c_hicmcpa, c_dpisvda, c_cpisvda, c_hpisvda, c_dpiscpa, c_hpiscpa, c_dcofvda, c_ccofvda, c_hcofvda, c_dcofcpa, c_hcofcpa, c_dipivda, c_hipivda, c_dipicpa, c_hipicpa, c_dissqn, c_hissqn, com_jurpg, com_jurrc, com_despg, com_desrc, com_hjurpg, com_hjurrc, com_hdespg, com_hdesrc, com_genuin, com_limvl1, com_bsvl11, com_bsvl12, com_bsvl13, com_bsvl14, com_limvl2, com_bsvl21, com_bsvl22, com_bsvl23, com_bsvl24, com_limdes, com_perdes, com_situac, com_inven, c_dicmcpa, c_cicmcpa, c_cpiscpa, c_ccofcpa, c_cissqn, c_cipicpa, c_cipivda, com_integra, com_etrans, com_strans, com_frtcpa, com_mensagem, com_vend) " +
                " VALUES (@com_cod, @com_codf, @com_nome, @com_famil, @com_linha, @com_modelo, @com_tipo, @com_vda, @com_hisvda, @com_cpa, @com_hiscpa, @com_devvda, @com_hdvvda, @com_devcpa, @com_hdvcpa, @c_dicmvda, @c_hicmvda, @c_cicmvda, @c_hicmcpa, @c_dpisvda, @c_cpisvda, @c_hpisvda, @c_dpiscpa, @c_hpiscpa, @c_dcofvda, @c_ccofvda, @c_hcofvda, @c_dcofcpa, @c_hcofcpa, @c_dipivda, @c_hipivda, @c_dipicpa, @c_hipicpa, @c_dissqn, @c_hissqn, @com_jurpg, @com_jurrc, @com_despg, @com_desrc, @com_hjurpg, @com_hjurrc, @com_hdespg, @com_hdesrc, @com_genuin, @com_limvl1, @com_bsvl11, @com_bsvl12, @com_bsvl13, @com_bsvl14, @com_limvl2, @com_bsvl21, @com_bsvl22, @com_bsvl23, @com_bsvl24, @com_limdes, @com_perdes, @com_situac, @com_inven, @c_dicmcpa, @c_cicmcpa, @c_cpiscpa, @c_ccofcpa, @c_cissqn, @c_cipicpa, @c_cipivda, @com_integra, @com_etrans, @com_strans, @com_frtcpa, @com_mensagem, @com_vend) ";

            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn);
                #region ADD Parameters
                // Npgsql matches parameters to placeholders by name, so these calls do not have to
                // follow the order of the column list.
                cmd.Parameters.AddWithValue("com_cod", objComposic.com_cod);
                cmd.Parameters.AddWithValue("com_codf", objComposic.com_codf);
                cmd.Parameters.AddWithValue("com_nome", objComposic.com_nome);
                cmd.Parameters.AddWithValue("com_famil", objComposic.com_famil);
                cmd.Parameters.AddWithValue("com_linha", objComposic.com_linha);
                cmd.Parameters.AddWithValue("com_modelo", objComposic.com_modelo);
                cmd.Parameters.AddWithValue("com_tipo", objComposic.com_tipo);
                cmd.Parameters.AddWithValue("com_vda", objComposic.com_vda);
                cmd.Parameters.AddWithValue("com_hisvda", objComposic.com_hisvda);
                cmd.Parameters.AddWithValue("com_cpa", objComposic.com_cpa);
                cmd.Parameters.AddWithValue("com_hiscpa", objComposic.com_hiscpa);
                cmd.Parameters.AddWithValue("com_devvda", objComposic.com_devvda);
                cmd.Parameters.AddWithValue("com_hdvvda", objComposic.com_hdvvda);
                cmd.Parameters.AddWithValue("com_devcpa", objComposic.com_devcpa);
                cmd.Parameters.AddWithValue("com_hdvcpa", objComposic.com_hdvcpa);
                cmd.Parameters.AddWithValue("c_dicmvda", objComposic.c_dicmvda);
                cmd.Parameters.AddWithValue("c_cicmvda", objComposic.c_cicmvda);
                cmd.Parameters.AddWithValue("c_hicmvda", objComposic.c_hicmvda);
                cmd.Parameters.AddWithValue("c_hicmcpa", objComposic.c_hicmcpa);
                cmd.Parameters.AddWithValue("c_dicmcpa", objComposic.c_dicmcpa);
                cmd.Parameters.AddWithValue("c_cicmcpa", objComposic.c_cicmcpa);
                cmd.Parameters.AddWithValue("c_dpisvda", objComposic.c_dpisvda);
                cmd.Parameters.AddWithValue("c_cpisvda", objComposic.c_cpisvda);
                cmd.Parameters.AddWithValue("c_dpiscpa", objComposic.c_dpiscpa);
                cmd.Parameters.AddWithValue("c_dcofvda", objComposic.c_dcofvda);
                cmd.Parameters.AddWithValue("c_ccofvda", objComposic.c_ccofvda);
                cmd.Parameters.AddWithValue("c_dcofcpa", objComposic.c_dcofcpa);
                cmd.Parameters.AddWithValue("c_hpisvda", objComposic.c_hpisvda);
                cmd.Parameters.AddWithValue("c_hpiscpa", objComposic.c_hpiscpa);
                cmd.Parameters.AddWithValue("c_hcofvda", objComposic.c_hcofvda);
                cmd.Parameters.AddWithValue("c_hcofcpa", objComposic.c_hcofcpa);
                cmd.Parameters.AddWithValue("c_dissqn", objComposic.c_dissqn);
                cmd.Parameters.AddWithValue("c_hissqn", objComposic.c_hissqn);
                cmd.Parameters.AddWithValue("c_dipicpa", objComposic.c_dipicpa);
                cmd.Parameters.AddWithValue("c_dipivda", objComposic.c_dipivda);
                cmd.Parameters.AddWithValue("com_jurpg", objComposic.com_jurpg);
                cmd.Parameters.AddWithValue("com_jurrc", objComposic.com_jurrc);
                cmd.Parameters.AddWithValue("com_despg", objComposic.com_despg);
                cmd.Parameters.AddWithValue("com_desrc", objComposic.com_desrc);
                cmd.Parameters.AddWithValue("com_hjurpg", objComposic.com_hjurpg);
                cmd.Parameters.AddWithValue("com_hjurrc", objComposic.com_hjurrc);
                cmd.Parameters.AddWithValue("com_hdespg", objComposic.com_hdespg);
                cmd.Parameters.AddWithValue("com_hdesrc", objComposic.com_hdesrc);
                cmd.Parameters.AddWithValue("com_genuin", objComposic.com_genuin);
                cmd.Parameters.AddWithValue("com_limvl1", objComposic.com_limvl1);
                cmd.Parameters.AddWithValue("com_bsvl11", objComposic.com_bsvl11);
                cmd.Parameters.AddWithValue("com_bsvl12", objComposic.com_bsvl12);
                cmd.Parameters.AddWithValue("com_bsvl13", objComposic.com_bsvl13);
                cmd.Parameters.AddWithValue("com_bsvl14", objComposic.com_bsvl14);
                cmd.Parameters.AddWithValue("com_limvl2", objComposic.com_limvl2);
                cmd.Parameters.AddWithValue("com_bsvl21", objComposic.com_bsvl21);
                cmd.Parameters.AddWithValue("com_bsvl22", objComposic.com_bsvl22);
                cmd.Parameters.AddWithValue("com_bsvl23", objComposic.com_bsvl23);
                cmd.Parameters.AddWithValue("com_bsvl24", objComposic.com_bsvl24);
                cmd.Parameters.AddWithValue("com_limdes", objComposic.com_limdes);
                cmd.Parameters.AddWithValue("com_perdes", objComposic.com_perdes);
                cmd.Parameters.AddWithValue("com_situac", objComposic.com_situac);
                cmd.Parameters.AddWithValue("com_inven", objComposic.com_inven);
                cmd.Parameters.AddWithValue("com_integra", objComposic.com_integra);
                cmd.Parameters.AddWithValue("c_hipicpa", objComposic.c_hipicpa);
                cmd.Parameters.AddWithValue("c_hipivda", objComposic.c_hipivda);
                cmd.Parameters.AddWithValue("c_cpiscpa", objComposic.c_cpiscpa);
                cmd.Parameters.AddWithValue("c_ccofcpa", objComposic.c_ccofcpa);
                cmd.Parameters.AddWithValue("c_cissqn", objComposic.c_cissqn);
                cmd.Parameters.AddWithValue("c_cipicpa", objComposic.c_cipicpa);
                cmd.Parameters.AddWithValue("c_cipivda", objComposic.c_cipivda);
                cmd.Parameters.AddWithValue("com_etrans", objComposic.com_etrans);
                cmd.Parameters.AddWithValue("com_strans", objComposic.com_strans);
                cmd.Parameters.AddWithValue("com_frtcpa", objComposic.com_frtcpa);
                cmd.Parameters.AddWithValue("com_mensagem", objComposic.com_mensagem);
                cmd.Parameters.AddWithValue("com_vend", objComposic.com_vend);
                #endregion
                Conn.Open();
                // ExecuteScalar runs the INSERT. Its return value is ignored, because the
                // statement has no result to read.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The full exception text, stack trace included, is returned as the result string,
                // so callers cannot mistake it for "OK".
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
        /// Updates one composic row inside a single transaction, in two steps. First it copies
        /// com_nome to every row in the group, then it writes all the other columns to the row
        /// identified by com_cod and com_codf. For example, with group 7 holding com_codf 0, 1 and
        /// 2, editing row 7/1 renames rows 0, 1 and 2 but changes the other fields only on row 1.
        /// The method returns "OK" or the exception text.
        /// </summary>
        public static String alteraComposic(CL_Composic objComposic, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            //Monta a String de Conexao
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The connection is opened before the try block, because BeginTransaction needs an
            // open connection. An exception from Open or BeginTransaction here reaches the caller
            // instead of going through gravaErro.
            Conn.Open();
            // The transaction groups both UPDATEs, so either both the group-wide rename and the
            // row update are committed, or neither is.
            NpgsqlTransaction transaction = Conn.BeginTransaction();
            // This statement filters only on com_cod, so the new name is applied to every com_codf
            // row of the group.
            String strSQL = "UPDATE composic SET com_nome=@com_nome WHERE com_cod=@com_cod";

            try
            {
                NpgsqlCommand cmd2 = new NpgsqlCommand(strSQL, Conn,transaction);
                cmd2.Parameters.AddWithValue("com_cod", objComposic.com_cod);
                cmd2.Parameters.AddWithValue("com_codf", objComposic.com_codf);
                cmd2.Parameters.AddWithValue("com_nome", objComposic.com_nome);
                // Both commands take the transaction as an argument. If the second update fails,
                // the rollback also undoes this rename.
                cmd2.ExecuteScalar();

                // The second update is assigned to the same strSQL variable. Its WHERE clause uses
                // both key columns, so only the edited row gets the other fields.
                strSQL = "UPDATE composic SET com_nome=@com_nome, com_famil=@com_famil, com_linha=@com_linha, com_modelo=@com_modelo, com_tipo=@com_tipo, com_vda=@com_vda, com_hisvda=@com_hisvda, com_cpa=@com_cpa, com_hiscpa=@com_hiscpa, com_devvda=@com_devvda, com_hdvvda=@com_hdvvda, com_devcpa=@com_devcpa, com_hdvcpa=@com_hdvcpa, c_dicmvda=@c_dicmvda, c_hicmvda=@c_hicmvda, c_cicmvda=@c_cicmvda, c_hicmcpa=@c_hicmcpa, c_dpisvda=@c_dpisvda, c_cpisvda=@c_cpisvda, c_hpisvda=@c_hpisvda, c_dpiscpa=@c_dpiscpa, c_hpiscpa=@c_hpiscpa, c_dcofvda=@c_dcofvda, c_ccofvda=@c_ccofvda, c_hcofvda=@c_hcofvda, c_dcofcpa=@c_dcofcpa, c_hcofcpa=@c_hcofcpa, c_dipivda=@c_dipivda, c_hipivda=@c_hipivda, c_dipicpa=@c_dipicpa, c_hipicpa=@c_hipicpa, c_dissqn=@c_dissqn, c_hissqn=@c_hissqn, com_jurpg=@com_jurpg, com_jurrc=@com_jurrc, com_despg=@com_despg, com_desrc=@com_desrc, com_hjurpg=@com_hjurpg, com_hjurrc=@com_hjurrc, com_hdespg=@com_hdespg, com_hdesrc=@com_hdesrc, com_genuin=@com_genuin, com_limvl1=@com_limvl1, com_bsvl11=@com_bsvl11, com_bsvl12=@com_bsvl12, com_bsvl13=@com_bsvl13, com_bsvl14=@com_bsvl14, com_limvl2=@com_limvl2, com_bsvl21=@com_bsvl21, com_bsvl22=@com_bsvl22, com_bsvl23=@com_bsvl23, com_bsvl24=@com_bsvl24, com_limdes=@com_limdes, com_perdes=@com_perdes, com_situac=@com_situac, com_inven=@com_inven, c_dicmcpa=@c_dicmcpa, c_cicmcpa=@c_cicmcpa, c_cpiscpa=@c_cpiscpa, c_ccofcpa=@c_ccofcpa, c_cissqn=@c_cissqn, c_cipicpa=@c_cipicpa, c_cipivda=@c_cipivda, com_integra=@com_integra, com_etrans=@com_etrans, com_strans=@com_strans, com_frtcpa=@com_frtcpa, com_mensagem=@com_mensagem, com_vend=@com_vend WHERE com_cod=@com_cod AND com_codf=@com_codf";

                NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn, transaction);
                #region Parameters
                cmd.Parameters.AddWithValue("com_cod", objComposic.com_cod);
                cmd.Parameters.AddWithValue("com_codf", objComposic.com_codf);
                cmd.Parameters.AddWithValue("com_nome", objComposic.com_nome);
                cmd.Parameters.AddWithValue("com_famil", objComposic.com_famil);
                cmd.Parameters.AddWithValue("com_linha", objComposic.com_linha);
                cmd.Parameters.AddWithValue("com_modelo", objComposic.com_modelo);
                cmd.Parameters.AddWithValue("com_tipo", objComposic.com_tipo);
                cmd.Parameters.AddWithValue("com_vda", objComposic.com_vda);
                cmd.Parameters.AddWithValue("com_hisvda", objComposic.com_hisvda);
                cmd.Parameters.AddWithValue("com_cpa", objComposic.com_cpa);
                cmd.Parameters.AddWithValue("com_hiscpa", objComposic.com_hiscpa);
                cmd.Parameters.AddWithValue("com_devvda", objComposic.com_devvda);
                cmd.Parameters.AddWithValue("com_hdvvda", objComposic.com_hdvvda);
                cmd.Parameters.AddWithValue("com_devcpa", objComposic.com_devcpa);
                cmd.Parameters.AddWithValue("com_hdvcpa", objComposic.com_hdvcpa);
                cmd.Parameters.AddWithValue("c_dicmvda", objComposic.c_dicmvda);
                cmd.Parameters.AddWithValue("c_cicmvda", objComposic.c_cicmvda);
                cmd.Parameters.AddWithValue("c_hicmvda", objComposic.c_hicmvda);
                cmd.Parameters.AddWithValue("c_hicmcpa", objComposic.c_hicmcpa);
                cmd.Parameters.AddWithValue("c_dicmcpa", objComposic.c_dicmcpa);
                cmd.Parameters.AddWithValue("c_cicmcpa", objComposic.c_cicmcpa);
                cmd.Parameters.AddWithValue("c_dpisvda", objComposic.c_dpisvda);
                cmd.Parameters.AddWithValue("c_cpisvda", objComposic.c_cpisvda);
                cmd.Parameters.AddWithValue("c_dpiscpa", objComposic.c_dpiscpa);
                cmd.Parameters.AddWithValue("c_dcofvda", objComposic.c_dcofvda);
                cmd.Parameters.AddWithValue("c_ccofvda", objComposic.c_ccofvda);
                cmd.Parameters.AddWithValue("c_dcofcpa", objComposic.c_dcofcpa);
                cmd.Parameters.AddWithValue("c_hpisvda", objComposic.c_hpisvda);
                cmd.Parameters.AddWithValue("c_hpiscpa", objComposic.c_hpiscpa);
                cmd.Parameters.AddWithValue("c_hcofvda", objComposic.c_hcofvda);
                cmd.Parameters.AddWithValue("c_hcofcpa", objComposic.c_hcofcpa);
                cmd.Parameters.AddWithValue("c_dissqn", objComposic.c_dissqn);
                cmd.Parameters.AddWithValue("c_hissqn", objComposic.c_hissqn);
                cmd.Parameters.AddWithValue("c_dipicpa", objComposic.c_dipicpa);
                cmd.Parameters.AddWithValue("c_dipivda", objComposic.c_dipivda);
                cmd.Parameters.AddWithValue("com_jurpg", objComposic.com_jurpg);
                cmd.Parameters.AddWithValue("com_jurrc", objComposic.com_jurrc);
                cmd.Parameters.AddWithValue("com_despg", objComposic.com_despg);
                cmd.Parameters.AddWithValue("com_desrc", objComposic.com_desrc);
                cmd.Parameters.AddWithValue("com_hjurpg", objComposic.com_hjurpg);
                cmd.Parameters.AddWithValue("com_hjurrc", objComposic.com_hjurrc);
                cmd.Parameters.AddWithValue("com_hdespg", objComposic.com_hdespg);
                cmd.Parameters.AddWithValue("com_hdesrc", objComposic.com_hdesrc);
                cmd.Parameters.AddWithValue("com_genuin", objComposic.com_genuin);
                cmd.Parameters.AddWithValue("com_limvl1", objComposic.com_limvl1);
                cmd.Parameters.AddWithValue("com_bsvl11", objComposic.com_bsvl11);
                cmd.Parameters.AddWithValue("com_bsvl12", objComposic.com_bsvl12);
                cmd.Parameters.AddWithValue("com_bsvl13", objComposic.com_bsvl13);
                cmd.Parameters.AddWithValue("com_bsvl14", objComposic.com_bsvl14);
                cmd.Parameters.AddWithValue("com_limvl2", objComposic.com_limvl2);
                cmd.Parameters.AddWithValue("com_bsvl21", objComposic.com_bsvl21);
                cmd.Parameters.AddWithValue("com_bsvl22", objComposic.com_bsvl22);
                cmd.Parameters.AddWithValue("com_bsvl23", objComposic.com_bsvl23);
                cmd.Parameters.AddWithValue("com_bsvl24", objComposic.com_bsvl24);
                cmd.Parameters.AddWithValue("com_limdes", objComposic.com_limdes);
                cmd.Parameters.AddWithValue("com_perdes", objComposic.com_perdes);
                cmd.Parameters.AddWithValue("com_situac", objComposic.com_situac);
                cmd.Parameters.AddWithValue("com_inven", objComposic.com_inven);
                cmd.Parameters.AddWithValue("com_integra", objComposic.com_integra);
                cmd.Parameters.AddWithValue("c_hipicpa", objComposic.c_hipicpa);
                cmd.Parameters.AddWithValue("c_hipivda", objComposic.c_hipivda);
                cmd.Parameters.AddWithValue("c_cpiscpa", objComposic.c_cpiscpa);
                cmd.Parameters.AddWithValue("c_ccofcpa", objComposic.c_ccofcpa);
                cmd.Parameters.AddWithValue("c_cissqn", objComposic.c_cissqn);
                cmd.Parameters.AddWithValue("c_cipicpa", objComposic.c_cipicpa);
                cmd.Parameters.AddWithValue("c_cipivda", objComposic.c_cipivda);
                cmd.Parameters.AddWithValue("com_etrans", objComposic.com_etrans);
                cmd.Parameters.AddWithValue("com_strans", objComposic.com_strans);
                cmd.Parameters.AddWithValue("com_frtcpa", objComposic.com_frtcpa);
                cmd.Parameters.AddWithValue("com_mensagem", objComposic.com_mensagem);
                cmd.Parameters.AddWithValue("com_vend", objComposic.com_vend);
                #endregion
                cmd.ExecuteScalar();
                // The commit comes only after both statements have succeeded, which makes the two
                // updates visible together.
                transaction.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The rollback runs before finally closes the connection. It discards any rename
                // that has already executed.
                transaction.Rollback();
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
        /// Deletes the single row matching objComposic's com_cod and com_codf. It returns "OK" or
        /// the exception text. Deleting the com_codf=0 row leaves the group's other rows in place.
        /// </summary>
        public static String excluiComposic(CL_Composic objComposic, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            //Monta a String de Conexao
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Only the key pair is read from objComposic. None of its other fields affect the
            // delete.
            String strSQL = "DELETE FROM composic WHERE com_cod=@com_cod AND com_codf=@com_codf";

            NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn);
            cmd.Parameters.AddWithValue("com_cod", objComposic.com_cod);
            cmd.Parameters.AddWithValue("com_codf", objComposic.com_codf);

            // Open happens before the try, so a failure to connect reaches the caller as an
            // exception instead of a returned error string.
            Conn.Open();
            try
            {
                // ExecuteScalar runs the DELETE, and the affected-row count is not checked. A pair
                // that matches no row still returns "OK".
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

    }
}
