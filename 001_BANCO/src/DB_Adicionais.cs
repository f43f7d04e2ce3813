/*
 * Reads and writes rows of the adicionais table in PostgreSQL through Npgsql, turning each row
 * into a CL_Adicionais and back. Every method first passes the caller's connection text to
 * DB_Funcoes.DesmontaConexao, then rebuilds the inherited CONEXAO with montaDAO and stores a new
 * connection in the shared static Conn, so each call replaces the connection left by the previous
 * one. Reads return a value, an empty result or null; writes return "OK" or the exception text,
 * and every caught error is also passed to DB_Funcoes.gravaErro.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;

namespace BANCO
{
    public class DB_Adicionais: Conexao
    {
        /// <summary>
        /// Shared by all methods and reassigned at the start of each one, so it always holds the
        /// connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        
        /// <summary>
        /// Computes the next code by reading the highest a_id and adding one: if the largest stored
        /// a_id is 41 it returns 42. An empty table yields 1, while 0 marks a read that returned no
        /// row or a caught exception, so callers must treat 0 as "no code".
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            // montaDAO receives CONEXAO after DesmontaConexao has run, and its result replaces
            // CONEXAO before the connection object is built from it.
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sqlConsulta = "SELECT a_id " +
                    "FROM adicionais " +
                    "ORDER BY a_id DESC LIMIT 1";
            
            NpgsqlCommand bd = new NpgsqlCommand(sqlConsulta, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader reader = bd.ExecuteReader();
                // HasRows being false means the table has no rows, which is the only case that
                // returns 1.
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return (Convert.ToInt32(reader["a_id"]) + 1);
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
                
                // The full exception text goes to the log; the caller only sees 0.
                DB_Funcoes.gravaErro(ex.ToString());
                return 0;
            }
            finally
            {
                // If Open itself threw, the state is not Open and nothing is closed; otherwise
                // closing the connection also ends the open reader.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        
        // Método para ativar/Desativar registros de adicionais

        // Parâmetros:
        // List<CL_Adicionais> objListAdicionais -> Objeto com lista com os adicionais
        // String con -> Conexão com o banco de dados

        public static string ativarDesativar(List<CL_Adicionais> objListAdicionais, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);


            // Open and BeginTransaction run before the try, so a failure there reaches the caller
            // as an exception instead of being logged and returned as text.
            Conn.Open();
            NpgsqlTransaction transaction = Conn.BeginTransaction();//Iniciando transação

            try
            {
                //String contendo o comando sql
                string sql = "UPDATE adicionais " +
                        "SET a_ativo=@a_ativo " +
                        "WHERE a_id=@a_id";

                //Para cada adicional, será executado o SQL de edição alterando o campo ATIVO
                foreach (CL_Adicionais o in objListAdicionais)
                {
                    // Every command is bound to the same transaction, so all updates commit
                    // together, or, if any one throws, the rollback undoes those already run. An
                    // empty list runs no update, commits, and still returns "OK".
                    NpgsqlCommand bd = new NpgsqlCommand(sql, Conn, transaction);
                    // The flag is taken from a_ativobool and stored as the text S or N, while
                    // gravaAdicional and alteraAdicional send a_ativo unchanged.
                    bd.Parameters.AddWithValue("a_ativo", o.a_ativobool ? "S" : "N");
                    bd.Parameters.AddWithValue("a_id", o.a_id);
                    bd.ExecuteScalar();
                }

                //Confirmar a alteração
                transaction.Commit();

                return "OK";
            }
            catch (Exception ex)
            {
                //Gravar o Erro no Log do Sistema
                DB_Funcoes.gravaErro(ex.ToString());

                //Cancelar a alteração
                transaction.Rollback();
                // Callers detect success by comparing with "OK"; any other string is the exception
                // text.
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


        // Método para listar registros na tabela adicionais

        // Parâmetros:
        // String con -> Conexão com o banco de dados
        // String filtro -> Não utilizado

        public static List<CL_Adicionais> listar(string con, string filtro)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Rows come back grouped by category and ordered by name within each category.
            string sqlConsulta = "SELECT * FROM adicionais ORDER BY a_categoria, a_nome";

            List<CL_Adicionais> adicionais = new List<CL_Adicionais>();

            NpgsqlCommand bd = new NpgsqlCommand(sqlConsulta, Conn);

            try
            {
                Conn.Open();

                NpgsqlDataReader reader = bd.ExecuteReader();
                // No rows gives an empty list, while an exception gives null, so callers can tell
                // an empty table from a failed read.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Each row is mapped by the CL_Adicionais constructor that reads from the
                        // data reader.
                        adicionais.Add(new CL_Adicionais(reader));
                    }
                    reader.Close();
                    return adicionais;
                }
                else
                {
                    return adicionais;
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

        // Método para buscar um Adicional na tabela Adicionais

        // Parâmetros:
        // Int a_id -> Código do Adicional
        // String con -> Conexão com o banco de dados
        public static CL_Adicionais buscaAdicional(int a_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string sqlConsulta = "SELECT * FROM adicionais " +
                    "WHERE a_id=@a_id";

            NpgsqlCommand bd = new NpgsqlCommand(sqlConsulta, Conn);
            bd.Parameters.AddWithValue("a_id", a_id);

            try
            {
                Conn.Open();

                NpgsqlDataReader reader = bd.ExecuteReader();
                // Only the first row is mapped; null means either that no row has this a_id or
                // that an error was logged.
                if (reader.HasRows)
                {
                    if (reader.Read())
                    {
                        return new CL_Adicionais(reader);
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

        // Método para gravar registros de adicionais

        // Parâmetros:
        // CL_Adicionais objAdicionais -> Objeto com os adicionais a serem inseridos
        // String con -> Conexão com o banco de dados
        public static string gravaAdicional(CL_Adicionais objAdicionais, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            
            try
            {
                Conn.Open();
            
                // a_id is left out of the column list, so objAdicionais.a_id is not written by
                // this insert.
                string sql = "INSERT INTO adicionais " +
                        "(a_valor, a_ativo, a_descricao, a_categoria, a_nome) " +
                        "VALUES (@a_valor, @a_ativo, @a_descricao, @a_categoria, @a_nome)";

                NpgsqlCommand bd = new NpgsqlCommand(sql, Conn);
                bd.Parameters.AddWithValue("a_valor", objAdicionais.a_valor);
                bd.Parameters.AddWithValue("a_ativo", objAdicionais.a_ativo);
                bd.Parameters.AddWithValue("a_descricao", objAdicionais.a_descricao);
                bd.Parameters.AddWithValue("a_categoria", objAdicionais.a_categoria);
                bd.Parameters.AddWithValue("a_nome", objAdicionais.a_nome);
                // The scalar result is discarded; success is judged only by the absence of an
                // exception.
                bd.ExecuteScalar();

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


        // Método para alterar registros de adicionais

        // Parâmetros:
        // CL_Adicionais objAdicionais -> Objeto com os adicionais a serem alterados
        // String con -> Conexão com o banco de dados

        public static string alteraAdicional(CL_Adicionais objAdicionais, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            
            try
            {
                Conn.Open();
                
                // Every data column is replaced by the object's current value, so the caller must
                // pass a fully filled object to keep existing data.
                string sqlEditUser = "UPDATE adicionais SET a_valor=@a_valor, a_ativo=@a_ativo, a_descricao=@a_descricao, " +
                    "a_categoria=@a_categoria, a_nome=@a_nome WHERE a_id=@a_id";

                NpgsqlCommand bd = new NpgsqlCommand(sqlEditUser, Conn);
                bd.Parameters.AddWithValue("a_valor", objAdicionais.a_valor);
                bd.Parameters.AddWithValue("a_ativo", objAdicionais.a_ativo);
                bd.Parameters.AddWithValue("a_descricao", objAdicionais.a_descricao);
                bd.Parameters.AddWithValue("a_categoria", objAdicionais.a_categoria);
                bd.Parameters.AddWithValue("a_nome", objAdicionais.a_nome);
                bd.Parameters.AddWithValue("a_id", objAdicionais.a_id);
                // The affected row count is not read, so an a_id that matches no row still returns
                // "OK".
                bd.ExecuteScalar();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // On failure the caller receives the exception text instead of "OK", after it has
                // been logged.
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

        // Método para excluir registros de adicionais

        // Parâmetros:
        // CL_Adicionais objAdicionais -> Objeto com pelo menos o código do adicional a ser excluído
        // String con -> Conexão com o banco de dados
        public static string excluiAdicional(CL_Adicionais objAdicionais, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            
            try
            {
                Conn.Open();

                // Only a_id is taken from objAdicionais; the other fields play no part.
                string sqlDelUser = "DELETE FROM adicionais WHERE a_id=@a_id";

                NpgsqlCommand bd = new NpgsqlCommand(sqlDelUser, Conn);
                bd.Parameters.AddWithValue("a_id", objAdicionais.a_id);
                // As with the update, an a_id with no matching row deletes nothing and still
                // returns "OK".
                bd.ExecuteScalar();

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
