/*
 * Checks whether a token exists in PostgreSQL and returns the first matching row as an object, or
 * null. The lookup is either in token_ws by a token and ws pair or in tokens by token alone.
 * Unlike the other data classes, the connection string comes from the connString property, which
 * calls montaDAO on the current CONEXAO each time without storing the result back. Each lookup
 * nests two try blocks: the inner one logs query failures through DB_Funcoes.gravaErro, and the
 * outer one returns null without logging. Both methods replace the shared static Conn.
 */
using System;
using Npgsql;
using System.Windows.Forms;
using System.Data;


namespace BANCO
{
    public class DB_Tokens : Conexao
    {

        //iniciei config com o endereço do servidor
        public static string connString { get { return montaDAO(CONEXAO); } }

        //iniciei servidor sql
        public static NpgsqlConnection Conn { get; set; }

      
        //fun para ver se tem o token no banco 
        public static CLASSE.CL_TokenWS buscaTokenWs(string token, string ws)
        {
            // The outer try also covers building the connection from connString, which happens
            // before the inner try begins.
            try
            {
                //iniciei a string de conexão
                Conn = new NpgsqlConnection(connString);

                ////código sql
                NpgsqlCommand comando = new NpgsqlCommand("SELECT * FROM token_ws WHERE token=@token AND ws=@ws", Conn);
                
                //adicionei o parametro do token
                comando.Parameters.AddWithValue("token", token);
                // Both values must match in the same row, so a token stored for a different ws
                // returns null.
                comando.Parameters.AddWithValue("ws", ws);

                try
                {

                    Conn.Open();
                    NpgsqlDataReader dr = comando.ExecuteReader();

                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            // The first match is turned into a CL_TokenWS from the reader's
                            // current row, and any later matches are ignored.
                            return new CLASSE.CL_TokenWS(dr);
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
                catch (Exception oex)
                {
                    DB_Funcoes.gravaErro(oex.ToString());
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
            catch (Exception ex)
            {
                // The exception text is computed and then dropped, so failures caught here leave
                // no log entry and look the same as a missing token.
                ex.ToString();
                return null;
            }
            finally
            {
                // Closes the connection only if the inner finally has not already done so.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        //fun para ver se tem o token no banco 
        public static CLASSE.CL_Tokens buscaToken(string token)
        {
            // Same two-level lookup as buscaTokenWs, but against the tokens table and by token
            // only; it returns a CL_Tokens or null.
            try
            {
                //iniciei a string de conexão
                Conn = new NpgsqlConnection(connString);

                ////código sql
                NpgsqlCommand comando = new NpgsqlCommand("SELECT * FROM tokens WHERE token=@token", Conn);
                //adicionei o parametro do token
                comando.Parameters.AddWithValue("token", token);

                try
                {

                    Conn.Open();
                    NpgsqlDataReader dr = comando.ExecuteReader();

                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            return new CLASSE.CL_Tokens(dr);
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
                catch (Exception oex)
                {
                    // Query errors are logged here and, like a missing token, produce null.
                    DB_Funcoes.gravaErro(oex.ToString());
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
            catch (Exception ex)
            {
                ex.ToString();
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
