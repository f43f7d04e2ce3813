using System;
using System.Collections.Generic;
using Npgsql;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Data access for the hist table. Every method rebuilds the connection from the string passed
    /// in, opens it, runs one command and closes it in finally, so no connection stays open between
    /// calls.
    /// </summary>
    public class DB_Hist : Conexao
    {        
        /// <summary>
        /// Shared static field reassigned by every method. Two calls running at the same time would
        /// overwrite each other's connection, so each method reads it only while it is still its
        /// own.
        /// </summary>
        public static NpgsqlConnection Conn {get; set;}
        


        //Método para buscar um histórico específico
        public static CLASSE.CL_Hist buscaHist(int cod, string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            // DesmontaConexao must run first: montaDAO takes Conexao.CONEXAO as input, so the
            // order of these two calls matters.
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);            

            //Construindo o comando SQL
            string Sql = "SELECT * FROM hist WHERE his_cod=@hist_cod";

            // The code travels as a bound parameter. Its name hist_cod differs from the column
            // his_cod, and the SQL placeholder must match the parameter name, not the column.
            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
            cmd.Parameters.AddWithValue("hist_cod", cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader();

                // Returns null both when no row has that code and when the query fails, so a
                // caller cannot tell "not found" from an error.
                if (Reader.HasRows)
                {
                    if (Reader.Read())
                    {
                        // CL_Hist builds itself from the current reader row. Only the first row is
                        // read; his_cod is expected to be unique.
                        CLASSE.CL_Hist objHist = new CLASSE.CL_Hist(Reader);
                        return objHist;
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
                // The error is logged and swallowed here; callers only see null.
                DB_Funcoes.gravaErro(ex.ToString());
                
                return null;
            }
            finally
            {
                // Closing the connection also ends the open reader. Checking the state first
                // avoids closing a connection that never opened.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }


        }

        //Estes são os métodos que alteram a tabela

        public static string excluiHist(CLASSE.CL_Hist objHist, string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            // Same setup as buscaHist: the connection string is decoded into Conexao.CONEXAO
            // before the connection is built.
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            try
            {
                Conn.Open();

                //Construindo o comando SQL
                string Sql = "DELETE FROM hist WHERE his_cod=@his_cod";

                NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
                cmd.Parameters.AddWithValue("his_cod", objHist.his_cod);

                // ExecuteScalar is used for a command that returns no rows. Deleting a code that
                // does not exist still returns "OK", because the affected row count is never
                // checked.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());

                // On failure the full exception text is returned instead of "OK". Callers tell
                // success apart by comparing with "OK".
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
        /// Rewrites all eight name and value columns of the row with this his_cod. Fields left
        /// empty in objHist overwrite the stored values.
        /// </summary>
        public static string alteraHist(CLASSE.CL_Hist objHist, string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            try
            {
                Conn.Open();

                //Construindo o comando SQL
                string Sql = "UPDATE hist SET his_nome1=@his_nome1, his_nome2=@his_nome2, his_nome3=@his_nome3, his_nome4=@his_nome4, his_var1=@his_var1, his_var2=@his_var2, his_var3=@his_var3, his_var4=@his_var4 WHERE his_cod=@his_cod";

                NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
                cmd.Parameters.AddWithValue("his_cod", objHist.his_cod);
                cmd.Parameters.AddWithValue("his_nome1", objHist.his_nome1);
                cmd.Parameters.AddWithValue("his_nome2", objHist.his_nome2);
                cmd.Parameters.AddWithValue("his_nome3", objHist.his_nome3);
                cmd.Parameters.AddWithValue("his_nome4", objHist.his_nome4);
                cmd.Parameters.AddWithValue("his_var1", objHist.his_var1);
                cmd.Parameters.AddWithValue("his_var2", objHist.his_var2);
                cmd.Parameters.AddWithValue("his_var3", objHist.his_var3);
                cmd.Parameters.AddWithValue("his_var4", objHist.his_var4);

                // A his_cod that matches no row updates nothing and still returns "OK".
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        /// <summary>
        /// his_cod comes from the caller, usually taken from buscaCod. A duplicate code fails only
        /// if the table enforces uniqueness, and then the exception text is returned.
        /// </summary>
        public static string cadastraHist(CLASSE.CL_Hist objHist, string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            try
            {
                Conn.Open();

                //Construindo o histórico a inserir no banco de dados
                string Sql = "INSERT INTO hist (his_cod, his_nome1, his_nome2, his_nome3, his_nome4, his_var1, his_var2, his_var3, his_var4"
                            + ") VALUES (@his_cod, @his_nome1, @his_nome2, @his_nome3, @his_nome4, @his_var1, @his_var2, @his_var3, @his_var4)";

                NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
                cmd.Parameters.AddWithValue("his_cod", objHist.his_cod);
                cmd.Parameters.AddWithValue("his_nome1", objHist.his_nome1);
                cmd.Parameters.AddWithValue("his_nome2", objHist.his_nome2);
                cmd.Parameters.AddWithValue("his_nome3", objHist.his_nome3);
                cmd.Parameters.AddWithValue("his_nome4", objHist.his_nome4);
                cmd.Parameters.AddWithValue("his_var1", objHist.his_var1);
                cmd.Parameters.AddWithValue("his_var2", objHist.his_var2);
                cmd.Parameters.AddWithValue("his_var3", objHist.his_var3);
                cmd.Parameters.AddWithValue("his_var4", objHist.his_var4);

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
        /// Returns every row ordered by his_cod. An empty table gives an empty list; a failure
        /// gives null, so callers must check for both.
        /// </summary>
        public static List<CLASSE.CL_Hist> listar(string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //SQL de busca
            string Sql = "SELECT * FROM hist ORDER BY his_cod";

            List<CLASSE.CL_Hist> Lista = new List<CLASSE.CL_Hist>();

            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader();

                if (Reader.HasRows) //Se a lista tiver registros
                {
                    while (Reader.Read())
                    {
                        CLASSE.CL_Hist objHist = new CLASSE.CL_Hist(Reader);
                        Lista.Add(objHist);
                    }
                    // Only this path closes the reader explicitly. On the other paths, closing the
                    // connection in finally ends it.
                    Reader.Close();
                    return Lista;
                }
                else
                {
                    return Lista;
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
        /// Next code = highest his_cod + 1. Example: with codes 3, 7 and 12 it returns 13. An empty
        /// table gives 1.
        /// </summary>
        public static int buscaCod(string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //Construindo o comando SQL
            string Sql = "SELECT his_cod FROM hist ORDER BY his_cod DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader();

                if (Reader.HasRows)
                {
                    if (Reader.Read())
                    {
                        // The highest code is found with ORDER BY DESC LIMIT 1 instead of MAX. Two
                        // users asking at the same time get the same number.
                        return Convert.ToInt32(Reader["his_cod"]) + 1;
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
                // 0 is returned on error, and never as a valid code otherwise. Treat 0 as a
                // failure, not as a usable code.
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
    }
}
