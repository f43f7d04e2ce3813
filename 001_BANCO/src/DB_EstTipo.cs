/*
 * Reads and writes rows of the est_tipo table in PostgreSQL, with one static method per operation.
 * Every method passes con to DB_Funcoes.DesmontaConexao, rebuilds the inherited CONEXAO string
 * with montaDAO, opens a new NpgsqlConnection held in the static Conn property, and closes it in
 * finally. Reads return objects built by the CL_EstTipo reader constructor. Writes return "OK", or
 * the exception text after it has been logged through DB_Funcoes.gravaErro.
 */
using CLASSE;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace BANCO
{
    public class DB_EstTipo : Conexao
    {
        /// <summary>
        /// Shared by every method of this class and replaced at the start of each call, so it only
        /// refers to the connection of the latest call.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static List<CL_EstTipo> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            // The result of montaDAO overwrites the inherited CONEXAO, and the next line uses that
            // value as the connection string.
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);

            //STRING DE COMANDO SQL
            String sql = "SELECT * FROM est_tipo";

            List<CL_EstTipo> ListEstTipo = new List<CL_EstTipo>();
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                // With no rows the same empty list is returned. An empty table therefore gives an
                // empty list, and null appears only after an exception.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        //INSTANCIA UM OBJETO CL_EstTipo
                        ListEstTipo.Add(new CL_EstTipo(dr));
                    }
                    dr.Close();
                    return ListEstTipo;
                }
                else
                    return ListEstTipo;

            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null means a failure that gravaErro has already logged. It is distinct from the
                // empty list returned for a table with no rows.
                return null;
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//listar

        public static CL_EstTipo buscaEstTipo(string t_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            //STRING DE COMANDO SQL
            string sql = "SELECT * FROM est_tipo WHERE t_id=@t_id";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            cmd.Parameters.AddWithValue("t_id", t_id);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows)
                {
                    // Only the first matching row becomes a CL_EstTipo, and any further rows with
                    // the same t_id are ignored. No match and an error both return null, so
                    // callers cannot tell them apart.
                    if (dr.Read())
                    { //INSTANCIA UM OBJETO
                        return new CL_EstTipo(dr);
                    }
                    return null;
                }
                else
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
        }//busca EstTipo

        public static string cadastraEstTipo(CL_EstTipo objEstTipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                // VALUES has no column list, so @t_id and @t_nome fill the first two table columns
                // in that order. Npgsql binds parameters by name, so the order of the AddWithValue
                // calls below does not matter.
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO est_tipo VALUES (@t_id, @t_nome)", Conn);
                //DECLARA OS PARÂMETROS DE ENTRADA
                cmd.Parameters.AddWithValue("t_nome", objEstTipo.t_nome);
                cmd.Parameters.AddWithValue("t_id", objEstTipo.t_id);

                // ExecuteScalar only runs the statement here, and its result is discarded.
                cmd.ExecuteScalar();
                return "OK";
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Any return value other than "OK" is the full exception text, which means the row
                // was not written.
                return ex.ToString();
            }
            finally
            {
                if (Conn.State == System.Data.ConnectionState.Open)
                {
                    Conn.Close();
                }
            }
        }//cadastra esTipo

        public static string alteraEstTipo(CL_EstTipo objEstTipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE est_tipo SET t_nome=@t_nome WHERE t_id=@t_id", Conn);
                //DECLARA OS PARÂMETROS DE ENTRADA
                cmd.Parameters.AddWithValue("t_nome", objEstTipo.t_nome);
                cmd.Parameters.AddWithValue("t_id", objEstTipo.t_id);

                // The number of affected rows is not checked, so a t_id that matches no row still
                // returns "OK".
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
        }//altera est_tipo

        public static string excluiEstTipo(CL_EstTipo objEstTipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            //STRING DE COMANDO SQL
            string sql = "DELETE FROM est_tipo WHERE t_id=@t_id";
            NpgsqlCommand cmd = new NpgsqlCommand(sql, Conn);
            //DECLARA OS PARÂMETROS DE ENTRADA
            cmd.Parameters.AddWithValue("t_id", objEstTipo.t_id);
            try
            {
                Conn.Open();
                // Only t_id of the passed object is used. Deleting an id that has no row still
                // returns "OK".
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
        }//exclui esTipo
    }
}
