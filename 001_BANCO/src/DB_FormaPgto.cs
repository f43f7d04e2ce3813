/*
 * Loads and maintains payment methods in the forma_pgto table and records the payments of a note
 * in pagamento_nota, all through static methods on a PostgreSQL connection. Each method first
 * feeds con to DB_Funcoes.DesmontaConexao, sets the inherited CONEXAO from montaDAO, opens a new
 * connection stored in the shared static Conn, and closes it in finally. gravaFormasPgto writes
 * several rows and wraps them in one transaction so they are kept or discarded together. Lookups
 * return null on a miss or error, and writes return "OK" or the exception text; every caught
 * exception is logged via DB_Funcoes.gravaErro.
 */
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_FormaPgto : Conexao
    {
        /// <summary>
        /// Shared by all methods and overwritten on each call, so it only refers to the connection
        /// of the latest call; the finally blocks close it if it is still open.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Finds the payment method whose f_codigo equals codigo and builds a CL_FormaPgto from
        /// that row. No match and any exception both return null, the latter after logging.
        /// </summary>
        public static CLASSE.CL_FormaPgto buscaFormaPgto(int codigo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM forma_pgto WHERE f_codigo=@codigo";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("codigo", codigo);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The reader is positioned on the first row at this point, and the
                        // CL_FormaPgto is built from that current row.
                        CLASSE.CL_FormaPgto PGT = new CLASSE.CL_FormaPgto(dr);

                        return PGT;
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
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
        /// Writes one pagamento_nota row for each entry of objListPgto. All rows share nota, serie,
        /// data, moddoc, tipo, cliente, codend and dupl, while method code, value, entry type,
        /// user, history and closing id come from each entry. An empty list commits nothing and
        /// still returns "OK".
        /// </summary>
        public static string gravaFormasPgto(List<CLASSE.CL_FormaPgto> objListPgto, int nota, string serie,string data, string moddoc, int tipo, int cliente, int codend, int dupl, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            // Opening the connection and starting the transaction happen outside the try, so a
            // failure here reaches the caller as an exception instead of being logged and returned
            // as text.
            Conn.Open();
            NpgsqlTransaction tran = Conn.BeginTransaction();

            try
            {
                NpgsqlCommand cmd = null;

                foreach (CLASSE.CL_FormaPgto FPGTO in objListPgto)
                {
                    // Each command text sets the session datestyle to day-month-year order before
                    // the insert, and the command joins the transaction so that a later failing
                    // row can undo earlier ones.
                    cmd = new NpgsqlCommand("set datestyle to 'DMY'; INSERT INTO pagamento_nota(p_data, " +
                                                                                                           "p_nota, " +
                                                                                                           "p_serie, " +
                                                                                                           "p_tipo, " +
                                                                                                           "p_cliente, " +
                                                                                                           "p_forma, " +
                                                                                                           "p_valor, " +
                                                                                                           "p_valida, " +
                                                                                                           "p_moddoc, " +
                                                                                                           "p_tplcto, " +
                                                                                                           "p_usuario, " +
                                                                                                           "p_historic, " +
                                                                                                           "p_codend, " +
                                                                                                           "p_fchcaixa, " +
                                                                                                           "p_dupl, " +
                                                                                                           "p_recibo, " +
                                                                                                           "p_idfech) " +
                        "VALUES(@p_data, " +
                                "@p_nota, " +
                                "@p_serie, " +
                                "@p_tipo, " +
                                "@p_cliente, " +
                                "@p_forma, " +
                                "@p_valor, " +
                                "@p_valida, " +
                                "@p_moddoc, " +
                                "@p_tplcto, " +
                                "@p_usuario, " +
                                "@p_historic, " +
                                "@p_codend, " +
                                "@p_fchcaixa, " +
                                "@p_dupl, " +
                                "@p_recibo, " +
                                "@p_idfech)", Conn, tran);

                    // Empty dates are stored as NULL. That covers null, the text "01/01/0001", and
                    // text made only of slashes and spaces, such as "  /  /    ", which becomes
                    // empty once the slashes are removed and it is trimmed. Any other text is
                    // parsed with Convert.ToDateTime, which uses the current culture and throws on
                    // a non-date, sending the whole batch to the rollback.
                    if (data == null || data == "01/01/0001" || data.Replace("/", "").Trim() == "")
                    {
                        cmd.Parameters.AddWithValue("p_data", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("p_data", Convert.ToDateTime(data));
                    }
                    cmd.Parameters.AddWithValue("p_nota", nota);
                    cmd.Parameters.AddWithValue("p_serie", serie);
                    cmd.Parameters.AddWithValue("p_tipo", tipo);
                    cmd.Parameters.AddWithValue("p_cliente", cliente);
                    
                    // A method code of 0 is stored as NULL in p_forma rather than as 0.
                    if (FPGTO.f_codigo == 0)
                    {
                        cmd.Parameters.AddWithValue("p_forma", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("p_forma", FPGTO.f_codigo);
                    }
                    // The paid value comes from the entry's f_vlrtot.
                    cmd.Parameters.AddWithValue("p_valor", FPGTO.f_vlrtot);
                    // For rows written here, p_valida and p_fchcaixa are always empty strings and
                    // p_recibo is always 0.
                    cmd.Parameters.AddWithValue("p_valida", "");
                    cmd.Parameters.AddWithValue("p_moddoc", moddoc);
                    // Maps the method's type to the entry type: "E" becomes "D", "S" becomes "C",
                    // and anything else, including null, becomes "O".
                    cmd.Parameters.AddWithValue("p_tplcto", FPGTO.f_tipo == "E" ? "D" : FPGTO.f_tipo == "S" ? "C" : "O");
                    cmd.Parameters.AddWithValue("p_usuario", FPGTO.f_usuario);
                    cmd.Parameters.AddWithValue("p_historic", FPGTO.f_hist);
                    cmd.Parameters.AddWithValue("p_codend", codend);
                    cmd.Parameters.AddWithValue("p_fchcaixa", "");
                    cmd.Parameters.AddWithValue("p_dupl", dupl);
                    cmd.Parameters.AddWithValue("p_recibo", 0);
                    cmd.Parameters.AddWithValue("p_idfech", FPGTO.f_idfech);

                    // ExecuteScalar runs both statements of the command text, and its result value
                    // is ignored.
                    cmd.ExecuteScalar();
                }
                // Commit only runs after every row was inserted. The catch below logs the error
                // and rolls all rows back, so a failed call keeps none of its rows.
                tran.Commit();
                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                tran.Rollback();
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

        /// <summary>
        /// Finds a payment method by its f_codsefaz and f_tef values together. The query has no
        /// ORDER BY, so if several rows match, which one is returned isn't fixed. Returns null on
        /// no match or error.
        /// </summary>
        public static CLASSE.CL_FormaPgto buscaFormaPgto(int codigoSefaz, string tef, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM forma_pgto WHERE f_codsefaz=@codigoSefaz AND f_tef=@tef";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("codigoSefaz", codigoSefaz);
            cmd.Parameters.AddWithValue("tef", tef);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        CLASSE.CL_FormaPgto PGT = new CLASSE.CL_FormaPgto(dr);

                        return PGT;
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
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
        /// Returns the highest f_codigo in forma_pgto plus one, so a top code of 12 gives 13. An
        /// empty table gives 1, and 0 is returned when the row can't be read or the query throws.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT f_codigo FROM forma_pgto ORDER BY f_codigo DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["f_codigo"]) + 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 1;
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
        /// Lists payment methods with an f_codigo of 0 or more, ordered by code. tipo "NFE" keeps
        /// only rows with a positive f_codsefaz, "OUTROS" keeps only rows whose f_codsefaz is 0,
        /// and any other value, null included, adds no such filter.
        /// </summary>
        public static List<CLASSE.CL_FormaPgto> listar(string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            string sql = "SELECT * FROM forma_pgto WHERE f_codigo>=0";

            // Only fixed SQL fragments are appended; tipo is compared here and never placed into
            // the query text.
            if (tipo == "NFE")
            {
                sql += " AND f_codsefaz>0";
            }
            else if (tipo == "OUTROS")
            {
                sql += " AND f_codsefaz=0";
            }
            
            sql += " ORDER BY f_codigo";

            // An empty result returns this empty list, while an exception returns null.
            List<CLASSE.CL_FormaPgto> lstFPGTO = new List<CLASSE.CL_FormaPgto>();

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {

                        lstFPGTO.Add(new CLASSE.CL_FormaPgto(dr));
                    }

                    dr.Close();

                    return lstFPGTO;
                }
                else
                {
                    return lstFPGTO;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
        /// Inserts a new payment method. f_codigo isn't in the column list, so the new row's code
        /// comes from the column's default on the database side, not from the object.
        /// </summary>
        public static string cadastraFormaPgto(CLASSE.CL_FormaPgto objFormaPgto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                // The @f_cnpjpgto parameter fills the f_cnpj column, taking its value from the
                // object's f_cnpjpgto property.
                string sql = "INSERT INTO forma_pgto ( f_descri, f_tipo, f_ctadeb, f_ctacre, f_vlrtot, f_tpag, f_saldo, f_vlrdeb, f_vlrcre, f_frmvlr,f_codsefaz, f_ctbrec, f_app, f_tef, f_cnpj) " +
                             "VALUES ( @f_descri, @f_tipo, @f_ctadeb, @f_ctacre, @f_vlrtot, @f_tpag, @f_saldo, @f_vlrdeb, @f_vlrcre, @f_frmvlr, @f_codsefaz, @f_ctbrec, @f_app, @f_tef, @f_cnpjpgto)";

                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

                cmd.Parameters.AddWithValue("f_descri", objFormaPgto.f_descri);
                cmd.Parameters.AddWithValue("f_tipo", objFormaPgto.f_tipo);
                cmd.Parameters.AddWithValue("f_ctadeb", objFormaPgto.f_ctadeb);
                cmd.Parameters.AddWithValue("f_ctacre", objFormaPgto.f_ctacre);
                cmd.Parameters.AddWithValue("f_vlrtot", objFormaPgto.f_vlrtot);
                cmd.Parameters.AddWithValue("f_tpag", objFormaPgto.f_tpag);
                cmd.Parameters.AddWithValue("f_saldo", objFormaPgto.f_saldo);
                cmd.Parameters.AddWithValue("f_vlrdeb", objFormaPgto.f_vlrdeb);
                cmd.Parameters.AddWithValue("f_vlrcre", objFormaPgto.f_vlrcre);
                cmd.Parameters.AddWithValue("f_frmvlr", objFormaPgto.f_frmvlr);
                cmd.Parameters.AddWithValue("f_codsefaz", objFormaPgto.f_codsefaz);
                cmd.Parameters.AddWithValue("f_ctbrec", objFormaPgto.f_ctbrec);
                cmd.Parameters.AddWithValue("f_app", objFormaPgto.f_app);
                cmd.Parameters.AddWithValue("f_tef", objFormaPgto.f_tef);
                cmd.Parameters.AddWithValue("f_cnpjpgto", objFormaPgto.f_cnpjpgto);

                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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

        /// <summary>
        /// Overwrites every listed column of the row whose f_codigo matches. The parameters are
        /// bound by name, so their order below need not follow the SQL text. The code itself is not
        /// changed, and "OK" is returned even if no row matched.
        /// </summary>
        public static string alteraFormaPgto(CLASSE.CL_FormaPgto objFormaPgto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                string sql = "UPDATE forma_pgto SET f_descri=@f_descri, f_tipo=@f_tipo, f_ctadeb=@f_ctadeb, f_ctacre=@f_ctacre, f_vlrtot=@f_vlrtot, f_tpag=@f_tpag, f_saldo=@f_saldo, f_vlrdeb=@f_vlrdeb, f_vlrcre=@f_vlrcre, f_frmvlr=@f_frmvlr, f_codsefaz=@f_codsefaz,f_ctbrec=@f_ctbrec, f_app=@f_app, f_tef=@f_tef, f_cnpj=@f_cnpjpgto " +
                             "WHERE f_codigo=@f_codigo";

                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

                cmd.Parameters.AddWithValue("f_descri", objFormaPgto.f_descri);
                cmd.Parameters.AddWithValue("f_tipo", objFormaPgto.f_tipo);
                cmd.Parameters.AddWithValue("f_ctadeb", objFormaPgto.f_ctadeb);
                cmd.Parameters.AddWithValue("f_ctacre", objFormaPgto.f_ctacre);
                cmd.Parameters.AddWithValue("f_vlrtot", objFormaPgto.f_vlrtot);
                cmd.Parameters.AddWithValue("f_tpag", objFormaPgto.f_tpag);
                cmd.Parameters.AddWithValue("f_saldo", objFormaPgto.f_saldo);
                cmd.Parameters.AddWithValue("f_vlrdeb", objFormaPgto.f_vlrdeb);
                cmd.Parameters.AddWithValue("f_vlrcre", objFormaPgto.f_vlrcre);
                cmd.Parameters.AddWithValue("f_frmvlr", objFormaPgto.f_frmvlr);
                cmd.Parameters.AddWithValue("f_codigo", objFormaPgto.f_codigo);
                cmd.Parameters.AddWithValue("f_codsefaz", objFormaPgto.f_codsefaz);
                cmd.Parameters.AddWithValue("f_ctbrec", objFormaPgto.f_ctbrec);
                cmd.Parameters.AddWithValue("f_app", objFormaPgto.f_app);
                cmd.Parameters.AddWithValue("f_tef", objFormaPgto.f_tef);
                cmd.Parameters.AddWithValue("f_cnpjpgto", objFormaPgto.f_cnpjpgto);

                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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

        /// <summary>
        /// Deletes the payment method with the object's f_codigo. The affected row count isn't
        /// checked, so a missing code still returns "OK", while a database error returns the
        /// exception text.
        /// </summary>
        public static string excluiFormaPgto(CLASSE.CL_FormaPgto objFormaPgto, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                string sql = "DELETE FROM forma_pgto WHERE f_codigo=@f_codigo";

                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

                cmd.Parameters.AddWithValue("f_codigo", objFormaPgto.f_codigo);

                cmd.ExecuteScalar();

                return "OK";
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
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
