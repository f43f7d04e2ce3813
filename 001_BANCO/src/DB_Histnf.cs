using System;
using System.Collections.Generic;
using Npgsql;
using System.Data;

namespace BANCO
{
    /// <summary>
    /// Same pattern as DB_Hist, but for histnf, whose rows have five name columns and no value
    /// columns.
    /// </summary>
    public class DB_Histnf : Conexao
    {        
        /// <summary>
        /// This static connection is separate from DB_Hist.Conn, but it is shared by all calls
        /// within this class.
        /// </summary>
        public static NpgsqlConnection Conn {get; set;}
        


        //Método para buscar um histórico específico
        public static CLASSE.CL_Histnf buscaHist(int cod, string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);            

            //Construindo o comando SQL
            string Sql = "SELECT * FROM histnf WHERE his_cod=@hist_cod";

            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
            cmd.Parameters.AddWithValue("hist_cod", cod);
            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader();

                // null means either "no row with that code" or "the query failed"; the error was
                // already logged.
                if (Reader.HasRows)
                {
                    if (Reader.Read())
                    {
                        CLASSE.CL_Histnf objHist = new CLASSE.CL_Histnf(Reader);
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

        //Estes são os métodos que alteram a tabela

        public static string excluiHistnf(CLASSE.CL_Histnf objHist, string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //Construindo o comando SQL
            string Sql = "DELETE FROM histnf WHERE his_cod=@his_cod";

            // Unlike the other methods, this command is built before the try block. A failure
            // while building it is not caught or logged here.
            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
            cmd.Parameters.AddWithValue("his_cod", objHist.his_cod);


            try
            {
                Conn.Open();
                // Deleting a code that does not exist still returns "OK".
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
        /// All five his_nome columns are overwritten from objHist, including any left empty.
        /// </summary>
        public static string alteraHistnf(CLASSE.CL_Histnf objHist, string con)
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
                string Sql = "UPDATE histnf SET his_nome1=@his_nome1, his_nome2=@his_nome2, his_nome3=@his_nome3, his_nome4=@his_nome4, his_nome5=@his_nome5 WHERE his_cod=@his_cod";

                NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
                cmd.Parameters.AddWithValue("his_cod", objHist.his_cod);
                cmd.Parameters.AddWithValue("his_nome1", objHist.his_nome1);
                cmd.Parameters.AddWithValue("his_nome2", objHist.his_nome2);
                cmd.Parameters.AddWithValue("his_nome3", objHist.his_nome3);
                cmd.Parameters.AddWithValue("his_nome4", objHist.his_nome4);
                cmd.Parameters.AddWithValue("his_nome5", objHist.his_nome5);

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
        /// The caller supplies his_cod, usually from buscaCod. Concurrent inserts can compute the
        /// same code.
        /// </summary>
        public static string cadastraHistnf(CLASSE.CL_Histnf objHist, string con)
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
                string Sql = "INSERT INTO histnf (his_cod, his_nome1, his_nome2, his_nome3, his_nome4, his_nome5"
                            + ") VALUES (@his_cod, @his_nome1, @his_nome2, @his_nome3, @his_nome4, @his_nome5)";

                NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);
                cmd.Parameters.AddWithValue("his_cod", objHist.his_cod);
                cmd.Parameters.AddWithValue("his_nome1", objHist.his_nome1);
                cmd.Parameters.AddWithValue("his_nome2", objHist.his_nome2);
                cmd.Parameters.AddWithValue("his_nome3", objHist.his_nome3);
                cmd.Parameters.AddWithValue("his_nome4", objHist.his_nome4);
                cmd.Parameters.AddWithValue("his_nome5", objHist.his_nome5);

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
        /// Next code for histnf = highest his_cod + 1. Example: highest 40 gives 41; an empty table
        /// gives 1; an error gives 0.
        /// </summary>
        public static int buscaCod(string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //Construindo o comando SQL
            string Sql = "SELECT his_cod FROM histnf ORDER BY his_cod DESC LIMIT 1";

            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader();

                if (Reader.HasRows)
                {
                    if (Reader.Read())
                    {
                        // Convert.ToInt32 throws if the highest code does not fit in an int. That
                        // exception is caught and the method returns 0.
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
        /// An empty table gives an empty list. null means the query failed.
        /// </summary>
        public static List<CLASSE.CL_Histnf> listar(string con)
        {
            //Desmontando a string de conexão
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO); //Monta a conexão com o banco de dados
            //Construindo a string de com a conexão com o banco de dados
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //SQL de busca
            string Sql = "SELECT * FROM histnf ORDER BY his_cod";

            List<CLASSE.CL_Histnf> Lista = new List<CLASSE.CL_Histnf>();

            NpgsqlCommand cmd = new NpgsqlCommand(Sql, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader Reader = cmd.ExecuteReader();

                if (Reader.HasRows) //Se a lista tiver registros
                {
                    while (Reader.Read())
                    {
                        CLASSE.CL_Histnf objHist = new CLASSE.CL_Histnf(Reader);
                        Lista.Add(objHist);
                    }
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
    }
}
