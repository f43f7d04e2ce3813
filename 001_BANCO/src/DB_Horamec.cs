/*
 * Data access for mechanic time markings stored in the horamec table, with joins to particip,
 * tpserv and mecanico. Each public method rebuilds CONEXAO from the con argument through
 * DB_Funcoes.DesmontaConexao and montaDAO, and only then assigns a new connection to the shared
 * static Conn. It opens Conn, runs its SQL and closes Conn in a finally block. Reads turn each
 * reader row into a CL_Horamec. gravaMarcacao opens a marking and stores its code on the mechanic,
 * and gravaFinalMarcacao later closes the marking and clears those mechanic fields, both inside
 * one transaction each. Writes return "OK" or the exception text, and reads return null on
 * failure.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Static query helpers that build on the CONEXAO connection string handled through the Conexao
    /// base class.
    /// </summary>
    public class DB_Horamec : Conexao
    {
        /// <summary>
        /// Shared by every method. Each call replaces it with a fresh connection, so it only refers
        /// to the connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Loads the marking whose h_cod equals nrmarc, joined with its client, service type and
        /// mechanic rows. It returns null when no row matches or when an exception is logged
        /// through gravaErro.
        /// </summary>
        public static CL_Horamec buscaMarcacao(int nrmarc, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            // Because of the LEFT JOINs, a marking whose client, service type or mechanic code has
            // no matching row is still returned, with those joined columns null.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM horamec LEFT JOIN particip ON h_codcli=p_cod LEFT JOIN tpserv ON h_tpserv=ts_cod LEFT JOIN mecanico ON h_meccod=mec_cod WHERE h_cod=@h_cod ", Conn);
            cmd.Parameters.AddWithValue("h_cod", nrmarc);

            try
            {

                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Only the first row is read. h_cod is expected to pick out a single
                        // marking.
                        return new CL_Horamec(dr);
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists markings filtered by any combination of date range, mechanic, service order and
        /// service type, ordered by h_data. It returns an empty list when nothing matches and null
        /// when the query throws.
        /// </summary>
        public static List<CL_Horamec> PesquisaMarcacoes(DateTime dataI, DateTime dataF,
            int meccod, int oscod, string tpserv, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            System.Collections.Generic.List<CL_Horamec> doc = new System.Collections.Generic.List<CL_Horamec>();
            CL_Horamec rgn = null;

            string sql = "SELECT * FROM horamec LEFT JOIN particip ON h_codcli=p_cod LEFT JOIN tpserv ON h_tpserv=ts_cod ";
            sql += "LEFT JOIN mecanico ON h_meccod=mec_cod";
            // "h_cod > 0" gives every optional filter below a WHERE clause to join with "and".
            // Rows with a code of zero or less are never listed.
            sql += " WHERE h_cod > 0";
            // A date whose short-date text is "01/01/0001" adds no bound. DateTime.MinValue
            // renders that way under a day/month or month/day culture. For example, passing
            // default(DateTime) for both dates lists markings of every date.
            if (dataI.ToShortDateString() != "01/01/0001")
            {
                sql += " and h_data >=@dataI";
            }
            if (dataF.ToShortDateString() != "01/01/0001")
            {
                sql += " and h_data <=@dataF";
            }
            // Zero means no filter for meccod and oscod, and an empty string means no filter for
            // tpserv. For example, meccod 3 with oscod 0 and tpserv "" gives "... WHERE h_cod > 0
            // and h_meccod=@meccod ORDER BY h_data".
            if (meccod != 0)
            {
                sql += " and h_meccod=@meccod";
            }
            if (oscod != 0)
            {
                sql += " AND h_oserv=@oscod";
            }
            if (tpserv != "")
            {
                sql += " and h_tpserv=@tpserv";
            }
            sql += " ORDER BY h_data";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            // All five values are bound even when their clause was not appended to the SQL.
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            cmd.Parameters.AddWithValue("meccod", meccod);
            cmd.Parameters.AddWithValue("oscod", oscod);
            cmd.Parameters.AddWithValue("tpserv", tpserv);

            try
            {

                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        rgn = new CL_Horamec(dr);
                        doc.Add(rgn);
                    }
                    return doc;
                }
                else
                {
                    return doc;
                }
            }
            catch (Exception e)
            {
                // Unlike buscaMarcacao, the message is kept only in a local and not written
                // through gravaErro. The caller just receives null.
                string err = e.Message.ToString();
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
        /// Totals productive hours (h_produ) and overtime (h_hextra) per mechanic for markings
        /// whose h_data lies between datai and dataf inclusive. meccod 0 includes every mechanic.
        /// The rows come back ordered by mechanic name.
        /// </summary>
        public static List<CL_Horamec> PesquisaProdutividade(DateTime datai, DateTime dataf, int meccod, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            System.Collections.Generic.List<CL_Horamec> doc = new System.Collections.Generic.List<CL_Horamec>();
            CL_Horamec rgn = null;

            string sql = "select mec_cod, mec_nome, ";
            // The CASE conditions repeat the WHERE range, so every summed row is already inside
            // it. The sums are therefore plain totals over the period.
            sql += "SUM(CASE WHEN h_data >= @datai and h_data <= @dataf THEN h_produ END) as produtivo, ";
            sql += "SUM(CASE WHEN h_data >= @datai and h_data <= @dataf THEN h_hextra END) as horaextra ";
            // With the left join, markings whose h_meccod has no mecanico row are grouped together
            // under a null mec_cod and mec_nome.
            sql += "from horamec left join mecanico on mec_cod=h_meccod ";

            sql += "where ";
            sql += "h_data >= @datai and h_data <= @dataf ";
            if (meccod != 0)
            {
                sql += "and h_meccod=@meccod ";
            }
            sql += "group by mec_cod,mec_nome ";
            sql += "order by mec_nome ";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);

            cmd.Parameters.AddWithValue("dataI", datai);
            cmd.Parameters.AddWithValue("dataF", dataf);
            cmd.Parameters.AddWithValue("meccod", meccod);

            try
            {

                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Each reader row carries only mec_cod, mec_nome, produtivo and horaextra,
                        // and is still passed to the same CL_Horamec(dr) constructor used for full
                        // horamec rows.
                        rgn = new CL_Horamec(dr);
                        doc.Add(rgn);
                    }
                    return doc;
                }
                else
                {
                    return doc;
                }
            }
            catch (Exception e)
            {
                string err = e.Message.ToString();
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
        /// Rewrites the end date, end time and h_tempore of an existing marking by h_cod. It leaves
        /// the mecanico row untouched and uses no transaction, unlike gravaFinalMarcacao.
        /// </summary>
        public static string gravaFinalMarcacaoAlteracao(CL_Horamec objHoramec, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            // Open is called before the try. A failure to connect therefore propagates to the
            // caller instead of being logged and returned as text.
            Conn.Open();

            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE horamec SET h_datafim=@h_datafim, h_fim=@h_fim, h_tempore=@h_tempore WHERE h_cod=@h_cod", Conn);

                cmd.Parameters.AddWithValue("h_cod", objHoramec.h_cod);
                cmd.Parameters.AddWithValue("h_datafim", objHoramec.h_datafim);
                cmd.Parameters.AddWithValue("h_fim", objHoramec.h_fim);
                cmd.Parameters.AddWithValue("h_tempore", objHoramec.h_tempore);
                // ExecuteScalar runs the UPDATE. Its result is ignored, and success is reported
                // only by the "OK" string.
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Inserts a marking that already has both its start and its end in one row. It does not
        /// set the mechanic's current-work fields the way gravaMarcacao does.
        /// </summary>
        public static string gravaMarcacaoPosterior(CL_Horamec objHoramec, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO horamec (h_data, h_meccod, h_tpserv, h_inicio, h_datainic, h_codcli, h_oserv, h_requis, h_datafim, h_fim, h_tempore) VALUES (@h_data, @h_meccod, @h_tpserv, @h_inicio, @h_datainic, @h_codcli, @h_oserv, @h_requis, @h_datafim, @h_fim, @h_tempore) RETURNING h_cod", Conn);

                cmd.Parameters.AddWithValue("h_data", objHoramec.h_data);
                cmd.Parameters.AddWithValue("h_meccod", objHoramec.h_meccod);
                cmd.Parameters.AddWithValue("h_tpserv", objHoramec.h_tpserv);
                cmd.Parameters.AddWithValue("h_inicio", objHoramec.h_inicio);
                cmd.Parameters.AddWithValue("h_datainic", objHoramec.h_datainic);
                cmd.Parameters.AddWithValue("h_codcli", objHoramec.h_codcli);
                cmd.Parameters.AddWithValue("h_oserv", objHoramec.h_oserv);
                cmd.Parameters.AddWithValue("h_requis", objHoramec.h_requis);
                cmd.Parameters.AddWithValue("h_datafim", objHoramec.h_datafim);
                cmd.Parameters.AddWithValue("h_fim", objHoramec.h_fim);
                cmd.Parameters.AddWithValue("h_tempore", objHoramec.h_tempore);
                // The code produced by RETURNING h_cod is discarded here, so objHoramec.h_cod is
                // not updated, unlike in gravaMarcacao.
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
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists markings filtered by mechanic, service order and a date string, ordered by h_data.
        /// Zero codes, an empty date and the blank masked date "  /  /" all mean no filter. With no
        /// filter at all, no WHERE is emitted.
        /// </summary>
        public static List<CL_Horamec> listar(int meccod, int oscod, string data, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            System.Collections.Generic.List<CL_Horamec> doc = new System.Collections.Generic.List<CL_Horamec>();
            CL_Horamec rgn = null;

            string sql = "SELECT * FROM horamec LEFT JOIN particip ON h_codcli=p_cod LEFT JOIN tpserv ON h_tpserv=ts_cod ";
            sql += "LEFT JOIN mecanico ON h_meccod=mec_cod ";
            // WHERE is added only if at least one filter follows. Each later clause decides
            // between a leading "AND" and none from the filters before it.
            if (meccod != 0 || oscod != 0 || (data != "" && data != "  /  /"))
            {
                sql += "WHERE ";
            }
            if (meccod != 0)
            {
                // The integer codes are written into the SQL text directly, while the date goes
                // through the @data parameter. For example, meccod 0, oscod 15 and a date give
                // "WHERE  h_oserv=15  AND h_data=CAST(@data AS date)".
                sql += " h_meccod=" + meccod.ToString().Trim() + " ";
            }
            if (oscod != 0)
            {
                if (meccod != 0)
                {
                    sql += " AND h_oserv=" + oscod.ToString().Trim() + " ";
                }
                else
                {
                    sql += " h_oserv=" + oscod.ToString().Trim() + " ";
                }
            }
            // A null data passes both inequality tests, so the clause is added and @data is bound
            // as DBNull. The comparison h_data = NULL then matches no rows.
            if (data != "" && data != "  /  /")
            {
                if (oscod != 0 || meccod != 0)
                {
                    sql += " AND h_data=CAST(@data AS date) ";
                }
                else
                {
                    sql += " h_data=CAST(@data AS date) ";
                }
            }
            sql += " ORDER BY h_data";


            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            // @data is bound on every call, even when the date clause was not appended.
            cmd.Parameters.AddWithValue("data", (object)data ?? DBNull.Value);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        rgn = new CL_Horamec(dr);
                        doc.Add(rgn);
                    }
                    return doc;
                }
                else
                {
                    return doc;
                }
            }
            catch (Exception e)
            {
                string err = e.Message.ToString();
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
        /// Closes an open marking. In one transaction it writes the marking's end fields and resets
        /// the mechanic's mec_ostrab, mec_hrinic and mec_nrmarc to 0 and mec_dtinic to null. This
        /// undoes what gravaMarcacao stored, so either both rows change or neither does.
        /// </summary>
        public static string gravaFinalMarcacao(CL_Horamec objHoramec, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            using (NpgsqlTransaction sql_txn = Conn.BeginTransaction())
            {
                try
                {
                    NpgsqlCommand cmd = new NpgsqlCommand("UPDATE horamec SET h_datafim=@h_datafim, h_fim=@h_fim, h_tempore=@h_tempore WHERE h_cod=@h_cod", Conn, sql_txn);

                    cmd.Parameters.AddWithValue("h_cod", objHoramec.h_cod);
                    cmd.Parameters.AddWithValue("h_datafim", objHoramec.h_datafim);
                    cmd.Parameters.AddWithValue("h_fim", objHoramec.h_fim);
                    cmd.Parameters.AddWithValue("h_tempore", objHoramec.h_tempore);

                    cmd.ExecuteScalar();

                    // The mechanic is found through objHoramec.h_meccod, so the caller's object
                    // must carry the mechanic of the marking being closed.
                    NpgsqlCommand cmd1 = new NpgsqlCommand("UPDATE mecanico SET mec_ostrab=@mec_ostrab, mec_dtinic=@mec_dtinic, mec_hrinic=@mec_hrinic, mec_nrmarc=@mec_nrmarc WHERE mec_cod=@mec_cod", Conn, sql_txn);

                    cmd1.Parameters.AddWithValue("mec_cod", objHoramec.h_meccod);
                    cmd1.Parameters.AddWithValue("mec_ostrab", 0);
                    cmd1.Parameters.AddWithValue("mec_dtinic", DBNull.Value);
                    cmd1.Parameters.AddWithValue("mec_hrinic", 0);
                    cmd1.Parameters.AddWithValue("mec_nrmarc", 0);

                    cmd1.ExecuteScalar();

                    sql_txn.Commit();
                    return "OK";

                }
                catch (Exception e)
                {
                    DB_Funcoes.gravaErro(e.ToString());
                    // Rollback discards the horamec update if the mecanico update fails, so a
                    // marking is never left closed while its mechanic still points at it.
                    sql_txn.Rollback();
                    return e.ToString();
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

        /// <summary>
        /// Opens a new marking. It inserts the start data, copies the generated h_cod back into
        /// objHoramec, and then records on the mechanic row the service order, start date, start
        /// time and this marking's code. Both writes run in one transaction.
        /// </summary>
        public static string gravaMarcacao(CL_Horamec objHoramec, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            using (NpgsqlTransaction sql_txn = Conn.BeginTransaction())
            {
                try
                {
                    NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO horamec (h_data, h_meccod, h_tpserv, h_inicio, h_datainic, h_codcli, h_oserv, h_requis) VALUES (@h_data, @h_meccod, @h_tpserv, @h_inicio, @h_datainic, @h_codcli, @h_oserv, @h_requis) RETURNING h_cod", Conn, sql_txn);

                    cmd.Parameters.AddWithValue("h_data", objHoramec.h_data);
                    cmd.Parameters.AddWithValue("h_meccod", objHoramec.h_meccod);
                    cmd.Parameters.AddWithValue("h_tpserv", objHoramec.h_tpserv);
                    cmd.Parameters.AddWithValue("h_inicio", objHoramec.h_inicio);
                    cmd.Parameters.AddWithValue("h_datainic", objHoramec.h_datainic);
                    cmd.Parameters.AddWithValue("h_codcli", objHoramec.h_codcli);
                    cmd.Parameters.AddWithValue("h_oserv", objHoramec.h_oserv);
                    cmd.Parameters.AddWithValue("h_requis", objHoramec.h_requis);

                    // ExecuteReader is used instead of ExecuteScalar so that RETURNING h_cod can
                    // be read back.
                    NpgsqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            // A null code becomes 0. In that case the mechanic's mec_nrmarc is
                            // also set to 0.
                            objHoramec.h_cod = dr["h_cod"] is DBNull ? 0 : Convert.ToInt32(dr["h_cod"]);

                            // The reader must be closed before the next command runs, because an
                            // Npgsql connection cannot run a second command while a reader is
                            // still open on it.
                            dr.Close();

                            NpgsqlCommand cmdi = new NpgsqlCommand("UPDATE mecanico SET mec_ostrab=@mec_ostrab, mec_dtinic=@mec_dtinic, mec_hrinic=@mec_hrinic, mec_nrmarc=@mec_nrmarc WHERE mec_cod=@mec_cod", Conn, sql_txn);

                            cmdi.Parameters.AddWithValue("mec_cod", objHoramec.h_meccod);
                            cmdi.Parameters.AddWithValue("mec_ostrab", objHoramec.h_oserv);
                            cmdi.Parameters.AddWithValue("mec_dtinic", objHoramec.h_datainic);
                            cmdi.Parameters.AddWithValue("mec_hrinic", objHoramec.h_inicio);
                            cmdi.Parameters.AddWithValue("mec_nrmarc", objHoramec.h_cod);

                            cmdi.ExecuteScalar();

                            sql_txn.Commit();
                            return "OK";
                        }
                        else
                        {
                            // These paths return without Commit, so the inserted marking is not
                            // committed.
                            return "Não foi possível identificar o próximo código";
                        }
                    }
                    else
                    {
                        return "Não foi possível identificar o próximo código";
                    }
                }
                catch (Exception e)
                {
                    DB_Funcoes.gravaErro(e.ToString());
                    sql_txn.Rollback();
                    return e.ToString();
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

        /// <summary>
        /// Predicts the next marking code as the highest h_cod plus one. For example, if the
        /// highest code is 41 it returns 42. An empty table gives 1, and a null top code or a
        /// logged exception gives 0.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);

            Conn = new NpgsqlConnection(CONEXAO);
            // Ordering by h_cod descending with LIMIT 1 reads only the largest existing code.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT h_cod FROM horamec ORDER BY h_cod DESC LIMIT 1", Conn);

            int retorno = 0;

            try
            {

                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The "+ 1" applies only to the converted value, not to the null branch,
                        // so a null code yields 0 rather than 1.
                        retorno = dr["h_cod"] is DBNull ? 0 : Convert.ToInt32(dr["h_cod"]) + 1;

                        return retorno;
                    }
                    else
                    {
                        return retorno;
                    }
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                return retorno;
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
