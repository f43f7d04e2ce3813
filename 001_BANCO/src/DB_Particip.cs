/*
 * Reads and writes the particip rows of a PostgreSQL database through Npgsql, along with
 * participants' fingerprints, credit sums and a few lookups in other tables. Nearly every method
 * takes the same path: it hands con to DB_Funcoes.DesmontaConexao, passes CONEXAO through
 * montaDAO, stores a new connection in the shared static Conn, runs one parameterized command and
 * closes Conn in finally. Rows become objects through the CL_Particip(dr) and
 * CL_ParticipBiometria(dr) constructors. Failures are logged with DB_Funcoes.gravaErro and turned
 * into a return value instead of an exception: null for lists and rows, 0 or -1 for codes and
 * counts, the exception text for writes.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for the particip table (customers, suppliers, carriers), whose key column
    /// p_cod is held in CL_Particip.p_clicod, and for the participants' fingerprints
    /// (particip_biometria).
    /// </summary>
    public class DB_Particip : Conexao
    {
        /// <summary>
        /// Every method assigns a new connection here and closes it in its finally block. Because
        /// the property is static, it holds whichever connection the most recent call created, for
        /// static and instance methods alike.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Highest p_cod plus one; 1 for an empty table and 0 on failure.
        /// </summary>
        public static int buscaCodigoParticip(string con)
        {
            // The connection string is built in the same order in every method: con goes to
            // DesmontaConexao first, then CONEXAO is replaced by montaDAO's result, and only then
            // is the connection created from it.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // COALESCE turns the MAX of an empty table into 0, so the result is 1. With codes 1, 5
            // and 12 stored, the result is 13. Gaps below the maximum are never offered.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COALESCE(MAX(p_cod), 0) + 1 FROM particip", Conn);

            try
            {
                Conn.Open();
                object codigo = cmd.ExecuteScalar();

                // Because of the COALESCE the scalar is not expected to be NULL. This branch
                // returns the same 0 that the catch returns on failure.
                if (codigo == null || codigo == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    // Convert.ToInt32 accepts either an int or a bigint result. A value beyond the
                    // int range throws and ends in the catch as 0.
                    return Convert.ToInt32(codigo);
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                // The state is checked because Conn.Open may itself have thrown, in which case
                // there is nothing to close.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Customers who own an animal, filtered by pieces of the customer's name, the animal's
        /// name and the phone (empty pieces add no filter), by name. Null on failure.
        /// </summary>
        public static List<CL_Particip> listarParticipAnimais(string nomecliente, string nomeanimal, string telefone, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The animal filter is always present. With nomeanimal null or empty its pattern
            // becomes '%%', which matches any non-null a_nome, so the owners of any animal
            // qualify.
            string sql = "SELECT * FROM particip WHERE p_cod IN (SELECT a_propriet FROM animais WHERE a_nome LIKE @animal)";

            // The name and phone clauses are appended only when their argument is non-empty, but
            // all three parameters are added below either way.
            if (!string.IsNullOrEmpty(nomecliente))
            {
                sql += " AND p_nome LIKE @nome";
            }

            if (!string.IsNullOrEmpty(telefone))
            {
                sql += " AND (p_fone LIKE @fone OR p_celul LIKE @fone)";
            }

            sql += " ORDER BY p_nome";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Only the argument is upper-cased; a_nome and p_nome are not wrapped in UPPER in the
            // SQL, so LIKE compares them as stored. For example "rex" becomes '%REX%'.
            cmd.Parameters.AddWithValue("animal", "%" + (nomeanimal ?? "").ToUpper() + "%");
            cmd.Parameters.AddWithValue("nome", "%" + (nomecliente ?? "").ToUpper() + "%");
            // The phone is used as received, with no trimming and no digit cleanup. Its single
            // parameter serves both p_fone and p_celul.
            cmd.Parameters.AddWithValue("fone", "%" + telefone + "%");

            List<CL_Particip> lista = new List<CL_Particip>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // Each row is read by the CL_Particip constructor from the reader's current
                // position. No matches gives an empty list, so null only ever means the query
                // failed.
                while (dr.Read())
                {
                    lista.Add(new CL_Particip(dr));
                }
                // The reader is closed before the return; Conn itself is closed afterwards in
                // finally.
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
        /// The participant's stored fingerprints, newest first. Null on failure.
        /// </summary>
        public static List<CL_ParticipBiometria> buscaBiometrias(int p_cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // pb_clicod ties each fingerprint row to particip.p_cod. A participant with no
            // fingerprints gives an empty list, not null.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM particip_biometria WHERE pb_clicod=@pb_clicod ORDER BY pb_id DESC", Conn);
            cmd.Parameters.AddWithValue("pb_clicod", p_cod);

            List<CL_ParticipBiometria> lista = new List<CL_ParticipBiometria>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_ParticipBiometria(dr));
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
        /// Stores one fingerprint of the participant. "OK" or the exception text.
        /// </summary>
        public static string gravaBiometria(CL_Particip objParticip, byte[] customerFingerBinary, string mao, string dedo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // pb_id is not written, so the database supplies it. pb_cadastro takes DateTime.Now
            // from the application's clock, not the database server's.
            NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO particip_biometria (pb_clicod, pb_mao, pb_dedo, pb_biometria, pb_cadastro) VALUES (@pb_clicod, @pb_mao, @pb_dedo, @pb_biometria, @pb_cadastro)", Conn);
            // Only p_clicod is read from objParticip, so the participant must already have its
            // code, for example 120 after incluiParticip returned "OK120".
            cmd.Parameters.AddWithValue("pb_clicod", objParticip.p_clicod);
            // A null hand or finger is written as an empty string, so these two columns never
            // receive NULL from this method.
            cmd.Parameters.AddWithValue("pb_mao", mao ?? "");
            cmd.Parameters.AddWithValue("pb_dedo", dedo ?? "");

            // A missing template is stored as SQL NULL. A byte array is sent by Npgsql as bytea.
            if (customerFingerBinary == null)
            {
                cmd.Parameters.AddWithValue("pb_biometria", DBNull.Value);
            }
            else
            {
                cmd.Parameters.AddWithValue("pb_biometria", customerFingerBinary);
            }

            cmd.Parameters.AddWithValue("pb_cadastro", DateTime.Now);

            try
            {
                Conn.Open();
                cmd.ExecuteNonQuery();
                return "OK";
            }
            catch (Exception ex)
            {
                // The full exception text is both logged and returned, so any result other than
                // "OK" is the error message to show.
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
        /// Deletes the single fingerprint row whose pb_id matches; the other fields of objbiometria
        /// are not read. The affected row count is not checked, so an id that no longer exists
        /// still returns "OK".
        /// </summary>
        public static string excluiParticipBiometria(CL_ParticipBiometria objbiometria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM particip_biometria WHERE pb_id=@pb_id", Conn);
            cmd.Parameters.AddWithValue("pb_id", objbiometria.pb_id);

            try
            {
                Conn.Open();
                cmd.ExecuteNonQuery();
                return "OK";
            }
            catch (Exception ex)
            {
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
        /// Inserts the participant; a code of 0 takes the next p_cod from the table's sequence, as
        /// every other insert into particip does. Every column of the
        /// table with a property of the same name (p_cod from p_clicod) is written. Returns "OK"
        /// followed by the code, e.g. "OK120", or the exception text.
        /// </summary>
        public static string incluiParticip(CL_Particip objParticip, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // This dictionary is the only column-to-property rename passed to comandoGravacao
            // here.
            Dictionary<string, string> colunaPropriedade = new Dictionary<string, string>();
            colunaPropriedade.Add("p_cod", "p_clicod");

            // The transaction is declared outside the try so the catch can reach it. It stays null
            // when Open fails, and then there is nothing to roll back.
            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();

                // A code of 0 or below is drawn from the sequence, while a positive code is
                // inserted as given. nextval advances the sequence even if the insert later rolls
                // back, and objParticip keeps the drawn code in that case too.
                if (objParticip.p_clicod <= 0)
                {
                    // pg_get_serial_sequence finds the sequence owned by particip.p_cod. If there
                    // is none, nextval gets NULL and returns NULL, and Convert.ToInt32 of DBNull
                    // throws into the catch.
                    NpgsqlCommand cmdCod = new NpgsqlCommand("SELECT nextval(pg_get_serial_sequence('particip', 'p_cod'))", Conn, trans);
                    objParticip.p_clicod = Convert.ToInt32(cmdCod.ExecuteScalar());
                }

                // comandoGravacao receives the same connection and transaction, so the insert runs
                // inside it and the commit below covers both steps. The arguments are the key
                // column "p_cod" and true here, where alteraParticip passes false and no
                // transaction.
                NpgsqlCommand cmd = DB_Funcoes.comandoGravacao("particip", objParticip, colunaPropriedade, "p_cod", true, Conn, trans);
                cmd.ExecuteNonQuery();

                trans.Commit();
                // The code follows "OK" with no separator, so reading it back means dropping the
                // first two characters. For example "OK120" gives 120.
                return "OK" + objParticip.p_clicod;
            }
            catch (Exception ex)
            {
                // Errors from Rollback are swallowed so that the original exception is the one
                // logged and returned.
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
        /// Writes every column of the participant's row from its properties. "OK" or the
        /// exception text.
        /// </summary>
        public static string alteraParticip(CL_Particip objParticip, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            Dictionary<string, string> colunaPropriedade = new Dictionary<string, string>();
            colunaPropriedade.Add("p_cod", "p_clicod");

            try
            {
                Conn.Open();

                // The command runs without a transaction and its affected-row count is discarded.
                // A p_clicod that matches no row therefore still returns "OK".
                NpgsqlCommand cmd = DB_Funcoes.comandoGravacao("particip", objParticip, colunaPropriedade, "p_cod", false, Conn, null);
                cmd.ExecuteNonQuery();

                return "OK";
            }
            catch (Exception ex)
            {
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
        /// A participant with titles (duprec, duppag) or notes (movnf) is not deleted; the message
        /// says why. Otherwise deletes the row and its fingerprints. "OK" or the text.
        /// </summary>
        public static string excluiParticip(CL_Particip objParticip, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Three counts are summed in one round trip: receivable titles by dup_codcli, payable
            // titles by dup_codfor and notes by nf_clicod, all on the same @p_cod. For example,
            // two receivables and one note give 3, which blocks the delete.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT (SELECT COUNT(*) FROM duprec WHERE dup_codcli=@p_cod) + (SELECT COUNT(*) FROM duppag WHERE dup_codfor=@p_cod) + " +
                "(SELECT COUNT(*) FROM movnf WHERE nf_clicod=@p_cod)", Conn);
            cmd.Parameters.AddWithValue("p_cod", objParticip.p_clicod);

            // uso doubles as a status: -1 means the check failed, 0 means the participant is
            // unused, and anything above 0 means it is in use.
            long uso;

            try
            {
                Conn.Open();
                uso = Convert.ToInt64(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // A sum of counts cannot be negative, so -1 marks the failure without clashing
                // with a real result.
                uso = -1;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

            // The check has finished and closed Conn before any delete is attempted. A failed
            // check never reaches the delete.
            if (uso < 0)
            {
                return "Não foi possível verificar a utilização do participante";
            }

            if (uso > 0)
            {
                return "Não foi possível excluir o participante, existem títulos ou notas utilizando o cadastro";
            }

            // One command carries both statements: fingerprints go first, then the participant, so
            // no particip_biometria row is left with the removed code. Conn was closed by the
            // first finally and is opened again for this command.
            NpgsqlCommand cmdExclui = new NpgsqlCommand("DELETE FROM particip_biometria WHERE pb_clicod=@p_cod; DELETE FROM particip WHERE p_cod=@p_cod", Conn);
            cmdExclui.Parameters.AddWithValue("p_cod", objParticip.p_clicod);

            try
            {
                Conn.Open();
                cmdExclui.ExecuteNonQuery();
                return "OK";
            }
            catch (Exception ex)
            {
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
        /// Sets the app password (p_senhaapp) of the participant with this phone (main or cell)
        /// and CPF/CNPJ. "OK", a message when no participant matches, or the exception text.
        /// </summary>
        public static string attSenhaApp(string fone, string cgc, string senha, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Phone and CPF/CNPJ must equal the stored text exactly, with no digit normalization,
            // so a formatted number only matches the same formatting. Every matching row is
            // updated, so participants sharing that phone and CPF/CNPJ all receive the password.
            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE particip SET p_senhaapp=@senha WHERE (p_fone=@fone OR p_celul=@fone) AND p_cgc=@cgc", Conn);
            cmd.Parameters.AddWithValue("senha", senha ?? "");
            cmd.Parameters.AddWithValue("fone", fone ?? "");
            cmd.Parameters.AddWithValue("cgc", cgc ?? "");

            try
            {
                Conn.Open();

                // ExecuteNonQuery returns the number of rows updated; 0 means nobody matched.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    return "OK";
                }
                else
                {
                    return "Participante não localizado com este telefone e CPF/CNPJ";
                }
            }
            catch (Exception ex)
            {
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
        /// The participant with this code; null when the text is not a number, no row has it, or
        /// the query fails.
        /// </summary>
        public static CL_Particip buscarParticip(string p_clicod, string con)
        {
            int cod;

            // Dots are removed and then spaces are trimmed, so "1.234" parses as 1234. Null, empty
            // or non-numeric text returns null before any connection is made.
            if (!int.TryParse((p_clicod ?? "").Replace(".", "").Trim(), out cod))
            {
                return null;
            }

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM particip WHERE p_cod=@p_cod", Conn);
            cmd.Parameters.AddWithValue("p_cod", cod);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // Only the first row is read, and the reader is not closed separately; closing
                // Conn in finally ends it.
                if (dr.Read())
                {
                    return new CL_Particip(dr);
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
        /// Returns the participant whose p_idtray equals id_tray, or null when none matches or on
        /// failure. The query has no ORDER BY, so if several rows share the value, the one the
        /// database returns first is used.
        /// </summary>
        public static CL_Particip buscarParticipTray(long id_tray, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM particip WHERE p_idtray=@p_idtray", Conn);
            cmd.Parameters.AddWithValue("p_idtray", id_tray);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return new CL_Particip(dr);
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
        /// Finds the participant whose p_email or p_email2 equals the trimmed email, ignoring case;
        /// with several matches the lowest p_cod wins. An empty email matches rows whose e-mail
        /// column holds an empty string. Returns null when none matches or on failure.
        /// </summary>
        public static CL_Particip buscaParticipEmail(string email, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM particip WHERE LOWER(p_email)=LOWER(@email) OR LOWER(p_email2)=LOWER(@email) ORDER BY p_cod", Conn);
            cmd.Parameters.AddWithValue("email", (email ?? "").Trim());

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return new CL_Particip(dr);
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
        /// The participant whose e-mail or phone (main or cell) is foneemail and whose app
        /// password is senha; null when none matches or on failure.
        /// </summary>
        public static CL_Particip validaLoginApp(string foneemail, string senha, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The login may be an e-mail, compared to p_email ignoring case, or a phone, compared
            // exactly as stored. The COALESCE clause excludes rows with an empty or null password,
            // so a blank senha never matches. With several matches the lowest p_cod is returned.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM particip WHERE (LOWER(p_email)=LOWER(@login) OR p_fone=@login OR p_celul=@login) AND p_senhaapp=@senha AND COALESCE(p_senhaapp, '')<>'' ORDER BY p_cod", Conn);
            cmd.Parameters.AddWithValue("login", (foneemail ?? "").Trim());
            cmd.Parameters.AddWithValue("senha", senha ?? "");

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return new CL_Particip(dr);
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
        /// Participants with notes (movnf) dated in the period, as the fiscal books list them, by
        /// name. Null on failure.
        /// </summary>
        public List<CL_Particip> BuscaParticipLivros(DateTime datai, DateTime dataf, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Unlike most methods here, this is an instance method. Both ends of the period are
            // inclusive, and IN returns a participant with many notes only once.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM particip WHERE p_cod IN (SELECT nf_clicod FROM movnf WHERE nf_data>=@datai AND nf_data<=@dataf) ORDER BY p_nome", Conn);
            cmd.Parameters.AddWithValue("datai", datai);
            cmd.Parameters.AddWithValue("dataf", dataf);

            List<CL_Particip> lista = new List<CL_Particip>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Particip(dr));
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
        /// The state registration (IE) registered for this CPF or CNPJ, looked up among the
        /// participants of the database last connected to; "" when none.
        /// </summary>
        public static string buscaIeWebService(string cpf, string cnpj)
        {
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The <>'' guards keep an empty CPF or CNPJ from matching participants whose p_cgc is
            // empty. When both are given either may match, and the lowest p_cod wins. Values are
            // compared as stored, so the formatting must match.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT p_iest FROM particip WHERE (p_cgc=@cnpj AND @cnpj<>'') OR (p_cgc=@cpf AND @cpf<>'') ORDER BY p_cod LIMIT 1", Conn);
            cmd.Parameters.AddWithValue("cpf", (cpf ?? "").Trim());
            cmd.Parameters.AddWithValue("cnpj", (cnpj ?? "").Trim());

            try
            {
                Conn.Open();
                object ie = cmd.ExecuteScalar();

                if (ie == null || ie == DBNull.Value)
                {
                    return "";
                }
                else
                {
                    // Trimming drops any padding around the stored registration.
                    return ie.ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return "";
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
        /// The 7-digit IBGE code (muncoddv) of the city in the state whose IBGE code is estado;
        /// 0 when not found or on failure.
        /// </summary>
        public static int buscaCodigoIBGE(string cidade, int estado, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The upper-cased city is compared against both munnomex and munnome, so a name stored
            // in either column matches, apart from case only. ufcod is cast to text because estado
            // is sent as its string, for example 35 as "35".
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT muncoddv FROM cadmun WHERE (UPPER(munnomex)=@cidade OR UPPER(munnome)=@cidade) AND CAST(ufcod AS text)=@uf LIMIT 1", Conn);
            cmd.Parameters.AddWithValue("cidade", (cidade ?? "").Trim().ToUpper());
            cmd.Parameters.AddWithValue("uf", estado.ToString());

            try
            {
                Conn.Open();
                object cod = cmd.ExecuteScalar();
                int codigo;

                // muncoddv is read through its text form, so a numeric or a text column both work.
                // A value that is not a whole number gives 0.
                if (cod != null && cod != DBNull.Value && int.TryParse(Convert.ToString(cod).Trim(), out codigo))
                {
                    return codigo;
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists participants by pesquisa according to filtroPesq: "1" the code, "2" names that
        /// start with the text, "3" name, trade name or CPF/CNPJ containing it, "APP" active
        /// participants with an app password, anything else all (pesquisa then filters like
        /// "3"). limit above 0 pages the result, skipping offset rows. By name; null on failure.
        /// </summary>
        public List<CL_Particip> listar(string pesquisa, string con, string filtroPesq, int limit, int offset)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // pesquisa is trimmed once here, so the code parse and both patterns use the same
            // text.
            pesquisa = (pesquisa ?? "").Trim();

            // The always-true start lets each filter be appended with AND; it also leaves out rows
            // with negative codes.
            string sql = "SELECT * FROM particip WHERE p_cod >= 0";
            int cod = 0;

            // A text that is not a number leaves cod at 0, so the search then looks for p_cod 0.
            if (filtroPesq == "1")
            {
                int.TryParse(pesquisa.Replace(".", ""), out cod);
                sql += " AND p_cod=@p_cod";
            }
            else if (filtroPesq == "2")
            {
                // This is a prefix match on the upper-cased name; for example "jo" becomes 'JO%'.
                sql += " AND UPPER(p_nome) LIKE @inicio";
            }
            else if (filtroPesq == "APP")
            {
                // "APP" ignores pesquisa entirely. A null p_ativo counts as active.
                sql += " AND COALESCE(p_senhaapp, '')<>'' AND COALESCE(p_ativo, 'S')<>'N'";
            }
            else if (pesquisa != "")
            {
                sql += " AND (UPPER(p_nome) LIKE @contem OR UPPER(p_fantas) LIKE @contem OR p_cgc LIKE @contem)";
            }

            // p_cod breaks ties between equal names, so paging returns the same order on every
            // call.
            sql += " ORDER BY p_nome, p_cod";

            if (limit > 0)
            {
                // Paging applies only when limit is above 0; otherwise offset is ignored. For
                // example, limit 20 with offset 40 returns rows 41 to 60.
                sql += " LIMIT @limit OFFSET @offset";
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Both pattern parameters are added on every call, whether or not the SQL uses them.
            cmd.Parameters.AddWithValue("inicio", pesquisa.ToUpper() + "%");
            cmd.Parameters.AddWithValue("contem", "%" + pesquisa.ToUpper() + "%");

            if (filtroPesq == "1")
            {
                cmd.Parameters.AddWithValue("p_cod", cod);
            }

            if (limit > 0)
            {
                cmd.Parameters.AddWithValue("limit", limit);
                cmd.Parameters.AddWithValue("offset", offset);
            }

            List<CL_Particip> lista = new List<CL_Particip>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Particip(dr));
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
        /// Participants (tipopart "C" customers, "F" suppliers, anything else all; clicod above 0
        /// only that one) with open receivable titles falling due in the period, for the monthly
        /// billing. By name; null on failure.
        /// </summary>
        public static List<CL_Particip> listaParticipCobrancaMensal(DateTime dataI, DateTime dataF, string con, string tipopart, int clicod)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // A title counts as open while dup_valor-dup_vlpgto is above 0, and due dates on dataI
            // and dataF are both included. A participant with several such titles appears once.
            string sql = "SELECT * FROM particip WHERE p_cod IN (SELECT dup_codcli FROM duprec WHERE dup_vcto>=@dataI AND dup_vcto<=@dataF AND dup_valor-dup_vlpgto > 0)";

            if (tipopart == "C")
            {
                sql += " AND p_cliente='S'";
            }
            else if (tipopart == "F")
            {
                sql += " AND p_fornec='S'";
            }

            // The clicod parameter is always added, but its clause only when clicod is above 0.
            if (clicod > 0)
            {
                sql += " AND p_cod=@clicod";
            }

            sql += " ORDER BY p_nome";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("clicod", clicod);

            List<CL_Particip> lista = new List<CL_Particip>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Particip(dr));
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
        /// How many participants match searchValue (as in listarServerSide); -1 on failure.
        /// </summary>
        public static long contaTotalItensCadastrado(string con, string searchValue)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT COUNT(*) FROM particip WHERE p_cod >= 0";

            if (!string.IsNullOrEmpty(searchValue))
            {
                // The code is matched through its text, so "12" finds 12, 120 and 312. p_cgc is
                // compared as stored, so the digits must appear with the same punctuation.
                sql += " AND (UPPER(p_nome) LIKE @search OR UPPER(p_fantas) LIKE @search OR p_cgc LIKE @search OR CAST(p_cod AS text) LIKE @search)";
            }

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // The search is upper-cased to suit the UPPER(...) name columns. A null searchValue
            // gives '%%', which goes unused because no clause is added.
            cmd.Parameters.AddWithValue("search", "%" + (searchValue ?? "").ToUpper() + "%");

            try
            {
                Conn.Open();
                return Convert.ToInt64(cmd.ExecuteScalar());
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
        /// One page (rowerperpage rows after row) of the participants matching searchValue,
        /// ordered by columnName (a plain column name of letters, digits and '_', else p_cod) in
        /// columnSortOrder. Null on failure.
        /// </summary>
        public static List<CL_Particip> listarServerSide(string con, int row, int rowerperpage, int columnIndex, string columnName, string columnSortOrder, string searchValue)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM particip WHERE p_cod >= 0";

            if (!string.IsNullOrEmpty(searchValue))
            {
                sql += " AND (UPPER(p_nome) LIKE @search OR UPPER(p_fantas) LIKE @search OR p_cgc LIKE @search OR CAST(p_cod AS text) LIKE @search)";
            }

            // columnName is pasted into the ORDER BY, where a parameter cannot stand, so only
            // letters, digits and '_' are let through. The name is not checked against the table,
            // so an unknown column makes the query fail and the method return null.
            bool colunaValida = !string.IsNullOrEmpty(columnName);

            if (colunaValida)
            {
                foreach (char c in columnName)
                {
                    if (!((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '_'))
                    {
                        colunaValida = false;
                    }
                }
            }

            if (!colunaValida)
            {
                columnName = "p_cod";
            }

            // p_clicod is the property that holds the key, not a column of particip, so it is
            // mapped back to p_cod.
            if (columnName == "p_clicod")
            {
                columnName = "p_cod";
            }

            // Only DESC, in any case and with surrounding spaces, is kept; " desc " becomes DESC.
            // Null or any other text sorts ascending.
            if (columnSortOrder != null && columnSortOrder.Trim().ToUpper() == "DESC")
            {
                columnSortOrder = "DESC";
            }
            else
            {
                columnSortOrder = "ASC";
            }

            // row is the number of rows skipped and rowerperpage the page size. For example, row
            // 20 with rowerperpage 10 returns rows 21 to 30.
            sql += " ORDER BY " + columnName + " " + columnSortOrder + " LIMIT @limit OFFSET @offset";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("search", "%" + (searchValue ?? "").ToUpper() + "%");
            cmd.Parameters.AddWithValue("limit", rowerperpage);
            cmd.Parameters.AddWithValue("offset", row);

            List<CL_Particip> lista = new List<CL_Particip>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Particip(dr));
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
        /// Participants for the registration report. Each range applies when its start is set
        /// (code, seller p_vend, route p_rota, city, state, type p_tipo, region p_regiao; the end
        /// 0/"" leaves it open). tipoCGC "F" keeps CPFs and "J" CNPJs; tipoParticip holds the
        /// kinds to keep ("C" customers, "F" suppliers, "T" carriers, e.g. "TF"); p_nidecli above
        /// 0 the identification; ativos "S" active, "N" inactive, anything else all; tpData "C"
        /// the registration date (p_movdig) and "A" the update date (p_dtatu) between dataI and
        /// dataF. By code; null on failure.
        /// </summary>
        public static List<CL_Particip> relatorio(int p_codI, int p_codF, int vendI, int vendF, int rotaI, int rotaF, string cidaI, string cidaF, string uFI, string uFF, string tipoI,
            string tipoF, string tipoCGC, string tipoParticip, int p_nidecli, int regiaoI, int regiaoF, string ativos, string tpData, DateTime dataI, DateTime dataF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM particip WHERE p_cod >= 0";

            // For example, p_codI 100 with p_codF 0 lists codes from 100 upward.
            if (p_codI != 0)
            {
                sql += " AND p_cod>=@p_codI";
            }

            if (p_codF != 0)
            {
                sql += " AND p_cod<=@p_codF";
            }

            if (vendI != 0)
            {
                sql += " AND p_vend>=@vendI";
            }

            if (vendF != 0)
            {
                sql += " AND p_vend<=@vendF";
            }

            if (rotaI != 0)
            {
                sql += " AND p_rota>=@rotaI";
            }

            if (rotaF != 0)
            {
                sql += " AND p_rota<=@rotaF";
            }

            // Text bounds compare strings. With cidaI "A" and cidaF "C", "CAMPINAS" is left out
            // because it sorts after "C".
            if (!string.IsNullOrEmpty(cidaI))
            {
                sql += " AND p_cida>=@cidaI";
            }

            if (!string.IsNullOrEmpty(cidaF))
            {
                sql += " AND p_cida<=@cidaF";
            }

            if (!string.IsNullOrEmpty(uFI))
            {
                sql += " AND p_est>=@uFI";
            }

            if (!string.IsNullOrEmpty(uFF))
            {
                sql += " AND p_est<=@uFF";
            }

            if (!string.IsNullOrEmpty(tipoI))
            {
                sql += " AND p_tipo>=@tipoI";
            }

            if (!string.IsNullOrEmpty(tipoF))
            {
                sql += " AND p_tipo<=@tipoF";
            }

            if (tipoCGC == "F")
            {
                // Only the digits left after removing everything else are counted: 11 or fewer
                // count as CPF, more as CNPJ. "12.345.678/0001-90" has 14 digits. An empty or null
                // p_cgc counts as 0 digits and falls under "F".
                sql += " AND LENGTH(REGEXP_REPLACE(COALESCE(p_cgc, ''), '[^0-9]', '', 'g')) <= 11";
            }
            else if (tipoCGC == "J")
            {
                sql += " AND LENGTH(REGEXP_REPLACE(COALESCE(p_cgc, ''), '[^0-9]', '', 'g')) > 11";
            }

            // The kinds are ORed together and wrapped in parentheses so they sit correctly among
            // the ANDs; "TF" gives (p_fornec='S' OR p_transp='S'). Other letters are ignored, and
            // a text without C, F or T adds no kind filter.
            string tipos = "";

            if ((tipoParticip ?? "").Contains("C"))
            {
                tipos = "p_cliente='S'";
            }

            if ((tipoParticip ?? "").Contains("F"))
            {
                if (tipos != "")
                {
                    tipos += " OR ";
                }
                tipos += "p_fornec='S'";
            }

            if ((tipoParticip ?? "").Contains("T"))
            {
                if (tipos != "")
                {
                    tipos += " OR ";
                }
                tipos += "p_transp='S'";
            }

            if (tipos != "")
            {
                sql += " AND (" + tipos + ")";
            }

            if (p_nidecli > 0)
            {
                sql += " AND p_nidecli=@p_nidecli";
            }

            if (regiaoI != 0)
            {
                // p_regiao goes to text, empty becomes NULL, then the value is cast to integer. A
                // blank region therefore drops out of any region range, and a non-numeric one
                // makes the cast fail and the method return null.
                sql += " AND CAST(NULLIF(CAST(p_regiao AS text), '') AS integer)>=@regiaoI";
            }

            if (regiaoF != 0)
            {
                sql += " AND CAST(NULLIF(CAST(p_regiao AS text), '') AS integer)<=@regiaoF";
            }

            // A null p_ativo counts as active for "S" and never matches "N".
            if (ativos == "S")
            {
                sql += " AND COALESCE(p_ativo, 'S')<>'N'";
            }
            else if (ativos == "N")
            {
                sql += " AND p_ativo='N'";
            }

            string campoData = "";

            if (tpData == "C")
            {
                campoData = "p_movdig";
            }
            else if (tpData == "A")
            {
                campoData = "p_dtatu";
            }

            // A date bound is added only for tpData "C" or "A" and a date other than
            // DateTime.MinValue, so default(DateTime) leaves that end open.
            if (campoData != "" && dataI != DateTime.MinValue)
            {
                sql += " AND " + campoData + ">=@dataI";
            }

            if (campoData != "" && dataF != DateTime.MinValue)
            {
                sql += " AND " + campoData + "<=@dataF";
            }

            sql += " ORDER BY p_cod";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // Every parameter is added whatever filters were chosen, and null text arguments are
            // sent as empty strings.
            cmd.Parameters.AddWithValue("p_codI", p_codI);
            cmd.Parameters.AddWithValue("p_codF", p_codF);
            cmd.Parameters.AddWithValue("vendI", vendI);
            cmd.Parameters.AddWithValue("vendF", vendF);
            cmd.Parameters.AddWithValue("rotaI", rotaI);
            cmd.Parameters.AddWithValue("rotaF", rotaF);
            cmd.Parameters.AddWithValue("cidaI", cidaI ?? "");
            cmd.Parameters.AddWithValue("cidaF", cidaF ?? "");
            cmd.Parameters.AddWithValue("uFI", uFI ?? "");
            cmd.Parameters.AddWithValue("uFF", uFF ?? "");
            cmd.Parameters.AddWithValue("tipoI", tipoI ?? "");
            cmd.Parameters.AddWithValue("tipoF", tipoF ?? "");
            cmd.Parameters.AddWithValue("p_nidecli", p_nidecli);
            cmd.Parameters.AddWithValue("regiaoI", regiaoI);
            cmd.Parameters.AddWithValue("regiaoF", regiaoF);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);

            List<CL_Particip> lista = new List<CL_Particip>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Particip(dr));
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
        /// Active participants for manual delivery: of the branch of business tipo (p_ramo, e.g.
        /// "ASSINATURA"), in the city cida when given and only the code particip when given. By
        /// city and name; null on failure.
        /// </summary>
        public static List<CL_Particip> buscaEntregaManual(string particip, string cida, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            int cod;
            // An empty or non-numeric particip leaves cod at 0, which adds no code filter.
            int.TryParse((particip ?? "").Replace(".", "").Trim(), out cod);

            string sql = "SELECT * FROM particip WHERE COALESCE(p_ativo, 'S')<>'N'";

            // tipo must equal p_ramo exactly; null or empty allows any branch of business.
            if (!string.IsNullOrEmpty(tipo))
            {
                sql += " AND p_ramo=@tipo";
            }

            // A city of only spaces is ignored here. Otherwise the city matches anywhere inside
            // the upper-cased p_cida, so "campinas" becomes '%CAMPINAS%'.
            if (!string.IsNullOrWhiteSpace(cida))
            {
                sql += " AND UPPER(p_cida) LIKE @cida";
            }

            if (cod > 0)
            {
                sql += " AND p_cod=@p_cod";
            }

            sql += " ORDER BY p_cida, p_nome";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("tipo", tipo ?? "");
            cmd.Parameters.AddWithValue("cida", "%" + (cida ?? "").Trim().ToUpper() + "%");
            cmd.Parameters.AddWithValue("p_cod", cod);

            List<CL_Particip> lista = new List<CL_Particip>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Particip(dr));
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
        /// True when a participant already has this state registration (IE). A failed check also
        /// answers true, so it blocks rather than lets a duplicate through.
        /// </summary>
        public static bool confereIE(string iest, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM particip WHERE p_iest=@iest", Conn);
            // A null or empty iest is searched as "", so the answer is true whenever any
            // participant has an empty p_iest.
            cmd.Parameters.AddWithValue("iest", (iest ?? "").Trim());

            try
            {
                Conn.Open();

                // COUNT(*) is never NULL, so no null check is needed before the conversion.
                if (Convert.ToInt64(cmd.ExecuteScalar()) > 0)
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
        /// Lists the participants whose city equals the trimmed cidade, comparing both sides
        /// upper-cased with no partial match, ordered by name. Returns an empty list when none
        /// match and null on failure.
        /// </summary>
        public static List<CL_Particip> listarParticipCidade(string cidade, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM particip WHERE UPPER(p_cida)=@cidade ORDER BY p_nome", Conn);
            cmd.Parameters.AddWithValue("cidade", (cidade ?? "").Trim().ToUpper());

            List<CL_Particip> lista = new List<CL_Particip>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Particip(dr));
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
        /// Amounts that weigh on the customer's credit as of data. tabela "DUPREC": tipo 1 the
        /// open amount of titles already due, tipo 2 the open amount still to fall due;
        /// "DUPRECDIAS": the open amount overdue by more than tipo days; "PEDIDO": the value of
        /// order lines not yet invoiced; "REQUIS": the value of the requisitions of the customer's service orders not yet invoiced.
        /// Rounded to 2 places; 0 for anything else or on failure.
        /// </summary>
        public static double buscaCreditoDisponivel(DateTime data, int p_clicod, int tipo, string tabela, string con)
        {
            // The SQL is chosen before any connection work, so an unknown tabela returns 0 without
            // opening the database.
            string sql;

            // DUPREC with tipo 1 sums titles due before data, and any other tipo sums those due on
            // or after it. A title due on data itself therefore counts only when tipo is not 1.
            if (tabela == "DUPREC" && tipo == 1)
            {
                sql = "SELECT SUM(dup_valor-dup_vlpgto) FROM duprec WHERE dup_codcli=@clicod AND dup_valor-dup_vlpgto > 0 AND dup_vcto<@data";
            }
            else if (tabela == "DUPREC")
            {
                sql = "SELECT SUM(dup_valor-dup_vlpgto) FROM duprec WHERE dup_codcli=@clicod AND dup_valor-dup_vlpgto > 0 AND dup_vcto>=@data";
            }
            else if (tabela == "DUPRECDIAS")
            {
                // limite is data minus tipo days, and only titles due before it count. With tipo
                // 30, a title due exactly 30 days before data is left out.
                sql = "SELECT SUM(dup_valor-dup_vlpgto) FROM duprec WHERE dup_codcli=@clicod AND dup_valor-dup_vlpgto > 0 AND dup_vcto<@limite";
            }
            else if (tabela == "PEDIDO")
            {
                // Pending quantity times price for order lines with ped_nota 0. For example, 10
                // ordered and 4 received at 2.50 gives 15.00. This sum does not use data.
                sql = "SELECT SUM((ps.ped_qtdade-ps.ped_qtrec)*ps.ped_preco) FROM pedidos ps JOIN pedido pe ON ps.ped_cod=pe.p_cod WHERE pe.p_codcli=@clicod AND ps.ped_nota=0";
            }
            else if (tabela == "REQUIS")
            {
                // Requisitions count their full quantity, are found through the customer's service
                // orders, and ignore data.
                sql = "SELECT SUM(req_qtdade*req_preco) FROM requis JOIN oserv ON req_cod=o_cod WHERE o_clicod=@clicod AND req_nota=0";
            }
            else
            {
                return 0;
            }

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("clicod", p_clicod);
            // All three parameters are added whatever SQL was chosen. data.Date drops the time, so
            // any hour of a day compares against that day's midnight.
            cmd.Parameters.AddWithValue("data", data.Date);
            cmd.Parameters.AddWithValue("limite", data.Date.AddDays(-tipo));

            try
            {
                Conn.Open();
                object total = cmd.ExecuteScalar();

                if (total == null || total == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    // The sum is converted to double and rounded half to even at 2 places, so
                    // 1234.5678 gives 1234.57 and 0.125 gives 0.12.
                    return Math.Round(Convert.ToDouble(total), 2);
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
        /// Stores the participant's map position (p_latitude, p_longitude).
        /// </summary>
        public static void attLocaliz(string latitude, string longitude, string clicod, string con)
        {
            int cod;
            // An unparsable clicod leaves cod at 0, so the update then targets p_cod 0.
            int.TryParse((clicod ?? "").Replace(".", "").Trim(), out cod);

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("UPDATE particip SET p_latitude=@lat, p_longitude=@lng WHERE p_cod=@p_cod", Conn);
            // Coordinates are written as the strings received, with null stored as an empty
            // string.
            cmd.Parameters.AddWithValue("lat", latitude ?? "");
            cmd.Parameters.AddWithValue("lng", longitude ?? "");
            cmd.Parameters.AddWithValue("p_cod", cod);

            // Nothing is returned, so the caller cannot tell success, a logged failure or a code
            // that matched no row apart.
            try
            {
                Conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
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
        /// The code of the participant with this CPF/CNPJ (compared as typed and as digits only);
        /// 0 when there is none or on failure.
        /// </summary>
        public static int verificaParticip(string cgc, string conexao)
        {
            DB_Funcoes.DesmontaConexao(conexao);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The first test matches the exact stored text. The second compares digits only on
            // both sides, so "123.456.789-01" finds a row stored as "12345678901". An empty cgc
            // reduces to "" and matches a p_cgc with no digits; the lowest p_cod wins.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT p_cod FROM particip WHERE p_cgc=@cgc OR REGEXP_REPLACE(COALESCE(p_cgc, ''), '[^0-9]', '', 'g')=REGEXP_REPLACE(@cgc, '[^0-9]', '', 'g') ORDER BY p_cod LIMIT 1", Conn);
            cmd.Parameters.AddWithValue("cgc", (cgc ?? "").Trim());

            try
            {
                Conn.Open();
                object codigo = cmd.ExecuteScalar();

                if (codigo == null || codigo == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(codigo);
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
        /// The qtdade customers who bought the most (order lines dated datai..dataf) with seller
        /// vend (0 all) and product group/subgroup ranges (0 leaves an end open); modelo "N"
        /// keeps lines with pending quantity not negative. Biggest first; null on failure.
        /// </summary>
        public static List<CL_Particip> buscaPrincipaisClientes(DateTime datai, DateTime dataf, int vend, int qtdade, string modelo, int grupoi, int grupof, int sgrupoi, int sgrupof, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // filtro is used only inside the subquery, and both ends of the date period are
            // included.
            string filtro = "ps.ped_data>=@datai AND ps.ped_data<=@dataf";

            if (vend > 0)
            {
                filtro += " AND ps.ped_vend=@vend";
            }

            if (modelo == "N")
            {
                // With modelo "N" only lines whose ped_qtpend is 0 or above are kept; any other
                // value keeps every line.
                filtro += " AND ps.ped_qtpend >= 0";
            }

            if (grupoi != 0)
            {
                filtro += " AND ps.est_ngrupo>=@grupoi";
            }

            if (grupof != 0)
            {
                filtro += " AND ps.est_ngrupo<=@grupof";
            }

            if (sgrupoi != 0)
            {
                filtro += " AND ps.est_nsgrup>=@sgrupoi";
            }

            if (sgrupof != 0)
            {
                filtro += " AND ps.est_nsgrup<=@sgrupof";
            }

            // Each line adds quantity times price minus its discount, with a null ped_vldesc
            // counting as 0; 3 at 10.00 with 2.00 off adds 28.00. The totals are ranked inside the
            // subquery so LIMIT keeps the biggest. The outer ORDER BY is needed because the join
            // does not preserve the inner order.
            string sql = "SELECT pa.* FROM particip pa JOIN (SELECT pe.p_codcli AS cliente, SUM(ps.ped_qtdade*ps.ped_preco - COALESCE(ps.ped_vldesc, 0)) AS total " +
                "FROM pedidos ps JOIN pedido pe ON ps.ped_cod=pe.p_cod WHERE " + filtro + " GROUP BY pe.p_codcli ORDER BY total DESC";

            // A qtdade of 0 or below keeps every customer with sales in the period. Customers with
            // no particip row are dropped by the join.
            if (qtdade > 0)
            {
                sql += " LIMIT @qtdade";
            }

            sql += ") t ON t.cliente=pa.p_cod ORDER BY t.total DESC";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("datai", datai);
            cmd.Parameters.AddWithValue("dataf", dataf);
            // Every parameter is added whether or not filtro refers to it.
            cmd.Parameters.AddWithValue("vend", vend);
            cmd.Parameters.AddWithValue("qtdade", qtdade);
            cmd.Parameters.AddWithValue("grupoi", grupoi);
            cmd.Parameters.AddWithValue("grupof", grupof);
            cmd.Parameters.AddWithValue("sgrupoi", sgrupoi);
            cmd.Parameters.AddWithValue("sgrupof", sgrupof);

            List<CL_Particip> lista = new List<CL_Particip>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Particip(dr));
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
        /// The code of the participant with this e-mail; 0 when none, -1 on failure.
        /// </summary>
        public static int verificaEmail(string p_email, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Only p_email is compared, ignoring case and the argument's surrounding spaces. An
            // empty argument matches a row whose p_email is an empty string.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT p_cod FROM particip WHERE LOWER(p_email)=LOWER(@email) ORDER BY p_cod LIMIT 1", Conn);
            cmd.Parameters.AddWithValue("email", (p_email ?? "").Trim());

            try
            {
                Conn.Open();
                object codigo = cmd.ExecuteScalar();

                if (codigo == null || codigo == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(codigo);
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // -1 lets the caller tell a failed lookup from "not found", which is 0.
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
        /// The code of the participant with this phone (main or cell, compared as digits); 0 when
        /// none, -1 on failure.
        /// </summary>
        public static int verificaFone(string p_fone, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Only ASCII digits are kept, so "(11) 98765-4321" becomes "11987654321".
            string fone = "";

            foreach (char c in p_fone ?? "")
            {
                if (c >= '0' && c <= '9')
                {
                    fone += c;
                }
            }

            // Both stored phones are reduced to digits in the same way, so formatting on either
            // side does not matter. An input without digits becomes "" and matches rows whose
            // phone has no digits.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT p_cod FROM particip WHERE REGEXP_REPLACE(COALESCE(p_fone, ''), '[^0-9]', '', 'g')=@fone OR REGEXP_REPLACE(COALESCE(p_celul, ''), '[^0-9]', '', 'g')=@fone ORDER BY p_cod LIMIT 1", Conn);
            cmd.Parameters.AddWithValue("fone", fone);

            try
            {
                Conn.Open();
                object codigo = cmd.ExecuteScalar();

                if (codigo == null || codigo == DBNull.Value)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(codigo);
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
        /// The participant named in the free-shipping request notification n_id (n_particip).
        /// Null on failure.
        /// </summary>
        public static List<CL_Particip> buscaParticipFreteGratisSolicitacao(int n_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The join gives one row per notification with this n_id whose n_particip matches a
            // p_cod. A notification with no matching participant gives an empty list.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT particip.* FROM notificacao JOIN particip ON n_particip=p_cod WHERE n_id=@n_id", Conn);
            cmd.Parameters.AddWithValue("n_id", n_id);

            List<CL_Particip> lista = new List<CL_Particip>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    lista.Add(new CL_Particip(dr));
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
    }
}
