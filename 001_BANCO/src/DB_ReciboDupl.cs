/*
 * Stores and reads duplicate receipts in the PostgreSQL table recibo_dupl. One method inserts a
 * row and reports its generated code, one loads a row by code, and one rewrites the fields of an
 * existing row. Each method first builds the connection string through DB_Funcoes.DesmontaConexao
 * and montaDAO, replaces the shared static Conn with a new connection, and closes it in finally
 * when it is open. Failures are logged through DB_Funcoes.gravaErro. The writers return the
 * exception text and the reader returns null, so callers test the result rather than catching
 * exceptions.
 */
using CLASSE;
using System;
using System.Windows.Forms;
using Npgsql;


namespace BANCO
{

    public class DB_ReciboDupl : Conexao
    {
        /// <summary>
        /// Shared by all three methods and reassigned at the start of each call, so it refers to
        /// the connection of the latest call rather than one held between calls.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns "OK - " followed by the new r_codigo, e.g. "OK - 42"; any other string is an
        /// error message or exception text, so callers must check for the "OK" prefix.
        /// </summary>
        public static string gravaReciboDupl(CL_ReciboDupl objReciboDupl, string con)
        {
            // DesmontaConexao runs before montaDAO reads CONEXAO, and the connection is built from
            // the result. These steps sit outside the try, so an exception here reaches the caller
            // unlogged.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {

                NpgsqlCommand comm = null;
                Conn.Open();
                // The returning clause makes the insert yield the generated r_codigo as a one-row
                // result, which is read below with ExecuteReader.
                comm = new NpgsqlCommand("INSERT INTO recibo_dupl " +
        "(r_data, r_titulo, r_parc, r_cliente, r_vlrtot, r_vlrtit, r_vlrjur, " +
        "r_vlrdesc, r_hist1, r_hist2, r_hist3, r_email, r_tipo, r_descricao, r_cnpj, r_iest, r_codend) " +
        "VALUES (@r_data, @r_titulo, @r_parc, @r_cliente, @r_vlrtot, @r_vlrtit, @r_vlrjur, " +
        "@r_vlrdesc, @r_hist1, @r_hist2, @r_hist3, @r_email, @r_tipo, @r_descricao, @r_cnpj, @r_iest, @r_codend) " +
        "returning r_codigo", Conn);

                // For an unfilled mask such as "  /  /    ", Replace leaves "    " and Trim
                // reduces it to "", so the column is stored as NULL.
                if (objReciboDupl.r_data == null ||
                         objReciboDupl.r_data == "01/01/0001" ||
                         objReciboDupl.r_data.Replace("/", "").Trim() == "")
                {
                    comm.Parameters.AddWithValue("r_data", DBNull.Value);
                }
                else
                {
                    // Convert.ToDateTime parses with the current culture; text it cannot parse
                    // throws, and the catch then returns the exception text instead of a code.
                    comm.Parameters.AddWithValue("r_data", Convert.ToDateTime(objReciboDupl.r_data));
                }


                comm.Parameters.AddWithValue("r_titulo", objReciboDupl.r_titulo);
                comm.Parameters.AddWithValue("r_parc", objReciboDupl.r_parc);
                comm.Parameters.AddWithValue("r_cliente", objReciboDupl.r_cliente);
                comm.Parameters.AddWithValue("r_vlrtot", objReciboDupl.r_vlrtot);
                comm.Parameters.AddWithValue("r_vlrtit", objReciboDupl.r_vlrtit);
                comm.Parameters.AddWithValue("r_vlrjur", objReciboDupl.r_vlrjur);
                comm.Parameters.AddWithValue("r_vlrdesc", objReciboDupl.r_vlrdesc);
                comm.Parameters.AddWithValue("r_hist1", objReciboDupl.r_hist1);
                comm.Parameters.AddWithValue("r_hist2", objReciboDupl.r_hist2);
                comm.Parameters.AddWithValue("r_hist3", objReciboDupl.r_hist3);
                comm.Parameters.AddWithValue("r_email", objReciboDupl.r_email);
                comm.Parameters.AddWithValue("r_tipo", objReciboDupl.r_tipo);
                comm.Parameters.AddWithValue("r_descricao", objReciboDupl.r_descricao);
                comm.Parameters.AddWithValue("r_cnpj", objReciboDupl.r_cnpj);
                comm.Parameters.AddWithValue("r_iest", objReciboDupl.r_iest);
                comm.Parameters.AddWithValue("r_codend", objReciboDupl.r_codend);
                // A single-row VALUES insert with returning yields one row, so HasRows and Read
                // fail only in unusual cases, each with its own message.
                NpgsqlDataReader reader = comm.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        int codigoNovo = Convert.ToInt32(reader["r_codigo"]);

                        reader.Close();

                        return "OK - " + codigoNovo;
                    }
                    else
                    {
                        return "Erro ao buscar codigo";
                    }
                }
                else
                {
                    return "Erro ao buscar o código do recibo";
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and returned as text, not rethrown.
                DB_Funcoes.gravaErro(ex.ToString());

                return ex.ToString();
            }
            finally
            {
                // Open can fail before the state becomes Open, so Close is called only when the
                // connection actually opened.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Builds a CL_ReciboDupl from the row whose r_codigo equals mr_recibo; null means either
        /// no such row or a logged error.
        /// </summary>
        public static CL_ReciboDupl buscaRecibo(int mr_recibo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // The command and parameter are created before the try, so failures here propagate to
            // the caller instead of being logged.
            NpgsqlCommand comm = new NpgsqlCommand("SELECT * FROM recibo_dupl WHERE r_codigo=@r_codigo", Conn);
            comm.Parameters.AddWithValue("r_codigo", mr_recibo);

            try
            {
                Conn.Open();
                NpgsqlDataReader reader = comm.ExecuteReader();
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        // The CL_ReciboDupl constructor reads the reader before finally runs, so
                        // the connection is still open while it copies the columns; only the first
                        // row is used.
                        return new CL_ReciboDupl(reader);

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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// Overwrites the fields of the row identified by objReciboDupl.r_codigo and returns "OK",
        /// or the exception text on failure.
        /// </summary>
        public static string alteraReciboDupl(CL_ReciboDupl objReciboDupl, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand comm = new NpgsqlCommand("UPDATE recibo_dupl SET " +
                "r_data=@r_data, " +
                "r_titulo=@r_titulo, " +
                "r_parc=@r_parc, " +
                "r_cliente=@r_cliente, " +
                "r_vlrtot=@r_vlrtot," +
                "r_vlrtit=@r_vlrtit, " +
                "r_vlrjur=@r_vlrjur, " +
                "r_vlrdesc=@r_vlrdesc, " +
                "r_hist1=@r_hist1, " +
                "r_hist2=@r_hist2, " +
                "r_hist3=@r_hist3, " +
                "r_email=@r_email, " +
                "r_tipo=@r_tipo, " +
                "r_descricao=@r_descricao, " +
                "r_cnpj=@r_cnpj, " +
                "r_iest=@r_iest, " +
                "r_codend=@r_codend WHERE r_codigo=@r_codigo", Conn);

                // As in the insert, null, "01/01/0001" and a mask with only slashes or blanks are
                // stored as NULL. Other text that cannot be parsed throws, which makes the
                // method return the exception text.
                if (objReciboDupl.r_data == null ||
                         objReciboDupl.r_data == "01/01/0001" ||
                         objReciboDupl.r_data.Replace("/", "").Trim() == "")
                {
                    comm.Parameters.AddWithValue("r_data", DBNull.Value);
                }
                else
                {
                    comm.Parameters.AddWithValue("r_data", Convert.ToDateTime(objReciboDupl.r_data));
                }
                comm.Parameters.AddWithValue("r_titulo", objReciboDupl.r_titulo);
                comm.Parameters.AddWithValue("r_parc", objReciboDupl.r_parc);
                comm.Parameters.AddWithValue("r_cliente", objReciboDupl.r_cliente);
                comm.Parameters.AddWithValue("r_vlrtot", objReciboDupl.r_vlrtot);
                comm.Parameters.AddWithValue("r_vlrtit", objReciboDupl.r_vlrtit);
                comm.Parameters.AddWithValue("r_vlrjur", objReciboDupl.r_vlrjur);
                comm.Parameters.AddWithValue("r_vlrdesc", objReciboDupl.r_vlrdesc);
                comm.Parameters.AddWithValue("r_hist1", objReciboDupl.r_hist1);
                comm.Parameters.AddWithValue("r_hist2", objReciboDupl.r_hist2);
                comm.Parameters.AddWithValue("r_hist3", objReciboDupl.r_hist3);
                comm.Parameters.AddWithValue("r_email", objReciboDupl.r_email);
                comm.Parameters.AddWithValue("r_tipo", objReciboDupl.r_tipo);
                comm.Parameters.AddWithValue("r_descricao", objReciboDupl.r_descricao);
                comm.Parameters.AddWithValue("r_cnpj", objReciboDupl.r_cnpj);
                comm.Parameters.AddWithValue("r_iest", objReciboDupl.r_iest);
                comm.Parameters.AddWithValue("r_codend", objReciboDupl.r_codend);
                comm.Parameters.AddWithValue("r_codigo", objReciboDupl.r_codigo);
                // The UPDATE has no returning clause, so the scalar result is discarded, and "OK"
                // is returned however many rows matched r_codigo.
                comm.ExecuteScalar();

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

    }
}
