/*
 * Reads and writes the entregas delivery table and the sincr_entrega table of field app events on
 * PostgreSQL through Npgsql, mapping each row to CL_Entrega or CL_SincrEntrega. Every method first
 * passes con to DB_Funcoes.DesmontaConexao, then builds CONEXAO with montaDAO, replaces the shared
 * static Conn, opens it, and closes it in a finally block. Errors go to DB_Funcoes.gravaErro and
 * come back as a fallback value rather than being thrown. The multiple-delivery work runs in
 * order: buscaMultiplas finds paid candidates, buscaMultiplaAwb finds their uncredited siblings,
 * and atualizaMultiplas writes the result. Event sync uses confereMovEntrega and buscaNrTentativas
 * before gravaMovEntrega, which records the event and updates its delivery in one transaction.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Data access for the logistics deliveries (entregas) and for the delivery events read back
    /// from the field app (sincr_entrega). entregas.e_identreg is the courier (a mecanico code);
    /// sincr_entrega.e_identreg is the delivery (entregas.e_id) the event belongs to. Deliveries
    /// are read with their courier and recipient, as CL_Entrega needs. A date left at its default
    /// (01/01/0001) is stored as NULL.
    /// </summary>
    public class DB_Entrega : Conexao
    {
        /// <summary>
        /// Static and shared by every method of the class: each call replaces it with a new
        /// connection, and the finally blocks close whatever connection it holds at that moment.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Reserves and returns the next delivery code from the entregas sequence; 0 when it fails.
        /// </summary>
        public static int buscaID(string con)
        {
            // Calling nextval consumes the number even if no row is ever saved with it, so codes
            // taken this way and then dropped leave gaps in the sequence.
            return DB_Funcoes.buscaID("SELECT nextval(pg_get_serial_sequence('entregas', 'e_id'))", con);
        }

        /// <summary>
        /// altera 0 inserts the delivery (with its e_id when above zero, otherwise the next one) and
        /// returns "OK" followed by the code; 1 and 3 rewrite the row with this e_id; 2 deletes it.
        /// Those return "OK". Any failure returns the exception text.
        /// </summary>
        public static string gravaEntrega(CL_Entrega obj, int altera, string con)
        {
            string sql;

            // Only 0 inserts and only 2 deletes; every other value, not just 1 and 3, falls
            // through to the UPDATE branch.
            if (altera == 0)
            {
                // When @e_id is above zero the row keeps the caller's code; otherwise the sequence
                // supplies one. RETURNING e_id hands back whichever was used, so ExecuteScalar
                // below can report it. For example, a call with e_id 0 where the sequence yields
                // 1534 returns "OK1534".
                sql = "INSERT INTO entregas (e_id, e_awb, e_remetent, e_dataenco, e_datastat, e_dataentreg, e_rota, e_qtdvol, e_peso, e_status, e_diasprev, " +
                      "e_clicod, e_situac, e_modelo, e_identreg, e_vlrpago, e_vlrreceb, e_idrevista, e_edicao, e_etiqueta, e_abril, e_tres, e_anotadas, " +
                      "e_protocolo, e_reclamacoes, e_cidade) VALUES (CASE WHEN @e_id > 0 THEN @e_id ELSE nextval(pg_get_serial_sequence('entregas', 'e_id')) END, " +
                      "@e_awb, @e_remetent, @e_dataenco, @e_datastat, @e_dataentreg, @e_rota, @e_qtdvol, @e_peso, @e_status, @e_diasprev, @e_clicod, @e_situac, " +
                      "@e_modelo, @e_identreg, @e_vlrpago, @e_vlrreceb, @e_idrevista, @e_edicao, @e_etiqueta, @e_abril, @e_tres, @e_anotadas, @e_protocolo, " +
                      "@e_reclamacoes, @e_cidade) RETURNING e_id";
            }
            else if (altera == 2)
            {
                // The DELETE uses only @e_id, but all the parameters below are still bound. The
                // same set is shared by all three statements.
                sql = "DELETE FROM entregas WHERE e_id=@e_id";
            }
            else
            {
                // e_id is not in the SET list. An update can never change a delivery's code; it
                // only selects the row to rewrite.
                sql = "UPDATE entregas SET e_awb=@e_awb, e_remetent=@e_remetent, e_dataenco=@e_dataenco, e_datastat=@e_datastat, e_dataentreg=@e_dataentreg, " +
                      "e_rota=@e_rota, e_qtdvol=@e_qtdvol, e_peso=@e_peso, e_status=@e_status, e_diasprev=@e_diasprev, e_clicod=@e_clicod, e_situac=@e_situac, " +
                      "e_modelo=@e_modelo, e_identreg=@e_identreg, e_vlrpago=@e_vlrpago, e_vlrreceb=@e_vlrreceb, e_idrevista=@e_idrevista, e_edicao=@e_edicao, " +
                      "e_etiqueta=@e_etiqueta, e_abril=@e_abril, e_tres=@e_tres, e_anotadas=@e_anotadas, e_protocolo=@e_protocolo, " +
                      "e_reclamacoes=@e_reclamacoes, e_cidade=@e_cidade WHERE e_id=@e_id";
            }

            // The connection string is rebuilt on every call from con. DesmontaConexao must run
            // before montaDAO reads CONEXAO, and this same order is repeated in every method of
            // the class.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                // Bound for every statement, because INSERT, UPDATE and DELETE all reference
                // @e_id.
                cmd.Parameters.AddWithValue("e_id", obj.e_id);
                // Null text fields are stored as empty strings rather than NULL. Searches such as
                // buscaAwb therefore compare against '' for a missing AWB.
                cmd.Parameters.AddWithValue("e_awb", obj.e_awb ?? "");
                cmd.Parameters.AddWithValue("e_remetent", obj.e_remetent ?? "");
                // DateTime.MinValue is the unset marker. Sending DBNull here makes the column
                // NULL, which the IS NULL tests in consultaPgtoAwb rely on to tell delivered and
                // undelivered rows apart.
                cmd.Parameters.AddWithValue("e_dataenco", obj.e_dataenco == DateTime.MinValue ? (object)DBNull.Value : obj.e_dataenco);
                cmd.Parameters.AddWithValue("e_datastat", obj.e_datastat == DateTime.MinValue ? (object)DBNull.Value : obj.e_datastat);
                cmd.Parameters.AddWithValue("e_dataentreg", obj.e_dataentreg == DateTime.MinValue ? (object)DBNull.Value : obj.e_dataentreg);
                cmd.Parameters.AddWithValue("e_rota", obj.e_rota ?? "");
                cmd.Parameters.AddWithValue("e_qtdvol", obj.e_qtdvol);
                cmd.Parameters.AddWithValue("e_peso", obj.e_peso);
                cmd.Parameters.AddWithValue("e_status", obj.e_status ?? "");
                cmd.Parameters.AddWithValue("e_diasprev", obj.e_diasprev);
                cmd.Parameters.AddWithValue("e_clicod", obj.e_clicod);
                cmd.Parameters.AddWithValue("e_situac", obj.e_situac ?? "");
                cmd.Parameters.AddWithValue("e_modelo", obj.e_modelo ?? "");
                // The courier code comes from the E_idEntregador property, not from a field named
                // e_identreg, and is written into the e_identreg column.
                cmd.Parameters.AddWithValue("e_identreg", obj.E_idEntregador);
                cmd.Parameters.AddWithValue("e_vlrpago", obj.e_vlrpago);
                cmd.Parameters.AddWithValue("e_vlrreceb", obj.e_vlrreceb);
                cmd.Parameters.AddWithValue("e_idrevista", obj.e_idrevista);
                cmd.Parameters.AddWithValue("e_edicao", obj.e_edicao);
                cmd.Parameters.AddWithValue("e_etiqueta", obj.e_etiqueta);
                cmd.Parameters.AddWithValue("e_abril", obj.e_abril);
                cmd.Parameters.AddWithValue("e_tres", obj.e_tres);
                cmd.Parameters.AddWithValue("e_anotadas", obj.e_anotadas);
                cmd.Parameters.AddWithValue("e_protocolo", obj.e_protocolo);
                cmd.Parameters.AddWithValue("e_reclamacoes", obj.e_reclamacoes);
                cmd.Parameters.AddWithValue("e_cidade", obj.e_cidade ?? "");

                // Only the INSERT returns a value. The other statements run as non-queries, so
                // their callers get "OK" with no code appended.
                if (altera == 0)
                {
                    return "OK" + Convert.ToInt32(cmd.ExecuteScalar());
                }

                // An UPDATE or DELETE that matches no row still returns "OK", because the
                // affected-row count is not checked.
                cmd.ExecuteNonQuery();
                return "OK";
            }
            catch (Exception ex)
            {
                // The full exception text is both logged and returned. Callers tell success from
                // failure by checking whether the result starts with "OK".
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
        /// The delivery with this code, or null.
        /// </summary>
        public static CL_Entrega buscaEntregaId(int e_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The LEFT JOINs bring in the courier (mecanico) and recipient (particip) columns that
            // the CL_Entrega reader constructor consumes. A delivery with no courier or recipient
            // still comes back, with those columns NULL.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM entregas LEFT JOIN mecanico ON e_identreg=mec_cod LEFT JOIN particip ON e_clicod=p_cod WHERE e_id=@e_id", Conn);
            cmd.Parameters.AddWithValue("e_id", e_id);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // e_id is the key, so at most one row is read.
                if (dr.Read())
                {
                    return new CL_Entrega(dr);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // A query failure and a missing row both yield null, so callers cannot tell them
                // apart.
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
        /// The delivery with this AWB, courier and order date, or null.
        /// </summary>
        public static CL_Entrega buscaEntrega(string e_awb, int e_identreg, DateTime e_dataenco, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Several rows can match the AWB, courier and date. ORDER BY e_id makes the one
            // returned the oldest, that is, the lowest code.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM entregas LEFT JOIN mecanico ON e_identreg=mec_cod LEFT JOIN particip ON e_clicod=p_cod " +
                "WHERE e_awb=@e_awb AND e_identreg=@e_identreg AND e_dataenco=@e_dataenco ORDER BY e_id", Conn);
            cmd.Parameters.AddWithValue("e_awb", e_awb ?? "");
            cmd.Parameters.AddWithValue("e_identreg", e_identreg);
            // Only the date part is sent. A call with 15/03 14:30 matches rows whose e_dataenco is
            // 15/03.
            cmd.Parameters.AddWithValue("e_dataenco", e_dataenco.Date);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return new CL_Entrega(dr);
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
        /// The first delivery with this AWB that is not an extra-payment row, or null (also when
        /// the query fails).
        /// </summary>
        public static CL_Entrega buscaAwb(string e_awb, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Rows flagged e_pgtoextra = 'S' are skipped, and COALESCE lets rows with NULL in that
            // flag through. The lowest e_id among the rest is returned.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM entregas LEFT JOIN mecanico ON e_identreg=mec_cod LEFT JOIN particip ON e_clicod=p_cod " +
                "WHERE e_awb=@e_awb AND COALESCE(e_pgtoextra, '')<>'S' ORDER BY e_id", Conn);
            cmd.Parameters.AddWithValue("e_awb", e_awb ?? "");

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return new CL_Entrega(dr);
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
        /// Whether a delivery with this AWB exists. A failed query answers true, so an import
        /// skips the AWB rather than adding it twice.
        /// </summary>
        public static bool confereExisteAwb(string e_awb, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Counts every row with the AWB, including extra-payment rows that buscaAwb ignores.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM entregas WHERE e_awb=@e_awb", Conn);
            cmd.Parameters.AddWithValue("e_awb", e_awb ?? "");

            try
            {
                Conn.Open();
                object total = cmd.ExecuteScalar();

                // A null scalar is treated like an existing AWB, matching the fail-closed answer
                // in the catch block.
                if (total == null || Convert.ToInt32(total) > 0)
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
        /// Subscription rows (e_modelo "ASSINATURA") of courier e_identreg for city cidade (all
        /// cities when blank) ordered on data, by code. Null on failure.
        /// </summary>
        public static List<CL_Entrega> listarRevistas(int e_identreg, string cidade, DateTime data, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // e_dataenco is matched exactly against the date, so the result holds one day's
            // subscriptions for one courier.
            string sql = "SELECT * FROM entregas LEFT JOIN mecanico ON e_identreg=mec_cod LEFT JOIN particip ON e_clicod=p_cod " +
                         "WHERE e_modelo='ASSINATURA' AND e_identreg=@e_identreg AND e_dataenco=@data";

            // A blank or whitespace-only cidade adds no filter. The @cidade parameter is still
            // bound below and is simply unused.
            if (!string.IsNullOrWhiteSpace(cidade))
            {
                sql += " AND e_cidade=@cidade";
            }

            sql += " ORDER BY e_id";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("e_identreg", e_identreg);
            // Trimmed so that " SANTOS " matches a stored "SANTOS". The whitespace test above
            // already ran on the untrimmed value.
            cmd.Parameters.AddWithValue("cidade", (cidade ?? "").Trim());
            cmd.Parameters.AddWithValue("data", data.Date);

            List<CL_Entrega> list = new List<CL_Entrega>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    list.Add(new CL_Entrega(dr));
                }

                return list;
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
        /// Paid deliveries (a credit received between dataI and dataF) that are not themselves part
        /// of a multiple delivery nor an extra payment: the candidates whose credit may cover other
        /// deliveries of the same sender and recipient. Null on failure.
        /// </summary>
        public static List<CL_Entrega> buscaMultiplas(DateTime dataI, DateTime dataF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // e_vlrcredito > 0 with e_recebido in range picks rows paid in the period. An empty
            // e_multipla keeps rows not yet linked to another delivery, and the pgtoextra test
            // drops extra payments. The order follows payment date, then code.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM entregas LEFT JOIN mecanico ON e_identreg=mec_cod LEFT JOIN particip ON e_clicod=p_cod " +
                "WHERE e_vlrcredito > 0 AND e_recebido>=@dataI AND e_recebido<=@dataF AND COALESCE(e_multipla, '')='' " +
                "AND COALESCE(e_pgtoextra, '')<>'S' ORDER BY e_recebido, e_id", Conn);
            // Both bounds are date-only and the comparison is inclusive, so dataI 01/03 with dataF
            // 31/03 covers payments dated from the 1st to the 31st.
            cmd.Parameters.AddWithValue("dataI", dataI.Date);
            cmd.Parameters.AddWithValue("dataF", dataF.Date);

            List<CL_Entrega> list = new List<CL_Entrega>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    list.Add(new CL_Entrega(dr));
                }

                return list;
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
        /// Other deliveries of the same sender and recipient, ordered between dataI and dataF under
        /// a different AWB, that have received no credit yet. Null on failure.
        /// </summary>
        public static List<CL_Entrega> buscaMultiplaAwb(string e_remetent, string e_awb, int e_clicod, DateTime dataI, DateTime dataF, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Same sender and recipient but a different AWB, ordered in the window, with no credit
            // yet (NULL counts as 0) and no extra-payment flag. This is the set a paid delivery's
            // credit can be spread over.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM entregas LEFT JOIN mecanico ON e_identreg=mec_cod LEFT JOIN particip ON e_clicod=p_cod " +
                "WHERE e_remetent=@e_remetent AND e_clicod=@e_clicod AND e_awb<>@e_awb AND e_dataenco>=@dataI AND e_dataenco<=@dataF " +
                "AND COALESCE(e_vlrcredito, 0)=0 AND COALESCE(e_pgtoextra, '')<>'S' ORDER BY e_id", Conn);
            cmd.Parameters.AddWithValue("e_remetent", e_remetent ?? "");
            cmd.Parameters.AddWithValue("e_clicod", e_clicod);
            cmd.Parameters.AddWithValue("e_awb", e_awb ?? "");
            cmd.Parameters.AddWithValue("dataI", dataI.Date);
            cmd.Parameters.AddWithValue("dataF", dataF.Date);

            List<CL_Entrega> list = new List<CL_Entrega>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    list.Add(new CL_Entrega(dr));
                }

                return list;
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
        /// Runs sql (the update of the paid AWB) and then writes the credit fields of every
        /// delivery in objList, all in one transaction. Returns "OK" or the exception text.
        /// </summary>
        public static string atualizaMultiplas(List<CL_Entrega> objList, string sql, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Declared outside the try so the catch can roll back, and left null when Open fails
            // so no rollback is attempted then.
            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();

                // A blank sql skips the paid-AWB update, and only the per-delivery updates run.
                if (!string.IsNullOrWhiteSpace(sql))
                {
                    NpgsqlCommand cmdSql = new NpgsqlCommand(sql, Conn, trans);
                    cmdSql.ExecuteNonQuery();
                }

                // Each delivery is keyed by e_id. Only the six credit and situation columns
                // change; everything else on the row stays as stored.
                foreach (CL_Entrega obj in objList)
                {
                    NpgsqlCommand cmd = new NpgsqlCommand("UPDATE entregas SET e_situac=@e_situac, e_recebido=@e_recebido, e_fatura=@e_fatura, " +
                        "e_vlrcredito=@e_vlrcredito, e_multipla=@e_multipla, e_vlrmultip=@e_vlrmultip WHERE e_id=@e_id", Conn, trans);
                    cmd.Parameters.AddWithValue("e_situac", obj.e_situac ?? "");
                    // An unset date clears e_recebido to NULL, which moves the row back among the
                    // unpaid in consultaPgtoAwb with ordem "N".
                    cmd.Parameters.AddWithValue("e_recebido", obj.e_recebido == DateTime.MinValue ? (object)DBNull.Value : obj.e_recebido);
                    cmd.Parameters.AddWithValue("e_fatura", obj.e_fatura ?? "");
                    cmd.Parameters.AddWithValue("e_vlrcredito", obj.e_vlrcredito);
                    cmd.Parameters.AddWithValue("e_multipla", obj.e_multipla ?? "");
                    cmd.Parameters.AddWithValue("e_vlrmultip", obj.e_vlrmultip);
                    cmd.Parameters.AddWithValue("e_id", obj.e_id);
                    cmd.ExecuteNonQuery();
                }

                // Nothing is kept unless every statement succeeded. Any exception above leaves
                // both the sql update and all delivery updates undone.
                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    try
                    {
                        // A failed rollback is swallowed, so the original exception is the one
                        // logged and returned.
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
        /// Sets status and status date of every delivery with the AWBs of objList (returns and
        /// critical processes), in one transaction; situac, when not blank, also replaces
        /// e_situac. Returns "OK" or the exception text.
        /// </summary>
        public static string atualizaStatus(List<CL_Entrega> objList, string situac, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Rows are matched by AWB, not e_id, so every delivery sharing an AWB, extra-payment
            // rows included, gets the same status.
            string sql = "UPDATE entregas SET e_status=@e_status, e_datastat=@e_datastat";

            // Compared with "" only, so a whitespace-only situac would be written into e_situac.
            if (situac != "")
            {
                sql += ", e_situac=@e_situac";
            }

            sql += " WHERE e_awb=@e_awb";

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();

                // One command per item, all in one transaction. If any AWB fails, no status change
                // from the list is kept.
                foreach (CL_Entrega obj in objList)
                {
                    NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn, trans);
                    cmd.Parameters.AddWithValue("e_awb", obj.e_awb ?? "");
                    cmd.Parameters.AddWithValue("e_status", obj.e_status ?? "");
                    cmd.Parameters.AddWithValue("e_datastat", obj.e_datastat == DateTime.MinValue ? (object)DBNull.Value : obj.e_datastat);
                    // Bound even when the SET clause has no e_situac, so the same statement text
                    // serves both cases.
                    cmd.Parameters.AddWithValue("e_situac", situac);
                    cmd.ExecuteNonQuery();
                }

                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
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
        /// Settles the deliveries of a carrier invoice: each AWB of objList (other than extra
        /// payment rows) gets its credit, payment date, invoice and situation "R", in one
        /// transaction. Returns the items whose AWB matched no delivery, or null when it fails.
        /// </summary>
        public static List<CL_Entrega> importaPagamentoAWB(List<CL_Entrega> objList, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Collects the AWBs that matched no delivery. It is read only after the commit
            // succeeds; on failure the method returns null before using it.
            List<string> awbs = new List<string>();
            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();

                foreach (CL_Entrega obj in objList)
                {
                    // Every non-extra row with the AWB is settled and marked situation 'R'. A
                    // single list item can therefore update several deliveries.
                    NpgsqlCommand cmd = new NpgsqlCommand("UPDATE entregas SET e_vlrcredito=@e_vlrcredito, e_recebido=@e_recebido, e_fatura=@e_fatura, e_situac='R' " +
                        "WHERE e_awb=@e_awb AND COALESCE(e_pgtoextra, '')<>'S'", Conn, trans);
                    cmd.Parameters.AddWithValue("e_awb", obj.e_awb ?? "");
                    cmd.Parameters.AddWithValue("e_vlrcredito", obj.e_vlrcredito);
                    cmd.Parameters.AddWithValue("e_recebido", obj.e_recebido == DateTime.MinValue ? (object)DBNull.Value : obj.e_recebido);
                    cmd.Parameters.AddWithValue("e_fatura", obj.e_fatura ?? "");

                    // Zero affected rows means no delivery has this AWB, or only extra-payment
                    // rows do.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        awbs.Add(obj.e_awb ?? "");
                    }
                }

                // The updates of matched AWBs are kept even when some AWBs were not found. Only an
                // exception undoes the batch.
                trans.Commit();
            }
            catch (Exception ex)
            {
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
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

            // Built after the connection is closed. It returns the original input objects rather
            // than just the strings, so callers keep the credit and invoice values of the
            // unmatched lines.
            List<CL_Entrega> naoEncontradas = new List<CL_Entrega>();

            foreach (CL_Entrega obj in objList)
            {
                // Matching is by AWB. For example, with items A, B and C where only B updated
                // nothing, the result is [B]; if B appeared twice in objList, both copies are
                // returned.
                if (awbs.Contains(obj.e_awb ?? ""))
                {
                    naoEncontradas.Add(obj);
                }
            }

            return naoEncontradas;
        }

        /// <summary>
        /// Deliveries whose date column campoData (e_dataenco, e_dataentreg or e_datastat; any
        /// other name means e_datastat) falls between dataI and dataF. modelo other than "TODOS"
        /// keeps that model; entregador "-1" keeps all couriers, "0" the deliveries without one,
        /// any other code that courier; awb, when not blank, that AWB. ordem "P" keeps the paid
        /// ones, "N" the unpaid, "E" the delivered, "G" those still to deliver, "T" all. Ordered by
        /// courier and date. Null on failure.
        /// </summary>
        public static List<CL_Entrega> consultaPgtoAwb(DateTime dataI, DateTime dataF, string modelo, string entregador, string ordem, string awb, string campoData, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The column name is spliced into the SQL text below, so it is narrowed to three fixed
            // names first. Anything else, null included, becomes e_datastat.
            if (campoData != "e_dataenco" && campoData != "e_dataentreg")
            {
                campoData = "e_datastat";
            }

            int identreg;
            // A non-numeric entregador leaves identreg at 0, which selects deliveries without a
            // courier. "-1" parses to -1 and adds no courier filter.
            int.TryParse(entregador, out identreg);

            string sql = "SELECT * FROM entregas LEFT JOIN mecanico ON e_identreg=mec_cod LEFT JOIN particip ON e_clicod=p_cod " +
                         "WHERE " + campoData + ">=@dataI AND " + campoData + "<=@dataF";

            if (modelo != "TODOS")
            {
                sql += " AND e_modelo=@modelo";
            }

            // COALESCE makes a NULL courier count as 0, so deliveries never assigned are found
            // together with those set to 0.
            if (identreg == 0)
            {
                sql += " AND COALESCE(e_identreg, 0)=0";
            }
            else if (identreg > 0)
            {
                sql += " AND e_identreg=@identreg";
            }

            if (!string.IsNullOrWhiteSpace(awb))
            {
                sql += " AND e_awb=@awb";
            }

            // Any ordem other than P, N, E or G, "T" included, adds no payment or delivery filter.
            if (ordem == "P")
            {
                sql += " AND e_recebido IS NOT NULL";
            }
            else if (ordem == "N")
            {
                sql += " AND e_recebido IS NULL";
            }
            else if (ordem == "E")
            {
                sql += " AND e_dataentreg IS NOT NULL";
            }
            else if (ordem == "G")
            {
                sql += " AND e_dataentreg IS NULL";
            }

            // Sorting by courier first groups each courier's deliveries, then orders them by the
            // chosen date column.
            sql += " ORDER BY e_identreg, " + campoData + ", e_id";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI.Date);
            cmd.Parameters.AddWithValue("dataF", dataF.Date);
            cmd.Parameters.AddWithValue("modelo", modelo ?? "");
            // All parameters are bound whether or not their filter was added. The unused ones do
            // not affect the query.
            cmd.Parameters.AddWithValue("identreg", identreg);
            cmd.Parameters.AddWithValue("awb", (awb ?? "").Trim());

            List<CL_Entrega> list = new List<CL_Entrega>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    list.Add(new CL_Entrega(dr));
                }

                return list;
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
        /// Deliveries ordered between dataI and dataF in situation situac, for the punctuality
        /// grid. cidade (recipient's city), entregador (a courier code other than "0") and tipo (a
        /// model other than "TODOS") filter when set. Ordered by order date. Null on failure.
        /// </summary>
        public static List<CL_Entrega> consultaPontualidade(DateTime dataI, DateTime dataF, string cidade, string situac, string entregador, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Unlike consultaPgtoAwb, 0, negative or non-numeric values here all mean no courier
            // filter.
            int identreg;
            int.TryParse(entregador, out identreg);

            string sql = "SELECT * FROM entregas LEFT JOIN mecanico ON e_identreg=mec_cod LEFT JOIN particip ON e_clicod=p_cod " +
                         "WHERE e_dataenco>=@dataI AND e_dataenco<=@dataF AND e_situac=@situac";

            // Filters on the recipient's city from the joined particip table (p_cida), not on the
            // delivery's own e_cidade.
            if (!string.IsNullOrWhiteSpace(cidade))
            {
                sql += " AND p_cida=@cidade";
            }

            if (identreg > 0)
            {
                sql += " AND e_identreg=@identreg";
            }

            if (tipo != "TODOS")
            {
                sql += " AND e_modelo=@tipo";
            }

            sql += " ORDER BY e_dataenco, e_id";

            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI.Date);
            cmd.Parameters.AddWithValue("dataF", dataF.Date);
            cmd.Parameters.AddWithValue("situac", situac ?? "");
            // Trimmed as in listarRevistas. The filter is decided on the untrimmed value, and the
            // parameter is always bound.
            cmd.Parameters.AddWithValue("cidade", (cidade ?? "").Trim());
            cmd.Parameters.AddWithValue("identreg", identreg);
            cmd.Parameters.AddWithValue("tipo", tipo ?? "");

            List<CL_Entrega> list = new List<CL_Entrega>();

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    list.Add(new CL_Entrega(dr));
                }

                return list;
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
        /// Whether the app event with this id was already recorded. A failed query answers true,
        /// so the event is read back rather than saved twice.
        /// </summary>
        public static bool confereMovEntrega(int e_idapp, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // e_idapp is the event's id on the device. A count above zero means this event was
            // synced before.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) FROM sincr_entrega WHERE e_idapp=@e_idapp", Conn);
            cmd.Parameters.AddWithValue("e_idapp", e_idapp);

            try
            {
                Conn.Open();
                object total = cmd.ExecuteScalar();

                // A null scalar is handled like an existing record, the same fail-closed answer as
                // the catch block.
                if (total == null || Convert.ToInt32(total) > 0)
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
        /// Number of this attempt for delivery e_identreg: the events already recorded for it plus
        /// one. 0 when the query fails.
        /// </summary>
        public static int buscaNrTentativas(long e_identreg, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // The +1 is done in SQL. A delivery with two recorded events yields 3, and one with
            // none yields 1.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT COUNT(*) + 1 FROM sincr_entrega WHERE e_identreg=@e_identreg", Conn);
            cmd.Parameters.AddWithValue("e_identreg", e_identreg);

            try
            {
                Conn.Open();
                object total = cmd.ExecuteScalar();

                // Zero signals failure, since a successful query always returns at least 1.
                if (total == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(total);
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
        /// Code of the last recorded app event; 0 when there is none or the query fails.
        /// </summary>
        public static int buscaIDUltimaSincr(string con)
        {
            // MAX over sincr_entrega returns the highest local row code, not the app id e_idapp.
            return DB_Funcoes.buscaID("SELECT MAX(e_id) FROM sincr_entrega", con);
        }

        /// <summary>
        /// The recorded app event with this app id, or null.
        /// </summary>
        public static CL_SincrEntrega buscaMovEntrega(int e_idapp, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // If the same app id was stored more than once, ORDER BY e_id DESC returns the newest
            // row.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM sincr_entrega WHERE e_idapp=@e_idapp ORDER BY e_id DESC", Conn);
            cmd.Parameters.AddWithValue("e_idapp", e_idapp);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                // Only the first row is mapped.
                if (dr.Read())
                {
                    return new CL_SincrEntrega(dr);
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
        /// Records an app event and, in the same transaction, moves its delivery to status and
        /// situation situac as of the event's date (situac "E" also sets the delivery date).
        /// Returns "OK" or the exception text.
        /// </summary>
        public static string gravaMovEntrega(CL_SincrEntrega obj, string status, string situac, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            NpgsqlTransaction trans = null;

            try
            {
                Conn.Open();
                trans = Conn.BeginTransaction();

                // Two statements in one command. The INSERT stores the event, and the UPDATE uses
                // the same @e_identreg as the delivery's e_id, so the event's delivery reference
                // and the row updated cannot diverge. The CASE sets e_dataentreg only when situac
                // is 'E' and otherwise keeps the stored value.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO sincr_entrega (e_idapp, e_identreg, e_data, e_status, e_tentat, e_motivo, e_obs, e_recebedor, " +
                    "e_tpdoc, e_doc, e_tpreceb, e_foto) VALUES (@e_idapp, @e_identreg, @e_data, @e_status, @e_tentat, @e_motivo, @e_obs, @e_recebedor, " +
                    "@e_tpdoc, @e_doc, @e_tpreceb, @e_foto); " +
                    "UPDATE entregas SET e_status=@status, e_situac=@situac, e_datastat=@e_data, " +
                    "e_dataentreg=CASE WHEN @situac='E' THEN @e_data ELSE e_dataentreg END WHERE e_id=@e_identreg", Conn, trans);
                cmd.Parameters.AddWithValue("e_idapp", obj.e_idapp);
                cmd.Parameters.AddWithValue("e_identreg", obj.e_identreg);
                // Bound as is, with no MinValue-to-NULL conversion, and reused as the delivery's
                // e_datastat and, for situac 'E', its e_dataentreg.
                cmd.Parameters.AddWithValue("e_data", obj.e_data);
                cmd.Parameters.AddWithValue("e_status", obj.e_status ?? "");
                cmd.Parameters.AddWithValue("e_tentat", obj.e_tentat);
                cmd.Parameters.AddWithValue("e_motivo", obj.e_motivo ?? "");
                cmd.Parameters.AddWithValue("e_obs", obj.e_obs ?? "");
                cmd.Parameters.AddWithValue("e_recebedor", obj.e_recebedor ?? "");
                cmd.Parameters.AddWithValue("e_tpdoc", obj.e_tpdoc ?? "");
                cmd.Parameters.AddWithValue("e_doc", obj.e_doc ?? "");
                cmd.Parameters.AddWithValue("e_tpreceb", obj.e_tpreceb ?? "");
                cmd.Parameters.AddWithValue("e_foto", obj.e_foto ?? "");
                cmd.Parameters.AddWithValue("status", status ?? "");
                // status and situac are bound under their own names, separate from the event's
                // e_status, so the delivery can be given a status different from the app's raw
                // event status.
                cmd.Parameters.AddWithValue("situac", situac ?? "");
                cmd.ExecuteNonQuery();

                // The commit covers both statements. If the UPDATE fails, the event row is rolled
                // back too, and confereMovEntrega will not see it as recorded.
                trans.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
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
    }
}
