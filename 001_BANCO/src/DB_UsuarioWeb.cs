/*
 * Looks up and inserts web user rows in usuario_web, mapping a found row to CL_UsuarioWeb. Each
 * method rebuilds the connection string through DB_Funcoes.DesmontaConexao and montaDAO, replaces
 * the shared static Conn, runs one parameterized command and closes the connection in finally. Any
 * exception is logged through DB_Funcoes.gravaErro.
 */
using System;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_UsuarioWeb : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        public static CL_UsuarioWeb verificaUsuario(String email, String cnpj, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // A user is found only when both u_email and u_cnpj equal the given values, and only
            // the first matching row is returned. Null means either no match or a logged error.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM usuario_web WHERE u_email=@u_email AND u_cnpj=@u_cnpj", Conn);
            cmd.Parameters.AddWithValue("u_email", email);
            cmd.Parameters.AddWithValue("u_cnpj", cnpj);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_UsuarioWeb(dr);
                    }
                    return null;
                }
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

        public static String cadastraUsuario(CL_UsuarioWeb objUsuarioWeb, String con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);


            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO usuario_web (u_nome, u_email, u_senha, u_fone, u_cnpj, u_aprovado) VALUES (@u_nome, @u_email, @u_senha, @u_fone, @u_cnpj, @u_aprovado)", Conn);
                cmd.Parameters.AddWithValue("u_nome", objUsuarioWeb.u_nome);
                cmd.Parameters.AddWithValue("u_email", objUsuarioWeb.u_email);
                cmd.Parameters.AddWithValue("u_senha", objUsuarioWeb.u_senha);
                cmd.Parameters.AddWithValue("u_fone", objUsuarioWeb.u_fone);
                cmd.Parameters.AddWithValue("u_cnpj", objUsuarioWeb.u_cnpj);
                // u_aprovado is always stored as P, whatever the object holds, so every new user
                // starts in that state.
                cmd.Parameters.AddWithValue("u_aprovado", "P");

                // The method returns OK on success and the full exception text on failure, so
                // callers must test for the exact string OK.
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
    }
}
