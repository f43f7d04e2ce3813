/*
 * Keeps the customer credit ledger in mov_creditos and links it to accounting postings in movim.
 * Each write opens the connection, begins one transaction and passes it to every command,
 * including the DB_Funcoes helpers. It then commits, or rolls back and returns the exception text.
 * Reads build their SQL from optional filters, bind every parameter and map rows to CL_MovCreditos
 * or report objects. Deposits tie to orders through cr_pedido: buscaSaldoPedido sums what is still
 * available and baixaSaldoPedidos lowers it. Every method recomputes the inherited CONEXAO from
 * con and stores a new connection in the static Conn.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data access for mov_creditos, the customers' credit ledger (type "C" credits, type "D"
    /// uses), written like DB_MovDebitos. Postings in movim point back through mv_movcrid.
    /// </summary>
    public class DB_MovCreditos : Conexao
    {
        /// <summary>
        /// Each method assigns a new connection here and closes it in its finally block, so between
        /// calls it holds only a closed connection.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Shared by buscaMovCredito and listar. The LEFT JOINs keep entries whose customer or
        /// payment form has no row, leaving the joined columns null. They also supply p_cgc for the
        /// cgc filter in listar.
        /// </summary>
        private const string SELECT = "SELECT * FROM mov_creditos LEFT JOIN particip ON cr_clicod=p_cod LEFT JOIN forma_pgto ON cr_formapgto=f_codigo";

        /// <summary>
        /// Highest cr_id plus one; 1 for an empty table and 0 on error.
        /// </summary>
        public static int buscaID(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // COALESCE turns the null MAX of an empty table into 0, so the result is 1. With a
            // highest id of 56 the result is 57. gravaMovCredito does not use this value; it reads
            // the id assigned by its own insert.
            NpgsqlCommand Cmd = new NpgsqlCommand("SELECT COALESCE(MAX(cr_id), 0) + 1 FROM mov_creditos", Conn);
            try
            {
                Conn.Open();
                return Convert.ToInt32(Cmd.ExecuteScalar());
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Inserts the entry, its postings (linked by mv_movcrid) and the optional history row in
        /// one transaction. A credit ("C") with no available balance starts with its full value
        /// available. Returns "OK" followed by the new cr_id, e.g. "OK57", or the exception text.
        /// </summary>
        public static string gravaMovCredito(CL_MovCreditos objMovCred, List<CL_Movim> objListMovim, CL_HistUsuario objHistUsuario, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlTransaction transacao = null;
            try
            {
                Conn.Open();
                // Every command below is created with this transaction, so the entry, its postings
                // and the history row are committed together or not at all.
                transacao = Conn.BeginTransaction();

                // This runs before parametros binds the fields, so both the stored row and the
                // caller's object carry the value. For example, a credit of 150 with cr_saldodisp
                // 0 is saved with 150 available. Uses ("D") and credits that already have a
                // balance keep their given value.
                if (objMovCred.cr_tipo == "C" && objMovCred.cr_saldodisp == 0)
                    objMovCred.cr_saldodisp = objMovCred.cr_valor;

                NpgsqlCommand Cmd = new NpgsqlCommand("INSERT INTO mov_creditos(cr_data, cr_clicod, cr_tipo, cr_valor, cr_histori, cr_codfil, cr_codint, cr_ctadeb, cr_ctacre, " +
                    "cr_nota, cr_serie, cr_dtmov, cr_tpnota, cr_cfop, cr_pedido, cr_nfid, cr_duprecid, cr_vcto, cr_formapgto, cr_ccusto, cr_pedidos, cr_saldodisp, cr_vend, cr_forcod) " +
                    "VALUES (@cr_data, @cr_clicod, @cr_tipo, @cr_valor, @cr_histori, @cr_codfil, @cr_codint, @cr_ctadeb, @cr_ctacre, " +
                    "@cr_nota, @cr_serie, @cr_dtmov, @cr_tpnota, @cr_cfop, @cr_pedido, @cr_nfid, @cr_duprecid, @cr_vcto, @cr_formapgto, @cr_ccusto, @cr_pedidos, @cr_saldodisp, @cr_vend, @cr_forcod) RETURNING cr_id", Conn, transacao);
                parametros(Cmd, objMovCred);
                // RETURNING cr_id makes the insert yield the new key as a scalar. Writing it back
                // lets the caller see the id on its object.
                int cr_id = Convert.ToInt32(Cmd.ExecuteScalar());
                objMovCred.cr_id = cr_id;

                if (objListMovim != null)
                {
                    // The first free entry number is fetched once, inside the transaction, and
                    // each posting takes the next one. If 120 is returned, three postings get 120,
                    // 121 and 122, because mv_lcto++ passes the current value before incrementing.
                    int mv_lcto = DB_Funcoes.proximoLcto(Conn, transacao);
                    foreach (CL_Movim item in objListMovim)
                    {
                        // Set before the insert so that each posting points at the entry just
                        // created. alteraMovCredito and excluiMovCredito find postings through
                        // this column.
                        item.mv_movcrid = cr_id;
                        DB_Funcoes.insereMovim(item, mv_lcto++, Conn, transacao);
                    }
                }
                DB_Funcoes.insereHistUsuario(objHistUsuario, Conn, transacao);

                transacao.Commit();
                // The new id follows "OK" directly, so the text after the first two characters is
                // the id.
                return "OK" + cr_id;
            }
            catch (Exception erro)
            {
                // The rollback has its own try so that a failure while rolling back, such as on a
                // broken connection, does not replace the original exception that is logged and
                // returned.
                if (transacao != null) try { transacao.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Updates the entry and its existing postings (matched by mv_tipo and mv_movcrid) in one
        /// transaction. Returns "OK" or the exception text.
        /// </summary>
        public static string alteraMovCredito(CL_MovCreditos objMovCred, List<CL_Movim> objListMovim, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlTransaction transacao = null;
            try
            {
                Conn.Open();
                transacao = Conn.BeginTransaction();

                NpgsqlCommand Cmd = new NpgsqlCommand("UPDATE mov_creditos SET cr_data=@cr_data, cr_clicod=@cr_clicod, cr_tipo=@cr_tipo, cr_valor=@cr_valor, cr_histori=@cr_histori, " +
                    "cr_codfil=@cr_codfil, cr_codint=@cr_codint, cr_ctadeb=@cr_ctadeb, cr_ctacre=@cr_ctacre, cr_nota=@cr_nota, cr_serie=@cr_serie, cr_dtmov=@cr_dtmov, " +
                    "cr_tpnota=@cr_tpnota, cr_cfop=@cr_cfop, cr_pedido=@cr_pedido, cr_nfid=@cr_nfid, cr_duprecid=@cr_duprecid, cr_vcto=@cr_vcto, cr_formapgto=@cr_formapgto, " +
                    "cr_ccusto=@cr_ccusto, cr_pedidos=@cr_pedidos, cr_saldodisp=@cr_saldodisp, cr_vend=@cr_vend, cr_forcod=@cr_forcod WHERE cr_id=@cr_id", Conn, transacao);
                // cr_saldodisp is written exactly as the object holds it. The default that the
                // insert applies to credits does not run here.
                parametros(Cmd, objMovCred);
                // parametros binds every column except cr_id, so the key for the WHERE is added
                // here.
                Cmd.Parameters.AddWithValue("cr_id", objMovCred.cr_id);
                Cmd.ExecuteNonQuery();

                if (objListMovim != null)
                {
                    foreach (CL_Movim item in objListMovim)
                    {
                        // Postings are found by type and entry, not by their own id, so every
                        // movim row of that type linked to the entry receives these values. A
                        // posting with no matching row is not inserted; the update just affects no
                        // rows.
                        NpgsqlCommand CmdMovim = new NpgsqlCommand("UPDATE movim SET mv_data=@mv_data, mv_valor=@mv_valor, mv_hist1=@mv_hist1, mv_conta=@mv_conta, " +
                            "mv_dpto=@mv_dpto, mv_ccontra=@mv_ccontra WHERE mv_tipo=@mv_tipo AND mv_movcrid=@mv_movcrid", Conn, transacao);
                        // If Convert.ToDateTime cannot convert the value, it throws, and the whole
                        // update, including the entry, is rolled back.
                        CmdMovim.Parameters.AddWithValue("mv_data", Convert.ToDateTime(item.mv_data));
                        CmdMovim.Parameters.AddWithValue("mv_valor", item.mv_valor);
                        CmdMovim.Parameters.AddWithValue("mv_hist1", item.mv_hist1 ?? "");
                        CmdMovim.Parameters.AddWithValue("mv_conta", item.mv_conta ?? "");
                        CmdMovim.Parameters.AddWithValue("mv_dpto", item.mv_dpto);
                        CmdMovim.Parameters.AddWithValue("mv_ccontra", item.mv_ccontra ?? "");
                        CmdMovim.Parameters.AddWithValue("mv_tipo", item.mv_tipo ?? "");
                        // The entry's cr_id is used instead of the posting's mv_movcrid, so
                        // postings always match the entry being saved.
                        CmdMovim.Parameters.AddWithValue("mv_movcrid", objMovCred.cr_id);
                        CmdMovim.ExecuteNonQuery();
                    }
                }

                transacao.Commit();
                return "OK";
            }
            catch (Exception erro)
            {
                if (transacao != null) try { transacao.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Deletes the entry and its postings, and writes the optional history row, in one
        /// transaction. Returns "OK" or the exception text after a rollback.
        /// </summary>
        public static string excluiMovCredito(CL_MovCreditos objMovCred, List<CL_Movim> objListMovim, CL_HistUsuario objHistUsuario, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlTransaction transacao = null;
            try
            {
                Conn.Open();
                transacao = Conn.BeginTransaction();
                // Both statements run in one command and share the @cr_id parameter. Postings are
                // deleted first, and both deletes run inside the transaction, so a failure in
                // either leaves both tables untouched.
                NpgsqlCommand CmdMov = new NpgsqlCommand("DELETE FROM movim WHERE mv_movcrid=@cr_id; DELETE FROM mov_creditos WHERE cr_id=@cr_id", Conn, transacao);
                CmdMov.Parameters.AddWithValue("cr_id", objMovCred.cr_id);
                CmdMov.ExecuteNonQuery();
                // The history row is written in the same transaction, so it exists only if the
                // delete commits.
                DB_Funcoes.insereHistUsuario(objHistUsuario, Conn, transacao);
                transacao.Commit();
                return "OK";
            }
            catch (Exception erro)
            {
                if (transacao != null) try { transacao.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// One entry by cr_id with its customer and payment form; null when missing or on error.
        /// </summary>
        public static CL_MovCreditos buscaMovCredito(int id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand Cmd = new NpgsqlCommand(SELECT + " WHERE cr_id=@cr_id", Conn);
            Cmd.Parameters.AddWithValue("cr_id", id);
            try
            {
                Conn.Open();
                NpgsqlDataReader rs = Cmd.ExecuteReader(CommandBehavior.Default);
                if (rs.Read()) return new CL_MovCreditos(rs);
                return null;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Lists entries by date and id. Each filter applies only when set: customer and payment
        /// form above 0, tipo and cgc not empty, pedido above 0 (the entry's order), obs as a piece
        /// of the history text, dates other than 01/01/0001 on cr_data, and somenteSaldo "S" for
        /// entries with balance still available. Empty list when none match, null on error.
        /// </summary>
        public static List<CL_MovCreditos> listar(int p_clicod, int formaPgto, string tipo, int pedido, string obs, DateTime dataI, DateTime dataF, string cgc, string somenteSaldo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // cr_id > 0 gives the WHERE a fixed first term, so every optional filter can be
            // appended with AND.
            string query = SELECT + " WHERE cr_id > 0";
            if (p_clicod > 0) query += " AND cr_clicod=@p_clicod";
            if (formaPgto > 0) query += " AND cr_formapgto=@formaPgto";
            if (!string.IsNullOrEmpty(tipo)) query += " AND cr_tipo=@tipo";
            if (pedido > 0) query += " AND cr_pedido=@pedido";
            // obs is wrapped in % below, so it matches anywhere in cr_histori: "dep" finds "pedido
            // dep 12". PostgreSQL LIKE is case-sensitive.
            if (!string.IsNullOrEmpty(obs)) query += " AND cr_histori LIKE @obs";
            // Both date bounds are inclusive, and either one can be set without the other.
            if (dataI != DateTime.MinValue) query += " AND cr_data>=@dataI";
            if (dataF != DateTime.MinValue) query += " AND cr_data<=@dataF";
            if (!string.IsNullOrEmpty(cgc)) query += " AND p_cgc=@cgc";
            // Only the exact string "S" turns this on. Any other value, including null, lists
            // entries regardless of balance.
            if (somenteSaldo == "S") query += " AND cr_saldodisp > 0";
            query += " ORDER BY cr_data, cr_id";

            NpgsqlCommand Cmd = new NpgsqlCommand(query, Conn);
            // Each parameter is bound whether or not its clause was appended, so the query text
            // alone decides which filters apply.
            Cmd.Parameters.AddWithValue("p_clicod", p_clicod);
            Cmd.Parameters.AddWithValue("formaPgto", formaPgto);
            Cmd.Parameters.AddWithValue("tipo", tipo ?? "");
            Cmd.Parameters.AddWithValue("pedido", pedido);
            // When obs is null this gives "%%", but in that case the LIKE clause was not appended.
            Cmd.Parameters.AddWithValue("obs", "%" + obs + "%");
            Cmd.Parameters.AddWithValue("dataI", dataI);
            Cmd.Parameters.AddWithValue("dataF", dataF);
            Cmd.Parameters.AddWithValue("cgc", cgc ?? "");

            List<CL_MovCreditos> objList = new List<CL_MovCreditos>();
            try
            {
                Conn.Open();
                NpgsqlDataReader rs = Cmd.ExecuteReader(CommandBehavior.Default);
                while (rs.Read()) objList.Add(new CL_MovCreditos(rs));
                rs.Close();
                return objList;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// The customer's balance (credits minus uses) up to dataF, or over all dates when dataF
        /// is 01/01/0001, rounded to 2 places; 0 when there are no entries and -1 on error.
        /// </summary>
        public static double buscaSaldo(int p_clicod, DateTime dataF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // Credits are added and uses are subtracted; any other type counts for neither. For
            // example, credits of 500 and 120 and a use of 200 give 420. The COALESCE calls make a
            // customer with no entries return 0 instead of null.
            string query = "SELECT COALESCE(SUM(CASE WHEN cr_tipo='C' THEN cr_valor ELSE 0 END), 0) - COALESCE(SUM(CASE WHEN cr_tipo='D' THEN cr_valor ELSE 0 END), 0) " +
                           "FROM mov_creditos WHERE cr_clicod=@cr_clicod";
            if (dataF != DateTime.MinValue) query += " AND cr_data<=@dataF";
            NpgsqlCommand Cmd = new NpgsqlCommand(query, Conn);
            Cmd.Parameters.AddWithValue("cr_clicod", p_clicod);
            // Bound even when the date clause was not appended.
            Cmd.Parameters.AddWithValue("dataF", dataF);
            try
            {
                Conn.Open();
                return Math.Round(Convert.ToDouble(Cmd.ExecuteScalar()), 2);
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return -1;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Appends to objListRecebiveis one report row per credit ("C") received in the period,
        /// like DB_Cheque.recebiveis does for cheques: cost centres are the non-zero ccentro values
        /// up to the first zero (none means no filter); vend filters the customer's seller,
        /// vendTitulo the entry's seller, p_codi/p_codf the customer range and p_representante
        /// the representative. Returns the same list, or null on error.
        /// </summary>
        public static List<CL_RelRecebiveis> recebiveis(DateTime dataI, DateTime dataF, int ccentro1, int ccentro2, int ccentro3, int ccentro4, int ccentro5,
            int ccentro6, int ccentro7, int ccentro8, int ccentro9, int ccentro10, int ccentro11, int ccentro12, int ccentro13, int ccentro14, int ccentro15,
            int vend, List<CL_RelRecebiveis> objListRecebiveis, int p_codi, int p_codf, int vendTitulo, int p_representante, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            List<int> listaCentros = new List<int>();
            // Cost centres are taken in order until the first zero. For 3, 7, 0, 9 the list is [3,
            // 7] and the 9 is ignored. A zero first argument gives an empty list and therefore no
            // filter.
            foreach (int c in new int[] { ccentro1, ccentro2, ccentro3, ccentro4, ccentro5, ccentro6, ccentro7, ccentro8, ccentro9, ccentro10, ccentro11, ccentro12, ccentro13, ccentro14, ccentro15 })
            {
                if (c == 0)
                {
                    break;
                }
                listaCentros.Add(c);
            }
            int[] centros = listaCentros.ToArray();

            // convenio is joined on the customer's seller to supply the seller's name (con_nome),
            // and centro_custos supplies the cost centre name. There is no ORDER BY, so rows
            // arrive in no fixed order.
            string sql = "SELECT * FROM mov_creditos LEFT JOIN particip ON cr_clicod=p_cod LEFT JOIN centro_custos ON cr_ccusto=c_id LEFT JOIN convenio ON p_vend=con_cod " +
                         "LEFT JOIN forma_pgto ON cr_formapgto=f_codigo WHERE cr_tipo='C'";
            if (dataI != DateTime.MinValue) sql += " AND cr_data>=@dataI";
            if (dataF != DateTime.MinValue) sql += " AND cr_data<=@dataF";
            // p_vend is the seller on the customer record, while cr_vend below is the seller
            // stored on the entry. The two filters are independent.
            if (vend != 0) sql += " AND p_vend=@p_vend";
            if (vendTitulo != 0) sql += " AND cr_vend=@cr_vend";
            if (p_codi != 0) sql += " AND cr_clicod>=@p_codi";
            if (p_codf != 0) sql += " AND cr_clicod<=@p_codf";
            if (p_representante != 0) sql += " AND p_repres=@p_repres";
            // The int array is sent as a PostgreSQL array parameter, and ANY matches cr_ccusto
            // against each of its elements.
            if (centros.Length > 0) sql += " AND cr_ccusto = ANY(@centros)";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("p_vend", vend);
            cmd.Parameters.AddWithValue("cr_vend", vendTitulo);
            cmd.Parameters.AddWithValue("p_codi", p_codi);
            cmd.Parameters.AddWithValue("p_codf", p_codf);
            cmd.Parameters.AddWithValue("p_repres", p_representante);
            // Bound even when the array is empty; the ANY clause is appended only when there is at
            // least one centre.
            cmd.Parameters.AddWithValue("centros", centros);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Rows are appended after any already in the caller's list. Null numeric and
                    // date columns become 0 or DateTime.MinValue. Text columns from unmatched
                    // joins come out as empty strings, because DBNull converts to "".
                    objListRecebiveis.Add(new CL_RelRecebiveis()
                    {
                        r_ccusto = dr["cr_ccusto"] is DBNull ? 0 : Convert.ToInt32(dr["cr_ccusto"]),
                        r_nomeccusto = dr["c_nome"].ToString().Trim(),
                        r_clicod = dr["cr_clicod"] is DBNull ? 0 : Convert.ToInt32(dr["cr_clicod"]),
                        r_clinome = dr["p_nome"].ToString().Trim(),
                        r_data = dr["cr_data"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["cr_data"]),
                        r_idmovcred = dr["cr_id"] is DBNull ? 0 : Convert.ToInt32(dr["cr_id"]),
                        r_descricao = dr["cr_histori"].ToString().Trim(),
                        r_obs = dr["cr_pedidos"].ToString().Trim(),
                        r_formapgto = dr["cr_formapgto"] is DBNull ? 0 : Convert.ToInt32(dr["cr_formapgto"]),
                        r_nomeformapgto = dr["f_descri"].ToString().Trim(),
                        r_vend = dr["p_vend"] is DBNull ? 0 : Convert.ToInt32(dr["p_vend"]),
                        r_nomevend = dr["con_nome"].ToString().Trim(),
                        r_dupvend = dr["cr_vend"] is DBNull ? 0 : Convert.ToInt32(dr["cr_vend"]),
                        r_valor = dr["cr_valor"] is DBNull ? 0 : Convert.ToDouble(dr["cr_valor"]),
                        r_repres = dr["p_repres"] is DBNull ? 0 : Convert.ToInt32(dr["p_repres"])
                    });
                }
                dr.Close();
                return objListRecebiveis;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                // Rows added before the failure stay in the caller's list even though null is
                // returned.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// One row per customer in clicodI..clicodF (0 leaves that end open) with entries: balance
        /// before dataI (cr_saldoant), credits and uses in the period (cr_credper, cr_debper) and
        /// the balance at dataF (cr_saldoatual = cr_saldo). zerada "N" leaves out customers whose
        /// balance and movement are all zero. Ordered by name; null on error.
        /// </summary>
        public static List<CL_MovCreditos> balanceteSaldo(DateTime dataI, DateTime dataF, int clicodI, int clicodF, string zerada, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            // Each customer's rows up to dataF are summed three ways. Example: a credit of 100 and
            // a use of 30 before dataI, then a credit of 50 and a use of 20 inside the period,
            // give saldoant 70, credper 50 and debper 20. In saldoant every type other than "C"
            // subtracts, while debper counts only "D". MAX(p_nome) lets the name appear beside the
            // GROUP BY on cr_clicod.
            string sql = "SELECT cr_clicod, MAX(p_nome) AS p_nome, " +
                "COALESCE(SUM(CASE WHEN cr_data<@dataI THEN (CASE WHEN cr_tipo='C' THEN cr_valor ELSE -cr_valor END) ELSE 0 END), 0) AS saldoant, " +
                "COALESCE(SUM(CASE WHEN cr_data>=@dataI AND cr_data<=@dataF AND cr_tipo='C' THEN cr_valor ELSE 0 END), 0) AS credper, " +
                "COALESCE(SUM(CASE WHEN cr_data>=@dataI AND cr_data<=@dataF AND cr_tipo='D' THEN cr_valor ELSE 0 END), 0) AS debper " +
                "FROM mov_creditos LEFT JOIN particip ON cr_clicod=p_cod WHERE cr_data<=@dataF";
            // With both ends set, the customer range is inclusive.
            if (clicodI != 0) sql += " AND cr_clicod>=@clicodI";
            if (clicodF != 0) sql += " AND cr_clicod<=@clicodF";
            // Customers without a particip row have a null name, and PostgreSQL sorts nulls after
            // all names in ascending order.
            sql += " GROUP BY cr_clicod ORDER BY MAX(p_nome)";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("clicodI", clicodI);
            cmd.Parameters.AddWithValue("clicodF", clicodF);

            List<CL_MovCreditos> objList = new List<CL_MovCreditos>();
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    CL_MovCreditos obj = new CL_MovCreditos();
                    obj.cr_clicod = Convert.ToInt32(dr["cr_clicod"]);
                    obj.cr_nome = dr["p_nome"].ToString().Trim();
                    obj.cr_saldoant = Math.Round(Convert.ToDouble(dr["saldoant"]), 2);
                    obj.cr_credper = Math.Round(Convert.ToDouble(dr["credper"]), 2);
                    obj.cr_debper = Math.Round(Convert.ToDouble(dr["debper"]), 2);
                    // The period figures and the final balance are also copied into cr_credito,
                    // cr_debito and cr_saldo, so code reading either set of fields sees the same
                    // values.
                    obj.cr_credito = obj.cr_credper;
                    obj.cr_debito = obj.cr_debper;
                    // Built from the parts that were already rounded and then rounded again, so it
                    // agrees with them: 70 + 50 - 20 = 100.
                    obj.cr_saldoatual = Math.Round(obj.cr_saldoant + obj.cr_credper - obj.cr_debper, 2);
                    obj.cr_saldo = obj.cr_saldoatual;
                    // The test uses rounded values, so a balance of 0.004 counts as zero. Any
                    // zerada other than "N" keeps every customer. Customers whose entries all fall
                    // after dataF never reach this point, because the WHERE excludes those rows.
                    if (zerada == "N" && obj.cr_saldoant == 0 && obj.cr_credper == 0 && obj.cr_debper == 0 && obj.cr_saldoatual == 0)
                        continue;
                    objList.Add(obj);
                }
                dr.Close();
                return objList;
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Deposit still available for the order: the sum of cr_saldodisp of its credits ("C");
        /// 0 when none and -1 on error.
        /// </summary>
        public static double buscaSaldoPedido(int p_cod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            // The argument named p_cod is matched against cr_pedido. Uses ("D") are excluded, so
            // two deposits with 100 and 40.50 still available give 140.50.
            NpgsqlCommand Cmd = new NpgsqlCommand("SELECT COALESCE(SUM(cr_saldodisp), 0) FROM mov_creditos WHERE cr_tipo='C' AND cr_pedido=@cr_pedido", Conn);
            Cmd.Parameters.AddWithValue("cr_pedido", p_cod);
            try
            {
                Conn.Open();
                return Math.Round(Convert.ToDouble(Cmd.ExecuteScalar()), 2);
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return -1;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Writes off, from each deposit's available balance, the portion used now (cr_saldoatual),
        /// all in one transaction. Entries with no portion are skipped. "OK" or the exception text.
        /// </summary>
        public static string baixaSaldoPedidos(List<CL_MovCreditos> objListDepositosMovCreditos, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlTransaction transacao = null;
            try
            {
                Conn.Open();
                transacao = Conn.BeginTransaction();
                // A null list commits an empty transaction and still returns "OK".
                if (objListDepositosMovCreditos != null)
                {
                    foreach (CL_MovCreditos item in objListDepositosMovCreditos)
                    {
                        // cr_saldoatual holds the portion to take from this deposit now. Zero or
                        // negative values leave the row untouched.
                        if (item.cr_saldoatual <= 0) continue;
                        // The subtraction works on the value stored when the update runs. The
                        // numeric cast is needed because PostgreSQL's two-argument ROUND takes
                        // numeric, which keeps 2 places: 140.50 minus 40.456 is stored as 100.04.
                        NpgsqlCommand Cmd = new NpgsqlCommand("UPDATE mov_creditos SET cr_saldodisp=ROUND(CAST(cr_saldodisp - @valor AS numeric), 2) WHERE cr_id=@cr_id", Conn, transacao);
                        Cmd.Parameters.AddWithValue("valor", item.cr_saldoatual);
                        Cmd.Parameters.AddWithValue("cr_id", item.cr_id);
                        Cmd.ExecuteNonQuery();
                    }
                }
                transacao.Commit();
                return "OK";
            }
            catch (Exception erro)
            {
                if (transacao != null) try { transacao.Rollback(); } catch (Exception) { }
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
            }
        }

        /// <summary>
        /// Binds the entry's columns (all but cr_id) to the command.
        /// </summary>
        private static void parametros(NpgsqlCommand Cmd, CL_MovCreditos obj)
        {
            Cmd.Parameters.AddWithValue("cr_data", obj.cr_data);
            Cmd.Parameters.AddWithValue("cr_clicod", obj.cr_clicod);
            Cmd.Parameters.AddWithValue("cr_tipo", obj.cr_tipo ?? "");
            Cmd.Parameters.AddWithValue("cr_valor", obj.cr_valor);
            Cmd.Parameters.AddWithValue("cr_histori", obj.cr_histori ?? "");
            Cmd.Parameters.AddWithValue("cr_codfil", obj.cr_codfil);
            Cmd.Parameters.AddWithValue("cr_codint", obj.cr_codint);
            Cmd.Parameters.AddWithValue("cr_ctadeb", obj.cr_ctadeb ?? "");
            Cmd.Parameters.AddWithValue("cr_ctacre", obj.cr_ctacre ?? "");
            Cmd.Parameters.AddWithValue("cr_nota", obj.cr_nota);
            Cmd.Parameters.AddWithValue("cr_serie", obj.cr_serie ?? "");
            // An unset movement date (DateTime.MinValue) is replaced by the application machine's
            // current time, on both insert and update.
            Cmd.Parameters.AddWithValue("cr_dtmov", obj.cr_dtmov == DateTime.MinValue ? DateTime.Now : obj.cr_dtmov);
            Cmd.Parameters.AddWithValue("cr_tpnota", obj.cr_tpnota);
            Cmd.Parameters.AddWithValue("cr_cfop", obj.cr_cfop ?? "");
            Cmd.Parameters.AddWithValue("cr_pedido", obj.cr_pedido);
            Cmd.Parameters.AddWithValue("cr_nfid", obj.cr_nfid);
            Cmd.Parameters.AddWithValue("cr_duprecid", obj.cr_duprecid);
            // An unset due date is stored as SQL NULL. The cast to object gives both branches of
            // the conditional the same type.
            Cmd.Parameters.AddWithValue("cr_vcto", obj.cr_vcto == DateTime.MinValue ? (object)DBNull.Value : obj.cr_vcto);
            Cmd.Parameters.AddWithValue("cr_formapgto", obj.cr_formapgto);
            Cmd.Parameters.AddWithValue("cr_ccusto", obj.cr_ccusto);
            Cmd.Parameters.AddWithValue("cr_pedidos", obj.cr_pedidos ?? "");
            Cmd.Parameters.AddWithValue("cr_saldodisp", obj.cr_saldodisp);
            Cmd.Parameters.AddWithValue("cr_vend", obj.cr_vend);
            Cmd.Parameters.AddWithValue("cr_forcod", obj.cr_forcod);
        }
    }
}
