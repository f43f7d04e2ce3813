/*
 * Reads and writes production-order rows of the fabric table in PostgreSQL through Npgsql,
 * together with the rows in ctrl_lote, fab_piscina, moldes, naovenda, movest, hist_usuario and
 * fabric_json that go with them. Every method passes its con string to DB_Funcoes.DesmontaConexao,
 * runs the shared CONEXAO through montaDAO, stores a new connection in the static Conn property,
 * and closes it in a finally block if it is still open. Finishing, releasing, deleting and
 * creating an order each run several statements in one NpgsqlTransaction and commit only after all
 * of them succeed. Errors are logged with DB_Funcoes.gravaErro and turned into return values:
 * write methods return "OK" or a message such as the exception text, while the readers return 0,
 * null or a list.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// All members are static, so CONEXAO and montaDAO are reached through the Conexao base without
    /// an instance, and CONEXAO and Conn are shared by every call; each method overwrites both
    /// before it uses them.
    /// </summary>
    public class DB_Fabric : Conexao
    {
        /// <summary>
        /// Holds the connection of the most recent call; each method assigns a new one, and the
        /// finally blocks read its State to decide whether to close it.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the next order code as the highest fb_cod plus one: if the largest fb_cod is 41
        /// the result is 42, and an empty table gives 1. A NULL top value or any exception gives 0.
        /// PostgreSQL puts NULLs first in a descending sort, so one row with a NULL fb_cod is
        /// enough to make the result 0.
        /// </summary>
        public static int buscacod(string con)
        {
            try
            {
                // The con string goes through DB_Funcoes.DesmontaConexao and then montaDAO to
                // produce CONEXAO, which opens the new connection; every other method repeats
                // these three steps.
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                NpgsqlCommand cmd;

                string sql = "SELECT fb_cod FROM fabric ORDER BY fb_cod DESC LIMIT 1";

                cmd = new NpgsqlCommand(sql, Conn);
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Example: a top fb_cod of 7 gives 8; a NULL top fb_cod gives 0 instead of
                        // a next code.
                        return (dr["fb_cod"] is DBNull ? 0 : Convert.ToInt32(dr["fb_cod"]) + 1);
                    }
                    // Reached only if HasRows is true but Read fails; the result is the same 0 as
                    // the error path.
                    return 0;
                }
                // No rows at all means numbering starts at 1.
                return 1;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // On failure the exception is logged and 0 is returned, so callers cannot tell an
                // error from the NULL case by the value alone.
                return 0;
            }
            finally
            {
                // Close runs here even after the early returns inside try; the State check avoids
                // closing a connection whose Open threw.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Finishes an order in one transaction: updates its fabric row, adds a ctrl_lote row when
        /// objLote is given, adds a fab_piscina row and counts a moldes use when objFabPiscina is
        /// given, logs jsonString to fabric_json when it is non-empty, runs the caller's wsql, and
        /// then registers objListMovest through DB_Movest.cadastraMovimentacao. Returns "OK", the
        /// message from cadastraMovimentacao, or the exception text.
        /// </summary>
        public static string finalizaOrdemProducao(CL_Fabric objFabric, string wsql, List<CL_Movest> objListMovest, CL_Lote objLote, CL_FabPiscinas objFabPiscina, string jsonString, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Open and BeginTransaction sit outside the try, so a failure to connect reaches the
            // caller as an exception rather than as a returned string.
            Conn.Open();
            NpgsqlTransaction objTransacao = Conn.BeginTransaction();
            try
            {
                // fb_cod selects the row; only fb_pronto, fb_datater and fb_serie are changed.
                // ExecuteScalar is used for statements that return no rows, and its result is
                // ignored here and below.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE fabric SET fb_pronto=@fb_pronto, fb_datater=@fb_datater, fb_serie=@fb_serie WHERE fb_cod=@fb_cod", Conn, objTransacao);
                cmd.Parameters.AddWithValue("fb_cod", objFabric.fb_cod);
                cmd.Parameters.AddWithValue("fb_pronto", objFabric.fb_pronto);
                cmd.Parameters.AddWithValue("fb_datater", objFabric.fb_datater);
                cmd.Parameters.AddWithValue("fb_serie", objFabric.fb_serie);
                cmd.ExecuteScalar();

                // A null objLote skips the lot insert entirely.
                if (objLote != null)
                        {
                            cmd = new NpgsqlCommand("INSERT INTO ctrl_lote (l_data, l_estcod, l_nome, l_tipo, " +
                                    "l_qtdade, l_fornec, l_vlrunit, l_vlrtot, l_nrlote, " +
                                    "l_fabric, l_validade, l_docum, l_serie, " +
                                    "l_moddoc, l_dtadoc, l_receita, l_codend) " +
                                    "VALUES (@l_data, @l_estcod, @l_nome, @l_tipo, " +
                                    "@l_qtdade, @l_fornec, @l_vlrunit, @l_vlrtot, @l_nrlote, " +
                                    "@l_fabric, @l_validade, @l_docum, @l_serie, " +
                                    "@l_moddoc, @l_dtadoc, @l_receita, @l_codend)", Conn, objTransacao);
                            cmd.Parameters.AddWithValue("l_data", objLote.l_data);
                            cmd.Parameters.AddWithValue("l_estcod", objLote.l_estcod);
                            // l_nome is read from the linked est object, so objLote.est must be
                            // set; otherwise a NullReferenceException rolls back the whole finish.
                            cmd.Parameters.AddWithValue("l_nome", objLote.est.est_nome);
                            cmd.Parameters.AddWithValue("l_tipo", objLote.l_tipo);
                            cmd.Parameters.AddWithValue("l_qtdade", objLote.l_qtdade);
                            // An l_fornec of 0 is written as SQL NULL instead of 0.
                            if (objLote.l_fornec == 0)
                            {
                                cmd.Parameters.AddWithValue("l_fornec", DBNull.Value);
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue("l_fornec", objLote.l_fornec);
                            }

                            cmd.Parameters.AddWithValue("l_vlrunit", objLote.l_vlrunit);
                            cmd.Parameters.AddWithValue("l_vlrtot", objLote.l_vlrtot);
                            cmd.Parameters.AddWithValue("l_nrlote", objLote.l_nrlote);
                            cmd.Parameters.AddWithValue("l_fabric", objLote.l_fabric);
                            cmd.Parameters.AddWithValue("l_validade", objLote.l_validade);
                            cmd.Parameters.AddWithValue("l_docum", objLote.l_docum);
                            cmd.Parameters.AddWithValue("l_serie", objLote.l_serie);
                            cmd.Parameters.AddWithValue("l_moddoc", objLote.l_moddoc);
                            cmd.Parameters.AddWithValue("l_dtadoc", objLote.l_dtadoc);
                            cmd.Parameters.AddWithValue("l_receita", objLote.l_receita);
                            cmd.Parameters.AddWithValue("l_codend", objLote.l_codend);

                            cmd.ExecuteScalar();
                        }

                        if (objFabPiscina != null)
                        {
                            // The SET statement runs in the same command, before the insert, so
                            // PostgreSQL reads date text as day-month-year on this connection; it
                            // matters only for values parsed from text.
                            cmd = new NpgsqlCommand("set datestyle to 'DMY'; INSERT INTO fab_piscina( "
                                + "fab_numserie, fab_dtpint, fab_pinthri, fab_pinthrf, fab_estcod, fab_ngrupo, "
                                + "fab_nsgrup, fab_gel, fab_pintor, fab_dtlam, fab_lamhri, "
                                + " fab_lamhrf, fab_borda, fab_fundo, fab_parede, fab_totresina, fab_totroving, fab_resinabar, fab_laminador, "
                                + "fab_temp, "
                                + " fab_clima, fab_obslam, fab_dtacab, fab_acabhri, fab_acabhrf, fab_reparo1, fab_reparo2, fab_reparo3, fab_reparo4, fab_reparo5,"
                                + " fab_reparo6, fab_reparo7, fab_reparo8, fab_reparo9, fab_reparo10, fab_clicod, fab_dtinst, fab_instalador, fab_obsinst, "
                                + "fab_molde, fab_totgel, fab_laminador2) "
                                + "VALUES(@fab_numserie, @fab_dtpint, @fab_pinthri, @fab_pinthrf, @fab_estcod, @fab_ngrupo, "
                                + "@fab_nsgrup, @fab_gel, @fab_pintor, @fab_dtlam, @fab_lamhri,"
                                + " @fab_lamhrf, @fab_borda, @fab_fundo, @fab_parede, @fab_totresina, @fab_totroving, @fab_resinabar, @fab_laminador, "
                                + "@fab_temp,"
                                + " @fab_clima, @fab_obslam, @fab_dtacab, @fab_acabhri, @fab_acabhrf, @fab_reparo1, @fab_reparo2, @fab_reparo3, @fab_reparo4, @fab_reparo5,"
                                + " @fab_reparo6, @fab_reparo7, @fab_reparo8, @fab_reparo9, @fab_reparo10, @fab_clicod, @fab_dtinst, @fab_instalador, @fab_obsinst, "
                                + "@fab_molde, @fab_totgel, @fab_laminador2)", Conn, objTransacao);
                            cmd.Parameters.AddWithValue("fab_numserie", objFabPiscina.fab_numserie);
                            cmd.Parameters.AddWithValue("fab_dtpint", objFabPiscina.fab_dtpint);
                            cmd.Parameters.AddWithValue("fab_pinthri", objFabPiscina.fab_pinthri);
                            cmd.Parameters.AddWithValue("fab_pinthrf", objFabPiscina.fab_pinthrf);
                            cmd.Parameters.AddWithValue("fab_estcod", objFabPiscina.fab_estcod);
                            cmd.Parameters.AddWithValue("fab_ngrupo", objFabPiscina.fab_ngrupo);
                            cmd.Parameters.AddWithValue("fab_nsgrup", objFabPiscina.fab_nsgrup);
                            cmd.Parameters.AddWithValue("fab_gel", objFabPiscina.fab_gel);
                            cmd.Parameters.AddWithValue("fab_pintor", objFabPiscina.fab_pintor);
                            cmd.Parameters.AddWithValue("fab_dtlam", objFabPiscina.fab_dtlam);
                            cmd.Parameters.AddWithValue("fab_lamhri", objFabPiscina.fab_lamhri);
                            cmd.Parameters.AddWithValue("fab_lamhrf", objFabPiscina.fab_lamhrf);
                            cmd.Parameters.AddWithValue("fab_borda", objFabPiscina.fab_borda);
                            cmd.Parameters.AddWithValue("fab_fundo", objFabPiscina.fab_fundo);
                            cmd.Parameters.AddWithValue("fab_parede", objFabPiscina.fab_parede);
                            cmd.Parameters.AddWithValue("fab_totresina", objFabPiscina.fab_totresina);
                            cmd.Parameters.AddWithValue("fab_totroving", objFabPiscina.fab_totroving);
                            cmd.Parameters.AddWithValue("fab_resinabar", objFabPiscina.fab_resinabar);
                            cmd.Parameters.AddWithValue("fab_laminador", objFabPiscina.fab_laminador);
                            // Npgsql binds parameters by name, so fab_laminador2 matches the last
                            // column even though it is added here out of column order.
                            cmd.Parameters.AddWithValue("fab_laminador2", objFabPiscina.fab_laminador2);
                            cmd.Parameters.AddWithValue("fab_temp", objFabPiscina.fab_temp);
                            cmd.Parameters.AddWithValue("fab_clima", objFabPiscina.fab_clima);
                            cmd.Parameters.AddWithValue("fab_obslam", objFabPiscina.fab_obslam);
                            cmd.Parameters.AddWithValue("fab_dtacab", objFabPiscina.fab_dtacab);
                            cmd.Parameters.AddWithValue("fab_acabhri", objFabPiscina.fab_acabhri);
                            cmd.Parameters.AddWithValue("fab_acabhrf", objFabPiscina.fab_acabhrf);
                            cmd.Parameters.AddWithValue("fab_reparo1", objFabPiscina.fab_reparo1);
                            cmd.Parameters.AddWithValue("fab_reparo2", objFabPiscina.fab_reparo2);
                            cmd.Parameters.AddWithValue("fab_reparo3", objFabPiscina.fab_reparo3);
                            cmd.Parameters.AddWithValue("fab_reparo4", objFabPiscina.fab_reparo4);
                            cmd.Parameters.AddWithValue("fab_reparo5", objFabPiscina.fab_reparo5);
                            cmd.Parameters.AddWithValue("fab_reparo6", objFabPiscina.fab_reparo6);
                            cmd.Parameters.AddWithValue("fab_reparo7", objFabPiscina.fab_reparo7);
                            cmd.Parameters.AddWithValue("fab_reparo8", objFabPiscina.fab_reparo8);
                            cmd.Parameters.AddWithValue("fab_reparo9", objFabPiscina.fab_reparo9);
                            cmd.Parameters.AddWithValue("fab_reparo10", objFabPiscina.fab_reparo10);
                            cmd.Parameters.AddWithValue("fab_clicod", objFabPiscina.fab_clicod);
                            cmd.Parameters.AddWithValue("fab_dtinst", objFabPiscina.fab_dtinst);
                            cmd.Parameters.AddWithValue("fab_instalador", objFabPiscina.fab_instalador);
                            cmd.Parameters.AddWithValue("fab_obsinst", objFabPiscina.fab_obsinst);
                            cmd.Parameters.AddWithValue("fab_molde", objFabPiscina.fab_molde);
                            cmd.Parameters.AddWithValue("fab_totgel", objFabPiscina.fab_totgel);
                            cmd.ExecuteScalar();


                            // Each fab_piscina row adds one to m_nrusado of the moldes row whose
                            // m_cod equals fab_molde, and sets m_ultuso to fab_dtpint. If no
                            // moldes row matches, nothing changes and no error is raised, so the
                            // finish still commits.
                            cmd = new NpgsqlCommand("UPDATE moldes SET m_nrusado=m_nrusado + 1, m_ultuso=@data WHERE m_cod=@molde", Conn, objTransacao);
                            cmd.Parameters.AddWithValue("data", objFabPiscina.fab_dtpint);
                            cmd.Parameters.AddWithValue("molde", objFabPiscina.fab_molde);
                            cmd.ExecuteScalar();
                        }

                        // An empty jsonString skips the log row; a null one still passes this
                        // test.
                        if (jsonString != "")
                        {
                            cmd = new NpgsqlCommand("INSERT INTO fabric_json (data, json) VALUES (@data, @json)", Conn, objTransacao);
                            // The log row is stamped with the application's local clock, not with
                            // a date from the order.
                            cmd.Parameters.AddWithValue("data", DateTime.Now);
                            cmd.Parameters.AddWithValue("json", jsonString);
                            cmd.ExecuteScalar();
                        }

                // wsql runs verbatim inside the transaction, after the fixed statements and before
                // the stock registration, so its changes commit or roll back with them. Unlike
                // excluiOrdemProducao and cadastraOrdemProducao, this method does not check wsql
                // for an empty string.
                cmd = new NpgsqlCommand(wsql, Conn, objTransacao);
                cmd.ExecuteScalar();

                // The order is committed only once its stock movement is registered, so a failed
                // movement leaves the order as it was.
                string wMensagem = DB_Movest.cadastraMovimentacao(objListMovest,"",con);
                // Any result other than exactly "OK" counts as failure and is returned as the
                // message.
                if (wMensagem == "OK")
                {
                    objTransacao.Commit();
                    return "OK";
                }
                else
                {
                    objTransacao.Rollback();
                    return wMensagem;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Rollback undoes every statement already run in this transaction, including the
                // fabric update and any lot, fab_piscina, moldes or JSON rows.
                objTransacao.Rollback();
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
        /// Reopens an order in one transaction: deletes its stock movements, resets fb_pronto to
        /// 'N' and clears fb_datater, and writes a hist_usuario entry under fb_usunome. A failure
        /// in any step leaves the movements, the order and the history as they were.
        /// </summary>
        public static string liberaOrdem(CL_Fabric objFabric, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            Conn.Open();
            NpgsqlTransaction objTransacao = Conn.BeginTransaction();
            try
            {

                // Movements of an order are the movest rows with mov_serie 'OP' and mov_nfisc
                // equal to the order code; this removes all of them for fb_cod.
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM movest WHERE mov_serie='OP' AND mov_nfisc=@fb_cod ", Conn, objTransacao);
                cmd.Parameters.AddWithValue("fb_cod", objFabric.fb_cod);
                cmd.ExecuteScalar();
                
                // These two columns are two of the three that finalizaOrdemProducao sets; fb_serie
                // keeps whatever value finishing wrote.
                cmd = new NpgsqlCommand("UPDATE fabric SET fb_pronto='N', fb_datater=null WHERE fb_cod=@fb_cod", Conn, objTransacao);
                cmd.Parameters.AddWithValue("fb_cod", objFabric.fb_cod);
                cmd.ExecuteScalar();

                cmd = new NpgsqlCommand("INSERT INTO hist_usuario (h_data, h_usuario, h_arquivo, h_descrica) VALUES (@h_data, @h_usuario, @h_arquivo, @h_descrica)", Conn, objTransacao);
                cmd.Parameters.AddWithValue("h_data", DateTime.Now);
                cmd.Parameters.AddWithValue("h_usuario", objFabric.fb_usunome);
                cmd.Parameters.AddWithValue("h_arquivo", "fabric, movest");
                // The description carries the order code, so order 42 gives "Liberação da ordem:
                // 42".
                cmd.Parameters.AddWithValue("h_descrica", "Liberação da ordem: " + objFabric.fb_cod);
                cmd.ExecuteScalar();

                objTransacao.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                objTransacao.Rollback();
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
        /// Inserts one fabric_json row stamped with the current time, as a single statement with no
        /// transaction. finalizaOrdemProducao runs the same insert inside its transaction when it
        /// is given a non-empty JSON string.
        /// </summary>
        public static string gravaJsonFabric(string json, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            Conn.Open();
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO fabric_json (data, json) VALUES (@data, @json)", Conn);
                cmd.Parameters.AddWithValue("data", DateTime.Now);
                cmd.Parameters.AddWithValue("json", json);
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

        /// <summary>
        /// Lists orders joined with particip on fb_clicod = p_cod and sorted by fb_datafab. tpdata
        /// "FABRIC" filters the inclusive range dataI..dataF on fb_datafab, and any other value
        /// filters it on fb_datater. tprelat "F" keeps rows with fb_datater set, "P" keeps rows
        /// without it, and any other value keeps both. Returns an empty list when nothing matches
        /// and null on error.
        /// </summary>
        public static List<CL_Fabric> buscarListaOP(DateTime dataI, DateTime dataF, string estcod, string tprelat, string tpdata, string obs, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                CONEXAO = montaDAO(CONEXAO);
                Conn = new NpgsqlConnection(CONEXAO);

                // fb_cod > 0 gives the WHERE clause a first condition, so each optional filter
                // below can be appended starting with AND.
                string wsql = "SELECT * FROM fabric LEFT JOIN particip ON fb_clicod=p_cod WHERE fb_cod > 0";
                if (tpdata == "FABRIC")
                {
                    wsql += " AND fb_datafab >=@dataI and fb_datafab<=@dataF";
                }
                else
                {
                    wsql += " AND fb_datater >=@dataI and fb_datater<=@dataF";
                }
                if (obs != "")
                {
                    // fb_obs is upper-cased but the pattern is not, so obs matches only if its
                    // letters are already upper case. The % added around it below turns the test
                    // into a contains search: obs "ABC" becomes "%ABC%".
                    wsql += " AND UPPER(fb_obs) LIKE @obs";
                }
                if (estcod != "")
                {
                    wsql += " AND est_cod=@estcod";
                }
                if (tprelat == "F")
                {
                    wsql += " AND fb_datater is not null";
                }
                else if (tprelat == "P")
                {
                    wsql += " AND fb_datater is null";
                }
                // Example: tpdata "FABRIC", obs "", estcod "" and tprelat "P" give "... WHERE
                // fb_cod > 0 AND fb_datafab >=@dataI and fb_datafab<=@dataF AND fb_datater is null
                // ORDER BY fb_datafab".
                wsql += " ORDER BY fb_datafab";
                List<CL_Fabric> objLista = new List<CL_Fabric>();

                NpgsqlCommand cmd = new NpgsqlCommand(wsql, Conn);
                // All four parameters are added whether or not their clause was appended to wsql.
                cmd.Parameters.AddWithValue("estcod", estcod);
                cmd.Parameters.AddWithValue("dataI", dataI);
                cmd.Parameters.AddWithValue("dataF", dataF);
                cmd.Parameters.AddWithValue("obs", "%" + obs + "%");
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        objLista.Add(new CL_Fabric(dr));
                    }
                    dr.Close();
                    return objLista;
                }
                return objLista;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // null here, versus the empty list returned when no row matches, lets callers tell
                // an error from an empty result.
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
        /// Loads one order by fb_cod together with its particip columns. Returns only the first row
        /// read, or null when no row matches or on error.
        /// </summary>
        public static CL_Fabric buscaIdOrdemProducao(int id, string con)
        {

            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM fabric LEFT JOIN particip ON fb_clicod=p_cod WHERE fb_cod=@fb_cod", Conn);
            cmd.Parameters.AddWithValue("fb_cod", id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Fabric(dr);
                    }
                }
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
        /// Deletes an order in one transaction: its fabric row, the naovenda rows whose est_nfvda
        /// equals the code and whose est_servda is 'IND', and then the caller's wsql if it is
        /// non-empty. If any step fails, all of them are undone.
        /// </summary>
        public static string excluiOrdemProducao(CL_Fabric objFabric, string wsql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            Conn.Open();
            NpgsqlTransaction objTransacao = Conn.BeginTransaction();
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM fabric WHERE fb_cod=@fb_cod ", Conn, objTransacao);
                cmd.Parameters.AddWithValue("fb_cod", objFabric.fb_cod);
                cmd.ExecuteScalar();

                cmd = new NpgsqlCommand("DELETE FROM naovenda WHERE est_nfvda=@fb_cod and est_servda='IND'", Conn, objTransacao);
                cmd.Parameters.AddWithValue("fb_cod", objFabric.fb_cod);
                cmd.ExecuteScalar();

                // An empty wsql skips the extra statement; a failing one rolls back both deletes.
                if (wsql != "")
                {
                    cmd = new NpgsqlCommand(wsql, Conn, objTransacao);
                    cmd.ExecuteScalar();
                }

                objTransacao.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                objTransacao.Rollback();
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
        /// Overwrites the editable columns of the fabric row with objFabric.fb_cod as a single
        /// statement with no transaction. fb_clicod, fb_molde and fb_serie are left unchanged. "OK"
        /// is returned even when no row has that code, because the affected row count is not
        /// checked.
        /// </summary>
        public static string alteraOrdemProducao(CL_Fabric objFabric, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Open sits inside the try here, so a connection failure is logged and returned as
                // text.
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE fabric SET est_cod=@est_cod, fb_qtdade=@fb_qtdade, fb_pronto=@fb_pronto, est_nome=@est_nome, est_nome2=@est_nome2, fb_tipofab=@fb_tipofab, fb_tipo=@fb_tipo, fb_terceir=@fb_terceir, fb_datafab=@fb_datafab, fb_datater=@fb_datater, fb_obs=@fb_obs, fb_clinome=@fb_clinome, fb_origem=@fb_origem WHERE fb_cod=@fb_cod", Conn);
                cmd.Parameters.AddWithValue("fb_cod", objFabric.fb_cod);
                cmd.Parameters.AddWithValue("est_cod", objFabric.est_cod);
                cmd.Parameters.AddWithValue("fb_qtdade", objFabric.fb_qtdade);
                cmd.Parameters.AddWithValue("fb_pronto", objFabric.fb_pronto);
                cmd.Parameters.AddWithValue("est_nome", objFabric.est_nome);
                cmd.Parameters.AddWithValue("est_nome2", objFabric.est_nome2);
                cmd.Parameters.AddWithValue("fb_tipofab", objFabric.fb_tipofab);
                cmd.Parameters.AddWithValue("fb_tipo", objFabric.fb_tipo);
                cmd.Parameters.AddWithValue("fb_terceir", objFabric.fb_terceir);
                cmd.Parameters.AddWithValue("fb_datafab", objFabric.fb_datafab);
                cmd.Parameters.AddWithValue("fb_datater", objFabric.fb_datater);
                cmd.Parameters.AddWithValue("fb_obs", objFabric.fb_obs);
                cmd.Parameters.AddWithValue("fb_clinome", objFabric.fb_clinome);
                cmd.Parameters.AddWithValue("fb_origem", objFabric.fb_origem);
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

        /// <summary>
        /// Creates an order in one transaction: inserts the fabric row using the fb_cod already set
        /// in objFabric, one naovenda row for each list item, and then the caller's wsql if it is
        /// non-empty. No code is generated here; buscacod gives the highest existing fb_cod plus
        /// one. fb_datater is not written, so a new order starts without it.
        /// </summary>
        public static string cadastraOrdemProducao(CL_Fabric objFabric, string wsql, List<CL_Naovenda> objListNaoVenda, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            Conn.Open();
            NpgsqlTransaction objTransacao = Conn.BeginTransaction();
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO fabric (fb_cod, est_cod, "
                        + "fb_qtdade, fb_pronto, est_nome, est_nome2, "
                        + "fb_tipofab, fb_tipo, fb_terceir, "
                        + "fb_datafab, fb_clinome, "
                        + "fb_obs, fb_clicod, fb_origem, fb_molde, fb_serie) "
                        + "VALUES (@fb_cod, @est_cod, "
                        + "@fb_qtdade, @fb_pronto, @est_nome, @est_nome2, "
                        + "@fb_tipofab, @fb_tipo, @fb_terceir, "
                        + "@fb_datafab, @fb_clinome, "
                        + "@fb_obs, @fb_clicod, @fb_origem, @fb_molde, @fb_serie)", Conn, objTransacao);
                cmd.Parameters.AddWithValue("fb_cod", objFabric.fb_cod);
                cmd.Parameters.AddWithValue("est_cod", objFabric.est_cod);
                cmd.Parameters.AddWithValue("fb_qtdade", objFabric.fb_qtdade);
                cmd.Parameters.AddWithValue("fb_pronto", objFabric.fb_pronto);
                cmd.Parameters.AddWithValue("est_nome", objFabric.est_nome);
                cmd.Parameters.AddWithValue("est_nome2", objFabric.est_nome2);
                cmd.Parameters.AddWithValue("fb_tipofab", objFabric.fb_tipofab);
                cmd.Parameters.AddWithValue("fb_tipo", objFabric.fb_tipo);
                cmd.Parameters.AddWithValue("fb_terceir", objFabric.fb_terceir);
                cmd.Parameters.AddWithValue("fb_datafab", objFabric.fb_datafab);
                cmd.Parameters.AddWithValue("fb_obs", objFabric.fb_obs);
                cmd.Parameters.AddWithValue("fb_clinome", objFabric.fb_clinome);
                cmd.Parameters.AddWithValue("fb_clicod", objFabric.fb_clicod);
                cmd.Parameters.AddWithValue("fb_origem", objFabric.fb_origem);
                cmd.Parameters.AddWithValue("fb_molde", objFabric.fb_molde);
                cmd.Parameters.AddWithValue("fb_serie", objFabric.fb_serie);
                cmd.ExecuteScalar();

                // An empty list inserts no naovenda rows. A null list throws inside the try, so
                // the fabric insert is rolled back and the exception text is returned.
                foreach (var item in objListNaoVenda)
                {
                    cmd = new NpgsqlCommand("INSERT INTO naovenda (est_clicod, est_clnome, est_cnpj, est_cod, est_data, est_fone, "
                        + "est_forma, est_tipo, est_iest, est_motivo, est_ngrupo, est_nome, est_nsgrup, est_obs, est_qtocpa, "
                        + "est_pcven, est_qtdade, est_tpprod, est_infsol, est_vend, est_servda, est_nfvda) "
                        + "VALUES (@est_clicod, @est_clnome, @est_cnpj, @est_cod, @est_data, @est_fone, "
                        + "@est_forma, @est_tipo, @est_iest, @est_motivo, @est_ngrupo, @est_nome, @est_nsgrup, @est_obs, @est_qtocpa, "
                        + "@est_pcven, @est_qtdade, @est_tpprod, @est_infsol, @est_vend, @est_servda, @est_nfvda)", Conn, objTransacao);
                    cmd.Parameters.AddWithValue("est_clicod", item.est_clicod);
                    cmd.Parameters.AddWithValue("est_clnome", item.est_clnome);
                    cmd.Parameters.AddWithValue("est_cnpj", item.est_cnpj);
                    cmd.Parameters.AddWithValue("est_cod", item.est_cod);
                    cmd.Parameters.AddWithValue("est_data", item.est_data);
                    cmd.Parameters.AddWithValue("est_fone", item.est_fone);
                    cmd.Parameters.AddWithValue("est_forma", item.est_forma);
                    cmd.Parameters.AddWithValue("est_tipo", item.est_tipo);
                    cmd.Parameters.AddWithValue("est_iest", item.est_iest);
                    cmd.Parameters.AddWithValue("est_motivo", item.est_motivo);
                    cmd.Parameters.AddWithValue("est_ngrupo", item.est_ngrupo);
                    cmd.Parameters.AddWithValue("est_nome", item.est_nome);
                    cmd.Parameters.AddWithValue("est_nsgrup", item.est_nsgrup);
                    cmd.Parameters.AddWithValue("est_obs", item.est_obs);
                    cmd.Parameters.AddWithValue("est_qtocpa", item.est_qtocpa);
                    cmd.Parameters.AddWithValue("est_pcven", item.est_pcven);
                    cmd.Parameters.AddWithValue("est_qtdade", item.est_qtdade);
                    cmd.Parameters.AddWithValue("est_tpprod", item.est_tpprod);
                    cmd.Parameters.AddWithValue("est_infsol", item.est_infsol);
                    cmd.Parameters.AddWithValue("est_vend", item.est_vend);
                    cmd.Parameters.AddWithValue("est_servda", item.est_servda);
                    // est_nfvda is the column that excluiOrdemProducao matches against the order
                    // code when it deletes naovenda rows.
                    cmd.Parameters.AddWithValue("est_nfvda", item.est_nfvda);
                    cmd.ExecuteScalar();
                }

                // wsql runs last, so a failure there also undoes the fabric and naovenda inserts.
                if (wsql != "")
                {
                    cmd = new NpgsqlCommand(wsql, Conn, objTransacao);
                    cmd.ExecuteScalar();
                }

                objTransacao.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                objTransacao.Rollback();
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
