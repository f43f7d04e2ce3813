/*
 * Checks user credentials against the dalbetor table and records which terminal a user last used.
 * The login methods query by email and password and return a CL_Dalbetor built from the matching
 * row. On failure they return an object whose u_conectou holds a coded message: 01 when the row
 * could not be read, 02 when nothing matched, 03 for an error with the connection open, and 04 for
 * an error with it not open. All methods share the static Conn, replacing it on each call and
 * closing it in finally.
 */
using System;
using Npgsql;
using CLASSE;
using System.Windows.Forms;
using System.Data;


namespace BANCO
{
    public class DB_Login : Conexao
    {
        public DB_Login()
        {
        }

        /// <summary>
        /// Recomputed from CONEXAO on every read, so it always reflects the current value of
        /// CONEXAO.
        /// </summary>
        public static string connString { get { return montaDAO(CONEXAO); } }
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// When conexao is 1 the default connection string is used. Any other value connects to the
        /// database named in objDalbetor.u_bd, using the shared server, port and credentials. On
        /// success the input object is replaced by a new one read from the row, so values set only
        /// on the input are not carried over.
        /// </summary>
        public static CL_Dalbetor validaLoginDorlanex(CL_Dalbetor objDalbetor, int conexao)
        {
            string sql = "SELECT * FROM dalbetor WHERE u_email=@email AND u_senha=@senha";
            try
            {
                string conString = "";
                if (conexao == 1)
                {
                    conString = montaDAO(CONEXAO);
                }
                else
                {
                    conString = "Server=" + SERVER + ";Port=" + PORTA + ";User Id=" + USER + ";Password=" + SENHA + ";Database=" + objDalbetor.u_bd + ";";
                }

                Conn = new NpgsqlConnection(conString);
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
                cmd.Parameters.AddWithValue("email", objDalbetor.u_email);
                cmd.Parameters.AddWithValue("senha", objDalbetor.u_senha);
                if (Conn.State == System.Data.ConnectionState.Closed)
                {
                    Conn.Open();
                }

                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        objDalbetor = new CL_Dalbetor(dr);
                        return objDalbetor;
                    }
                    else
                    {
                        objDalbetor.u_conectou = "01 - Não foi possível buscar os dados do usuário";
                        return objDalbetor;
                    }
                }
                else
                {
                    objDalbetor.u_conectou = "02 - Não foi possível localizar o usuário no banco de dados. Verifique os dados";
                    return objDalbetor;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());
                // The connection state shows where the failure happened: code 03 when Conn had
                // already opened, so the query itself failed, and code 04 when it never opened.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    objDalbetor.u_conectou = "03 - " + e.Message.ToString();
                }
                else
                {
                    objDalbetor.u_conectou = "04 - " + e.Message.ToString();
                }

                return objDalbetor;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        public static string atualizaTerminal(string computador, string terminal, string u_email)
        {
            Conn = new NpgsqlConnection(connString);
            string sql = "UPDATE dalbetor SET " + terminal + "=@computador";
            if (computador != "")
            {
                if (terminal == "u_terminal")
                    sql += ", u_ultaces=@data";
                else
                    sql += ", u_ultacesmob=@data";
            }

            sql += " WHERE u_email=@u_email";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("computador", computador);
            cmd.Parameters.AddWithValue("u_email", u_email);
            // Added even when the SQL has no @data placeholder.
            cmd.Parameters.AddWithValue("data", DateTime.Now);
            try
            {
                Conn.Open();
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
        /// Performs the same check as validaLoginDorlanex but always on the default connection,
        /// using objLogin.u_login as the email. Failures come back on a new empty CL_Dalbetor
        /// rather than on an object supplied by the caller.
        /// </summary>
        public static CL_Dalbetor validaLogin(CL_Login objLogin)
        {
            string sql = "SELECT * FROM dalbetor WHERE u_email=@email AND u_senha=@senha";

            CL_Dalbetor objDalbetor = new CL_Dalbetor();
            try
            {
                Conn = new NpgsqlConnection(connString);                       // Cria uma nova conexão com base na string de conexão
                NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);               // Prepara o comanddo do SQL
                cmd.Parameters.AddWithValue("email", objLogin.u_login);         // Adiciona o parametro do email
                cmd.Parameters.AddWithValue("senha", objLogin.u_senha);         // Adiciona o parametro da senha
                if (Conn.State == ConnectionState.Closed)                       // Verifica se a conexão está fechada
                {
                    Conn.Open();                                                // Abre a conexão 
                }

                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);   // Cria o dr (DataReader) do PostgreSQL e executa a query (cmd)
                if (dr.HasRows)                                                     // Se retornar algo da query
                {
                    if (dr.Read())                                                  // Se ler o registro do banco de dados
                    {
                        objDalbetor = new CL_Dalbetor(dr);
                        return objDalbetor;
                    }
                    else                                                            // Não foi possível ler as informações do usuario no banco de dados
                    {
                        objDalbetor.u_conectou = "01 - Não foi possível buscar os dados do usuário";
                        return objDalbetor;
                    }
                }
                else                                                                // Não foi possível buscar o usuário no banco de dados                                                   
                {
                    objDalbetor.u_conectou = "02 - Não foi possível localizar o usuário. Verifique os dados";
                    return objDalbetor;
                }
            }
            catch (Exception e)
            {
                DB_Funcoes.gravaErro(e.ToString());                        // Chama a funçao gravaErro e envia o e.ToString()
                if (Conn.State == ConnectionState.Open)
                {
                    objDalbetor.u_conectou = "03 - " + e.Message.ToString();
                }
                else
                {
                    objDalbetor.u_conectou = "04 - " + e.Message.ToString();
                }

                return objDalbetor;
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
