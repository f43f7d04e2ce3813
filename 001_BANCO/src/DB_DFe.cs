/*
 * Stores and reads rows of the dfe table in PostgreSQL. gravaRetorno inserts one row per returned
 * distribution result, with most columns set to neutral placeholders. atualizaDadosNFe and
 * atualizaDadosEve later fill in the document or event columns on the row picked by d_id, and
 * listar and buscaDFe read rows back as CL_DFe objects. Each method passes con to
 * DB_Funcoes.DesmontaConexao, replaces the inherited CONEXAO with montaDAO's result, opens a fresh
 * connection into the static Conn and closes it in finally. Failures are logged through
 * DB_Funcoes.gravaErro; writers then return the exception text instead of "OK", and readers return
 * null.
 */
using CLASSE;
using Npgsql;
using System;
using System.Data;
using System.Collections.Generic;

namespace BANCO
{
    /// <summary>
    /// Inherits CONEXAO and montaDAO from Conexao; every method is static, so CONEXAO and Conn are
    /// shared by all callers of this class.
    /// </summary>
    public class DB_DFe : Conexao
    {
        /// <summary>
        /// Replaced by a new connection at the start of every method, so it only ever refers to the
        /// connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Inserts one row built from objDFe and the nsu that was sent, inside a transaction, and
        /// returns "OK" after commit or the exception text after rollback. Opening the connection
        /// and starting the transaction happen before the try, so an exception there reaches the
        /// caller instead of being returned as a string.
        /// </summary>
        public static string gravaRetorno(CL_retDistDFeInt objDFe, long nsu, string con)
        {
            // The connection string is recomputed on every call: con goes to DesmontaConexao, then
            // CONEXAO is overwritten with montaDAO's result, and only then is the connection
            // created.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();
            NpgsqlTransaction ts = Conn.BeginTransaction();

            try
            {
                // Both branches bind all 24 placeholders under the same names and differ only in
                // the values for d_schema and d_nsu.
                string strs = "INSERT INTO dfe(d_veraplic, d_cstat, d_xmotivo, d_dhresp, d_nsuenv, d_ultnsu, d_maxnsu, d_schema, d_nsu, d_orgao, d_cgc, d_chave, d_xnome,d_ie, d_tpnf, d_vnf, d_sitnfe, d_dhevento, d_tpevento, d_seqeven, d_xevento, d_dhrecbto, d_protocol, d_importa) VALUES (@d_veraplic, @d_cstat, @d_xmotivo, @d_dhresp, @d_nsuenv, @d_ultnsu, @d_maxnsu, @d_schema, @d_nsu, @d_orgao, @d_cgc,@d_chave, @d_xnome, @d_ie, @d_tpnf, @d_vnf, @d_sitnfe, @d_dhevento, @d_tpevento, @d_seqeven, @d_xevento, @d_dhrecbto, @d_protocol, @d_importa)";
                // With a lot present, d_schema and d_nsu come from its docZip. Without one, they
                // are stored as "" and 0, so such rows never match the resNFe, resCTe or resEve
                // filters in listar. They still appear in listar's "V" mode because d_importa is
                // stored as NULL.
                if (objDFe.loteDistDFeInt != null)
                {
                    NpgsqlCommand cmd = new NpgsqlCommand(strs, Conn, ts);
                    cmd.Parameters.AddWithValue("d_veraplic", objDFe.verAplic);
                    cmd.Parameters.AddWithValue("d_cstat", objDFe.cStat);
                    cmd.Parameters.AddWithValue("d_xmotivo", objDFe.xMotivo);
                    cmd.Parameters.AddWithValue("d_dhresp", objDFe.dhResp);
                    // Placeholder values: d_ultnsu and d_maxnsu are always 0 here, and the
                    // descriptive columns get 0, "" or NULL until atualizaDadosNFe or
                    // atualizaDadosEve overwrites them by d_id.
                    cmd.Parameters.AddWithValue("d_ultnsu", 0);
                    cmd.Parameters.AddWithValue("d_maxnsu", 0);
                    cmd.Parameters.AddWithValue("d_nsuenv", nsu);
                    cmd.Parameters.AddWithValue("d_schema", objDFe.loteDistDFeInt.docZip.schema);
                    cmd.Parameters.AddWithValue("d_nsu", objDFe.loteDistDFeInt.docZip.NSU);
                    cmd.Parameters.AddWithValue("d_orgao", 0);
                    cmd.Parameters.AddWithValue("d_cgc", "");
                    cmd.Parameters.AddWithValue("d_chave", objDFe.chave);
                    cmd.Parameters.AddWithValue("d_xnome", "");
                    cmd.Parameters.AddWithValue("d_ie", "");
                    cmd.Parameters.AddWithValue("d_tpnf", 0);
                    cmd.Parameters.AddWithValue("d_vnf", 0);
                    cmd.Parameters.AddWithValue("d_sitnfe", 0);
                    cmd.Parameters.AddWithValue("d_dhevento", DBNull.Value);
                    cmd.Parameters.AddWithValue("d_tpevento", "");
                    cmd.Parameters.AddWithValue("d_seqeven", 0);
                    cmd.Parameters.AddWithValue("d_xevento", "");
                    cmd.Parameters.AddWithValue("d_dhrecbto", DBNull.Value);
                    cmd.Parameters.AddWithValue("d_protocol", "");
                    cmd.Parameters.AddWithValue("d_importa", DBNull.Value);
                    // ExecuteScalar's return value is ignored; the inserted row becomes permanent
                    // only at ts.Commit below.
                    cmd.ExecuteScalar();
                }
                else
                {
                    NpgsqlCommand cmd = new NpgsqlCommand(strs, Conn, ts);
                    cmd.Parameters.AddWithValue("d_veraplic", objDFe.verAplic);
                    cmd.Parameters.AddWithValue("d_cstat", objDFe.cStat);
                    cmd.Parameters.AddWithValue("d_xmotivo", objDFe.xMotivo);
                    cmd.Parameters.AddWithValue("d_dhresp", objDFe.dhResp);
                    cmd.Parameters.AddWithValue("d_ultnsu", 0);
                    cmd.Parameters.AddWithValue("d_maxnsu", 0);
                    cmd.Parameters.AddWithValue("d_nsuenv", nsu);
                    cmd.Parameters.AddWithValue("d_schema", "");
                    cmd.Parameters.AddWithValue("d_nsu", 0);
                    cmd.Parameters.AddWithValue("d_orgao", 0);
                    cmd.Parameters.AddWithValue("d_cgc", "");
                    cmd.Parameters.AddWithValue("d_chave", objDFe.chave);
                    cmd.Parameters.AddWithValue("d_xnome", "");
                    cmd.Parameters.AddWithValue("d_ie", "");
                    cmd.Parameters.AddWithValue("d_tpnf", 0);
                    cmd.Parameters.AddWithValue("d_vnf", 0);
                    cmd.Parameters.AddWithValue("d_sitnfe", 0);
                    cmd.Parameters.AddWithValue("d_dhevento", DBNull.Value);
                    cmd.Parameters.AddWithValue("d_tpevento", "");
                    cmd.Parameters.AddWithValue("d_seqeven", 0);
                    cmd.Parameters.AddWithValue("d_xevento", "");
                    cmd.Parameters.AddWithValue("d_dhrecbto", DBNull.Value);
                    cmd.Parameters.AddWithValue("d_protocol", "");
                    cmd.Parameters.AddWithValue("d_importa", DBNull.Value);
                    cmd.ExecuteScalar();
                }
                // Commit runs only after the single INSERT succeeded, so the table gets either the
                // whole row or nothing.
                ts.Commit();
                return "OK";
            }
            catch (Exception ex)
            {
                // Logs the full exception text, undoes the insert and hands the same text back, so
                // callers must compare the result to "OK" to detect failure.
                DB_Funcoes.gravaErro(ex.ToString());
                ts.Rollback();
                return ex.ToString();
            }
            finally
            {
                // Closes the connection on every exit path, including the returns inside try and
                // catch.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns dfe rows ordered by d_id as CL_DFe objects, filtered according to modelo. An
        /// empty list means nothing matched; null means the query threw and was logged.
        /// </summary>
        public static List<CL_DFe> listar(DateTime dataI, DateTime dataF, string modelo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            Conn = new NpgsqlConnection(CONEXAO);
            string strs = "SELECT * FROM dfe WHERE d_id>=0";
            // "V" lists rows not yet marked as imported (d_importa NULL or empty) and ignores
            // dataI and dataF, even though both parameters are still bound below.
            if (modelo == "V")
            {
                strs = string.Concat(strs, " AND (d_importa IS NULL OR d_importa='')");
            }
            else if (modelo == "NFe")
            {
                // Date bounds are inclusive on both ends, and rows whose d_dhevento is NULL never
                // satisfy them. Example: modelo "NFe" produces "... WHERE d_id>=0 AND
                // d_dhevento>=@dataI AND d_dhevento<=@dataF AND d_schema LIKE '%resNFe%' ORDER BY
                // d_id".
                strs = string.Concat(strs, " AND d_dhevento>=@dataI AND d_dhevento<=@dataF AND d_schema LIKE '%resNFe%'");
            }
            else if (modelo == "CTe")
            {
                strs = string.Concat(strs, " AND d_dhevento>=@dataI AND d_dhevento<=@dataF AND d_schema LIKE '%resCTe%'");
            }
            else
            {
                // Any modelo other than "V", "NFe" or "CTe", including null, falls here and
                // selects rows whose schema contains resEve.
                strs = string.Concat(strs, " AND d_dhevento>=@dataI AND d_dhevento<=@dataF AND d_schema LIKE '%resEve%'");
            }
            strs = string.Concat(strs, " ORDER BY d_id");
            List<CL_DFe> dFes = new List<CL_DFe>();
            NpgsqlCommand cmd = new NpgsqlCommand(strs, Conn);
            cmd.Parameters.AddWithValue("dataI", dataI);
            cmd.Parameters.AddWithValue("dataF", dataF);
            try
            {
                Conn.Open();
                NpgsqlDataReader rd = cmd.ExecuteReader(CommandBehavior.Default);
                // Both branches return the same list object, which stays empty when HasRows is
                // false.
                if (rd.HasRows)
                {
                    while (rd.Read())
                    {
                        dFes.Add(new CL_DFe(rd));
                    }
                    rd.Close();
                    return dFes;
                }
                else
                {
                    return dFes;
                }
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
        /// Overwrites the document-related columns of the row whose d_id equals objDFe.d_id, and
        /// returns "OK" or the exception text. It runs without a transaction, and a d_id that
        /// matches no row updates nothing yet still returns "OK". d_orgao and the event columns
        /// d_tpevento, d_seqeven and d_xevento are left unchanged.
        /// </summary>
        public static string atualizaDadosNFe(CL_DFe objDFe, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();
            try
            {
                // Setting d_importa here is what takes a row out of listar's "V" results once it
                // holds a non-empty value.
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE dfe SET d_chave=@d_chave, d_cgc=@d_cgc, d_xnome=@d_xnome, d_ie=@d_ie, d_dhevento=@d_dhevento, d_tpnf=@d_tpnf, d_vnf=@d_vnf,d_dhrecbto=@d_dhrecbto, d_protocol=@d_protocol, d_sitnfe=@d_sitnfe, d_importa=@d_importa WHERE d_id=@d_id", Conn);
                cmd.Parameters.AddWithValue("d_chave", objDFe.d_chave);
                cmd.Parameters.AddWithValue("d_cgc", objDFe.d_cgc);
                cmd.Parameters.AddWithValue("d_xnome", objDFe.d_xnome);
                cmd.Parameters.AddWithValue("d_ie", objDFe.d_ie);
                cmd.Parameters.AddWithValue("d_dhevento", objDFe.d_dhevento);
                cmd.Parameters.AddWithValue("d_tpnf", objDFe.d_tpnf);
                cmd.Parameters.AddWithValue("d_vnf", objDFe.d_vnf);
                cmd.Parameters.AddWithValue("d_dhrecbto", objDFe.d_dhrecbto);
                cmd.Parameters.AddWithValue("d_protocol", objDFe.d_protocol);
                cmd.Parameters.AddWithValue("d_sitnfe", objDFe.d_sitnfe);
                cmd.Parameters.AddWithValue("d_importa", objDFe.d_importa);
                cmd.Parameters.AddWithValue("d_id", objDFe.d_id);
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
        /// Counterpart of atualizaDadosNFe for event rows: writes d_orgao, d_cgc, d_chave,
        /// d_dhevento, d_tpevento, d_seqeven, d_xevento and d_protocol on the row with objDFe.d_id.
        /// d_importa is not touched, so a row whose d_importa is NULL stays in listar's "V"
        /// results. It has the same "OK" or exception-text contract and no transaction, and an
        /// unmatched d_id still returns "OK".
        /// </summary>
        public static string atualizaDadosEve(CL_DFe objDFe, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE dfe SET d_orgao=@d_orgao, d_cgc=@d_cgc, d_chave=@d_chave, d_dhevento=@d_dhevento, d_tpevento=@d_tpevento, d_seqeven=@d_seqeven,d_xevento=@d_xevento, d_protocol=@d_protocol WHERE d_id=@d_id", Conn);
                cmd.Parameters.AddWithValue("d_orgao", objDFe.d_orgao);
                cmd.Parameters.AddWithValue("d_cgc", objDFe.d_cgc);
                cmd.Parameters.AddWithValue("d_chave", objDFe.d_chave);
                cmd.Parameters.AddWithValue("d_dhevento", objDFe.d_dhevento);
                cmd.Parameters.AddWithValue("d_tpevento", objDFe.d_tpevento);
                cmd.Parameters.AddWithValue("d_seqeven", objDFe.d_seqeven);
                cmd.Parameters.AddWithValue("d_xevento", objDFe.d_xevento);
                cmd.Parameters.AddWithValue("d_protocol", objDFe.d_protocol);
                cmd.Parameters.AddWithValue("d_id", objDFe.d_id);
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
        /// Returns the row with the given chave that has the highest d_id, because the query sorts
        /// descending and only the first row is read. It returns null when no row has that chave or
        /// the query fails. Example: rows with d_id 5 and 9 for the same chave give the row with
        /// d_id 9.
        /// </summary>
        public static CL_DFe buscaDFe(string chave, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM dfe WHERE d_chave=@chave ORDER BY d_id DESC", Conn);
            cmd.Parameters.AddWithValue("chave", chave);
            try
            {
                Conn.Open();
                NpgsqlDataReader rd = cmd.ExecuteReader(CommandBehavior.Default);
                if (rd.HasRows)
                {
                    if (rd.Read())
                    {
                        return new CL_DFe(rd);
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
