/*
 * Writes imported logistics data into PostgreSQL: a participant with its delivery, an
 * extra-payment delivery row, or delivery dates for a batch of waybills. Every method builds
 * CONEXAO from the passed con, opens a fresh connection into the shared static Conn, runs
 * parameterised commands, and closes the connection in finally. Results come back as strings: "OK"
 * on success, a fixed message when a new participant code can't be read back, or the exception
 * text, which is also passed to DB_Funcoes.gravaErro. gravaImportacao and gravaImportacaoEntregues
 * group their writes in one transaction that is rolled back on an exception; gravaPgtoExtra runs
 * without one.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_ImportacaoLogistica : Conexao
    {
        /// <summary>
        /// Shared by every method of this class and replaced on each call; the finally block of
        /// each method checks and closes the connection held here.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Inserts the participant first when its p_clicod is 0 and writes the generated p_cod back
        /// into objParticip.p_clicod, so the caller's object carries the new code; then stores the
        /// delivery only if no row in entregas already has its e_awb. Both steps share one
        /// transaction. Example: a new participant gets p_cod 57 and the delivery row is written
        /// with e_clicod 57, taken from objParticip rather than from objEntrega.
        /// </summary>
        public static string gravaImportacao(CL_Particip objParticip, CL_Entrega objEntrega, string con)
        {
            // montaDAO reads the current CONEXAO and its result replaces it; DesmontaConexao(con)
            // runs first, and this same setup opens every method here.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            // Begun before any command so the participant insert and the delivery insert commit or
            // roll back together.
            NpgsqlTransaction trans = Conn.BeginTransaction();

            try
            {
                if (objParticip != null)
                {
                    // A non-zero p_clicod means no participant row is written here and that code
                    // is reused for the delivery.
                    if (objParticip.p_clicod == 0)
                    {
                        String sSQL = "INSERT INTO particip (p_nome, p_ende, p_nr, "
                                   + " p_comend, p_bairro, p_cida, p_pais, p_cep, p_fone, p_celul, p_cgc) "
                                   + " VALUES (@p_nome, @p_ende, @p_nr, @p_comend, @p_bairro, @p_cida, @p_pais, @p_cep, "
                                   + " @p_fone, @p_celul, @p_cgc) RETURNING p_cod";
                        NpgsqlCommand cmd = new NpgsqlCommand(sSQL, Conn, trans);

                        cmd.Parameters.AddWithValue("p_nome", objParticip.p_nome);
                        cmd.Parameters.AddWithValue("p_ende", objParticip.p_ende);
                        cmd.Parameters.AddWithValue("p_nr", objParticip.p_nr);
                        cmd.Parameters.AddWithValue("p_comend", objParticip.p_comend);
                        cmd.Parameters.AddWithValue("p_bairro", objParticip.p_bairro);
                        cmd.Parameters.AddWithValue("p_cida", objParticip.p_cida);
                        cmd.Parameters.AddWithValue("p_pais", objParticip.p_pais);
                        cmd.Parameters.AddWithValue("p_cep", objParticip.p_cep);
                        cmd.Parameters.AddWithValue("p_fone", objParticip.p_fone);
                        cmd.Parameters.AddWithValue("p_celul", objParticip.p_celul);
                        cmd.Parameters.AddWithValue("p_cgc", objParticip.p_cgc);
                        
                        // RETURNING p_cod makes the insert yield one row holding the new key, read
                        // here through a data reader.
                        NpgsqlDataReader objDR = cmd.ExecuteReader();
                        if (objDR.HasRows)
                        {
                            if (objDR.Read())
                            {
                                objParticip.p_clicod = Convert.ToInt32(objDR["p_cod"]);
                                // The reader must be closed before the next command runs on the
                                // same connection, since Npgsql allows only one open reader per
                                // connection.
                                objDR.Close();
                            }
                            else
                            {
                                // Undoes the participant insert before reporting that no code came
                                // back.
                                trans.Rollback();
                                return "Não foi possível identificar o código do participante";
                            }
                        }
                        else
                        {
                            trans.Rollback();
                            return "Não foi possível identificar o código do participante";
                        }
                    }
                }

                if (objEntrega != null)
                {
                    String sSQLSelect = "SELECT e_id FROM entregas WHERE e_awb=@e_awb";
                    NpgsqlCommand cmdSelect = new NpgsqlCommand(sSQLSelect, Conn, trans);
                    cmdSelect.Parameters.AddWithValue("e_awb", objEntrega.e_awb);
                    NpgsqlDataReader objDRSelect = cmdSelect.ExecuteReader();
                    // An existing waybill ends the call with "OK": the commit keeps a participant
                    // inserted above, but no second delivery row is written.
                    if (objDRSelect.HasRows)
                    {
                        // Closed before Commit so no reader is left open on the connection.
                        objDRSelect.Close();
                        trans.Commit();
                        return "OK";
                    }
                    objDRSelect.Close();

                    String sSQLInsEntrega = "INSERT INTO entregas (e_awb, e_remetent, e_dataenco, "
                            + " e_datastat, e_rota, e_qtdvol, e_status, "
                            + " e_diasprev, e_clicod, e_situac, e_modelo, e_vlrpago, e_vlrreceb, e_identreg, e_peso) "
                            + " VALUES (@e_awb, @e_remetent, @e_dataenco, @e_datastat, "
                            + " @e_rota, @e_qtdvol, @e_status, @e_diasprev, @e_clicod, @e_situac, "
                            + " @e_modelo, @e_vlrpago, @e_vlrreceb, @e_identreg, @e_peso) ";
                    NpgsqlCommand cmd1 = new NpgsqlCommand(sSQLInsEntrega, Conn, trans);

                    cmd1.Parameters.AddWithValue("e_awb", objEntrega.e_awb);
                    cmd1.Parameters.AddWithValue("e_remetent", objEntrega.e_remetent);
                    cmd1.Parameters.AddWithValue("e_dataenco", objEntrega.e_dataenco);
                    cmd1.Parameters.AddWithValue("e_datastat", objEntrega.e_datastat);
                    cmd1.Parameters.AddWithValue("e_rota", objEntrega.e_rota);
                    cmd1.Parameters.AddWithValue("e_qtdvol", objEntrega.e_qtdvol);
                    cmd1.Parameters.AddWithValue("e_status", objEntrega.e_status);
                    cmd1.Parameters.AddWithValue("e_diasprev", objEntrega.e_diasprev);
                    // The customer code comes from objParticip, either the key just generated or
                    // the one supplied by the caller.
                    cmd1.Parameters.AddWithValue("e_clicod", objParticip.p_clicod);
                    cmd1.Parameters.AddWithValue("e_situac", objEntrega.e_situac);
                    cmd1.Parameters.AddWithValue("e_modelo", objEntrega.e_modelo);
                    cmd1.Parameters.AddWithValue("e_vlrpago", objEntrega.e_vlrpago);
                    cmd1.Parameters.AddWithValue("e_vlrreceb", objEntrega.e_vlrreceb);
                    // Property E_idEntregador feeds column e_identreg.
                    cmd1.Parameters.AddWithValue("e_identreg", objEntrega.E_idEntregador);
                    cmd1.Parameters.AddWithValue("e_peso", objEntrega.e_peso);
                    
                    // Run for its side effect only; the insert returns no value.
                    cmd1.ExecuteScalar();

                    trans.Commit();
                    return "OK";
                }
                else
                {
                    // With no delivery, the commit still keeps a participant inserted above.
                    trans.Commit();
                    return "OK";
                }
            }
            catch (Exception e)
            {
                // Rolls back every write of this call, including a participant already inserted.
                trans.Rollback();
                BANCO.DB_Funcoes.gravaErro(e.ToString());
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
        /// Inserts one entregas row with the payment columns e_recebido, e_vlrcredito, e_dataentreg
        /// and e_pgtoextra on top of those gravaImportacao writes. Unlike gravaImportacao there is
        /// no waybill lookup and no transaction, and e_clicod comes from objEntrega itself.
        /// </summary>
        public static string gravaPgtoExtra(CL_Entrega objEntrega, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();

            try
            {
                String sSQL = "INSERT INTO entregas (e_awb, e_remetent, e_dataenco, "
                              + " e_datastat, e_rota, e_qtdvol, e_status, "
                              + " e_diasprev, e_clicod, e_situac, e_modelo, e_vlrpago, e_vlrreceb, e_identreg, e_peso, "
                              + " e_recebido, e_vlrcredito, e_dataentreg, e_pgtoextra) "
                              + " VALUES (@e_awb, @e_remetent, @e_dataenco, @e_datastat, "
                              + " @e_rota, @e_qtdvol, @e_status, @e_diasprev, @e_clicod, @e_situac, "
                              + " @e_modelo, @e_vlrpago, @e_vlrreceb, @e_identreg, @e_peso, @e_recebido, @e_vlrcredito,"
                              + " @e_dataentreg, @e_pgtoextra) ";

                NpgsqlCommand cmd = new NpgsqlCommand(sSQL, Conn);

                cmd.Parameters.AddWithValue("e_awb", objEntrega.e_awb);
                cmd.Parameters.AddWithValue("e_remetent", objEntrega.e_remetent);
                cmd.Parameters.AddWithValue("e_dataenco", objEntrega.e_dataenco);
                cmd.Parameters.AddWithValue("e_datastat", objEntrega.e_datastat);
                cmd.Parameters.AddWithValue("e_rota", objEntrega.e_rota);
                cmd.Parameters.AddWithValue("e_qtdvol", objEntrega.e_qtdvol);
                cmd.Parameters.AddWithValue("e_status", objEntrega.e_status);
                cmd.Parameters.AddWithValue("e_diasprev", objEntrega.e_diasprev);
                cmd.Parameters.AddWithValue("e_clicod", objEntrega.e_clicod);
                cmd.Parameters.AddWithValue("e_situac", objEntrega.e_situac);
                cmd.Parameters.AddWithValue("e_modelo", objEntrega.e_modelo);
                cmd.Parameters.AddWithValue("e_vlrpago", objEntrega.e_vlrpago);
                cmd.Parameters.AddWithValue("e_vlrreceb", objEntrega.e_vlrreceb);
                cmd.Parameters.AddWithValue("e_identreg", objEntrega.E_idEntregador);
                cmd.Parameters.AddWithValue("e_peso", objEntrega.e_peso);
                cmd.Parameters.AddWithValue("e_recebido", objEntrega.e_recebido);
                cmd.Parameters.AddWithValue("e_vlrcredito", objEntrega.e_vlrcredito);
                cmd.Parameters.AddWithValue("e_dataentreg", objEntrega.e_dataentreg);
                cmd.Parameters.AddWithValue("e_pgtoextra", objEntrega.e_pgtoextra);
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception e)
            {
                BANCO.DB_Funcoes.gravaErro(e.ToString());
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
        /// Sets e_dataentreg on the entregas rows matching each item's e_awb, all in one
        /// transaction. A waybill with no matching row updates nothing and raises no error; an
        /// empty list commits nothing and returns "OK". Any exception rolls back every update made
        /// so far in the call.
        /// </summary>
        public static string gravaImportacaoEntregues(List<CL_Entrega> objList, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();
            NpgsqlTransaction trans = Conn.BeginTransaction();

            try
            {
                String sSQL = "UPDATE entregas SET e_dataentreg=@e_dataentreg WHERE e_awb=@e_awb";

                foreach (CL_Entrega objEntrega in objList)
                {
                    // A new command per item carries that item's two parameter values; all share
                    // the connection and transaction.
                    NpgsqlCommand cmd = new NpgsqlCommand(sSQL, Conn, trans);

                    cmd.Parameters.AddWithValue("e_dataentreg", objEntrega.e_dataentreg);
                    cmd.Parameters.AddWithValue("e_awb", objEntrega.e_awb);

                    cmd.ExecuteScalar();
                }

                trans.Commit();
                return "OK";
            }
            catch (Exception e)
            {
                trans.Rollback();
                BANCO.DB_Funcoes.gravaErro(e.ToString());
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
}
