/*
 * Reads and writes rows of the prod_tamanho table in PostgreSQL through Npgsql, with one static
 * method per operation. Every method first passes the caller's con string to
 * DB_Funcoes.DesmontaConexao and montaDAO and stores the result in the inherited CONEXAO. It then
 * assigns a fresh connection to the shared static Conn, opens it, and closes it again in finally.
 * No exception leaves these methods: each one is logged through DB_Funcoes.gravaErro. After a
 * failure, reads return null (0 for the next code) and writes return the exception text instead of
 * "OK".
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_ProdTamanho : Conexao
    {
        /// <summary>
        /// Shared by every method of the class. Each call replaces it with a new connection before
        /// opening it, so it holds only the connection of the most recent call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        //LISTA
        public static List<CL_ProdTamanho> listar(string con)
        {
            // The connection string is derived again on every call from the con passed in, through
            // these two steps. Their result lands in the inherited CONEXAO before Conn is created
            // from it.
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string sql;

            // Sorted by p_nome, so callers receive the rows in alphabetical order of that column.
            sql = "SELECT * FROM prod_tamanho ORDER BY p_nome";

            List<CL_ProdTamanho> listProdTmanho = new List<CL_ProdTamanho>();
            NpgsqlCommand cmdS = new NpgsqlCommand(sql, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmdS.ExecuteReader();
                // With no rows the same empty list is returned. Callers therefore get an empty
                // list for an empty table, and null only when an exception occurred.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        listProdTmanho.Add(new CL_ProdTamanho(dr));
                    }
                    dr.Close();
                    return listProdTmanho;
                }
                else
                {
                    return listProdTmanho;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Here null, unlike the empty list above, marks a failed query.
                return null;
            }
            finally
            {
                // Runs on every return path, including the returns inside try, so the connection
                // is closed whether or not the read succeeded.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        //PROXIMO CODIGO
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            // Only the largest p_id is fetched, through descending order with LIMIT 1.
            NpgsqlCommand cmdS = new NpgsqlCommand("SELECT p_id FROM prod_tamanho ORDER BY p_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmdS.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The next code is the highest existing p_id plus one: if the largest p_id
                        // is 41, the result is 42.
                        return Convert.ToInt32(dr["p_id"]) + 1;
                    }
                    return 0;
                }
                else
                {
                    // An empty table yields 1 as the first code.
                    return 1;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // 0 is returned on failure, and also above when rows were reported but none could
                // be read.
                return 0;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }

        //BUSCA TAMANHO
        public static CL_ProdTamanho buscaTamanho(int p_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM prod_tamanho WHERE p_id=@p_id", Conn);
            // The id is sent as a bound parameter matched by the name p_id rather than written
            // into the SQL text.
            cmd.Parameters.AddWithValue("p_id", p_id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // Only the first row becomes an object. Null covers both no match and a
                        // failed query, so callers cannot tell the two apart.
                        return new CL_ProdTamanho(dr);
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

        //CADASTRA
        public static string cadastraTamanho(CL_ProdTamanho objTamanho, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                Conn.Open();
                // p_id is not in the column list, so any value in objTamanho.p_id is not written.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO prod_tamanho (p_nome, p_sigla, p_idplug) VALUES (@p_nome, @p_sigla, @p_idplug)", Conn);
                cmd.Parameters.AddWithValue("p_nome", objTamanho.p_nome);
                cmd.Parameters.AddWithValue("p_sigla", objTamanho.p_sigla);
                cmd.Parameters.AddWithValue("p_idplug", objTamanho.p_idplug);
                // ExecuteScalar runs the INSERT and its return value is discarded, so success is
                // judged only by the absence of an exception.
                cmd.ExecuteScalar();
                // Callers compare against the literal "OK"; any other string is the full exception
                // text from the catch below.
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

        // ALTERAR 
        public static string alteraTamanho(CL_ProdTamanho objTamahoProd, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE prod_tamanho SET p_nome=@p_nome, p_sigla=@p_sigla, p_idplug=@p_idplug WHERE p_id=@p_id", Conn);
                // Parameters are bound by name, so adding them in a different order from the SQL
                // placeholders has no effect.
                cmd.Parameters.AddWithValue("p_id", objTamahoProd.p_id);
                cmd.Parameters.AddWithValue("p_sigla", objTamahoProd.p_sigla);
                cmd.Parameters.AddWithValue("p_nome", objTamahoProd.p_nome);
                cmd.Parameters.AddWithValue("p_idplug", objTamahoProd.p_idplug);
                // No affected-row count is checked, so an id that matches no row still returns
                // "OK".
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

        //EXCLUIR
        public static string excluiTamanho(CL_ProdTamanho objTamahoProd, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM prod_tamanho WHERE p_id=@p_id", Conn);
                // Only p_id is read from the object; its other fields play no part in the delete.
                cmd.Parameters.AddWithValue("p_id", objTamahoProd.p_id);
                // As with the update, deleting a p_id that has no row still yields "OK".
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
    }
}
