/*
 * Lists, numbers, inserts, updates and deletes rows of the PostgreSQL ambiente table: rooms linked
 * to a property (a_imovel) or an apartment (a_apart). Each static method calls
 * DB_Funcoes.DesmontaConexao with con, then Conexao.montaDAO on Conexao.CONEXAO, then builds a new
 * connection in the shared static Conn, which is opened in try and closed in finally. Insert and
 * update write a zero property or apartment id as NULL. Errors go to DB_Funcoes.gravaErro, after
 * which readers return null or 0 and writers return the exception text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CLASSE;
using Npgsql;

namespace BANCO
{
    public class DB_Ambiente : Conexao
    {
        /// <summary>
        /// Every method shares this property, and each call replaces it with a new connection.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }
        /// <summary>
        /// Lists rooms sorted by a_descricao. A tipo of "I" keeps rows whose a_imovel equals i_id,
        /// "A" keeps rows whose a_apart equals i_id, and any other tipo returns the whole table.
        /// </summary>
        public static List<CL_Ambiente> buscaAmbientes(int i_id, string tipo, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);

            string cmdTexto = "SELECT * FROM ambiente";
            if (tipo == "I") { cmdTexto += " WHERE a_imovel=@i_id"; }
            else if (tipo == "A") { cmdTexto += " WHERE a_apart=@i_id"; }
            cmdTexto += " ORDER BY a_descricao ASC";
            var lista = new List<CL_Ambiente>();

            NpgsqlCommand cmd = new NpgsqlCommand(cmdTexto, Conn);
            // The parameter is added even when no filter placeholder uses it.
            cmd.Parameters.AddWithValue("i_id", i_id);

            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows == true)
                {
                    while (dr.Read() == true)
                    {
                        lista.Add(new CL_Ambiente(dr));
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
                // Null signals a failed query, while no match gives an empty list.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Returns the highest a_id plus one, so 7 becomes 8. Returns 1 for an empty table and 0 on
        /// error, including the unlikely else branch inside.
        /// </summary>
        public static int buscaCod(string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            NpgsqlCommand cmd = new NpgsqlCommand("SELECT a_id FROM ambiente ORDER BY a_id DESC LIMIT 1", Conn);
            try
            {
                Conn.Open();
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                if (dr.HasRows == true)
                {
                    if (dr.Read() == true) { return Convert.ToInt32(dr["a_id"]) + 1; }
                    else { return 0; }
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
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Inserts a room without an a_id column and returns "OK" or the exception text.
        /// </summary>
        public static string gravaAmbiente(CL_Ambiente objAmbiente, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO ambiente (a_imovel, a_apart, a_descricao, a_lado1, a_lado2) VALUES " +
                                                      "(@a_imovel, @a_apart, @a_descricao, @a_lado1, @a_lado2)", Conn);
                // A 0 id is stored as NULL so the room is linked to only the property or only the
                // apartment; other ids are sent as integers.
                cmd.Parameters.AddWithValue("a_imovel", (objAmbiente.a_imovel == 0) ? (object)DBNull.Value : objAmbiente.a_imovel);
                cmd.Parameters.AddWithValue("a_apart", (objAmbiente.a_apart == 0) ? (object)DBNull.Value : objAmbiente.a_apart);
                cmd.Parameters.AddWithValue("a_descricao", objAmbiente.a_descricao);
                cmd.Parameters.AddWithValue("a_lado1", objAmbiente.a_lado1);
                cmd.Parameters.AddWithValue("a_lado2", objAmbiente.a_lado2);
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
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Rewrites all columns of the row matched by a_id, turning zero ids into NULL as insertion
        /// does. An id that matches no row still yields "OK".
        /// </summary>
        public static string alteraAmbiente(CL_Ambiente objAmbiente, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("UPDATE ambiente SET a_imovel=@a_imovel, a_apart=@a_apart, " +
                                                      "a_descricao=@a_descricao, a_lado1=@a_lado1, a_lado2=@a_lado2 " +
                                                      "WHERE a_id=@a_id", Conn);
                cmd.Parameters.AddWithValue("a_imovel", (objAmbiente.a_imovel == 0) ? (object)DBNull.Value : objAmbiente.a_imovel);
                cmd.Parameters.AddWithValue("a_apart", (objAmbiente.a_apart == 0) ? (object)DBNull.Value : objAmbiente.a_apart);
                cmd.Parameters.AddWithValue("a_descricao", objAmbiente.a_descricao);
                cmd.Parameters.AddWithValue("a_lado1", objAmbiente.a_lado1);
                cmd.Parameters.AddWithValue("a_lado2", objAmbiente.a_lado2);
                // Npgsql binds parameters by name, so adding a_id last does not affect the
                // statement.
                cmd.Parameters.AddWithValue("a_id", objAmbiente.a_id);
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
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
        /// <summary>
        /// Deletes by objAmbiente.a_id alone and returns "OK" even when no row was removed.
        /// </summary>
        public static string excluiAmbiente(CL_Ambiente objAmbiente, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();
                NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM ambiente WHERE a_id=@a_id", Conn);
                cmd.Parameters.AddWithValue("a_id", objAmbiente.a_id);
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
                if (Conn.State == ConnectionState.Open) { Conn.Close(); }
            }
        }
    }
}
