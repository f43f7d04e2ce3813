/*
 * Reads and writes rows of the tipoos table in PostgreSQL, with one static method per operation,
 * and each method opens its own connection and closes it in a finally block. Every method first
 * passes its con argument to DB_Funcoes.DesmontaConexao and then rebuilds the shared
 * Conexao.CONEXAO from its current value with montaDAO, so that order must stay ahead of creating
 * the connection. Each call replaces the static Conn property, which all methods of the class
 * share. Errors are logged through DB_Funcoes.gravaErro and turned into return values: null for
 * reads, the exception text for writes and 0 for buscaCod.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using System.Windows.Forms;

namespace BANCO
{
    public class DB_TipoOS : Conexao
    {

        //iniciei servidor sql
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns every tipoos row as CL_TipoOS objects in ascending t_id order. An empty table
        /// gives an empty list, and any exception gives null after logging, so callers must check
        /// for null before iterating.
        /// </summary>
        public static List<CLASSE.CL_TipoOS> listar(String con)
        {
            // con goes only to DesmontaConexao; the connection string actually used is the rebuilt
            // Conexao.CONEXAO on the next line, and this call has to come before it.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            // Overwrites the shared static Conn, so whatever connection an earlier call left there
            // is no longer referenced by this class.
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //código sql
            String sql = "SELECT * FROM tipoos" +
                    " ORDER BY t_id";
            List<CLASSE.CL_TipoOS> lista = new List<CLASSE.CL_TipoOS>();
            NpgsqlCommand comando = new NpgsqlCommand(sql, Conn);


            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        // Each CL_TipoOS is built straight from the reader's current row, so the
                        // columns returned by SELECT * must match what that constructor reads.
                        lista.Add(new CLASSE.CL_TipoOS(dr));
                    }
                    dr.Close();
                    return lista;
                }
                else
                {
                    return lista;
                }
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                return null;

            }
            finally
            {
                // Runs after both return paths and after the catch; the state check closes the
                // connection only when Open succeeded.
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }



        //fun de excluir
        public static String excluiTipoOS(CLASSE.CL_TipoOS objTipoOS, String con)
        {
            // Deletes the row whose t_id equals objTipoOS.t_id and returns "OK", or the full
            // exception text after logging it. No affected-row count is read, so an id that
            // matches nothing still returns "OK".
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                //código sql, usei esse comando "@" para poder distinguir as tabelas, e não mudar o banco de dados
                NpgsqlCommand comando = new NpgsqlCommand("DELETE FROM tipoos WHERE t_id=@t_id", Conn);

                //adicionei oq eu quiser
                comando.Parameters.AddWithValue("t_id", objTipoOS.t_id);

                // ExecuteScalar runs the DELETE, and its result is discarded because the statement
                // returns no rows.
                comando.ExecuteScalar();

                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // The error text comes back in the same string as success, so callers tell the two
                // apart by comparing the result with "OK".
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

        //fum de alterar
        public static String alteraTipoOS(CLASSE.CL_TipoOS objTipoOS, String con)
        {
            // Updates t_nome, t_clideved and t_fatserv of the row chosen by t_id and returns the
            // same "OK" or exception text as excluiTipoOS; a t_id that matches no row still gives
            // "OK".
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);


            try
            {
                Conn.Open();

                //código sql, usei esse comando "@" para poder distinguir as tabelas, e não mudar o banco de dados
                NpgsqlCommand comando = new NpgsqlCommand("UPDATE tipoos SET t_nome=@t_nome, t_clideved=@t_clideved, t_fatserv=@t_fatserv WHERE t_id=@t_id", Conn);

                //adicionei os parametros de acordo com a ordem da classe
                comando.Parameters.AddWithValue("t_id", objTipoOS.t_id);
                // Npgsql binds these by name to the @ placeholders, so their order here, with t_id
                // added first, does not change which value fills which column.
                comando.Parameters.AddWithValue("t_nome", objTipoOS.t_nome);
                comando.Parameters.AddWithValue("t_clideved", objTipoOS.t_clideved);
                comando.Parameters.AddWithValue("t_fatserv", objTipoOS.t_fatserv);



                //fiz para executar um comando sem retornar nada, tipo select, update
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        //fun de cadastrar
        public static String cadastraTipoOS(CLASSE.CL_TipoOS objTipoOS, String con)
        {
            // Inserts a new row from t_nome, t_clideved and t_fatserv and returns "OK" or the
            // exception text. t_id is not sent, so its value is left to the table's definition and
            // is not written back to objTipoOS.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            try
            {
                Conn.Open();

                //código sql, usei esse comando "@" para poder distinguir as tabelas, e não mudar o banco de dados
                NpgsqlCommand comando = new NpgsqlCommand("INSERT INTO tipoos ( t_nome, t_clideved, t_fatserv) VALUES ( @t_nome, @t_clideved, @t_fatserv)", Conn);

                //adicionei os parametros de acordo com a ordem da classe
                comando.Parameters.AddWithValue("t_nome", objTipoOS.t_nome);
                comando.Parameters.AddWithValue("t_clideved", objTipoOS.t_clideved);
                comando.Parameters.AddWithValue("t_fatserv", objTipoOS.t_fatserv);



                //fiz para executar um comando sem retornar nada, tipo select, update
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
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

        }

        //fun de pesquisar
        public static CLASSE.CL_TipoOS buscaTipoOS(int codigo, String con)
        {
            // Looks up one row by t_id. Null means either that no row matched or that an exception
            // was logged, and callers cannot tell the two cases apart.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
                       
            // Unlike in the write methods, the command and its parameter are built before the try,
            // so only Open and the read are guarded.
            NpgsqlCommand comando = new NpgsqlCommand("SELECT * FROM tipoos WHERE t_id=@codigo", Conn);
            comando.Parameters.AddWithValue("codigo", codigo);
            
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    // Only the first matching row is read and turned into an object.
                    if (dr.Read())
                    {
                        return new CLASSE.CL_TipoOS(dr);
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


        //fun de pegar o codigo
        public static int buscaCod(String con)
        {
            // Proposes the next code as the largest t_id plus one. For example, a highest t_id of
            // 41 gives 42, an empty table gives 1, and an exception gives 0 after logging.
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            //código sql
            NpgsqlCommand comando = new NpgsqlCommand("SELECT t_id FROM tipoos ORDER BY t_id DESC LIMIT 1", Conn);
            
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = comando.ExecuteReader();

                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        // The result is only a computed number; cadastraTipoOS does not send t_id,
                        // so the database, not this value, decides the id a new row gets.
                        return Convert.ToInt32(dr["t_id"]) + 1;
                    }
                    else
                    {
                        // HasRows was already true, so Read returning false is not expected here;
                        // this path shares the 0 result used for errors.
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




    }
}
