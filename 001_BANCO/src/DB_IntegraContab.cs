/*
 * Writes status results held in a CL_Dominio object into the dominio_documentos table and flags
 * the matching movnf or conhec row. The movnf path is taken whenever a CL_Movnf is passed, and the
 * conhec path otherwise. Both methods build the connection string from con, replace the shared
 * static Conn with a new connection, run their commands and close the connection in finally.
 * gravaRetorno stores one status row and links the document to the result id. atualizaStatus
 * stores two rows per expanded file inside a transaction, then sets the document flag from the
 * overall status code. Each returns "OK" on success, or logs the exception and returns its text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CLASSE;
using Npgsql;


namespace BANCO
{
    /// <summary>
    /// Relies on the CONEXAO connection-string field it inherits from Conexao; both methods
    /// overwrite that field on every call.
    /// </summary>
    public class DB_IntegraContab : Conexao
    {
        /// <summary>
        /// Reassigned at the start of every call and closed in that call's finally block, so no
        /// connection stays open between calls.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Inserts one dominio_documentos row from the document and objRetorno's top-level status,
        /// then sets the document's flag to 'E' and stores objRetorno.id on it. The insert and the
        /// update each take effect on their own, with no transaction around them.
        /// </summary>
        public static String gravaRetorno(CL_Movnf objMovnf, CL_Conhec objConhec, CL_Dominio objRetorno, String con)
        {
            // DesmontaConexao must run before montaDAO, because montaDAO builds the string used to
            // open Conn from the CONEXAO value at that moment.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                // Open sits inside the try, so a failure to connect is logged and returned as text
                // rather than thrown.
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO dominio_documentos "+
                                        "(d_data, d_doc, d_serie, d_cliente, d_moddoc, d_ultstatus, d_retorno, d_mensagem) " +
                                        "VALUES (@d_data, @d_doc, @d_serie, @d_cliente, @d_moddoc, @d_ultstatus, @d_retorno, @d_mensagem)", Conn);
                // A null objMovnf sends control to the conhec branch, which then requires
                // objConhec to be non-null.
                if (objMovnf != null)
                {
                    cmd.Parameters.AddWithValue("d_data", objMovnf.nf_data);
                    cmd.Parameters.AddWithValue("d_doc", objMovnf.nf_nota);
                    cmd.Parameters.AddWithValue("d_serie", objMovnf.nf_serie);
                    cmd.Parameters.AddWithValue("d_cliente", objMovnf.nf_clicod);
                    cmd.Parameters.AddWithValue("d_moddoc", objMovnf.nf_moddoc);
                    cmd.Parameters.AddWithValue("d_ultstatus", objRetorno.lastStatusOn);
                    cmd.Parameters.AddWithValue("d_retorno", objRetorno.status.code);
                    cmd.Parameters.AddWithValue("d_mensagem", objRetorno.status.message);
                    // ExecuteScalar is used only to run the statement; its result is discarded.
                    cmd.ExecuteScalar();

                    cmd = new NpgsqlCommand("UPDATE movnf SET nf_statdomi='E', nf_iddomi=@iddomi WHERE nf_id=@nf_id", Conn);
                    cmd.Parameters.AddWithValue("nf_id", objMovnf.nf_id);
                    cmd.Parameters.AddWithValue("iddomi", objRetorno.id);
                    cmd.ExecuteScalar();
                }
                else {
                    cmd.Parameters.AddWithValue("d_data", objConhec.cn_data);
                    cmd.Parameters.AddWithValue("d_doc", objConhec.cn_cod);
                    cmd.Parameters.AddWithValue("d_serie", objConhec.cn_serie);
                    cmd.Parameters.AddWithValue("d_cliente", objConhec.cn_destin);
                    // The conhec path has no model field to read, so the fixed value "57" is
                    // written as d_moddoc.
                    cmd.Parameters.AddWithValue("d_moddoc", "57");
                    cmd.Parameters.AddWithValue("d_ultstatus", objRetorno.lastStatusOn);
                    cmd.Parameters.AddWithValue("d_retorno", objRetorno.status.code);
                    cmd.Parameters.AddWithValue("d_mensagem", objRetorno.status.message);
                    cmd.ExecuteScalar();

                    cmd = new NpgsqlCommand("UPDATE conhec SET cn_statdomi='E', cn_iddomi=@iddomi WHERE cn_id=@cn_id", Conn);
                    cmd.Parameters.AddWithValue("cn_id", objConhec.cn_id);
                    cmd.Parameters.AddWithValue("iddomi", objRetorno.id);
                    cmd.ExecuteScalar();
                }

                return "OK";
            }
            catch (Exception ex)
            {
                // Callers can tell success from failure only by comparing the result with "OK";
                // any other string is the full exception text.
                DB_Funcoes.gravaErro(ex.ToString());
                return ex.ToString();
            }
            finally
            {
                // The state check lets finally run safely when Open itself threw and the
                // connection never opened.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
            
            
        }

        /// <summary>
        /// For each entry in objRetorno.filesExpanded, inserts two rows with the same document
        /// fields: one with the api status and one with the boxe status. It then sets the document
        /// flag from objRetorno.status.code and commits everything together.
        /// </summary>
        public static String atualizaStatus(CL_Dominio objRetorno, CL_Movnf objMovnf, CL_Conhec objConhec, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = Conexao.montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Open and BeginTransaction sit outside the try, so a failure here reaches the caller
            // as an exception and is neither logged nor returned as text.
            Conn.Open();
            NpgsqlTransaction Trans = Conn.BeginTransaction();
            try
            {
                String SQL = "INSERT INTO dominio_documentos (d_data, d_doc, d_serie, d_cliente, d_moddoc, d_ultstatus, d_retorno, d_mensagem) " +
                                        "VALUES (@d_data, @d_doc, @d_serie, @d_cliente, @d_moddoc, @d_ultstatus, @d_retorno, @d_mensagem)";
                // With three expanded files, six rows are inserted; with an empty list, only the
                // flag update runs.
                foreach (var fe in objRetorno.filesExpanded)
                {
                    if (objMovnf != null)
                    {
                        NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn, Trans);
                        cmd.Parameters.AddWithValue("d_data", objMovnf.nf_data);
                        cmd.Parameters.AddWithValue("d_doc", objMovnf.nf_nota);
                        cmd.Parameters.AddWithValue("d_serie", objMovnf.nf_serie);
                        cmd.Parameters.AddWithValue("d_cliente", objMovnf.nf_clicod);
                        cmd.Parameters.AddWithValue("d_moddoc", objMovnf.nf_moddoc);
                        cmd.Parameters.AddWithValue("d_ultstatus", fe.lastApiStatusOn);
                        cmd.Parameters.AddWithValue("d_retorno", fe.apiStatus.code);
                        cmd.Parameters.AddWithValue("d_mensagem", fe.apiStatus.message);
                        cmd.ExecuteScalar();

                        // A fresh command is needed for the second row, because the first command
                        // already holds its parameters.
                        cmd = new NpgsqlCommand(SQL, Conn, Trans);
                        cmd.Parameters.AddWithValue("d_data", objMovnf.nf_data);
                        cmd.Parameters.AddWithValue("d_doc", objMovnf.nf_nota);
                        cmd.Parameters.AddWithValue("d_serie", objMovnf.nf_serie);
                        cmd.Parameters.AddWithValue("d_cliente", objMovnf.nf_clicod);
                        cmd.Parameters.AddWithValue("d_moddoc", objMovnf.nf_moddoc);
                        cmd.Parameters.AddWithValue("d_ultstatus", fe.lastBoxeStatusOn);
                        cmd.Parameters.AddWithValue("d_retorno", fe.boxeStatus.code);
                        cmd.Parameters.AddWithValue("d_mensagem", fe.boxeStatus.message);
                        cmd.ExecuteScalar();
                    }
                    else
                    {
                        NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn, Trans);
                        cmd.Parameters.AddWithValue("d_data", objConhec.cn_data);
                        cmd.Parameters.AddWithValue("d_doc", objConhec.cn_cod);
                        cmd.Parameters.AddWithValue("d_serie", objConhec.cn_serie);
                        cmd.Parameters.AddWithValue("d_cliente", objConhec.cn_destin);
                        cmd.Parameters.AddWithValue("d_moddoc", "57");
                        cmd.Parameters.AddWithValue("d_ultstatus", fe.lastApiStatusOn);
                        cmd.Parameters.AddWithValue("d_retorno", fe.apiStatus.code);
                        cmd.Parameters.AddWithValue("d_mensagem", fe.apiStatus.message);
                        cmd.ExecuteScalar();

                        cmd = new NpgsqlCommand(SQL, Conn, Trans);
                        cmd.Parameters.AddWithValue("d_data", objConhec.cn_data);
                        cmd.Parameters.AddWithValue("d_doc", objConhec.cn_cod);
                        cmd.Parameters.AddWithValue("d_serie", objConhec.cn_serie);
                        cmd.Parameters.AddWithValue("d_cliente", objConhec.cn_destin);
                        cmd.Parameters.AddWithValue("d_moddoc", "57");
                        cmd.Parameters.AddWithValue("d_ultstatus", fe.lastBoxeStatusOn);
                        cmd.Parameters.AddWithValue("d_retorno", fe.boxeStatus.code);
                        cmd.Parameters.AddWithValue("d_mensagem", fe.boxeStatus.message);
                        cmd.ExecuteScalar();
                    }
                }

                if (objMovnf != null)
                {
                    // The flag becomes "P" only when the code is exactly "S2"; for any other code
                    // an empty string is written, which clears any earlier flag value.
                    String status = "";
                    if (objRetorno.status.code == "S2")
                    {
                        status = "P";
                    }

                    SQL = "UPDATE movnf SET nf_statdomi=@status WHERE nf_id=@nf_id";
                    NpgsqlCommand cmd2 = new NpgsqlCommand(SQL, Conn, Trans);
                    cmd2.Parameters.AddWithValue("nf_id", objMovnf.nf_id);
                    cmd2.Parameters.AddWithValue("status", status);
                    cmd2.ExecuteScalar();
                }
                else
                {
                    String status = "";
                    if (objRetorno.status.code == "S2")
                    {
                        status = "P";
                    }

                    SQL = "UPDATE conhec SET cn_statdomi=@status WHERE cn_id=@cn_id";
                    NpgsqlCommand cmd2 = new NpgsqlCommand(SQL, Conn);
                    cmd2.Parameters.AddWithValue("cn_id", objConhec.cn_id);
                    cmd2.Parameters.AddWithValue("status", status);
                    cmd2.ExecuteScalar();
                }

                // Commit is reached only after every insert and the update have succeeded, so a
                // partial set of rows is never kept.
                Trans.Commit();
                return "OK";

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Rollback discards every row inserted by this call before the exception text is
                // returned.
                Trans.Rollback();
                return ex.ToString();
            }
            finally{
                if (Conn.State == System.Data.ConnectionState.Open)
                    {
                        Conn.Close();
                    }
            }
        }
    }
}
