/*
 * Stores, lists and deletes photo rows of the oserv_fotos table over PostgreSQL with Npgsql, each
 * row tied to a service order through f_os. Every method repeats the same setup: it passes con to
 * DB_Funcoes.DesmontaConexao, rebuilds the static Conexao.CONEXAO string with Conexao.montaDAO,
 * and replaces the static Conn with a new connection, which its finally block closes. Failures are
 * logged through DB_Funcoes.gravaErro. The write methods then return the exception text instead of
 * "OK", and listar returns null.
 */
using CLASSE;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Npgsql;


namespace BANCO
{
    public class DB_Oserv_fotos:Conexao
    {
        /// <summary>
        /// Shared by all methods of the class; each call overwrites it with its own new connection
        /// before using it.
        /// </summary>
        public static NpgsqlConnection Conn { get; set; }

        public static string cadOservFoto(CL_Oserv_fotos objOservFotos, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(
                    "INSERT INTO oserv_fotos (f_os, f_foto) VALUES (@f_os, @f_foto)", Conn);

                cmd.Parameters.AddWithValue("f_os", objOservFotos.f_os);
                cmd.Parameters.AddWithValue("f_foto", objOservFotos.f_foto);
                cmd.ExecuteScalar();
                // Callers compare the result against "OK"; any other return value is the
                // exception's full text from the catch block.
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
        /// Returns the photos of one service order in f_id order, each row mapped by the
        /// CL_Oserv_fotos constructor that takes the reader; an order with no photos gives an empty
        /// list, not null.
        /// </summary>
        public static List<CL_Oserv_fotos> listar(int o_cod, string con)
        {
            try
            {
                DB_Funcoes.DesmontaConexao(con);
                Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
                Conn = new NpgsqlConnection(Conexao.CONEXAO);

                string strSQL = "SELECT * FROM oserv_fotos WHERE f_os=@f_os ORDER BY f_id";

                List<CL_Oserv_fotos> listOservFotos = new List<CL_Oserv_fotos>();

                NpgsqlCommand cmd = new NpgsqlCommand(strSQL, Conn);

                cmd.Parameters.AddWithValue("f_os", o_cod);
                Conn.Open();

                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        CL_Oserv_fotos objOservFotos = new CL_Oserv_fotos(dr);
                        listOservFotos.Add(objOservFotos);
                    }
                    dr.Close();
                    return listOservFotos;
                }
                else
                    return listOservFotos;
            }
            catch (Exception ex)
            {
                DB_Funcoes.gravaErro(ex.ToString());
                // Null here, unlike the empty list returned above, tells the caller that the query
                // failed.
                return null;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                    Conn.Close();
            }
        }
        public static string excluirOservFoto(CL_Oserv_fotos objOservFotos, string con)
        {
            DB_Funcoes.DesmontaConexao(con);
            Conexao.CONEXAO = Conexao.montaDAO(Conexao.CONEXAO);
            Conn = new NpgsqlConnection(Conexao.CONEXAO);
            try
            {
                Conn.Open();

                NpgsqlCommand cmd = new NpgsqlCommand(
                    "DELETE FROM oserv_fotos WHERE f_id=@f_id and f_os=@f_os", Conn);

                cmd.Parameters.AddWithValue("f_id", objOservFotos.f_id);
                cmd.Parameters.AddWithValue("f_os", objOservFotos.f_os);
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
                    Conn.Close();
            }
        }
    }
}
