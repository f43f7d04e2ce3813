/*
 * Creates, reads, lists, updates and deletes rows of the categoria table, turning each row into a
 * CL_Categoria through its reader constructor. Each method rebuilds the connection string from
 * con, stores a new connection in the static Conn and closes it in finally; failures are logged
 * with DB_Funcoes.gravaErro. buscaCod derives the next code from the highest existing c_id.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using CLASSE;

namespace BANCO
{
    public class DB_Categoria : Conexao
    {
        public static NpgsqlConnection Conn { get; set; }

        /// <summary>
        /// Returns the highest c_id plus one, 1 when the table is empty and 0 when the query
        /// throws. Example: with ids 3, 7 and 5, the DESC LIMIT 1 query reads 7 and the method
        /// returns 8.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var cmd = new NpgsqlCommand("SELECT c_id FROM categoria ORDER BY c_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                var dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        return Convert.ToInt32(dr["c_id"]) + 1;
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
                    Conn.Close();
            }
        }
        /// <summary>
        /// Inserts a category with its name, photo and c_idplug; c_id is not among the inserted
        /// columns. Conn.Open runs before the try block, so a failure to open the connection is
        /// thrown to the caller instead of being logged and returned as text. Failures inside the
        /// try return the exception text.
        /// </summary>
        public static string gravaCategoria(CL_Categoria objCategoria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();
            try
            {
                var cmd = new NpgsqlCommand("INSERT INTO categoria"
                        + "(c_nome, c_foto, c_idplug)"
                        + "VALUES (@c_nome, @c_foto, @c_idplug)", Conn);
                cmd.Parameters.AddWithValue("c_nome", objCategoria.c_nome);
                cmd.Parameters.AddWithValue("c_foto", objCategoria.c_foto);
                cmd.Parameters.AddWithValue("c_idplug", objCategoria.c_idplug);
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
                    Conn.Close();
            }
        }
        /// <summary>
        /// Returns the category with the given c_id, or null when no row has that id or the query
        /// throws.
        /// </summary>
        public static CL_Categoria buscaCategoria(int c_id, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            var cmd = new NpgsqlCommand("SELECT * FROM categoria WHERE c_id=@c_id", Conn);
            cmd.Parameters.AddWithValue("c_id", c_id);
            try
            {
                Conn.Open();
                var dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    if (dr.Read())
                    {
                        var objCL = new CL_Categoria(dr);

                        return objCL;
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
                    Conn.Close();
            }
        }
        /// <summary>
        /// Returns all categories sorted by c_nome. An empty table gives an empty list, and a
        /// failed query gives null.
        /// </summary>
        public static List<CL_Categoria> listar(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            string SQL;
            SQL = "SELECT * FROM categoria ORDER BY c_nome";

            var lstGeral = new List<CL_Categoria> { };
            var cmd = new NpgsqlCommand(SQL, Conn);
            try
            {
                Conn.Open();
                var dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        var objCL = new CL_Categoria(dr);
                        lstGeral.Add(objCL);
                    }
                    dr.Close();
                    return lstGeral;
                }
                else
                {
                    return lstGeral;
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
                    Conn.Close();
            }
        }
        /// <summary>
        /// Overwrites the name, photo and c_idplug of the row matching objCategoria.c_id, and
        /// returns "OK" even when no row has that id. As in gravaCategoria, a failure to open the
        /// connection is thrown to the caller rather than returned as text.
        /// </summary>
        public static string alteraCategoria(CL_Categoria objCategoria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();
            try
            {
                var cmd = new NpgsqlCommand("UPDATE categoria SET c_nome=@c_nome, c_foto=@c_foto, c_idplug=@c_idplug WHERE c_id=@c_id", Conn);
                cmd.Parameters.AddWithValue("c_nome", objCategoria.c_nome);
                cmd.Parameters.AddWithValue("c_foto", objCategoria.c_foto);
                cmd.Parameters.AddWithValue("c_id", objCategoria.c_id);
                cmd.Parameters.AddWithValue("c_idplug", objCategoria.c_idplug);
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
                    Conn.Close();
            }
        }
        /// <summary>
        /// Deletes the row with objCategoria.c_id; c_id is the only field read from the object. The
        /// connection is opened outside the try block, so a failure to open it is thrown to the
        /// caller rather than returned as text.
        /// </summary>
        public static string excluiCategoria(CL_Categoria objCategoria, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            CONEXAO = montaDAO(CONEXAO);
            Conn = new NpgsqlConnection(CONEXAO);
            Conn.Open();
            try
            {
                var cmd = new NpgsqlCommand("DELETE FROM categoria WHERE c_id=@c_id", Conn);
                cmd.Parameters.AddWithValue("c_id", objCategoria.c_id);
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
                    Conn.Close();
            }
        }
    }
}
