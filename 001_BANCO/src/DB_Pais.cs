/*
 * Maintains the pais table of countries in PostgreSQL through Npgsql: listing all countries by
 * name, finding one by code, and inserting, renaming or deleting by code. Each method rebuilds
 * Conexao.CONEXAO from the caller's connection text, puts a new connection into the shared static
 * Conn, and closes it in finally. Lookups return null after logging a failure through
 * DB_Funcoes.gravaErro. The write methods return "OK" or the exception text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_Pais : Conexao
    {
        /// <summary>
        /// Overwritten by every call with a new connection, so it only refers to the connection of
        /// the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }// objeto de conexão para todos os métodos da classe

        /// <summary>
        /// Returns every country ordered by p_nome; an empty table gives an empty list and a
        /// failure gives null.
        /// </summary>
        public static List<CL_Pais> listar(string con)
        {
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            string SQL = "SELECT * FROM pais order by p_nome";
            List<CL_Pais> listaFuncionario = new List<CL_Pais>();
            // The variable is reused for each row, but every iteration creates a new CL_Pais, so
            // the list holds distinct objects.
            CL_Pais objPais = null;
            NpgsqlCommand cmd = new NpgsqlCommand(SQL, Conn);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        objPais = new CL_Pais(dr);
                        listaFuncionario.Add(objPais);
                    }
                    dr.Close();
                    return listaFuncionario;
                }
                else
                {
                    return listaFuncionario;
                }
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }//fim do metodo listar

        ////////////////////////////////////////////////////////////////

        public static string excluiPais(CL_Pais objPais, string con)
        {
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Deletes by code; a code matching no row still yields "OK", as nothing checks the
            // affected row count.
            NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM pais WHERE p_codigo=@p_codigo", Conn);
            cmd.Parameters.AddWithValue("p_codigo", objPais.p_codigo);

            // Opened before the try, so a connection failure is thrown to the caller rather than
            // logged and returned as text.
            Conn.Open();
            try
            {
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }//fim do metodo excluiPais

        ////////////////////////////////////////////////////////////////

        public static string alteraPais(CL_Pais objPais, string con)
        {
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Only p_nome changes and the code selects the row; an unknown code updates
                // nothing and still returns "OK".
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE pais SET p_nome=@p_nome WHERE p_codigo=@p_codigo", Conn);
                cmd.Parameters.AddWithValue("p_codigo", objPais.p_codigo);
                cmd.Parameters.AddWithValue("p_nome", objPais.p_nome);
                // The open sits inside the try here, unlike excluiPais, so connection errors are
                // logged and returned as text.
                Conn.Open();
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }//fim do metodo alteraPais

        ////////////////////////////////////////////////////////////////

        public static string cadPais(CL_Pais objPais, string con)
        {
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            try
            {
                // Inserts code and name as given; any database error comes back as the exception
                // text.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO pais (p_codigo, p_nome)VALUES (@p_codigo, @p_nome)", Conn);
                cmd.Parameters.AddWithValue("p_codigo", objPais.p_codigo);
                cmd.Parameters.AddWithValue("p_nome", objPais.p_nome);
                Conn.Open();
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return erro.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }//fim do metodo cadPais

        ////////////////////////////////////////////////////////////////

        public static CL_Pais buscaPais(string tcodigo, string con)
        {
            // para acerto das conexões: DB_FUNCOES, CL_VARIAVEIS e as classes DAO
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            // Looks a country up by code; only the first row read is turned into a CL_Pais.
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM pais WHERE p_codigo=@p_codigo", Conn);
            cmd.Parameters.AddWithValue("p_codigo", tcodigo);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return new CL_Pais(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // null stands both for "not found" and, from the catch, for a failed query,
                    // which is logged first.
                    return null;
                }
            }

            catch (Exception erro)
            {
                DB_Funcoes.gravaErro(erro.ToString());
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }//fim do finally
        }//fim do método buscar pais
    }//fim da classe
}//fim do namespace
