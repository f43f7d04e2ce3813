/*
 * Performs the basic operations on the PostgreSQL table empreendimentos through Npgsql: fetch one
 * row by emp_id, list all rows, suggest the next code, and insert, rename or delete a row. Every
 * method follows the same steps: process the connection string with DB_Funcoes.DesmontaConexao,
 * rebuild CONEXAO with montaDAO, store a new connection in the shared static Conn, run one
 * command, and close Conn in finally. Errors are logged through DB_Funcoes.gravaErro; reads return
 * null or 0, and writes return the exception text instead of "OK".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_Empreendimento : Conexao
    {
        /// <summary>
        /// This static connection is shared by all methods and replaced on each call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Busca o empreendimento pelo código
        /// </summary>
        public static CL_Empreendimento buscaEmpreendimento(int emp_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string cmd = "SELECT * FROM empreendimentos WHERE emp_id=@emp_id ORDER BY emp_nome";
            NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);
            comando.Parameters.AddWithValue("emp_id", emp_id);

            try
            {
                Conn.Open();

                // A missing emp_id, a row that cannot be read, and an exception all return null.
                NpgsqlDataReader dr = comando.ExecuteReader();
                {
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            return new CL_Empreendimento(dr);
                        }
                        
                        return null;
                    }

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
                    Conn.Close();
            }
        }

        /// <summary>
        /// Monta o Código pra cadastrar
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Sorting by emp_id descending with LIMIT 1 gives the highest existing code.
            string cmd = "SELECT emp_id FROM empreendimentos ORDER BY emp_id DESC LIMIT 1";

            NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = comando.ExecuteReader();
                {
                    // If the highest emp_id is 41, the method returns 42. An empty table gives 1,
                    // while a read failure or an exception gives 0, so 0 means no code could be
                    // built.
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                        {
                            return Convert.ToInt32(dr["emp_id"]) + 1;
                        }

                        return 0;
                    }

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
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }

        /// <summary>
        /// Returns every empreendimento ordered by emp_nome. With no rows the result is an empty
        /// list, and only an exception yields null, so callers must check both cases.
        /// </summary>
        public static List<CL_Empreendimento> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string cmd = "SELECT * FROM empreendimentos ORDER BY emp_nome";

            List<CL_Empreendimento> lisEmp = new List<CL_Empreendimento>();
            NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader dr = comando.ExecuteReader();
                {
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            lisEmp.Add(new CL_Empreendimento(dr));
                        }

                        dr.Close();

                        return lisEmp;
                    }

                    return lisEmp;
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
                    Conn.Close();
            }
        }

        /// <summary>
        /// Cadastra o empreendimento
        /// </summary>
        public static string cadastraEmpreendimento(CL_Empreendimento objEmpreendimento, string con)
        {
            // Only emp_nome is inserted; emp_id and any value from buscaCod are not sent by this
            // method.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
  
            try
            {
                Conn.Open();

                string cmd =

                    "INSERT INTO empreendimentos (emp_nome) VALUES (@emp_nome)";

                NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);

                comando.Parameters.AddWithValue("emp_nome", objEmpreendimento.emp_nome);


                comando.ExecuteScalar();

                // The insert is not checked further; reaching this line means ExecuteScalar did
                // not throw.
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
                    Conn.Close();
            }
        }

        /// <summary>
        /// Atualiza o empreendimento
        /// </summary>
        public static string alteraEmpreendimento(CL_Empreendimento objEmpreendimento, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                string cmd =

                    "UPDATE empreendimentos SET emp_nome=@emp_nome WHERE emp_id=@emp_id";

                NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);

                // The row is matched by emp_id; when no row matches, nothing changes and "OK" is
                // still returned, because the affected row count is not read.
                comando.Parameters.AddWithValue("emp_nome", objEmpreendimento.emp_nome);
                comando.Parameters.AddWithValue("emp_id", objEmpreendimento.emp_id);


                comando.ExecuteScalar();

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
                    Conn.Close();
            }
        }

        /// <summary>
        /// Apaga o empreendimento
        /// </summary>
        public static string excluiEmpreendimento(CL_Empreendimento objEmpreendimento, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();

                string cmd =

                    "DELETE FROM empreendimentos WHERE emp_id=@emp_id";

                NpgsqlCommand comando = new NpgsqlCommand(cmd, Conn);

                // Deleting a nonexistent emp_id removes nothing and still returns "OK".
                comando.Parameters.AddWithValue("emp_id", objEmpreendimento.emp_id);


                comando.ExecuteScalar();

                return "OK";
            }

            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());

                // The full exception text goes back to the caller, which compares it with "OK" to
                // detect failure.
                return ex.ToString();
            }

            finally
            {
                // Close runs here after both the success and the error paths.
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
    }

    
}
